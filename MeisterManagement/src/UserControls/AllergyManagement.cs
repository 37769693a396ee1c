/*
 * Shows a grid of foods or additives with one checkbox column per allergy category, and saves the
 * user's changes. The constructor builds the allergy columns from the allergy master list, then
 * checks the food radio button; its CheckedChanged handler sets SelectedProductType, refills the
 * group combo and runs Search. Search fills the grid while IsEditing is false, so only later user
 * edits reach CellChanged, which marks the row through UserData and sets the modified flags.
 * Regist replaces the allergy records of every marked row inside one transaction.
 */
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Buttons;
using GrapeCity.Win.Editors;
using MeisterControls.Classes;
using AltaLor;
using AltaLor.Classes;
using AltaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MeisterManagement.UserControls
{
    public partial class AllergyManagement : UserControl
    {
        #region メンバー変数
        private Color BackColorButtonNormal = new Color();
        private Color BackColorButtonActive = new Color();
        /// <summary>
        /// Order matters: entry i of this list is shown in column Arg01 + i, and Regist relies on
        /// the same mapping to turn a column back into an AllergyCategory.
        /// </summary>
        private List<AllergyMaster> AllergyMasterList;
        #endregion

        #region プロパティ
        private int SelectedProductType { get; set; }
        /// <summary>
        /// False while Search rewrites the grid, so its own cell writes are not taken as user
        /// edits.
        /// </summary>
        private bool IsEditing { get; set; }
        /// <summary>
        /// Set by a user cell edit and cleared by Search or a successful Regist; while true,
        /// switching between food and additive asks for confirmation.
        /// </summary>
        private bool IsModified { get; set; }
        /// <summary>
        /// Makes the warning in condition_Enter appear once per round of edits rather than on every
        /// focus change.
        /// </summary>
        private bool IsModifiedMessage { get; set; }
        #endregion  

        #region 初期化
        public AllergyManagement()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it reads grid columns and the radio button
            // colour that the designer code creates.
            InitializeForm();
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void AllergyManagement_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 表示
        /// </summary>
        private void AllergyManagement_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 表示
        /// </summary>
        private void AllergyManagement_Validated(object sender, EventArgs e)
        {

        }
        #endregion

        #region イベント

        /// <summary>
        /// 表示タブ
        /// </summary>
        private void radioFoodType_Click(object sender, EventArgs e)
        {
            GcRadioButton radio = (GcRadioButton)sender;
            // AutoCheck is off, so Checked changes only in code; clicking the button that is
            // already checked does nothing.
            if (radio.Checked) { return; }

            ////データ変更
            if (IsModified)
            {
                if (MessageBoxEx.Show(
                                        "現在、編集中のアレルギー情報が失われます。\r\n\r\nよろしいですか？",
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Information,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    // Cancel keeps the current product type and the unsaved edits.
                    return;
                }
            }

            //変更した後に、前の状態を再びクリックしても、チェックは復活しない対策
            radioGenzairyo.Checked = radio.Equals(radioGenzairyo);
            radioTenkabutsu.Checked = radio.Equals(radioTenkabutsu);
            // Both buttons are set explicitly, so the one not clicked is unchecked and its
            // CheckedChanged restores its normal colour.
            radioGenzairyo.TabStop = false;
            radioTenkabutsu.TabStop = false;
        }

        /// <summary>
        /// 表示タブ
        /// </summary>
        private void radioFoodType_CheckedChanged(object sender, EventArgs e)
        {
            GcRadioButton radio = (GcRadioButton)sender;
            if (radio.Checked)
            {
                //クリック後に色を変更するため、Clickではなく、CheckedChangedを利用
                radio.BackColor = BackColorButtonActive;

                //食品区分の設定
                switch (radio.Name)
                {
                    case "radioGenzairyo": this.SelectedProductType = (int)Common.ProductType.GenzairyoMaster; break;
                    case "radioTenkabutsu": this.SelectedProductType = (int)Common.ProductType.TenkabutsuMaster; break;
                    default: break;
                }
                // Runs before Search because Search reads the combo's SelectedValue as the group
                // filter.
                cmbFoodGroup.SetComboFoodGroup(SelectedProductType);

                Search();
            }
            else
            {
                radio.BackColor = BackColorButtonNormal;
            }
        }

        /// <summary>
        /// データ変更判定
        /// </summary>
        private void condition_Enter(object sender, EventArgs e)
        {
            if (IsModifiedMessage)
            {
                MessageBoxEx.Show(
                                    "アレルギー情報が変更されています。\r\n\r\n検索条件を変更すると、\r\n編集中のアレルギー情報は失われます。",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);
                IsModifiedMessage = false;
            }

            EditBase ctrl = (EditBase)sender;
            // Resetting Modified on entry means Leave and KeyUp search only when the text was
            // edited after focus arrived.
            ctrl.Modified = false;
        }

        /// <summary>
        /// 検索判定
        /// </summary>
        private void condition_Leave(object sender, EventArgs e)
        {
            EditBase ctrl = (EditBase)sender;
            if (!ctrl.Modified) return;

            Search();
        }

        /// <summary>
        /// 検索判定
        /// </summary>
        private void condition_KeyUp(object sender, KeyEventArgs e)
        {
            EditBase ctrl = (EditBase)sender;
            if (!ctrl.Modified || e.KeyCode != Keys.Enter) return;

            Search();
        }

        /// <summary>
        /// 検索判定
        /// </summary>
        private void condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every group selection change reruns Search, which replaces the grid and drops
            // unsaved edits.
            Search();
        }

        /// <summary>
        ///  編集制限
        /// </summary>
        private void grdFood_BeforeRowColChange(object sender, RangeEventArgs e)
        {
            C1FlexGrid grdFood = (C1FlexGrid)sender;

            //空行を選択している場合は編集不可
            if (e.NewRange.r1 >= grdFood.Rows.Fixed)
            {
                // Padding rows never get a FoodId; Convert.ToInt32 turns the empty value into 0,
                // so moving onto such a row is cancelled. Fixed header rows are skipped by the
                // check above.
                if (Convert.ToInt32(grdFood.GetData(e.NewRange.r1, "FoodId")) == 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 編集中データ取得
        /// </summary>
        private void grdFood_CellChanged(object sender, RowColEventArgs e)
        {
            // Ignores the writes Search makes while it fills the grid.
            if (!IsEditing) { return; }

            C1FlexGrid grdFood = (C1FlexGrid)sender;
            // Marks the current row so Regist rewrites only edited foods.
            grdFood.Rows[grdFood.Row].UserData = true;
            IsModified = true;
            IsModifiedMessage = true;
        }

        private void grdFood_GridChanged(object sender, GridChangedEventArgs e)
        {

        }

        /// <summary>
        /// 登録クリック
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            Regist();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// フォーム初期設定
        /// </summary>
        private void InitializeForm()
        {
            IsEditing = false;
            IsModified = false;
            IsModifiedMessage = false;

            //背景色
            BackColorButtonNormal = radioGenzairyo.BackColor;
            // The checked button is shown in a lighter shade of the designer background colour.
            BackColorButtonActive = ControlPaint.LightLight(BackColorButtonNormal);

            //アレルギーマスタ一覧
            AllergyMasterList = AllergyMasterManager.GetAllergyMasterList();

            //アレルギー列設定
            int colIndex = grdFood.Cols["Arg01"].Index;
            // Allergy columns are consecutive from Arg01; with three master entries they are
            // Arg01, Arg01+1 and Arg01+2, and Cols.Count becomes Arg01's index + 3, so designer
            // columns after the last one are removed.
            foreach (AllergyMaster item in AllergyMasterList)
            {
                //列背景色設定
                switch (item.AllergyKbn)
                {
                    // Other AllergyKbn values keep the default column colour.
                    case (int)Common.AllergyKbn.Allergy: grdFood.Cols[colIndex].Style.BackColor = Color.MediumSpringGreen; break;
                    case (int)Common.AllergyKbn.Trace: grdFood.Cols[colIndex].Style.BackColor = Color.SkyBlue; break;
                    case (int)Common.AllergyKbn.Kontei: grdFood.Cols[colIndex].Style.BackColor = Color.MediumTurquoise; break;
                }
                //ヘッダー
                grdFood.SetData(0, colIndex, item.AllergyName);

                colIndex++;
            }

            //列数設定
            grdFood.Cols.Count = colIndex;

            //高さ調整
            int beforeHeight = grdFood.Rows[0].HeightDisplay;
            grdFood.AutoSizeRow(0);
            // If long allergy names make the header grow from 20 to 34 pixels, sa is 14, so the
            // grid grows by 14 and the button moves down 14 to stay below it.
            int sa = grdFood.Rows[0].HeightDisplay - beforeHeight;
            grdFood.Height = grdFood.Height + sa;
            btnRegist.Top = btnRegist.Top + sa;

            //チェックボックス表示
            CellStyle style = grdFood.Styles.Add("CheckBox");
            // Search applies this style to the allergy cells of padding rows.
            style.Format = ";";

            //初期選択
            radioGenzairyo.Checked = true;
        }

        /// <summary>
        /// データ検索
        /// </summary>
        private void Search()
        {
            this.IsEditing = false;

            //検索処理
            FoodIngredientSearch search = new FoodIngredientSearch();
            search.ProductType = SelectedProductType;
            search.FoodNumber = txtFoodNumber.Text;
            search.FoodName = txtFoodName.Text;
            // With nothing selected, SelectedValue converts to 0.
            search.FoodGroup = Convert.ToInt32(cmbFoodGroup.SelectedValue);

            // Each entry is one food/allergy pair; a new grid row starts whenever FoodId differs
            // from the previous entry, so a food's entries must arrive together. For FoodId 5 with
            // A, FoodId 5 with B, then FoodId 7 with no category, two rows are built: row 5 with
            // two checks and row 7 with none.
            List<FoodIngredientAllergy> listData = FoodIngredientAllergyManager.GetFoodIngredientAllergyList(search);

            //初期化
            grdFood.Redraw = false;
            // Removes every data row and keeps only the header rows.
            grdFood.Rows.Count = grdFood.Rows.Fixed;
            
            //データ表示
            int foodId = -1;
            // -1 makes the first entry start a row, provided no FoodId is -1.
            Row displayRow = null;
            foreach (var foodIngredientAllergyData in listData)
            {
                if (foodIngredientAllergyData.FoodId != foodId)
                {
                    foodId = foodIngredientAllergyData.FoodId;
                    displayRow = grdFood.Rows.Add();
                    // False marks the row as unedited for Regist.
                    displayRow.UserData = false;
                    displayRow["FoodId"] = foodIngredientAllergyData.FoodId;
                    displayRow["FoodNumber"] = foodIngredientAllergyData.FoodNumber;
                    displayRow["FoodName"] = foodIngredientAllergyData.FoodName;
                }

                // An empty category means the food has no allergy; its row is still shown.
                if (foodIngredientAllergyData.AllergyCategory != "")
                {
                    int index = AllergyMasterList.FindIndex(x => x.AllergyCategory == foodIngredientAllergyData.AllergyCategory);

                    if (index >= 0)
                    {
                        // Master-list position 2 puts the check in column Arg01 + 2; a category
                        // missing from the master list gets no check.
                        displayRow[grdFood.Cols["Arg01"].Index + index] = true;
                    }
                }
            }

            //空行追加
            while (grdFood.Rows.Count < 26)
            {
                // Pads to 26 rows including headers, matching the designer row count; padding rows
                // have no FoodId, so they cannot be selected and Regist stops at the first one.
                // With more results, no padding is added.
                displayRow = grdFood.Rows.Add();
                for (int i = grdFood.Cols["Arg01"].Index; i < grdFood.Cols.Count; i++)
                {
                    grdFood.SetCellStyle(grdFood.Rows.Count - 1, i, grdFood.Styles["CheckBox"]);
                }
            }

            grdFood.Redraw = true;

            // The grid now matches the database, so edits are tracked from here and earlier flags
            // are cleared.
            this.IsEditing = true;
            this.IsModified = false;
            this.IsModifiedMessage = false;
        }

        /// <summary>
        /// 登録
        /// </summary>
        private void Regist()
        {
            // All rows are saved in one transaction, so a failure on one row undoes the rest.
            DBService.BeginTrans();

            try
            {
                int allergyColIndex = grdFood.Cols["Arg01"].Index;

                // One object is reused for every insert; only FoodId and AllergyCategory are set
                // per call.
                FoodIngredientAllergy foodIngredientAllergyData = new FoodIngredientAllergy();
                for (int i = grdFood.Rows.Fixed; i < grdFood.Rows.Count; i++)
                {
                    //原材料ID
                    int foodId = Convert.ToInt32(grdFood.GetData(i, "FoodId"));

                    //原材料ID=0（空行）以外
                    if (foodId == 0) { break; }

                    //編集行のみ
                    if (Convert.ToBoolean(grdFood.Rows[i].UserData))
                    {
                        //登録されているアレルギー情報を削除する
                        FoodIngredientAllergyManager.Delete(SelectedProductType, foodId);

                        //チェックボックスが付いている列だけ
                        for (int j = allergyColIndex; j < grdFood.Cols.Count; j++)
                        {
                            if (Convert.ToBoolean(grdFood.GetData(i, j)))
                            {
                                foodIngredientAllergyData.FoodId = foodId;
                                // The column offset maps back to the master-list entry, reversing
                                // the mapping Search uses.
                                foodIngredientAllergyData.AllergyCategory = AllergyMasterList[j - allergyColIndex].AllergyCategory;

                                //データ登録
                                FoodIngredientAllergyManager.Insert(SelectedProductType, foodIngredientAllergyData);
                            }
                        }
                    }
                }

                DBService.CommitTrans();

                MessageBoxEx.Show(
                                    "アレルギー情報を登録しました。",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information,
                                    MessageBoxDefaultButton.Button1);

                // Rows keep UserData true until the next Search, so saving again rewrites them.
                IsModified = false;
                IsModifiedMessage = false;
            }
            catch
            {
                // On any exception nothing is kept, and the modified flags stay set so the edits
                // remain pending.
                DBService.RollbackTrans();

                MessageBoxEx.Show(
                                    "アレルギー情報の登録に失敗しました。",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

    }
}
