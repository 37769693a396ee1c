/*
 * Pastes, searches, edits and saves one-item menus in the week menu grid grdFoodList. Each day is
 * a block of GRD_COL columns that starts at Col, and rows are grouped by the meal division text
 * read from COL_TIME. Paste and search both make room first: GridInsertSeting moves the day's rows
 * below the current meal's last item further down, adding grid rows when the meal runs short, and
 * the caller then fills the freed rows. Every path that changes a day sets updateChk[ColNo].
 * InsertItem sends the current item through the FoodMenuItem dialog and writes the result back to
 * the grid and to the meal division's table in ds.
 */
namespace NutritionWeekMenu.Forms
{
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using NutritionService.Forms;
    using NutritionService.Properties;
    using NutritionControls.Forms;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// This class handles food menu foodlist details.
    /// </summary>
    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// コピーした品目を貼り付ける
        /// </summary>
        /// <param name="Col">日付ごと開始列</param>
        /// <param name="ColNo">日付番号</param>
        /// <param name="TopKbn">true 上、false 下</param>
        private void PestItem(int Col, int ColNo, bool TopKbn)
        {
            // CopyItemList holds the copied cells flattened row by row, GRD_COL cells per row, so
            // an empty list means there is nothing to paste.
            if (CopyItemList.Count == 0)
            {
                return;
            }

            int count = 0;
            string TimeDiv = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            int TimeDivId = GetTimeDivId(TimeDiv);
            // Number of grid rows to paste. For example, 3 * GRD_COL copied cells give meallen =
            // 3.
            int meallen = CopyItemList.Count / GRD_COL;

            // The pasted rows start at lastrow. The result of MealLastRow is not used here.
            int lastrow = ItemLastRow(grdFoodList.Row, grdFoodList.Rows.Count, Col);
            MealLastRow(lastrow + 1, Col, TimeDiv, true);
            int TopRow = MealTopRow(grdFoodList.Row, Col, TimeDiv);//食事区分の位置

            // count becomes the total of GridNum for every meal division before and including
            // TimeDivId, which is the row index used for the upper paste.
            GridTimeRow();
            for (int i = 0; i < TimeDivId; i++)
            {
                count += GridNum[i];
            }
            if (TopKbn)
            {
                // When the pasted rows need more rows than that position has, new styled rows are
                // inserted at index count. GridNum for this division is raised by the same amount
                // so later sums stay in step.
                if (meallen > count)
                {
                    for (int i = 0; i < meallen - count; i++)
                    {
                        grdFoodList.Rows.Insert(count);
                        GridStyleSet(count, TimeDivId);
                    }
                    GridNum[TimeDivId - 1] = GridNum[TimeDivId - 1] + (meallen - count);
                }

                int CopyCell = 0;
                // Fills rows lastrow to lastrow + meallen - 1 of this day's block from
                // CopyItemList in order.
                for (int RowNo = lastrow; RowNo <= lastrow + meallen - 1; RowNo++)
                {
                    for (int ColCol = Col; ColCol < Col + GRD_COL; ColCol++)
                    {

                        // The block's first column Col is never overwritten, but CopyCell still
                        // advances so that cell k of each copied row lands in column Col + k.
                        if (ColCol != Col)
                        {
                            grdFoodList.Rows[RowNo][ColCol] = CopyItemList[CopyCell];
                        }

                        CopyCell++;
                    }
                }
            }
            else
            {
                // Lower paste: GridInsertSeting moves the following rows down by meallen and
                // returns the first freed row, which is where the copy starts.
                lastrow = GridInsertSeting(meallen, Col, ColNo);
                int CopyCell = 0;
                for (int RowNo = lastrow; RowNo <= lastrow + meallen - 1; RowNo++)
                {
                    for (int ColCol = Col; ColCol < Col + GRD_COL; ColCol++)
                    {

                        if (ColCol != Col)
                        {
                            grdFoodList.Rows[RowNo][ColCol] = CopyItemList[CopyCell];
                        }

                        CopyCell++;
                    }
                }
            }

            // Clears the COL_MEALADD flag on the meal division's top row, marks the day as changed
            // and puts the cursor on the first pasted row.
            grdFoodList.SetData(TopRow, Col + COL_MEALADD, 0);
            updateChk[ColNo] = true;
            GridFoucus(lastrow, ColNo);
        }
        //食事区分行追加
        private int GridMealInsertSeting(int RowNum, int Col, int ColNo)
        {
            int InsRow = 0;
            int CopyRow = 0;
            string TimeDiv = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            int TimeDivID = GetTimeDivId(TimeDiv);
            int lastrow = ItemLastRow(grdFoodList.Row, grdFoodList.Rows.Count, Col);//食事品目の最後
            int toprow = MealTopRow(grdFoodList.Row, Col, TimeDiv);//食事区分の位置
            int lastrow1 = MealLastRow(grdFoodList.Row, Col, TimeDiv, false);
            // InsRow is the number of rows the meal division spans, top to last inclusive. For
            // example, toprow 10 and lastrow1 12 give 3.
            InsRow = lastrow1 - toprow + 1;

            // Only the shortfall is added. For example, RowNum 5 with InsRow 3 inserts 2 rows.
            if (RowNum > InsRow)
            {
                CopyRow = RowNum - InsRow;
                grdFoodList.Row = lastrow1;
                for (int i = 0; i < CopyRow; i++)
                {
                    // Each insert goes in at lastrow1 + 1, so the new rows stack directly under
                    // the division's current last row.
                    grdFoodList.Rows.Insert(lastrow1 + 1);
                    GridStyleSet(lastrow1 + 1, TimeDivID);
                    // New rows are added across the whole grid, so each of the seven day blocks
                    // gets the time value from row lastrow and an empty food number.
                    for (int CopyCell = 0; CopyCell < 7; CopyCell++)//時間入力
                    {
                        grdFoodList.Rows[lastrow1 + 1][CopyCell * GRD_COL + COL_TIME] = grdFoodList.Rows[lastrow]
                                                                                       [CopyCell * GRD_COL + COL_TIME];
                        grdFoodList.Rows[lastrow1 + 1][CopyCell * GRD_COL + COL_FOODNO] = "";
                    }
                }
            }
            // Returns the division's top row, not the position of the inserted rows.
            return toprow;
        }

