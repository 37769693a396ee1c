/*
 * Builds the column layout of the menu result tables and handles the grid and search-condition
 * events of the order search form. MenuListDTCreation creates a DataTable that starts with a
 * Boolean Select column; the typed columns after it, and their order, depend on the search type.
 * The grid Click handlers fill a NoOfPersons combo list the first time a data cell in that column
 * is clicked. The combo SelectedIndexChanged handlers copy one chosen value into every data row of
 * their grid. The date, name and food-kind handlers clear a change flag and re-fill the matching
 * grid, and each name box remembers its text on focus so that a search only runs when the text has
 * changed.
 */
using System;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input;
using GrapeCity.Win.Input.Interop;

using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionOrder.Forms
{
    /// <summary>
    /// 栄養指示内容を検索し、画面？に編集表示する
    /// </summary>
    public partial class OrderSearch : Form
    {
        #region 非公開メソッド

        #region グリッド関連

        /// <summary>
        /// 献立一覧に表示するためのデータを返す。
        /// </summary>
        /// <param name="searchType">検索種類</param>
        /// <param name="rDT">献立一覧の検索結果全てが入っているデータテーブルオブジェクト</param>
        private void MenuListDTCreation(SearchType searchType, ref DataTable rDT)
        {
            // A table is created only when rDT is null, and ref hands the new table back to the
            // caller. An existing table is returned untouched with its rows, and a search type
            // without a case leaves rDT as it was passed.
            switch (searchType)
            {
                case SearchType.ItemMenu:
                    if (rDT == null)
                    {
                        rDT = new DataTable();
                        DataColumn col = new DataColumn("Select", System.Type.GetType("System.Boolean"));
                        col.Caption = "選択";
                        rDT.Columns.Add(col);
                        // For dish menus SortKey comes before MenuID; for meal menus the order is
                        // swapped, so code that reads these columns by position rather than by
                        // name must tell the two apart.
                        col = new DataColumn("SortKey", System.Type.GetType("System.Int32"));
                        col.Caption = "並び順";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuID", System.Type.GetType("System.Int32"));
                        col.Caption = "献立ID";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuName", System.Type.GetType("System.String"));
                        col.Caption = "献立名";
                        rDT.Columns.Add(col);
                        col = new DataColumn("NoOfPersons", System.Type.GetType("System.Int32"));
                        col.Caption = "人数";
                        rDT.Columns.Add(col);
                    }
                    break;
                // Meal menus get the same five columns as dish menus, with MenuID placed before
                // SortKey.
                case SearchType.MealMenu:
                    if (rDT == null)
                    {
                        rDT = new DataTable();
                        DataColumn col = new DataColumn("Select", System.Type.GetType("System.Boolean"));
                        col.Caption = "選択";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuID", System.Type.GetType("System.Int32"));
                        col.Caption = "献立ID";
                        rDT.Columns.Add(col);
                        col = new DataColumn("SortKey", System.Type.GetType("System.Int32"));
                        col.Caption = "並び順";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuName", System.Type.GetType("System.String"));
                        col.Caption = "献立名";
                        rDT.Columns.Add(col);
                        col = new DataColumn("NoOfPersons", System.Type.GetType("System.Int32"));
                        col.Caption = "人数";
                        rDT.Columns.Add(col);
                    }
                    break;
                // One-day menus get eleven columns. The IDs TimeZoneID, NoOfFoodSlipCode and
                // FoodKindID each have a string column of their own for the text shown (TimeZone,
                // NoOfFoodSlip and FoodKind).
                case SearchType.DayMenu:
                    if (rDT == null)
                    {
                        rDT = new DataTable();
                        DataColumn col = new DataColumn("Select", System.Type.GetType("System.Boolean"));
                        col.Caption = "選択";
                        rDT.Columns.Add(col);
                        col = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
                        col.Caption = "一日献立ID";
                        rDT.Columns.Add(col);
                        col = new DataColumn("TimeZoneID", System.Type.GetType("System.Int32"));
                        col.Caption = "時間帯ID";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
                        col.Caption = "年月日";
                        rDT.Columns.Add(col);
                        col = new DataColumn("MenuName", System.Type.GetType("System.String"));
                        col.Caption = "献立名";
                        rDT.Columns.Add(col);
                        col = new DataColumn("NoOfFoodSlipCode", System.Type.GetType("System.Int32"));
                        col.Caption = "食数伝票コード";
                        rDT.Columns.Add(col);
                        col = new DataColumn("NoOfFoodSlip", System.Type.GetType("System.String"));
                        col.Caption = "食数伝票";
                        rDT.Columns.Add(col);
                        col = new DataColumn("FoodKindID", System.Type.GetType("System.Int32"));
                        col.Caption = "食種区分ID";
                        rDT.Columns.Add(col);
                        col = new DataColumn("FoodKind", System.Type.GetType("System.String"));
                        col.Caption = "食種区分";
                        rDT.Columns.Add(col);
                        col = new DataColumn("TimeZone", System.Type.GetType("System.String"));
                        col.Caption = "時間";
                        rDT.Columns.Add(col);
                        col = new DataColumn("NoOfPersons", System.Type.GetType("System.Int32"));
                        col.Caption = "人数";
                        rDT.Columns.Add(col);
                    }
                    break;
                // No table is built here, so the caller still holds the value it passed in, which
                // may be null.
                default:
                    break;
            }
        }

        #endregion

        #endregion

        #region イベントメソッド

        #region グリッド関連

        /// <summary>
        /// グリッドをクリック
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void listDayMenu_Click(object sender, EventArgs e)
        {
            // Row 0 is the header row, so clicks on it are ignored. The list is built only while
            // ComboList is still empty, so it is generated once per grid. This grid finds the
            // column by name, whereas the meal and dish grids test column index 3.
            if (listDayMenu.Row != 0 && listDayMenu.Cols[listDayMenu.Col].Name == "NoOfPersons" && listDayMenu.Cols["NoOfPersons"].ComboList.Length == 0)
            {
                //NoOfPersonsコンボ生成
                string stNoOfPersons = "";
                // The list holds the values 1 to maxCount-1, each followed by a separator; for
                // example, maxCount 4 gives "1|2|3|". If maxCount is 1 or less the string stays
                // empty, and the check then passes again on every later click.
                for (int i = 1; i < maxCount; ++i)
                    stNoOfPersons += i.ToString() + "|";
                listDayMenu.Cols["NoOfPersons"].ComboList = stNoOfPersons;
            }
        }

        private void listItemMenu_Click(object sender, EventArgs e)
        {
            // The clicked column is tested by its index 3, but the list is set on the column named
            // NoOfPersons. The two refer to the same column only while the grid layout keeps
            // NoOfPersons at index 3.
            if (listItemMenu.Row != 0 && listItemMenu.Col == 3 && listItemMenu.Cols["NoOfPersons"].ComboList.Length == 0)
            {
                //NoOfPersonsコンボ生成
                string stNoOfPersons = "";
                for (int i = 1; i < maxCount; ++i)
                    stNoOfPersons += i.ToString() + "|";
                listItemMenu.Cols["NoOfPersons"].ComboList = stNoOfPersons;
            }
        }

        private void listMealMenu_Click(object sender, EventArgs e)
        {
            // This uses the same index-3 test as the dish grid. It relies on this grid keeping
            // NoOfPersons at index 3, even though this table's MenuID and SortKey columns are in a
            // different order.
            if (listMealMenu.Row != 0 && listMealMenu.Col == 3 && listMealMenu.Cols["NoOfPersons"].ComboList.Length == 0)
            {
                //NoOfPersonsコンボ生成
                string stNoOfPersons = "";
                for (int i = 1; i < maxCount; ++i)
                    stNoOfPersons += i.ToString() + "|";
                listMealMenu.Cols["NoOfPersons"].ComboList = stNoOfPersons;
            }
        }

        /// <summary>
        /// 食数伝票を選択
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cmbDayNoOfFood_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starting at 1 skips the header row. Every data row receives the slip text, whether
            // or not its Select box is checked.
            for (int i = 1; i < listDayMenu.Rows.Count; ++i)
            {
                listDayMenu.Rows[i]["NoOfFoodSlip"] = cmbDayNoOfFood.Text;
            }
        }


        /// <summary>
        /// 人数を選択
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cmbDayNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < listDayMenu.Rows.Count; ++i)
            {
                // The day grid stores the count after converting it with NMService.ConvertToInt,
                // while the meal and dish grids write the combo text as it stands.
                listDayMenu.Rows[i]["NoOfPersons"] = NMService.ConvertToInt(cmbDayNoOfPersons.Text);
            }
        }

        /// <summary>
        /// 人数を選択
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cmbMealNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < listMealMenu.Rows.Count; ++i)
            {
                // The combo text is written unconverted into every data row from row 1 on.
                listMealMenu.Rows[i]["NoOfPersons"] = cmbMealNoOfPersons.Text;
            }
        }

        /// <summary>
        /// 食数を選択
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cmbNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 1; i < listItemMenu.Rows.Count; ++i)
            {
                // Every data row of the dish grid receives the combo text unconverted, whether or
                // not it is selected.
                listItemMenu.Rows[i]["NoOfPersons"] = cmbNoOfPersons.Text;
            }
        }

        #endregion

        #region 料理（アイテム）

        /// <summary>
        /// 検索条件の年月日の値が変更された
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void itemDateFrom_ValueChanged(object sender, EventArgs e)
        {
            // A change to either date bound clears changeFlgItem and re-runs the dish search right
            // away, with no check for an unchanged value.
            changeFlgItem = false;
            FillGrid(initFlgItem);
        }


        /// <summary>
        /// 検索条件の年月日の値が変更された
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void itemDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillGrid(initFlgItem);
        }

        #endregion

        /// <summary>
        /// 献立名テキストボックスにフォーカスが入り、入力前の値を取っておく。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtDayMenuName_Enter(object sender, EventArgs e)
        {
            // KeyUp and Leave compare the box against this snapshot, so the search runs only if
            // the name really changed while the box had focus.
            OldDayMenuName = txtDayMenuName.Text;
        }

        private void txtDayMenuName_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search; other key releases leave the grid as it is.
            if (e.KeyCode == Keys.Return)
            {
                if (OldDayMenuName == txtDayMenuName.Text)
                    return;

                changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);
                // The snapshot is refreshed after the fill. Leaving the box right after pressing
                // Enter then finds the same text and does not search a second time.
                OldDayMenuName = txtDayMenuName.Text;
            }
        }

        private void txtDayMenuName_Leave(object sender, EventArgs e)
        {
            // Leave covers focus moving away without Enter, using the same comparison so that a
            // name that was already searched is not searched again.
            if (OldDayMenuName == txtDayMenuName.Text)
                return;

            changeFlgDay = false;
            FillOneDayMenuGrid(initFlgDay);
            OldDayMenuName = txtDayMenuName.Text;
        }

        /// <summary>
        /// 献立名テキストボックスにフォーカスが入り、入力前の値を取っておく。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void txtMealMenuName_Enter(object sender, EventArgs e)
        {
            // This stores the meal menu name as it was on entry, for the comparison in KeyUp and
            // Leave.
            OldMealMenuName = txtMealMenuName.Text;
        }

        private void txtMealMenuName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OldMealMenuName == txtMealMenuName.Text)
                    return;

                // changeFlgMeal is cleared before the meal grid is filled again with initFlgMeal.
                changeFlgMeal = false;
                FillMealMenuGrid(initFlgMeal);
                // The snapshot is updated so that a following Leave with the same text returns
                // early.
                OldMealMenuName = txtMealMenuName.Text;
            }
        }

        private void txtMealMenuName_Leave(object sender, EventArgs e)
        {
            // The meal grid is re-filled only when the name differs from the snapshot.
            if (OldMealMenuName == txtMealMenuName.Text)
                return;

            changeFlgMeal = false;
            FillMealMenuGrid(initFlgMeal);
            OldMealMenuName = txtMealMenuName.Text;
        }

        /// <summary>
        /// 料理名テキストボックスにフォーカスが入り、入力前の値を取っておく。
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void edName_Enter(object sender, EventArgs e)
        {
            // This keeps the dish name as it was on entry, for the check in KeyUp and Leave.
            OldItemMenuName = edName.Text;
        }

        private void edName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OldItemMenuName == edName.Text)
                    return;

                // The dish search uses the same FillGrid and initFlgItem as the date and food-kind
                // handlers, so all of these filters trigger the same re-fill.
                changeFlgItem = false;
                FillGrid(initFlgItem);
                // The snapshot is refreshed after the fill so that leaving the box does not repeat
                // the search.
                OldItemMenuName = edName.Text;
            }
        }

        private void edName_Leave(object sender, EventArgs e)
        {
            // Focus leaving with unchanged text skips the search; otherwise the flag is cleared
            // and the grid filled, as for Enter.
            if (OldItemMenuName == edName.Text)
                return;

            changeFlgItem = false;
            FillGrid(initFlgItem);
            OldItemMenuName = edName.Text;
        }

        /// <summary>
        /// 検索条件の料理分類の値が変更された
        /// </summary>
        /// <param name="sender">イベント発行オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void cmbItemFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of the food-kind selection clears changeFlgItem and re-runs the dish
            // search at once.
            changeFlgItem = false;
            FillGrid(initFlgItem);
        }

        #endregion

        /// <summary>
        /// コンポーネントリソースからオブジェクトを破棄します。
        /// </summary>
        /// <param name="disposing">コンポーネントリソースを破棄する場合はtrue。それ以外はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true; base.Dispose runs
            // in both cases.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
