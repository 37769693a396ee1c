/*
 * Lets the user search foods, additives or product masters and returns the picks in SelectedList
 * with DialogResult.OK. The caller sets SearchTypeVisibled and SearchTypeSelected after
 * construction. Load chooses single or multi select and the form width. Shown places and checks a
 * type button, and that button's CheckedChanged handler swaps the criteria panel, recolors the
 * form and calls Clear. Every criteria edit reruns SearchFoodIngredientList or
 * SearchProductMasterList, which refill a grid padded to 20 rows with the blanks sorted last.
 * Double-clicks return one product or toggle rows in the pick list, and btnOK_Click turns those
 * picks into SelectedData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.Win.Buttons;
using MeisterControls.Classes;
using AltaLor;
using AltaLor.Enums;
using AltaLor.Forms;

namespace MeisterSearch
{
    public partial class FoodSearch : Form
    {
        /// <summary>
        /// Number of data rows that every result grid and the pick list are padded to. With one
        /// header row a grid never has fewer than 21 rows, so a search with 5 hits shows 5 filled
        /// rows and 15 blank ones.
        /// </summary>
        private const int MaxShowCount = 20;    //最大表示件数
        /// <summary>
        /// Used in InitializeComponent as the MaxLength of the product code and product name boxes,
        /// so those two criteria are capped at 100 characters.
        /// </summary>
        private const int MaxFindCount = 100;   //最大検索文字数
        /// <summary>
        /// Largest number of rows the pick list accepts in multi-select mode; a double-click that
        /// would add a 21st pick shows a message instead.
        /// </summary>
        private const int MaxPickCount = 20;    //最大選択件数

        // フォーム扱いの追加分
        private class ColumnNameFood 
        {
            /// <summary>
            /// Column keys of the two result grids. A row with IsValid set to true holds a hit,
            /// while blank padding rows leave it empty; the double-click handler and the second
            /// sort pass both rely on that difference.
            /// </summary>
            public const string IsValid = "IsValid";
            public const string ProductType = "ProductType";
            public const string FoodId = "FoodId";
            public const string FoodNumber = "FoodNumber";
            /// <summary>
            /// FoodCode and FoodDisp are filled only by the product search, while the food search
            /// fills FoodNumber and IngredientName instead.
            /// </summary>
            public const string FoodCode = "FoodCode";
            public const string FoodName = "FoodName";
            public const string FoodDisp = "FoodDisp";
            public const string IngredientName = "IngredientName";
            public const string Allergy = "Allergy";
            public const string SumWeight = "SumWeight";
            public const string GroupKbn = "GroupKbn";
        }

        // リスト扱いの分(候補リスト、選択リスト)
        private class ColumnNameList
        {
            /// <summary>
            /// Column keys of the pick list. The strings are the same as those in ColumnNameFood,
            /// so the code uses either class for shared columns such as FoodId and FoodName.
            /// </summary>
            public const string ProductType = "ProductType";
            public const string FoodId = "FoodId";
            public const string FoodNumber = "FoodNumber";
            public const string FoodName = "FoodName";
            /// <summary>
            /// Check holds the row's checkbox state; it is set to false when a pick is added and
            /// read by GetCheckedCount and btnCancelSel_Click. Anbun is typed in by the user and
            /// its column is shown only for Shikomihin.
            /// </summary>
            public const string Check = "Check";
            public const string Anbun = "Anbun";
            public const string SumWeight = "SumWeight";
            public const string GroupKbn = "GroupKbn";
        }
        /// <summary>
        /// プロパティ
        /// </summary>
        public SearchTypes SearchTypeVisibled { get; set; }
        /// <summary>
        /// SearchTypeSelected holds a single type. It is overwritten whenever a radio button
        /// becomes checked, and Clear, the searches and the CheckedChanged handler all branch on
        /// it.
        /// </summary>
        public SearchTypes SearchTypeSelected { get; set; }
        /// <summary>
        /// Receives the chosen items just before the form closes with OK. Clear empties it each
        /// time the search type changes or the form is shown.
        /// </summary>
        public List<SelectedData> SelectedList { get; set; }

        // ボタンの色
        private Color BackColorButtonNormal;
        /// <summary>
        /// A lighter shade of the normal color that marks the checked button. AutoCheck is off and
        /// the buttons are drawn as plain buttons, so this color is the only sign of which one is
        /// on.
        /// </summary>
        private Color BackColorButtonActive;
        // ボタンの位置（ラジオボタンが切り替わる際、左詰めで表示されるためラジオボタンの表示位置による切り替わり位置を記録しておく
        private Point LocationButtonSeihin;
        /// <summary>
        /// Slots recorded from the InitializeComponent layout before anything moves. Shown moves
        /// the visible buttons into these slots; for example, a lone Seihin button takes the
        /// top-left Genzairyo slot at (17, 27) instead of leaving a gap there.
        /// </summary>
        private Point LocationButtonHanseihin;
        private Point LocationButtonShikomihin;
        private Point LocationButtonGenzairyo;
        private Point LocationButtonTenkabutsu;

        // フォームの幅
        private bool IsSingleSelect;    // 製品、半製品、仕込み品の検索時はシングル扱い
        private int FormWidthMulti;     // 原材料、添加物検索時の幅
        private int FormWidthSingle;    // 製品、半製品、仕込み品検索時の幅　※１

        // 製品種類
        private string ProductTypeName;

        // 検索結果件数
        private int SearchCount;
        // 選択件数
        private int SelectCount;
        // チェック件数
        private int CheckedCount;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodSearch()
        {
            // InitializeForm must run after InitializeComponent because it reads control sizes,
            // positions and colors that InitializeComponent creates.
            InitializeComponent();
            InitializeForm();
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FoodSearch_Load(object sender, EventArgs e)
        {
            // 検索種類によりシングル選択・マルチ選択を切り替える
            switch (SearchTypeVisibled)
            {
                // Only the exact single values reach this case. Any combination, such as Hanseihin
                // | Shikomihin, falls to default and gets the wide multi-select form.
                case SearchTypes.Seihin:
                case SearchTypes.Hanseihin:
                case SearchTypes.Shikomihin:
                    IsSingleSelect = true;
                    // FormWidthSingle is the wide width minus 246 (containerItemSearch.Left 248
                    // less containerFoodSelect.Left 2). containerItemSearch is anchored Top and
                    // Right, so shrinking the form by that amount slides it left into the space of
                    // the hidden pick list.
                    this.Width = FormWidthSingle;
                    containerFoodSelect.Visible = false;
                    break;
                default:
                    IsSingleSelect = false;
                    this.Width = FormWidthMulti;
                    containerFoodSelect.Visible = true;
                    break;
            }

            // フォーム表示位置（プライマリディスプレイの中央）
            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
        }

        /// <summary>
        /// Shownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FoodSearch_Shown(object sender, EventArgs e)
        {
            // ラジオボタンによる分類区分の表示
            radioSeihin.Visible = (SearchTypeVisibled & SearchTypes.Seihin) == SearchTypes.Seihin;
            radioHanseihin.Visible = (SearchTypeVisibled & SearchTypes.Hanseihin) == SearchTypes.Hanseihin;
            radioShikomihin.Visible = (SearchTypeVisibled & SearchTypes.Shikomihin) == SearchTypes.Shikomihin;
            radioGenzairyo.Visible = (SearchTypeVisibled & SearchTypes.Genzairyo) == SearchTypes.Genzairyo;
            radioTenkabutsu.Visible = (SearchTypeVisibled & SearchTypes.Tenkabutsu) == SearchTypes.Tenkabutsu;

            // ラジオボタンの位置調整
            switch (SearchTypeVisibled)
            {
                // Only the combinations listed here move buttons; any other set keeps the
                // positions from InitializeComponent. A single product type moves its button into
                // the first slot.
                case SearchTypes.Seihin:
                    radioSeihin.Location = LocationButtonGenzairyo;
                    break;
                case SearchTypes.Hanseihin:
                    radioHanseihin.Location = LocationButtonGenzairyo;
                    break;
                case SearchTypes.Shikomihin:
                    radioShikomihin.Location = LocationButtonGenzairyo;
                    break;
                case SearchTypes.Hanseihin | SearchTypes.Shikomihin:
                    radioShikomihin.Location = LocationButtonShikomihin;
                    radioHanseihin.Location = LocationButtonHanseihin;
                    break;
                case SearchTypes.Genzairyo | SearchTypes.Tenkabutsu:
                    radioGenzairyo.Location = LocationButtonGenzairyo;
                    radioTenkabutsu.Location = LocationButtonTenkabutsu;
                    break;
                case SearchTypes.Shikomihin | SearchTypes.Genzairyo | SearchTypes.Tenkabutsu:
                    radioGenzairyo.Location = LocationButtonGenzairyo;
                    radioTenkabutsu.Location = LocationButtonTenkabutsu;
                    radioShikomihin.Location = LocationButtonShikomihin;
                    break;
                case SearchTypes.Shikomihin | SearchTypes.Hanseihin | SearchTypes.Genzairyo | SearchTypes.Tenkabutsu:
                    radioGenzairyo.Location = LocationButtonGenzairyo;
                    radioTenkabutsu.Location = LocationButtonTenkabutsu;
                    radioShikomihin.Location = LocationButtonShikomihin;
                    radioHanseihin.Location = LocationButtonHanseihin;
                    break;
            }

            // 初期値の設定
            radioSeihin.Checked = SearchTypeSelected == SearchTypes.Seihin;
            radioHanseihin.Checked = SearchTypeSelected == SearchTypes.Hanseihin;
            radioShikomihin.Checked = SearchTypeSelected == SearchTypes.Shikomihin;
            radioGenzairyo.Checked = SearchTypeSelected == SearchTypes.Genzairyo;
            radioTenkabutsu.Checked = SearchTypeSelected == SearchTypes.Tenkabutsu;

            // TabStop 解除
            radioSeihin.TabStop = false;
            radioHanseihin.TabStop = false;
            radioShikomihin.TabStop = false;
            radioGenzairyo.TabStop = false;
            radioTenkabutsu.TabStop = false;

            // クリアボタン処理
            Clear();
        }

        /// <summary>
        /// ラジオボタン すべてに適用されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioControl_Click(object sender, EventArgs e)
        {
            // Shared Click handler for the five type buttons. Because AutoCheck is off, a click
            // does not change Checked by itself, so this method sets it.
            GcRadioButton radioButton = (GcRadioButton)sender;

            // 製品選択がすでにある場合はメッセージを表示し、処理の継続を判断する
            if (SelectCount > 0)
            {
                // Changing the type runs Clear, which throws away the pick list. When anything has
                // been picked the user must confirm first, and Cancel (Button2) is the default.
                if (MessageBoxEx.Show(string.Format("現在、選択中の{0}情報が失われます。\r\n\r\nよろしいですか？", ProductTypeName),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2)
                    == DialogResult.Cancel)
                {
                    return;
                }
            }

            // クリックされたボタンがすでにオンの場合は何もしない
            if (!radioButton.Checked)
            {
                // クリックされたボタンだけをオンにする
                radioSeihin.Checked = radioButton.Equals(radioSeihin);
                radioHanseihin.Checked = radioButton.Equals(radioHanseihin);
                radioShikomihin.Checked = radioButton.Equals(radioShikomihin);
                radioGenzairyo.Checked = radioButton.Equals(radioGenzairyo);
                radioTenkabutsu.Checked = radioButton.Equals(radioTenkabutsu);
                // TabStop 解除
                radioSeihin.TabStop = false;
                radioHanseihin.TabStop = false;
                radioShikomihin.TabStop = false;
                radioGenzairyo.TabStop = false;
                radioTenkabutsu.TabStop = false;
            }
        }

        /// <summary>
        /// ラジオボタン すべてに適用されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioControl_CheckedChanged(object sender, EventArgs e)
        {
            GcRadioButton radioButton = (GcRadioButton)sender;

            // Runs both for the button turning on and for the one turning off; only the button
            // turning on reconfigures the form.
            if (radioButton.Checked)    // オンになったボタンだけ処理をする
            {
                radioButton.BackColor = BackColorButtonActive;

                // 選択リストの列の切り替え
                Color bkColor = AltaLor.Configure.BackColor.Seihin;
                // Shows the Anbun column of the pick list only for Shikomihin.
                SetSelectList(radioButton.Name);

                // ラジオボタンによる入力種類の切り替え
                switch (radioButton.Name)
                {
                    case "radioSeihin":
                        SearchTypeSelected = SearchTypes.Seihin;
                        ProductTypeName = "製品";

                        // 任意検索領域
                        containerFoodSearch.Visible = false;
                        containerFoodSearch.Enabled = false;

                        // 項目検索領域
                        containerItemSearch.Visible = true;
                        containerItemSearch.Enabled = true;

                        bkColor = AltaLor.Configure.BackColor.Seihin;

                        // The SumWeight column of the product grid is shown only for Shikomihin,
                        // the same type whose pick rows show Anbun.
                        flexItemSearchList.Cols[ColumnNameList.SumWeight].Visible = false;
                        break;
                    case "radioHanseihin":
                        SearchTypeSelected = SearchTypes.Hanseihin;
                        ProductTypeName = "半製品";

                        // 任意検索領域
                        containerFoodSearch.Visible = false;
                        containerFoodSearch.Enabled = false;

                        // 項目検索領域
                        containerItemSearch.Visible = true;
                        containerItemSearch.Enabled = true;

                        bkColor = AltaLor.Configure.BackColor.Hanseihin;

                        flexItemSearchList.Cols[ColumnNameList.SumWeight].Visible = false;
                        break;
                    case "radioShikomihin":
                        SearchTypeSelected = SearchTypes.Shikomihin;
                        ProductTypeName = "仕込品";

                        // 任意検索領域
                        containerFoodSearch.Visible = false;
                        containerFoodSearch.Enabled = false;

                        // 項目検索領域
                        containerItemSearch.Visible = true;
                        containerItemSearch.Enabled = true;

                        bkColor = AltaLor.Configure.BackColor.Shikomihin;

                        flexItemSearchList.Cols[ColumnNameList.SumWeight].Visible = true;
                        break;
                    case "radioGenzairyo":
                        SearchTypeSelected = SearchTypes.Genzairyo;
                        ProductTypeName = "食品";

                        // 任意検索領域
                        containerFoodSearch.Visible = true;
                        // Food and additive searches use the free-criteria panel; the product
                        // grid's SumWeight visibility is left as it was.
                        containerFoodSearch.Enabled = true;

                        // 項目検索領域
                        containerItemSearch.Visible = false;
                        containerItemSearch.Enabled = false;

                        bkColor = AltaLor.Configure.BackColor.Genzairyo;
                        break;
                    case "radioTenkabutsu":
                        SearchTypeSelected = SearchTypes.Tenkabutsu;
                        ProductTypeName = "添加物";

                        // 任意検索領域
                        containerFoodSearch.Visible = true;
                        containerFoodSearch.Enabled = true;

                        // 項目検索領域
                        containerItemSearch.Visible = false;
                        containerItemSearch.Enabled = false;

                        bkColor = AltaLor.Configure.BackColor.Tenkabutsu;
                        break;
                }

                // The form and all three containers take the type's color, so the background shows
                // which type is active.
                this.BackColor = bkColor;
                containerItemSearch.BackColor = bkColor;
                containerFoodSearch.BackColor = bkColor;
                containerFoodSelect.BackColor = bkColor;

                // クリアボタン処理
                Clear();
            }
            else
            {
                radioButton.BackColor = BackColorButtonNormal;  // オフになったボタンは見た目を元に戻す
            }
        }

        /// <summary>
        /// 選択リストの列コントロールの切り替え
        /// </summary>
        /// <param name="name"></param>
        private void SetSelectList(string name)
        {
            // Anbun values entered here are later validated against SumWeight and converted to a
            // ratio in btnOK_Click.
            if (name == "radioShikomihin")
            {
                flexFoodSelectList.Cols[ColumnNameList.Anbun].Visible = true;
            }
            else
            {
                flexFoodSelectList.Cols[ColumnNameList.Anbun].Visible = false;
            }

            flexFoodSelectList.Refresh();
        }

        /// <summary>
        /// 一覧の列ヘッダクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexSearchList_BeforeSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            // The grid sorts through SortSearchList, and then the grid's own sort is cancelled.
            // This way, after any header click, the blank padding rows go back below the hits and
            // the first data row becomes current.
            C1.Win.C1FlexGrid.C1FlexGrid flexSearchList = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
            SortSearchList(flexSearchList, e.Order, e.Col);
            e.Cancel = true;
        }

        /// <summary>
        /// Moves focus to the grid being scrolled if another control had it.
        /// </summary>
        private void flexSearchList_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (!this.ActiveControl.Equals(sender))
            {
                this.ActiveControl = (Control)sender;
            }
        }

        /// <summary>
        /// 行選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexSearchList_RowColChange(object sender, EventArgs e)
        {
            // Shared by both result grids. It writes "current row / hit count" into the counter
            // label that belongs to the grid which raised the event.
            C1.Win.C1FlexGrid.C1FlexGrid flexSearchList = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            switch (flexSearchList.Name)
            {
                case "flexFoodSearchList":
                    // 任意検索領域 行番号表示
                    lblFoodRecord.Text = (SearchCount == 0) ? "0/0" : (flexSearchList.Row - flexSearchList.Rows.Fixed + 1).ToString() + "/" + SearchCount.ToString();
                    break;
                case "flexItemSearchList":
                    // 項目検索領域 行番号表示
                    lblItemRecord.Text = (SearchCount == 0) ? "0/0" : (flexSearchList.Row - flexSearchList.Rows.Fixed + 1).ToString() + "/" + SearchCount.ToString();
                    break;
            }
        }

        /// <summary>
        /// 一覧のマウスダブルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexSearchList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid flexSearchList = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // 列ヘッダや固定列がダブルクリックされた場合は処理を中止する
            if (flexSearchList.HitTest(e.X, e.Y).Row < flexSearchList.Rows.Fixed) return;

            // クリックされた行データを取得する（見えている部分単位なのでFixedを含む）
            C1.Win.C1FlexGrid.Row row = flexSearchList.Rows[flexSearchList.Row];

            // クリックされたのがブランク行の場合は処理を中止する
            if (row["IsValid"] == null) return;

            // Blank padding rows were rejected above because IsValid is empty. These casts
            // therefore assume a filled row whose ProductType and FoodId are int and whose
            // FoodName is a string.
            int productType = (int)row[ColumnNameFood.ProductType];
            int foodId = (int)row[ColumnNameFood.FoodId];
            string foodNumber = "";
            string foodName = (string)row[ColumnNameFood.FoodName];
            double sumWeight = 0;
            // groupKbn stays 0 on every path and is written to the pick list as such.
            int groupKbn = 0;
            // Product rows carry a double SumWeight but no number, while food and additive rows
            // carry FoodNumber but no weight. Any other type ends the handler without doing
            // anything.
            switch (productType)
            {
                case ProductTypes.Seihin:     // 製品
                case ProductTypes.Hanseihin:     // 半製品
                case ProductTypes.Shikomihin:     // 仕込品
                    sumWeight = (double)row[ColumnNameFood.SumWeight];
                    break;
                case ProductTypes.Genzairyo:     // 食品
                case ProductTypes.Tenkabutsu:     // 添加物
                    foodNumber = (string)row[ColumnNameFood.FoodNumber];
                    break;
                default:
                    return;
            }

            // シングルセレクトか否か
            if (IsSingleSelect)
            {
                // 選択データを追加する
                SelectedData selectedData;
                // SelectedData is filled field by field without new, so it is a struct and all of
                // its fields must be assigned before Add.
                selectedData.ProductType = productType;
                selectedData.DataId = foodId;
                selectedData.DataNumber = foodNumber;
                selectedData.SumWeight = 0;
                // In single-select mode the first double-click on a filled row ends the dialog
                // with that one item.
                SelectedList.Add(selectedData);

                // 選択したコードをフォームで保持しておき、プログラム側で処理させる
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // マルチセレクトの場合、まずは保持しているデータがすでに選択されているか検索を行う
                int i;
                // Scans the filled rows from the top. The first row whose FoodId is not an int is
                // the first free slot, so after the loop i is the index where a new pick goes.
                for (i = flexFoodSelectList.Rows.Fixed; i < flexFoodSelectList.Rows.Count; i++)
                {
                    var data = flexFoodSelectList.GetData(i, ColumnNameFood.FoodId);
                    if (!(data is int))
                    {
                        break;
                    }
                    // すでに選択されているのなら削除する
                    if (data.Equals(foodId))
                    {
                        // 保持しているデータを削除
                        flexFoodSelectList.Rows.Remove(i);
                        // Double-clicking an item that is already picked removes it, so a
                        // double-click toggles membership. AjustSelectList then pads the list back
                        // to 20 rows.
                        SelectCount--;
                        // チェック件数を確認
                        CheckedCount = GetCheckedCount(flexFoodSelectList);
                        AjustSelectList(flexFoodSelectList);
                        return;
                    }
                }

                // 選択する場合、20件に達しているのならメッセージを表す
                if (i >= flexFoodSelectList.Rows.Fixed + MaxPickCount)
                {
                    // With one header row and 20 picks, rows 1 to 20 are filled and i is 21. That
                    // reaches Fixed + MaxPickCount, so the add stops here.
                    MessageBoxEx.Show(string.Format("{0}件まで選択できます。", MaxPickCount), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }

                // データを保持する行を確定する
                if (i == flexFoodSelectList.Rows.Count)
                {
                    // A row is added only when no blank padding row is left below the filled rows.
                    flexFoodSelectList.Rows.Add();
                }

                // 選択リストに追加する
                flexFoodSelectList.SetCellStyle(i, ColumnNameList.Check, flexFoodSelectList.Styles["CheckBox"]);
                // The CheckBox style is applied to the Check cell only here, one filled row at a
                // time, so blank padding rows show no checkbox.
                flexFoodSelectList.SetData(i, ColumnNameList.Check, false);
                flexFoodSelectList.SetData(i, ColumnNameList.ProductType, productType);
                flexFoodSelectList.SetData(i, ColumnNameList.FoodId, foodId);
                flexFoodSelectList.SetData(i, ColumnNameList.FoodNumber, foodNumber);
                flexFoodSelectList.SetData(i, ColumnNameList.FoodName, foodName);
                flexFoodSelectList.SetData(i, ColumnNameList.SumWeight, sumWeight);
                flexFoodSelectList.SetData(i, ColumnNameList.GroupKbn, groupKbn);
                SelectCount++;

                // チェック件数を確認
                CheckedCount = GetCheckedCount(flexFoodSelectList);
            }

            // 削除、全削除ボタンの有効・無効
            btnCancelSel.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
        }

        /// <summary>
        /// 一覧のチェック欄変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flexFoodSelectList_CellChecked(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The count is recomputed from the whole grid rather than adjusted by one, so it stays
            // right however the checkbox changed.
            C1.Win.C1FlexGrid.C1FlexGrid flexSearchList = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

            // チェック件数を確認
            CheckedCount = GetCheckedCount(flexSearchList);

            // 削除ボタンの有効・無効
            btnCancelSel.Enabled = (CheckedCount > 0);
        }

        /// <summary>
        /// 原材料番号Leaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFoodCode_Leave(object sender, EventArgs e)
        {
            // Food criteria: each text box searches on Leave and again on an Enter KeyUp, and each
            // combo searches when its selection changes, so the result grid follows every edit.
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 原材料番号KeyUp（Enter）イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFoodCode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchFoodIngredientList();
            }
        }

        /// <summary>
        /// 原材料名Leaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFoodName_Leave(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 原材料名KeyUp（Enter）イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFoodName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchFoodIngredientList();
            }
        }

        /// <summary>
        /// 原材料分類変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 原産地変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOrigin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// アレルギー変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAllergy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 使用用途変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbUsage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// ＧＭＯ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbGmo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 使用禁止変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNotUse_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchFoodIngredientList();
        }

        /// <summary>
        /// 日付（から）Leaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDateF_Leave(object sender, EventArgs e)
        {
            // Product criteria likewise rerun SearchProductMasterList; only the name box also
            // searches on an Enter KeyUp.
            SearchProductMasterList();
        }

        /// <summary>
        /// 日付（まで）Leaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDateT_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// コードLeaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemCode_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// 名称Leaveイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemName_Leave(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// 名称KeyUp（Enter）イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchProductMasterList();
            }
        }

        /// <summary>
        /// 製品、半製品、仕込み品分類変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchProductMasterList();
        }

        /// <summary>
        /// 全削除ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            // Cutting Rows.Count down to Fixed removes every pick, and AjustSelectList then adds
            // 20 blank rows back.
            flexFoodSelectList.Rows.Count = flexFoodSelectList.Rows.Fixed;
            SelectCount = 0;
            CheckedCount = 0;
            AjustSelectList(flexFoodSelectList);

            // 削除ボタンの有効・無効
            btnCancelSel.Enabled = false;
            btnCancelAll.Enabled = false;
        }

        /// <summary>
        /// 選択削除ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelSel_Click(object sender, EventArgs e)
        {
            // チェックされた行を後ろから削除する
            for (int i = flexFoodSelectList.Rows.Count - 1; i >= flexFoodSelectList.Rows.Fixed; i--)
            {
                // 対象データを削除
                object data = flexFoodSelectList.GetData(i, ColumnNameList.Check);
                // The loop runs from the last row upward, so a Remove never shifts a row that has
                // not been visited yet. Only cells holding true count as checked; blank rows hold
                // null.
                if (data != null && data.Equals(true))
                {
                    flexFoodSelectList.Rows.Remove(i);
                    SelectCount--;
                }
            }

            // データを再取得
            CheckedCount = 0;
            // CheckedCount can be set to 0 because every checked row was just removed.
            AjustSelectList(flexFoodSelectList);

            // 削除、全削除ボタンの有効・無効
            btnCancelSel.Enabled = (CheckedCount > 0);
            btnCancelAll.Enabled = (SelectCount > 0);
        }

        /// <summary>
        /// ＯＫボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            double anbun = 0;
            double sumWeight = 0;

            // Single select takes the product grid's current row. If that row is blank, FoodId is
            // not an int and nothing is added, but the form still closes with OK.
            if (IsSingleSelect)
            {
                // 候補リストのアクティブ部分（シングルセレクトのためセレクト判定はない）
                var productType = flexItemSearchList.GetData(flexItemSearchList.Row, ColumnNameList.ProductType);
                var data = flexItemSearchList.GetData(flexItemSearchList.Row, ColumnNameList.FoodId);
                if (data is int)
                {
                    SelectedData selectedData;
                    selectedData.ProductType = (int)productType;
                    selectedData.DataId = (int)data;
                    selectedData.DataNumber = "";
                    selectedData.SumWeight = 0;
                    SelectedList.Add(selectedData);
                }
            }
            else
            {
                // 選択リストの対象部分（マルチセレクトのためセレクト判定する）
                for (int i = flexFoodSelectList.Rows.Fixed; i < flexFoodSelectList.Rows.Count; i++)
                {
                    // Convert turns the nulls in blank rows into 0, an empty string or 0.0, so
                    // blank rows fail the dataId > 0 test below.
                    int productType = Convert.ToInt32(flexFoodSelectList.GetData(i, ColumnNameList.ProductType));
                    int dataId = Convert.ToInt32(flexFoodSelectList.GetData(i, ColumnNameList.FoodId));
                    string dataNumber = Convert.ToString(flexFoodSelectList.GetData(i, ColumnNameList.FoodNumber));
                    string dataName = Convert.ToString(flexFoodSelectList.GetData(i, ColumnNameList.FoodName));
                    anbun = Convert.ToDouble(flexFoodSelectList.GetData(i, ColumnNameList.Anbun));
                    sumWeight = Convert.ToDouble(flexFoodSelectList.GetData(i, ColumnNameList.SumWeight));

                    if (dataId > 0)   // 空白行でない行
                    {
                        // 選択データ
                        SelectedData selectedData;
                        selectedData.ProductType = productType;
                        selectedData.DataId = dataId;
                        selectedData.DataNumber = dataNumber;

                        // 按分チェック
                        if (anbun < 0)
                        {
                            // エラーメッセージを表して処理を終了
                            AltaLor.Forms.MessageBoxEx.Show(string.Format(dataName + "\n按分の値が誤っています。", ProductTypeName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Anbun must lie between 0 and the item's SumWeight. For example, a
                        // SumWeight of 500 with an Anbun of 600 stops here, and picks already
                        // added to SelectedList stay in it.
                        if (anbun > sumWeight)
                        {
                            // エラーメッセージを表して処理を終了
                            AltaLor.Forms.MessageBoxEx.Show(string.Format(dataName + "\n按分の値が重量を超えています。", ProductTypeName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // 按分許容値
                        double anbunRatio = 1;
                        if (anbun > 0 && sumWeight > 0)
                        {
                            // SelectedData.SumWeight receives a ratio, not a weight. An Anbun of
                            // 125 out of 500 gives 0.25, while an Anbun of 0 or a zero weight
                            // gives 1.
                            anbunRatio = anbun / sumWeight;
                        }
                        selectedData.SumWeight = anbunRatio;
                        SelectedList.Add(selectedData);
                    }
                }
            }

            // 選択したコードをフォームで保持しておき、プログラム側で処理させる
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #region privateメソッド
        /// <summary>
        /// フォーム初期設定処理
        /// </summary>
        private void InitializeForm()
        {
            // フォーム幅１
            FormWidthMulti = this.Width;
            // フォーム幅２
            FormWidthSingle = this.Width - (containerItemSearch.Left - containerFoodSelect.Left);    // ※１

            // 押下ボタンの色
            BackColorButtonNormal = radioGenzairyo.BackColor;
            // The green that InitializeComponent gives radioGenzairyo is the normal color, and
            // LightLight of it is the active color.
            BackColorButtonActive = System.Windows.Forms.ControlPaint.LightLight(BackColorButtonNormal);

            // ボタンの位置取り
            LocationButtonSeihin = radioSeihin.Location;
            // The slots are read before Shown moves any button, so they always reflect the
            // InitializeComponent layout.
            LocationButtonHanseihin = radioHanseihin.Location;
            LocationButtonShikomihin = radioShikomihin.Location;
            LocationButtonGenzairyo = radioGenzairyo.Location;
            LocationButtonTenkabutsu = radioTenkabutsu.Location;

            // 原産地
            cmbOrigin.SetComboOrigin();
            // アレルギー
            cmbAllergy.SetComboAllergy();
            // 使用用途
            cmbUsage.SetComboUsage();
            // ＧＭＯ
            cmbGmo.SetComboGmo();
            // 使用禁止
            cmbNotUse.SetComboNotUse();

            //ヘッダ文字のマージ
            var checkedStyle = flexFoodSelectList.Styles.Add("CheckBox");
            // A named style with an empty Format, applied later to each filled Check cell.
            checkedStyle.Format = "";

            // Merges the header cells of row 0 from the Check column through the FoodName column
            // into one cell showing the FoodName caption. AllowMerging Custom makes the grid honor
            // MergedRanges.
            C1.Win.C1FlexGrid.CellRange range = flexFoodSelectList.GetCellRange(0, flexFoodSelectList.Cols[ColumnNameList.Check].Index, 0, flexFoodSelectList.Cols[ColumnNameFood.FoodName].Index);
            range.Data = flexFoodSelectList.GetData(0, ColumnNameFood.FoodName);
            range.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flexFoodSelectList.MergedRanges.Add(range);
            flexFoodSelectList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

            // 選択リスト
            SelectedList = new List<SelectedData>();
            // The form starts with no picks but 20 blank rows. SelectedList is created here,
            // before Load, so the caller can read it once the form closes.
            flexFoodSelectList.Rows.Count = flexFoodSelectList.Rows.Fixed;
            SelectCount = 0;
            CheckedCount = 0;
            AjustSelectList(flexFoodSelectList);

            // Defaults for when the caller sets neither property. Values the caller assigns after
            // the constructor override these before Load and Shown run.
            SearchTypeVisibled = SearchTypes.Genzairyo;
            SearchTypeSelected = SearchTypes.Genzairyo;
        }
        /// <summary>
        /// クリアボタン押下時処理
        /// </summary>
        private void Clear()
        {
            // 項目領域
            txtDateF.Value = null;
            txtDateT.Value = null;
            txtItemCode.Text = "";
            txtItemName.Text = "";
            // A null group is what SearchProductMasterList counts as no group in its
            // empty-criteria test.
            cmbItemGroup.SelectedValue = null;

            // 原材料領域
            txtFoodCode.Text = "";
            txtFoodName.Text = "";
            // The food combos go back to 0 or an empty string, the values SearchFoodIngredientList
            // treats as unset.
            cmbFoodGroup.SelectedValue = 0;
            cmbOrigin.SelectedValue = "";
            cmbAllergy.SelectedValue = "";
            cmbUsage.SelectedValue = "";
            cmbGmo.SelectedValue = 0;
            cmbNotUse.SelectedValue = 0;

            // 添加物であれば用途を有効にする
            lblUsage.Enabled = SearchTypeSelected == SearchTypes.Tenkabutsu;
            // The usage criterion applies only to additives, so the combo and its label are
            // disabled for every other type.
            cmbUsage.Enabled = SearchTypeSelected == SearchTypes.Tenkabutsu;

            // 検索件数
            lblFoodRecord.Text = "0/0";
            lblItemRecord.Text = "0/0";

            // 食品領域　クリア
            flexFoodSearchList.Redraw = false;
            // Each result grid is unbound, cut to its header and padded to 20 blank rows. Redraw
            // is turned off meanwhile so the intermediate states are not painted.
            flexFoodSearchList.SetDataBinding(null, "", true);
            flexFoodSearchList.Rows.Count = flexFoodSearchList.Rows.Fixed;
            AjustSearchList(flexFoodSearchList);
            flexFoodSearchList.Redraw = true;

            // 項目領域　クリア
            flexItemSearchList.Redraw = false;
            flexItemSearchList.SetDataBinding(null, "", true);
            flexItemSearchList.Rows.Count = flexItemSearchList.Rows.Fixed;
            AjustSearchList(flexItemSearchList);
            flexItemSearchList.Redraw = true;

            // 選択領域　クリア
            SelectedList.Clear();
            // The picks are discarded here, which is why radioControl_Click asks for confirmation
            // when SelectCount is above zero.
            flexFoodSelectList.Rows.Count = flexFoodSelectList.Rows.Fixed;
            SelectCount = 0;
            CheckedCount = 0;
            AjustSearchList(flexFoodSelectList);

            // 選択領域件数
            btnCancelSel.Enabled = (CheckedCount > 0);  // 削除ボタンの状態を変える
            btnCancelAll.Enabled = (SelectCount > 0);   // 全削除ボタンの状態を変える

            // Switches the captions and the group list for the type. Product groups use codes 1, 2
            // and 3 and food groups 8 and 9, the same codes the searches send as ProductType.
            switch (SearchTypeSelected)
            {
                // 項目領域
                case SearchTypes.Seihin:
                    lblItemGroup.Text = "製品分類";
                    lblItemCode.Text = "製品コード";
                    lblItemName.Text = "製品名";
                    cmbItemGroup.SetListProductGroup(1);
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodCode, "製品コード");
                    flexItemSearchList.SetData(0, ColumnNameList.FoodName, "製品名");
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodDisp, "表示名");
                    break;
                case SearchTypes.Hanseihin:
                    lblItemGroup.Text = "半製品分類";
                    lblItemCode.Text = "半製品コード";
                    lblItemName.Text = "半製品名";
                    cmbItemGroup.SetListProductGroup(2);
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodCode, "半製品コード");
                    flexItemSearchList.SetData(0, ColumnNameList.FoodName, "半製品名");
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodDisp, "表示名");
                    break;
                case SearchTypes.Shikomihin:
                    lblItemGroup.Text = "仕込品分類";
                    lblItemCode.Text = "仕込品コード";
                    lblItemName.Text = "仕込品名";
                    cmbItemGroup.SetListProductGroup(3);
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodCode, "仕込品コード");
                    flexItemSearchList.SetData(0, ColumnNameList.FoodName, "仕込品名");
                    flexItemSearchList.SetData(0, ColumnNameFood.FoodDisp, "表示名");
                    break;

                // 任意検索
                case SearchTypes.Genzairyo:
                    lblFoodGroup.Text = "原材料分類";
                    lblFoodCode.Text = "原材料番号";
                    lblFoodName.Text = "原材料名";
                    // Foods and additives share the same captions; only the group list code
                    // differs, 8 here and 9 for additives.
                    cmbFoodGroup.SetComboFoodGroup(8);
                    flexFoodSearchList.SetData(0, ColumnNameList.FoodNumber, "原材料番号");
                    flexFoodSearchList.SetData(0, ColumnNameList.FoodName, "原材料名");
                    break;
                case SearchTypes.Tenkabutsu:
                    lblFoodGroup.Text = "原材料分類";
                    lblFoodCode.Text = "原材料番号";
                    lblFoodName.Text = "原材料名";
                    cmbFoodGroup.SetComboFoodGroup(9);
                    flexFoodSearchList.SetData(0, ColumnNameList.FoodNumber, "原材料番号");
                    flexFoodSearchList.SetData(0, ColumnNameList.FoodName, "原材料名");
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 原材料、添加物の検索
        /// </summary>
        private void SearchFoodIngredientList()
        {
            // 食品検索
            List<FoodIngredient> foodIngredientList;

            // 検索項目を渡す
            FoodIngredientSearch foodIngredientSearch = new FoodIngredientSearch();
            // Only foods and additives set ProductType; the food panel is enabled only for those
            // two types.
            switch (SearchTypeSelected)
            {
                case SearchTypes.Seihin:
                case SearchTypes.Hanseihin:
                case SearchTypes.Shikomihin:
                    break;
                case SearchTypes.Genzairyo:
                    foodIngredientSearch.ProductType = 8;    // 食品
                    break;
                case SearchTypes.Tenkabutsu:
                    foodIngredientSearch.ProductType = 9;    // 添加物
                    break;
                default:
                    break;
            }

            foodIngredientSearch.FoodNumber = txtFoodCode.Text;
            foodIngredientSearch.FoodName = txtFoodName.Text;
            // SelectedValue must be a boxed int for FoodGroup, Gmo and NotUse and a string for the
            // others. A null selection maps to the unset value.
            foodIngredientSearch.FoodGroup = (int)(cmbFoodGroup.SelectedValue ?? 0);
            foodIngredientSearch.Origin = (string)(cmbOrigin.SelectedValue ?? "");
            foodIngredientSearch.AllergyCategory = (string)(cmbAllergy.SelectedValue ?? "");
            foodIngredientSearch.Usage = (string)(cmbUsage.SelectedValue ?? "");
            foodIngredientSearch.Gmo = (int)(cmbGmo.SelectedValue ?? 0);
            foodIngredientSearch.NotUse = (int)(cmbNotUse.SelectedValue ?? 0);

            // When every criterion is unset, no query runs and the grid is emptied. NotUse is not
            // part of this test, so choosing only a NotUse value still returns nothing.
            if ((foodIngredientSearch.FoodNumber.Length == 0) &&
                (foodIngredientSearch.FoodName.Length == 0) &&
                (foodIngredientSearch.FoodGroup == 0) &&
                (foodIngredientSearch.Origin.Length == 0) &&
                (foodIngredientSearch.AllergyCategory.Length == 0) &&
                (foodIngredientSearch.Usage.Length == 0) &&
                (foodIngredientSearch.Gmo == 0))
            {
                // ALL検索禁止
                foodIngredientList = new List<FoodIngredient>();
            }
            else
            {
                // 指定区分で検索
                foodIngredientList = FoodIngredientManager.GetFoodIngredientList(foodIngredientSearch);
            }
            // SearchCount is shared with the product search; only one of the two grids is visible
            // at a time.
            SearchCount = foodIngredientList.Count;

            // 登録データを固定範囲クリア
            flexFoodSearchList.Redraw = false;
            // The grid is cut back to its header before the hits are added, so rows from an
            // earlier search never remain.
            flexFoodSearchList.Rows.Count = flexFoodSearchList.Rows.Fixed;
            // 一覧表示する行数を確保する
            for (int i = 0; i < foodIngredientList.Count; i++)
            {
                C1.Win.C1FlexGrid.Row row = flexFoodSearchList.Rows.Add();
                // IsValid true marks a filled row; padding rows added afterwards leave it null.
                row[ColumnNameFood.IsValid] = true;
                row[ColumnNameFood.ProductType] = foodIngredientList[i].ProductType;
                row[ColumnNameFood.FoodId] = foodIngredientList[i].FoodId;
                row[ColumnNameFood.FoodNumber] = foodIngredientList[i].FoodNumber;
                row[ColumnNameFood.FoodName] = foodIngredientList[i].FoodName;
                row[ColumnNameFood.IngredientName] = foodIngredientList[i].IngredientName;
                // An allergy value above zero shows a mark, and zero shows nothing.
                row[ColumnNameFood.Allergy] = (foodIngredientList[i].Allergy > 0) ? "●" : "";
            }
            // Pads to 20 rows, then sorts ascending by FoodName with the blanks last and makes the
            // first row current.
            AjustSearchList(flexFoodSearchList);    // このタイミングで list のソートが行われる
            flexFoodSearchList.Redraw = true;
        }

        /// <summary>
        /// 製品、半製品、仕込み品の検索
        /// </summary>
        private void SearchProductMasterList()
        {
            // Ends up true only when both dates are empty, code and name are blank and no group is
            // chosen; in that case the query is skipped.
            bool isKaraIcomplete = false;
            if (txtDateF.Value == null)
            {
                if (txtDateT.Value == null)
                {
                    if (txtItemCode.Text.Length == 0)
                    {
                        if (txtItemName.Text.Length == 0)
                        {
                            // 未選択
                            if (cmbItemGroup.SelectedValue == null)
                            {
                                isKaraIcomplete = true;
                            }
                        }
                    }
                }
            }

            // 製品マスタを検索する
            List<ProductMaster> productMasterList;
            if (isKaraIcomplete == true)
            {
                // 全空きの時は、ALL検索を禁止
                productMasterList = new List<ProductMaster>();
            }
            else
            {
                // 検索項目を渡す
                ProductMasterSearch productMasterSearch = new ProductMasterSearch();
                // Only the three product cases can occur, because the product panel is enabled
                // only for those types.
                switch (SearchTypeSelected)
                {
                    case SearchTypes.Seihin:
                        productMasterSearch.ProductType = 1;    // 製品
                        break;
                    case SearchTypes.Hanseihin:
                        productMasterSearch.ProductType = 2;    // 半製品
                        break;
                    case SearchTypes.Shikomihin:
                        productMasterSearch.ProductType = 3;    // 仕込み品
                        break;
                    case SearchTypes.Genzairyo:
                        productMasterSearch.ProductType = 8;    // 食品
                        break;
                    case SearchTypes.Tenkabutsu:
                        productMasterSearch.ProductType = 9;    // 添加物
                        break;
                    default:
                        break;
                }
                // Either date bound may be null, so a range open on one side is passed through as
                // it is.
                productMasterSearch.CreationDateF = txtDateF.Value;
                productMasterSearch.CreationDateT = txtDateT.Value;
                productMasterSearch.ProductCode = txtItemCode.Text;
                productMasterSearch.ProductName = txtItemName.Text;
                productMasterSearch.ProductGroup = (int)(cmbItemGroup.SelectedValue ?? 0);

                // 指定区分で検索
                productMasterList = ProductMasterManager.GetProductMasterList(productMasterSearch);
            }
            SearchCount = productMasterList.Count;

            // 登録データを固定範囲クリア
            flexItemSearchList.Redraw = false;
            flexItemSearchList.Rows.Count = flexItemSearchList.Rows.Fixed;
            // 一覧表示する行数を確保する
            for (int i = 0; i < productMasterList.Count; i++)
            {
                C1.Win.C1FlexGrid.Row row = flexItemSearchList.Rows.Add();
                row[ColumnNameFood.IsValid] = true;
                row[ColumnNameFood.ProductType] = productMasterList[i].ProductType;
                row[ColumnNameFood.FoodId] = productMasterList[i].ProductId;
                row[ColumnNameFood.FoodCode] = productMasterList[i].ProductCode;
                row[ColumnNameFood.FoodName] = productMasterList[i].ProductName;
                row[ColumnNameFood.FoodDisp] = productMasterList[i].ProductDisp;
                row[ColumnNameFood.Allergy] = (productMasterList[i].Allergy > 0) ? "●" : "";
                // Stored as a double; flexSearchList_MouseDoubleClick casts it back to double for
                // product rows.
                row[ColumnNameFood.SumWeight] = productMasterList[i].SumWeith;
            }
            // Pads to 20 rows and sorts by name with the blanks last, just as the food search
            // does.
            AjustSearchList(flexItemSearchList);    // このタイミングで list のソートが行われる
            flexItemSearchList.Redraw = true;
        }

        // 一覧表示する行数を確保し、ソートする
        /// <summary>
        /// 検索一覧調整
        /// </summary>
        /// <param name="flexSearchList"></param>
        private void AjustSearchList(C1.Win.C1FlexGrid.C1FlexGrid flexSearchList)
        {
            // 一覧表示する行数を確保する
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxShowCount)
            {
                // For example, 5 hits give 6 rows, which are raised to 21; 30 hits give 31 rows,
                // which are left untouched.
                flexSearchList.Rows.Count = flexSearchList.Rows.Fixed + MaxShowCount;
            }

            // 表示結果一覧を昇順にソートする
            SortSearchList(flexSearchList);
        }

        /// <summary>
        /// 選択一覧調整
        /// </summary>
        /// <param name="flexSearchList"></param>
        private void AjustSelectList(C1.Win.C1FlexGrid.C1FlexGrid flexSearchList)
        {
            // 一覧表示する行数を確保する
            if (flexSearchList.Rows.Count < flexSearchList.Rows.Fixed + MaxShowCount)
            {
                // Same padding as AjustSearchList but without sorting, so the picks keep the order
                // in which they were added.
                flexSearchList.Rows.Count = flexSearchList.Rows.Fixed + MaxShowCount;
            }
        }

        /// <summary>
        /// 検索一覧ソート
        /// </summary>
        /// <param name="flexSearchList"></param>
        private void SortSearchList(C1.Win.C1FlexGrid.C1FlexGrid flexSearchList)
        {
            // The default order is ascending by FoodName, used after every search.
            SortSearchList(flexSearchList, C1.Win.C1FlexGrid.SortFlags.Ascending, flexSearchList.Cols.IndexOf(ColumnNameFood.FoodName));
        }

        /// <summary>
        /// 検索一覧ソート
        /// </summary>
        /// <param name="flexSearchList"></param>
        /// <param name="order"></param>
        /// <param name="col"></param>
        private void SortSearchList(C1.Win.C1FlexGrid.C1FlexGrid flexSearchList, C1.Win.C1FlexGrid.SortFlags order, int col)
        {
            // First sorts by the requested column; the IsValid pass that follows then moves the
            // blank rows below the filled ones.
            flexSearchList.Sort(order, col);
            flexSearchList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, flexSearchList.Cols.IndexOf(ColumnNameFood.IsValid));  // ブランク行が常に終端になるよう、この関数で降順ソートする
            // Puts the sort glyph on the column the user asked for, not on IsValid.
            flexSearchList.ShowSortAt(order, col);
            // Setting -1 first makes the move to the first data row a real change even when that
            // row was already current, so RowColChange runs and refreshes the counter label.
            flexSearchList.Row = -1;
            flexSearchList.Row = flexSearchList.Rows.Fixed;
        }

        /// <summary>
        /// チェック件数を確認
        /// </summary>
        /// <param name="flexSearchList"></param>
        /// <returns></returns>
        private int GetCheckedCount(C1.Win.C1FlexGrid.C1FlexGrid flexSearchList)
        {
            int count = 0;
            foreach (C1.Win.C1FlexGrid.Row row in flexSearchList.Rows)
            {
                // The header row is included in the loop, but its Check cell holds caption text,
                // which never equals true.
                if (row[ColumnNameList.Check] != null && row[ColumnNameList.Check].Equals(true))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// コンポーネントの破棄処理
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that InitializeComponent used for the editors and the
            // shortcut component.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
