/*
 * Drives a master-data editor for raw food ingredients of three kinds: fresh, processed and
 * additive. The radio buttons choose the kind, and each choice resets the form through Clear. The
 * search panel fills a padded grid, and clicking a filled row loads that record through
 * SearchFoodIngredientData. Register and delete run inside one DBService transaction and then
 * refresh the grid. Every edit handler sets IsModified, which the clear and kind-switch actions
 * check before discarding input. Code that fills the fields must therefore set IsModified back to
 * false afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Enums;
using AltaLor.Forms;
using MeisterControls.Classes;

namespace MeisterManagement.UserControls
{
    /// <summary>
    /// 原材料管理画面。
    /// </summary>
    public partial class MaterialManagement : UserControl
    {
        #region 定数

        /// <summary>
        /// 検索一覧最大表示行数
        /// </summary>
        private const int MaxShowCount = 25;
        
        #endregion

        #region フィールド

        /// <summary>
        /// フィールドシステム名。
        /// </summary>
        private class ColumnNameFood
        {
            /// <summary>
            /// 有効無効。
            /// </summary>
            public const string IsValid = "IsValid";
            /// <summary>
            /// 原材料ＩＤ。
            /// </summary>
            public const string FoodId = "FoodId";
            /// <summary>
            /// 原材料番号。
            /// </summary>
            public const string FoodNumber = "FoodNumber";
            /// <summary>
            /// 原材料名。
            /// </summary>
            public const string FoodName = "FoodName";
        }

        /// <summary>
        /// 用途フィールドシステム名。
        /// </summary>
        private class ColumnNameUsage
        {
            /// <summary>
            /// 用途ＩＤ。
            /// </summary>
            public const string UsageId = "UsageId";
            /// <summary>
            /// 用途。
            /// </summary>
            public const string UsageName = "UsageName";
            /// <summary>
            /// 表示区分。
            /// </summary>
            public const string DispType = "DispType";
            /// <summary>
            /// 表示区分名。
            /// </summary>
            public const string DispTypeName = "DispTypeName";
            /// <summary>
            /// 表示順序。
            /// </summary>
            public const string DispOrder = "DispOrder";
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// データが新規かどうか。
        /// </summary>
        private bool IsNew { get; set; }

        /// <summary>
        /// データが使用されているかどうか。
        /// </summary>
        private bool IsUsed { get; set; }

        /// <summary>
        /// データが変更されたかどうか。
        /// </summary>
        private bool IsModified { get; set; }
        
        /// <summary>
        /// アレルギーのDictionary。
        /// </summary>
        private Dictionary<string, GrapeCity.Win.Buttons.GcCheckBox> DictionaryAllergy;

        /// <summary>
        /// 製品タイプ
        /// </summary>
        private int SelectedProductType { get; set; }

        /// <summary>
        /// 食品区分。
        /// </summary>
        private FoodTypes SelectedFoodType { get; set; }

        /// <summary>
        /// 食品区分。
        /// </summary>
        private string SelectedFoodTypeName { get; set; }

        /// <summary>
        /// 食材データ。
        /// </summary>
        private FoodIngredient FoodIngredientData;

        /// <summary>
        /// 既定のボタン背景色。
        /// </summary>
        private Color BackColorButtonNormal;

        /// <summary>
        /// ボタンがアクティブになったときの背景色。
        /// </summary>
        private Color BackColorButtonActive;

        /// <summary>
        /// 用途リストコントロールの用途カラムインデックス
        /// </summary>
        private int ColumnIndexUsageName = 0;

        /// <summary>
        /// 検索表示件数
        /// </summary>
        private int SearchCount = 0;

        /// <summary>
        /// 原材料番号が変更されたかどうか。
        /// </summary>
        private bool flgFoodCode = false;

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 食材情報管理コントロールのインスタンスを初期化します。
        /// </summary>
        public MaterialManagement()
        {
            // InitializeComponent must run first, because InitializeForm reads designer-created
            // controls such as radioKakou.BackColor, lstUsage and containerAllergy.
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// フォームが初めて表示されるときに発生するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaterialManagement_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// VisibleプロパティがTrueに変更されたときや、Falseに変更されたときに発生させるイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaterialManagement_VisibleChanged(object sender, EventArgs e)
        {
            // The screen is reset each time it becomes visible, so it always reopens on fresh food
            // with the first composition panel.
            if (Visible)
            {
                // radioControl_Click returns early when radioSeisen is already checked, so this
                // resets the kind only when another kind was active.
                radioSeisen.PerformClick();
                // Going through -1 before 0 makes SelectedIndexChanged fire even when index 0 was
                // already selected, so the panel visibility is always reapplied.
                cmbTableType.SelectedIndex = -1;
                cmbTableType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ラジオボタンをクリックします。
        /// </summary>
        private void radioControl_Click(object sender, EventArgs e)
        {
            // The radio buttons have AutoCheck off, so nothing changes on click until this handler
            // sets Checked itself. That is what lets the user cancel the switch.
            var radio = (GrapeCity.Win.Buttons.GcRadioButton)sender;
            // Clicking the kind that is already active does nothing and asks nothing.
            if (radio.Checked) return;
            // Unsaved edits trigger an OK/Cancel prompt whose default button is Cancel. Choosing
            // Cancel leaves every radio state untouched.
            if (IsModified)
            {
                if (MessageBoxEx.Show(
                    string.Format("現在、編集中の{0}情報が失われます。\r\n\r\nよろしいですか？", SelectedFoodTypeName), 
                    System.Windows.Forms.MessageBoxButtons.OKCancel, 
                    System.Windows.Forms.MessageBoxIcon.Information, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) 
                    == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            // Exactly one of the three buttons ends up checked. Each assignment raises
            // radioControl_CheckedChanged, which recolours the button and, for the newly checked
            // one, runs Clear.
            radioSeisen.Checked = radio.Equals(radioSeisen);
            radioKakou.Checked = radio.Equals(radioKakou);
            radioTenka.Checked = radio.Equals(radioTenka);
            // TabStop is turned off on all three so that tabbing skips the kind selector.
            radioSeisen.TabStop = false;
            radioKakou.TabStop = false;
            radioTenka.TabStop = false;
        }

        /// <summary>
        /// ラジオボタンのチェック状態が変更されたときに発生させるイベント。
        /// </summary>
        private void radioControl_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (GrapeCity.Win.Buttons.GcRadioButton)sender;
            // This handler runs for both directions of the change. Only the newly checked button
            // updates the selected kind and clears the form; the unchecked one only gets its
            // normal colour back.
            if (radio.Checked)
            {
                radio.BackColor = BackColorButtonActive;
                // The switch matches designer control names, so renaming a radio button in the
                // designer silently stops its case from matching. Fresh and processed both map to
                // ProductTypes.Genzairyo and differ only in FoodType.
                switch (radio.Name)
                {
                    case "radioSeisen":
                        SelectedProductType = ProductTypes.Genzairyo;
                        SelectedFoodType = FoodTypes.生鮮食品;
                        SelectedFoodTypeName = "生鮮食品";
                        break;

                    case "radioKakou":
                        SelectedProductType = ProductTypes.Genzairyo;
                        SelectedFoodType = FoodTypes.加工食品;
                        SelectedFoodTypeName = "加工食品";
                        break;

                    case "radioTenka":
                        SelectedProductType = ProductTypes.Tenkabutsu;
                        SelectedFoodType = FoodTypes.添加物;
                        SelectedFoodTypeName = "添加物";
                        break;
                }
                // Clear runs after the three Selected* values are set, because it rebuilds the
                // food-group combos from SelectedFoodType.
                Clear();
            }
            else
            {
                // Restores the colour captured from radioKakou in InitializeForm.
                radio.BackColor = BackColorButtonNormal;
            }
        }

        /// <summary>
        /// クリアボタンをクリックします。
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Uses the same discard-confirmation rule as switching kinds, and runs Clear only
            // after OK or when nothing was modified.
            if (IsModified)
            {
                if (MessageBoxEx.Show(
                    string.Format("現在、編集中の{0}情報が失われます。\r\n\r\nよろしいですか？", SelectedFoodTypeName), 
                    System.Windows.Forms.MessageBoxButtons.OKCancel, 
                    System.Windows.Forms.MessageBoxIcon.Information, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button2) 
                    == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            Clear();
        }

        /// <summary>
        /// 登録ボタンをクリックします。
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // Check shows its own message and moves focus to the offending field, so a failed
            // check just returns here.
            if (!Check()) return;
            if (MessageBoxEx.Show(
                "原材料を登録します。\r\n\r\nよろしいですか？", 
                System.Windows.Forms.MessageBoxButtons.OKCancel, 
                System.Windows.Forms.MessageBoxIcon.Information, 
                System.Windows.Forms.MessageBoxDefaultButton.Button2) 
                == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // The main record, the four composition tables, allergies and usages are all written
            // inside this one transaction. Any exception rolls all of them back together.
            DBService.BeginTrans();
            try
            {
                // 登録
                var foodId = RegistFoodIngredient();
                // コミット
                DBService.CommitTrans();
                MessageBoxEx.Show(
                    "原材料を登録しました。", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Information, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // IsModified is reset before the refresh. SearchFoodIngredientList(foodId) reloads
                // the saved record, which ends by setting IsModified false again.
                IsModified = false;
                // 検索する
                SearchFoodIngredientList(foodId);
            }
            catch (Exception ex)
            {
                // ロールバック
                DBService.RollbackTrans();
                // The raw exception text is shown first, then it is logged with the class and
                // method name, then a generic failure message follows.
                MessageBoxEx.Show(
                    ex.Message, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error, 
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // エラーメッセージをログに残す
                LogTblManager.Save(990,
                    string.Format("{0},{1}", 
                        this.GetType().FullName,
                        MethodInfo.GetCurrentMethod().Name),
                    ex.Message);
                MessageBoxEx.Show(
                    "原材料の登録に失敗しました。",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// データベースから削除ボタンをクリックします。
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // No IsUsed check happens here. The button is only visible when the record is neither
            // new nor used, as set in Clear and SearchFoodIngredientData.
            if (MessageBoxEx.Show(
                "原材料を削除します。\r\n\r\nよろしいですか？",
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Information,
                System.Windows.Forms.MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // DeleteFoodIngredient reads the id from txtFoodId, so that text must still hold the
            // loaded id when this transaction starts.
            DBService.BeginTrans();
            try
            {
                // 削除
                DeleteFoodIngredient();
                // 要素をコミット
                DBService.CommitTrans();
                MessageBoxEx.Show(
                    "原材料を削除しました。",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // The form keeps the deleted record's field values but marks itself as new.
                // Pressing register next would insert them as a new record with a fresh id.
                IsNew = true;
                txtFoodId.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                txtFoodId.Text = "(新規登録)";
                btnDelete.Visible = (!IsNew && !IsUsed);
                IsModified = false;
                // Re-runs the search with the current criteria and no foodId, so the deleted row
                // disappears from the grid and no record is loaded.
                SearchFoodIngredientList();
            }
            catch (Exception ex)
            {
                // ロールバック
                DBService.RollbackTrans();
                MessageBoxEx.Show(
                    ex.Message,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // エラーメッセージをログに残す
                LogTblManager.Save(990,
                    string.Format("{0},{1}",
                        this.GetType().FullName,
                        MethodInfo.GetCurrentMethod().Name),
                    ex.Message);
                MessageBoxEx.Show(
                    "原材料の削除に失敗しました。",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// チェックボックスリストコントロールがフォーカスを受け取るときに発生させるイベント。
        /// </summary>
        private void lstUsage_Enter(object sender, EventArgs e)
        {            
            // While the list has focus, every usage item is shown with a checkbox so the user can
            // tick any of them.
            lstUsage.SelectedIndex = 0;
            lstUsage.ShowCheckBox = true;
            foreach (var item in lstUsage.Items)
            {
                item.Visible = true;
            }
        }

        /// <summary>
        /// チェックボックスリストコントロールがフォーカスを失うときに発生させるイベント。
        /// </summary>
        private void lstUsage_Leave(object sender, EventArgs e)
        {
            // On leaving, the list collapses to the checked items only. In the resting state the
            // list therefore shows the current usages, matching what Clear and
            // SearchFoodIngredientData set.
            lstUsage.ClearSelected();
            lstUsage.ShowCheckBox = true;
            foreach (var item in lstUsage.Items)
            {
                item.Visible = item.Checked;
            }
        }

        /// <summary>
        /// 検索食品群選択システムプルダウン選択後のイベントです。
        /// </summary>
        private void cmbSearchFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the search food group, including ones made from code in Clear and
            // ClearData, triggers a search.
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 検索原材料番号テキストボックスがフォーカスを取得したときに発生するイベント。
        /// </summary>
        private void txtSearchFoodNumber_Enter(object sender, EventArgs e)
        {
            // Modified is reset on entry, so Leave and Return search only when the text changed
            // during this visit.
            txtSearchFoodNumber.Modified = false;
        }

        /// <summary>
        /// 検索原材料番号テキストボックスがフォーカスを失ったときに発生するイベント。
        /// </summary>
        private void txtSearchFoodNumber_Leave(object sender, EventArgs e)
        {
            // Modified is cleared after searching, so a later Leave does not repeat a search that
            // Return already ran.
            if (!txtSearchFoodNumber.Modified) return;
            SearchFoodIngredientList();
            txtSearchFoodNumber.Modified = false;
        }

        /// <summary>
        /// 検索原材料番号テキストボックスでキーを離したときに発生するイベント。
        /// </summary>
        private void txtSearchFoodNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Return key triggers the search. Other keys just edit the text and leave
            // Modified set for Leave to handle.
            if (!e.KeyCode.Equals(System.Windows.Forms.Keys.Return)) return;
            if (!txtSearchFoodNumber.Modified) return;
            SearchFoodIngredientList();
            txtSearchFoodNumber.Modified = false;
        }

        /// <summary>
        /// 検索原材料名テキストボックスがフォーカスを取得したときに発生するイベント。
        /// </summary>
        private void txtSearchFoodName_Enter(object sender, EventArgs e)
        {
            // Follows the same Modified protocol as the food-number search box.
            txtSearchFoodName.Modified = false;
        }

        /// <summary>
        /// 検索原材料名テキストボックスがフォーカスを失ったときに発生するイベント。
        /// </summary>
        private void txtSearchFoodName_Leave(object sender, EventArgs e)
        {
            // Searches on leaving only when the text changed since the box gained focus.
            if (!txtSearchFoodName.Modified) return;
            SearchFoodIngredientList();
            txtSearchFoodName.Modified = false;
        }

        /// <summary>
        /// 検索原材料名テキストボックスでキーを離したときに発生するイベント。
        /// </summary>
        private void txtSearchFoodName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return searches immediately and clears Modified, so the following Leave does not
            // search again.
            if (!e.KeyCode.Equals(System.Windows.Forms.Keys.Return)) return;
            if (!txtSearchFoodName.Modified) return;
            SearchFoodIngredientList();
            txtSearchFoodName.Modified = false;
        }

        /// <summary>
        /// 検索一覧でソート前に発生するイベント。
        /// </summary>
        private void flexSearchList_BeforeSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // Redraw is suspended so the two-stage sort in SortSearchList paints only once.
            flexSearchList.Redraw = false;
            SortSearchList(e.Order, e.Col);
            flexSearchList.Redraw = true;
            // Cancelling the grid's built-in sort keeps the custom order, in which empty padding
            // rows always stay below the real results.
            e.Cancel = true;
        }

        /// <summary>
        /// 検索一覧でスクロールする前に発生するイベント。
        /// </summary>
        private void flexSearchList_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Scrolling the grid moves focus onto it, so any Leave handlers of the previously
            // focused box run, such as a pending search.
            if (!this.ActiveControl.Equals(sender)) this.ActiveControl = (Control)sender;
        }

        /// <summary>
        /// 検索一覧の選択セルが変更されたときに発生するイベント。
        /// </summary>
        private void flexSearchList_RowColChange(object sender, EventArgs e)
        {
            var flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            // The label shows the 1-based position among the results. With one fixed row and Row 1
            // it reads "1/3" for three results, and it reads "0/0" when the search found nothing.
            lblFoodRecordCount.Text = SearchCount == 0 ? "0/0" :
                (flex.Row - flex.Rows.Fixed + 1).ToString() + "/" + SearchCount.ToString();
            // Rows inside the fixed header area are not results.
            if (flex.Row < flex.Rows.Fixed) return;
            if (!(flex.GetData(flex.Row, ColumnNameFood.IsValid) is bool)) return;
        }

        /// <summary>
        /// 成分表システムコンボボックスの選択項目が変更された時に発生するイベント。
        /// </summary>
        private void cmbTableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exactly one of the four composition panels is visible for indices 0 to 3, and none
            // for -1. All four share the same location, so they stack on top of each other.
            var index = cmbTableType.SelectedIndex;
            ctrlTomato.Visible = index == 0;
            ctrlAmino.Visible = index == 1;
            ctrlFatty.Visible = index == 2;
            ctrlCar.Visible = index == 3;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        private void InitializeForm()
        {
            // 変更無し
            IsModified = false;

            // 既定のボタン背景色
            BackColorButtonNormal = radioKakou.BackColor;

            // ボタンがアクティブになったときの背景色
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);

            // 食材データ
            ctrlTomato.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            // Every panel receives the same four instances, so each one can reach its siblings.
            ctrlAmino.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            ctrlFatty.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);
            ctrlCar.SetIngredientInstance(ctrlTomato, ctrlAmino, ctrlFatty, ctrlCar);

            // 原材料IDは修正禁止
            txtFoodId.Enabled = false;
            // With the id box disabled, the id can only be set from code: "(新規登録)" for new data or
            // the loaded id.
            txtFoodId.DisabledBackColor = Color.AliceBlue;
            txtFoodId.DisabledForeColor = Color.Gray;

            // リストビューフィールド定義
            InitializeUsage();

            // アレルギーフィールド定義
            InitializeAllergy();
        }

        /// <summary>
        /// 用途リストビューを初期化します。
        /// </summary>
        private void InitializeUsage()
        {
            // 垂直罫線表示を消す
            lstUsage.GridLines.VerticalLines.Style = GrapeCity.Win.Editors.LineStyle.None;

            // The usage rows come from the usage master, so the lstUsage items defined in the
            // designer are replaced by this data source.
            lstUsage.DataSource = FoodUsageMasterManager.GetFoodUsageMasterList();

            // Columns are matched by their data property name, so their order in the master result
            // does not matter. Columns with other names keep their default visibility.
            foreach (var column in lstUsage.Columns)
            {
                switch (column.DataPropertyName)
                {
                    case ColumnNameUsage.UsageName:
                        // This index is used later to read the usage name out of each item's
                        // SubItems, both when loading and when saving usages.
                        ColumnIndexUsageName = lstUsage.Columns.IndexOf(column);
                        column.Visible = true;
                        // Name and display-type name share the list width evenly. With the
                        // designer width of 283 each column gets 141 pixels, because of integer
                        // division.
                        column.Width = lstUsage.Width / 2;
                        break;
                    case ColumnNameUsage.DispTypeName:
                        column.Visible = true;
                        column.Width = lstUsage.Width / 2;
                        break;
                    case ColumnNameUsage.UsageId:
                    case ColumnNameUsage.DispOrder:
                    case ColumnNameUsage.DispType:
                        // The id, order and type columns stay bound but hidden.
                        column.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// アレルギーフィールドを初期化します。
        /// </summary>
        private void InitializeAllergy()
        {
            // アレルギーマスタリスト
            DictionaryAllergy = new Dictionary<string, GrapeCity.Win.Buttons.GcCheckBox>();
            // The master list decides which of the 30 fixed checkboxes are used. Master entries
            // beyond the thirtieth get no checkbox.
            var allergyMasterList = AllergyMasterManager.GetAllergyMasterList();

            // コントロールの設定
            // アレルギーフィールド
            for (int i = 0; i < 30; i++)
            {
                // Builds names chkAllergy01 to chkAllergy30. The {0:00} format pads i+1 to two
                // digits, so i = 0 gives "chkAllergy01" and i = 29 gives "chkAllergy30".
                var control = (GrapeCity.Win.Buttons.GcCheckBox)
                    containerAllergy.Controls["chkAllergy" + string.Format("{0:00}", i + 1)];

                // マスタにある分だけコントロールを表示する
                if (i < allergyMasterList.Count)
                {
                    // フィールドの定義
                    var allergy = allergyMasterList[i];
                    // The designer text "○○○○" is replaced here by the master's short name.
                    control.Text = allergy.ShortName;
                    // An AllergyKbn of 1 draws the label in red; every other value draws it in
                    // black.
                    control.ForeColor = 
                        allergy.AllergyKbn == 1 ? Color.Red : Color.Black;
                    control.Visible = true;
                    // The dictionary is keyed by allergy category. That key is written when saving
                    // and looked up when loading. Dictionary.Add throws if the master returns the
                    // same category twice.
                    DictionaryAllergy.Add(allergy.AllergyCategory, control);
                }
                else
                {
                    // フィールドを非表示
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// 値をクリアしてフォームを初期化します。
        /// </summary>
        public void Clear()
        {
            // 食材データの初期化
            FoodIngredientData = new FoodIngredient();

            // 食品群コンボボックスの初期化
            cmbFoodGroup.SetComboFoodGroup(SelectedFoodType);

            // 遺伝子組換えの初期化
            cmbGmo.SetComboGmo();

            // 原産地分類の初期化
            cmbSource.SetComboProductGroup(101);

            // データフィールド値の初期化
            txtFoodId.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // "(新規登録)" is centred to mark new data. SearchFoodIngredientData switches the
            // alignment back to left for real ids.
            txtFoodId.Text = "(新規登録)";
            txtFoodNumber.Text = "";
            txtFoodName.Text = "";
            txtFoodDisp.Text = "";
            txtFoodKana.Text = "";
            txtIngName.Text = "";
            txtOrigin.Text = "";
            txtNote.Text = "";
            // The combos were just refilled above, and -1 leaves them with no selection until the
            // user chooses.
            cmbFoodGroup.SelectedIndex = -1;
            cmbGmo.SelectedIndex = -1;
            cmbSource.SelectedIndex = -1;
            chkNotUse.Checked = false;
            // Numeric fields reset to 0, which is the lower bound set in the designer for each of
            // them.
            numWeight.Value = 0;
            numCost.Value = 0;
            numScrappageRate.Value = 0;
            numWeightChangeRate.Value = 0;
            chkNotUse.Checked = false;

            // 食材データの初期化
            ctrlTomato.SetIngredientTomato(FoodIngredientData.FoodTomato);
            // The composition panels are reset from the empty FoodIngredient created at the start
            // of this method.
            ctrlAmino.SetIngredientAmino(FoodIngredientData.FoodAmino);
            ctrlFatty.SetIngredientFatty(FoodIngredientData.FoodFatty);
            ctrlCar.SetIngredientCar(FoodIngredientData.FoodCar);

            // 用途リストの初期化
            foreach (var item in lstUsage.Items)
            {
                // The usage items are unchecked and hidden, matching the collapsed resting state
                // set by lstUsage_Leave.
                item.Checked = false;
                item.Visible = false;
            }
            // Usages are editable only for additives. For other kinds the list stays disabled, but
            // RegistFoodIngredient still saves any checked items.
            lblUsage.Enabled = (SelectedFoodType == FoodTypes.添加物);
            lstUsage.Enabled = (SelectedFoodType == FoodTypes.添加物);

            // アレルギーの初期化
            foreach (var control in DictionaryAllergy)
            {
                control.Value.Checked = false;
            }

            // 検索コントロールの初期化
            cmbSearchFoodGroup.SelectedIndex = -1;
            // The selection is cleared before the group list is refilled for the new kind.
            // Changing it can raise cmbSearchFoodGroup_SelectedIndexChanged and run a search, but
            // the rows are reset a few lines below either way.
            cmbSearchFoodGroup.SetComboFoodGroup(SelectedFoodType);
            txtSearchFoodNumber.Text = "";
            txtSearchFoodName.Text = "";
            SearchCount = 0;
            flexSearchList.Redraw = false;
            // Setting the row count to the fixed count removes every data row and keeps only the
            // header.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;
            // Pads the grid back to 25 empty rows, so it keeps a fixed visible height even with no
            // results.
            AjustSearchList();
            SortSearchList();
            flexSearchList.Redraw = true;

            // コントロール情報の初期化
            IsNew = true;
            IsUsed = false;
            // Assigning the fields above raised the change handlers, which set IsModified to true.
            // This reset must come after all of them.
            IsModified = false;

            // 使用されているかどうかのメッセージ表示
            lblUsed.Visible = IsUsed;

            // データベースから削除ボタンの表示・非表示
            btnDelete.Visible = (!IsNew && !IsUsed);
        }

        /// <summary>
        /// データフィールド初期化します。
        /// </summary>
        private void ClearData()
        {
            // データフィールド値の初期化
            txtFoodId.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // Unlike Clear, the number, origin, note, food group, GMO, source, weights, usages and
            // allergies keep their current values. FoodIngredientData is not replaced, so the
            // panels are reloaded from whatever record it holds.
            txtFoodId.Text = "(新規登録)";
            txtFoodName.Text = "";
            txtFoodDisp.Text = "";
            txtFoodKana.Text = "";
            txtIngName.Text = "";

            // 食材データの初期化
            ctrlTomato.SetIngredientTomato(FoodIngredientData.FoodTomato);
            ctrlAmino.SetIngredientAmino(FoodIngredientData.FoodAmino);
            ctrlFatty.SetIngredientFatty(FoodIngredientData.FoodFatty);
            ctrlCar.SetIngredientCar(FoodIngredientData.FoodCar);

            // 検索コントロールの初期化
            cmbSearchFoodGroup.SelectedIndex = -1;
            cmbSearchFoodGroup.SetComboFoodGroup(SelectedFoodType);
            txtSearchFoodNumber.Text = "";
            txtSearchFoodName.Text = "";
            // The search side is reset the same way as in Clear: empty criteria, padded grid and
            // default sort.
            SearchCount = 0;
            flexSearchList.Redraw = false;
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;
            AjustSearchList();
            SortSearchList();
            flexSearchList.Redraw = true;

            // コントロール情報の初期化
            IsNew = true;
            IsUsed = false;
            // IsModified ends up false even though this method is called because the food number
            // was edited. A later clear or kind switch will therefore not prompt about that edit.
            IsModified = false;

            // 使用されているかどうかのメッセージ表示
            lblUsed.Visible = IsUsed;

            // データベースから削除ボタンの表示・非表示
            btnDelete.Visible = (!IsNew && !IsUsed);
        }

        /// <summary>
        /// フォームを検査します。
        /// </summary>
        /// <returns>false:NG, true:OK。</returns>
        private bool Check()
        {
            // The checks run in order and stop at the first failure. Each failure shows a warning
            // and focuses the field: empty number, then a number shorter than 5 characters, then a
            // duplicate number, then an empty name, then no food group.
            if (!(txtFoodNumber.Text.Length > 0))
            {
                MessageBoxEx.Show(
                    "原材料番号を入力してください。",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtFoodNumber.Select();
                return false;
            }
            else if (!(txtFoodNumber.Text.Length >= 5))
            {
                MessageBoxEx.Show(
                    "原材料番号は5桁以上入力してください。",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtFoodNumber.Select();
                return false;
            }
            else if (txtFoodNumber.Text.Length > 0 && FoodIngredientManager.ExistsFoodNumber(
                SelectedProductType,
                txtFoodNumber.Text,
                FoodIngredientData.FoodId))
            {
                // Reached when ExistsFoodNumber finds the number already registered for the
                // current product type. The current FoodId is passed so the existing record can be
                // told apart from others; for new data it is the value of a fresh FoodIngredient.
                MessageBoxEx.Show(
                    string.Format("{0}は、すでに登録されています。", lblFoodNumber.Text),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtFoodNumber.Select();
                return false;
            }
            else if (!(txtFoodName.Text.Length > 0))
            {
                MessageBoxEx.Show(
                    string.Format("{0}を入力してください。", lblFoodName.Text),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                txtFoodName.Select();
                return false;
            }
            else if (!(cmbFoodGroup.SelectedIndex > 0))
            {
                // Both -1 (nothing selected) and index 0 count as no selection, so the first item
                // of the food-group list can never be saved.
                MessageBoxEx.Show(
                    string.Format("{0}を選択してください。", lblFoodGroup.Text),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                cmbFoodGroup.Select();
                return false;
            }
            // Reaching this line means every check passed, so registration may go on.
            return true;
        }

        /// <summary>
        /// 原材料データを検索して、画面に表示します。
        /// </summary>
        public void SearchFoodIngredientData(int foodId)
        {
            // 食材データを取得する
            var productType = 0;
            // Fresh and processed food both map to 8 and additives to 9. If no kind case matches,
            // productType stays 0.
            switch (SelectedFoodType)
            {
                case FoodTypes.生鮮食品:
                case FoodTypes.加工食品:
                    productType = 8;
                    break;
                case FoodTypes.添加物:
                    productType = 9;
                    break;
            }
            // The loaded object replaces FoodIngredientData, so a later register updates this
            // record and its composition data.
            FoodIngredientData = FoodIngredientManager.GetFoodIngredientData(productType, foodId);

            // データフィールド数値を変更する
            txtFoodId.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // The id shown here is what RegistFoodIngredient and DeleteFoodIngredient parse back
            // with Convert.ToInt32.
            txtFoodId.Text = FoodIngredientData.FoodId.ToString();
            txtFoodNumber.Text = FoodIngredientData.FoodNumber;
            txtFoodName.Text = FoodIngredientData.FoodName;
            txtFoodDisp.Text = FoodIngredientData.FoodDisp;
            txtFoodKana.Text = FoodIngredientData.Furigana;
            txtIngName.Text = FoodIngredientData.IngredientName;
            txtOrigin.Text = FoodIngredientData.Origin;
            txtNote.Text = FoodIngredientData.Bikou;
            // Selecting by value picks the combo item whose value equals the stored minor
            // classification id.
            cmbFoodGroup.SelectedValue = FoodIngredientData.MinorClassificationId;
            cmbGmo.SelectedValue = FoodIngredientData.Gmo;
            cmbSource.SelectedValue = FoodIngredientData.Source;
            chkNotUse.Checked = FoodIngredientData.NotUse;
            // The stored values are doubles. They are cast to decimal for the GcNumber controls,
            // which limit the digits shown.
            numWeight.Value = (decimal)FoodIngredientData.Weight;
            numCost.Value = (decimal)FoodIngredientData.Cost;
            numScrappageRate.Value = (decimal)FoodIngredientData.ScrappageRate;
            numWeightChangeRate.Value = (decimal)FoodIngredientData.WeightChangeRate;

            // 食材データコントロールを更新する
            ctrlTomato.SetIngredientTomato(FoodIngredientData.FoodTomato);
            ctrlAmino.SetIngredientAmino(FoodIngredientData.FoodAmino);
            ctrlFatty.SetIngredientFatty(FoodIngredientData.FoodFatty);
            ctrlCar.SetIngredientCar(FoodIngredientData.FoodCar);

            // 選択されているリストビューアイテムコントロールを更新する
            List<string> usageList = new List<string>();
            // Usages are matched by name, not by id. The loaded names are collected first and then
            // compared with each list item's name column.
            foreach (var usage in FoodIngredientData.FoodUsage)
            {
                usageList.Add(usage.UsageName);
            }
            foreach (var item in lstUsage.Items)
            {
                // An item is checked and shown only when its name appears among the record's
                // usages, which gives the collapsed display of the resting state.
                var check = (usageList.IndexOf(item.SubItems[ColumnIndexUsageName].Value.ToString()) >= 0);
                item.Checked = check;
                item.Visible = check;
            }

            // アレルギーコントロールを更新する
            foreach (var control in DictionaryAllergy)
            {
                // All allergy boxes are cleared first, so only the record's own categories end up
                // checked.
                control.Value.Checked = false;
            }
            foreach (var allergy in FoodIngredientData.FoodAllergy)
            {
                // The dictionary indexer throws KeyNotFoundException for a stored category that
                // has no checkbox, for example a master entry beyond the thirtieth.
                DictionaryAllergy[allergy.AllergyCategory].Checked = true;
            }

            // コントロール情報を更新する
            IsNew = false;
            // IsUsed decides both the red "in use" label and whether deletion is offered.
            IsUsed = FoodIngredientManager.Used(productType, FoodIngredientData.FoodId, FoodIngredientData.FoodNumber);
            // The field assignments above set IsModified through the change handlers, so it is
            // cleared only after all of them.
            IsModified = false;

            // 使用されているかどうかのメッセージ表示
            lblUsed.Visible = IsUsed;

            // データベースから削除ボタンの表示・非表示
            btnDelete.Visible = (!IsNew && !IsUsed);
        }

        /// <summary>
        /// 原材料一覧を検索して、画面に表示します。
        /// </summary>
        /// <param name="foodId"></param>
        private void SearchFoodIngredientList(int foodId = 0)
        {
            // 食材一覧を取得する
            var s = new FoodIngredientSearch();
            // This list stays empty when no criteria are given, so the grid shows nothing instead
            // of every record.
            var foodIngredientList = new List<FoodIngredient>();
            // Convert.ToInt32 turns a null SelectedValue into 0, so "no group selected" and a
            // group value of 0 are treated the same.
            if (Convert.ToInt32(cmbSearchFoodGroup.SelectedValue) == 0 &&
                txtSearchFoodNumber.Text.Length == 0 &&
                txtSearchFoodName.Text.Length == 0)
            {
                foodIngredientList = new List<FoodIngredient>();
            }
            else
            {
                // Fresh food is filtered to major group 1 and processed food to major group 2.
                // Additives set no major group.
                switch (SelectedFoodType)
                {
                    case FoodTypes.生鮮食品:
                        s.ProductType = ProductTypes.Genzairyo;
                        s.MajorGroup = 1;
                        break;
                    case FoodTypes.加工食品:
                        s.ProductType = ProductTypes.Genzairyo;
                        s.MajorGroup = 2;
                        break;
                    case FoodTypes.添加物:
                        s.ProductType = ProductTypes.Tenkabutsu;
                        break;
                }
                s.FoodNumber = txtSearchFoodNumber.Text;
                s.FoodName = txtSearchFoodName.Text;
                // A null SelectedValue is replaced by 0 before unboxing. A non-null value must be
                // a boxed int, or this cast throws.
                s.FoodGroup = (int)(cmbSearchFoodGroup.SelectedValue ?? 0);
                // An exception here propagates to the caller. During registration that caller is
                // btnRegist_Click's catch block, after the commit has already happened.
                foodIngredientList = FoodIngredientManager.GetFoodIngredientList(s);
            }

            // 原材料一覧を更新する
            SearchCount = foodIngredientList.Count;
            // SearchCount is set before the rows are rebuilt, because the RowColChange that
            // SortSearchList triggers reads it for the counter label.
            flexSearchList.Redraw = false;
            // Old rows, padding rows included, are dropped before the new results are added.
            flexSearchList.Rows.Count = flexSearchList.Rows.Fixed;
            for (int i = 0; i < foodIngredientList.Count; i++)
            {
                // Each real result gets IsValid = true. Padding rows leave it empty, which is how
                // the click handlers and the sort tell them apart.
                var row = flexSearchList.Rows.Add();
                // 有効無効
                row[ColumnNameFood.IsValid] = true;
                // 原材料ID
                row[ColumnNameFood.FoodId] = foodIngredientList[i].FoodId;
                // 原材料番号
                row[ColumnNameFood.FoodNumber] = foodIngredientList[i].FoodNumber;
                // 原材料名
                row[ColumnNameFood.FoodName] = foodIngredientList[i].FoodName;
            }
            // Padding tops the grid up to 25 rows. For example, 3 results with 1 fixed row give 26
            // rows, 22 of them empty; 40 results get no padding.
            AjustSearchList();
            SortSearchList();
            flexSearchList.Redraw = true;
            // Only registration passes a foodId. The saved record is reloaded even when it does
            // not match the current search criteria.
            if (foodId != 0) SearchFoodIngredientData(foodId);
        }

        /// <summary>
        /// 検索一覧リストをソートします。
        /// </summary>
        private void SortSearchList()
        {
            // The default order is by food name, ascending.
            SortSearchList(C1.Win.C1FlexGrid.SortFlags.Ascending, flexSearchList.Cols.IndexOf(ColumnNameFood.FoodName));
        }

        /// <summary>
        /// 検索一覧リストをソートします。
        /// </summary>
        private void SortSearchList(C1.Win.C1FlexGrid.SortFlags order, int col)
        {
            // Sorts by the requested column first, for example the food-name column ascending.
            flexSearchList.Sort(order, col);
            // The second sort on IsValid, descending, moves the filled rows, whose value is true,
            // ahead of the empty padding rows.
            flexSearchList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, flexSearchList.Cols.IndexOf(ColumnNameFood.IsValid));
            // The sort glyph is shown on the column the user chose, not on IsValid, which was
            // sorted last.
            flexSearchList.ShowSortAt(order, col);
            // Going through -1 guarantees that RowColChange fires when the first data row is
            // selected. That refreshes the counter to "1/N", or to "0/0" when there are no
            // results.
            flexSearchList.Row = -1;
            flexSearchList.Row = flexSearchList.Rows.Fixed;
        }

        /// <summary>
        /// 検索一覧リストを固定の行数で表示します。
        /// </summary>
        private void AjustSearchList()
        {
            // Rows are only added, never removed. A grid that already holds more than 25 data rows
            // keeps all of them.
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxShowCount)
            {
                flexSearchList.Rows.Count = flexSearchList.Rows.Fixed + MaxShowCount;
            }
            // The padding rows are sorted below the real ones right away. Callers sort again
            // afterwards.
            SortSearchList();
        }

        /// <summary>
        /// 食材を登録します。
        /// </summary>
        /// <returns></returns>
        private int RegistFoodIngredient()
        {
            // Writes the method name to any attached trace listeners.
            Trace.WriteLine(MethodInfo.GetCurrentMethod().Name);

            // The form values are copied into FoodIngredientData. For an update,
            // FoodIngredientData was loaded by SearchFoodIngredientData; for new data it is the
            // object Clear created.
            FoodIngredientData.FoodNumber = txtFoodNumber.Text;
            FoodIngredientData.FoodName = txtFoodName.Text;
            FoodIngredientData.FoodDisp = txtFoodDisp.Text;
            FoodIngredientData.Furigana = txtFoodKana.Text;
            FoodIngredientData.IngredientName = txtIngName.Text;
            FoodIngredientData.Origin = txtOrigin.Text;
            FoodIngredientData.Bikou = txtNote.Text;
            // The major classification is the minor id divided by 100 with integer division. For
            // example, 1203 gives 12, and no selection gives 0.
            FoodIngredientData.MajorClassificationId = Convert.ToInt32(cmbFoodGroup.SelectedValue) / 100;
            FoodIngredientData.MinorClassificationId = Convert.ToInt32(cmbFoodGroup.SelectedValue);
            FoodIngredientData.Gmo = Convert.ToInt32(cmbGmo.SelectedValue);
            FoodIngredientData.Source = Convert.ToString(cmbSource.SelectedValue);
            FoodIngredientData.NotUse = chkNotUse.Checked;
            FoodIngredientData.Weight = Convert.ToDouble(numWeight.Text);
            FoodIngredientData.Cost = Convert.ToDouble(numCost.Text);
            FoodIngredientData.ScrappageRate = Convert.ToDouble(numScrappageRate.Text);
            FoodIngredientData.WeightChangeRate = Convert.ToDouble(numWeightChangeRate.Text);
            // IsNew decides between insert and update. FoodId is reset to 0 for an insert, and
            // taken back from the id text box for an update.
            if (IsNew)
            {
                FoodIngredientData.FoodId = 0;
                // Every child row below uses FoodIngredientData.FoodId as it stands after this
                // Insert returns.
                FoodIngredientManager.Insert(SelectedProductType, FoodIngredientData);
            }
            else
            {
                // The id text box holds the loaded id here, because SearchFoodIngredientData sets
                // IsNew to false only after filling it.
                FoodIngredientData.FoodId = Convert.ToInt32(txtFoodId.Text);
                FoodIngredientManager.Update(SelectedProductType, FoodIngredientData);
            }
            // The four composition records get the parent's id and number before they are saved,
            // so they stay linked to this ingredient.
            FoodIngredientData.FoodTomato.FoodId = FoodIngredientData.FoodId;
            FoodIngredientData.FoodAmino.FoodId = FoodIngredientData.FoodId;
            FoodIngredientData.FoodFatty.FoodId = FoodIngredientData.FoodId;
            FoodIngredientData.FoodCar.FoodId = FoodIngredientData.FoodId;
            FoodIngredientData.FoodTomato.FoodNumber = FoodIngredientData.FoodNumber;
            FoodIngredientData.FoodAmino.FoodNumber = FoodIngredientData.FoodNumber;
            FoodIngredientData.FoodFatty.FoodNumber = FoodIngredientData.FoodNumber;
            FoodIngredientData.FoodCar.FoodNumber = FoodIngredientData.FoodNumber;
            // The composition tables use insert-or-update, while allergies and usages below are
            // deleted and rewritten.
            FoodIngredientTomatoManager.InsertOrUpdate(SelectedProductType, FoodIngredientData.FoodTomato);
            FoodIngredientAminoManager.InsertOrUpdate(SelectedProductType, FoodIngredientData.FoodAmino);
            FoodIngredientFattyManager.InsertOrUpdate(SelectedProductType, FoodIngredientData.FoodFatty);
            FoodIngredientCarManager.InsertOrUpdate(SelectedProductType, FoodIngredientData.FoodCar);
            // One allergy object is reused for every insert. Only its FoodId and AllergyCategory
            // change between calls.
            var foodAllergy = new FoodIngredientAllergy();
            // いったん削除
            FoodIngredientAllergyManager.Delete(SelectedProductType, FoodIngredientData.FoodId);
            // アレルギーが選択されていれば登録
            foreach (var control in DictionaryAllergy)
            {
                // Each checked box adds one row keyed by its category, the dictionary key taken
                // from the allergy master.
                if (control.Value.Checked == true)
                {
                    foodAllergy.FoodId = FoodIngredientData.FoodId;
                    foodAllergy.AllergyCategory = control.Key;
                    FoodIngredientAllergyManager.Insert(SelectedProductType, foodAllergy);
                }
            }
            // Usage numbers restart at 1 for each save and follow the list order. For example, if
            // items 2 and 5 are checked they get UsageNo 1 and 2.
            var usageNo = 0;
            // Existing usages are removed by food id alone, without the product type, before the
            // checked ones are rewritten.
            FoodAdditiveUsageManager.Delete(FoodIngredientData.FoodId);
            foreach (var item in lstUsage.Items)
            {
                if (item.Checked == true)
                {
                    var foodUse = new FoodAdditiveUsage();
                    foodUse.FoodId = FoodIngredientData.FoodId;
                    // Pre-increment makes the first saved usage number 1, not 0.
                    foodUse.UsageNo = ++usageNo;
                    foodUse.UsageName = item.SubItems[ColumnIndexUsageName].Value.ToString();
                    FoodAdditiveUsageManager.Insert(foodUse);
                }
            }
            // The returned id is used by btnRegist_Click to reload the saved record.
            return FoodIngredientData.FoodId;
        }

        /// <summary>
        /// 食材を削除します。
        /// </summary>
        private void DeleteFoodIngredient()
        {
            // Convert.ToInt32 throws a FormatException if the box still reads "(新規登録)". That
            // exception lands in btnDelete_Click's catch block and rolls back the transaction.
            int foodId = Convert.ToInt32(txtFoodId.Text);
            // The main record, the four composition tables and the allergies are deleted by
            // product type and id, all in the caller's transaction.
            FoodIngredientManager.Delete(SelectedProductType, foodId);
            FoodIngredientTomatoManager.Delete(SelectedProductType, foodId);
            FoodIngredientAminoManager.Delete(SelectedProductType, foodId);
            FoodIngredientFattyManager.Delete(SelectedProductType, foodId);
            FoodIngredientCarManager.Delete(SelectedProductType, foodId);
            FoodIngredientAllergyManager.Delete(SelectedProductType, foodId);
        }

        /// <summary>
        /// 原材料データを変更したときのイベント。
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            // This handler, shared by several fields, marks the form dirty on any change,
            // including changes made from code. That is why every loader resets IsModified at its
            // end.
            IsModified = true;
        }

        /// <summary>
        /// 原材料数値を変更したときのイベント。
        /// </summary>
        private void numData_ValueChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// 原材料プルダウンを変更したときのイベント。
        /// </summary>
        private void cmbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// 原材料チェックボックスを変更したときのイベント。
        /// </summary>
        private void chkData_CheckedChanged(object sender, EventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// 原材料チェックリストアイテムを変更したときのイベント。
        /// </summary>
        private void lstUsage_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            IsModified = true;
        }

        /// <summary>
        /// 原材料番号の入力チェックが終了したときに発生するイベント。
        /// </summary>
        private void txtFoodNumber_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 原材料番号がフォーカスを失ったときに発生するイベント。
        /// </summary>
        private void txtFoodNumber_Leave(object sender, EventArgs e)
        {
            // The flag is set by any change to the number since the field last gained focus. If
            // nothing changed, leaving the field keeps the form as it is.
            if (!flgFoodCode) return;
            // 食材ID、原材料番号、原材料名以外を初期化する
            ClearData();
        }

        /// <summary>
        /// 原材料番号がフォーカスを取得したときに発生するイベント。
        /// </summary>
        private void txtFoodNumber_Enter(object sender, EventArgs e)
        {
            // Resetting on entry limits the flag to changes made during this visit to the field.
            flgFoodCode = false;
        }

        /// <summary>
        /// 原材料番号が更新されたときに発生するイベント。
        /// </summary>
        private void txtFoodNumber_TextChanged(object sender, EventArgs e)
        {
            // Unlike the shared text handler, this one also records that the number changed, so
            // Leave can call ClearData.
            IsModified = true;
            flgFoodCode = true;
        }

        /// <summary>
        /// 食品一覧のセルをクリックしたときに発生するイベントです。
        /// </summary>
        private void flexSearchList_Click(object sender, EventArgs e)
        {
            // The counter label is updated the same way as in flexSearchList_RowColChange.
            var flex = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            lblFoodRecordCount.Text = SearchCount == 0 ? "0/0" :
                (flex.Row - flex.Rows.Fixed + 1).ToString() + "/" + SearchCount.ToString();
            // Clicks on the header rows load nothing.
            if (flex.Row < flex.Rows.Fixed) return;
            // Padding rows have no IsValid value, so clicking them loads nothing.
            if (!(flex.GetData(flex.Row, ColumnNameFood.IsValid) is bool)) return;
            // The id stored in the row's FoodId column is passed to SearchFoodIngredientData,
            // which replaces the form contents without asking about unsaved edits.
            SearchFoodIngredientData((int)flex.GetData(flex.Row, ColumnNameFood.FoodId));
        }

        #endregion
    }
}
