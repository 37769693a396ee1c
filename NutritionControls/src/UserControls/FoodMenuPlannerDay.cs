/*
 * Turns the day planner's two grids into a save hierarchy, and places a picked food into the
 * ingredient rows of the selected dish. MakeSaveData walks the menu grid's rows in order and
 * builds one meal per TimeID, one item per named dish row, and the item's ingredients from the
 * DataSet table whose index equals that TimeID. The FoodId setter writes into that same per-time
 * table, rebinds the food grid and renumbers item IDs, so anything it inserts is what MakeSaveData
 * later collects. The "◆" allergy prefix added on insert is removed again when ingredients are
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using GrapeCity.Win.Input.Interop;

using NutritionService;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionControls.UserControlClasses;

namespace NutritionControls.UserControls {
    public partial class FoodMenuPlannerDay : UserControl {

        /// <summary>
        /// Fills the day, meal, item and ingredient levels of oneDayMenuData from the controls and
        /// from the per-time tables in ds. It returns -2 after showing message I2007 when a dish
        /// has no usable ingredient. By then oneDayMenuData has already been partly filled.
        /// Otherwise it returns the number of TimeID groups whose dishes reached at least one
        /// filtered ingredient row. pGroupCode is passed only to the standard unit lookup.
        /// </summary>
        public int MakeSaveData(string pGroupCode, ref OneDayMenuData oneDayMenuData, string Remarks)
            {

            int weightchangeFlag = -1;

            int scrapFlag = -1;

            int tSelect;

            // Maps the combo index to two flags. Index 0 gives scrap 1 and weight change 2. Index
            // 1 gives 2/2, index 2 gives 1/1 and index 3 gives 2/1. Any index from 4 up gives 2/2.
            // With no selection the index is -1, which falls into the first branch and yields
            // scrap flag 0 with weight change 2.
            if (cboScrappageFlg.SelectedIndex < 2)
                {
                tSelect = cboScrappageFlg.SelectedIndex;
                scrapFlag = Convert.ToInt32(tSelect.ToString());
                scrapFlag++;
                weightchangeFlag = 2;
                }
            else if (cboScrappageFlg.SelectedIndex == 2)
                {
                scrapFlag = 1;
                weightchangeFlag = 1;
                }
            else if (cboScrappageFlg.SelectedIndex == 3)
                {
                scrapFlag = 2;
                weightchangeFlag = 1;
                }
            else
                {
                scrapFlag = 2;
                weightchangeFlag = 2;
                }

            // Food kind stays 0 when the combo has no selected value; otherwise the value's text
            // must parse as an integer.
            int foodKind = 0;
            if (cboFoodKind.SelectedValue != null)
                {
                foodKind = Convert.ToInt32(cboFoodKind.SelectedValue.ToString());
                }

            // An ID is copied only for an existing day menu. A new day menu leaves OneDayMenuID at
            // whatever oneDayMenuData already held.
            if (oneDayMenuId > 0)
                {
                oneDayMenuData.OneDayMenuID = Convert.ToInt32(oneDayMenuId);
                }
            oneDayMenuData.MenuDate = Convert.ToDateTime(dtMenuDate.Text);
            oneDayMenuData.FoodKindCode = foodKind;
            oneDayMenuData.MenuName = txtMenuName.Text;
            // Furigana receives the same text as the menu name, both here and on the meal and item
            // masters below.
            oneDayMenuData.Furigana = txtMenuName.Text;
            oneDayMenuData.ScrappageFlag = Convert.ToByte(scrapFlag);
            oneDayMenuData.WeightchangeFlag = weightchangeFlag;
            oneDayMenuData.Remarks = Remarks;
            oneDayMenuData.AminolebanEN = 0;
            // Convert.ToInt32 throws a FormatException if the persons combo holds non-numeric
            // text, and the save stops there.
            oneDayMenuData.NoOfPersons = Convert.ToInt32(cboNoOfPersons.Text);

            List<OneMealMenuData> oneMealMenuDataList = null;

            List<OneItemMenuData> oneItemMenuDataList = null;

            List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList = null;

            OneMealMenuData oneMealMenuData = null;

            OneMealMenuMaster oneMealMenuMaster = null;

            OneItemMenuData oneItemMenuData = null;

            OneItemMenuMaster oneItemMenuMaster = null;

            // The menu grid must be bound to a DataTable; its rows are read in display order,
            // grouped by TimeID.
            DataTable dataTable = (DataTable)grdMenuList.DataSource;

            // timeId is the TimeID of the meal being built, and 0 means none yet. countedTimeId
            // only drives the tableCount tally inside the ingredient loop.
            int timeId = 0;
            int countedTimeId = 0;

            // orderCountItem numbers the dishes within one meal from 1. It restarts at each new
            // TimeID and advances only after a dish's ingredients are accepted.
            int orderCountItem = 1;
            int tableCount = 0;

            oneMealMenuDataList = new List<OneMealMenuData>();
            oneItemMenuDataList = new List<OneItemMenuData>();

            // Rows sharing a TimeID must be adjacent. A TimeID that reappears after another would
            // start a second meal with the same time zone.
            foreach (DataRow dataRow in dataTable.Rows)
                {

                // A missing or blank TimeID ends the whole scan, so any rows after it are not
                // saved.
                if (dataRow["TimeID"] == null)
                    {
                    break;
                    }

                if (dataRow["TimeID"].ToString() == "")
                    {
                    break;
                    }

                // A change of TimeID closes the previous meal and opens a new one.
                if (timeId != Convert.ToInt32(dataRow["TimeID"]))
                    {

                    orderCountItem = 1;

                    // Hands the growing meal list to the day. The same list object is assigned
                    // again after the loop, so later additions still reach the day.
                    if (oneMealMenuDataList != null)
                        {
                        if (oneMealMenuDataList.Count > 0)
                            {
                            oneDayMenuData.OneMealMenuDataList = oneMealMenuDataList;
                            }
                        }
                    // Attaches the dishes gathered so far to the previous meal's data and master,
                    // then starts a fresh list. When the list is empty the same list object is
                    // kept.
                    if (oneItemMenuDataList != null)
                        {
                        if (oneItemMenuDataList.Count > 0)
                            {
                            oneMealMenuData.ObjOneItemMenuDataList = oneItemMenuDataList;
                            oneMealMenuMaster.ObjOneItemMenuData = oneItemMenuDataList;
                            oneItemMenuDataList = new List<OneItemMenuData>();
                            }
                        }

                    // A new meal data and meal master are created for each TimeID group, and the
                    // master is attached to the data further down.
                    oneMealMenuData = new OneMealMenuData();

                    if (oneDayMenuId > 0)
                        {
                        oneMealMenuData.DayMenuDataID = Convert.ToInt32(oneDayMenuId);
                        }

                    oneMealMenuData.TimeZoneID = Convert.ToInt32(dataRow["TimeID"]);

                    // Database IDs are copied only when positive. Otherwise the property keeps its
                    // default.
                    if (Convert.ToInt32(dataRow["MealMenuDataID"]) > 0)
                        {
                        oneMealMenuData.MealMenuDataID = Convert.ToInt32(dataRow["MealMenuDataID"]);
                        }

                    oneMealMenuMaster = new OneMealMenuMaster();

                    if (Convert.ToInt32(dataRow["MealMenuMasterID"]) > 0)
                        {
                        oneMealMenuMaster.MealMenuMasterID = Convert.ToInt32(dataRow["MealMenuMasterID"]);
                        oneMealMenuData.MealMenuMasterID = Convert.ToInt32(dataRow["MealMenuMasterID"]);
                        }

                    oneMealMenuMaster.MenuDate = Convert.ToDateTime(dtMenuDate.Text);
                    oneMealMenuMaster.FoodKindCode = foodKind;
                    // The meal master's name is the day menu name followed by the row's time name,
                    // for example "Menu A" plus "Lunch" gives "Menu ALunch".
                    oneMealMenuMaster.MenuName = txtMenuName.Text + Convert.ToString(dataRow["TimeName"]);
                    oneMealMenuMaster.Furigana = txtMenuName.Text;
                    oneMealMenuMaster.ScrappageFlag = Convert.ToByte(scrapFlag);
                    oneMealMenuMaster.WeightchangeFlag = weightchangeFlag;
                    oneMealMenuMaster.Remarks = Remarks;

                    // TimeID 1 to 4 each use the image already chosen for that meal, if any.
                    // Otherwise they fall back to row TimeID-1 of ds table 5. For example, TimeID
                    // 3 with no chosen dinner image reads Rows[2]["ImageName"]. The check reads
                    // the lowercase field, while the assignment reads the matching property.
                    if (Convert.ToInt32(dataRow["TimeID"]) == 1)
                        {
                        if (imageBreakFast != "")
                            {
                            oneMealMenuMaster.ImageFileName = ImageBreakFast;
                            }
                        else
                            {
                            oneMealMenuMaster.ImageFileName = Convert.ToString(ds.Tables[5].Rows[0]["ImageName"]);
                            }

                        oneMealMenuMaster.PhotoId = PhotoIdBreakFast;
                        }
                    else if (Convert.ToInt32(dataRow["TimeID"]) == 2)
                        {
                        if (imageLunch != "")
                            {
                            oneMealMenuMaster.ImageFileName = ImageLunch;
                            }
                        else
                            {
                            oneMealMenuMaster.ImageFileName = Convert.ToString(ds.Tables[5].Rows[1]["ImageName"]);
                            }
                        oneMealMenuMaster.PhotoId = photoIdLunch;
                        }
                    else if (Convert.ToInt32(dataRow["TimeID"]) == 3)
                        {
                        if (imageDinner != "")
                            {
                            oneMealMenuMaster.ImageFileName = ImageDinner;
                            }
                        else
                            {
                            oneMealMenuMaster.ImageFileName = Convert.ToString(ds.Tables[5].Rows[2]["ImageName"]);
                            }

                        oneMealMenuMaster.PhotoId = photoIdDinner;
                        }
                    else if (Convert.ToInt32(dataRow["TimeID"]) == 4)
                        {
                        if (imageSnacks != "")
                            {
                            oneMealMenuMaster.ImageFileName = ImageSnacks;
                            }
                        else
                            {
                            oneMealMenuMaster.ImageFileName = Convert.ToString(ds.Tables[5].Rows[3]["ImageName"]);
                            }

                        oneMealMenuMaster.PhotoId = photoIdSnacks;
                        }

                    // A name containing the no-image marker is saved as empty. Any other name is
                    // saved relative to the image root, with the root text removed and the result
                    // trimmed.
                    if (oneMealMenuMaster.ImageFileName.IndexOf(PathService.NoImageName()) >= 0)
                        {
                        oneMealMenuMaster.ImageFileName = "";
                        }
                    else
                        {
                        oneMealMenuMaster.ImageFileName = oneMealMenuMaster.ImageFileName.Replace(
                                PathService.ImageRoot(), "").Trim();
                        }

                    // A meal master counts as registered only when its composed name contains the
                    // dot marker. Otherwise its ID is forced to -1, display is turned off and the
                    // registration text is cleared.
                    if (oneMealMenuMaster.MenuName.Contains(FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT))
                        {
                        oneMealMenuMaster.Displayflag = true;
                        oneMealMenuMaster.Registration = FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT;
                        }
                    else
                        {
                        oneMealMenuMaster.MealMenuMasterID = -1;
                        oneMealMenuMaster.Displayflag = false;
                        oneMealMenuMaster.Registration = "";
                        }

                    oneMealMenuData.ObjOneMealMenuMaster = oneMealMenuMaster;

                    oneMealMenuDataList.Add(oneMealMenuData);

                    // Records the current TimeID so that the following rows with the same TimeID
                    // add dishes to this meal instead of starting another.
                    timeId = Convert.ToInt32(dataRow["TimeID"]);

                    }

                // Only rows with a non-blank dish name produce an item. Blank rows within a meal
                // are skipped here, but they still take part in TimeID grouping above.
                if (Convert.ToString(dataRow["MenuName"]).Trim() != "")
                    {

                    oneItemMenuData = new OneItemMenuData();
                    oneItemMenuMaster = new OneItemMenuMaster();

                    // Existing IDs are kept only for unedited rows, where EditStatus is 0. An
                    // edited row is saved with ID 0 for both the item and its item master.
                    if (Convert.ToInt32(dataRow["ItemMenuDataID"]) > 0 && Convert.ToInt32(dataRow["EditStatus"]) == 0)
                        {
                        oneItemMenuData.ItemMenuID = Convert.ToInt32(dataRow["ItemMenuDataID"]);
                        }
                    else
                        {
                        oneItemMenuData.ItemMenuID = 0;
                        }

                    if (Convert.ToInt32(dataRow["MealMenuMasterID"]) > 0)
                        {
                        oneItemMenuData.MealMenuMasterID = Convert.ToInt32(dataRow["MealMenuMasterID"]);
                        }

                    oneItemMenuData.OrderNo = orderCountItem;

                    if (Convert.ToInt32(dataRow["OneItemMenuMasterID"]) > 0 && Convert.ToInt32(dataRow["EditStatus"]) == 0)
                        {
                        oneItemMenuData.OneItemMenuMasterID = Convert.ToInt32(dataRow["OneItemMenuMasterID"]);
                        }
                    else
                        {
                        oneItemMenuData.OneItemMenuMasterID = 0;
                        }

                    oneItemMenuMaster = new OneItemMenuMaster();

                    // The item master keeps the grid's master ID only when the row's registration
                    // column equals the dot marker. Otherwise it is 0, and the display flag below
                    // follows the same test.
                    if (Convert.ToString(dataRow["Registartion"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT)
                        {
                        oneItemMenuMaster.OneItemMasterID = Convert.ToInt32(dataRow["OneItemMenuMasterID"]);
                        }
                    else
                        {
                        oneItemMenuMaster.OneItemMasterID = 0;
                        }

                    // The dish name passes through GetNameAllergy before it is stored.
                    oneItemMenuMaster.Name = GetNameAllergy(Convert.ToString(dataRow["MenuName"]));
                    oneItemMenuMaster.Furigana = txtMenuName.Text;
                    oneItemMenuMaster.ScrapFlag = scrapFlag;
                    oneItemMenuMaster.WeightchangeFlag = weightchangeFlag;
                    oneItemMenuMaster.Remarks = Remarks;
                    oneItemMenuMaster.Recipe = Convert.ToString(dataRow["ItemRecipe"]);

                    if (Convert.ToString(dataRow["Registartion"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_DOT)
                        {
                        oneItemMenuMaster.DisplayFlag = true;
                        }
                    else
                        {
                        oneItemMenuMaster.DisplayFlag = false;
                        }

                    oneItemMenuData.OneItemMenuMasterItem = oneItemMenuMaster;

                    oneItemMenuDataList.Add(oneItemMenuData);

                    // Works on a copy of the time zone's table, so setting the row filter never
                    // changes ds or the bound food grid.
                    DataTable dtOneItemMenuMeterialMaster = ds.Tables[timeId].Copy();

                    DataView dv = dtOneItemMenuMeterialMaster.DefaultView;

                    // Selects the ingredient rows of this dish. For master ID 12, EditStatus 0 and
                    // TimeID 2, the filter reads "OneItemMenuMasterID = 12 AND EditStatus = 0 AND
                    // TimeID = 2".
                    string filter = "OneItemMenuMasterID = " +
                            Convert.ToInt32(dataRow["OneItemMenuMasterID"]) + " AND EditStatus = " +
                            Convert.ToInt32(dataRow["EditStatus"]) + " AND TimeID = " +
                            Convert.ToInt32(dataRow["TimeID"]) + "";

                    dv.RowFilter = filter;
                    // This tests the unfiltered copy. If the copy is empty it stays as it is;
                    // otherwise it is replaced by the filtered rows, which may be none.
                    if (dv.Table.Rows.Count > 0)
                        {
                        dtOneItemMenuMeterialMaster = dv.ToTable();
                        }
                    oneItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();

                    int orderCount = 1;

                    foreach (DataRow dataRow1 in dtOneItemMenuMeterialMaster.Rows)
                        {

                        // tableCount rises the first time a TimeID yields any ingredient row. A
                        // meal whose dishes match no rows therefore adds nothing to the return
                        // value.
                        if (Convert.ToInt32(dataRow["TimeID"]) != countedTimeId)
                            {
                            tableCount++;
                            countedTimeId = Convert.ToInt32(dataRow["TimeID"]);
                            }

                        // Rows with a blank food name and star separator rows are ignored. Only
                        // the remaining rows receive consecutive OrderNo values starting at 1.
                        if (Convert.ToString(dataRow1["FoodName"]).Trim() != "" &&
                                Convert.ToString(dataRow1["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {

                            string standardQuantity = "";
                            string standardUnit = "";

                            int standardUnitID = 0;

                            OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();

                            // A positive master ID is kept only for unedited rows and is otherwise
                            // reset to 0. A non-positive ID leaves the property at its default.
                            if (Convert.ToInt32(dataRow1["OneItemMenuMasterID"]) > 0)
                                {
                                if (Convert.ToInt32(dataRow1["EditStatus"]) == 0)
                                    {
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = Convert.ToInt32(dataRow1["OneItemMenuMasterID"]);
                                    }
                                else
                                    {
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = 0;
                                    }
                                }

                            oneItemMenuMeterialMaster.OrderNo = orderCount;
                            oneItemMenuMeterialMaster.FoodNumber = GetNameAllergy(dataRow1["FoodNumber"].ToString());
                            // Removes one leading "◆", the allergy prefix that the FoodId setter
                            // adds to new food names. For example, "◆Egg" is saved as "Egg".
                            if (dataRow1["FoodName"].ToString().Length > 0)
                                {
                                if (dataRow1["FoodName"].ToString().Substring(0, 1) != "◆")
                                    {
                                    oneItemMenuMeterialMaster.IngredientName = dataRow1["FoodName"].ToString();
                                    }
                                else
                                    {
                                    oneItemMenuMeterialMaster.IngredientName = dataRow1["FoodName"].ToString().Substring(1);
                                    }
                                }
                            else
                                {
                                oneItemMenuMeterialMaster.IngredientName = dataRow1["FoodName"].ToString();
                                }

                            // Quantity is 0 unless the cell holds text that NMService.IsNumeric
                            // accepts. The value is then passed through MathService.Round with 2
                            // digits.
                            double quantityConsumed = 0;
                            if (dataRow1["QuantityConsumed"] != null && NMService.IsNumeric(dataRow1["QuantityConsumed"].ToString()))
                                {
                                quantityConsumed = Convert.ToDouble(dataRow1["QuantityConsumed"]);
                                }

                            oneItemMenuMeterialMaster.QuantityConsumed = MathService.Round(quantityConsumed, 2);
                            if (dataRow1["StandardQty"] != null && dataRow1["StandardQty"].ToString().Trim().Length > 0)
                                {
                                standardQuantity = dataRow1["StandardQty"].ToString().Trim();
                                }
                            if (dataRow1["StandardUnit"] != null && dataRow1["StandardUnit"].ToString().Trim().Length > 0)
                                {
                                standardUnit = dataRow1["StandardUnit"].ToString().Trim();
                                }

                            // The standard unit ID is looked up from the group code together with
                            // the trimmed quantity and unit text. Both are empty strings when
                            // their cells are blank.
                            standardUnitID = StandardUnitManager.GetId(pGroupCode, standardQuantity.Trim(), standardUnit.Trim());
                            oneItemMenuMeterialMaster.StandardUnitID = standardUnitID;
                            oneItemMenuMeterialMaster.Parenthesis = dataRow1["Parenthesis"].ToString();
                            oneItemMenuMeterialMaster.GroupName = dataRow1["GroupName"].ToString();

                            oneItemMenuMeterialMasterList.Add(oneItemMenuMeterialMaster);
                            orderCount++;

                            }

                        }

                    // A dish with no ingredient left after filtering stops the whole save. The
                    // dish name is shown in message I2007 and the method returns -2.
                    if (oneItemMenuMeterialMasterList.Count == 0)
                        {

                        DisplayMessage.ShowDialogMessage(0, "I2007", MessageType.Stop, "\n" + oneItemMenuMaster.Name);

                        return -2;
                        }

                    // The same ingredient list is shared by the item data and its master.
                    oneItemMenuData.ObjOneItemMenuMeterialMasterList = oneItemMenuMeterialMasterList;
                    oneItemMenuMaster.ObjOneItemMenuMeterialMaster = oneItemMenuMeterialMasterList;

                    orderCountItem++;

                    }

                }

            // The loop only attaches a meal's dishes when the next TimeID begins, so the last meal
            // receives its dishes here.
            oneMealMenuData.ObjOneItemMenuDataList = oneItemMenuDataList;
            oneMealMenuMaster.ObjOneItemMenuData = oneItemMenuDataList;

            oneDayMenuData.OneMealMenuDataList = oneMealMenuDataList;

            return tableCount;
            }

        /// <summary>
        /// Setting the food ID from the food picker also inserts that food into the ingredient rows
        /// of the dish selected in the menu grid.
        /// </summary>
        public int FoodId {
            get {
                return foodId;
                }
            set {
                foodId = value;

                // Inserting happens only for a positive ID, a food grid column below 6 and a menu
                // grid row past row 0.
                if (foodId > 0 && grdFoodList.Col < 6 && grdMenuList.Row > 0)
                    {

                    int iTimeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
                    string strMenuName = Convert.ToString(grdMenuList.GetData(grdMenuList.Row, "MenuName"));
                    if (iTimeID > 0)
                        {
                        bool bHaveOneItem = false;
                        // Checks that the selected time zone has at least one named dish. The scan
                        // stops early at the first row with a larger TimeID, so it relies on menu
                        // rows being sorted by TimeID.
                        for (int i = 1; i < grdMenuList.Rows.Count; i++)
                            {
                            int iLoopTimeID = Convert.ToInt32(grdMenuList.GetData(i, "TimeID"));
                            if (iLoopTimeID == iTimeID)
                                {
                                if (Convert.ToString(grdMenuList.GetData(i, "MenuName")).Trim().Length == 0) continue;
                                else
                                    {
                                    bHaveOneItem = true;
                                    break;
                                    }
                                }
                            else if (iLoopTimeID > iTimeID)
                                break;
                            }

                        if (bHaveOneItem)
                            {
                            // dt is the same per-time table that MakeSaveData later copies and
                            // filters, so edits here are what gets saved.
                            DataTable dt = ds.Tables[iTimeID];
                            int rowInsert = 1;

                            // When no food row is selected, the last grid row is treated as the
                            // selected one.
                            if (grdFoodList.Row == -1)
                                {
                                grdFoodList.Row = grdFoodList.Rows.Count - 1;
                                }

                            string foodNumberForSelectedRow = "";
                            if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null)
                                {
                                foodNumberForSelectedRow = grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString();
                                }

                            // rowInsert is chosen from two facts: whether the selected food row
                            // has a food number, and whether the selected menu row has a dish
                            // name.
                            if (foodNumberForSelectedRow.Trim().Length == 0)
                                {// Selected food row is empty
                                if (strMenuName.Trim().Length == 0)
                                    {// Selected menu row is empty
                                    // With no dish selected, the food goes after the last filled
                                    // row. With 6 rows where rows 0 to 3 are filled, the backward
                                    // scan stops at row 3, so rowInsert becomes 4. If rows 1 to 5
                                    // are all blank, it stays Count-1.
                                    rowInsert = dt.Rows.Count - 1;
                                    for (int i = dt.Rows.Count - 1; i > 0; i--)
                                        {
                                        if (dt.Rows[i]["FoodNumber"].ToString().Trim().Length != 0)
                                            {
                                            rowInsert = i + 1;

                                            break;
                                            }
                                        }
                                    }
                                else
                                    {
                                    // Moves the food grid selection up to the nearest star
                                    // separator at or above it. Then the first blank table row
                                    // from that grid row number onward becomes the target. If none
                                    // is found, the value set just above is used.
                                    rowInsert = grdFoodList.Row - 1;

                                    for (int i = grdFoodList.Row; i >= 0; i--)
                                        {

                                        string foodNumber = "";
                                        if (grdFoodList.GetData(i, "FoodNumber") != null)
                                            {
                                            foodNumber = grdFoodList.GetData(i, "FoodNumber").ToString();
                                            }

                                        if (foodNumber.ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                            {

                                            grdFoodList.Row = i;

                                            break;
                                            }

                                        }

                                    for (int i = grdFoodList.Row; i < dt.Rows.Count; i++)
                                        {

                                        if (dt.Rows[i]["FoodNumber"].ToString().Trim().Length == 0)
                                            {

                                            rowInsert = i;

                                            break;

                                            }
                                        }

                                    }
                                }
                            else
                                {// Selected food row is not empty
                                if (strMenuName.Trim().Length == 0)
                                    {// Selected menu row is empty
                                    rowInsert = dt.Rows.Count - 1;
                                    for (int i = dt.Rows.Count - 1; i > 0; i--)
                                        {
                                        if (dt.Rows[i]["FoodNumber"].ToString().Trim().Length != 0)
                                            {
                                            rowInsert = i + 1;

                                            break;
                                            }
                                        }
                                    }
                                else
                                    {
                                    // For a filled food row under a named dish, the target is the
                                    // first blank table row that carries the selected dish's
                                    // OneItemMenuMasterID. If no row matches, rowInsert keeps its
                                    // initial value of 1.
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                        if (dt.Rows[i]["FoodNumber"].ToString().Trim().Length == 0 &&
                                            Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID")) == Convert.ToInt32(dt.Rows[i]["OneItemMenuMasterID"]))
                                            {
                                            rowInsert = i;

                                            break;
                                            }
                                        }
                                    }
                                }

                            int RowInsert = rowInsert;

                            FoodIngredient objAlimentIngredient;
                            objAlimentIngredient = FoodIngredientManager.GetItem(foodId);

                            // The "◆" prefix marks allergens only while the allergen option is on.
                            // MakeSaveData strips it again when ingredients are saved.
                            if (objAlimentIngredient.Allergy > 0 && OptionService.blOption[(int)OptionType.Allergens])
                                {
                                objAlimentIngredient.FoodName = "◆" + objAlimentIngredient.FoodName;
                                }
                            else
                                {
                                objAlimentIngredient.FoodName = objAlimentIngredient.FoodName;
                                }

                            // The material master ID is read from the food grid at the grid row
                            // numbered rowInsert.
                            int OneItemMenuMeterialMasterID = Convert.ToInt32(grdFoodList.GetData(RowInsert, "OneItemMenuMaterialMasterID"));

                            RowInsert = grdMenuList.Row;

                            strMenuName = Convert.ToString(grdMenuList.GetData(RowInsert, "MenuName"));

                            int OneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(RowInsert, "OneItemMenuMasterID"));

                            // Walks up from the selected menu row to the nearest row with a dish
                            // name, whose item master ID the new food row will carry. The walk
                            // stops once row 0 has been read.
                            while (strMenuName.Trim().Length == 0)
                                {

                                if (RowInsert < 1)
                                    {
                                    break;
                                    }

                                RowInsert--;
                                strMenuName = Convert.ToString(grdMenuList.GetData(RowInsert, "MenuName"));
                                OneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(RowInsert, "OneItemMenuMasterID"));

                                }

                            RowInsert = rowInsert;

                            // Inside the table there are three cases. A blank target row is filled
                            // in place, and a star separator gets the new row inserted before it.
                            // Any other filled row is left unchanged, and RowInsert does not
                            // advance.
                            if (RowInsert < dt.Rows.Count)
                                { // Replace

                                // Fills the blank row with the food: quantity 0, empty unit and
                                // group texts, ItemMenuID 0, and the selected menu row's
                                // EditStatus.
                                if (Convert.ToString(dt.Rows[RowInsert]["FoodNumber"]).Trim() == "")
                                    {
                                    dt.Rows[RowInsert]["TimeID"] = iTimeID;
                                    dt.Rows[RowInsert]["OneItemMenuMaterialMasterID"] = OneItemMenuMeterialMasterID;
                                    dt.Rows[RowInsert]["OneItemMenuMasterID"] = OneItemMenuMasterID;
                                    dt.Rows[RowInsert]["Order"] = 0;

                                    dt.Rows[RowInsert]["FoodNumber"] = objAlimentIngredient.FoodNumber;
                                    dt.Rows[RowInsert]["FoodName"] = objAlimentIngredient.FoodName;
                                    dt.Rows[RowInsert]["QuantityConsumed"] = 0;
                                    dt.Rows[RowInsert]["StandardQty"] = "";
                                    dt.Rows[RowInsert]["StandardUnit"] = "";
                                    dt.Rows[RowInsert]["Parenthesis"] = "";
                                    dt.Rows[RowInsert]["GroupName"] = "";

                                    dt.Rows[RowInsert]["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                    dt.Rows[RowInsert]["ItemMenuID"] = 0;
                                    dt.Rows[RowInsert]["FoodId"] = foodId;
                                    dt.Rows[RowInsert]["DispUnit"] = "";
                                    dt.Rows[RowInsert]["PerUnit"] = "";

                                    RowInsert++;
                                    }
                                else if (Convert.ToString(dt.Rows[RowInsert]["FoodNumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                                    {

                                    // Inserting before the star keeps the separator after the
                                    // dish's last ingredient.
                                    DataRow xrow = dt.NewRow();

                                    xrow["TimeID"] = iTimeID;
                                    xrow["OneItemMenuMaterialMasterID"] = OneItemMenuMeterialMasterID ;
                                    xrow["OneItemMenuMasterID"] = OneItemMenuMasterID;
                                    xrow["Order"] = 0;

                                    xrow["FoodNumber"] = objAlimentIngredient.FoodNumber;
                                    xrow["FoodName"] = objAlimentIngredient.FoodName;
                                    xrow["QuantityConsumed"] = 0;
                                    xrow["StandardQty"] = "";
                                    xrow["StandardUnit"] = "";
                                    xrow["Parenthesis"] = "";
                                    xrow["GroupName"] = "";

                                    xrow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                    xrow["ItemMenuID"] = 0;
                                    xrow["FoodId"] = foodId;
                                    xrow["DispUnit"] = "";
                                    xrow["PerUnit"] = "";

                                    dt.Rows.InsertAt(xrow, RowInsert);

                                    RowInsert++;
                                    }

                                }
                            else
                                {
                                // A target past the last row makes the food row the table's final
                                // row.
                                DataRow xrow = dt.NewRow();
                                xrow["TimeID"] = iTimeID;
                                xrow["OneItemMenuMaterialMasterID"] = OneItemMenuMeterialMasterID;
                                xrow["OneItemMenuMasterID"] = OneItemMenuMasterID;
                                xrow["Order"] = 0;

                                xrow["FoodNumber"] = objAlimentIngredient.FoodNumber;
                                xrow["FoodName"] = objAlimentIngredient.FoodName;
                                xrow["QuantityConsumed"] = 0;
                                xrow["StandardQty"] = "";
                                xrow["StandardUnit"] = "";
                                xrow["Parenthesis"] = "";
                                xrow["GroupName"] = "";

                                xrow["EditStatus"] = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus"));
                                xrow["ItemMenuID"] = 0;
                                xrow["FoodId"] = foodId;
                                xrow["DispUnit"] = "";
                                xrow["PerUnit"] = "";
                                
                                dt.Rows.InsertAt(xrow, RowInsert);

                                RowInsert++;
                                }

                            // Puts an empty spacer row right after the new food, carrying material
                            // ID +1, EditStatus 0 and FoodId 0.
                            if (RowInsert < dt.Rows.Count)
                                { // Add space line

                                DataRow xrow = dt.NewRow();
                                xrow["TimeID"] = iTimeID;
                                xrow["OneItemMenuMaterialMasterID"] = (OneItemMenuMeterialMasterID + 1);
                                xrow["OneItemMenuMasterID"] = OneItemMenuMasterID;
                                xrow["Order"] = 0;

                                xrow["FoodNumber"] = "";
                                xrow["FoodName"] = "";
                                xrow["QuantityConsumed"] = "";
                                xrow["StandardQty"] = "";
                                xrow["StandardUnit"] = "";
                                xrow["Parenthesis"] = "";
                                xrow["GroupName"] = "";

                                xrow["EditStatus"] = 0;
                                xrow["ItemMenuID"] = 0;
                                xrow["FoodId"] = 0;
                                xrow["DispUnit"] = "";
                                xrow["PerUnit"] = "";

                                dt.Rows.InsertAt(xrow, RowInsert);

                                RowInsert++;

                                }

                            // When the table's last row has text in column index 3, another empty
                            // row is inserted at RowInsert.
                            if (dt.Rows[dt.Rows.Count - 1][3].ToString().Length != 0)
                                { // Add space line

                                DataRow xrow = dt.NewRow();
                                xrow["TimeID"] = iTimeID;
                                xrow["OneItemMenuMaterialMasterID"] = (OneItemMenuMeterialMasterID + 1);
                                xrow["OneItemMenuMasterID"] = OneItemMenuMasterID;
                                xrow["Order"] = 0;

                                xrow["FoodNumber"] = "";
                                xrow["FoodName"] = "";
                                xrow["QuantityConsumed"] = "";
                                xrow["StandardQty"] = "";
                                xrow["StandardUnit"] = "";
                                xrow["Parenthesis"] = "";
                                xrow["GroupName"] = "";

                                xrow["EditStatus"] = 0;
                                xrow["ItemMenuID"] = 0;
                                xrow["FoodId"] = 0;
                                xrow["DispUnit"] = "";
                                xrow["PerUnit"] = "";

                                dt.Rows.InsertAt(xrow, RowInsert);

                                RowInsert++;

                                }

                            // AcceptChanges marks every row of dt as unchanged, so these edits no
                            // longer show up as added or modified row states.
                            dt.AcceptChanges();

                            // Rebinding shows the edited table. GridFoodListSettings is called
                            // after each rebind.
                            grdFoodList.DataSource = dt;
                            GridFoodListSettings();


                            // Selects the row just before RowInsert in column 5, which is the last
                            // row touched above.
                            grdFoodList.Row = RowInsert - 1;
                            grdFoodList.Col = 5;

                            // strMenuName here is the value left by the upward walk, not the name
                            // that was originally selected.
                            if (strMenuName.Trim() == "")//Original blank menu
                                {

                                RowInsert = grdMenuList.Row;
                                RowInsert--;
                                // Finds the nearest named dish row above the selected menu row.
                                // The loop stops at row 0.
                                for (; RowInsert > 0; RowInsert--)//Search to up
                                    {
                                    if (grdMenuList.Rows[RowInsert]["MenuName"] != null &&
                                        grdMenuList.Rows[RowInsert]["MenuName"].ToString().Trim().Length != 0)
                                        {
                                        break;
                                        }
                                    }

                                // A row marked "●" in column 4 is given a new item master ID from
                                // GetNewItemMenuID. Food rows are renumbered so the old ID's
                                // ingredients move to it.
                                if (grdMenuList[RowInsert, 4].ToString().Trim() == "●")// The default menu
                                    {

                                    int OldOneItemMenuMasterID = Convert.ToInt32(grdMenuList[RowInsert, 2]);
                                    int NewOneItemMenuMasterID = FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTimeID);
                                    for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                        int loopItemMasterID = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]);
                                        // Frees the new ID by lowering every food row at or below
                                        // it by one. For example, with new ID 7, rows holding 7
                                        // and 5 become 6 and 4, and rows holding old ID 9 then
                                        // become 7 in the next loop.
                                        if (loopItemMasterID <= NewOneItemMenuMasterID)
                                            {
                                            grdFoodList[i, "oneItemMenuMasterID"] = loopItemMasterID - 1;
                                            }
                                        }

                                    grdMenuList[RowInsert, 2] = NewOneItemMenuMasterID;//new MenuitemID
                                    for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                        if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == OldOneItemMenuMasterID)
                                            {
                                            grdFoodList[i, "oneItemMenuMasterID"] = NewOneItemMenuMasterID;
                                            }
                                        }

                                    // FinishEditing ends any cell edit in the menu grid before
                                    // ChangeMenu runs.
                                    grdMenuList.FinishEditing();
                                    }

                                // ChangeMenu receives -1 and the dish row that was found, either
                                // from the ID change above or directly.
                                ChangeMenu(-1, RowInsert);

                                }
                            else
                                {
                                // Same renumbering as the branch above, but applied to the
                                // selected menu row. Here the menu cell is updated before the food
                                // rows are shifted.
                                if (grdMenuList[grdMenuList.Row, 4].ToString().Trim() == "●")// The default menu
                                    {

                                    int OldOneItemMenuMasterID = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);
                                    int NewOneItemMenuMasterID = FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTimeID);
                                    grdMenuList[grdMenuList.Row, 2] = NewOneItemMenuMasterID;//new MenuitemID
                                    for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                        int loopItemMasterID = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]);
                                        if (loopItemMasterID <= NewOneItemMenuMasterID)
                                            {
                                            grdFoodList[i, "oneItemMenuMasterID"] = loopItemMasterID - 1;
                                            }
                                        }

                                    for (int i = 1; i < grdFoodList.Rows.Count; i++)
                                        {
                                        if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == OldOneItemMenuMasterID)
                                            {
                                            grdFoodList[i, "oneItemMenuMasterID"] = NewOneItemMenuMasterID;
                                            }
                                        }

                                    grdMenuList.FinishEditing();
                                    }

                                ChangeMenu(-1, grdMenuList.Row);
                                }

                            // Puts the food grid in edit mode at grid row rowInsert + 1. This uses
                            // the target index chosen before any rows were inserted.
                            grdFoodList.Row = rowInsert + 1;
                            grdFoodList.StartEditing();

                            }
                        else
                            {
                            // Message I2047 is shown when the selected time zone has no named dish
                            // to receive the food.
                            DisplayMessage.ShowDialogMessage(0, "I2047", MessageType.Stop);
                            }
                        }
                    }
                }
            }
        }
    }
