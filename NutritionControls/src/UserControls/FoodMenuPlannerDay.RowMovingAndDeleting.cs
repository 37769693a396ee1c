/*
 * Reorders and deletes rows in two linked grids. The menu grid shows ds.Tables[0], where column 0
 * holds the meal time ID and OneItemMenuMasterID identifies each dish. The detail grid shows
 * ds.Tables[timeID], one table per meal time, in which each dish's food rows sit together under
 * its OneItemMenuMasterID. Moving a dish swaps or relocates it in table 0, and MoveItemRows then
 * moves its block of detail rows to match; deletions remove the matching rows from both tables.
 * After each change the grids are rebound or refilled, their settings are reapplied and ChangeMenu
 * is called. Throughout, grid row n corresponds to table row n - 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;


using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BLogic;
using NutritionService.Classes;

using NutritionControls.UserControlClasses;

using C1.Win.C1FlexGrid;
using NutritionService;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        #region 献立リストの動的操作
        /// <summary>
        /// 並び換え
        /// </summary>
        /// <param name="moveNo"></param>
        private void MoveRows(int moveNo)
        {
            // RowSel is a grid row, so the table row under it is rowsel - 1. With no row selected,
            // timeID stays 1.
            int rowsel = grdMenuList.RowSel;
            int timeID = 1;
            if (rowsel > 0)
            {
                // The meal time ID read here also picks the detail table ds.Tables[timeID] that is
                // reordered and shown below.
                timeID = Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]);
            }

            // moveNo 1 is up, 2 down, 3 top and 4 bottom. Any other value returns before either
            // grid is rebound.
            switch (moveNo)
            {
                //Up
                case 1:
                    if (rowsel > 1)
                    {
                        // A dish moves up only when the row above has the same meal time and the
                        // selected row has a menu name, so a move never crosses into another meal
                        // time. Example: with rowsel 3, table rows 2 and 1 are compared.
                        if (Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]) == Convert.ToInt32(ds.Tables[0].Rows[rowsel - 2][0]) && Convert.ToString(ds.Tables[0].Rows[rowsel - 1]["MenuName"]) != "")
                        {
                            // The upper row is copied into a detached scratch row so its values
                            // survive while the swap overwrites them. Only columns 2 to 9 are
                            // exchanged, so columns 0 and 1 stay with their positions and each
                            // slot keeps its meal time.
                            DataRow newRow = ds.Tables[0].NewRow();
                            newRow.ItemArray = ds.Tables[0].Rows[rowsel - 2].ItemArray;
                            for (int i = 2; i < 10; i++)
                            {
                                ds.Tables[0].Rows[rowsel - 2][i] = ds.Tables[0].Rows[rowsel - 1][i];
                                ds.Tables[0].Rows[rowsel - 1][i] = newRow[i];
                            }

                            //別のデータテーブルも並べ替える
                            MoveItemRows(timeID, 1, rowsel - 1, rowsel - 2);

                            // The selection follows the moved dish. The detail rows were already
                            // reordered by MoveItemRows.
                            grdMenuList.Row--;
                            ChangeMenu(timeID, -1);
                        }
                    }
                    break;

                //Down
                case 2:
                    // Moving down needs a table row below the selected one, which exists only
                    // while rowsel < Count. Unlike Up, both rows must have a non-empty menu name.
                    if (rowsel > 0 && rowsel < ds.Tables[0].Rows.Count)
                    {
                        if (Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]) == Convert.ToInt32(ds.Tables[0].Rows[rowsel][0]) && Convert.ToString(ds.Tables[0].Rows[rowsel - 1]["MenuName"]) != "" && Convert.ToString(ds.Tables[0].Rows[rowsel]["MenuName"]) != "")
                        {
                            DataRow newRow = ds.Tables[0].NewRow();
                            newRow.ItemArray = ds.Tables[0].Rows[rowsel].ItemArray;
                            for (int i = 2; i < 10; i++)
                            {
                                ds.Tables[0].Rows[rowsel][i] = ds.Tables[0].Rows[rowsel - 1][i];
                                ds.Tables[0].Rows[rowsel - 1][i] = newRow[i];
                            }

                            //別のデータテーブルも並べ替える
                            MoveItemRows(timeID, 2, rowsel, rowsel - 1);

                            grdMenuList.Row++;
                            ChangeMenu(timeID, -1);
                        }
                    }
                    break;

                //Top
                case 3:
                    if (rowsel > 1)
                    {
                        if (Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]) == Convert.ToInt32(ds.Tables[0].Rows[rowsel - 2][0]) && Convert.ToString(ds.Tables[0].Rows[rowsel - 1]["MenuName"]) != "")
                        {
                            // The loop scans upward for the first row whose meal time differs from
                            // the row above it. That row is the first dish of this meal time. If
                            // no such boundary is found above index 0, the target stays 0, the top
                            // of the table.
                            int toIndex = 0;
                            for (int i = rowsel - 1; i > 0; i--)
                            {
                                if (Convert.ToInt32(ds.Tables[0].Rows[i][0]) != Convert.ToInt32(ds.Tables[0].Rows[i - 1][0]))
                                {
                                    toIndex = i;
                                    break;//for
                                }
                            }

                            // The target toIndex is always above rowsel - 1, so removing the row
                            // first does not shift the insert position. Example: the meal time
                            // starts at table row 4 and grid row 7 is selected; table row 6 moves
                            // to 4 and grid row 5 becomes selected.
                            DataRow newRow = ds.Tables[0].NewRow();
                            newRow.ItemArray = ds.Tables[0].Rows[rowsel - 1].ItemArray;
                            ds.Tables[0].Rows.RemoveAt(rowsel - 1);
                            ds.Tables[0].Rows.InsertAt(newRow, toIndex);

                            //別のデータテーブルも並べ替える
                            MoveItemRows(timeID, 3, rowsel, toIndex);

                            grdMenuList.Row = toIndex + 1;
                            ChangeMenu(timeID, -1);
                        }
                    }
                    break;

                //Bottom
                case 4:
                    if (rowsel > 0 && rowsel < ds.Tables[0].Rows.Count)
                    {
                        if (Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]) == Convert.ToInt32(ds.Tables[0].Rows[rowsel][0]) && Convert.ToString(ds.Tables[0].Rows[rowsel - 1]["MenuName"]) != "")
                        {
                            // The scan stops at the first row whose next row has a blank MenuName
                            // and makes that row the target, so a blank-named row marks the end of
                            // the named dishes. If no such row is found, the target is the last
                            // table row.
                            int toIndex = ds.Tables[0].Rows.Count - 1;
                            for (int i = rowsel - 1; i < ds.Tables[0].Rows.Count - 1; i++)
                            {
                                if (Convert.ToString(ds.Tables[0].Rows[i + 1]["MenuName"]).Trim() == "")
                                {
                                    toIndex = i;
                                    break;//for
                                }
                            }

                            // Removing before inserting shifts the rows below up by one, so the
                            // dish lands after the former target row. Example: selected table row
                            // 2, rows 3 and 4 named, row 5 blank: toIndex is 4 and the dish ends
                            // up after the former row 4.
                            DataRow newRow = ds.Tables[0].NewRow();
                            newRow.ItemArray = ds.Tables[0].Rows[rowsel - 1].ItemArray;
                            ds.Tables[0].Rows.RemoveAt(rowsel - 1);
                            ds.Tables[0].Rows.InsertAt(newRow, toIndex);

                            //別のデータテーブルも並べ替える
                            MoveItemRows(timeID, 4, toIndex, rowsel - 1);

                            grdMenuList.Row = toIndex + 1;
                            ChangeMenu(timeID, -1);
                        }
                    }
                    break;

                // No rebinding happens for an unknown move type.
                default:
                    return;
            }

            //献立グリッドを再表示
            grdMenuList.DataSource = ds.Tables[0];
            // The menu grid's settings are reapplied after it is rebound to the reordered table,
            // and the detail grid is then rebound to the current meal time's table.
            GridMenuSettings();

            //明細グリッドを再表示
            grdFoodList.DataSource = ds.Tables[timeID];
            GridFoodListSettings();

        }

        /// <summary>
        /// Moves a dish's block of detail rows in ds.Tables[TimeID] so that detail order follows
        /// the new menu order. topIndex and bottomIndex are indexes into table 0, read after the
        /// menu table has already been changed. For types 1 and 2, the block of the dish at
        /// bottomIndex is moved in front of the first detail row of the dish at topIndex. For type
        /// 3, only bottomIndex is read and its block goes to the start of the table. For type 4,
        /// the block of the dish at topIndex is moved to after the last row with a FoodNumber.
        /// </summary>
        private void MoveItemRows(int TimeID, int moveType, int topIndex, int bottomIndex)
        {
            int toIndex = 0;
            int fromToIndex = 0;
            int toIndexMemo = 0;

            //選択行の位置を取得
            if (moveType == 3)
            { toIndex = 0; }
            else
            {

                // The dish is found by its first detail row with a matching OneItemMenuMasterID.
                // If none matches, toIndex stays 0.
                for (int i = 0; i < ds.Tables[TimeID].Rows.Count; i++)
                {
                    if (Convert.ToInt32(ds.Tables[TimeID].Rows[i]["OneItemMenuMasterID"]) == Convert.ToInt32(ds.Tables[0].Rows[topIndex]["OneItemMenuMasterID"]))
                    {
                        toIndex = i;
                        break;
                    }
                }

                //並び順：下に
                if (moveType == 4)
                {
                    // Scans upward from the end for the last row with a non-blank FoodNumber.
                    // toIndexMemo becomes one past that row and is the insert position for a
                    // bottom move.
                    for (int i = ds.Tables[TimeID].Rows.Count - 1; i > 1; i--)
                    {

                        if (Convert.ToString(ds.Tables[TimeID].Rows[i]["FoodNumber"]).Trim().Length != 0)
                        {
                            toIndexMemo = i + 1;
                            break;
                        }
                    }
                }
            }

            //抜取り開始位置を取得
            if (moveType == 4)
            {
                // For a bottom move, fromToIndex becomes the first row after the dish's block, the
                // first row whose ID differs. The distance from toIndex to it sets how many rows
                // the loop below moves.
                for (int i = toIndex; i < ds.Tables[TimeID].Rows.Count; i++)
                {
                    if (Convert.ToInt32(ds.Tables[TimeID].Rows[i]["OneItemMenuMasterID"]) != Convert.ToInt32(ds.Tables[0].Rows[topIndex]["OneItemMenuMasterID"]))
                    {
                        fromToIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // For the other move types, fromToIndex becomes the first detail row of the dish
                // that must move up.
                for (int i = 0; i < ds.Tables[TimeID].Rows.Count; i++)
                {
                    if (Convert.ToInt32(ds.Tables[TimeID].Rows[i]["OneItemMenuMasterID"]) == Convert.ToInt32(ds.Tables[0].Rows[bottomIndex]["OneItemMenuMasterID"]))
                    {
                        fromToIndex = i;
                        break;
                    }
                }
            }

            // For a bottom move, rows are taken one at a time from the front of the block at
            // toIndex and inserted at toIndexMemo. The next block row then slides into toIndex,
            // and the rows keep their relative order. The loop stops as soon as the row at toIndex
            // belongs to another dish.
            if (moveType == 4)
            {
                //行移動ー＞下に移動
                for (int i = toIndex; i < fromToIndex; i++)
                {
                    if (Convert.ToInt32(ds.Tables[TimeID].Rows[toIndex]["OneItemMenuMasterID"]) != Convert.ToInt32(ds.Tables[0].Rows[topIndex]["OneItemMenuMasterID"]))
                    {
                        break;
                    }
                    DataRow newRow = ds.Tables[TimeID].NewRow();
                    newRow.ItemArray = ds.Tables[TimeID].Rows[toIndex].ItemArray;
                    ds.Tables[TimeID].Rows.RemoveAt(toIndex);
                    ds.Tables[TimeID].Rows.InsertAt(newRow, toIndexMemo);
                }
            }
            else
            {
                //行移動ー＞上に移動
                for (int i = fromToIndex; i < ds.Tables[TimeID].Rows.Count; i++)
                {
                    if (Convert.ToInt32(ds.Tables[TimeID].Rows[i]["OneItemMenuMasterID"]) != Convert.ToInt32(ds.Tables[0].Rows[bottomIndex]["OneItemMenuMasterID"]))
                    {
                        break;
                    }
                    // The block row at i is moved to toIndex, which lies above it. That insertion
                    // pushes the rows between down by one, so the next block row ends up at i + 1
                    // and the loop's i++ reaches it. Example: [T0,T1,B0,B1] with toIndex 0 gives
                    // [B0,T0,T1,B1], then [B0,B1,T0,T1].
                    DataRow newRow = ds.Tables[TimeID].NewRow();
                    newRow.ItemArray = ds.Tables[TimeID].Rows[i].ItemArray;
                    ds.Tables[TimeID].Rows.RemoveAt(i);
                    ds.Tables[TimeID].Rows.InsertAt(newRow, toIndex);
                    toIndex++;
                }
            }
        }
        #endregion

        #region 献立リストから献立情報を削除
        /// <summary>
        /// 献立情報を削除
        /// </summary>
        private void DeleteTimesRow()
        {
            // Clears every dish of the selected row's meal time. It also resets that meal's photo
            // and refills both grids.
            List<int> deleteRow = new List<int>();
            bool flg = false;
            // This initial ID is overwritten inside the loop before it is used. The meal time of
            // the current menu row decides which dishes are removed.
            int oneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID"));
            int timeId = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));

            //写真設定をリセット
            switch (timeId)
            {
                case 1:
                    // A meal's photo is reset when its image string is set and IndexOf of the
                    // no-image name is <= 0, meaning the name is absent or starts the string. The
                    // photo ID becomes 0, the no-image path is assigned, ChangeMenu is called with
                    // row 0 and the change is flagged.
                    if (imageBreakFast != null && imageBreakFast.IndexOf(NutritionService.Classes.PathService.NoImageName()) <= 0)
                    {
                        PhotoIdBreakFast = 0;
                        ImageBreakFast = NutritionService.Classes.PathService.NoImagePath();
                        ChangeMenu(1, 0);
                        this.Change(true);
                    }
                    break;
                case 2:
                    if (imageLunch != null && imageLunch.IndexOf(NutritionService.Classes.PathService.NoImageName()) <= 0)
                    {
                        photoIdLunch = 0;
                        ImageLunch = NutritionService.Classes.PathService.NoImagePath();
                        ChangeMenu(2, 0);
                        this.Change(true);
                    }
                    break;
                case 3:
                    if (imageDinner != null && imageDinner.IndexOf(NutritionService.Classes.PathService.NoImageName()) <= 0)
                    {
                        photoIdDinner = 0;
                        ImageDinner = NutritionService.Classes.PathService.NoImagePath();
                        ChangeMenu(3, 0);
                        this.Change(true);
                    }
                    break;
                case 4:
                    if (imageSnacks != null && imageSnacks.IndexOf(NutritionService.Classes.PathService.NoImageName()) <= 0)
                    {
                        PhotoIdSnacks = 0;
                        ImageSnacks = NutritionService.Classes.PathService.NoImagePath();
                        ChangeMenu(4, 0);
                        this.Change(true);
                    }
                    break;
            }

            //1件目は削除しない
            for (int i = grdMenuList.Rows.Count - 1; i > 0; i--)
            {
                // The loop walks grid rows from the bottom up and stops before row 0. The grid is
                // refilled inside the loop, so each later GetData(i, ...) reads the refilled grid.
                if (timeId == Convert.ToInt32(grdMenuList.GetData(i, "TimeID")))
                {
                    oneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(i, "OneItemMenuMasterID"));
                    deleteRow.Add(i);

                    int dsIndex = 0;
                    int foodIndex = 0;
                    DataTable dtMenu = ds.Tables[0];
                    DataTable dtFood = ds.Tables[timeId];
                    // Delete followed by AcceptChanges removes the row from the collection at
                    // once, and the next row slides into the same index. flg is set after a
                    // removal so the index is only advanced when nothing was removed.
                    while (dsIndex < dtMenu.Rows.Count)
                    {
                        flg = false;
                        if (Convert.ToInt32(dtMenu.Rows[dsIndex]["OneItemMenuMasterID"]) == oneItemMenuMasterID && Convert.ToInt32(dtMenu.Rows[dsIndex]["TimeID"]) == timeId)
                        {
                            while (foodIndex < dtFood.Rows.Count)
                            {
                                flg = false;
                                if (Convert.ToInt32(dtFood.Rows[foodIndex]["OneItemMenuMasterID"]) == oneItemMenuMasterID)
                                {
                                    flg = true;
                                    // All detail rows of this dish in the meal's table are removed
                                    // before the dish's menu row itself.
                                    dtFood.Rows[foodIndex].Delete();
                                    dtFood.AcceptChanges();
                                }
                                if (!flg)
                                {
                                    foodIndex++;
                                }
                            }

                            flg = true;
                            dtMenu.Rows[dsIndex].Delete();
                            dtMenu.AcceptChanges();
                        }
                        if (!flg)
                        {
                            dsIndex++;
                        }
                    }

                    //献立グリッドを再表示
                    grdMenuList.DataSource = dtMenu;

                    // The grid is bound to dtMenu and also filled by FillMealGrid, and its
                    // settings are reapplied afterwards. ChangeMenu receives the meal time and the
                    // grid row just processed.
                    UserControlClasses.FoodMenuPlannerDayService.FillMealGrid(grdMenuList, dtMenu);
                    GridMenuSettings();

                    //明細グリッドを再表示
                    UserControlClasses.FoodMenuPlannerDayService.FillItemGrid(grdFoodList, dtFood, timeId);
                    GridFoodListSettings();

                    ChangeMenu(timeId, i);
                }
            }
            // Assigning the property to itself runs its setter again now that the tables have
            // changed; the value stays the same.
            this.ScrapageRate = this.ScrapageRate;
        }
        #endregion

        #region 献立明細情報の削除

        /// <summary>
        /// 献立明細情報を削除
        /// </summary>
        private void DeleteItemRow()
        {
            bool flg = false;
            // Only the dish on the current menu row is removed, together with its detail rows in
            // the table of its meal time.
            int oneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID"));
            int timeId = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));

            int dsIndex = 0;
            int foodIndex = 0;
            DataTable dtMenu = ds.Tables[0];
            DataTable dtFood = ds.Tables[timeId];
            // The same remove-in-place scan is used as for a whole meal time: the index advances
            // only when the row at it was kept.
            while (dsIndex < dtMenu.Rows.Count)
            {
                flg = false;
                if (Convert.ToInt32(dtMenu.Rows[dsIndex]["OneItemMenuMasterID"]) == oneItemMenuMasterID && Convert.ToInt32(dtMenu.Rows[dsIndex]["TimeID"]) == timeId)
                {
                    while (foodIndex < dtFood.Rows.Count)
                    {
                        flg = false;
                        if (Convert.ToInt32(dtFood.Rows[foodIndex]["OneItemMenuMasterID"]) == oneItemMenuMasterID)
                        {
                            flg = true;
                            dtFood.Rows[foodIndex].Delete();
                            dtFood.AcceptChanges();
                        }
                        if (!flg)
                        {
                            foodIndex++;
                        }
                    }

                    flg = true;
                    dtMenu.Rows[dsIndex].Delete();
                    dtMenu.AcceptChanges();
                }
                if (!flg)
                {
                    dsIndex++;
                }
            }

            //献立グリッドを再表示
            grdMenuList.DataSource = dtMenu;
            UserControlClasses.FoodMenuPlannerDayService.FillMealGrid(grdMenuList, dtMenu);
            // After the refill, the current grid row may now hold a dish of a different meal time.
            // In that case the selection moves up one row so ChangeMenu below gets a row near the
            // deleted dish.
            if (grdMenuList[grdMenuList.Row, "TimeID"] != null && NMService.ConvertToInt(grdMenuList[grdMenuList.Row, "TimeID"].ToString()) != timeId)
            {
                grdMenuList.Row -= 1;
            }

            GridMenuSettings();

            //明細グリッドを再表示
            UserControlClasses.FoodMenuPlannerDayService.FillItemGrid(grdFoodList, dtFood, timeId);
            GridFoodListSettings();

            // ChangeMenu receives the meal time and the menu row left selected after the deletion.
            ChangeMenu(timeId, grdMenuList.Row);

            this.ScrapageRate = this.ScrapageRate;
        }

        #endregion

        #region 献立明細リストの動的操作
        /// <summary>
        /// 並び換え
        /// </summary>
        /// <param name="moveNo"></param>
        private void MoveFoodRows(int moveNo)
        {
            int rowsel = grdMenuList.RowSel;
            int rowsel2 = grdFoodList.RowSel;
            int timeID = 1;
            // The meal time of the current menu row chooses the detail table whose rows are moved.
            timeID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID"));
            //20150424　そのまま出力対策　Start
            if (rowsel2 > 0 && Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 1]["Parenthesis"]) != null && Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 1]["Parenthesis"]).ToString().Trim().Length > 0)
            {
                // A selected detail row with a non-blank Parenthesis value is not moved; the
                // warning is shown and the method returns before anything changes.
                DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Warning);
                return;
            }
            //20150424　そのまま出力対策　End
            if (rowsel2 > 0)
            {
                // With a detail row selected, the meal time is read again from the menu table row
                // under the menu grid's selection.
                timeID = Convert.ToInt32(ds.Tables[0].Rows[rowsel - 1][0]);
            }

            switch (moveNo)
            {
                //Up
                case 1:
                    if (rowsel2 > 1)
                    {
                        // Rows whose Foodnumber equals ITEM_MENU_NAME_STAR act as boundaries
                        // between dish groups. Such a row is never moved, and no row is swapped
                        // past one.
                        if (Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 1]["Foodnumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            //20150424　そのまま出力対策　Start
                            if (Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 2]["Parenthesis"]) != null && Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 2]["Parenthesis"]).ToString().Trim().Length > 0)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Warning);
                                return;
                            }
                            //20150424　そのまま出力対策　End
                            if (Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 2]["Foodnumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR) { return; }

                            // The scratch row keeps the upper row's values while all columns of
                            // the two rows are exchanged. Grid row rowsel2 - 1 then shows the
                            // moved row.
                            DataRow newRow = ds.Tables[timeID].NewRow();
                            newRow.ItemArray = ds.Tables[timeID].Rows[rowsel2 - 2].ItemArray;
                            for (int i = 0; i < ds.Tables[timeID].Columns.Count; i++)
                            {
                                ds.Tables[timeID].Rows[rowsel2 - 2][i] = ds.Tables[timeID].Rows[rowsel2 - 1][i];
                                ds.Tables[timeID].Rows[rowsel2 - 1][i] = newRow[i];
                                grdFoodList.Row = rowsel2 - 1;
                            }
                        }
                    }
                    break;

                //Down
                case 2:
                    // The row below, table row rowsel2, must have no Parenthesis value, must not
                    // be a boundary row and must have a FoodNumber. Otherwise the method returns
                    // without rebinding.
                    if (rowsel2 > 0)
                    {
                        //20150424　そのまま出力対策　Start
                        if (Convert.ToString(ds.Tables[timeID].Rows[rowsel2]["Parenthesis"]) != null && Convert.ToString(ds.Tables[timeID].Rows[rowsel2]["Parenthesis"]).ToString().Trim().Length > 0)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Warning);
                            return;
                        }
                        //20150424　そのまま出力対策　End
                        if ((Convert.ToString(ds.Tables[timeID].Rows[rowsel2]["Foodnumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR
                            || Convert.ToString(ds.Tables[timeID].Rows[rowsel2 - 1]["Foodnumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR
                            || (ds.Tables[timeID].Rows[rowsel2]["Foodnumber"] == null) || ds.Tables[timeID].Rows[rowsel2]["Foodnumber"].ToString().Trim().Length == 0))
                        { return; }

                        // The lower row's values are saved before all columns are exchanged. Grid
                        // row rowsel2 + 1 then shows the moved row.
                        DataRow newRow = ds.Tables[timeID].NewRow();
                        newRow.ItemArray = ds.Tables[timeID].Rows[rowsel2].ItemArray;
                        for (int i = 0; i < ds.Tables[timeID].Columns.Count; i++)
                        {
                            ds.Tables[timeID].Rows[rowsel2][i] = ds.Tables[timeID].Rows[rowsel2 - 1][i];
                            ds.Tables[timeID].Rows[rowsel2 - 1][i] = newRow[i];
                            grdFoodList.Row = rowsel2 + 1;
                        }
                    }
                    break;

                //Top
                case 3:
                    if (rowsel2 > 1)
                    {

                        // The target is the row just after the nearest boundary row above, or
                        // table row 1 when there is none. Example: boundary at table row 3,
                        // selected grid row 7 (table row 6): the row moves to table row 4 and grid
                        // row 5 is selected.
                        int toIndex = 1;
                        for (int i = rowsel2 - 1; i > 0; i--)
                        {
                            if (Convert.ToString(ds.Tables[timeID].Rows[i]["Foodnumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                toIndex = i + 1;
                                break;//for
                            }
                        }

                        DataRow newRow = ds.Tables[timeID].NewRow();
                        newRow.ItemArray = ds.Tables[timeID].Rows[rowsel2 - 1].ItemArray;
                        ds.Tables[timeID].Rows.RemoveAt(rowsel2 - 1);
                        ds.Tables[timeID].Rows.InsertAt(newRow, toIndex);
                        grdFoodList.Row = toIndex + 1;
                    }
                    break;

                //Bottom
                case 4:
                    if (rowsel2 > 1)
                    {
                        // The scan goes down from the selected row to the first boundary row or
                        // row with a blank FoodNumber, and the target is the row before it. If
                        // neither is found, the target is the last table row.
                        int toIndex = ds.Tables[timeID].Rows.Count - 1;
                        for (int i = rowsel2 - 1; i < ds.Tables[timeID].Rows.Count; i++)
                        {
                            if (Convert.ToString(ds.Tables[timeID].Rows[i]["Foodnumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR || Convert.ToString(ds.Tables[timeID].Rows[i]["Foodnumber"]).Trim().Length == 0)
                            {
                                toIndex = i - 1;
                                break;//for
                            }
                        }

                        // Removing before inserting shifts the rows below up by one. Example:
                        // selected table row 4, rows 5 and 6 foods, row 7 a boundary: toIndex is 6
                        // and the row ends up after the former row 6.
                        DataRow newRow = ds.Tables[timeID].NewRow();
                        newRow.ItemArray = ds.Tables[timeID].Rows[rowsel2 - 1].ItemArray;
                        ds.Tables[timeID].Rows.RemoveAt(rowsel2 - 1);
                        ds.Tables[timeID].Rows.InsertAt(newRow, toIndex);
                        grdFoodList.Row = toIndex + 1;
                    }
                    break;

                default:
                    return;
            }

            // The detail grid is rebound to the reordered meal table. ChangeMenu gets -1 for the
            // meal time and the menu grid row that was selected.
            grdFoodList.DataSource = ds.Tables[timeID];

            GridFoodListSettings();
            ChangeMenu(-1, rowsel);
        }
        #endregion

        #region 献立明細リストから献立明細削除

        /// <summary>
        /// 献立明細情報を削除
        /// </summary>
        private void DeleteRow()
        {
            // The meal time comes from the detail row itself, and that value selects which table
            // row is removed.
            int timeID = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "TimeID"));

            // Boundary rows whose FoodNumber equals ITEM_MENU_NAME_STAR cannot be deleted here;
            // for them the method does nothing.
            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
            {
                DataTable dt = ds.Tables[timeID];

                // Grid row Row maps to table row Row - 1. AcceptChanges removes the deleted row
                // from the table before the grid is refilled from it.
                dt.Rows[grdFoodList.Row - 1].Delete();

                dt.AcceptChanges();

                UserControlClasses.FoodMenuPlannerDayService.FillItemGrid(grdFoodList, dt, timeID);
                // ScrapageRate is assigned from its backing field so its setter runs again after
                // the row count changes.
                GridFoodListSettings(); ScrapageRate = scrapageRate;
                ChangeMenu(-1, grdMenuList.Row);
            }
        }

        #endregion

        #region 献立明細数量変更設定
        /// <summary>
        /// Decides whether the current detail row may be edited and prepares the StandardQty
        /// choices. The row is first locked, and it is unlocked only for a food row with FoodId
        /// &gt; 0 while the StandardQty or StandardUnit column is current. When a FoodId of DBNull
        /// or &lt;= 0, a blank FoodNumber or no unit rows is met, both quantity cells and both
        /// combo lists are cleared. In any other column the row simply stays locked.
        /// </summary>
        private void SetQuantityDetails()
        {
            if (grdFoodList.Row > 0)
            {
                int foodId = 0;

                //食品IDが入力不可の場合のみ、以下の項目は入力させない
                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;

                // The DBNull check comes before Convert.ToInt32, which cannot convert DBNull.
                if (grdFoodList.GetData(grdFoodList.Row, "FoodId") != System.DBNull.Value)
                {
                    if (Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "FoodId")) > 0)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row, "FoodId").ToString().Trim().Length > 0)
                        {
                            foodId = Convert.ToInt32(grdFoodList.GetData(grdFoodList.Row, "FoodId").ToString());
                        }

                        // Quantity setup only happens while the user is in the StandardQty or
                        // StandardUnit column.
                        if (grdFoodList.Cols[grdFoodList.Col].Name == "StandardQty" || grdFoodList.Cols[grdFoodList.Col].Name == "StandardUnit")
                        {
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true; //入力可
                            bool flgInput = true;

                            if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                            { flgInput = false; }
                            else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                            { flgInput = false; }

                            if (flgInput)
                            {
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;

                                if (foodId > -1)
                                {
                                    // The combo list is built as a pipe-separated string of
                                    // distinct PerUnit values. A value is appended only when "|" +
                                    // value + " |" is not already in it. Example: PerUnit 100, 50,
                                    // 100 gives "|100 |50 |".
                                    string flg = "|";

                                    qtyVal = FoodStandardUnitManager.GetList(foodId);

                                    if (qtyVal.Rows.Count > 0)
                                    {
                                        //resourceの数量を設定
                                        foreach (DataRow r in qtyVal.Rows)
                                        {
                                            if (flg.IndexOf("|" + r["PerUnit"].ToString() + " |") < 0)
                                            {
                                                flg = flg + r["PerUnit"].ToString() + " |";
                                            }
                                        }
                                        grdFoodList.Cols["StandardQty"].ComboList = flg;

                                        //標準量、標準単位の初期値を表示する
                                        if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "StandardQty")).Trim().Length == 0)
                                        {
                                            // An empty StandardQty cell is filled with the first
                                            // PerUnit value returned before editing starts.
                                            grdFoodList.SetData(grdFoodList.Row, "StandardQty", qtyVal.Rows[0]["PerUnit"].ToString());
                                        }
                                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                        grdFoodList.StartEditing();
                                    }
                                    else
                                    {
                                        // A food with no standard unit rows gets empty quantity
                                        // cells and no combo choices.
                                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                                        grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");

                                        grdFoodList.Cols["StandardQty"].ComboList = "";
                                        grdFoodList.Cols["StandardUnit"].ComboList = "";
                                    }
                                }
                            }
                            else
                            {
                                // A row without a FoodNumber is cleared the same way, even though
                                // its FoodId is positive.
                                grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                                grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                                grdFoodList.Cols["StandardQty"].ComboList = "";
                                grdFoodList.Cols["StandardUnit"].ComboList = "";
                            }
                        }
                    }
                    else
                    {
                        // A FoodId of zero or less clears the quantity cells and combo lists, and
                        // the row stays locked.
                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                        grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                        grdFoodList.Cols["StandardQty"].ComboList = "";
                        grdFoodList.Cols["StandardUnit"].ComboList = "";
                    }
                }
                else
                {
                    grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                    grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                    grdFoodList.Cols["StandardQty"].ComboList = "";
                    grdFoodList.Cols["StandardUnit"].ComboList = "";
                }
            }
        }

        #endregion

    }
}
