/*
 * Moves menus picked in three search grids (item, meal and one-day menus) into matching selection
 * lists, each backed by a DataTable bound to a C1FlexGrid. ChangeSearchList acts as a toggle: it
 * removes a menu the list already holds and otherwise appends it. AddSearchList only appends and
 * ignores duplicates. Both read the source grid's current row by column index, refuse to add once
 * the list's row count reaches maxCount, get the table through MenuListDTCreation, append a row
 * with one person and an unticked Select box, then rebind and call SetMenuListStyle.
 * SetMenuListStyle hides key columns, sets widths and alignment, and re-sorts the list, so it has
 * to run after every rebind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using C1.Win.C1FlexGrid;

namespace NutritionOrder.Forms
{
    public partial class OrderSearch : Form
    {
        #region イベント　－　イベント　－　イベント（非公開）
        /// <summary>
        /// リスト にデータを挿入 or 削除
        /// </summary>
        /// <param name="rMode"></param>
        private void ChangeSearchList(string rMode)
        {
            //献立No
            int nMenuID = 0;

            //献立名
            string strMenuName = "";

            //登録フラグ
            bool bInsertFlg = false;

            // Index of the matching list row; it is only read when bInsertFlg becomes true, so its
            // value after a scan that finds nothing does not matter.
            int rCount = 0;
            // rMode selects which grid and list pair is used; any value other than "Item", "Meal"
            // or "Day" leaves everything unchanged.
            if (rMode == "Item")
            {
                //品目献立の場合
                if (!NMService.IsNumeric(grdItemMenu.Rows[grdItemMenu.Row][1].ToString()))
                {
                    // A non-numeric ID cell ends the call without touching the list.
                    return;
                }
                // Column 1 of the item grid holds the menu ID and column 2 the name; the name is
                // trimmed before it is stored.
                nMenuID = Convert.ToInt32(grdItemMenu.Rows[grdItemMenu.Row][1].ToString());
                strMenuName = grdItemMenu.Rows[grdItemMenu.Row][2].ToString().Trim();

                bInsertFlg = false;
                rCount = 0;

                // Scanning starts at row 1 so that row 0, the fixed header row, is not compared.
                // IDs are compared as strings, so ID 12 matches a cell whose text is "12".
                for (int ii = 1; ii < listItemMenu.Rows.Count; ii++)
                {
                    rCount = ii;
                    if ((listItemMenu.Rows[ii]["MenuID"] != null))
                    {
                        if (listItemMenu.Rows[ii]["MenuID"].ToString() == nMenuID.ToString())
                        {
                            bInsertFlg = true;
                            break;
                        }
                    }
                }

                // This is the toggle: choosing a menu already in the list removes that row instead
                // of adding a second copy.
                if (bInsertFlg)
                {
                    listItemMenu.Rows.Remove(rCount);
                    return;
                }

                // Rows.Count includes the fixed header row, so with maxCount 10 the warning
                // appears once 9 menus are listed; the message text carries the limit.
                if (listItemMenu.Rows.Count >= maxCount)
                {
                    // Ｅ３０４４　{0}件まで選択できます。
                    DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                    return;
                }

                // The bound table is reused so earlier selections are kept. When nothing is bound
                // yet, null is passed, and MenuListDTCreation is relied on to supply a table with
                // the columns filled below.
                DataTable dtOrd = null;
                if ((listItemMenu).DataSource != null)
                {
                    dtOrd = (DataTable)listItemMenu.DataSource;
                }
                MenuListDTCreation(SearchType.ItemMenu, ref dtOrd);

                // New rows start unticked with one person; SortKey keeps the source grid's row
                // index at the moment of selection.
                DataRow dr = dtOrd.NewRow();
                dr["Select"] = false;
                dr["SortKey"] = grdItemMenu.Row;
                dr["MenuID"] = nMenuID;
                dr["MenuName"] = strMenuName;
                dr["NoOfPersons"] = 1;

                dtOrd.Rows.Add(dr);
                // Reassigning DataSource rebinds the list, so the column layout and sort order are
                // applied again right after.
                listItemMenu.DataSource = dtOrd;
                SetMenuListStyle(SearchType.ItemMenu);
            }
            else if (rMode == "Meal")
            {
                //料理献立の場合
                if (!NMService.IsNumeric(grdMealMenu.Rows[grdMealMenu.Row][1].ToString()))
                {
                    return;
                }
                // The meal grid keeps the name in column 5, unlike the item grid's column 2. The
                // rest of this branch follows the item branch, using listMealMenu.
                nMenuID = Convert.ToInt32(grdMealMenu.Rows[grdMealMenu.Row][1].ToString());
                strMenuName = grdMealMenu.Rows[grdMealMenu.Row][5].ToString().Trim();

                bInsertFlg = false;
                rCount = 0;

                for (int ii = 1; ii < listMealMenu.Rows.Count; ii++)
                {
                    rCount = ii;
                    if ((listMealMenu.Rows[ii]["MenuID"] != null))
                    {
                        if (listMealMenu.Rows[ii]["MenuID"].ToString() == nMenuID.ToString())
                        {
                            bInsertFlg = true;
                            break;
                        }
                    }
                }

                if (bInsertFlg)
                {
                    listMealMenu.Rows.Remove(rCount);
                    return;
                }

                if (listMealMenu.Rows.Count >= maxCount)
                {
                    // Ｅ３０４４　{0}件まで選択できます。
                    DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                    return;
                }

                DataTable dtMeal = null;
                if ((listMealMenu).DataSource != null)
                {
                    dtMeal = (DataTable)listMealMenu.DataSource;
                }
                MenuListDTCreation(SearchType.MealMenu, ref dtMeal);

                DataRow dr = dtMeal.NewRow();
                dr["Select"] = false;
                dr["MenuID"] = nMenuID;
                dr["SortKey"] = grdMealMenu.Row;
                dr["MenuName"] = strMenuName;
                dr["NoOfPersons"] = 1;

                dtMeal.Rows.Add(dr);
                listMealMenu.DataSource = dtMeal;
                SetMenuListStyle(SearchType.MealMenu);
            }
            else if (rMode == "Day")
            {
                //１日献立の場合
                if (NMService.IsNumeric(grdDayMenu.Rows[grdDayMenu.Row][1].ToString()))
                {
                    // For one-day menus the name is in column 7, the time zone text in column 8
                    // and the food-kind code in column 6, all trimmed.
                    nMenuID = Convert.ToInt32(grdDayMenu.Rows[grdDayMenu.Row][1].ToString());
                    strMenuName = grdDayMenu.Rows[grdDayMenu.Row][7].ToString().Trim();
                    var timeZone = grdDayMenu.Rows[grdDayMenu.Row][8].ToString().Trim();
                    //食数区分ID
                    var codeID = grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();

                    bInsertFlg = false;
                    rCount = 0;

                    // A list row counts as the same entry only when its ID and time zone text both
                    // match. Where the row also has a FoodKind value, that value must equal codeID
                    // as well.
                    for (int ii = 1; ii < listDayMenu.Rows.Count; ii++)
                    {
                        rCount = ii;
                        if ((listDayMenu.Rows[ii]["OneDayMenuID"] != null) && (listDayMenu.Rows[ii]["TimeZone"] != null))
                        {
                            // Example: selected ID 12, time zone "X", codeID "3". A list row
                            // 12/"X"/"3" is matched and removed, while 12/"X"/"4" is skipped by
                            // continue and the scan goes on.
                            if (listDayMenu.Rows[ii]["OneDayMenuID"].ToString() == nMenuID.ToString() && listDayMenu.Rows[ii]["TimeZone"].ToString() == timeZone)
                            {
                                if (listDayMenu.Rows[ii]["FoodKind"] != null)
                                {

                                    if (listDayMenu.Rows[ii]["FoodKind"].ToString() != codeID)
                                    {
                                        continue;
                                    }
                                    bInsertFlg = true;
                                    break;
                                }
                                // Reached only when the row's FoodKind is null; such a row matches
                                // just when the selected grid row has no food-kind code.
                                if (codeID.Length == 0)
                                {
                                    bInsertFlg = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The day list toggles the same way: the matched row is removed and nothing is
                    // added.
                    if (bInsertFlg)
                    {
                        listDayMenu.Rows.Remove(rCount);
                        return;
                    }

                    if (listDayMenu.Rows.Count >= maxCount)
                    {
                        // Ｅ３０４４　{0}件まで選択できます。
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                        return;
                    }

                    DataTable dtDay = null;
                    if ((listDayMenu).DataSource != null)
                    {
                        dtDay = (DataTable)listDayMenu.DataSource;
                    }
                    MenuListDTCreation(SearchType.DayMenu, ref dtDay);

                    // Unlike the other lists, the day row copies TimeZoneID from grid column 2 and
                    // MenuDate from column 3 unchanged, and starts with slip code 0 and an empty
                    // slip text.
                    DataRow dr = dtDay.NewRow();
                    dr["Select"] = false;
                    dr["OneDayMenuID"] = nMenuID;
                    dr["TimeZoneID"] = Convert.ToInt32(grdDayMenu.Rows[grdDayMenu.Row][2].ToString());
                    dr["MenuDate"] = grdDayMenu.Rows[grdDayMenu.Row][3];
                    dr["MenuName"] = strMenuName;
                    dr["NoOfFoodSlipCode"] = 0;
                    dr["NoOfFoodSlip"] = "";
                    // FoodKind takes the untrimmed cell value from column 6, while the duplicate
                    // check compares against the trimmed codeID.
                    dr["FoodKind"] = grdDayMenu.Rows[grdDayMenu.Row][6];
                    dr["TimeZone"] = timeZone;
                    dr["NoOfPersons"] = 1;
                    dtDay.Rows.Add(dr);
                    listDayMenu.DataSource = dtDay;
                    SetMenuListStyle(SearchType.DayMenu);
                }
            }
        }

        /// <summary>
        /// リスト にデータを追加
        /// </summary>
        /// <param name="rMode"></param>
        private void AddSearchList(string rMode)
        {
            //献立No
            int nMenuID = 0;

            //献立名
            string strMenuName = "";

            //登録フラグ
            bool bInsertFlg = false;

            // Same selection flow as ChangeSearchList, except that a menu already in the list is
            // left in place and nothing is removed.
            if (rMode == "Item")
            {
                //品目献立の場合
                if (!NMService.IsNumeric(grdItemMenu.Rows[grdItemMenu.Row][1].ToString()))
                {
                    return;
                }
                nMenuID = Convert.ToInt32(grdItemMenu.Rows[grdItemMenu.Row][1].ToString());
                strMenuName = grdItemMenu.Rows[grdItemMenu.Row][2].ToString().Trim();

                bInsertFlg = false;

                for (int ii = 1; ii < listItemMenu.Rows.Count; ii++)
                {
                    // The item list is compared here by column index 1, whereas the other checks
                    // look up the named MenuID column.
                    if ((listItemMenu.Rows[ii][1] != null))
                    {
                        if (listItemMenu.Rows[ii][1].ToString() == nMenuID.ToString())
                        {
                            bInsertFlg = true;
                            break;
                        }
                    }
                }

                // A duplicate ends the call silently, with no message and no change to the list.
                if (bInsertFlg)
                {
                    return;
                }

                if (listItemMenu.Rows.Count >= maxCount)
                {
                    // Ｅ３０４４　{0}件まで選択できます。
                    DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                    return;
                }

                DataTable dtOrd = null;
                if ((listItemMenu).DataSource != null)
                {
                    dtOrd = (DataTable)listItemMenu.DataSource;
                }
                MenuListDTCreation(SearchType.ItemMenu, ref dtOrd);

                DataRow dr = dtOrd.NewRow();
                dr["Select"] = false;
                dr["SortKey"] = grdItemMenu.Row;
                dr["MenuID"] = nMenuID;
                dr["MenuName"] = strMenuName;
                dr["NoOfPersons"] = 1;

                dtOrd.Rows.Add(dr);
                listItemMenu.DataSource = dtOrd;
                SetMenuListStyle(SearchType.ItemMenu);
            }
            else if (rMode == "Meal")
            {
                //料理献立の場合
                if (!NMService.IsNumeric(grdMealMenu.Rows[grdMealMenu.Row][1].ToString()))
                {
                    return;
                }
                // As in ChangeSearchList, the meal name comes from column 5 and the ID from column
                // 1.
                nMenuID = Convert.ToInt32(grdMealMenu.Rows[grdMealMenu.Row][1].ToString());
                strMenuName = grdMealMenu.Rows[grdMealMenu.Row][5].ToString().Trim();

                bInsertFlg = false;

                for (int ii = 1; ii < listMealMenu.Rows.Count; ii++)
                {
                    if ((listMealMenu.Rows[ii]["MenuID"] != null))
                    {
                        if (listMealMenu.Rows[ii]["MenuID"].ToString() == nMenuID.ToString())
                        {
                            bInsertFlg = true;
                            break;
                        }
                    }
                }

                if (bInsertFlg)
                {
                    return;
                }

                if (listMealMenu.Rows.Count >= maxCount)
                {
                    // Ｅ３０４４　{0}件まで選択できます。
                    DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                    return;
                }

                DataTable dtMeal = null;
                if ((listMealMenu).DataSource != null)
                {
                    dtMeal = (DataTable)listMealMenu.DataSource;
                }
                MenuListDTCreation(SearchType.MealMenu, ref dtMeal);

                DataRow dr = dtMeal.NewRow();
                dr["Select"] = false;
                dr["MenuID"] = nMenuID;
                dr["SortKey"] = grdMealMenu.Row;
                dr["MenuName"] = strMenuName;
                dr["NoOfPersons"] = 1;

                dtMeal.Rows.Add(dr);
                listMealMenu.DataSource = dtMeal;
                SetMenuListStyle(SearchType.MealMenu);
            }
            else if (rMode == "Day")
            {
                //１日献立の場合
                if (NMService.IsNumeric(grdDayMenu.Rows[grdDayMenu.Row][1].ToString()))
                {
                    nMenuID = Convert.ToInt32(grdDayMenu.Rows[grdDayMenu.Row][1].ToString());
                    strMenuName = grdDayMenu.Rows[grdDayMenu.Row][7].ToString().Trim();

                    var timeZone = grdDayMenu.Rows[grdDayMenu.Row][8].ToString().Trim();

                    //食数区分ID
                    var codeID = grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();

                    bInsertFlg = false;

                    // Uses the same ID, time zone and food-kind matching rules as the day-menu
                    // scan in ChangeSearchList.
                    for (int ii = 1; ii < listDayMenu.Rows.Count; ii++)
                    {
                        if ((listDayMenu.Rows[ii]["OneDayMenuID"] != null) && (listDayMenu.Rows[ii]["TimeZone"] != null))
                        {
                            if (listDayMenu.Rows[ii]["OneDayMenuID"].ToString() == nMenuID.ToString() && listDayMenu.Rows[ii]["TimeZone"].ToString() == timeZone)
                            {
                                if (listDayMenu.Rows[ii]["FoodKind"] != null)
                                {

                                    if (listDayMenu.Rows[ii]["FoodKind"].ToString() != codeID)
                                    {
                                        continue;
                                    }
                                    bInsertFlg = true;
                                    break;
                                }
                                if (codeID.Length == 0)
                                {
                                    bInsertFlg = true;
                                    break;
                                }
                            }
                        }
                    }

                    // A matching day entry is kept as it is; the selection is simply not added
                    // again.
                    if (bInsertFlg)
                    {
                        return;
                    }

                    if (listDayMenu.Rows.Count >= maxCount)
                    {
                        // Ｅ３０４４　{0}件まで選択できます。
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Warning, maxCount + "件まで選択できます。");
                        return;
                    }

                    DataTable dtDay = null;
                    if ((listDayMenu).DataSource != null)
                    {
                        dtDay = (DataTable)listDayMenu.DataSource;
                    }
                    MenuListDTCreation(SearchType.DayMenu, ref dtDay);

                    DataRow dr = dtDay.NewRow();
                    dr["Select"] = false;
                    dr["OneDayMenuID"] = nMenuID;
                    dr["TimeZoneID"] = Convert.ToInt32(grdDayMenu.Rows[grdDayMenu.Row][2].ToString());
                    dr["MenuDate"] = grdDayMenu.Rows[grdDayMenu.Row][3];
                    dr["MenuName"] = strMenuName;
                    dr["NoOfFoodSlipCode"] = 0;
                    dr["NoOfFoodSlip"] = "";
                    dr["FoodKind"] = grdDayMenu.Rows[grdDayMenu.Row][6];
                    dr["TimeZone"] = timeZone;
                    dr["NoOfPersons"] = 1;
                    dtDay.Rows.Add(dr);
                    listDayMenu.DataSource = dtDay;
                    SetMenuListStyle(SearchType.DayMenu);
                }
            }
        }

        /// <summary>
        /// リストスタイル設定
        /// </summary>
        /// <param name="searchType"></param>
        private void SetMenuListStyle(SearchType searchType)
        {
            // Only the grid matching searchType is styled; any other SearchType value changes
            // nothing.
            switch (searchType)
            {
                case SearchType.ItemMenu:
                    this.listItemMenu.Cols["Select"].Width = 41;
                    // SortKey and MenuID stay in the bound table but are hidden from view.
                    this.listItemMenu.Cols["SortKey"].Visible = false;
                    this.listItemMenu.Cols["MenuID"].Visible = false;
                    this.listItemMenu.Cols["MenuName"].Width = 300;
                    // NoOfPersons narrows from 66 to 48 once the list has more than 18 rows,
                    // header included, so 18 rows keeps 66 and 19 rows gives 48.
                    if (listItemMenu.Rows.Count > 18)
                    {
                        this.listItemMenu.Cols["NoOfPersons"].Width = 48;
                    }
                    else
                    {
                        this.listItemMenu.Cols["NoOfPersons"].Width = 66;
                    }
                    // TextAlignFixed sets the header caption alignment and TextAlign the cell
                    // alignment; only the Select cells are centred, so other data cells keep their
                    // default alignment.
                    this.listItemMenu.Cols["Select"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listItemMenu.Cols["Select"].TextAlign = TextAlignEnum.CenterCenter;
                    this.listItemMenu.Cols["MenuName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listItemMenu.Cols["NoOfPersons"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    // Ascending sort on column index 1, reapplied after each rebind.
                    this.listItemMenu.Sort(SortFlags.Ascending, 1);
                    break;

                case SearchType.MealMenu:
                    this.listMealMenu.Cols["Select"].Width = 41;
                    this.listMealMenu.Cols["SortKey"].Visible = false;
                    this.listMealMenu.Cols["MenuID"].Visible = false;
                    this.listMealMenu.Cols["MenuName"].Width = 300;
                    // The meal list switches to the narrower width at more than 22 rows, again
                    // counting the header.
                    if (listMealMenu.Rows.Count > 22)
                    {
                        this.listMealMenu.Cols["NoOfPersons"].Width = 48;
                    }
                    else
                    {
                        this.listMealMenu.Cols["NoOfPersons"].Width = 66;
                    }
                    this.listMealMenu.Cols["Select"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listMealMenu.Cols["Select"].TextAlign = TextAlignEnum.CenterCenter;
                    this.listMealMenu.Cols["MenuName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listMealMenu.Cols["NoOfPersons"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listMealMenu.Sort(SortFlags.Ascending, 2);
                    break;

                case SearchType.DayMenu:
                    this.listDayMenu.Cols["Select"].Width = 31;
                    // ID, slip and FoodKindID columns are hidden from view; their values stay in
                    // the bound table.
                    this.listDayMenu.Cols["OneDayMenuID"].Visible = false;
                    this.listDayMenu.Cols["TimeZoneID"].Visible = false;
                    this.listDayMenu.Cols["MenuDate"].Width = 80;
                    this.listDayMenu.Cols["MenuName"].Width = 150;
                    this.listDayMenu.Cols["NoOfFoodSlipCode"].Visible = false;
                    this.listDayMenu.Cols["NoOfFoodSlip"].Visible = false;
                    this.listDayMenu.Cols["FoodKindID"].Visible = false;
                    this.listDayMenu.Cols["FoodKind"].Width = 60;
                    this.listDayMenu.Cols["TimeZone"].Width = 40;
                    // Here the test is 22 or more rows, so exactly 22 rows already gives the
                    // narrower width of 33.
                    if (listDayMenu.Rows.Count >= 22)
                    {
                        this.listDayMenu.Cols["NoOfPersons"].Width = 33;
                    }
                    else
                    {
                        this.listDayMenu.Cols["NoOfPersons"].Width = 51;
                    }
                    this.listDayMenu.Cols["Select"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["Select"].TextAlign = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["MenuDate"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["MenuName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["NoOfFoodSlip"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["FoodKind"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["TimeZone"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["TimeZone"].TextAlign = TextAlignEnum.CenterCenter;
                    this.listDayMenu.Cols["NoOfPersons"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    // With two column arguments, Sort orders the rows on the range from column 3
                    // to column 4, ascending.
                    this.listDayMenu.Sort(SortFlags.Ascending, 3, 4);
                    break;
            }

        }
        #endregion

    }
}
