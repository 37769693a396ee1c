/*
 * Runs the per-meal commands of the weekly menu grid grdFoodList: editing a group name and its
 * bracket markers, copying and pasting one meal, loading a registered meal from a search dialog,
 * and saving the current meal as a new registered meal. Each method finds the meal around the
 * current row (grdFoodList.Row) through MealTopRow and MealLastRow, using the time text in
 * COL_TIME. Column offsets are added either to Col or to ColNo * GRD_COL, where ColNo picks one of
 * the day blocks. CopyMealList is shared state: CopyMeal fills it one row at a time, GRD_COL
 * strings per row, and PestMeal reads it back in the same order. Each command that changes a day's
 * cells sets updateChk[ColNo] for that day.
 */
namespace NutritionWeekMenu.Forms
{
    using FarPoint.Win.Spread;
    using GrapeCity.Win.Input;
    using NutritionService;
    using NutritionService.BLogic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.Enums;
    using NutritionService.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using C1.Win.C1FlexGrid;
    using NutritionSearchForm;
    using NutritionControls.UserControlClasses;

    /// <summary>週間献立作成【メイン画面】</summary>
    /// <history>
    /// 2013/01/11 新規作成
    /// </history>
    public partial class WeekMenuFrm : Form
    {
        /// <summary>グループ名称設定</summary>
        /// <param name="Col">列</param>
        /// <param name="ColNo">列No</param>
        private void GroupNameSet(int Col, int ColNo)
        {
            // The time text ties the current row to its meal. ItemTopRow and MealTopRow use it to
            // find the first row of the dish and the first row of the meal, and both rows have
            // their add flags reset below.
            string strTime = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, WeekMenuFrm.COL_TIME));
            var row1 = ItemTopRow(grdFoodList.Row, Col);
            var row = MealTopRow(grdFoodList.Row, Col, strTime);
            // gName stays empty when the cell is null or only whitespace, so the dialog opens with
            // a blank name.
            var gName = "";
            if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME) != null &&
                grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME).ToString().Trim().Length > 0)
            {
                gName = grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME).ToString().Trim();
            }
            var groupNameFrm = new GroupName();
            groupNameFrm.GName = gName;
            groupNameFrm.DeleteKbn = true;
            groupNameFrm.ShowDialog();
            // A result of 1 stores the edited name and -1 clears the cell. Any other result
            // returns before the grid is touched.
            if (groupNameFrm.Result == 1)
            {
                gName = groupNameFrm.GName;
                grdFoodList.SetData(grdFoodList.Row, Col + COL_GROUP_NAME, gName);
                updateChk[ColNo] = true;
            }
            else if (groupNameFrm.Result == -1)
            {
                grdFoodList.SetData(grdFoodList.Row, Col + COL_GROUP_NAME, "");
                updateChk[ColNo] = true;
            }
            else
            {
                return;
            }
            // After the name is changed or cleared, COL_ITEMADD on the dish's top row and
            // COL_MEALADD on the meal's top row are set back to 0.
            grdFoodList.SetData(row1, Col + COL_ITEMADD, 0);
            grdFoodList.SetData(row, Col + COL_MEALADD, 0);

            // A row that now has a name gets paranthesisStart in its bracket cell. The next row
            // gets paranthesisEnd only when its bracket cell is null or blank, so a marker already
            // present there is kept.
            if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME) != null &&
                grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME).ToString().Trim().Length > 0)
            {
                grdFoodList.SetData(grdFoodList.Row, Col + COL_GROUP_WAK, paranthesisStart);
                if (grdFoodList.GetData(grdFoodList.Row + 1, Col + COL_GROUP_WAK) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row + 1, Col + COL_GROUP_WAK).ToString().Trim().Length <= 0)
                    {
                        grdFoodList.SetData(grdFoodList.Row + 1, Col + COL_GROUP_WAK, paranthesisEnd);
                    }
                }
                else
                {
                    grdFoodList.SetData(grdFoodList.Row + 1, Col + COL_GROUP_WAK, paranthesisEnd);
                }
            }
            if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_WAK) != null)
            {
                // missChk is set when the row opens a bracket but its name is null or blank, which
                // is the state left by the clear (-1) result.
                var missChk = false;
                if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_WAK) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_WAK).ToString() == paranthesisStart)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME) == null)
                        {
                            missChk = true;
                        }
                        else if (grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME) != null &&
                                 grdFoodList.GetData(grdFoodList.Row, Col + COL_GROUP_NAME).ToString().Trim().Length ==
                                 0)
                        {
                            missChk = true;
                        }
                    }

                    if (missChk)
                    {
                        // Clears bracket cells from the current row downward, up to and including
                        // the first paranthesisEnd. For example, with a start at row 10, a blank
                        // at 11 and an end at 12, all three cells are cleared and the loop breaks
                        // at 12. If no end is found, clearing runs to the last grid row. On each
                        // step the column's ComboList is set to paranthesisEnd and the current row
                        // is made editable.
                        for (var j = grdFoodList.Row; j < grdFoodList.Rows.Count; j++)
                        {
                            if (grdFoodList.GetData(j, Col + COL_GROUP_WAK) != null &&
                                grdFoodList.GetData(j, Col + COL_GROUP_WAK).ToString() == paranthesisEnd)
                            {
                                grdFoodList.Cols[Col + COL_GROUP_WAK].ComboList = paranthesisEnd;
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.SetData(j, Col + COL_GROUP_WAK, "");
                                break;
                            }
                            grdFoodList.Cols[Col + COL_GROUP_WAK].ComboList = paranthesisEnd;
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                            grdFoodList.SetData(j, Col + COL_GROUP_WAK, "");
                        }
                    }
                }
            }
            // The dialog is disposed here, after the grid has been updated.
            groupNameFrm.Dispose();
        }

        /// <summary>献立コピー</summary>
        /// <param name="Col">列</param>
        /// <param name="ColNo">列No</param>
        private void CopyMeal(int Col, int ColNo)
        {
            // MealTopRow and MealLastRow (with true) give the inclusive row range of the current
            // meal.
            var strTime = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            var topRows = MealTopRow(grdFoodList.Row, Col, strTime);
            var lastRows = MealLastRow(grdFoodList.Row, Col, strTime, true);
            // The list is cleared first, so it holds only this meal and never a mix with an
            // earlier copy.
            this.CopyMealList.Clear();
            // Cells are read row by row, GRD_COL columns starting at Col. A null cell is stored as
            // "", so the count is always rows × GRD_COL; a 3-row meal gives 3 × GRD_COL entries.
            // PestMeal depends on this layout.
            for (var i = topRows; i <= lastRows; i++)
                for (var j = Col; j < Col + WeekMenuFrm.GRD_COL; j++)
                {
                    if (grdFoodList.Rows[i][j] != null)
                    {
                        this.CopyMealList.Add(grdFoodList.Rows[i][j].ToString());
                    }
                    else
                    {
                        this.CopyMealList.Add("");
                    }
                }
        }

        /// <summary>献立貼付け</summary>
        /// <param name="Col">列</param>
        /// <param name="ColNo">列No</param>
        private void PestMeal(int Col, int ColNo)
        {
            // An empty list means nothing has been copied, and the grid is left unchanged.
            if (this.CopyMealList.Count == 0)
            {
                return;
            }
            // Each copied row added exactly GRD_COL entries, so this division gives the number of
            // rows to paste.
            var iLine = this.CopyMealList.Count / GRD_COL;
            // MealDeleteRow runs before the bounds are read, so iStaert and iEnd describe the meal
            // as it is after that call.
            this.MealDeleteRow(Col, ColNo);
            string strTime = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, COL_TIME));
            int iTime = GetTimeDivId(strTime);
            var iStaert = this.MealTopRow(this.grdFoodList.Row, Col, strTime);
            var iEnd = this.MealLastRow(this.grdFoodList.Row, Col, strTime, false);
            // The meal has iEnd - iStaert + 1 rows. When that is fewer than iLine, the shortfall
            // is inserted after iEnd. For example, iStaert 10 and iEnd 12 give 3 rows; with iLine
            // 5, two rows are inserted at 13.
            if (iEnd - (iStaert - 1) < iLine)
            {
                var IRow = iLine - (iEnd - (iStaert - 1));
                for (int i = 0; i < IRow; i++)
                {
                    // Each insert goes at iEnd + 1, so earlier inserted rows move down. Every new
                    // row is styled for the meal's time id and gets the time text and an empty
                    // COL_FOODNO in all seven day blocks, so the time-based row searches count it
                    // as part of this meal.
                    this.grdFoodList.Rows.Insert(iEnd + 1);
                    this.GridStyleSet(iEnd + 1, iTime);
                    for (int j = 0; j < 7; j++)
                    {
                        this.grdFoodList.Rows[iEnd + 1][j * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_TIME] = strTime;
                        this.grdFoodList.Rows[iEnd + 1][j * WeekMenuFrm.GRD_COL + COL_FOODNO] = "";
                    }
                }
            }

            var pestCount = 0;
            var Row = iStaert;
            // Entries are written back row by row into day block ColNo, starting at the meal's top
            // row. The block's first column is skipped, but pestCount still advances for it, so
            // each entry lands in the same column offset it was copied from.
            while (pestCount < this.CopyMealList.Count)
            {
                for (var j = ColNo * WeekMenuFrm.GRD_COL; j < ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.GRD_COL; j++)
                {
                    if (j != ColNo * WeekMenuFrm.GRD_COL)
                    {
                        this.grdFoodList.Rows[Row][j] = CopyMealList[pestCount];
                    }
                    ++pestCount;
                }
                ++Row;
            }
            updateChk[ColNo] = true;
            // Focus moves to the top row of the pasted meal.
            this.GridFoucus(iStaert, ColNo);
        }

        /// <summary>データテーブル作成</summary>
        private static DataTable CreateTable()
        {
            // Builds a table of 16 string columns. SearchMeal reads and writes these columns only
            // by index (0 to 15, in the order added here), so reordering or inserting columns
            // would shift every field it fills.
            var table = new DataTable();
            var CateNo = new DataColumn();
            CateNo.ColumnName = "MenuDatId";
            CateNo.DataType = System.Type.GetType("System.String");
            table.Columns.Add(CateNo);

            var iDcol = new DataColumn();
            iDcol.ColumnName = "ID";
            iDcol.DataType = System.Type.GetType("System.String");
            table.Columns.Add(iDcol);

            var OItemMasterID = new DataColumn();
            OItemMasterID.ColumnName = "Number";
            OItemMasterID.DataType = System.Type.GetType("System.String");
            table.Columns.Add(OItemMasterID);

            var Name = new DataColumn();
            Name.ColumnName = "Name";
            Name.DataType = System.Type.GetType("System.String");
            table.Columns.Add(Name);

            var Category = new DataColumn();
            Category.ColumnName = "Quantity";
            Category.DataType = System.Type.GetType("System.String");
            table.Columns.Add(Category);

            var standardqty = new DataColumn();
            standardqty.ColumnName = "standardqty";
            standardqty.DataType = System.Type.GetType("System.String");
            table.Columns.Add(standardqty);

            var standardqty1 = new DataColumn();
            standardqty1.ColumnName = "standardqty1";
            standardqty1.DataType = System.Type.GetType("System.String");
            table.Columns.Add(standardqty1);

            var Parentesis = new DataColumn();
            Parentesis.ColumnName = "Parentesis";
            Parentesis.DataType = System.Type.GetType("System.String");
            table.Columns.Add(Parentesis);

            var GroupName = new DataColumn();
            GroupName.ColumnName = "Group";
            GroupName.DataType = System.Type.GetType("System.String");
            table.Columns.Add(GroupName);

            var Recip = new DataColumn();
            Recip.ColumnName = "Recip";
            Recip.DataType = System.Type.GetType("System.String");
            table.Columns.Add(Recip);

            var ItemDataId = new DataColumn();
            ItemDataId.ColumnName = "ItemDataId";
            ItemDataId.DataType = System.Type.GetType("System.String");
            table.Columns.Add(ItemDataId);

            var ItemId = new DataColumn();
            ItemId.ColumnName = "ItemId";
            ItemId.DataType = System.Type.GetType("System.String");
            table.Columns.Add(ItemId);

            var FoodId = new DataColumn();
            FoodId.ColumnName = "FoodId";
            FoodId.DataType = System.Type.GetType("System.String");
            table.Columns.Add(FoodId);

            var OrderNo = new DataColumn();
            OrderNo.ColumnName = "OrderNo";
            OrderNo.DataType = System.Type.GetType("System.String");
            table.Columns.Add(OrderNo);

            var ItemMealID = new DataColumn();
            ItemMealID.ColumnName = "ItemMealId";
            ItemMealID.DataType = System.Type.GetType("System.String");
            table.Columns.Add(ItemMealID);

            var MenuMealId = new DataColumn();
            MenuMealId.ColumnName = "MenuMealId";
            MenuMealId.DataType = System.Type.GetType("System.String");
            table.Columns.Add(MenuMealId);

            return table;
        }

        /// <summary>献立検索</summary>
        /// <param name="Col">列</param>
        /// <param name="ColNo">列No</param>
        private void SearchMeal(int Col, int ColNo)
        {
            // iCount counts every table row added: dish rows, ingredient rows and blank separator
            // rows. It becomes the number of grid rows prepared by GridMealInsertSeting.
            var iCount = 0;
            var iMealTop = 0;
            var dtSMealData = CreateTable();
            var oOneMealMenuMaster = new OneMealMenuMaster();
            var ourMeal = new NutritionSearch();
            ourMeal.SearchMenuType = SearchType.MEAL_SEARCH_FOR_MEAL;
            ourMeal.SelectW = false;
            ourMeal.ShowDialog();
            // The dialog leaves MealMenuMasterID at 0 or below when no meal is chosen. In that
            // case nothing is changed.
            if (ourMeal.MealMenuMasterID > 0)
            {
                string iTime = Convert.ToString(grdFoodList.GetData(grdFoodList.Row, WeekMenuFrm.COL_TIME));
                iMealTop = this.MealTopRow(this.grdFoodList.Row, Col, iTime);
                int OnMealmeterialMasterID = ourMeal.MealMenuMasterID;
                // Loads the chosen meal master, then its list of dishes. A null list leaves the
                // grid unchanged.
                oOneMealMenuMaster = OneMealMenuMasterManager.GetItem(GroupCode, OnMealmeterialMasterID);
                List<OneItemMenuData> OneItemmenuDatalist = OneItemMenuDataManager.GetList(GroupCode, oOneMealMenuMaster);
                if (OneItemmenuDatalist != null)
                {
                    foreach (OneItemMenuData oneItemmenuData in OneItemmenuDatalist)
                    {
                        // Each dish's master is loaded, and its ingredient list is attached to the
                        // dish data so the ingredient loop below can read it.
                        OneItemMenuMaster oneItemMenuMaster = OneItemMenuMasterManager.GetItem(oneItemmenuData.OneItemMenuMasterID, true);
                        oneItemmenuData.ObjOneItemMenuMeterialMasterList = oneItemMenuMaster.ObjOneItemMenuMeterialMaster;
                        // Adds one dish row. Column 2 holds ITEM_MENU_NAME_STAR, which the fill
                        // loop uses to tell dish rows from other rows. Column 7 gets "●" when the
                        // dish's DisplayFlag is set. Columns 11 and 12 are 0 on dish rows.
                        var RequestDataRow = dtSMealData.NewRow();
                        RequestDataRow[0] = oneItemmenuData.ItemMenuID.ToString();
                        RequestDataRow[1] = oneItemMenuMaster.OneItemMasterID.ToString();
                        RequestDataRow[2] = ITEM_MENU_NAME_STAR;
                        RequestDataRow[3] = oneItemMenuMaster.Name;
                        if (oneItemMenuMaster.DisplayFlag)
                        {
                            RequestDataRow[7] = "●";
                        }
                        RequestDataRow[9] = oneItemMenuMaster.Recipe;
                        RequestDataRow[10] = oneItemMenuMaster.ImageFileName;
                        RequestDataRow[11] = 0;
                        RequestDataRow[12] = 0;
                        // Only the first table row (iCount 0) carries the meal master ID and the
                        // meal image file name. Later dish rows get "", so COL_MEAL_IMAGEFILE is
                        // filled on the meal's top row only.
                        if (iCount == 0)
                        {
                            RequestDataRow[15] = oOneMealMenuMaster.MealMenuMasterID;
                            RequestDataRow[14] = oOneMealMenuMaster.ImageFileName;
                        }
                        else
                        {
                            RequestDataRow[15] = "";
                            RequestDataRow[14] = "";
                        }
                        dtSMealData.Rows.Add(RequestDataRow);

                        iCount++;
                        var MeterListList = oneItemmenuData.ObjOneItemMenuMeterialMasterList;
                        if (MeterListList != null)
                        {
                            foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in MeterListList)
                            {
                                // Adds one ingredient row. Column 0 is 0, column 2 holds the food
                                // number, and the name is prefixed with "◆" when Allergy is above
                                // 0 and the ALLERGY option is on.
                                var MeterialRow = dtSMealData.NewRow();
                                MeterialRow[0] = 0;
                                MeterialRow[1] = oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID.ToString();
                                MeterialRow[2] = oneItemMenuMeterialMaster.FoodNumber;
                                if (oneItemMenuMeterialMaster.Allergy > 0 &&
                                    OptionService.blOption[(int)OptionType.ALLERGY])
                                {
                                    MeterialRow[3] = "◆" + oneItemMenuMeterialMaster.IngredientName;
                                }
                                else
                                {
                                    MeterialRow[3] = oneItemMenuMeterialMaster.IngredientName;
                                }
                                MeterialRow[4] = (oneItemMenuMeterialMaster.QuantityConsumed).ToString();
                                MeterialRow[7] = oneItemMenuMeterialMaster.Parenthesis;
                                MeterialRow[8] = oneItemMenuMeterialMaster.GroupName;
                                // The first result row supplies standardqty (column 1) and
                                // standardqty1 (column 0). With no result rows, both cells stay
                                // DBNull, which ToString later turns into "".
                                DataTable dtTable = StandardUnitManager.GetQtyDetails(GroupCode, oneItemMenuMeterialMaster.StandardUnitID);
                                if (dtTable.Rows.Count > 0)
                                {
                                    MeterialRow[5] = dtTable.Rows[0][1].ToString();
                                    MeterialRow[6] = dtTable.Rows[0][0].ToString();
                                }
                                // Column 11 links the ingredient to its dish's ItemMenuID, and
                                // column 12 takes the food id looked up from the food number.
                                MeterialRow[11] = oneItemmenuData.ItemMenuID.ToString();
                                MeterialRow[12] = FoodIngredientManager.GetFoodId(oneItemMenuMeterialMaster.FoodNumber);
                                MeterialRow[13] = oneItemMenuMeterialMaster.OrderNo;
                                dtSMealData.Rows.Add(MeterialRow);
                                iCount++;
                            }
                        }

                        // An empty separator row follows each dish's ingredients. For example,
                        // dishes with 3 and 2 ingredients give 1+3+1 + 1+2+1 = 9 rows.
                        var releaseRow = dtSMealData.NewRow();
                        dtSMealData.Rows.Add(releaseRow);
                        iCount++;
                    }
                    // The meal is deleted and then iCount rows are prepared from iMealTop. The
                    // fill loop below writes rows iMealTop to iMealTop + Rows.Count - 1 and
                    // assumes they exist.
                    this.MealDeleteRow(Col, ColNo);
                    this.GridMealInsertSeting(iCount, Col, ColNo);
                    var strItemMenu = "";
                    for (int i = 0; i < dtSMealData.Rows.Count; i++)
                    {
                        // Every row, including separator rows, gets recipe, meal id, image names,
                        // ID and zeroed add, edit and order flags. COL_MEALID comes from the
                        // dialog's selection, not from table column 15.
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_RECIPE] = dtSMealData.Rows[i][9].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_MEALID] = ourMeal.MealMenuMasterID;
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_MEAL_IMAGEFILE] = dtSMealData.Rows[i][14].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEM_IMAGEFILE] = dtSMealData.Rows[i][10].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_MEALADD] = 0;
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEMADD] = 0;
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEMEDIT] = 0;
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ID] = dtSMealData.Rows[i][1].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ORDERNO] = 0;
                        // A dish row puts the marker in COL_FOODNO and its master ID in
                        // COL_ITEMID, and remembers that ID. The following ingredient and
                        // separator rows inherit it in COL_ITEMID, which groups them under the
                        // dish.
                        if (dtSMealData.Rows[i][2].ToString() == ITEM_MENU_NAME_STAR)
                        {
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_FOODNO] = dtSMealData.Rows[i][2].ToString();
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEMID] = dtSMealData.Rows[i][1].ToString();
                            strItemMenu = dtSMealData.Rows[i][1].ToString();
                        }
                        else
                        {
                            if (dtSMealData.Rows[i][2].ToString().Length > 0)
                            {
                                this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_FOODNO] = dtSMealData.Rows[i][2].ToString();
                            }
                            else
                            {
                                // A separator row (empty column 2) gets COL_ID 0 instead of a food
                                // number.
                                this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ID] = 0;
                            }
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEMID] = strItemMenu;
                        }
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + COL_FOODNAME] = dtSMealData.Rows[i][3].ToString();

                        // The quantity is written only when it is non-blank; otherwise the cell is
                        // not written.
                        if (dtSMealData.Rows[i][4] != null && dtSMealData.Rows[i][4].ToString().Trim() != "")
                        {
                            if (!dtSMealData.Rows[i][4].ToString().Contains("g"))
                            {
                                this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_NUM] = dtSMealData.Rows[i][4].ToString();
                            }
                            else
                            {
                                this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_NUM] = dtSMealData.Rows[i][4].ToString();
                            }
                        } 
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_STAN_NUM] = dtSMealData.Rows[i][5].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_STAN_UNIT] = dtSMealData.Rows[i][6].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_GROUP_WAK] = dtSMealData.Rows[i][7].ToString();
                        this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_GROUP_NAME] = dtSMealData.Rows[i][8].ToString();

                        // Dish and ingredient rows take their data id and food id from columns 11
                        // and 12, which are 0 on dish rows. Separator rows get 0 in both.
                        if (dtSMealData.Rows[i][2].ToString().Length > 0)
                        {
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEM_DATAID] = dtSMealData.Rows[i][11].ToString();
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_FOODID] = dtSMealData.Rows[i][12].ToString();
                        }
                        else
                        {
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_ITEM_DATAID] = 0;
                            this.grdFoodList.Rows[iMealTop + i][ColNo * WeekMenuFrm.GRD_COL + WeekMenuFrm.COL_FOODID] = 0;
                        }
                    }

                    this.updateChk[ColNo] = true;
                    this.GridFoucus(iMealTop, ColNo);
                }
            }
        }

        /// <summary>献立登録</summary>
        /// <param name="pGroupCode">グル―プコード</param>
        /// <param name="Col">列</param>
        /// <param name="ColNo">列No</param>
        private void InsertMeal(string pGroupCode, int Col, int ColNo)
        {
            // Saving needs valid day data for this column. Otherwise message I2007 is shown and
            // nothing is saved.
            if (!this.ColDayDataChk(ColNo))
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2007", NutritionService.Enums.MessageType.INFORMATION, "\n");
                return;
            }
            var strDayMenu = this.GetDayMenuName(ColNo);
            var strImageFileName = "";
            var newMealMenuName = "";
            // A negative food kind stops the save with message I2006. The same value is read again
            // below to fill FoodKindCode.
            var iFood = this.GetDayFoodKind(ColNo);
            if (iFood < 0)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I2006", NutritionService.Enums.MessageType.INFORMATION);
                return;
            }
            var iTime = 1;
            // The meal's time id chooses the suffix for the default name and takes the day's image
            // file from the matching per-time array. An id outside the four cases leaves the name
            // without a suffix and the image name "".
            iTime = GetTimeDivId(this.grdFoodList.Rows[this.grdFoodList.Row][WeekMenuFrm.COL_TIME].ToString());
            switch (iTime)
            {
                case (int)NutritionService.Enums.TimeType.BREAKFAST:  //1
                    strDayMenu = strDayMenu + "の朝食";
                    strImageFileName = this.imageBreakFast[ColNo];
                    break;
                case (int)NutritionService.Enums.TimeType.LUNCH://2
                    strDayMenu = strDayMenu + "の昼食";
                    strImageFileName = this.imageLunch[ColNo];
                    break;
                case (int)NutritionService.Enums.TimeType.DINNER://3
                    strDayMenu = strDayMenu + "の夕食";
                    strImageFileName = this.imageDinner[ColNo];
                    break;
                case (int)NutritionService.Enums.TimeType.SNACK://4
                    strDayMenu = strDayMenu + "の間食";
                    strImageFileName = this.imageSnacks[ColNo];
                    break;
                default:
                    break;
            }
            // The name dialog opens prefilled with the default name and the day's date as
            // yyyy/MM/dd. Cancel returns without saving.
            var ofrmMealNaem = new NutritionControls.Forms.OneMealName();
            ofrmMealNaem.strOneMealName = strDayMenu;
            ofrmMealNaem.strOneMealDate = String.Format("{0:yyyy/MM/dd}", this.GetDayDate(ColNo));
            ofrmMealNaem.ShowDialog();
            if (!ofrmMealNaem.OKCANCEL)
            {
                return;
            }
            else
            {
                newMealMenuName = ofrmMealNaem.strOneMealName;
                ofrmMealNaem.Dispose();
            }

            //献立明細
            List<OneItemMenuData> oOneItemMenuDataList = this.GetItemList(pGroupCode, grdFoodList.Row, Col, ColNo);
            //献立
            OneMealMenuMaster oOneMealMenuMaster = new OneMealMenuMaster();
            //新規ID
            oOneMealMenuMaster.MealMenuMasterID = 0;
            //献立明細
            oOneMealMenuMaster.ObjOneItemMenuData = oOneItemMenuDataList;
            //献立ファイル名
            oOneMealMenuMaster.ImageFileName = "";
            //作成人数
            oOneMealMenuMaster.NoOfPersons = (int)this.noOfPersons[ColNo];
            //献立実施日
            oOneMealMenuMaster.MenuDate = this.GetDayDate(ColNo);
            //献立種類（食種)
            oOneMealMenuMaster.FoodKindCode = this.GetDayFoodKind(ColNo);
            //献立名称
            oOneMealMenuMaster.MenuName = newMealMenuName;
            //フリガナ
            oOneMealMenuMaster.Furigana = "";
            //活用率
            if (this.scrapageRate[ColNo] == 1)
            {
                oOneMealMenuMaster.ScrappageFlag = (byte)NutritionService.Enums.ScrapageFlag.CURRENT;
            }
            else
            {
                oOneMealMenuMaster.ScrappageFlag = (byte)NutritionService.Enums.ScrapageFlag.OLD;
            }
            //重量変動
            if (this.weightChangeRate[ColNo] == 1)
            {
                oOneMealMenuMaster.WeightchangeFlag = (int)NutritionService.Enums.CalcWeightDifflag.NEW;
            }
            else
            {
                oOneMealMenuMaster.WeightchangeFlag = (int)NutritionService.Enums.CalcWeightDifflag.OLD;
            }
            oOneMealMenuMaster.Remarks = "";
            oOneMealMenuMaster.ImageFileName = strImageFileName;
            oOneMealMenuMaster.Displayflag = true;

            //登録確認メッセージ
            bool Result = DisplayMessage.ShowDialogMessage(0, "I2050", NutritionService.Enums.MessageType.QUESTION);
            oOneMealMenuMaster.Displayflag = true;
            // A negative answer saves nothing, but focus is still restored at the end.
            if (Result == true)
            {
                // Save returns the stored master or null. Only on success does the current row
                // receive the new meal id, COL_MEALADD 1 and the image file name.
                oOneMealMenuMaster = FoodMenuPlannerMealService.Save(pGroupCode, oOneMealMenuMaster);
                //献立の保存
                if (oOneMealMenuMaster != null)
                {
                    DisplayMessage.ShowDialogMessage(0, "I2008", NutritionService.Enums.MessageType.INFORMATION);
                    this.grdFoodList.SetData(this.grdFoodList.Row, Col + WeekMenuFrm.COL_MEALID, oOneMealMenuMaster.MealMenuMasterID);
                    this.grdFoodList.SetData(this.grdFoodList.Row, Col + WeekMenuFrm.COL_MEALADD, 1);
                    this.grdFoodList.SetData(this.grdFoodList.Row, Col + WeekMenuFrm.COL_MEAL_IMAGEFILE, oOneMealMenuMaster.ImageFileName);
                }
                // The day is flagged whenever the user confirmed, even when Save returned null.
                updateChk[ColNo] = true;
            }
            // Focus returns to the current row of this day block on every path that reaches here.
            this.GridFoucus(this.grdFoodList.Row, ColNo);
        }
    }
}