        //食事区分行追加
        private int GridInsertSeting(int RowNum, int Col, int ColNo)
        {
            int InsRow = 0;
            int CopyRow = 0;
            string TimeDiv = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            int RowPos = grdFoodList.Row;
            int TimeDivID = GetTimeDivId(TimeDiv);
            int lastrow = ItemLastRow(grdFoodList.Row, grdFoodList.Rows.Count, Col);//食事品目の最後
            // toprow here is the last row of the current meal division, and lastrow1 is the last
            // row of the next one. The shift below moves rows lastrow + 1 to toprow down by
            // RowNum.
            int toprow = MealLastRow(lastrow, Col, TimeDiv, true);//食事区分最終行の位置
            int lastrow1 = MealLastRow(lastrow + 1, Col, TimeDiv, false);//次の食事区分の最終区分

            InsRow = lastrow1;

            // Rows are added only when the shifted rows would pass lastrow1. For example, lastrow
            // 5, toprow 8, RowNum 3 and lastrow1 9 give 8 + 3 - 9 = 2 new rows.
            if (toprow + RowNum > InsRow)
            {
                CopyRow = toprow + RowNum - InsRow;
                grdFoodList.Row = toprow;
                for (int i = 0; i < CopyRow; i++)
                {
                    grdFoodList.Rows.Insert(lastrow1 + 1);
                    GridStyleSet(lastrow1 + 1, TimeDivID);
                    for (int CopyCell = 0; CopyCell < 7; CopyCell++)//時間入力
                    {
                        // Time values for the new rows come from the row that was current on
                        // entry, RowPos, in all seven day blocks.
                        grdFoodList.Rows[lastrow1 + 1][CopyCell * GRD_COL + COL_TIME] = grdFoodList.Rows[RowPos]
                                                                                        [CopyCell * GRD_COL + COL_TIME];
                        grdFoodList.Rows[lastrow1 + 1][CopyCell * GRD_COL + COL_FOODNO] = "";
                    }
                }
            }
            // Walks from the bottom up so that a row is moved before it can be overwritten, since
            // each row's target i + RowNum is below it. Only this day's columns move; other days
            // keep their rows.
            for (int i = toprow; i > lastrow; i--)
            {
                for (int j = Col; j < Col + GRD_COL; j++)
                {
                    grdFoodList.Rows[i + RowNum][j] = grdFoodList.Rows[i][j];
                    // The source row is emptied except for column Col. The quantity column is set
                    // to null, not left as an empty string.
                    if (j > Col)
                    {
                        grdFoodList.Rows[i][j] = "";
                    }

                    if (j == (Col + COL_NUM))
                    {
                        grdFoodList.Rows[i][j] = null;
                    }
                }
            }
            // First freed row. With the numbers above, rows 6 to 8 move to 9 to 11 and the method
            // returns 6.
            return lastrow + 1;
        }

