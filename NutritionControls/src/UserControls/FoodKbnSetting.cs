/*
 * Lets the user assign food categories to foods, one per entry of a second master list of up to 20
 * groups, through three grids. grdFoodKbnMaster holds category names with their IDs.
 * grdFoodKindKbnMaster holds group names, and a group's row number picks, via GetColNo, an ID/name
 * column pair in grdFoodKbnSetting, which lists the foods. Loading the settings grid resolves
 * stored IDs to names by scanning the category grid, and choosing a category writes the name and
 * its looked-up ID into the selected food rows and raises three edit flags that a reload clears.
 * Context-menu handlers reorder or delete entries in either master grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;
using System.Collections.Generic;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;

namespace NutritionControls.UserControls
{
    public partial class FoodKbnSetting : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigns the category text from cboUFoodKbn to each selected food row, in the column pair
        /// of the group row currently selected in grdFoodKindKbnMaster.
        /// </summary>
        private void cboUFoodUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //食品区分PopupMenuの行がセットされていないとき処理しない
            if (grdFoodKindKbnMaster.Row < 1)
            {
                return;
            }

            int nameCol = 0;

            // Group row 1 maps to name column 5 and ID column 4; group row 3 maps to name column 9
            // and ID column 8.
            nameCol = GetColNo(grdFoodKindKbnMaster.Row);


            for (int i = 1; i < grdFoodKbnSetting.Rows.Count; i++)
            {
                // Loaded foods fill the rows from 1 downward and blank padding rows follow, so a
                // missing or short food number marks the end of the data; selected rows further
                // down are not written.
                if (grdFoodKbnSetting.Rows[i]["FoodNumber"] == null || grdFoodKbnSetting.Rows[i]["FoodNumber"].ToString().Length < 5)
                {
                    break;
                }

                if (grdFoodKbnSetting.Rows[i].Selected == true)
                {
                    grdFoodKbnSetting.Rows[i][nameCol] = cboUFoodKbn.Text;
                    // The ID is looked up in the category list by the chosen name. No match
                    // stores 0.
                    grdFoodKbnSetting.Rows[i][nameCol - 1] = GetFoodKbnIdByName(cboUFoodKbn.Text);

                    //給与区分Check
                    grdFoodKbnSetting.Rows[i]["Check"] = "1";

                    // The three flags are set here and in cboSFoodKbn_DropDownClose, and
                    // FillGridFoodKbnData clears them after each load.
                    editSettingFlg1 = true;
                    //食品区分クリアの場合にこいつが呼ばれてしまうと登録処理が動いてしまう
                    editSettingFlg2 = true;
                    editSettingFlg3 = true;
                }
            }
        }

        private void cboUFoodUnit_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Reloads the settings grid from the data source, replacing unsaved assignments and
        /// clearing the edit flags.
        /// </summary>
        private void btnResetSetting_Click(object sender, EventArgs e)
        {

            FillGridFoodKbnData();

        }

        /// <summary>
        /// Context-menu handler for the category grid; the clicked item's text picks the action,
        /// and every action moves the name in column 0 together with the ID in column 1 so a pair
        /// never separates.
        /// </summary>
        private void popupFoodKbnMaster(object sender, System.EventArgs e)
        {
            //食品区分マスタ区分が登録されていない時処理しない
            if (grdFoodKbnMaster.Rows[grdFoodKbnMaster.Row]["FoodKbnName"] == null)
                return;
            if (grdFoodKbnMaster.Rows[grdFoodKbnMaster.Row]["FoodKbnName"].ToString().Length == 0)
                return;

            Currentcheck.Checked = false;

            MenuItem mItem = (MenuItem)sender;
            {
                object foodKbnName; ;
                object foodKbnId;

                switch (mItem.Text)
                {
                    case "削除":
                        // Deletion goes ahead only if the user confirms the question dialog;
                        // declining leaves the rows unchanged but still redraws.
                        if (!DisplayMessage.ShowDialogMessage(0, "C3087", MessageType.QUESTION))
                        {
                            break;
                        }
                        // Delete shifts names and IDs up through the last row and blanks the
                        // last row.
                        for (int i = grdFoodKbnMaster.Row; i < grdFoodKbnMaster.Rows.Count - 1; i++)
                        {
                            grdFoodKbnMaster.SetData(i, 0, grdFoodKbnMaster.GetData(i + 1, 0));
                            grdFoodKbnMaster.SetData(i, 1, grdFoodKbnMaster.GetData(i + 1, 1));
                        }
                        grdFoodKbnMaster.SetData(grdFoodKbnMaster.Rows.Count - 1, 0, "");
                        grdFoodKbnMaster.SetData(grdFoodKbnMaster.Rows.Count - 1, 1, null);
                        break;
                    case "上へ移動":
                        // After the swap the cursor moves up so it stays on the entry that moved.
                        if (grdFoodKbnMaster.Row > 1)
                        {
                            foodKbnName = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 0);
                            foodKbnId = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 1);
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row, 0, grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row - 1, 0));
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row, 1, grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row - 1, 1));
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row - 1, 0, foodKbnName);
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row - 1, 1, foodKbnId);
                        }
                        grdFoodKbnMaster.Row--;
                        break;
                    case "下へ移動":
                        // Moving down needs a named entry below; with entries in rows 1–5, moving
                        // row 5 returns at once because row 6 is empty, without moving the cursor
                        // or redrawing.
                        if (grdFoodKbnMaster.Row < grdFoodKbnMaster.Rows.Count - 1)
                        {
                            foodKbnName = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row + 1, 0);
                            if (foodKbnName == null)
                                return;
                            if (foodKbnName.ToString().Length == 0)
                                return;

                            foodKbnName = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 0);
                            foodKbnId = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 1);
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row, 0, grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row + 1, 0));
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row, 1, grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row + 1, 1));
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row + 1, 0, foodKbnName);
                            grdFoodKbnMaster.SetData(grdFoodKbnMaster.Row + 1, 1, foodKbnId);
                        }
                        grdFoodKbnMaster.Row++;
                        break;
                    case "先頭へ移動":

                        // Every row above the current one shifts down by one and the saved pair
                        // goes into row 1; from row 4, rows 3, 2 and 1 move to 4, 3 and 2.
                        foodKbnName = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 0);
                        foodKbnId = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 1);
                        for (int i = grdFoodKbnMaster.Row; i > 1; i--)
                        {
                            grdFoodKbnMaster.SetData(i, 0, grdFoodKbnMaster.GetData(i - 1, 0));
                            grdFoodKbnMaster.SetData(i, 1, grdFoodKbnMaster.GetData(i - 1, 1));
                        }
                        grdFoodKbnMaster.SetData(1, 0, foodKbnName);
                        grdFoodKbnMaster.SetData(1, 1, foodKbnId);
                        grdFoodKbnMaster.Row = 1;
                        break;
                    case "最後尾へ移動":
                        {
                            // topCount tracks the last row visited. Example: with entries in rows
                            // 1–5 and row 2 moved, rows 3, 4 and 5 move to 2, 3 and 4, the loop
                            // breaks at i = 5 because row 6 is blank, and the saved pair lands in
                            // row 5.
                            int topCount = 1;
                            foodKbnName = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 0);
                            foodKbnId = grdFoodKbnMaster.GetData(grdFoodKbnMaster.Row, 1);
                            for (int i = grdFoodKbnMaster.Row; i < grdFoodKbnMaster.Rows.Count; i++)
                            {
                                topCount = i;
                                object foodKbnNameNext = grdFoodKbnMaster.GetData(i + 1, 0);
                                object foodKbnIdNext = grdFoodKbnMaster.GetData(i + 1, 1);
                                if (foodKbnNameNext == null || foodKbnNameNext.ToString().Length == 0)
                                    break;

                                grdFoodKbnMaster.SetData(i, 0, foodKbnNameNext);
                                grdFoodKbnMaster.SetData(i, 1, foodKbnIdNext);
                            }
                            grdFoodKbnMaster.SetData(topCount, 0, foodKbnName);
                            grdFoodKbnMaster.SetData(topCount, 1, foodKbnId);
                            grdFoodKbnMaster.Row = topCount;
                        }
                        break;
                }
            }

            //Viewを再描画させる
            this.Invalidate();
        }

        /// <summary>
        /// Reloads the category grid for GroupCode in list order from row 1, with trimmed names and
        /// their IDs.
        /// </summary>
        private void FillGridFoodKbnMaster()
        {
            List<FoodKbnMaster> foodKbnMasters = FoodKbnMasterManager.GetList(GroupCode);

            //新規グリッド
            grdFoodKbnMaster.Rows.Count = 1;
            // Shrinking to the header row before growing drops the old rows, so rows past the
            // loaded list start blank; 100 rows leave room for 99 entries below the header.
            grdFoodKbnMaster.Rows.Count = 100; //上限
            int rowNo = 1;
            foreach (FoodKbnMaster foodKbnMaster in foodKbnMasters)
            {

                grdFoodKbnMaster.Rows[rowNo]["FoodKbnName"] = foodKbnMaster.FoodKbnName.Trim();

                // IDs are kept in the grid because GetFoodKbnIdByName and FillGridFoodKbnData read
                // them from these cells, casting FoodKbnID to int for every row with a non-blank
                // name.
                grdFoodKbnMaster.Rows[rowNo]["FoodKbnID"] = foodKbnMaster.FoodKbnMasterID;
                rowNo++;
            }

            foodKbnMasters.Clear();

        }


        //食べ物群区分取得
        private void FillGridFoodKbnGroupMaster()
        {
            //新規グリッド
            List<FoodKbnGroupMaster> foodKbnGroupMasters = FoodKbnGroupMasterManager.GetList(DBService.GetGroupId());

            grdFoodKindKbnMaster.Rows.Count = 1;
            // Rows 1–20 match the 20 column pairs of the settings grid and the 20 slots read
            // through GetFoodKbnID.
            grdFoodKindKbnMaster.Rows.Count = 21; //上限
            // The list is refilled in step with the grid, so at load time list index n holds the
            // group shown in grid row n + 1.
            FoodKbnGroupMasterList.Clear();
            int rowNo = 1;
            foreach (FoodKbnGroupMaster foodKbnGroupMaster in foodKbnGroupMasters)
            {

                grdFoodKindKbnMaster.Rows[rowNo]["FoodKbnName"] = foodKbnGroupMaster.FoodKbnGroupName.Trim();
                FoodKbnGroupMasterList.Add(foodKbnGroupMaster);

                rowNo++;
            }

            foodKbnGroupMasters.Clear();

        }


        /// <summary>
        /// Rebuilds the settings grid from the ingredient list for the chosen food group, then
        /// reloads the group grid and clears the edit flags.
        /// </summary>
        private void FillGridFoodKbnData()
        {
            grdFoodKbnSetting.AllowEditing = false;
            FoodKbnData selectedFoodKbnData = new FoodKbnData();

            //コンボボックスで値が選択されている場合には、その値を取得
            if (cboSFoodGroup.SelectedIndex > 0)
            {
                // An index above 0 sets the group filter; at index 0 FoodGroupID keeps the value a
                // new FoodKbnData starts with.
                selectedFoodKbnData.FoodGroupID = (int)cboSFoodGroup.SelectedValue;
            }

            //表示データを取得
            List<FoodKbnData> foodKbnDatas = FoodKbnDataManager.GetList(GroupCode,
                                                           selectedFoodKbnData);



            List<FoodIngredient> foodfoodKbnMasters = new List<FoodIngredient>();

            // FoodKbnMasterID is passed as it stands on the newly created filter object, since
            // nothing above sets it.
            foodfoodKbnMasters = FoodIngredientManager.GetFoodKbnList(selectedFoodKbnData.FoodKbnMasterID, selectedFoodKbnData.FoodGroupID);

            grdFoodKbnSetting.Rows.Count = 1;//一番初めは固定
            
            // The grid keeps at least 26 data rows: 10 foods give 27 rows with rows 11–26 blank,
            // while 40 foods give 41 rows.
            if (foodfoodKbnMasters.Count > 26)
            {
                grdFoodKbnSetting.Rows.Count = (foodfoodKbnMasters.Count) + 1;//一番初めは固定
            }
            else
            {
                grdFoodKbnSetting.Rows.Count = 27;//一番初めは固定
            }


            int rowNo = 1;
            int foodKbnColumn = 0;

            foreach (FoodIngredient foodKbnMaster in foodfoodKbnMasters)
            {

                grdFoodKbnSetting.Rows[rowNo]["Check"] = "";
                grdFoodKbnSetting.Rows[rowNo]["FoodNumber"] = foodKbnMaster.FoodNumber;
                grdFoodKbnSetting.Rows[rowNo]["FoodID"] = foodKbnMaster.FoodID;
                grdFoodKbnSetting.Rows[rowNo]["IngradientName"] = foodKbnMaster.IngradientName;

                // Slot i belongs to group row i + 1: its ID goes to column GetColNo(i + 1) - 1,
                // and for a nonzero ID the name column gets the first non-blank category in
                // grdFoodKbnMaster with that ID. An ID of 0, or one with no match there, leaves
                // the name cell empty, so names resolve only for categories loaded into that grid
                // beforehand.
                for (int i = 0; i < 20; i++)
                {
                    foodKbnColumn = GetColNo(i + 1);
                    int checki = 1;
                    grdFoodKbnSetting.Rows[rowNo][foodKbnColumn - 1] = foodKbnMaster.GetFoodKbnID(i);

                    if (foodKbnMaster.GetFoodKbnID(i) != 0)
                    {
                        for (int j = 1; j < grdFoodKbnMaster.Rows.Count; j++)
                        {
                            if (grdFoodKbnMaster.Rows[j]["FoodKbnName"] != null)
                            {
                                if (grdFoodKbnMaster.Rows[j]["FoodKbnName"].ToString().Trim() != "")
                                {
                                    if (foodKbnMaster.GetFoodKbnID(i) == (int)grdFoodKbnMaster.Rows[j]["FoodKbnID"])
                                    {
                                        grdFoodKbnSetting.Rows[rowNo][foodKbnColumn] = grdFoodKbnMaster.Rows[j]["FoodKbnName"].ToString().Trim();
                                        break;
                                    }
                                    else
                                    {
                                        checki++;
                                    }
                                }
                            }
                        }
                    }
                }


                rowNo++;
            }

            foodKbnDatas.Clear();

            // The group grid is reloaded together with the settings so both reflect the same load.
            FillGridFoodKbnGroupMaster();

            //変更フラグを戻す
            editSettingFlg1 = false;
            editSettingFlg2 = false;
            editSettingFlg3 = false;

        }


        /// <summary>
        /// Runs the same assignment as cboUFoodUnit_SelectedIndexChanged when the category
        /// drop-down closes, with the same guard on the group row and the same stop at the first
        /// row without a food number of five or more characters.
        /// </summary>
        private void cboSFoodKbn_DropDownClose(object sender, System.EventArgs e)
        {
            if (grdFoodKindKbnMaster.Row < 1)
            {
                return;
            }

            for (int i = 1; i < grdFoodKbnSetting.Rows.Count; i++)
            {
                if (grdFoodKbnSetting.Rows[i]["FoodNumber"] == null || grdFoodKbnSetting.Rows[i]["FoodNumber"].ToString().Length < 5)
                {
                    break;
                }

                if (grdFoodKbnSetting.Rows[i].Selected == true)
                {
                    // Like the handler above, this writes to the selected meal type's column
                    // pair.
                    grdFoodKbnSetting.Rows[i][GetColNo(grdFoodKindKbnMaster.Row)] = cboUFoodKbn.Text;
                    grdFoodKbnSetting.Rows[i][GetColNo(grdFoodKindKbnMaster.Row) - 1] = GetFoodKbnIdByName(cboUFoodKbn.Text);

                    //給与区分Check
                    grdFoodKbnSetting.Rows[i]["Check"] = "1";

                    editSettingFlg1 = true;
                    //食品区分クリアの場合にこいつが呼ばれてしまうと登録処理が動いてしまう
                    editSettingFlg2 = true;
                    editSettingFlg3 = true;
                }
            }
        }

        private void pnlFoodKbnSetting_Paint(object sender, PaintEventArgs e)
        {
        }

        private void grdFoodKindKbnMaster_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Context-menu handler for the group grid with the same actions as popupFoodKbnMaster,
        /// moving only the name in column 0 since this grid holds no IDs. A group's row number
        /// picks its column pair through GetColNo, so moving a group changes which column pair the
        /// assignment handlers write for it.
        /// </summary>
        private void popupFoodKindKbnMaster(object sender, System.EventArgs e)
        {
            //食品区分マスタ区分が登録されていない時処理しない
            if (grdFoodKindKbnMaster.Rows[grdFoodKindKbnMaster.Row]["FoodKbnName"] == null)
                return;
            if (grdFoodKindKbnMaster.Rows[grdFoodKindKbnMaster.Row]["FoodKbnName"].ToString().Length == 0)
                return;

            Currentcheck.Checked = false;

            MenuItem mItem = (MenuItem)sender;
            {
                object foodKbnName; ;

                switch (mItem.Text)
                {
                    case "削除":
                        // Deletion goes ahead only after the user confirms the question dialog.
                        if (!DisplayMessage.ShowDialogMessage(0, "C3087", MessageType.QUESTION))
                        {
                            break;
                        }
                        // This shifts through the last row, as the category list's delete does.
                        for (int i = grdFoodKindKbnMaster.Row; i < grdFoodKindKbnMaster.Rows.Count - 1; i++)
                        {
                            grdFoodKindKbnMaster.SetData(i, 0, grdFoodKindKbnMaster.GetData(i + 1, 0));
                        }
                        grdFoodKindKbnMaster.SetData(grdFoodKindKbnMaster.Rows.Count - 1, 0, "");
                        break;
                    case "上へ移動":
                        if (grdFoodKindKbnMaster.Row > 1)
                        {
                            foodKbnName = grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row, 0);
                            grdFoodKindKbnMaster.SetData(grdFoodKindKbnMaster.Row, 0, grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row - 1, 0));
                            grdFoodKindKbnMaster.SetData(grdFoodKindKbnMaster.Row - 1, 0, foodKbnName);
                        }
                        grdFoodKindKbnMaster.Row--;
                        break;
                    case "下へ移動":
                        // If the row below is blank the handler returns without swapping, moving
                        // the cursor or redrawing.
                        if (grdFoodKindKbnMaster.Row < grdFoodKindKbnMaster.Rows.Count - 1)
                        {
                            foodKbnName = grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row + 1, 0);
                            if (foodKbnName == null)
                                return;
                            if (foodKbnName.ToString().Length == 0)
                                return;

                            foodKbnName = grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row, 0);
                            grdFoodKindKbnMaster.SetData(grdFoodKindKbnMaster.Row, 0, grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row + 1, 0));
                            grdFoodKindKbnMaster.SetData(grdFoodKindKbnMaster.Row + 1, 0, foodKbnName);
                        }
                        grdFoodKindKbnMaster.Row++;
                        break;
                    case "先頭へ移動":

                        // From row 3, rows 2 and 1 move to 3 and 2 and the saved name goes into
                        // row 1.
                        foodKbnName = grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row, 0);
                        for (int i = grdFoodKindKbnMaster.Row; i > 1; i--)
                        {
                            grdFoodKindKbnMaster.SetData(i, 0, grdFoodKindKbnMaster.GetData(i - 1, 0));
                        }
                        grdFoodKindKbnMaster.SetData(1, 0, foodKbnName);
                        grdFoodKindKbnMaster.Row = 1;
                        break;
                    case "最後尾へ移動":
                        {
                            int topCount = 1;
                            foodKbnName = grdFoodKindKbnMaster.GetData(grdFoodKindKbnMaster.Row, 0);
                            // The loop runs to the last row, so the entry moved to the end lands
                            // on the last filled row.
                            for (int i = grdFoodKindKbnMaster.Row; i < grdFoodKindKbnMaster.Rows.Count; i++)
                            {
                                topCount = i;
                                // Past the last row the bounds check yields null, which ends the
                                // loop there.
                                object foodKbnNameNext = i + 1 < grdFoodKindKbnMaster.Rows.Count ? grdFoodKindKbnMaster.GetData(i + 1, 0) : null;
                                if (foodKbnNameNext == null || foodKbnNameNext.ToString().Length == 0)
                                    break;

                                grdFoodKindKbnMaster.SetData(i, 0, foodKbnNameNext);
                            }
                            grdFoodKindKbnMaster.SetData(topCount, 0, foodKbnName);
                            grdFoodKindKbnMaster.Row = topCount;
                        }
                        break;
                }
            }

            //Viewを再描画させる
            this.Invalidate();
        }

        /// <summary>
        /// Before an edit in the group grid, shows only the settings-grid name column belonging to
        /// the current group row and puts that group's name in lblFoodKindKbn, or an empty label
        /// when the cell is empty.
        /// </summary>
        private void grdFoodKindKbnMaster_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //row =行
            //FlexGridのカレント行を取得
            int row = grdFoodKindKbnMaster.Row;

            //対象列の列番号を代入
            int col = GetColNo(row);

            //対象列のみ表示
            setFoodListCol(col);

            if (grdFoodKindKbnMaster.GetData(row, 0) != null)
            {
                lblFoodKindKbn.Text = grdFoodKindKbnMaster.GetData(row, 0).ToString();
            }
            else
            {
                lblFoodKindKbn.Text = "";
            }
        }

        /// <summary>
        /// Maps a group row (1–20) to its name column in the settings grid, with the ID one column
        /// to the left; row 1 gives 5 and row 20 gives 43, so the pairs span columns 4 to 43.
        /// </summary>
        private int GetColNo(int row)
        {
            int colNum = 0;

            colNum = 5 + ((row - 1) * 2);

            return colNum;
        }

        /// <summary>
        /// Returns the ID from the first category-grid row whose trimmed, non-blank name equals the
        /// trimmed argument; with duplicate names the topmost row wins, and a blank or unknown name
        /// yields 0.
        /// </summary>
        private int GetFoodKbnIdByName(string name)
        {
            for (int j = 1; j < grdFoodKbnMaster.Rows.Count; j++)
            {
                object kbnName = grdFoodKbnMaster.Rows[j]["FoodKbnName"];
                if (kbnName != null && kbnName.ToString().Trim() != "" && kbnName.ToString().Trim() == name.Trim())
                {
                    return (int)grdFoodKbnMaster.Rows[j]["FoodKbnID"];
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks the 20 name columns 5, 7, … 43, showing the one equal to col and hiding the rest;
        /// ID columns are left as they are, and a col outside that set hides all 20.
        /// </summary>
        private void setFoodListCol(int col)
        {
            int i = 0;
            for (i = 5; i <= 5 + 19 * 2; i += 2)
            {
                if (col == i)
                {
                    grdFoodKbnSetting.Cols[i].Visible = true;
                }
                else
                {
                    grdFoodKbnSetting.Cols[i].Visible = false;
                }
            }
        }
    }
}
