/*
 * Windows Forms user control for planning one meal, built on C1FlexGrid grids. grdFoodList holds
 * ingredient rows grouped under dish header rows, which are the rows whose number cell equals
 * oneItemMenuNameStar. grdMenuList holds one row per dish, and grdMealNutrient holds nutrient
 * values. The materials property reads ingredient rows out of grdFoodList, or writes a list back
 * under the dish that owns the current row and moves both grids' selection to match. The Get
 * methods fill the shared oneMealMenuMaster from the grids and controls, and ItemCheckFunction
 * then validates and completes that same object, so one Get method must run before it.
 * CheckFunction checks the grid layout, and the private helpers keep selection, row styles and
 * nutrient percentages in step.
 */
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerMeal : UserControl
    {
        #region Fields

        /// <summary>
        /// The three parenthesis markers are copied from FoodMenuPlannerItem's static values once,
        /// when each control instance is created.
        /// </summary>
        string paranthStart = FoodMenuPlannerItem.paranthesisStart;
        string paranthCont = FoodMenuPlannerItem.paranthesisCont;
        string paranthEnd = FoodMenuPlannerItem.paranthesisEnd;
        DataTable sumtable = new DataTable();
        int foodId = -1;
        double noOfPersons = 1;
        int oneMealMenuMasterID = -1;
        int oneItemMenuMasterID = -1;
        string imagefile = "";
        ContextMenu popUpMenu = new ContextMenu();
        SortedList sortedlistQty1 = new SortedList();
        SortedList sortedlistQty2 = new SortedList();
        DataTable stdqty = new DataTable();
        int nowItemMenuID = -1;
        /// <summary>
        /// The group id is read from NMService.isGroupId at construction, so a later change to that
        /// value does not reach this field.
        /// </summary>
        string groupCode = NMService.isGroupId;
        #endregion

        #region Properties
        /// <summary>
        /// 献立材料マスタ
        /// </summary>
        /// <Date>2009/08/11</Date>
        public List<OneItemMenuMeterialMaster> ReturnOneItemMenuMeterialMaster {
            // Walks grdFoodList from top to bottom and turns each ingredient row into an
            // OneItemMenuMeterialMaster. Rows whose number reads "食品No" are skipped without
            // touching the gap counter. A blank row (null number or empty name) adds an empty
            // object, and a second consecutive blank row adds its own empty object and ends the
            // walk. Example: rows A, B, blank, C, blank, blank give A, B, empty, C, empty, empty.
            get {
                List<OneItemMenuMeterialMaster> returnOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
                returnOneItemMenuMeterialMaster = new List<OneItemMenuMeterialMaster>();
                bool isBreak = false;
                foreach (Row row in grdFoodList.Rows) {
                    OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();

                    // 空行
                    if (row[grdNumber] != null) {
                        if (row[grdNumber].ToString() != "食品No") {
                            if (row[grdName].ToString().Trim().Length > 0) {

                                // Column 2 picks the branch. When it is non-null, its text gives
                                // the material id (empty text gives -1) and column 0 gives
                                // OrderNo, and both must be integer text or Convert throws. When
                                // it is null, the else branch leaves id and OrderNo at the
                                // object's defaults.
                                if (row[2] != null) {
                                    if (row[2].ToString().Length > 0) {
                                        oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID = Convert.ToInt32(row[2].ToString());
                                    } else {
                                        oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID = -1;
                                    }
                                    // The owning dish id is not read from the grid here; every
                                    // material is given -1.
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = -1;
                                    if (row[0] != null) {
                                        oneItemMenuMeterialMaster.OrderNo = Convert.ToInt32(row[0].ToString());
                                    }
                                    oneItemMenuMeterialMaster.FoodNumber = row[grdNumber].ToString();
                                    // The name cell is passed through GetNameAllergy before it is
                                    // stored, in both branches.
                                    oneItemMenuMeterialMaster.IngredientName = GetNameAllergy(row[grdName].ToString());
                                    if (row[grdQuantity] != null) {
                                        oneItemMenuMeterialMaster.QuantityConsumed = Convert.ToDouble(row[grdQuantity].ToString());
                                    }
                                    if (row[grdParethisis] != null) {
                                        oneItemMenuMeterialMaster.Parenthesis = row[grdParethisis].ToString();
                                    }
                                    if (row[grdGroup] != null) {
                                        oneItemMenuMeterialMaster.GroupName = row[grdGroup].ToString();
                                    }

                                    returnOneItemMenuMeterialMaster.Add(oneItemMenuMeterialMaster);
                                    // Any filled row resets the gap flag, so only two adjacent
                                    // blank rows stop the walk.
                                    isBreak = false;
                                }
                                else {
                                    oneItemMenuMeterialMaster.OneItemMenuMasterID = -1;
                                    oneItemMenuMeterialMaster.FoodNumber = row[grdNumber].ToString();
                                    oneItemMenuMeterialMaster.IngredientName = GetNameAllergy(row[grdName].ToString());
                                    if (row[grdQuantity] != null) {
                                        oneItemMenuMeterialMaster.QuantityConsumed = Convert.ToDouble(row[grdQuantity].ToString());
                                    }
                                    if (row[grdParethisis] != null) {
                                        oneItemMenuMeterialMaster.Parenthesis = row[grdParethisis].ToString();
                                    }
                                    if (row[grdGroup] != null) {
                                        oneItemMenuMeterialMaster.GroupName = row[grdGroup].ToString();
                                    }

                                    returnOneItemMenuMeterialMaster.Add(oneItemMenuMeterialMaster);
                                    isBreak = false;
                                }
                            }
                            else {
                                // A row with a number but an empty name counts as a gap. The empty
                                // object keeps the gap's position in the list; the first gap sets
                                // isBreak and the next consecutive one breaks out.
                                returnOneItemMenuMeterialMaster.Add(oneItemMenuMeterialMaster);
                                if (isBreak) {
                                    break;
                                }
                                else {
                                    isBreak = true;
                                }
                            }
                        }
                    }
                    else {
                        // A null number cell is treated the same as an empty name.
                        returnOneItemMenuMeterialMaster.Add(oneItemMenuMeterialMaster);
                        if (isBreak) {
                            break;
                        }
                        else {
                            isBreak = true;
                        }
                    }
                }
                return returnOneItemMenuMeterialMaster;

            }
            // Writes the given materials into grdFoodList under the dish that owns the current
            // food row, then refreshes dependent display. The first pass maps dish ordinals to
            // header row indexes and points grdMenuList at the matching dish. The second pass
            // writes one row per material from the first blank row under that header, inserting
            // rows so that rows below are pushed down rather than overwritten.
            set {
                SortedList sortedList = new SortedList();
                int displayIndex = 0;//element asigned
                int grdFoodListRow1 = 1;//grdFoodList.Row 
                int gridRowNo1 = 1;//row no in right grid asigned
                int oneMealMenuCnt = 0;
                string valueItem = "";

                // The value is stored in the returnOneItemMenuMeterialMaster field before any
                // check. A null value is stored, and the grids are left unchanged.
                returnOneItemMenuMeterialMaster = value;
                if (returnOneItemMenuMeterialMaster != null) {

                    foreach (C1.Win.C1FlexGrid.Row objRow in grdFoodList.Rows) {

                        if (objRow[grdNumber] != null && objRow[grdNumber].ToString().Trim() != "") {

                            // Header rows are counted from 1, and sortedList maps that ordinal to
                            // the grid index; for example, headers at rows 1 and 6 give 1→1 and
                            // 2→6.
                            if (objRow[grdNumber].ToString() == oneItemMenuNameStar) {

                                sortedList.Add(gridRowNo1, objRow.Index);
                                gridRowNo1++;
                                oneMealMenuCnt++;
                            }

                            // 品名ｸﾘｯｸ時の表示処理
                            if (objRow.Index == grdFoodList.Row) {
                                grdMenuList.Row = oneMealMenuCnt;
                                break;
                            }
                            else {
                                grdMenuList.Row = oneMealMenuCnt;
                            }
                        }
                    }

                    // insert MenuContent in to Right grid.
                    if (grdMenuList.Row > 0) {
                        string menuNo = "";

                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null) {
                            menuNo = grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim();
                        }

                        // A numbered current row that is a header is used as is. Any other
                        // numbered row makes grdFoodList.Row move up to the nearest header above
                        // it, and setting i to 0 ends the search at the first match.
                        if (menuNo != "") {
                            if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString()
                                == oneItemMenuNameStar) {
                                displayIndex = grdMenuList.Row;
                            }
                            else {
                                // search upwards
                                for (int i = grdFoodList.Row; i > 0; i--) {

                                    if (grdFoodList.GetData(i, grdNumber).ToString()
                                            == oneItemMenuNameStar) {
                                        grdFoodList.Row = i;
                                        i = 0;
                                    }
                                }
                            }
                        }
                        else {
                            //when itemname feild don't have item number
                            string menuName;

                            // This is the same upward search for a current row without a number,
                            // with a null check on each cell above.
                            for (int i = grdFoodList.Row; i > 0; i--) {

                                if (grdFoodList.GetData(i, grdNumber) != null) {
                                    if (grdFoodList.GetData(i, grdNumber).ToString()
                                            == oneItemMenuNameStar) {
                                        grdFoodList.Row = i;
                                        i = 0;
                                    }
                                }
                            }

                            menuName = "";

                            if (grdFoodList.GetData(grdFoodList.Row, "Name") != null) {
                                menuName = grdFoodList.GetData(grdFoodList.Row, "Name").ToString();
                            }

                            valueItem = Convert.ToString(grdMenuList.GetData(grdMenuList.Row, "Name"));
                            // Names in grdMenuList may carry a leading ◆ marker, which is removed
                            // before comparing with the food grid name.
                            if (valueItem.Length > 0 && valueItem.Substring(0, 1) == "◆") {
                                valueItem = valueItem.Substring(1);
                            }

                            // If the dish name under the header differs from the selected
                            // menu-list name after the ◆ is stripped, grdMenuList is scanned for a
                            // row with the same name and that row is selected. With no match, the
                            // selection stays, and an empty food-grid name skips the scan.
                            if (valueItem != menuName && menuName != "") {
                                for (int i = 1; i < grdMenuList.Rows.Count; i++) {
                                    valueItem = Convert.ToString(grdMenuList.GetData(i, "Name"));
                                    if (valueItem.Length > 0 && valueItem.Substring(0, 1) == "◆") {
                                        valueItem = valueItem.Substring(1);
                                    }
                                    if (valueItem != null) {
                                        if (valueItem == menuName) {
                                            grdMenuList.Row = i;
                                            i = grdMenuList.Rows.Count;
                                        }
                                    }

                                }
                            }
                        }
                        // displayIndex is looked up in sortedList. When the selected menu-list row
                        // is not a key, for example because it was chosen by name below the
                        // current row, no material rows are written, but the refresh steps below
                        // still run.
                        displayIndex = grdMenuList.Row;
                        if (sortedList.Contains(displayIndex)) {
                            // The insert point is the first row at or after the header whose
                            // number is null or blank. If there is none, grdFoodListRow1 stays 1.
                            // Example: header at row 5, rows 6 and 7 filled, row 8 blank gives 8.
                            for (int i = Convert.ToInt32(sortedList[displayIndex]);
                                i < grdFoodList.Rows.Count; i++) {
                                if (grdFoodList.GetData(i, grdNumber) == null ||
                                    grdFoodList.GetData(i, grdNumber).ToString().Trim() == "") {
                                    grdFoodListRow1 = i;
                                    i = grdFoodList.Rows.Count;
                                }
                            }

                            oneMealMenuCnt = 0;

                            for (int i = 0; i < returnOneItemMenuMeterialMaster.Count; i++) {

                                int viewExtraRow = 0;

                                // When the insert point lies at or past the end of the grid, rows
                                // are appended first, always at least one.
                                if (grdFoodListRow1 >= grdFoodList.Rows.Count) {
                                    int viewRows = grdFoodListRow1 - grdFoodList.Rows.Count;
                                    if (viewRows == 0) {
                                        viewRows = 1;
                                    }
                                    grdFoodList.Rows.Add(viewRows);
                                }
                                // Any non-null number in the target cell, including an empty
                                // string, makes a new row be inserted there, so the existing row
                                // shifts down. viewExtraRow records that an insert happened.
                                if (grdFoodList.GetData(grdFoodListRow1, grdNumber) != null) {
                                    grdFoodList.Rows.Insert(grdFoodListRow1);
                                    viewExtraRow = 1;
                                }
                                grdFoodList.SetData(grdFoodListRow1, grdNumber,
                                    returnOneItemMenuMeterialMaster[oneMealMenuCnt].FoodNumber);
                                grdFoodList.SetData(grdFoodListRow1, grdName,
                                    returnOneItemMenuMeterialMaster[oneMealMenuCnt].IngredientName);
                                grdFoodList.SetData(grdFoodListRow1, grdQuantity,
                                    returnOneItemMenuMeterialMaster[oneMealMenuCnt].QuantityConsumed);
                                int standunit = returnOneItemMenuMeterialMaster[oneMealMenuCnt].StandardUnitID;

                                // Update the current unit against the previous food.
                                DataTable dtStdUnit = StandardUnitManager.GetQtyDetails(GroupCode, standunit);

                                if (dtStdUnit.Rows.Count > 0 && NMService.isSunitDsp) {
                                    grdFoodList.SetData(grdFoodListRow1, grdstandardqty,
                                        dtStdUnit.Rows[0][0].ToString());
                                    grdFoodList.SetData(grdFoodListRow1, grdstandardqty1,
                                        dtStdUnit.Rows[0][1].ToString());
                                }
                                grdFoodList.SetData(grdFoodListRow1, grdParethisis,
                                    returnOneItemMenuMeterialMaster[oneMealMenuCnt].Parenthesis);
                                grdFoodList.SetData(grdFoodListRow1, grdGroup,
                                    returnOneItemMenuMeterialMaster[oneMealMenuCnt].GroupName);

                                oneMealMenuCnt++;

                                // After an insert, when the second-to-last row has a null number,
                                // the last row is removed, so inserting does not pile up blank
                                // rows at the bottom.
                                if (grdFoodList.GetData(grdFoodList.Rows.Count - 2, grdNumber) == null && viewExtraRow == 1) {
                                    grdFoodList.Rows.Remove(grdFoodList.Rows.Count - 1);
                                    viewExtraRow = 0;
                                }
                                grdFoodListRow1++;
                            }

                            // After the last material, a row is inserted at the next position when
                            // that position is past the end or holds a number. The dish block is
                            // therefore followed by a gap row, which is what the getter treats as
                            // a separator.
                            if (grdFoodListRow1 >= grdFoodList.Rows.Count) {
                                grdFoodList.Rows.Insert(grdFoodListRow1);
                            }
                            else if (grdFoodList.GetData(grdFoodListRow1, grdNumber) != null &&
                                grdFoodList.GetData(grdFoodListRow1, grdNumber).ToString().Trim() != "") {
                                grdFoodList.Rows.Insert(grdFoodListRow1);
                            }

                            GridSetting(grdFoodList, 1);
                        }

                        int tempScrappage = 0;

                        // ScrapageRate is read and written back with the same value; if it is a
                        // property, its setter runs again over the rows just written.
                        tempScrappage = ScrapageRate;

                        ScrapageRate = tempScrappage;

                        // The menu-list click handler is called directly with null sender and
                        // event args, so it must not depend on them.
                        grdMenuList_Click(null, null);

                        //when itemname feild don't have item number
                        // 「品名」に、食品Noが無い場合
                        if (grdMenuList.Rows[grdMenuList.Row]["Name"].ToString().Trim().Length == 0) {
                            int i = grdMenuList.Rows.Count - 1;
                            for (; i > 0; i--) {
                                if (Convert.ToString(grdMenuList.Rows[i]["Name"]).Trim().Length != 0) {
                                    break;
                                }
                            }

                            ChangeMenu(i);

                            return;
                        }
                        else {
                            ChangeMenu(grdMenuList.Row);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 初期情報を保存する
        /// </summary>
        /// <Date>2009/08/11</Date>
        public FoodMenuPlannerMeal()
        {
            InitializeComponent();
        }
        /// <summary>
        /// メニューファイルにデータを保存する
        /// </summary>
        /// <returns></returns>
        /// <Date>2009/08/11</Date>
        public OneMealMenuMaster GetSaveOneMealMenuMaster(string pGroupCode, int BalansGroupCode, int MokuhyoGroupCode) {
            // Committing any cell still in edit mode makes sure values typed but not yet committed
            // are part of what is read below.
            grdMenuList.FinishEditing();
            grdFoodList.FinishEditing();

            // Items are built from the food grid. The OneMealMenuMaster object is reused across
            // calls, so members not set in this method keep values from earlier calls.
            List<OneItemMenuData> objOneItemMenuData = FoodMenuPlannerMealService.GetItemList(pGroupCode, grdFoodList);
            if (oneMealMenuMaster == null) {
                oneMealMenuMaster = new OneMealMenuMaster();
            }
            // The meal id is reset to 0 on every call.
            oneMealMenuMaster.MealMenuMasterID = 0;
            oneMealMenuMaster.ObjOneItemMenuData = objOneItemMenuData;
            oneMealMenuMaster.ImageFileName = ImagePath;
            oneMealMenuMaster.PhotoId = PhotoId;
            oneMealMenuMaster.NoOfPersons = Convert.ToInt32(cboNoOfPersons.Value);
            oneMealMenuMaster.BalanceTargetCode = BalansGroupCode;
            oneMealMenuMaster.FoodKbnGroupID = MokuhyoGroupCode;

            // Menu-list rows 1 to Count map to items 0 to Count-1, with row 0 as the header. The
            // loop also reads row Count+1 but changes nothing for it, so grdMenuList needs at
            // least Count+2 rows. Example: 2 items means rows 1 and 2 update items 0 and 1, and
            // row 3 is only read.
            for (int i = 1; i <= objOneItemMenuData.Count + 1; i++) {
                // A row marked ● in column 4 reuses an existing dish. Its id comes from column 2
                // when that is numeric, otherwise 0. Its material list is cleared and it is shown.
                if ((string)grdMenuList.Rows[i][4] == "●" && i - 1 < objOneItemMenuData.Count) {
                    // update trial
                    int OneItemMenuMasterID = 0;

                    if (grdMenuList.Rows[i][2] != null) {
                        if (NMService.IsNumeric(grdMenuList.Rows[i][2].ToString())) {
                            OneItemMenuMasterID = Convert.ToInt32(grdMenuList.Rows[i][2].ToString());
                        }
                    }
                    objOneItemMenuData[i - 1].OneItemMenuMasterID = OneItemMenuMasterID;
                    objOneItemMenuData[i - 1].OneItemMenuMasterItem.OneItemMasterID = OneItemMenuMasterID;
                    objOneItemMenuData[i - 1].ObjOneItemMenuMeterialMasterList = null;
                    objOneItemMenuData[i - 1].OneItemMenuMasterItem.DisplayFlag = true;
                }
                else {
                    // 最後の場合は無視する（食種単位設定のため）
                    if (i - 1 != objOneItemMenuData.Count) {
                        objOneItemMenuData[i - 1].OneItemMenuMasterItem.DisplayFlag = false;
                    }
                    if (grdMenuList.Rows[i][5] != null && i - 1 != objOneItemMenuData.Count) {
                        objOneItemMenuData[i - 1].OneItemMenuMasterItem.Recipe = (string)grdMenuList.Rows[i][5];
                    }
                }
            }
            return oneMealMenuMaster;
        }

        /// <summary>
        /// メニューファイルにデータを保存する
        /// </summary>
        /// <returns></returns>
        /// <Date>2009/08/11</Date>
        public OneMealMenuMaster GetOneMealMenuMaster(string pGroupCode) {

            // Unlike GetSaveOneMealMenuMaster, this does not commit pending edits, and it does not
            // set PhotoId or the balance and food-kind group codes.
            List<OneItemMenuData> objOneItemMenuData = FoodMenuPlannerMealService.GetItemList(pGroupCode, grdFoodList);
            if (oneMealMenuMaster == null) {
                oneMealMenuMaster = new OneMealMenuMaster();
            }
            oneMealMenuMaster.MealMenuMasterID = 0;
            oneMealMenuMaster.ObjOneItemMenuData = objOneItemMenuData;
            oneMealMenuMaster.ImageFileName = ImagePath;
            oneMealMenuMaster.NoOfPersons = Convert.ToInt32(cboNoOfPersons.Value);

            // 栄条件設定
            if (grdMealNutrient.GetData(2, 1) != null && grdMealNutrient.GetData(2, 1).ToString().Trim() != "" &&
                NMService.IsNumeric(grdMealNutrient.GetData(2, 1).ToString())) {
                oneMealMenuMaster.CalorieTargetRate = Convert.ToDouble(grdMealNutrient.GetData(2, 1).ToString());
            }
            if (grdMealNutrient.GetData(2, 2) != null && grdMealNutrient.GetData(2, 2).ToString().Trim() != "" &&
                NMService.IsNumeric(grdMealNutrient.GetData(2, 2).ToString())) {
                oneMealMenuMaster.ProteinTargetRate = Convert.ToDouble(grdMealNutrient.GetData(2, 2).ToString());
            }
            if (grdMealNutrient.GetData(2, 3) != null && grdMealNutrient.GetData(2, 3).ToString().Trim() != "" &&
                NMService.IsNumeric(grdMealNutrient.GetData(2, 3).ToString())) {
                oneMealMenuMaster.FatTargetRate = Convert.ToDouble(grdMealNutrient.GetData(2, 3).ToString());
            }
            if (grdMealNutrient.GetData(2, 4) != null && grdMealNutrient.GetData(2, 4).ToString().Trim() != "" &&
                NMService.IsNumeric(grdMealNutrient.GetData(2, 4).ToString())) {
                oneMealMenuMaster.SugarTargetRate = Convert.ToDouble(grdMealNutrient.GetData(2, 4).ToString());
            }
            if (grdMealNutrient.GetData(2, 5) != null && grdMealNutrient.GetData(2, 5).ToString().Trim() != "" &&
                NMService.IsNumeric(grdMealNutrient.GetData(2, 5).ToString())) {
                oneMealMenuMaster.SaltTargetRate = Convert.ToDouble(grdMealNutrient.GetData(2, 5).ToString());
            }

            return oneMealMenuMaster;
        }



        /// <summary>
        /// The function will be executed when [Register] the data.
        /// 新規登録時
        /// </summary>
        /// <returns>
        /// return=-1 error
        /// return=0 OK
        /// return=MealMenuMaster ID
        /// </returns>
        /// <Date>2009/08/11</Date>

        public int ItemCheckFunction() {
            // This maps the scrappage combo index to a scrappage type and a weight-change flag: 0
            // gives type 1 and flag 2; 1 gives 2 and 2; 2 gives 1 and 1; 3 gives 2 and 1; any
            // higher index gives 2 and 2. A SelectedIndex of -1 also takes the first branch and
            // gives type 0.
            int tpWeightChange = -1;
            int tpScrapageType = -1;
            if (cboScrappageFlg.SelectedIndex < 2) {
                tpScrapageType = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString());
                tpScrapageType++;
                tpWeightChange = 2;
            }
            else if (cboScrappageFlg.SelectedIndex == 2) {
                tpScrapageType = 1;
                tpWeightChange = 1;
            }
            else if (cboScrappageFlg.SelectedIndex == 3) {
                tpScrapageType = 2;
                tpWeightChange = 1;
            }
            else {
                tpScrapageType = 2;
                tpWeightChange = 2;
            }

            // This dereferences oneMealMenuMaster, so GetSaveOneMealMenuMaster or
            // GetOneMealMenuMaster must have created it first.
            oneMealMenuMaster.ScrappageFlag = (byte)tpScrapageType;
            oneMealMenuMaster.WeightchangeFlag = tpWeightChange;
            // A food kind is required; without one, warning I2006 is shown and -1 is returned
            // before the menu name is checked.
            if (cboFoodKind.SelectedValue != null) {
                oneMealMenuMaster.FoodKindCode = Convert.ToInt32(cboFoodKind.SelectedValue.ToString());
            }
            else {
                //error message display
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Warning);
                return -1;
            }
            if (txtMenuName.Text != "") {
                oneMealMenuMaster.MenuName = txtMenuName.Text;
            }
            else {
                //error message display
                DisplayMessage.ShowDialogMessage(0, "I2023", MessageType.Warning);
                return -1;
            }
            // lblId.Text must be integer text. A positive id triggers a duplicate check on menu
            // name, date formatted as yyyy/MM/dd and food kind; any count above 0 shows C3201 and
            // returns -1. An id of zero or below is returned as 0.
            int mealMenuMasterId = Convert.ToInt32(lblId.Text);
            if (mealMenuMasterId > 0) {
                if (OneMealMenuMasterManager.GetCountByMenuName(
                    GroupCode, mealMenuMasterId, txtMenuName.Text,
                    string.Format("{0:yyyy/MM/dd}", dtMenuDate.Value),
                    Convert.ToInt32(cboFoodKind.SelectedValue.ToString())) > 0) {
                    DisplayMessage.ShowDialogMessage(0, "C3201", MessageType.Warning);
                    return -1;
                }
            }
            else {
                mealMenuMasterId = 0;
            }

            oneMealMenuMaster.MenuDate = dtMenuDate.Value;
            //on edit mode, if not choose new image then not edit it(still use saved image)
            if (oneMealMenuMaster.ImageFileName.IndexOf(PathService.NoImageName()) > 0) {
                oneMealMenuMaster.ImageFileName = "";
            }

            return mealMenuMasterId;
        }


        /// <summary>
        /// 例外エラーチェック
        /// </summary>
        /// <returns>
        /// 品名欄の先頭が◆の場合(1)  ◆の後の一行が空白の場合(2)
        /// </returns>
        /// <Date>2009/08/11</Date>
        public int CheckFunction() {
            // Returns 1 as soon as the first menu-list row's Name is null or empty, before the
            // food grid is looked at.
            if (grdMenuList.GetData(1, "Name") == null) {
                // 品名欄の先頭が◆の場合、ﾁｪｯｸ条件から除く
                return 1;
            }

            if (grdMenuList.GetData(1, "Name").ToString() == "")// 先頭が◆の場合
            {
                return 1;
            }

            // Each header row in the food grid must be followed by a row with a number, and a null
            // or empty number there gives 2. Example: a header at row 4 with blank row 5 returns
            // 2; with no such case, 0 is returned.
            for (int i = 1; i < grdFoodList.Rows.Count; i++) {
                if (grdFoodList.GetData(i, grdNumber) != null) {
                    if (grdFoodList.GetData(i, grdNumber).ToString()
                        == oneItemMenuNameStar) {
                        if (grdFoodList.GetData(i + 1, grdNumber) == null) {
                            return 2;
                        }
                        if (grdFoodList.GetData(i + 1, grdNumber).ToString() == "")// ◆の後に一行が空白の場合
                        {
                            return 2;
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 編集時は明細の色をオリジナルに戻す(2012/12/6)
        /// </summary>
        /// <Date>2009/08/11</Date>
        private void rowsel()
        {
            // Starting below the header row, numbered rows that are not dish headers get the
            // Normal style back, while headers keep their own style. Every row is deselected,
            // including rows with a null number, whose style is left as it is.
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                if (grdFoodList.GetData(i, grdNumber) != null && grdFoodList.GetData(i, grdNumber).ToString() != oneItemMenuNameStar)
                {
                    grdFoodList.Rows[i].Style = grdFoodList.Styles[C1.Win.C1FlexGrid.CellStyleEnum.Normal];
                }
                grdFoodList.Rows[i].Selected = false;
            }
        }
        /// <summary>
        /// 品名ｸﾘｯｸ時の表示処理
        /// </summary>
        /// <Date>2009/08/11</Date>
        private void CheckRows()
        {
            // Maps header ordinals to row indexes, then selects in grdMenuList the last header at
            // or above the current food row. Example: headers at rows 1, 6 and 12 with the current
            // row 8 select menu row 2. If no header is at or above the current row, the selection
            // is unchanged.
            SortedList sortedList = new SortedList();
            int count = 1;
            int j = grdFoodList.Row;

            foreach (C1.Win.C1FlexGrid.Row objRow in grdFoodList.Rows)
            {
                if (objRow[grdNumber] != null && objRow[grdNumber].ToString() == oneItemMenuNameStar)
                {
                    sortedList.Add(count, objRow.Index);
                    count++;
                }
            }

            // set the Right side text.
            for (int i = 1; i <= sortedList.Count; i++)
            {
                if (Convert.ToInt32(sortedList[i]) <= j)
                {
                    grdMenuList.Row = i;
                }
            }


        }
        /// <summary>
        /// 栄養バランスの合計値部分の%を自動計算し、反映する
        /// </summary>
        /// <Date>2009/08/11</Date>
        private void calculateSum()
        {
            // For each column from 1, row 3 gets 100 × row1 ÷ row2, computed as 100 ÷ (row2 ÷
            // row1). Example: row1 600 and row2 800 give 800 ÷ 600 ≈ 1.333, and 100 ÷ 1.333 gives
            // 75. A row1 of 0 makes the division infinite and the result 0, and missing or
            // non-numeric cells leave it at 0.
            for (int i = 1; i < grdMealNutrient.Cols.Count; i++)
            {
                double caloriePercentage = 0;
                if (grdMealNutrient.GetData(1, i) != null && grdMealNutrient.GetData(1, i).ToString().Trim() != ""
                    && grdMealNutrient.GetData(2, i) != null && grdMealNutrient.GetData(2, i).ToString().Trim() != ""
                    && NMService.IsNumeric(grdMealNutrient.GetData(2, i).ToString())
                    && NMService.IsNumeric(grdMealNutrient.GetData(1, i).ToString())
                    )
                {
                    caloriePercentage = Convert.ToDouble(grdMealNutrient.GetData(2, i).ToString())
                         / Convert.ToDouble(grdMealNutrient.GetData(1, i).ToString());
                    caloriePercentage = 100 / caloriePercentage;
                }
                // After rounding with NMService.RoundValue, a non-numeric or zero result is
                // written as "0", so every column's row 3 cell always gets text.
                string value = NMService.RoundValue(caloriePercentage.ToString());
                if (!NMService.IsNumeric(value))
                {
                    value = "0";
                }
                if (Convert.ToDouble(value) == 0)
                {
                    value = "0";
                }
                grdMealNutrient.SetData(3, i, value);
            }

        }
    }
}