        /// <summary>
        /// Call Search item screen.
        /// </summary>
        /// <param name="Col">日付ごと開始列</param>
        /// <param name="ColNo">日付番号</param>
        /// <param name="TopKbn">true 上、false 下</param>
        private void SearchItem(int Col, int ColNo, bool TopKbn)
        {

            // Dtable is filled with one selected item at a time and then copied into the grid.
            // Column 2 holds the food number or the ITEM_MENU_NAME_STAR marker, which separates
            // the item's header row from its material rows.
            DataTable Dtable = CreateTable();
            int cnt = 0;
            int cntIns = 0;
            OneItemMenuMaster oneItemMenuMaster = new OneItemMenuMaster();

            string TimeDiv = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));

            int TimeDivID = GetTimeDivId(TimeDiv);
            // meallen holds the meal division's top row, which gets COL_MEALADD reset at the end.
            int meallen = MealTopRow(grdFoodList.Row, Col, TimeDiv);
            string mealId = "0";
            // The meal ID from the current row is carried into the first inserted row. It is read
            // again for each selected item.
            if (grdFoodList.Rows[grdFoodList.Row][Col + COL_MEALID] != null)
            {

                mealId = grdFoodList.Rows[grdFoodList.Row][Col + COL_MEALID].ToString();
            }

            // Opens the one-item menu search dialog. Every ID returned in OneMealMenuIdList is
            // inserted in turn.
            NutritionSearchForm.NutritionSearch Search = new NutritionSearchForm.NutritionSearch();
            Search.SearchMenuType = SearchType.ONE_ITEM_MENU_SEARCH;
            Search.SelectW = true;
            Search.ShowDialog();
            if (Search.OneMealMenuIdList.Count > 0)
            {
                foreach (int mealmenuid in Search.OneMealMenuIdList)
                {
                    cntIns = 0;
                    cnt = mealmenuid;
                    // The item is loaded twice: the three-argument result supplies the header
                    // values and the two-argument result supplies the material list.
                    oneItemMenuMaster = NutritionService.BLogic.OneItemMenuMasterManager.GetItem(GroupCode, cnt, 0);
                    OneItemMenuMaster ob = new OneItemMenuMaster();
                    OneItemMenuMaster ww = NutritionService.BLogic.OneItemMenuMasterManager.GetItem(GroupCode, cnt);
                    List<OneItemMenuMeterialMaster> objOneItemMenuMeterialList_w = new List<OneItemMenuMeterialMaster>();

                    objOneItemMenuMeterialList_w = ww.ObjOneItemMenuMeterialMaster;
                    // Cleared for each selection so that only the current item's rows are written.
                    // cntIns counts those rows for the insert.
                    Dtable.Clear();

                    // With a non-empty list the item adds a header row, one row per material and a
                    // blank separator row. With an empty list it adds only the blank row, and with
                    // a null list it adds nothing.
                    if (objOneItemMenuMeterialList_w != null)
                    {

                        if (objOneItemMenuMeterialList_w.Count > 0)
                        {

                            DataRow drow = Dtable.NewRow();//食事名

                            drow[0] = oneItemMenuMaster.ItemMenuData.ItemMenuID;
                            drow[1] = oneItemMenuMaster.OneItemMasterID.ToString();
                            // The marker in column 2 is what the grid loop below uses to tell the
                            // header row from material rows.
                            drow[2] = ITEM_MENU_NAME_STAR;
                            drow[3] = oneItemMenuMaster.Name;
                            if (oneItemMenuMaster.DisplayFlag == true)
                            {
                                drow[7] = "●";
                            }
                            drow[9] = oneItemMenuMaster.Recipe;
                            drow[10] = oneItemMenuMaster.ImageFileName;
                            drow[11] = 0;
                            drow[12] = 0;
                            Dtable.Rows.Add(drow);
                            cntIns++;

                            //食品品目　食材ごと処理
                            for (int i = 0; i < objOneItemMenuMeterialList_w.Count; i++)
                            {
                                // Material row columns: 0 and 1 material ID, 2 food number, 3
                                // name, 4 quantity, 5 and 6 standard unit, 7 parenthesis, 8 group
                                // name, 11 item menu ID, 12 food ID, 13 order.
                                int unitId = 0;

                                DataRow drow1 = Dtable.NewRow();

                                drow1[0] = objOneItemMenuMeterialList_w[i].OneItemMenuMaterialMasterID;
                                drow1[1] = objOneItemMenuMeterialList_w[i].OneItemMenuMaterialMasterID;
                                drow1[2] = objOneItemMenuMeterialList_w[i].FoodNumber;
                                // The ◆ prefix is added only when the material has an allergy
                                // value above zero and the allergy column option is on.
                                if (objOneItemMenuMeterialList_w[i].Allergy > 0 && OptionService.blOption[(int)OptionType.ALLERGY_COLUMN])
                                {
                                    drow1[3] = "◆" + objOneItemMenuMeterialList_w[i].IngredientName;
                                }
                                else
                                {
                                    drow1[3] = objOneItemMenuMeterialList_w[i].IngredientName;
                                }

                                // Both branches store the quantity's string form unchanged.
                                if (objOneItemMenuMeterialList_w[i].QuantityConsumed.ToString().Trim().IndexOf('g') > -1)
                                {
                                    drow1[4] = objOneItemMenuMeterialList_w[i].QuantityConsumed.ToString();
                                }
                                else if (objOneItemMenuMeterialList_w[i].QuantityConsumed.ToString().Trim().IndexOf('g') == (-1))
                                {
                                    drow1[4] = objOneItemMenuMeterialList_w[i].QuantityConsumed.ToString();
                                }

                                unitId = objOneItemMenuMeterialList_w[i].StandardUnitID;
                                //standerd unit　
                                System.Data.DataTable dttableUnit = NutritionService.BLogic.StandardUnitManager.GetQtyDetails(GroupCode, unitId);

                                // When the standard unit lookup finds a row, its second column
                                // goes to column 5 and its first column to column 6. Otherwise
                                // both stay empty.
                                if (dttableUnit.Rows.Count > 0)
                                {
                                    drow1[5] = dttableUnit.Rows[0][1].ToString();
                                    drow1[6] = dttableUnit.Rows[0][0].ToString();
                                }
                                drow1[7] = objOneItemMenuMeterialList_w[i].Parenthesis;
                                drow1[8] = objOneItemMenuMeterialList_w[i].GroupName;
                                drow1[11] = oneItemMenuMaster.ItemMenuData.ItemMenuID;

                                //foodid追加
                                drow1[12] = objOneItemMenuMeterialList_w[i].FoodID;
                                drow1[13] = objOneItemMenuMeterialList_w[i].OrderNo;
                                Dtable.Rows.Add(drow1);
                                cntIns++;
                            }
                        }
                        // A blank row separates this item from whatever follows it in the meal.
                        DataRow drowN = Dtable.NewRow();//空白行
                        Dtable.Rows.Add(drowN);
                        cntIns++;
                    }

                    // Refreshes the form-level material list for the item just loaded.
                    if (oneItemMenuMaster != null)
                    {
                        objOneItemMenuMeterialList = NutritionService.BLogic.OneItemMenuMeterialMasterManager.GetList(GroupCode, cnt);
                    }

                    if (grdFoodList.GetData(grdFoodList.Row, Col + COL_MEALID) != null)
                    {
                        mealId = grdFoodList.GetData(grdFoodList.Row, Col + COL_MEALID).ToString();
                    }

                    int lastrow1 = ItemLastRow(grdFoodList.Row, grdFoodList.Rows.Count, Col);//食事品目の最後
                    int toprow = MealTopRow(grdFoodList.Row, Col, TimeDiv);//食事区分の位置
                    // Writing starts one row after the meal's last item. When that last row is the
                    // division's top row, writing starts at the top row itself.
                    if (lastrow1 > toprow)
                    {
                        lastrow1 = lastrow1 + 1;
                    }
                    // Opens cntIns rows for the Dtable rows to be written into. The returned row
                    // is not used; lastrow1 above decides the target.
                    GridInsertSeting(cntIns, Col, ColNo);

                    // These writes use ColNo * GRD_COL as the block offset, while the reads above
                    // use Col.
                    grdFoodList.Rows[lastrow1][ColNo * GRD_COL + COL_MEALID] = mealId;
                    string MenuId = "";
                    // Copies Dtable row by row into the grid starting at lastrow1, one grid row
                    // per table row.
                    for (int colno = 0; colno < Dtable.Rows.Count; colno++)
                    {
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_RECIPE] = Dtable.Rows[colno][9].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEM_IMAGEFILE] = Dtable.Rows[colno][10].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ID] = Dtable.Rows[colno][1].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ORDERNO] = Dtable.Rows[colno][13];
                        //item食品区分
                        if (Dtable.Rows[colno][2].ToString() == ITEM_MENU_NAME_STAR)
                        {
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_FOODNO] = Dtable.Rows[colno][2].ToString();
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEMID] = Dtable.Rows[colno][1].ToString();
                            MenuId = Dtable.Rows[colno][1].ToString();
                        }
                        else
                        {
                            // A material row with a food number keeps it. The blank separator row
                            // has none and gets ID 0. Both rows take the header's ID in
                            // COL_ITEMID, which ties them to their item.
                            if (Dtable.Rows[colno][2].ToString().Length > 0)
                            {
                                grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_FOODNO] = Dtable.Rows[colno][2].ToString();
                            }
                            else
                            {
                                grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ID] = 0;
                            }
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEMID] = MenuId;
                        }
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_FOODNAME] = Dtable.Rows[colno][3].ToString();
                        // The quantity is written only when it is non-empty, so blank rows leave
                        // the cell as the shift set it.
                        if (Dtable.Rows[colno][4] != null && Dtable.Rows[colno][4].ToString().Trim() != "")
                        {
                            if (!Dtable.Rows[colno][4].ToString().Contains("g"))
                            {
                                grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_NUM] = Dtable.Rows[colno][4].ToString();
                            }
                            else
                            {
                                grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_NUM] = Dtable.Rows[colno][4].ToString();
                            }
                        }
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_STAN_NUM] = Dtable.Rows[colno][5].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_STAN_UNIT] = Dtable.Rows[colno][6].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_GROUP_WAK] = Dtable.Rows[colno][7].ToString();
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_GROUP_NAME] = Dtable.Rows[colno][8].ToString();

                        // Rows with a food number, the header marker included, take the item data
                        // ID and food ID from columns 11 and 12. The blank row gets 0 in both.
                        if (Dtable.Rows[colno][2].ToString().Length > 0)
                        {
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEM_DATAID] = Dtable.Rows[colno][11].ToString();
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_FOODID] = Dtable.Rows[colno][12].ToString();
                        }
                        else
                        {
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEM_DATAID] = 0;
                            grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_FOODID] = 0;
                        }
                        grdFoodList.Rows[lastrow1 + colno][ColNo * GRD_COL + COL_ITEMEDIT] = 0;
                    }
                    // Resets COL_MEALADD on the division's top row, marks the day changed and
                    // focuses the first written row. This runs once for each selected item.
                    grdFoodList.SetData(meallen, Col + COL_MEALADD, 0);
                    updateChk[ColNo] = true;
                    GridFoucus(lastrow1, ColNo);
                }
            }
        }
        /// <summary>
        /// Moves the cursor to the day's food name column. The row changes only when Row is
        /// positive.
        /// </summary>
        private void GridFoucus(int Row, int ColNo)
        {
            if (Row > 0)
            {
                grdFoodList.Row = Row;
            }
            grdFoodList.Col = ColNo * GRD_COL + COL_FOODNAME;

        }
        /// <summary>
        ///食品名を選択して変更する。
        /// </summary>
        /// <param name="Col">日付ごと開始列</param>
        /// <param name="ColNo">日付番号</param>
        private void MenuChangeItem(int Col, int ColNo)
        {
            // Starts in-place editing of the food name and clears the COL_GROUP_WAK mark on that
            // row.
            grdFoodList.StartEditing(grdFoodList.Row, Col + COL_FOODNAME);
            updateChk[ColNo] = true;
            grdFoodList.SetData(grdFoodList.Row, Col + COL_GROUP_WAK, "");
        }
        /// <summary>
        /// アイテム指示画面の呼び出し。
        /// </summary>
        /// <param name="Col">日付ごと開始列</param>
        /// <param name="ColNo">日付番号</param>
        private void InsertItem(int Col, int ColNo)
        {
            // Only a row with a food name can be opened as an item.
            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, Col + COL_FOODNAME)).Trim() != "")
            {
                int TimeDivID = GetTimeDivId(Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME)));

                // The row's ID and edit status pick which materials ItemMaterialMasterMeal
                // collects, and the edit status is later written back into ds.
                int itemid = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, Col + COL_ID));
                int editstatus = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, Col + COL_ITEMEDIT));

                objOneItemMenuMasterItem = new OneItemMenuMaster();
                objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster = this.ItemMaterialMasterMeal(itemid, editstatus, TimeDivID, grdFoodList.Row, Col, ColNo);
                //食材品目がセットされていない場合 
                if (objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Count == 0)
                {
                    // When no materials are found, a message is shown and the dialog is not
                    // opened.
                    DisplayMessage.ShowDialogMessage(0, "I2045", MessageType.Information);
                    return;
                }


                // Per-day settings (number of persons, scrap and weight change rates, date) come
                // from arrays indexed by ColNo.
                objOneItemMenuMasterItem.NoOfPersons = (int)noOfPersons[ColNo];
                //◆を除いて保存する
                string NameS = grdFoodList.GetData(grdFoodList.Row, Col + COL_FOODNAME).ToString().Trim();
                // The ◆ allergy prefix is removed from the name before it is handed to the dialog.
                // The trim check above ensures the name is not empty here.
                if (NameS.Substring(0, 1) == "◆")
                {
                    NameS = NameS.Substring(1);
                }
                objOneItemMenuMasterItem.Name = NameS;
                objOneItemMenuMasterItem.ScrapFlag = scrapageRate[ColNo];
                objOneItemMenuMasterItem.WeightchangeFlag = weightChangeRate[ColNo];
                objOneItemMenuMasterItem.ItemCreationDate = this.GetDayDate(ColNo);
                objOneItemMenuMasterItem.MajorDivisionID = -1;
                objOneItemMenuMasterItem.MinorDivisionID = -1;
                objOneItemMenuMasterItem.ImageFileName = grdFoodList.GetData(grdFoodList.Row, Col + COL_ITEM_IMAGEFILE).ToString().Trim();
                if (grdFoodList.GetData(grdFoodList.Row, Col + COL_RECIPE) != null)
                {
                    objOneItemMenuMasterItem.Recipe = grdFoodList.GetData(grdFoodList.Row, Col + COL_RECIPE).ToString();
                }

                // IsLoad = true makes the dialog treat its first load as unchanged.
                NutritionControls.Forms.FoodMenuItem oneItemMenuMasterForm_w = new NutritionControls.Forms.FoodMenuItem();
                //1回目のロードなので変更なしとする
                oneItemMenuMasterForm_w.IsLoad = true;
                
                
                oneItemMenuMasterForm_w.ItemMenuMaster = objOneItemMenuMasterItem;

                // Grid and table updates happen only when the dialog returns OK. The dialog is
                // disposed either way.
                if (oneItemMenuMasterForm_w.ShowDialog() == DialogResult.OK)
                {
                    objOneItemMenuMasterItem = oneItemMenuMasterForm_w.ItemMenuMaster;

                    if (ds != null)
                    {
                        DataTable dt = ds.Tables[0];

                        // Table index TimeDivID holds this meal division's rows. dt is not used.
                        DataTable dt1 = ds.Tables[TimeDivID];
                        grdFoodList.SetData(grdFoodList.Row, Col + COL_ITEMADD, 1);
                        grdFoodList.SetData(grdFoodList.Row, Col + COL_RECIPE, objOneItemMenuMasterItem.Recipe);
                        grdFoodList.SetData(grdFoodList.Row, Col + COL_FOODNAME, objOneItemMenuMasterItem.Name);
                        grdFoodList.SetData(grdFoodList.Row, Col + COL_ITEM_IMAGEFILE, objOneItemMenuMasterItem.ImageFileName);
                        grdFoodList.SetData(grdFoodList.Row, Col + COL_ITEMID, oneItemMenuMasterForm_w.OneItemMenuMasterId);
                        int i = 0;

                        // Rows are matched on the dialog's OneItemMenuMasterId and relinked to the
                        // ID of the master the dialog returned.
                        foreach (DataRow ws in dt1.Rows)
                        {
                            if ((int)ws["OneItemMenuMasterID"] == oneItemMenuMasterForm_w.OneItemMenuMasterId)
                            {
                                // The ★ row is the item header and takes the new name. The other
                                // matching rows are materials.
                                if (ws["FoodNumber"].ToString().Trim() == "★")
                                {
                                    ws["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
                                    ws["FoodName"] = objOneItemMenuMasterItem.Name;
                                }
                                else
                                {
                                    ws["OneItemMenuMasterID"] = objOneItemMenuMasterItem.OneItemMasterID;
                                    // Materials are paired by position: the i-th matching material
                                    // row gets the i-th material's ID and order. Rows beyond the
                                    // list length keep their old material ID, but all of them get
                                    // editstatus.
                                    if (i < objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster.Count)
                                    {
                                        ws["OneItemMenuMaterialMasterID"] = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[i].OneItemMenuMaterialMasterID;
                                        ws["Order"] = objOneItemMenuMasterItem.ObjOneItemMenuMeterialMaster[i].OrderNo;
                                    }
                                    ws["EditStatus"] = editstatus;
                                    i++;
                                }
                            }
                        }

                    }

                    updateChk[ColNo] = true;
                    // Marks the row with ● in COL_GROUP_WAK, the cell that MenuChangeItem clears.
                    grdFoodList.SetData(grdFoodList.Row, Col + COL_GROUP_WAK, "●");
                }
                oneItemMenuMasterForm_w.Dispose();
            }
        }
    }
}
