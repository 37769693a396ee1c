/*
 * Shows the ingredients needed by a set of menus as a selectable checklist. The parent must call
 * SetParam with menu IDs and a SearchType before showing the form. SetParam runs GetMenuList,
 * which loads one header record per ID (one-day, one-meal or one-item menus) into flxMenuList and
 * then calls SetOneItemMenuToGrid. That method runs one aggregate query and fills flxItem with
 * food-group header rows, each followed by its foods. The user marks foods with "●" by clicking
 * rows or using the set-all and clear-all buttons, and the scrappage combo rebuilds the list after
 * Load. Result returns 1 only when OK closed the form with at least one mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.BObject;

namespace NutritionPrint
{
    public partial class ShoppingMemo : Form
    {
        /// <summary>
        /// IDs of the menus to list; searchType decides whether they are one-day, one-meal or
        /// one-item menu IDs, and every query in this form filters on them.
        /// </summary>
        private List<int> menuIdList = new List<int>();
        /// <summary>
        /// Chooses which of the three header loaders, grid layouts and ingredient queries is used;
        /// values other than the three single-search types match none of the branches.
        /// </summary>
        private SearchType searchType;

        /// <summary>
        /// Header records loaded by GetMenuList; only the list matching searchType is filled, the
        /// other two stay unassigned.
        /// </summary>
        private List<OneItemMenuMaster> OneItemMenuList;
        private List<OneDayMenuData> OneDayMenuList;
        private List<OneMealMenuMaster> OneMealMenuList;
        /// <summary>
        /// Value returned by Result: 0 until OK succeeds, then 1; Cancel leaves it at 0.
        /// </summary>
        private int intResult = 0;

        /// <summary>
        /// Gates cboScrappageRate_SelectedIndexChanged so that setting the combo inside SetParam
        /// does not query before GetMenuList has run; Load turns it on afterwards.
        /// </summary>
        private bool blnLoadFlg = false;

        public ShoppingMemo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるボタンのクリック
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching intResult, so Result still reports 0.
            Close();
        }

        /// <summary>
        /// フォームLoad 
        /// </summary>
        private void ShoppingMemo_Load(object sender, EventArgs e)
        {
            // Resetting here means a reused form reports 0 unless OK succeeds again.
            intResult = 0;
            // From now on, changing the scrappage choice re-queries and rebuilds flxItem.
            blnLoadFlg = true;
        }
        /// <summary>
        /// 親フォームから初期処理
        /// </summary>
        public void SetParam(List<int> r_menuIdList, SearchType r_searchType)
        {
            // The list is kept by reference, not copied.
            menuIdList = r_menuIdList;
            searchType = r_searchType;
            // Switched off before setting SelectedIndex below so the change event does not rebuild
            // the grid; if SetParam is called after Load, the flag stays off and later combo
            // changes no longer refresh.
            blnLoadFlg = false;

            // Index 1 is "無", so the first build shows plain summed quantities rather than
            // scrappage-adjusted ones.
            cboScrappageRate.SelectedIndex = 1;

            // Loads menu headers and then the ingredient grid in one pass.
            GetMenuList();
        }

        /// <summary>
        /// メニュー構成材料をグリッドに表示
        /// </summary>
        private void GetMenuList()
        {
            // Step 1: fetch the header records for the chosen menu kind, one query per ID.
            if (searchType == SearchType.OneDayMenuSingleSearch)
            {
                OneDayMenuList = this.GetOneDayMenuList();
            }
            else if (searchType == SearchType.OneMealMenuSingleSearch)
            {
                OneMealMenuList = this.GetOneMealMenuList();
            }
            else if (searchType == SearchType.OneItemMenuSingleSearch)
            {
                OneItemMenuList = this.GetOneItemMenuList();
            }

            // Step 2: show the headers; each branch hides MenuID and widens MenuName by the hidden
            // width so the visible columns keep filling the grid.
            if (searchType == SearchType.OneDayMenuSingleSearch)
            {            
                flxMenuList.Cols["MenuID"].Visible = false;
    			flxMenuList.Cols["MenuName"].Width = flxMenuList.Cols["MenuName"].Width + flxMenuList.Cols["MenuID"].Width ;

                // Cuts the grid back to its single header row before appending one row per loaded
                // menu, so repeated calls do not accumulate rows.
                flxMenuList.Rows.Count = 1;
                for (int i = 0; i < OneDayMenuList.Count; i++)
                {                
                    flxMenuList.Rows.Count = flxMenuList.Rows.Count + 1;
                    int intRow = flxMenuList.Rows.Count - 1;

                    flxMenuList.Rows[intRow]["MenuID"] = OneDayMenuList[i].OneDayMenuID;
					flxMenuList.Rows[intRow]["MenuDate"] = OneDayMenuList[i].MenuDate;
					flxMenuList.Rows[intRow]["MenuName"] = OneDayMenuList[i].MenuName;
					flxMenuList.Rows[intRow]["NoOfPersons"] = OneDayMenuList[i].NoOfPersons;
                }               
            }
            else if (searchType == SearchType.OneMealMenuSingleSearch)
            {
                flxMenuList.Cols["MenuID"].Visible = false;
    			flxMenuList.Cols["MenuName"].Width = flxMenuList.Cols["MenuName"].Width + flxMenuList.Cols["MenuID"].Width ;

                flxMenuList.Rows.Count = 1;
                for (int i = 0; i < OneMealMenuList.Count; i++)
                {               
                    flxMenuList.Rows.Count = flxMenuList.Rows.Count + 1;
                    int intRow = flxMenuList.Rows.Count - 1;

                    flxMenuList.Rows[intRow]["MenuID"] = OneMealMenuList[i].MealMenuMasterID;
					flxMenuList.Rows[intRow]["MenuDate"] = OneMealMenuList[i].MenuDate;
					flxMenuList.Rows[intRow]["MenuName"] = OneMealMenuList[i].MenuName;
					flxMenuList.Rows[intRow]["NoOfPersons"] = OneMealMenuList[i].NoOfPersons;
                }                
            }
            else if (searchType == SearchType.OneItemMenuSingleSearch)
            {
                // One-item menus have no date, so both MenuID and MenuDate are hidden and their
                // widths folded into MenuName.
                flxMenuList.Cols["MenuID"].Visible = false;
                flxMenuList.Cols["MenuDate"].Visible = false; 
                flxMenuList.Cols["MenuName"].Width = flxMenuList.Cols["MenuName"].Width + flxMenuList.Cols["MenuDate"].Width + flxMenuList.Cols["MenuID"].Width;

                flxMenuList.Rows.Count = 1;
                // Renames the name column's caption for the one-item layout; MenuDate is left
                // empty in this branch.
                flxMenuList.Cols["MenuName"].Caption = "名称";
                for (int i = 0; i < OneItemMenuList.Count; i++)
                {
                    flxMenuList.Rows.Count = flxMenuList.Rows.Count + 1;
                    int intRow = flxMenuList.Rows.Count - 1;

                    flxMenuList.Rows[intRow]["MenuID"] = OneItemMenuList[i].OneItemMasterID;
					flxMenuList.Rows[intRow]["MenuName"] = OneItemMenuList[i].Name;
					flxMenuList.Rows[intRow]["NoOfPersons"] = OneItemMenuList[i].NoOfPersons;
                }            
            }
            // Pads the menu grid to at least 6 rows (header plus 5) so it never looks shorter than
            // its frame; for example, 2 menus give 3 rows, then 6.
            if (flxMenuList.Rows.Count < 6)
            {
                flxMenuList.Rows.Count = 6;
            }
            // Step 3: build the ingredient grid, which reads menuIdList and searchType directly
            // rather than the loaded header lists.
            this.SetOneItemMenuToGrid();
        }
        /// <summary>
        /// ワンアイテムメニュー一覧を取得
        /// </summary>
        private List<NutritionService.BObject.OneItemMenuMaster> GetOneItemMenuList()
        {
            NpgsqlDataReader dtrRecord;
            PosGreService service = new PosGreService();
            List<NutritionService.BObject.OneItemMenuMaster> lstTarget = null;

            lstTarget = new List<NutritionService.BObject.OneItemMenuMaster>();


            // Runs one query per ID in list order; an ID with no matching record adds nothing, so
            // the result can be shorter than menuIdList.
            for (int count = 0; count < menuIdList.Count; count++)
            {
                string sql = "SELECT OneItemMenuMasterID,MenuName,NoOfPersons ";
                sql = sql + " FROM OneItemMenuMaster ";
                sql = sql + " WHERE OneItemMenuMasterID=" + menuIdList[count];

                using (dtrRecord = service.GetCommand(sql).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            lstTarget.Add(FillDataGetOneItemMenuList(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstTarget;
        }

        /// <summary>
        /// ワンアイテムメニューのデータ格納
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private static NutritionService.BObject.OneItemMenuMaster FillDataGetOneItemMenuList(NpgsqlDataReader r_dtrRecord)
        {
            // Maps one reader row to an OneItemMenuMaster, passing 0 and an empty string to
            // DBService as the fallback values; the menu's MenuName column becomes Name.
            return new OneItemMenuMaster
            {
                OneItemMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                Name = DBService.GetString("MenuName", "", r_dtrRecord),
                NoOfPersons = DBService.GetInt("NoOfPersons", 0, r_dtrRecord)
            };
        }

        /// <summary>
        /// メニュー構成材料をグリッドに表示
        /// </summary>
        private void SetOneItemMenuToGrid()
        {
			NpgsqlDataReader dtrRecord;
			PosGreService service = new PosGreService();
            string strParam1 = "";
            string strParam2 = "";

            // The combo only swaps the two column aliases. The grid always reads
            // "QuantityConsumedSum", so index 1 ("無") shows the raw sum and index 0 ("有") shows
            // the scrappage-adjusted amount. For example, a sum of 20 at rate 20 shows 20 with
            // index 1 and 20 / 0.8 = 25 with index 0.
            if (cboScrappageRate.SelectedIndex == 1)
            {
                strParam1 = "QuantityConsumedSum";
                strParam2 = "QuantityConsumedSumScrappage";
            }
            else
            {
                strParam1 = "QuantityConsumedSumScrappage";
                strParam2 = "QuantityConsumedSum";
            }

            // Clears every row so a rebuild after a combo change starts from an empty grid;
            // flxItem has no fixed rows, so row 0 is data.
            flxItem.Rows.Count = 0;

            string sql;
            sql= "";
            // All three queries sum QuantityConsumed per food, grouped by food group, food number,
            // name and scrappage rate, so a food used in several menus appears once; they differ
            // only in how the menu IDs reach the material rows.
            if (searchType == SearchType.OneDayMenuSingleSearch)
            { 
				// The adjusted amount is sum / ((100 - ScrappageRate) / 100), rounded half up to
				// two decimals by scaling by 100, adding 0.5 and truncating with floor. For example,
				// a sum of 10 at a rate of 3 gives 10 / 0.97 = 10.3093, then floor(1030.93 + 0.5) =
				// 1031, then 10.31.
				sql = "SELECT FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName, " +
				"cdbl(Sum(OneItemMenuMaterialMaster.QuantityConsumed)) AS " + strParam1 + ", FoodIngredientChart.ScrappageRate, " +
				"cdbl((floor(((cdbl(Sum(QuantityConsumed))/((cdbl(100)-cdbl(ScrappageRate))/cdbl(100)))*cdbl(100))+cdbl(0.5)))/cdbl(100)) AS " + strParam2 + " ";
				// One-day menus reach their materials through two hops: OneMealMenuData links a
				// day to its meals, and OneItemMenuData links a meal to its one-item menus and
				// their materials.
				sql = sql + " FROM (OneItemMenuData RIGHT JOIN (OneItemMenuMaterialMaster INNER JOIN (FoodIngredientChart LEFT JOIN FoodGroup ON FoodIngredientChart.FoodGroupID = FoodGroup.FoodGroupID) ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) LEFT JOIN OneMealMenuData ON OneItemMenuData.MealMenuMasterID = OneMealMenuData.MealMenuMasterID ";
				// The IN list is built below by joining the IDs with commas, e.g. IDs 4 and 9 give
				// "in (4,9 )".
				sql = sql + " WHERE (OneMealMenuData.OneDayMenuID) in (";
                for (int i = 0; i < menuIdList.Count; i++)
                {
                    if (i != 0)
                    {
				        sql = sql + ",";
                    }
                    sql = sql + menuIdList[i];
                }
                sql = sql + " )";
                sql = sql + " GROUP BY FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName,FoodIngredientChart.ScrappageRate ";
                sql = sql + " ORDER BY FoodGroup.FoodGroupID, OneItemMenuMaterialMaster.FoodNumber ";
            }
            else if (searchType == SearchType.OneMealMenuSingleSearch)
            {
				sql = "SELECT FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName, " +
				"cdbl(Sum(OneItemMenuMaterialMaster.QuantityConsumed)) AS " + strParam1 + ", FoodIngredientChart.ScrappageRate, " +
				"cdbl((floor(((cdbl(Sum(QuantityConsumed))/((cdbl(100)-cdbl(ScrappageRate))/cdbl(100)))*cdbl(100))+cdbl(0.5)))/cdbl(100)) AS " + strParam2 + " ";
				// One-meal menus need only the OneItemMenuData hop from meal to one-item menus.
				sql = sql + " FROM OneItemMenuData RIGHT JOIN (OneItemMenuMaterialMaster INNER JOIN (FoodIngredientChart LEFT JOIN FoodGroup ON FoodIngredientChart.FoodGroupID = FoodGroup.FoodGroupID) ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID ";
				// Filters on the meal ID stored in OneItemMenuData, so the IDs must be
				// MealMenuMasterID values.
				sql = sql + " WHERE (OneItemMenuData.MealMenuMasterID) in (";
                for (int i = 0; i < menuIdList.Count; i++)
                {
                    if (i != 0)
                    {
				        sql = sql + ",";
                    }
                    sql = sql + menuIdList[i];
                }
                sql = sql + " )";
                sql = sql + " GROUP BY FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName,FoodIngredientChart.ScrappageRate ";
                sql = sql + " ORDER BY FoodGroup.FoodGroupID, OneItemMenuMaterialMaster.FoodNumber ";
            }
            else if (searchType == SearchType.OneItemMenuSingleSearch)
            {
				sql = "SELECT FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName, " +
				"cdbl(Sum(OneItemMenuMaterialMaster.QuantityConsumed)) AS " + strParam1 + ", FoodIngredientChart.ScrappageRate, " +
				"cdbl((floor(((cdbl(Sum(QuantityConsumed))/((cdbl(100)-cdbl(ScrappageRate))/cdbl(100)))*cdbl(100))+cdbl(0.5)))/cdbl(100)) AS " + strParam2 + " ";
				// One-item menus filter the material rows directly by their own master ID, with no
				// menu-data join.
				sql = sql + " FROM OneItemMenuMaterialMaster INNER JOIN (FoodIngredientChart LEFT JOIN FoodGroup ON FoodIngredientChart.FoodGroupID = FoodGroup.FoodGroupID) ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
				sql = sql + " WHERE (OneItemMenuMaterialMaster.OneItemMenuMasterID) in (";
                for (int i = 0; i < menuIdList.Count; i++)
                {
                    if (i != 0)
                    {
				        sql = sql + ",";
                    }
                    sql = sql + menuIdList[i];
                }
                sql = sql + " )";
                sql = sql + " GROUP BY FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, OneItemMenuMaterialMaster.FoodNumber, FoodIngredientChart.FoodName,FoodIngredientChart.ScrappageRate ";
                sql = sql + " ORDER BY FoodGroup.FoodGroupID, OneItemMenuMaterialMaster.FoodNumber ";
            }

            // Rows arrive ordered by FoodGroupID, which the header logic below relies on: a
            // group's foods must be contiguous to get a single header.
            using (dtrRecord = service.GetCommand(sql).ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    // Starts at -1 so the first record always opens a group header, unless a
                    // group's ID is itself -1.
                    int intFoodGroupID = -1;
                    while (dtrRecord.Read())
                    {
                        // A null group ID maps to int.MinValue, so foods without a group still get
                        // their own header and are not folded into the previous group.
                        int intRecordGroupID = dtrRecord.IsDBNull(dtrRecord.GetOrdinal("FoodGroupID")) ? int.MinValue : dtrRecord.GetInt16(dtrRecord.GetOrdinal("FoodGroupID"));
                        // A change of group ID inserts a header row before the food row; for
                        // example, IDs 1, 1, 2 give header, food, food, header, food.
                        if (intFoodGroupID != intRecordGroupID)
                        {
                            intFoodGroupID = intRecordGroupID;

                            flxItem.Rows.Count = flxItem.Rows.Count + 1;
                            int intRow = flxItem.Rows.Count - 1;

                            // グループヘッダー表示
                            flxItem.AllowMerging = AllowMergingEnum.Custom;
                            // Columns 2 and 3 of the header row are merged so the group name spans
                            // them; AllowMerging is set to Custom above so MergedRanges takes
                            // effect.
                            CellRange strRange = flxItem.GetCellRange(intRow, 2, intRow, 3);
                            strRange.Data = "";
                            flxItem.MergedRanges.Add(strRange);
                            flxItem.SetCellStyle(intRow, 1, flxItem.Styles["Subtotal0"]);
                            flxItem.SetCellStyle(intRow, 2, flxItem.Styles["Subtotal0"]);

                            // The group name goes into FoodName, and FoodNumber is set empty;
                            // SelectChange, set-all and clear-all skip rows with an empty
                            // FoodNumber, so headers can never be marked.
                            flxItem.Rows[intRow]["FoodName"] = DBService.GetString("FoodGroupName", "", dtrRecord);
                            flxItem.Rows[intRow]["FoodNumber"] = "";

                        }
                        flxMenuList.Cols["MenuName"].Caption = "名称";
                        // Every record adds one food row after its group's header.
                        flxItem.Rows.Count = flxItem.Rows.Count + 1;
                        int intRow1 = flxItem.Rows.Count - 1;
                        
                        flxItem.Rows[intRow1]["FoodName"] = DBService.GetString("FoodName", "", dtrRecord);
                        // Reads whichever query column carries the "QuantityConsumedSum" alias,
                        // which depends on the combo; a fallback of 0 is passed to DBService.
                        double dblQuantityConsumed = DBService.GetDouble("QuantityConsumedSum", 0, dtrRecord);
                        flxItem.Rows[intRow1]["QuantityConsumedSum"] = dblQuantityConsumed.ToString();
                        flxItem.Rows[intRow1]["FoodNumber"] = DBService.GetString("FoodNumber", "", dtrRecord);
                    }
                }
                dtrRecord.Close();
            }
            // Pads to 25 rows; padding rows have a null FoodNumber, so they cannot be selected.
            if (flxItem.Rows.Count < 25)
            {
                flxItem.Rows.Count = 25;
            }
        }
        /// <summary>
        /// ワンデイメニュー一覧を取得
        /// </summary>
        private List<NutritionService.BObject.OneDayMenuData> GetOneDayMenuList()
        {
            NpgsqlDataReader dtrRecord;
            PosGreService service = new PosGreService();
            List<NutritionService.BObject.OneDayMenuData> lstTarget = null;

            lstTarget = new List<NutritionService.BObject.OneDayMenuData>();


            for (int count = 0; count < menuIdList.Count; count++)
            {
                string sql = "SELECT OneDayMenuID,MenuDate,MenuName,NoOfPersons ";
                sql = sql + " FROM OneDayMenuData ";
                sql = sql + " WHERE OneDayMenuID=" + menuIdList[count];

                using (dtrRecord = service.GetCommand(sql).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            lstTarget.Add(FillDataGetOneDayMenuList(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstTarget;
        }
        /// <summary>
        /// ワンデイメニューのデータ格納
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private static NutritionService.BObject.OneDayMenuData FillDataGetOneDayMenuList(NpgsqlDataReader r_dtrRecord)
        {
            // Maps one reader row to an OneDayMenuData, passing 0, an empty string and today's
            // date to DBService as fallback values.
            return new OneDayMenuData
            {
                OneDayMenuID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord),
                MenuName = DBService.GetString("MenuName", "", r_dtrRecord),
                MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord),
                NoOfPersons = DBService.GetInt("NoOfPersons", 0, r_dtrRecord)
            };
        }
        /// <summary>
        /// ワンミールメニュー一覧を取得
        /// </summary>
        private List<NutritionService.BObject.OneMealMenuMaster> GetOneMealMenuList()
        {
            NpgsqlDataReader dtrRecord;
            PosGreService service = new PosGreService();
            List<NutritionService.BObject.OneMealMenuMaster> lstTarget = null;

            lstTarget = new List<NutritionService.BObject.OneMealMenuMaster>();


            // Same per-ID loop as the one-item loader, against OneMealMenuMaster; IDs with no
            // record are skipped.
            for (int count = 0; count < menuIdList.Count; count++)
            {
                string sql = "SELECT MealMenuMasterID,MenuName,MenuDate,NoOfPersons ";
                sql = sql + " FROM OneMealMenuMaster ";
                sql = sql + " WHERE MealMenuMasterID=" + menuIdList[count];

                using (dtrRecord = service.GetCommand(sql).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            lstTarget.Add(FillDataGetMealMenuList(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return lstTarget;
        }

        /// <summary>
        /// ワンミールメニューのデータ格納
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private static NutritionService.BObject.OneMealMenuMaster FillDataGetMealMenuList(NpgsqlDataReader r_dtrRecord)
        {
            // Maps one reader row to an OneMealMenuMaster, with the same fallbacks as the one-day
            // mapper.
            return new OneMealMenuMaster
            {
                MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord),
                MenuName = DBService.GetString("MenuName", "", r_dtrRecord),
                MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord),
                NoOfPersons = DBService.GetInt("NoOfPersons", 0, r_dtrRecord)
            };
        }

        private void cboScrappageRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before Load, the combo change made in SetParam is ignored here, because GetMenuList
            // builds the grid right after it.
            if (blnLoadFlg == true)
            {
                this.SetOneItemMenuToGrid();
            }
        }
        /// <summary>
        /// OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int intCheck = 0;
            // Scans every row, including row 0 and padding rows; only a cell holding exactly "●"
            // counts as selected.
            for (int i = 0; i < flxItem.Rows.Count; i++)
            {
                if (flxItem.Rows[i]["Select"] != null && flxItem.Rows[i]["Select"].ToString() == "●")
                {
                    intCheck = 1;
                }
            }
            // With nothing marked, message I2052 is shown and the form stays open with intResult
            // unchanged.
            if (intCheck != 1)
            {
                DisplayMessage.ShowDialogMessage(0, "I2052", MessageType.Information);
                return;
            }
            // Set before Close so the parent reads 1 from Result after the dialog returns.
            intResult = 1;

            Close();
        }

        /// <summary>
        /// セルチェンジ
        /// </summary>
        private void SelectChange()
        {
            // Header rows (empty FoodNumber) and padding rows (null) are not toggled.
            if (flxItem.Rows[flxItem.Row]["FoodNumber"] == null)
            {
                return;
            }
            if (flxItem.Rows[flxItem.Row]["FoodNumber"].ToString() == "")
            {
                return;
            }

            // A null or empty Select cell becomes "●"; any other value, including "●", is cleared,
            // so each call flips the current row.
            if (flxItem.Rows[flxItem.Row]["Select"] == null)
            {
                flxItem.Rows[flxItem.Row]["Select"] = "●";
            }
            else if (flxItem.Rows[flxItem.Row]["Select"].ToString() == "")
            {
                flxItem.Rows[flxItem.Row]["Select"] = "●";
            }
            else
            {
                flxItem.Rows[flxItem.Row]["Select"] = "";
            }
        }
        /// <summary>
        /// Click and DoubleClick both call SelectChange, which acts on flxItem.Row, the row the
        /// grid holds as current.
        /// </summary>
        private void flxItem_Click(object sender, EventArgs e)
        {
            this.SelectChange();
        }

        private void flxItem_DoubleClick(object sender, EventArgs e)
        {
            this.SelectChange();
        }
        /// <summary>
        /// 結果を返す
        /// </summary>
        public int Result()
        {
            // Read by the parent after the form closes: 1 when OK accepted at least one mark,
            // otherwise 0.
            return intResult;
        }

        /// <summary>
        /// 全設定ボタンのクリック
        /// </summary>
        private void btnAllSet_Click(object sender, EventArgs e)
        {
            // Marks every food row; the loop starts at row 1, which in a grid from
            // SetOneItemMenuToGrid skips only the first group header.
            for (int i = 1; i < flxItem.Rows.Count; i++)
            {
                if (flxItem.Rows[i]["FoodNumber"] != null)
                {
                    if (flxItem.Rows[i]["FoodNumber"].ToString() != "")
                    {
                        flxItem.Rows[i]["Select"] = "●";
                    }
                }
            }
        }

        /// <summary>
        /// 全解除ボタンのクリック
        /// </summary>
        private void btnAllCancel_Click(object sender, EventArgs e)
        {
            // Clears marks on food rows only, with the same row range and FoodNumber test as
            // set-all.
            for (int i = 1; i < flxItem.Rows.Count; i++)
            {
                if (flxItem.Rows[i]["FoodNumber"] != null)
                {
                    if (flxItem.Rows[i]["FoodNumber"].ToString() != "")
                    {
                        flxItem.Rows[i]["Select"] = "";
                    }
                }
            }
        }

    }
}
