/*
 * Loads a one-day menu into the planner control and rebuilds the dish and ingredient rows of one
 * meal time. Setting OneDayMenuID fetches the day's DataSet through FoodMenuPlannerDayService into
 * ds, fills the header controls, fills the menu grid from table 0 and loads pictures from table 5.
 * The ingredient rows of each time sit in the table whose index equals that TimeID. Setting
 * MealMenuMasterID loads a meal's dish list and passes it to ItemMenuDataList, whose setter
 * rewrites the selected time's rows in table 0, rebuilds that time's ingredient table, rebinds
 * both grids and raises the selection events. GetMenuInfo and ItemMenuDataList read ds and the
 * selected grid row, so a day must be loaded through OneDayMenuID before either is used.
 */
namespace NutritionControls.UserControls
{
    using C1.Win.C1FlexGrid;
    using GrapeCity.Win.Input.Interop;
    using NutritionControls.UserControlClasses;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class FoodMenuPlannerDay : UserControl
    {
        #region "Public Properties"
        /// <summary>
        /// Property OneDayMenuID
        /// </summary>
        public int OneDayMenuID
        {
            // Returns the last value assigned, including zero or a negative value that loaded
            // nothing.
            get
            {
                return oneDayMenuId;
            }

            // Stores the ID and, for a positive ID, loads that day's menu into the controls and
            // grids. The ID is stored whether or not any rows are found.
            set
            {
                oneDayMenuId = value;
                // A zero or negative ID skips loading entirely, so ds, the grids and the header
                // controls keep whatever the previous load left in them.
                if (oneDayMenuId > 0)
                {
                    dayMenuID = oneDayMenuId;
                    // CreateTable returns the whole day as a DataSet and also hands back the day's
                    // header values through the out parameter. This code reads the header fields
                    // and tables 0 and 5 from them.
                    ds = FoodMenuPlannerDayService.CreateTable(GroupCode, oneDayMenuId, out OneDayMenuData localobjOneDayMenuData);
                    if (ds != null)
                    {
                        // Only a non-empty table 0 counts as a found menu; with no rows the
                        // controls are left unchanged.
                        if (ds.Tables.Count > 0
                          && ds.Tables[0].Rows.Count > 0)
                        {
                            txtMenuName.Text = localobjOneDayMenuData.MenuName;
                            // Both bounds are strict, so a stored date equal to or outside the
                            // picker's MinDate or MaxDate leaves the picker on its previous value.
                            if (localobjOneDayMenuData.MenuDate > dtMenuDate.MinDate
                                && localobjOneDayMenuData.MenuDate < dtMenuDate.MaxDate)
                            {
                                dtMenuDate.Value = localobjOneDayMenuData.MenuDate;
                            }

                            cboFoodKind.SelectedValue = localobjOneDayMenuData.FoodKindCode;
                            cboNoOfPersons.Text = "";
                            cboNoOfPersons.SelectedText = localobjOneDayMenuData.NoOfPersons.ToString();
                            // The person count is kept in the noOfPersons field as well as in the
                            // combo box.
                            noOfPersons = localobjOneDayMenuData.NoOfPersons;
                            // Maps the two flags to one of four combo entries: WeightchangeFlag 1
                            // uses indices 2 and 3, any other value uses 0 and 1. Within each
                            // pair, ScrappageFlag 1 picks the first entry and every other value
                            // picks the second. For example, WeightchangeFlag 1 with ScrappageFlag
                            // 0 selects index 3, and WeightchangeFlag 0 with ScrappageFlag 2
                            // selects index 1.
                            if (localobjOneDayMenuData.WeightchangeFlag == 1)
                            {
                                if (localobjOneDayMenuData.ScrappageFlag == 1)
                                {
                                    cboScrappageFlg.SelectedIndex = 2;
                                }
                                else if (localobjOneDayMenuData.ScrappageFlag == 2)
                                {
                                    cboScrappageFlg.SelectedIndex = 3;
                                }
                                else
                                {
                                    cboScrappageFlg.SelectedIndex = 3;
                                }
                            }
                            else
                            {
                                if (localobjOneDayMenuData.ScrappageFlag == 1)
                                {
                                    cboScrappageFlg.SelectedIndex = 0;
                                }
                                else if (localobjOneDayMenuData.ScrappageFlag == 2)
                                {
                                    cboScrappageFlg.SelectedIndex = 1;
                                }
                                else
                                {
                                    cboScrappageFlg.SelectedIndex = 1;
                                }
                            }

                            // The field keeps the raw ScrappageFlag and not the combo index. With
                            // WeightchangeFlag 1 and ScrappageFlag 2 the combo shows index 3 while
                            // scrapageRate is 2.
                            scrapageRate = localobjOneDayMenuData.ScrappageFlag;

                            // The grid is filled from table 0 first, and GridMenuSettings runs
                            // after that so its settings apply to the newly filled grid.
                            FoodMenuPlannerDayService.FillMealGrid(grdMenuList, ds.Tables[0]);
                            GridMenuSettings();
                            // This assignment goes through the ObjOneDayMenuData setter. That
                            // setter sets MenuName and ScrapageRate again from the service's
                            // object, after the field assignment above.
                            ObjOneDayMenuData = FoodMenuPlannerDayService.ObjOneDayMenuData;
                            balansGroupCode = localobjOneDayMenuData.BalanceTargetCode;
                            mokuhyoGroupCode = localobjOneDayMenuData.FoodKbnGroupID;
                            // Table 5 of the loaded DataSet is used as the picture source, so
                            // CreateTable has to return at least six tables.
                            LoadPictures(ds.Tables[5]);
                            m_ReMarks = localobjOneDayMenuData.Remarks;
                        }

                        ds.Dispose();
                    }
                }

                // dayMenuID always ends up equal to the assigned value, also for zero or negative
                // IDs that loaded nothing.
                dayMenuID = value;
            }
        }
      
        /// <summary>
        /// Property ObjOneDayMenuData
        /// </summary>
        public OneDayMenuData ObjOneDayMenuData
        {
            // Write-only. A null value is stored, but MenuName and ScrapageRate then keep their
            // previous values.
            set
            {
                objOneDayMenuData = value;
                if (objOneDayMenuData != null)
                {
                    MenuName = objOneDayMenuData.MenuName;
                    ScrapageRate = objOneDayMenuData.ScrappageFlag;
                }
            }
        }

        /// <summary>
        /// Property MealMenuMasterID
        /// </summary>
        public int MealMenuMasterID
        {
            // Write-only. The stored ID is also read later by the ItemMenuDataList setter, which
            // looks up the meal master's photo and image for every row of the rebuilt time.
            set
            {
                oneMealMenuMasterID = value;
                // The list is fetched only when a positive ID is given and the menu grid's current
                // row is above 0. The ItemMenuDataList setter relies on this, because it reads the
                // data row at grid row minus 1.
                if (grdMenuList.Row > 0
                    && oneMealMenuMasterID > 0)
                {
                    // Fetches the dish list for the meal master. It is then passed through the
                    // ItemMenuDataList property rather than only stored, so that the property's
                    // setter rebuilds the grids.
                    objItemMenuDataList = OneItemMenuDataManager.GetList(GroupCode, oneMealMenuMasterID, 0);
                    ItemMenuDataList = objItemMenuDataList;
                }
            }
        }
        #endregion

        #region "Public Functions"
        /// <summary>
        /// Returns the TimeID of the selected menu-grid row and adds to rFoodCntInMeal the number
        /// of named food rows in that time's table. The counter is incremented and never reset, so
        /// callers that want a plain count must pass 0.
        /// </summary>
        public void GetMenuInfo(ref int rTimeID, ref int rFoodCntInMeal)
        {
            rTimeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
            // The per-time table is looked up by using the TimeID as a table index into ds, so a
            // day must already be loaded.
            DataTable localmenuTable = ds.Tables[rTimeID];
            for (int row = 0; row < localmenuTable.Rows.Count; row++)
            {
                // Column 3 is cast directly to string, so every row there must hold a string
                // value; a DBNull in that column throws an InvalidCastException.
                string foodName = (string)localmenuTable.Rows[row][3];
                // The trim applies only to the star test, so a trimmed "★" is skipped while a name
                // made only of spaces is still counted. For example, rows "★ ", "Rice", "" and
                // "Egg" add 2.
                if (foodName.Trim() != "★"
                    && foodName != "")
                {
                    rFoodCntInMeal++;
                }
            }
        }

        /// <summary>
        /// Property ItemMenuDataList
        /// </summary>
        public List<OneItemMenuData> ItemMenuDataList
        {
            // Returns the list last assigned, which may be null.
            get
            {
                return objItemMenuDataList;
            }
            // Rebuilds the currently selected meal time from the given dish list. Existing rows of
            // that time in table 0 are trimmed to the row cap and then overwritten one dish per
            // row. Rows are inserted before the next time's rows when there are more dishes than
            // rows, and any leftover rows become blank editable slots. The time's ingredient table
            // is regenerated from scratch. Afterwards both grids are rebound and the selection
            // events are raised.
            set
            {
                objItemMenuDataList = value;
                // A null list only clears the field; the grids and tables are left untouched.
                if (objItemMenuDataList != null)
                {
                    // ds.Tables[0] returns the table itself, so every edit below changes the menu
                    // table in ds directly.
                    DataTable localItemTable = ds.Tables[0];
                    // The selected grid row is captured before the grid is rebound, and it is used
                    // at the end to pick the row reported to GridItemSelected.
                    int currentRow = grdMenuList.Row;

                    int add;
                    bool editFlag = false;
                    // The TimeID of the selected row decides which rows of table 0 are rewritten
                    // and which per-time ingredient table is rebuilt.
                    int timeID = Convert.ToInt32(grdMenuList.GetData(currentRow, "TimeID"));
                    string TimeName = FoodMenuPlannerDayService.GetTimeDivName(timeID) + FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;

                    // All ingredient rows of this time are removed. Each dish row written below
                    // adds its own ingredient rows back, and the tables of other times are
                    // untouched.
                    ds.Tables[timeID].Clear();
                    DataTable dsItemMenuGridView = ds.Tables[timeID];

                    // The first pass counts this time's rows in table 0 and deletes those beyond
                    // the cap. For example, six snack rows (TimeID 4) keep the first four and
                    // delete the fifth and sixth.
                    add = 0;
                    for (int row = 0; row <= localItemTable.Rows.Count - 1; row++)
                    {
                        // DBNull.ToString() returns an empty string, so a null-valued TimeID also
                        // ends the pass. Rows after it are never visited.
                        if (localItemTable.Rows[row]["TimeID"] == null
                          || localItemTable.Rows[row]["TimeID"].ToString() == "")
                        {
                            break;
                        }

                        if (Convert.ToInt32(localItemTable.Rows[row]["TimeID"]) == timeID)
                        {
                            add++;
                            // Snacks are capped at 4 rows; every other time is capped at
                            // ROW_MAX_MEAL.
                            if (timeID == 4)
                            {
                                if (add > 4)
                                {
                                    localItemTable.Rows[row].Delete();
                                }
                            }
                            else
                            {
                                if (add > FoodMenuPlannerDayService.ROW_MAX_MEAL)
                                {
                                    localItemTable.Rows[row].Delete();
                                }
                            }
                        }
                        else if (Convert.ToInt32(localItemTable.Rows[row]["TimeID"]) > timeID)
                        {
                            break;
                        }
                    }
                    // From here on, add is the index of the next dish in the list to place.
                    add = 0;

                    // Commits the deletions so that the second pass only indexes surviving rows.
                    localItemTable.AcceptChanges();

                    // Rows.Count is re-read on every iteration, so rows inserted during the pass
                    // are visited too.
                    for (int row = 0; row <= localItemTable.Rows.Count - 1; row++)
                    {
                        if (localItemTable.Rows[row]["TimeID"] == null
                          || localItemTable.Rows[row]["TimeID"].ToString() == "")
                        {
                            break;
                        }

                        // When dishes remain and the pass reaches the next time's first row, a
                        // placeholder dish row is inserted at this index and a blank row after it.
                        // The placeholder now matches this time, so the TimeID check just below
                        // fills it from the same dish in this iteration. The blank row is taken by
                        // the next dish on the next iteration, or is reset as an empty slot.
                        if (add < objItemMenuDataList.Count
                            && Convert.ToInt32(localItemTable.Rows[row]["TimeID"]) > timeID)
                        {
                            DataRow dr = localItemTable.NewRow();
                            dr["TimeID"] = timeID;
                            dr["TimeName"] = TimeName;
                            dr["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(localItemTable, timeID);
                            // The placeholder's name, IDs and recipe are overwritten a few steps
                            // later in the same iteration, with allergy marking and the
                            // registration mark added.
                            dr["MenuName"] = Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Name);

                            dr["Registartion"] = "";
                            dr["EditStatus"] = 0;
                            dr["MealMenuDataID"] = 0;
                            dr["MealMenuMasterID"] = objItemMenuDataList[add].MealMenuMasterID;
                            dr["ItemMenuDataID"] = Convert.ToInt32(objItemMenuDataList[add].ItemMenuID);
                            dr["ItemRecipe"] = Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Recipe);
                            localItemTable.Rows.InsertAt(dr, row);

                            dr = localItemTable.NewRow();
                            dr["TimeID"] = timeID;
                            dr["TimeName"] = TimeName;
                            dr["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(localItemTable, timeID);
                            dr["MenuName"] = "";
                            dr["Registartion"] = "";
                            dr["EditStatus"] = 1;
                            dr["MealMenuDataID"] = 0;
                            dr["MealMenuMasterID"] = 0;
                            dr["ItemMenuDataID"] = 0;
                            dr["ItemRecipe"] = "";
                            localItemTable.Rows.InsertAt(dr, row + 1);
                        }

                        // Rows of the selected time are either overwritten with the next dish or
                        // reset to an empty editable slot.
                        if (Convert.ToInt32(localItemTable.Rows[row]["TimeID"]) == timeID)
                        {
                            // The meal master is fetched again for every matching row, using the
                            // ID from the last MealMenuMasterID assignment. A direct assignment to
                            // ItemMenuDataList therefore uses whatever ID was stored before.
                            OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();
                            objOneMealMenuMaster = OneMealMenuMasterManager.GetItem(GroupCode, oneMealMenuMasterID);
                            // TimeID 1 to 4 each set their own service count flag and photo
                            // properties. Any other TimeID rewrites the rows without setting any
                            // of them.
                            switch (Convert.ToInt32(localItemTable.Rows[row]["TimeID"]))
                            {
                                case 1:
                                    FoodMenuPlannerDayService.IsBCount = true;
                                    PhotoIdBreakFast = objOneMealMenuMaster.PhotoId;
                                    ImageBreakFast = objOneMealMenuMaster.ImageFileName;
                                    break;
                                case 2:
                                    FoodMenuPlannerDayService.IsLCount = true;
                                    PhotoIdLunch = objOneMealMenuMaster.PhotoId;
                                    ImageLunch = objOneMealMenuMaster.ImageFileName;
                                    break;
                                case 3:
                                    FoodMenuPlannerDayService.IsDCount = true;
                                    PhotoIdDinner = objOneMealMenuMaster.PhotoId;
                                    ImageDinner = objOneMealMenuMaster.ImageFileName;
                                    break;
                                case 4:
                                    FoodMenuPlannerDayService.IsSCount = true;
                                    PhotoIdSnacks = objOneMealMenuMaster.PhotoId;
                                    ImageSnacks = objOneMealMenuMaster.ImageFileName;
                                    break;
                            }

                            // Dishes still remain, so this row takes the dish at index add.
                            if (add < objItemMenuDataList.Count)
                            {
                                editFlag = true;
                                int oneItemMenuMasterID = Convert.ToInt32(localItemTable.Rows[row]["OneItemMenuMasterID"]);

                                localItemTable.Rows[row]["TimeID"] = timeID;
                                localItemTable.Rows[row]["TimeName"] = TimeName;
                                localItemTable.Rows[row]["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                                // The row's MenuName is built by SetNameAllergy from the dish's
                                // Allergy value and its name.
                                localItemTable.Rows[row]["MenuName"] = SetNameAllergy(objItemMenuDataList[add].OneItemMenuMasterItem.Allergy, Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Name));
                                // Dishes with DisplayFlag set get the ITEM_MENU_NAME_DOT marker in
                                // Registartion; all others get an empty string.
                                if (objItemMenuDataList[add].OneItemMenuMasterItem.DisplayFlag)
                                {
                                    localItemTable.Rows[row]["Registartion"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                                }
                                else
                                {
                                    localItemTable.Rows[row]["Registartion"] = "";
                                }

                                localItemTable.Rows[row]["EditStatus"] = 0;
                                localItemTable.Rows[row]["MealMenuDataID"] = 0;
                                localItemTable.Rows[row]["MealMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].MealMenuMasterID);
                                localItemTable.Rows[row]["ItemMenuDataID"] = Convert.ToInt32(objItemMenuDataList[add].ItemMenuID);
                                localItemTable.Rows[row]["ItemRecipe"] = Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Recipe);

                                List<OneItemMenuMeterialMaster> objItemMaterialMasterList = new List<OneItemMenuMeterialMaster>();
                                // Loads the dish's ingredient list from its item-menu master ID.
                                // The ingredient rows are built from this list.
                                objItemMaterialMasterList = OneItemMenuMeterialMasterManager.GetListDetail(GroupCode, Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID));

                                // Each dish opens with a header row in the ingredient table. Its
                                // FoodNumber is ITEM_MENU_NAME_STAR and its FoodName is the plain
                                // dish name, without allergy marking.
                                DataRow drItem = dsItemMenuGridView.NewRow();
                                drItem["TimeID"] = timeID;
                                drItem["OneItemMenuMaterialMasterID"] = 0;
                                drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                                drItem["Order"] = 0;
                                drItem["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                                drItem["FoodName"] = Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Name);
                                drItem["QuantityConsumed"] = "";
                                drItem["StandardQty"] = "";
                                drItem["StandardUnit"] = "";
                                drItem["Parenthesis"] = "";
                                drItem["GroupName"] = "";
                                drItem["EditStatus"] = 0;
                                drItem["ItemMenuID"] = 0;
                                drItem["FoodId"] = 0;
                                drItem["DispUnit"] = "";
                                drItem["PerUnit"] = "";
                                dsItemMenuGridView.Rows.Add(drItem);

                                // Adds one row per ingredient, linked to the dish through
                                // OneItemMenuMasterID. Each row carries the quantity as a double,
                                // the dish's ItemMenuID, and a FoodId looked up from the food
                                // number.
                                for (int i = 0; i < objItemMaterialMasterList.Count; i++)
                                {
                                    drItem = dsItemMenuGridView.NewRow();
                                    drItem["TimeID"] = timeID;
                                    drItem["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objItemMaterialMasterList[i].OneItemMenuMaterialMasterID);
                                    drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                                    drItem["Order"] = 0;
                                    drItem["FoodNumber"] = Convert.ToString(objItemMaterialMasterList[i].FoodNumber);
                                    drItem["FoodName"] = SetNameAllergy(objItemMaterialMasterList[i].Allergy, Convert.ToString(objItemMaterialMasterList[i].IngredientName));
                                    drItem["QuantityConsumed"] = Convert.ToDouble(objItemMaterialMasterList[i].QuantityConsumed);
                                    drItem["StandardQty"] = "";
                                    drItem["StandardUnit"] = "";
                                    drItem["Parenthesis"] = Convert.ToString(objItemMaterialMasterList[i].Parenthesis);
                                    drItem["GroupName"] = Convert.ToString(objItemMaterialMasterList[i].GroupName);
                                    drItem["EditStatus"] = 0;
                                    drItem["ItemMenuID"] = Convert.ToInt32(objItemMenuDataList[add].ItemMenuID);
                                    drItem["FoodId"] = FoodIngredientManager.GetFoodId(objItemMaterialMasterList[i].FoodNumber);
                                    drItem["DispUnit"] = "";
                                    drItem["PerUnit"] = "";
                                    dsItemMenuGridView.Rows.Add(drItem);
                                }

                                // Each dish ends with one blank editable ingredient row
                                // (EditStatus 1).
                                drItem = dsItemMenuGridView.NewRow();
                                drItem["TimeID"] = timeID;
                                drItem["OneItemMenuMaterialMasterID"] = 0;
                                drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                                drItem["Order"] = 0;
                                drItem["FoodNumber"] = "";
                                drItem["FoodName"] = "";
                                drItem["QuantityConsumed"] = "";
                                drItem["StandardQty"] = "";
                                drItem["StandardUnit"] = "";
                                drItem["Parenthesis"] = "";
                                drItem["GroupName"] = "";
                                drItem["EditStatus"] = 1;
                                drItem["ItemMenuID"] = 0;
                                drItem["FoodId"] = 0;
                                drItem["DispUnit"] = "";
                                drItem["PerUnit"] = "";
                                dsItemMenuGridView.Rows.Add(drItem);

                                // Moves to the next dish only after a row has been filled.
                                add++;
                            }
                            else
                            {
                                // No dishes are left, so this leftover row becomes an empty
                                // editable slot with a fresh ID from GetNewItemMenuID.
                                localItemTable.Rows[row]["TimeID"] = timeID;
                                localItemTable.Rows[row]["TimeName"] = TimeName;
                                localItemTable.Rows[row]["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(localItemTable, timeID);
                                localItemTable.Rows[row]["MenuName"] = "";
                                localItemTable.Rows[row]["Registartion"] = "";
                                localItemTable.Rows[row]["EditStatus"] = 1;
                                localItemTable.Rows[row]["MealMenuDataID"] = 0;
                                localItemTable.Rows[row]["MealMenuMasterID"] = 0;
                                localItemTable.Rows[row]["ItemMenuDataID"] = 0;
                                localItemTable.Rows[row]["ItemRecipe"] = "";

                                // The empty slot gets two blank editable ingredient rows, both
                                // carrying the slot's new OneItemMenuMasterID.
                                DataRow drItem = dsItemMenuGridView.NewRow();
                                drItem["TimeID"] = timeID;
                                drItem["OneItemMenuMaterialMasterID"] = 0;
                                drItem["OneItemMenuMasterID"] = localItemTable.Rows[row]["OneItemMenuMasterID"];
                                drItem["Order"] = 0;
                                drItem["FoodNumber"] = "";
                                drItem["FoodName"] = "";
                                drItem["QuantityConsumed"] = "";
                                drItem["StandardQty"] = "";
                                drItem["StandardUnit"] = "";
                                drItem["Parenthesis"] = "";
                                drItem["GroupName"] = "";
                                drItem["EditStatus"] = 1;
                                drItem["ItemMenuID"] = 0;
                                drItem["FoodId"] = 0;
                                drItem["DispUnit"] = "";
                                drItem["PerUnit"] = "";
                                dsItemMenuGridView.Rows.Add(drItem);

                                drItem = dsItemMenuGridView.NewRow();
                                drItem["TimeID"] = timeID;
                                drItem["OneItemMenuMaterialMasterID"] = 0;
                                drItem["OneItemMenuMasterID"] = localItemTable.Rows[row]["OneItemMenuMasterID"];
                                drItem["Order"] = 0;
                                drItem["FoodNumber"] = "";
                                drItem["FoodName"] = "";
                                drItem["QuantityConsumed"] = "";
                                drItem["StandardQty"] = "";
                                drItem["StandardUnit"] = "";
                                drItem["Parenthesis"] = "";
                                drItem["GroupName"] = "";
                                drItem["EditStatus"] = 1;
                                drItem["ItemMenuID"] = 0;
                                drItem["FoodId"] = 0;
                                drItem["DispUnit"] = "";
                                drItem["PerUnit"] = "";
                                dsItemMenuGridView.Rows.Add(drItem);
                            }
                        }

                        // When the pass leaves this time's rows right after a named dish, it
                        // inserts one trailing blank slot. editFlag is only true after a dish has
                        // been written at an earlier index, so row - 1 is at least 0 here. For
                        // example, with one breakfast row, three dishes and lunch rows after it,
                        // breakfast ends up as the three dishes followed by this blank row.
                        if (Convert.ToInt32(localItemTable.Rows[row]["TimeID"]) != timeID
                          && editFlag
                          && localItemTable.Rows[row - 1]["MenuName"] != null
                          && localItemTable.Rows[row - 1]["MenuName"].ToString().Trim().Length != 0
                          && Convert.ToInt32(localItemTable.Rows[row - 1]["TimeID"]) == timeID)
                        {
                            DataRow dr = localItemTable.NewRow();
                            dr["TimeID"] = timeID;
                            dr["TimeName"] = TimeName;
                            dr["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(localItemTable, timeID);
                            dr["MenuName"] = "";
                            dr["Registartion"] = "";
                            dr["EditStatus"] = 1;
                            dr["MealMenuDataID"] = 0;
                            dr["MealMenuMasterID"] = 0;
                            dr["ItemMenuDataID"] = 0;
                            dr["ItemRecipe"] = "";
                            // Inserting at this index pushes the later time's row down one place,
                            // so the next iteration visits it again. Resetting editFlag then keeps
                            // the blank slot from being added twice.
                            localItemTable.Rows.InsertAt(dr, row);

                            DataRow drItem = dsItemMenuGridView.NewRow();
                            drItem["TimeID"] = timeID;
                            drItem["OneItemMenuMaterialMasterID"] = 0;
                            drItem["OneItemMenuMasterID"] = dr["OneItemMenuMasterID"];
                            drItem["Order"] = 0;
                            drItem["FoodNumber"] = "";
                            drItem["FoodName"] = "";
                            drItem["QuantityConsumed"] = "";
                            drItem["StandardQty"] = "";
                            drItem["StandardUnit"] = "";
                            drItem["Parenthesis"] = "";
                            drItem["GroupName"] = "";
                            drItem["EditStatus"] = 1;
                            drItem["ItemMenuID"] = 0;
                            drItem["FoodId"] = 0;
                            drItem["DispUnit"] = "";
                            drItem["PerUnit"] = "";
                            dsItemMenuGridView.Rows.Add(drItem);

                            drItem = dsItemMenuGridView.NewRow();
                            drItem["TimeID"] = timeID;
                            drItem["OneItemMenuMaterialMasterID"] = 0;
                            drItem["OneItemMenuMasterID"] = dr["OneItemMenuMasterID"];
                            drItem["Order"] = 0;
                            drItem["FoodNumber"] = "";
                            drItem["FoodName"] = "";
                            drItem["QuantityConsumed"] = "";
                            drItem["StandardQty"] = "";
                            drItem["StandardUnit"] = "";
                            drItem["Parenthesis"] = "";
                            drItem["GroupName"] = "";
                            drItem["EditStatus"] = 1;
                            drItem["ItemMenuID"] = 0;
                            drItem["FoodId"] = 0;
                            drItem["DispUnit"] = "";
                            drItem["PerUnit"] = "";
                            dsItemMenuGridView.Rows.Add(drItem);

                            editFlag = false;
                        }
                    }

                    // Dishes still left when the pass ends are appended to table 0. This happens
                    // only if a dish was already written in the pass and no trailing blank slot
                    // followed it.
                    if (add < objItemMenuDataList.Count
                        && editFlag)
                    {
                        // Each appended dish gets the same rows as an in-place dish: a menu row, a
                        // header row, one row per ingredient and one blank ingredient row.
                        for (; add < objItemMenuDataList.Count; add++)
                        {
                            DataRow dr = localItemTable.NewRow();
                            editFlag = true;
                            int oneItemMenuMasterID = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                            dr["TimeID"] = timeID;
                            dr["TimeName"] = TimeName;
                            dr["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                            dr["MenuName"] = SetNameAllergy(objItemMenuDataList[add].OneItemMenuMasterItem.Allergy, Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Name));
                            if (objItemMenuDataList[add].OneItemMenuMasterItem.DisplayFlag)
                            {
                                dr["Registartion"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                            }
                            else
                            {
                                dr["Registartion"] = "";
                            }

                            dr["EditStatus"] = 0;
                            dr["MealMenuDataID"] = 0;
                            dr["MealMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].MealMenuMasterID);
                            dr["ItemMenuDataID"] = Convert.ToInt32(objItemMenuDataList[add].ItemMenuID);
                            dr["ItemRecipe"] = Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Recipe);
                            // Rows.Add puts the dish at the very end of table 0, after any rows
                            // the pass never reached.
                            localItemTable.Rows.Add(dr);

                            List<OneItemMenuMeterialMaster> objItemMaterialMasterList = new List<OneItemMenuMeterialMaster>();
                            objItemMaterialMasterList = OneItemMenuMeterialMasterManager.GetListDetail(GroupCode, Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID));

                            DataRow drItem = dsItemMenuGridView.NewRow();
                            drItem["TimeID"] = timeID;
                            drItem["OneItemMenuMaterialMasterID"] = 0;
                            drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                            drItem["Order"] = 0;
                            drItem["FoodNumber"] = FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR;
                            // Unlike the header row of the in-place branch, this header's FoodName
                            // goes through SetNameAllergy.
                            drItem["FoodName"] = SetNameAllergy(objItemMenuDataList[add].OneItemMenuMasterItem.Allergy, Convert.ToString(objItemMenuDataList[add].OneItemMenuMasterItem.Name));
                            drItem["QuantityConsumed"] = "";
                            drItem["StandardQty"] = "";
                            drItem["StandardUnit"] = "";
                            drItem["Parenthesis"] = "";
                            drItem["GroupName"] = "";
                            drItem["EditStatus"] = 0;
                            drItem["ItemMenuID"] = 0;
                            drItem["FoodId"] = 0;
                            drItem["DispUnit"] = "";
                            drItem["PerUnit"] = "";
                            dsItemMenuGridView.Rows.Add(drItem);

                            for (int i = 0; i < objItemMaterialMasterList.Count; i++)
                            {
                                drItem = dsItemMenuGridView.NewRow();
                                drItem["TimeID"] = timeID;
                                drItem["OneItemMenuMaterialMasterID"] = Convert.ToInt32(objItemMaterialMasterList[i].OneItemMenuMaterialMasterID);
                                drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                                drItem["Order"] = 0;
                                drItem["FoodNumber"] = Convert.ToString(objItemMaterialMasterList[i].FoodNumber);
                                // As in the in-place branch above, appended rows pass the names
                                // through SetNameAllergy. Ingredients added here are shown
                                // with allergy marking.
                                drItem["FoodName"] = SetNameAllergy(objItemMaterialMasterList[i].Allergy, Convert.ToString(objItemMaterialMasterList[i].IngredientName));
                                drItem["QuantityConsumed"] = Convert.ToDouble(objItemMaterialMasterList[i].QuantityConsumed);
                                drItem["StandardQty"] = "";
                                drItem["StandardUnit"] = "";
                                drItem["Parenthesis"] = Convert.ToString(objItemMaterialMasterList[i].Parenthesis);
                                drItem["GroupName"] = Convert.ToString(objItemMaterialMasterList[i].GroupName);
                                drItem["EditStatus"] = 0;
                                drItem["ItemMenuID"] = Convert.ToInt32(objItemMenuDataList[add].ItemMenuID);
                                drItem["FoodId"] = FoodIngredientManager.GetFoodId(objItemMaterialMasterList[i].FoodNumber);
                                drItem["DispUnit"] = "";
                                drItem["PerUnit"] = "";
                                dsItemMenuGridView.Rows.Add(drItem);
                            }

                            drItem = dsItemMenuGridView.NewRow();
                            drItem["TimeID"] = timeID;
                            drItem["OneItemMenuMaterialMasterID"] = 0;
                            drItem["OneItemMenuMasterID"] = Convert.ToInt32(objItemMenuDataList[add].OneItemMenuMasterID);
                            drItem["Order"] = 0;
                            drItem["FoodNumber"] = "";
                            drItem["FoodName"] = "";
                            drItem["QuantityConsumed"] = "";
                            drItem["StandardQty"] = "";
                            drItem["StandardUnit"] = "";
                            drItem["Parenthesis"] = "";
                            drItem["GroupName"] = "";
                            drItem["EditStatus"] = 1;
                            drItem["ItemMenuID"] = 0;
                            drItem["FoodId"] = 0;
                            drItem["DispUnit"] = "";
                            drItem["PerUnit"] = "";
                            dsItemMenuGridView.Rows.Add(drItem);
                        }
                    }

                    // For snacks, a blank editable slot with two blank ingredient rows is appended
                    // whenever the last row of table 0 has a TimeID. This reads the last row, so
                    // table 0 must hold at least one row.
                    if (timeID == 4
                      && localItemTable.Rows[localItemTable.Rows.Count - 1]["TimeID"] != null
                      && localItemTable.Rows[localItemTable.Rows.Count - 1]["TimeID"].ToString() != ""
                      )
                    {
                        DataRow dr = localItemTable.NewRow();
                        dr["TimeID"] = timeID;
                        dr["TimeName"] = TimeName;
                        dr["OneItemMenuMasterID"] = FoodMenuPlannerDayService.GetNewItemMenuID(localItemTable, timeID);
                        dr["MenuName"] = "";
                        dr["Registartion"] = "";
                        dr["EditStatus"] = 1;
                        dr["MealMenuDataID"] = 0;
                        dr["MealMenuMasterID"] = 0;
                        dr["ItemMenuDataID"] = 0;
                        dr["ItemRecipe"] = "";
                        localItemTable.Rows.Add(dr);

                        DataRow drItem = dsItemMenuGridView.NewRow();
                        drItem["TimeID"] = timeID;
                        drItem["OneItemMenuMaterialMasterID"] = 0;
                        drItem["OneItemMenuMasterID"] = dr["OneItemMenuMasterID"];
                        drItem["Order"] = 0;
                        drItem["FoodNumber"] = "";
                        drItem["FoodName"] = "";
                        drItem["QuantityConsumed"] = "";
                        drItem["StandardQty"] = "";
                        drItem["StandardUnit"] = "";
                        drItem["Parenthesis"] = "";
                        drItem["GroupName"] = "";
                        drItem["EditStatus"] = 1;
                        drItem["ItemMenuID"] = 0;
                        drItem["FoodId"] = 0;
                        drItem["DispUnit"] = "";
                        drItem["PerUnit"] = "";
                        dsItemMenuGridView.Rows.Add(drItem);

                        drItem = dsItemMenuGridView.NewRow();
                        drItem["TimeID"] = timeID;
                        drItem["OneItemMenuMaterialMasterID"] = 0;
                        drItem["OneItemMenuMasterID"] = dr["OneItemMenuMasterID"];
                        drItem["Order"] = 0;
                        drItem["FoodNumber"] = "";
                        drItem["FoodName"] = "";
                        drItem["QuantityConsumed"] = "";
                        drItem["StandardQty"] = "";
                        drItem["StandardUnit"] = "";
                        drItem["Parenthesis"] = "";
                        drItem["GroupName"] = "";
                        drItem["EditStatus"] = 1;
                        drItem["ItemMenuID"] = 0;
                        drItem["FoodId"] = 0;
                        drItem["DispUnit"] = "";
                        drItem["PerUnit"] = "";
                        dsItemMenuGridView.Rows.Add(drItem);
                    }

                    if (localItemTable != null)
                    {
                        // Blank rows are removed before the final commit, so that removal is
                        // committed together with the inserts and edits.
                        FoodMenuPlannerDayService.RemoveBlankRows(localItemTable, 0);
                        // Commits all inserts and edits so that every row of table 0 is unchanged
                        // before rebinding.
                        localItemTable.AcceptChanges();

                        // The grid is rebound to the rewritten table, and GridMenuSettings is
                        // applied again after rebinding.
                        grdMenuList.DataSource = localItemTable;

                        GridMenuSettings();

                        // Keeps the saved row index from going past the last index of the rebuilt
                        // table.
                        if (currentRow > localItemTable.Rows.Count - 1)
                        {
                            currentRow = localItemTable.Rows.Count - 1;
                        }

                        // The food grid shows only the rebuilt ingredient table of this time.
                        FoodMenuPlannerDayService.FillItemGrid(grdFoodList, dsItemMenuGridView, timeID);
                        GridFoodListSettings();

                        // The menu grid's click handler is run directly with a null sender, so it
                        // must not depend on the sender.
                        grdMenuList_Click(null, EventArgs.Empty);

                        // Totals are computed from the newly filled food grid.
                        GetTotalSum(grdFoodList);

                        // Each event is raised only when it has subscribers and its material list
                        // is not null.
                        if (GridItemSelected != null)
                        {
                            // Grid row minus 1 gives the table row, so grid row 3 reads table row
                            // 2. A saved grid row of 0 would give index -1, which the
                            // MealMenuMasterID setter's row check avoids.
                            int editStatus = Convert.ToInt32(localItemTable.Rows[currentRow - 1]["EditStatus"]);
                            int oneItemMenuMasterID = Convert.ToInt32(localItemTable.Rows[currentRow - 1]["OneItemMenuMasterID"]);
                            List<OneItemMenuMeterialMaster> dt = ItemMaterialMasterMeal(GroupCode, oneItemMenuMasterID, editStatus, timeID);
                            if (dt != null)
                            {
                                GridItemSelected(dt);
                            }
                        }

                        if (GridMealSelected != null)
                        {
                            // Sends the material list of the whole rebuilt time to
                            // GridMealSelected.
                            List<OneItemMenuMeterialMaster> dt = ItemMaterialMasterTime(timeID);
                            if (dt != null)
                            {
                                GridMealSelected(dt);
                            }
                        }

                        if (GridDaySelected != null)
                        {
                            // Sends the material list of the whole day, together with the current
                            // day-menu ID, to GridDaySelected.
                            List<OneItemMenuMeterialMaster> dt = ItemMaterialMasterDay();
                            if (dt != null)
                            {
                                GridDaySelected(dt, oneDayMenuId);
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
