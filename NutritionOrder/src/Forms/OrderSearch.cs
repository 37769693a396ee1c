/*
 * Fills the combo boxes and result grids of an order search form that has three search panels:
 * single item menus, one-meal menus and one-day menus. Most combo fill methods return at once when
 * their combo already holds items, so calling them again does not add entries twice; SQL-backed
 * ones load through DBService.FillCombo. FillMealMenuGrid and FillOneDayMenuGrid read filters from
 * the date masks, combos and name box, query a manager class, copy the rows into a new DataTable,
 * pad it to 22 rows and bind it to the grid. Both are gated by the changeFlgMeal and changeFlgDay
 * fields and share the field j as their padding counter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NutritionOrder.BLogic;
using NutritionOrder.BObject;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Forms;
using C1.Win.C1FlexGrid;

namespace NutritionOrder.Forms
{
    public partial class OrderSearch : Form
    {
        #region 初期化
        /// <summary>
        /// Call this after grdDayMenu.DataSource is set, because binding builds the grid columns
        /// from the DataTable. Indexes 0 to 8 follow the column order of the table in
        /// FillOneDayMenuGrid, so adding or moving a table column means changing every index here.
        /// </summary>
        private void SetStyleDayMenu()
        {
            grdDayMenu.Cols[0].Caption = "選択";
            grdDayMenu.Cols[1].Caption = "一日献立ID";
            grdDayMenu.Cols[2].Caption = "時間帯ID";
            grdDayMenu.Cols[3].Caption = "年月日";
            grdDayMenu.Cols[4].Caption = "食種コード";
            grdDayMenu.Cols[5].Caption = "食種";
            grdDayMenu.Cols[6].Caption = "食種区分";
            grdDayMenu.Cols[7].Caption = "献立名";
            grdDayMenu.Cols[8].Caption = "時間";

            // A width of 0 collapses the selection column and the three ID and code columns.
            // Columns 1, 2 and 4 are also set invisible below, but column 0 is only collapsed.
            grdDayMenu.Cols[0].Width = 0;
            grdDayMenu.Cols[1].Width = 0;
            grdDayMenu.Cols[2].Width = 0;
            grdDayMenu.Cols[3].Width = 80;
            grdDayMenu.Cols[4].Width = 0;
            grdDayMenu.Cols[5].Width = 100;
            grdDayMenu.Cols[6].Width = 60;
            grdDayMenu.Cols[7].Width = 230;
            grdDayMenu.Cols[8].Width = 48;
            // Row 0 is the fixed header row, so this style applies only to the captions.
            grdDayMenu.Rows[0].Style = grdDayMenu.Styles["StyleOneDay"];

            grdDayMenu.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
            grdDayMenu.Cols[8].TextAlign = TextAlignEnum.CenterCenter;

            grdDayMenu.Cols[1].Visible = false;
            grdDayMenu.Cols[4].Visible = false;
            grdDayMenu.Cols[2].Visible = false;
        }
        
        /// <summary>
        /// Shows the single item panel and hides the other two. It loads the combos, sets nine grid
        /// columns before the first FillGrid(true), then styles the header row. It always returns
        /// true.
        /// </summary>
        private bool InitOneItemMenuSearch()
        {
            pnlItemSearch.Visible = true;
            pnlMealSearch.Visible = false;
            pnlDaySearch.Visible = false;
            pnlMain.BackColor = Color.PaleTurquoise;

            FillCombos();
            grdItemMenu.Cols.Count = 9;
            FillFoodKindCombo();
            FillGrid(true);
            grdItemMenu.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
            grdItemMenu.Rows[0].Style = grdItemMenu.Styles["AlignCentreItem"];
            return true;
        }
        #endregion

        #region 献立一覧検索セット
        /// <summary>
        /// Treats the combo as already filled once it holds more than two items. Each Insert needs
        /// the item before it to exist, so at least one item must already sit at index 0. For
        /// example, with one item present the combo ends with nine items and the original stays
        /// first.
        /// </summary>
        private void FillcmbCal()
        {
            if (cmbCal.Items.Count > 2)
            {
                return;
            }
            cmbCal.Items.Insert(1, "50カロリー以下");
            cmbCal.Items.Insert(2, "51-100カロリー");
            cmbCal.Items.Insert(3, "101-150カロリー");
            cmbCal.Items.Insert(4, "151-200カロリー");
            cmbCal.Items.Insert(5, "201-250カロリー");
            cmbCal.Items.Insert(6, "251-300カロリー");
            cmbCal.Items.Insert(7, "301-350カロリー");
            cmbCal.Items.Insert(8, "350カロリー以上");
        }

        private void FillcmbMajorDiv()
        {
            if (cmbMajorDiv.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT MajorDivisionID,MajorDivisionName FROM MajorDivision order by Ranking ";
            DBService.FillCombo(cmbMajorDiv, sql);
        }

        /// <summary>
        /// Unlike the other fills, this has no early return. It queries again on every call, so the
        /// minor divisions follow whatever MajorID holds at that moment.
        /// </summary>
        private void FillcmbMinorDiv()
        {
            var sql = "SELECT MinorDivisionID,MinorDivisionName FROM MinorDivision Where  MajorDivisionID= " + MajorID + " order by Ranking ";
            DBService.FillCombo(cmbMinorDiv, sql);
        }

        private void FillcmbCompany()
        {
            if (cmbCompany.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT CompanyID,CompanyName FROM Company order by CompanyID";
            DBService.FillCombo(cmbCompany, sql);
        }

        /// <summary>
        /// This method, FillcmbKind, FillcmbCook and FillcmbMaterial read the same table and differ
        /// only in the ItemClassificationType filter.
        /// </summary>
        private void FillcmbSeason()
        {
            if (cmbSeason.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 4 order by sortID";
            DBService.FillCombo(cmbSeason, sql);
        }

        private void FillcmbKind()
        {
            if (cmbKind.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 1 order by sortID";
            DBService.FillCombo(cmbKind, sql);
        }

        private void FillcmbCook()
        {
            if (cmbCook.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 3 order by sortID";
            DBService.FillCombo(cmbCook, sql);
        }

        private void FillcmbMaterial()
        {
            if (cmbMaterial.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT ItemClassificationID,ItemClassificationName FROM ItemClassification where ItemClassificationType= 2 order by sortID";
            DBService.FillCombo(cmbMaterial, sql);
        }

        /// <summary>
        /// Adds the strings "1" to "999" and selects "1", so a person count is always chosen once
        /// the combo is filled.
        /// </summary>
        private void FillcmbNoOfPersons()
        {
            if (cmbNoOfPersons.Items.Count != 0)
            {
                return;
            }
            for (int i = 1; i <= 999; i++)
            {
                cmbNoOfPersons.Items.Add(i.ToString());
            }
            cmbNoOfPersons.SelectedIndex = 0;
        }

        /// <summary>
        /// The value here is FoodKindID, as in FillMealFoodKindCombo. The day search combo uses
        /// FoodKindCode instead, so the two searches pass different keys as foodKind.
        /// </summary>
        private void FillFoodKindCombo()
        {
            if (cmbItemFoodKind.Items.Count != 0)
            {
                return;
            }
            var sql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbItemFoodKind, sql);
        }
        #endregion

        #region 一食献立検索
        private void FillMealFoodKindCombo()
        {
            if (cmbMealFoodKind.Items.Count != 0)
            {
                return;
            }
            var sql = "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbMealFoodKind, sql);
        }

        private void FillNoOfPersonsCombo()
        {
            if (cmbMealNoOfPersons.Items.Count != 0)
            {
                return;
            }
            for (int i = 1; i <= 999; i++)
            {
                cmbMealNoOfPersons.Items.Add(i.ToString());
            }
            cmbMealNoOfPersons.SelectedIndex = 0;
        }

        /// <summary>
        ///　一食献立グリッド設定
        /// </summary>
        private void FillMealMenuGrid(bool rFlgMeal)
        {
            // Once changeFlgMeal is true, every later call returns here. The flag is set below
            // before any work and is not cleared in this method.
            if (changeFlgMeal)
            {
                return;
            }
            if (!rFlgMeal)
            {
                return;
            }
            changeFlgMeal = true;
            List<OneMealMenuMaster> list = new List<OneMealMenuMaster>();
            var dateFrom = DateTime.MinValue;
            var dateTo = DateTime.MaxValue;

            // A mask text that still contains "_" is an incomplete date, so that bound is left at
            // DateTime.MinValue or MaxValue and the range is open on that side.
            if (mealDateFrom.Value != null && mealDateFrom.Text.IndexOf("_") < 0)
            {
                dateFrom = mealDateFrom.Value.Date;
            }
            if (mealDateTo.Value != null && mealDateTo.Text.IndexOf("_") < 0)
            {
                dateTo = mealDateTo.Value.Date;
            }
            int foodKind;
            // -1 stands for no food kind chosen.
            if (cmbMealFoodKind.SelectedValue != null)
            {
                foodKind = Convert.ToInt32(cmbMealFoodKind.SelectedValue.ToString());
            }
            else
            {
                foodKind = -1;
            }
            var menuName = txtMealMenuName.Text.Trim();
            DataTable dt = new DataTable();
            var col1 = new System.Data.DataColumn("Select", System.Type.GetType("System.String"));
            col1.Caption = "Select";
            // The second assignment replaces the first, so the DataTable caption is the Japanese
            // one.
            col1.Caption = "選択";
            dt.Columns.Add(col1);

            var col2 = new DataColumn("MealMenuMasterID", System.Type.GetType("System.Int32"));
            col2.Caption = "MealMenuMasterID";
            col2.Caption = "一食献立マスターID";
            dt.Columns.Add(col2);

            var col3 = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            col3.Caption = "MenuDate";
            col3.Caption = "年月日";
            dt.Columns.Add(col3);

            var col4 = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            col4.Caption = "FoodKindCode";
            col4.Caption = "食種コード";
            dt.Columns.Add(col4);

            var col5 = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            col5.Caption = "FoodKindName";
            col5.Caption = "食種";
            dt.Columns.Add(col5);

            var col6 = new DataColumn("MenuName", System.Type.GetType("System.String"));
            col6.Caption = "MenuName";
            col6.Caption = "献立名";
            dt.Columns.Add(col6);

            var col7 = new DataColumn("Recipe", System.Type.GetType("System.String"));
            col7.Caption = "Recipe";
            col7.Caption = "メニュー";
            dt.Columns.Add(col7);
            var count = 0;

            list = OneMealMenuMasterManager.GetListDetail(GroupCode, dateFrom, dateTo, foodKind, menuName, 3);
            if (list != null)
            {
                count = list.Count;
                // When more rows match than NMService.SearchMax allows, no rows are added and the
                // grid shows only blank padding.
                if (count <= NMService.SearchMax)
                {
                    foreach (var r in list)
                    {
                        int id = r.MealMenuMasterID;
                        var itemList = new List<OneItemMenuMaster>();
                        // This is one extra query for each meal menu, so a result of N menus runs
                        // N+1 queries in all.
                        itemList = OneItemMenuMasterManager.GetList(GroupCode, id);
                        string itmesList = "";
                        if (itemList != null)
                        {
                            foreach (var item in itemList)
                            {
                                // Names are joined with a full-width comma, and TrimEnd removes
                                // the last one. For example, items A and B give "A，B，", then
                                // "A，B"; an empty or null item list gives "".
                                itmesList = itmesList + item.Name + "，";
                            }
                        }
                        itmesList = itmesList.TrimEnd('，');
                        DataRow dr = dt.NewRow();
                        dr["MealMenuMasterID"] = r.MealMenuMasterID;
                        dr["MenuDate"] = r.MenuDate;
                        dr["FoodKindCode"] = r.FoodKindCode;
                        // This assumes FoodKind is set on every row from GetListDetail.
                        dr["FoodKindName"] = r.FoodKind.FoodKindName;
                        dr["MenuName"] = r.MenuName;
                        dr["Recipe"] = itmesList;
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // If MealMsg is false when a search goes over the limit, the message is
                    // skipped. After any pass it is true, so later over-limit searches show
                    // message E4017.
                    if (MealMsg)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E4017");
                    }
                }
            }
            MealMsg = true;
            // The table always has at least 22 rows. For example, 5 results get 17 blank rows,
            // whose columns are all DBNull. The Select column is never given a value, even in real
            // rows.
            if (dt.Rows.Count >= 22)
            {
                grdMealMenu.DataSource = dt;
            }
            else
            {
                j = dt.Rows.Count;
                while (j < 22)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    j++;
                }
                grdMealMenu.DataSource = dt;
            }
            SetStyleMealMenu();
        }

        #endregion

        #region 1日献立検索
        private void FillFoodKindDayCombo()
        {
            if (cmbDayFoodKind.Items.Count != 0)
            {
                return;
            }
            // The value here is FoodKindCode, so foodKind in FillOneDayMenuGrid is a code, not an
            // ID.
            var sql = "Select FoodKindCode,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ";
            DBService.FillCombo(cmbDayFoodKind, sql);
        }

        private void FillFoodKindDivDayCombo()
        {
            if (cmbDayFoodKindDev.Items.Count != 0)
            {
                return;
            }
            var sql = "Select KindKbnId,KindKbnName From OrKindKbnInfo WHERE " + DBService.SetWhereGroupCode(GroupCode) + " ORDER BY KindKbnId ";
            DBService.FillCombo(cmbDayFoodKindDev, sql);
        }

        private void FillNoOfPersonsDayCombo()
        {
            if (cmbDayNoOfPersons.Items.Count != 0)
            {
                return;
            }
            for (int i = 1; i <= 999; i++)
            {
                cmbDayNoOfPersons.Items.Add(i.ToString());
            }
            cmbDayNoOfPersons.SelectedIndex = 0;
        }

        private void FillNoOfFoodsDayCombo()
        {
            if (cmbDayNoOfFood.Items.Count != 0)
            {
                return;
            }
            var sql = "SELECT SortId, NumDenName FROM OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(GroupCode) + " ORDER BY SortId ";
            DBService.FillComboNoBlank(cmbDayNoOfFood, sql);
            // Clears the selection so that no count is chosen until the user picks one.
            cmbDayNoOfFood.SelectedIndex = -1;
        }

        /// <summary>
        /// 一日献立グリッド設定
        /// </summary>
        private void FillOneDayMenuGrid(bool rFlgDay)
        {
            // Works like the gate in FillMealMenuGrid: once changeFlgDay is true, every later call
            // stops here.
            if (changeFlgDay)
            {
                return;
            }
            if (!rFlgDay)
            {
                return;
            }
            changeFlgDay = true;

            DataRow dr;
            int i;
            List<OrderSearchData> list = new List<OrderSearchData>();
            var dateFrom = DateTime.MinValue;
            var dateTo = DateTime.MaxValue;
            // A completely empty From mask ends the search with no grid rebuild. changeFlgDay was
            // already set above, so it stays true after this return.
            if (dayDateFrom.Text == "____/__/__")
            {
                return;
            }
            DateTime parsedDate;
            if (dayDateFrom.Text != null && dayDateFrom.Text.Trim().IndexOf("_") < 0 && DateTime.TryParse(dayDateFrom.Text, out parsedDate))
            {
                // DateTime.TryParse reads the mask text with the current culture; text that
                // cannot be read as a date is ignored, the same as an incomplete date.
                dateFrom = parsedDate;
            }
            // The To bound works like the From bound above: incomplete or unreadable text leaves
            // DateTime.MaxValue.
            if (dayDateTo.Text != null && dayDateTo.Text.Trim().IndexOf("_") < 0 && DateTime.TryParse(dayDateTo.Text, out parsedDate))
            {
                dateTo = parsedDate;
            }
            int foodKind;
            if (cmbDayFoodKind.SelectedValue != null)
            {
                foodKind = Convert.ToInt32(cmbDayFoodKind.SelectedValue.ToString());
            }
            else
            {
                foodKind = -1;
            }
            int foodKindDivision;
            // -1 stands for no food kind division chosen, as foodKind does above.
            if (cmbDayFoodKindDev.SelectedValue != null)
            {
                foodKindDivision = Convert.ToInt32(cmbDayFoodKindDev.SelectedValue.ToString());
            }
            else
            {
                foodKindDivision = -1;
            }
            var menuName = txtDayMenuName.Text.Trim();

            int count = 0;
            // The limit check counts the day menus of the list itself, so it takes foodKindDivision
            // as the list does. The list is fetched whether or not the count is over the limit.
            list = OrderSearchDataManager.GetOrderList(GroupCode, dateFrom, dateTo, foodKind, menuName, foodKindDivision);
            // The list can hold several rows for one day menu, for example one per time zone.
            // Counting distinct 一日献立ID values means that 3 day menus with 3 time zones each give 9
            // rows but a count of 3, and only that 3 is compared with the limit.
            count = list == null ? 0 : list.Select(r => r.一日献立ID).Distinct().Count();

            DataTable dt = new DataTable();
            var col1 = new System.Data.DataColumn("Select", System.Type.GetType("System.String"));
            col1.Caption = "選択";
            dt.Columns.Add(col1);
            var col2 = new DataColumn("OneDayMenuID", System.Type.GetType("System.Int32"));
            col2.Caption = "一日献立ID";
            dt.Columns.Add(col2);
            var col3 = new DataColumn("TimeZoneID", System.Type.GetType("System.Int32"));
            col3.Caption = "時間帯ID";
            dt.Columns.Add(col3);
            var col4 = new DataColumn("MenuDate", System.Type.GetType("System.DateTime"));
            col4.Caption = "年月日";
            dt.Columns.Add(col4);
            var col5 = new DataColumn("FoodKindCode", System.Type.GetType("System.Int32"));
            col5.Caption = "食種コード";
            dt.Columns.Add(col5);
            var col6 = new DataColumn("FoodKindName", System.Type.GetType("System.String"));
            col6.Caption = "食種";
            dt.Columns.Add(col6);
            var col7 = new DataColumn("FoodKindDevName", System.Type.GetType("System.String"));
            col7.Caption = "食種区分";
            dt.Columns.Add(col7);
            var col8 = new DataColumn("MenuName", System.Type.GetType("System.String"));
            col8.Caption = "献立名";
            dt.Columns.Add(col8);
            var col9 = new DataColumn("TimeZone", System.Type.GetType("System.String"));
            col9.Caption = "時間";
            dt.Columns.Add(col9);

            if (list != null)
            {
                if (count <= NMService.SearchMax)
                {
                    // Every row of the list goes into the table, including the repeats of one day
                    // menu, so the grid can show more rows than count.
                    for (i = 0; i < list.Count; i++)
                    {
                        dr = dt.NewRow();
                        dr["OneDayMenuID"] = list[i].一日献立ID;
                        dr["TimeZoneID"] = list[i].時間帯ID;
                        dr["MenuDate"] = list[i].年月日;
                        dr["FoodKindCode"] = list[i].食種コード;
                        dr["FoodKindName"] = list[i].食種;
                        dr["FoodKindDevName"] = list[i].食種区分;
                        dr["MenuName"] = list[i].献立名;
                        dr["TimeZone"] = list[i].時間帯;
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // Works like MealMsg in FillMealMenuGrid: the message shows only if DayMsg is
                    // already true, and DayMsg becomes true after every pass.
                    if (DayMsg)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E4017");
                    }
                }
            }
            DayMsg = true;
            // Pads the table to 22 rows, the same way as the meal grid, before binding.
            if (dt.Rows.Count < 22)
            {
                j = dt.Rows.Count;
                while (j < 22)
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                    j++;
                }
            }
            grdDayMenu.DataSource = dt;
            // The style is applied after binding so that the column indexes refer to the newly
            // built columns. AutoSizeRows then fits the row heights to the bound text.
            SetStyleDayMenu();
            grdDayMenu.AutoSizeRows();
        }

        #endregion
    }
}
