/*
 * Lays out the week-menu food grid and moves foods between the grid, a search dialog and item
 * material lists. Each block of GRD_COL columns is addressed by a start column plus COL_ offsets,
 * and rows are grouped by meal time and by item. FoodSech opens the search dialog and writes each
 * chosen food into a new row through FoodGyoSet, while SetQuantityDetails fills the
 * standard-quantity drop-down for the selected row. ItemMaterialMasterMeal and
 * ItemMaterialMasterTime read quantities back out, from grid rows and from DataSet tables indexed
 * by time ID, dividing by the block's person count. The static helpers translate between time IDs
 * 1 to 4 and zone names and hand out negative IDs for new items.
 */
namespace NutritionWeekMenu.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using NutritionControls.UserControlClasses;
    using NutritionSearchForm;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;

    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// Fixes the grid layout: columns 0, 2 and 5 to 9 get zero width and are hidden, columns 1,
        /// 3 and 4 are narrow and centred, and columns 0 and 1 allow merging. It then registers
        /// four meal-time styles and applies one to each row through GridStyleSet, so the grid must
        /// already hold its rows when this runs.
        /// </summary>
        private void GridMenuSettings()
        {
            this.grdFoodList.Cols[0].Width = 0; //隠し結果表示詳細
            this.grdFoodList.Cols[1].Width = 20; //品付表示
            this.grdFoodList.Cols[1].StyleFixed = this.grdFoodList.Styles["Header"];
            this.grdFoodList.Cols[2].Width = 0; //隠しId
            this.grdFoodList.Cols[3].Width = 30; //アイテム追加ボタン
            this.grdFoodList.Cols[4].Width = 20; //並び順ボタン
            this.grdFoodList.Cols[5].Width = 0; //隠し
            this.grdFoodList.Cols[6].Width = 0; //隠し
            this.grdFoodList.Cols[7].Width = 0; //隠し
            this.grdFoodList.Cols[8].Width = 0; //隠し
            this.grdFoodList.Cols[9].Width = 0; //隠し

            this.grdFoodList.Cols[0].Visible = false;
            this.grdFoodList.Cols[2].Visible = false;
            this.grdFoodList.Cols[5].Visible = false;
            this.grdFoodList.Cols[6].Visible = false;
            this.grdFoodList.Cols[7].Visible = false;
            this.grdFoodList.Cols[8].Visible = false;
            this.grdFoodList.Cols[9].Visible = false;

            this.grdFoodList.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;

            this.grdFoodList.Cols[1].TextAlign = TextAlignEnum.CenterCenter;
            this.grdFoodList.Cols[4].TextAlign = TextAlignEnum.CenterCenter;

            this.grdFoodList.Cols[0].AllowMerging = true;
            this.grdFoodList.Cols[1].AllowMerging = true;

            // The BreakFast, Lunch, Snacks and Dinner styles are added before the row loop below,
            // which passes each row's time ID to GridStyleSet.
            CellStyle cellStyle = this.grdFoodList.Styles.Add("BreakFast");
            cellStyle.BackColor = cellStyle.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);

            this.grdFoodList.Styles.Add("Lunch").BackColor = System.Drawing.Color.Bisque;
            this.grdFoodList.Styles.Add("Snacks").BackColor = System.Drawing.Color.FromArgb(253, 251, 179);
            this.grdFoodList.Styles.Add("Dinner").BackColor = System.Drawing.Color.WhiteSmoke;

            //Row Height of all rows
            foreach (Row listRow in this.grdFoodList.Rows)
            {
                // Every row, row 0 included, gets the same height of 15.
                listRow.Height = 15;
            }

            // Starts at 1 to skip row 0; column 0 of every later row must hold a boxed int time
            // ID, since the direct (int) cast throws on null or any other type.
            for (int iRow = 1; iRow < this.grdFoodList.Rows.Count; iRow++)
            {
                int timeId = (int)this.grdFoodList[iRow, 0];
                this.GridStyleSet(iRow, timeId);
            }
        }

        #region Methods
        /// <summary>
        /// Collects the material rows of one item, reading from Row up to, but not including, the
        /// item's last-row bound. The bound comes from MealLastRow for the meal time in Row's
        /// COL_TIME cell, narrowed by ItemLastRow searching from Row + 1, so Row is the first row
        /// read. Each field is taken at Col plus a COL_ offset, while the person count is looked up
        /// by ColNo.
        /// </summary>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterMeal(int ItemMasterId, int editStatus, int timeID, int Row, int Col, int ColNo)
        {
            List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
            if (this.ds != null)
            {
                // Commits pending edits so every DataSet row is marked Unchanged before the copy
                // made further down.
                this.ds.AcceptChanges();
            }

            string strTime = Convert.ToString(this.grdFoodList.GetData(Row, COL_TIME));
            int intMaxRow = this.MealLastRow(Row, Col, strTime, true);
            int intMaxRow2 = this.ItemLastRow(Row + 1, intMaxRow, Col);
            for (int iRow = Row; iRow < intMaxRow2; iRow++)
            {
                OneItemMenuMeterialMaster masterFoodList = new OneItemMenuMeterialMaster();
                masterFoodList.FoodNumber = Convert.ToString(this.grdFoodList.Rows[iRow][Col + COL_FOODNO]);
                masterFoodList.IngredientName = GetNameAllergy(Convert.ToString(this.grdFoodList.Rows[iRow][Col + COL_FOODNAME]));
                double quantity = 0;
                if ((this.grdFoodList.Rows[iRow][Col + COL_NUM] != null) && (this.grdFoodList.Rows[iRow][Col + COL_NUM].ToString().Trim().Length != 0))
                {
                    quantity = Convert.ToDouble(this.grdFoodList.Rows[iRow][Col + COL_NUM].ToString().Trim());
                }

                // Quantities are divided by block ColNo's person count when it exceeds 1, e.g. 300
                // for 3 persons becomes 100; counts of 0 or 1 leave the value as it is, so no
                // division by zero happens.
                if (this.noOfPersons[ColNo] > 1)
                {
                    quantity = quantity / this.noOfPersons[ColNo];
                }

                masterFoodList.QuantityConsumed = quantity;
                masterFoodList.Parenthesis = Convert.ToString(this.grdFoodList.Rows[iRow][Col + COL_GROUP_WAK]);
                masterFoodList.GroupName = Convert.ToString(this.grdFoodList.Rows[iRow][Col + COL_GROUP_NAME]);

                // Null or blank standard number and unit cells are passed on as empty strings, so
                // GetId always receives non-null text.
                string standardNumber = string.Empty;
                string standardUnit = string.Empty;

                if (this.grdFoodList.Rows[iRow][Col + COL_STAN_NUM] != null
                    && this.grdFoodList.Rows[iRow][Col + COL_STAN_NUM].ToString().Trim().Length > 0)
                {
                    standardNumber = this.grdFoodList.Rows[iRow][Col + COL_STAN_NUM].ToString().Trim();
                }

                if (this.grdFoodList.Rows[iRow][Col + COL_STAN_UNIT] != null
                    && this.grdFoodList.Rows[iRow][Col + COL_STAN_UNIT].ToString().Trim().Length > 0)
                {
                    standardUnit = this.grdFoodList.Rows[iRow][Col + COL_STAN_UNIT].ToString().Trim();
                }

                // The unit ID is looked up from the form's GroupCode together with the standard
                // number and unit text of this row.
                int standardUnitID =
                    NutritionService.BLogic.StandardUnitManager.GetId(
                        this.GroupCode, standardNumber, standardUnit);
                masterFoodList.StandardUnitID = standardUnitID;

                // Numbering from list.Count keeps OrderNo 1-based and gapless in grid order,
                // independent of the grid's own order-number column.
                masterFoodList.OrderNo = list.Count + 1;
                list.Add(masterFoodList);
            }

            // The filter selects this item ID, edit status and time ID within the table at index
            // timeID; it is applied to a copy so the form's own DataSet keeps no filter.
            string strFilter = "OneItemMenuMasterID = " + ItemMasterId + " AND EditStatus = " + editStatus + " AND TimeID = " + timeID;
            if (this.ds != null)
            {
                System.Data.DataSet ds2 = this.ds.Copy();
                System.Data.DataView dataView = ds2.Tables[timeID].DefaultView;
                dataView.RowFilter = strFilter;
                if (dataView.Table.Rows.Count > 0 && dataView.ToTable().Rows.Count == 0)
                {
                    return list;
                }

                dataView.RowFilter = string.Empty;
                ds2.Dispose();
            }

            return list;
        }

        /// <summary>
        /// Builds a list of the materials in the DataSet table at index timeID for column block
        /// col, converting quantities to per-person amounts scaled by scrappage and weight-change
        /// rates. Returns null, not an empty list, for any timeID below 1. Unlike
        /// ItemMaterialMasterMeal it sets neither OrderNo nor StandardUnitID.
        /// </summary>
        public List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, int col)
        {
            int colStart = this.GetColStart();
            // The offset used for every cell read below is col * GRD_COL, so col is a block index
            // rather than a grid column.
            colStart = col * GRD_COL;
            string itemMenuName = string.Empty;
            if (timeID < 1)
            {
                return null;
            }

            List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
            System.Data.DataTable dt = null;
            dt = this.ds.Tables[timeID];
            for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
            {
                // A row whose food number is ITEM_MENU_NAME_STAR is an item heading: its name is
                // kept and given as IngredientName to each following material until the next
                // heading, and materials before any heading get an empty name.
                if (Convert.ToString(dt.Rows[intRow][colStart + COL_FOODNO]) == WeekMenuFrm.ITEM_MENU_NAME_STAR)
                {
                    itemMenuName = Convert.ToString(dt.Rows[intRow][colStart + COL_FOODNAME]);
                }

                // Heading rows and rows with an empty food number add nothing to the list.
                if (Convert.ToString(dt.Rows[intRow][colStart + COL_FOODNO]) != string.Empty
                    && Convert.ToString(dt.Rows[intRow][colStart + COL_FOODNO]) != WeekMenuFrm.ITEM_MENU_NAME_STAR)
                {
                    OneItemMenuMeterialMaster masterFoodList = new OneItemMenuMeterialMaster();
                    masterFoodList.FoodNumber = Convert.ToString(dt.Rows[intRow][colStart + COL_FOODNO]);
                    masterFoodList.IngredientName = itemMenuName;
                    double quantity = 0;
                    // Quantity is read from the QuantityConsumed column by name rather than by
                    // block offset; DBNull turns into empty text and so into 0.
                    if (dt.Rows[intRow]["QuantityConsumed"].ToString().Length != 0)
                    {
                        quantity = Convert.ToDouble(dt.Rows[intRow]["QuantityConsumed"]);
                    }

                    // Same per-person division as in ItemMaterialMasterMeal, using block col's
                    // person count.
                    if (this.noOfPersons[col] > 1)
                    {
                        quantity = quantity / this.noOfPersons[col];
                    }

                    double rate1 = 0;
                    double rate2 = 0;
                    double rate = 0;
                    // GetScrappageRate fills rate1 and rate2 for this food number by reference;
                    // RetuCalc combines them with the block's own scrappage and weight-change
                    // rates, and its result is the multiplier applied below.
                    rate = FoodIngredientManager.GetScrappageRate(ref rate1, ref rate2, masterFoodList.FoodNumber);
                    rate = CalcService.RetuCalc(
                        this.scrapageRate[col],
                        this.weightChangeRate[col],
                        rate1,
                        rate2);
                    // e.g. a per-person amount of 100 with a rate of 1.1 becomes 110.
                    quantity = quantity * rate;
                    masterFoodList.QuantityConsumed = quantity;
                    list.Add(masterFoodList);
                }
            }

            return list;
        }

        /// <summary>
        /// Maps time IDs 1 to 4 onto the names in NMService.isTimeZone entries 0 to 3; any other
        /// ID, including 0, gives an empty string.
        /// </summary>
        public static string GetTimeDivName(int r_intTimeZoneID)
        {
            string strTimeDivName = string.Empty;

            switch (r_intTimeZoneID)
            {
                case 1:
                    strTimeDivName = NMService.isTimeZone[0].TimeName;
                    break;
                case 2:
                    strTimeDivName = NMService.isTimeZone[1].TimeName;
                    break;
                case 3:
                    strTimeDivName = NMService.isTimeZone[2].TimeName;
                    break;
                case 4:
                    strTimeDivName = NMService.isTimeZone[3].TimeName;
                    break;
            }

            return strTimeDivName;
        }

        /// <summary>
        /// Reverse of GetTimeDivName: returns 1 to 4 for a matching zone name and 0 when none
        /// matches. All four comparisons run, so if two zones share a name the higher ID wins.
        /// </summary>
        public static int GetTimeDivId(string timeName)
        {
            int id = 0;
            if (timeName == NMService.isTimeZone[0].TimeName)
            {
                id = 1;
            }

            if (timeName == NMService.isTimeZone[1].TimeName)
            {
                id = 2;
            }

            if (timeName == NMService.isTimeZone[2].TimeName)
            {
                id = 3;
            }

            if (timeName == NMService.isTimeZone[3].TimeName)
            {
                id = 4;
            }

            return id;
        }

        /// <summary>
        /// 新規登録時のIDを採番
        /// </summary>
        /// <param name="r_tblSource">品付情報の入ったテーブル</param>
        /// <param name="r_intTimeZoneID">品付時間帯</param>
        /// <returns>処理結果</returns>
        public static int GetNewItemMenuID(
            System.Data.DataTable r_tblSource, int r_intTimeZoneID)
        {
            // Starts at 0 and only moves down, so positive IDs never lower it; the result is
            // therefore at most -1, keeping new IDs negative and apart from positive stored ones.
            int intItemMenuID = 0;
            // Stops at the first row with a higher TimeID, so the table must be sorted by TimeID
            // ascending; a matching row after that point is never seen.
            for (int iRow = 0; iRow < r_tblSource.Rows.Count; iRow++)
            {
                System.Data.DataRow dr = r_tblSource.Rows[iRow];
                if (Convert.ToInt32(dr["TimeID"]) == r_intTimeZoneID)
                {
                    int intWork = Convert.ToInt32(dr["OneItemMenuMasterID"]);
                    if (intItemMenuID > intWork)
                    {
                        intItemMenuID = intWork;
                    }
                }
                else if (Convert.ToInt32(dr["TimeID"]) > r_intTimeZoneID)
                {
                    break;
                }
            }

            // e.g. IDs 4, -2 and -5 in the zone give a minimum of -5 and a new ID of -6; a zone
            // with no rows gives -1.
            return intItemMenuID - 1;
        }

        /// <summary>
        /// 数量の標準単位の設定
        /// </summary>
        private void SetQuantityDetails()
        {
            // The current block's start column, used below to find the row's food-number cell.
            int iStandardQtyOut = GetColStart();
            this.GetColNo();

            int foodId = 0;
            // Row 0 is skipped. The row is locked first and reopened only on the StandardQty or
            // StandardUnit column of a row with a positive FoodId and a food number; every other
            // path, except a valid food on some other column, clears both cells and both drop-down
            // lists.
            if (this.grdFoodList.Row > 0)
            {
                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = false;

                // A null cell, unlike DBNull, passes this test and converts to 0 below, so it also
                // reaches the clearing branch.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, "FoodId") != DBNull.Value)
                {
                    if (Convert.ToInt32(this.grdFoodList.GetData(this.grdFoodList.Row, "FoodId")) > 0)
                    {
                        if (this.grdFoodList.GetData(this.grdFoodList.Row, "FoodId").ToString().Trim().Length > 0)
                        {
                            foodId = Convert.ToInt32(this.grdFoodList.GetData(this.grdFoodList.Row, "FoodId").ToString());
                        }

                        // On any other column the row stays locked and the unit cells keep their
                        // values.
                        if (this.grdFoodList.Cols[this.grdFoodList.Col].Name == "StandardQty"
                            || this.grdFoodList.Cols[this.grdFoodList.Col].Name == "StandardUnit")
                        {
                            this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;

                            bool flg = true;

                            if (this.grdFoodList.GetData(this.grdFoodList.Row, iStandardQtyOut + COL_FOODNO) == null)
                            {
                                flg = false;
                            }
                            else if (this.grdFoodList.GetData(this.grdFoodList.Row, iStandardQtyOut + COL_FOODNO).ToString().Trim().Length == 0)
                            {
                                flg = false;
                            }

                            if (flg)
                            {
                                this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;

                                if (foodId > -1)
                                {
                                    // Builds a pipe-separated list of distinct PerUnit values,
                                    // each followed by a space, e.g. values 1, 1 and 0.5 give |1
                                    // |0.5 |; searching for the |value | form drops repeats.
                                    string itemComboStr = "|";
                                    // The unit table is kept in the qtyVal field, replacing
                                    // whatever the previously selected row left there.
                                    this.qtyVal = FoodStandardUnitManager.GetList(foodId);
                                    if (this.qtyVal.Rows.Count > 0)
                                    {
                                        foreach (System.Data.DataRow oRow in this.qtyVal.Rows)
                                        {
                                            if (itemComboStr.IndexOf("|" + oRow["PerUnit"].ToString() + " |") < 0)
                                            {
                                                itemComboStr = itemComboStr + oRow["PerUnit"].ToString() + " |";
                                            }
                                        }

                                        this.grdFoodList.Cols["StandardQty"].ComboList = itemComboStr;

                                        // An empty StandardQty cell gets the first unit's PerUnit
                                        // as its default before the editor opens on the current
                                        // cell.
                                        if (Convert.ToString(
                                            this.grdFoodList.GetData(
                                            this.grdFoodList.Row, "StandardQty")).Trim().Length == 0)
                                        {
                                            this.grdFoodList.SetData(
                                                this.grdFoodList.Row, "StandardQty", this.qtyVal.Rows[0]["PerUnit"].ToString());
                                        }

                                        this.grdFoodList.Rows[this.grdFoodList.Row].AllowEditing = true;
                                        this.grdFoodList.StartEditing();
                                    }
                                    else
                                    {
                                        // A food with no standard units gets both cells and both
                                        // drop-down lists emptied.
                                        this.grdFoodList.SetData(
                                            this.grdFoodList.Row, "StandardQty", string.Empty);
                                        this.grdFoodList.SetData(
                                            this.grdFoodList.Row, "StandardUnit", string.Empty);
                                        this.grdFoodList.Cols["StandardQty"].ComboList = string.Empty;
                                        this.grdFoodList.Cols["StandardUnit"].ComboList = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                this.grdFoodList.SetData(
                                    this.grdFoodList.Row, "StandardQty", string.Empty);
                                this.grdFoodList.SetData(
                                    this.grdFoodList.Row, "StandardUnit", string.Empty);
                                this.grdFoodList.Cols["StandardQty"].ComboList = string.Empty;
                                this.grdFoodList.Cols["StandardUnit"].ComboList = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        this.grdFoodList.SetData(
                            this.grdFoodList.Row, "StandardQty", string.Empty);
                        this.grdFoodList.SetData(
                            this.grdFoodList.Row, "StandardUnit", string.Empty);
                        this.grdFoodList.Cols["StandardQty"].ComboList = string.Empty;
                        this.grdFoodList.Cols["StandardUnit"].ComboList = string.Empty;
                    }
                }
                else
                {
                    this.grdFoodList.SetData(
                        this.grdFoodList.Row, "StandardQty", string.Empty);
                    this.grdFoodList.SetData(
                        this.grdFoodList.Row, "StandardUnit", string.Empty);
                    this.grdFoodList.Cols["StandardQty"].ComboList = string.Empty;
                    this.grdFoodList.Cols["StandardUnit"].ComboList = string.Empty;
                }
            }
        }

        /// <summary>選択行の喫食量から、「増減比」、「廃棄率」を使って食材の量を計算する</summary>
        private void GetSingleItemNutrient()
        {
            int iStartCol = GetColStart();
            int colNo = GetColNo();
            OneItemMenuMeterialMaster meterialMaster = new OneItemMenuMeterialMaster();
            // Runs only when both the quantity and food-number cells of the current row are
            // non-null; a blank quantity counts as 0.
            if (this.grdFoodList[this.grdFoodList.Row, iStartCol + COL_NUM] != null
                && this.grdFoodList[this.grdFoodList.Row, iStartCol + COL_FOODNO] != null)
            {
                meterialMaster.FoodNumber =
                    Convert.ToString(this.grdFoodList[this.grdFoodList.Row, iStartCol + COL_FOODNO]);
                double foodNo = 0;
                if (Convert.ToString(
                    this.grdFoodList.GetData(this.grdFoodList.Row,
                    iStartCol + COL_NUM)).Trim() != string.Empty)
                {
                    foodNo = Convert.ToDouble(
                        this.grdFoodList.GetData(this.grdFoodList.Row,
                        iStartCol + COL_NUM));
                }

                // Divided per person for block colNo, then scaled by the same RetuCalc rate as in
                // ItemMaterialMasterTime, e.g. 200 for 2 persons with a rate of 1.5 gives 150.
                if (this.noOfPersons[colNo] > 1)
                {
                    foodNo = foodNo / this.noOfPersons[colNo];
                }

                double rate1 = 0;
                double rate2 = 0;
                double rate = 0;
                rate = FoodIngredientManager.GetScrappageRate(ref rate1, ref rate2, meterialMaster.FoodNumber);
                rate = CalcService.RetuCalc(
                    this.scrapageRate[colNo],
                    this.weightChangeRate[colNo],
                    rate1,
                    rate2);
                foodNo = foodNo * rate;
            }
        }
        #endregion

        #region　食材を指定
        /// <summary>食材を指定</summary>
        /// <param name="Row">行</param>
        /// <param name="Col">日</param>
        /// <param name="ColNo">付番された開始列番号</param>
        /// <param name="flg">臨時変更/自動班分け</param>
        private void FoodSech(int Row, int Col, int ColNo, ref bool flg)
        {
            // SelectW and the MenuSearch type are set before ShowDialog, which is modal and
            // returns only after the dialog closes.
            NutritionSearch nutritionSearch = new NutritionSearch();
            nutritionSearch.SelectW = true;

            List<OneItemMenuMeterialMaster> itemMenuMeterial = new List<OneItemMenuMeterialMaster>();

            int iOldRow = Row;
            string strTime = Convert.ToString(this.grdFoodList.GetData(Row, COL_TIME));

            // The item and meal top rows are found before any row is inserted, so the add flags
            // reset later at Col + COL_ITEMADD and Col + COL_MEALADD land on those top rows.
            int intMinRow = this.ItemTopRow(Row, Col);
            int intMinRow2 = this.MealTopRow(Row, Col, strTime);
            nutritionSearch.SearchMenuType = SearchType.MenuSearch;

            nutritionSearch.ShowDialog();
            // A whole group chosen in the dialog goes through GroupSet with its material list;
            // otherwise foods are inserted one row each. If nothing was chosen no row changes and
            // flg keeps its incoming value, since it is only ever set to true.
            if (nutritionSearch.IsGroupSelected)
            {
                itemMenuMeterial = nutritionSearch.ItemMenuMeterialMasterList;
                this.GroupSet(Row, Col, ColNo, itemMenuMeterial);
                this.grdFoodList.SetData(intMinRow, Col + COL_ITEMADD, 0);
                this.grdFoodList.SetData(intMinRow2, Col + COL_MEALADD, 0);
            }
            else
            {
                if (nutritionSearch.OneItemMenuIdList.Count > 0)
                {
                    // Each selected ID is looked up with GetItem for its name and number and
                    // written at Row, then Row advances so the next food lands in the following
                    // row; the shared FoodMenuPlannerDayService.FoodId ends up holding the last
                    // ID.
                    foreach (int oneItemMenuId in nutritionSearch.OneItemMenuIdList)
                    {
                        //品付けマスターから取得
                        NutritionService.BObject.FoodIngredient selectFoodIngredient =
                        NutritionService.BLogic.FoodIngredientManager.GetItem(oneItemMenuId);
                        NutritionControls.UserControlClasses.FoodMenuPlannerDayService.FoodId = oneItemMenuId;

                        int iFoodId = oneItemMenuId;                                      //隠しID
                        string sFoodName = selectFoodIngredient.FoodName;                 //食材名
                        string sFoodNumber = selectFoodIngredient.FoodNumber;             //食材番号
                        this.FoodGyoSet(Row, Col, ColNo, iFoodId, sFoodNumber, sFoodName);
                        this.grdFoodList.SetData(intMinRow, Col + COL_ITEMADD, 0);
                        this.grdFoodList.SetData(intMinRow2, Col + COL_MEALADD, 0);
                        Row++;
                        flg = true;
                    }

                    // After a multi-select, the row below the last inserted food is blanked in
                    // columns Col + 1 through Col + GRD_COL - 1, leaving column Col itself
                    // untouched; the test holds whenever at least one ID was processed.
                    if (iOldRow < Row)
                    {
                        for (int iAddCol = Col; iAddCol < Col + WeekMenuFrm.GRD_COL; iAddCol++)
                        {
                            if (iAddCol > Col)
                            {
                                this.grdFoodList.Rows[Row][iAddCol] = string.Empty;
                            }
                        }
                    }
                }
                else if (nutritionSearch.FoodId > 0)
                {
                    NutritionControls.UserControlClasses.FoodMenuPlannerDayService.FoodId = nutritionSearch.FoodId;

                    int iFoodId = nutritionSearch.FoodId;                               //隠しID
                    string sFoodName = nutritionSearch.FoodName;                        //食材名
                    string sFoodNumber = nutritionSearch.FoodNumber;                    //食材番号
                    this.FoodGyoSet(Row, Col, ColNo, iFoodId, sFoodNumber, sFoodName);
                    this.grdFoodList.SetData(intMinRow, Col + COL_ITEMADD, 0);
                    this.grdFoodList.SetData(intMinRow2, Col + COL_MEALADD, 0);
                    flg = true;
                }
            }
        }

        /// <summary>
        /// Calls GridInsertSeting for one row, then fills row Row of block ColNo as a new material:
        /// ID 0, order number one above the row before, quantity 0, blank units and group, and the
        /// data control ID copied from the row above. Row must be at least 1 and the row above must
        /// hold an order number Convert.ToInt32 accepts. It ends by opening the editor on the
        /// quantity cell and resetting isPointExist.
        /// </summary>
        private void FoodGyoSet(int Row, int Col, int ColNo, int FoodId, string FoodNumber, string FoodName)
        {
            //行追加制御
            this.GridInsertSeting(1, Col, ColNo);
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_ID] = 0;
            // e.g. an order number of 3 in the row above gives 4; a null there converts to 0 and
            // gives 1, while DBNull throws.
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_ORDERNO]
                = Convert.ToInt32(this.grdFoodList.Rows[Row - 1][(ColNo * GRD_COL) + COL_ORDERNO]) + 1;     //ソート番号
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_FOODNO] = FoodNumber;           //食材番号
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_FOODNAME] = FoodName;           //食材名
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_NUM] = 0;                       //数量
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_STAN_NUM] = string.Empty;       //標準単位数
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_STAN_UNIT] = string.Empty;      //標準単位
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_GROUP_WAK] = string.Empty;      //かっこ書き
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_GROUP_NAME] = string.Empty;     //グループ名
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_ITEM_DATAID] = this.grdFoodList.Rows[Row - 1][(ColNo * GRD_COL) + COL_ITEM_DATAID];     //データ制御ＩＤ
            this.grdFoodList.Rows[Row][(ColNo * GRD_COL) + COL_FOODID] = FoodId;               //食材ID
            // Opens the editor on the new row's quantity cell so the amount can be typed straight
            // away.
            this.grdFoodList.StartEditing(Row, (ColNo * GRD_COL) + COL_NUM);
            this.isPointExist = false;
        }
        #endregion

    }
}
