/*
 * Handles editing in the day planner's grids. When a dish name is committed in column 3 of the
 * menu list (grdMenuList), it can move the name up to the first empty row of that meal, renumber
 * dish IDs, and fill grdMenuList from ds.Tables[0]. It then rebinds the food list (grdFoodList) to
 * ds.Tables[time], fills it and moves its cursor to the matching ★ row. The handlers share the
 * wMenuEditFlag gate, the ds tables and the FoodMenuPlannerDayService helpers. Other handlers
 * build the right-click menu, raise PictureClicked from the photo buttons and route nutrient-grid
 * clicks to its editable row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using NutritionService;
using Npgsql;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using GrapeCity.Win.Editors;
using GrapeCity.Win.Input;
using NutritionControlsBalance.UserControls;
using NutritionControls.UserControlClasses;
using NutritionService.Enums;
using NutritionService.Forms;
using static NutritionService.Classes.NMService;
using System.Linq;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 食事献立作成ユーザーコントロール
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// 献立一覧 献立編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_AfterEdit(object sender, RowColEventArgs e)
        {
            // Nothing happens while wMenuEditFlag is false. The double-click handler below clears
            // it right after it starts an edit.
            if (!wMenuEditFlag)
            {
                return;
            }

            // Row 0 is the header row, so only data rows are processed.
            if (e.Row <= 0)
            {
                return;
            }

            string PlaceName = "";
            bool IsCreateNew = false;
            // A non-blank column 3 is taken as a dish being entered. A blank one is checked
            // against the food list's ★ rows before anything else happens.
            if (Convert.ToString(grdMenuList[e.Row, 3]).Trim() != "")
            {
                IsCreateNew = true;
            }
            else
            {
                // The dish ID of the emptied row is compared with every ★ row in the food list. A
                // match shows message I2046 and writes that row's FoodName back into column 3.
                // IsCreateNew stays false, so the rest of the handler is skipped.
                int SelOneItemMenuId = ConvertToInt(grdMenuList[e.Row, "OneItemMenuMasterID"].ToString());

                for (int i = 1; i < grdFoodList.Rows.Count; i++)
                {
                    if ((grdFoodList.Rows[i]["FoodNumber"] != null) && (grdFoodList.Rows[i]["FoodNumber"].ToString().Trim() == "★"))
                    {
                        int grdFLOneItemMenuId = 0;
                        if (grdFoodList.Rows[i]["OneItemMenuMasterID"] != null)
                        {
                            grdFLOneItemMenuId = ConvertToInt(grdFoodList.Rows[i]["OneItemMenuMasterID"].ToString());
                            if (SelOneItemMenuId == grdFLOneItemMenuId)
                            {
                                DisplayMessage.ShowDialogMessage(0, "I2046", MessageType.OKOnly);
                                PlaceName = grdFoodList.Rows[i]["FoodName"].ToString();
                                grdMenuList[e.Row, 3] = PlaceName;
                            }
                        }
                    }
                }
            }

            if (IsCreateNew == true)
            {
                if (Change != null)
                {
                    Change(true);
                }
                int iTagTime = 0;
                int iNextTagTime = 0;
                int iSelOneItemMenuId;

                if (e.Row != 0)
                {
                    if (e.Row > 1)
                    {
                        // This only applies when the row above belongs to the same meal time
                        // (column 0). A name typed below empty rows is then moved up the group.
                        if (Convert.ToString(grdMenuList[e.Row - 1, 0]) == Convert.ToString(grdMenuList[e.Row, 0]))
                        {
                            PlaceName = Convert.ToString(grdMenuList[e.Row - 1, 3]).Trim();
                            //カーソルは献立メニューのNULLの一番上の行へ
                            int iRowMove = e.Row;
                            // Each pass moves the typed text one row up and blanks the row it
                            // left. It stops at the first row above with a name, or at the group's
                            // boundary. Example: meal rows 4–6 are empty and the name is typed in
                            // row 6; it ends in row 4 and the cursor moves there.
                            while (PlaceName == "" && Convert.ToString(grdMenuList[iRowMove - 1, 0]) == Convert.ToString(grdMenuList[iRowMove, 0]))
                            {
                                if (iRowMove > 1)
                                {
                                    grdMenuList[iRowMove - 1, 3] = grdMenuList[iRowMove, 3];
                                    grdMenuList[iRowMove, 3] = "";
                                    iRowMove--;
                                    PlaceName = Convert.ToString(grdMenuList[iRowMove - 1, 3]).Trim();
                                }
                            }
                            // Editing is ended before the cursor moves, so the shifted text is
                            // committed to the grid.
                            grdMenuList.FinishEditing();
                            grdMenuList.Row = iRowMove;
                        }
                    }
                    // From here the handler works on grdMenuList.Row, which may be the row the
                    // name was moved to rather than e.Row.
                    PlaceName = Convert.ToString(grdMenuList[grdMenuList.Row, 3]).Trim();
                    // The row is locked once its name is set. Changing it again has to go through
                    // other paths.
                    grdMenuList.Rows[grdMenuList.Row].AllowEditing = false;
                    iTagTime = 0;

                    try
                    {
                        // Column 0 holds the meal time number. If it is not numeric, the handler
                        // stops with nothing filled.
                        iTagTime = Convert.ToInt32(grdMenuList[grdMenuList.Row, 0]);
                    }
                    catch
                    {
                        return;
                    }

                    // The last row has no next row, so 1 is assumed. A last row with time 1
                    // therefore takes the else branch, and any other time takes the new-selection
                    // branch.
                    iNextTagTime = 1;
                    if (grdMenuList.Row != grdMenuList.Rows.Count - 1)
                    {
                        iNextTagTime = Convert.ToInt32(grdMenuList[grdMenuList.Row + 1, 0]);
                    }

                    iSelOneItemMenuId = 0;
                    // A ● in column 4 means the row already holds a dish ID in column 2, and the
                    // dish gets a new one. Food rows with IDs at or below the new ID, other than
                    // the old ID's rows, are first lowered by one. Then the rows carrying the old
                    // ID take the new ID. For
                    // example, with a new ID of 5, IDs 5 and 3 become 4 and 2 before the old ID's
                    // rows become 5.
                    if (grdMenuList[grdMenuList.Row, 4].ToString().Trim() == "●")
                    {
                        int iNonelItemMenuId = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);
                        int iNewOneItemMenuId = UserControlClasses.FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTagTime);
                        for (int i = 1; i < grdFoodList.Rows.Count; i++)
                        {
                            int FoodListOneItemMenuId = Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]);
                            if (FoodListOneItemMenuId <= iNewOneItemMenuId && FoodListOneItemMenuId != iNonelItemMenuId)
                            {
                                grdFoodList[i, "oneItemMenuMasterID"] = FoodListOneItemMenuId - 1;
                            }
                        }
                        grdMenuList[grdMenuList.Row, 2] = iNewOneItemMenuId;

                        for (int i = 1; i < grdFoodList.Rows.Count; i++)
                        {
                            if (Convert.ToInt32(grdFoodList[i, "oneItemMenuMasterID"]) == iNonelItemMenuId)
                            {
                                grdFoodList[i, "oneItemMenuMasterID"] = iNewOneItemMenuId;
                            }
                        }
                        grdMenuList.FinishEditing();
                    }

                    // ChangeMenu is called here with -1 and the row, while the photo buttons call
                    // it with a time number and -1.
                    ChangeMenu(-1, grdMenuList.Row);

                    iSelOneItemMenuId = 0;
                    if (grdMenuList.Row > 1)
                    {
                        iSelOneItemMenuId = grdMenuList.Row;
                    }

                    // The time numbers differ when the edited row is the last row of its meal
                    // group. That case gets a new dish ID and rows inserted into the food list. A
                    // row inside the group takes the else branch instead.
                    if (iTagTime != iNextTagTime)
                    {
                        //献立で新規選択
                        iSelOneItemMenuId = UserControlClasses.FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTagTime);   //新メニューＩＤ
                        // A new ID is only written when column 2 is still 0. A row that already
                        // has one, such as after the ● renumbering above, keeps its ID. Column 8
                        // is given the same value.
                        if (Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]) == 0)
                        {
                            grdMenuList[grdMenuList.Row, 2] = iSelOneItemMenuId;
                            grdMenuList[grdMenuList.Row, 8] = iSelOneItemMenuId;
                        }

                        // Column 5 is set to 1, and that value is passed as the numeric argument
                        // of the FillItemList calls below.
                        grdMenuList[grdMenuList.Row, 5] = 1;

                        // Columns 6 and 7 are copied from the row above, so the new row carries
                        // the same values as its neighbour.
                        if (grdMenuList.Row > 1)
                        {
                            grdMenuList[grdMenuList.Row, 6] = Convert.ToInt32(grdMenuList[grdMenuList.Row - 1, 6]);
                            grdMenuList[grdMenuList.Row, 7] = Convert.ToInt32(grdMenuList[grdMenuList.Row - 1, 7]);
                        }
                        // The ID is read again after the row's cells are set. It is the ID the
                        // food list is searched for below.
                        int iLastItemMenuId = UserControlClasses.FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTagTime); //最後メニューＩＤ

                        UserControlClasses.FoodMenuPlannerDayService.FillItemList(iTagTime, "Meal", PlaceName, ds.Tables[0], grdMenuList, true, grdMenuList.Row, Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]), -1);
                        bool blnAddFlag = true;
                        int iGridListRows = grdFoodList.Rows.Count;

                        // This scan finds where the dish's food rows belong. It stops with no
                        // insert if a row already has iLastItemMenuId, or at the first row whose
                        // ID is below the new ID. Example: rows 1–3 hold IDs 9, 6 and 2 and the
                        // new ID is 5; the scan stops at row 3 and the rows are inserted there. If
                        // it runs to the end, index is the row count.
                        int index = 0;
                        for (index = 1; index < grdFoodList.Rows.Count; index++)
                        {
                            int GridListItemMenuId = Convert.ToInt32(grdFoodList[index, "oneItemMenuMasterID"]);
                            if (GridListItemMenuId == iLastItemMenuId)
                            {
                                blnAddFlag = false;
                                break;
                            }
                            if (GridListItemMenuId < iSelOneItemMenuId)
                            {
                                break;
                            }
                        }
                        if (blnAddFlag)
                        {
                            UserControlClasses.FoodMenuPlannerDayService.FillItemList(iTagTime, "ItemMeal", "", ds.Tables[iTagTime], grdFoodList, true, index, Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]), iLastItemMenuId);
                        }
                        GridMenuSettings();
                        iGridListRows = grdFoodList.Rows.Count;

                        // iTagRows starts as the meal table's row count. It keeps that value when
                        // the search below finds no blank pair and no matching dish.
                        DataTable dtTag = ds.Tables[iTagTime];
                        int iTagRows = dtTag.Rows.Count;

                        iSelOneItemMenuId = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);
                        int iSelMenuKbn = Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]);

                        // The last grid row is not checked, so the lookahead at i + 1 always stays
                        // in range.
                        for (int i = 1; i < grdFoodList.Rows.Count - 1; i++)
                        {

                            // A row with neither an ID nor a TimeID ends the whole handler. The
                            // binding, count flags, cursor move and blank-row removal below are
                            // then skipped.
                            if ((grdFoodList[i, "OneItemMenuMasterID"] == null) && (grdFoodList[i, "TimeID"] == null))
                            {
                                return;
                            }

                            // Two blank FoodNumber cells in a row mark the end of the filled rows,
                            // and the position after the first blank is used.
                            if (grdFoodList[i, "FoodNumber"] == null || grdFoodList[i, "FoodNumber"].ToString().Trim() == "")
                            {
                                if (grdFoodList[i + 1, "FoodNumber"] == null)
                                {
                                    iTagRows = i + 1;
                                    break;
                                }
                                else if (grdFoodList[i + 1, "FoodNumber"].ToString().Trim() == "")
                                {
                                    iTagRows = i + 1;
                                    break;
                                }
                            }

                            // A row already holding the selected dish at this time sets the fill
                            // position to that row.
                            if (iSelOneItemMenuId == Convert.ToInt32(grdFoodList[i, "OneItemMenuMasterID"]) && iTagTime == Convert.ToInt32(grdFoodList[i, "TimeID"]))
                            {
                                iTagRows = i;
                                break;
                            }
                        }

                        // The search above reads the grid before it is rebound to the meal table.
                        // This is done in the reverse order in the else branch.
                        grdFoodList.DataSource = dtTag;
                        UserControlClasses.FoodMenuPlannerDayService.FillItemList(iTagTime, "ItemMeal", PlaceName, ds.Tables[iTagTime], grdFoodList, true, iTagRows, Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]), iSelOneItemMenuId);
                        GridFoodListSettings();
                    }
                    else
                    {
                        // The menu list is filled with false where the new-selection branch passes
                        // true, and the food list is bound to the meal table before the search.
                        UserControlClasses.FoodMenuPlannerDayService.FillItemList(iTagTime, "Meal", PlaceName, ds.Tables[0], grdMenuList, false, grdMenuList.Row, Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]), -1);
                        GridMenuSettings();

                        DataTable dtTag = ds.Tables[iTagTime];
                        grdFoodList.DataSource = dtTag;
                        int iTagRows = dtTag.Rows.Count;

                        iSelOneItemMenuId = Convert.ToInt32(grdMenuList[grdMenuList.Row, 2]);
                        int iSelMenuKbn = Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]);

                        // Same search as above, without the blank-row rule. It still stops the
                        // whole handler at a row with no ID and no TimeID.
                        for (int i = 1; i < grdFoodList.Rows.Count - 1; i++)
                        {
                            if ((grdFoodList[i, "OneItemMenuMasterID"] == null) && (grdFoodList[i, "TimeID"] == null))
                            {
                                return;
                            }

                            if (iSelOneItemMenuId == Convert.ToInt32(grdFoodList[i, "OneItemMenuMasterID"]) && iTagTime == Convert.ToInt32(grdFoodList[i, "TimeID"]))
                            {
                                iTagRows = i;
                                break;
                            }
                        }
                        UserControlClasses.FoodMenuPlannerDayService.FillItemList(iTagTime, "ItemMeal", PlaceName, ds.Tables[iTagTime], grdFoodList, true, iTagRows, Convert.ToInt32(grdMenuList[grdMenuList.Row, 5]), iSelOneItemMenuId);
                        GridFoodListSettings();
                    }

                    // The shared count flag for the edited meal is set: 1 breakfast, 2 lunch, 3
                    // dinner, 4 snack. Any other time number sets none.
                    switch (iTagTime)
                    {
                        case 1:
                            UserControlClasses.FoodMenuPlannerDayService.IsBCount = true;
                            break;
                        case 2:
                            UserControlClasses.FoodMenuPlannerDayService.IsLCount = true;
                            break;
                        case 3:
                            UserControlClasses.FoodMenuPlannerDayService.IsDCount = true;
                            break;
                        case 4:
                            UserControlClasses.FoodMenuPlannerDayService.IsSCount = true;
                            break;
                    }
                }

                //献立メニューから一食献立一覧の選択された料理へカーソル移動
                grdFoodList.Focus();

                // Every ★ row gets RowStyle again. The cursor lands on the row whose ID,
                // EditStatus and TimeID match the menu list's RowSel; if several match, the last
                // one wins.
                for (int i = 0; i < grdFoodList.Rows.Count; i++)
                {
                    if (Convert.ToString(grdFoodList[i, "FoodNumber"]) == UserControlClasses.FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        if (Convert.ToInt32(grdMenuList[grdMenuList.RowSel, "OneItemMenuMasterID"]) == Convert.ToInt32(grdFoodList[i, "OneItemMenuMasterID"]) &&
                            Convert.ToInt32(grdMenuList[grdMenuList.RowSel, "EditStatus"]) == Convert.ToInt32(grdFoodList.GetData(i, "EditStatus")) &&
                         Convert.ToInt32(grdMenuList[grdMenuList.RowSel, "TimeID"]) == Convert.ToInt32(grdFoodList[i, "TimeID"]))
                        {
                            grdFoodList.Rows[i].Style = grdFoodList.Styles["RowStyle"];
                            grdFoodList.Row = i;
                        }
                        else
                        {
                            grdFoodList.Rows[i].Style = grdFoodList.Styles["RowStyle"];
                        }
                    }
                }
                // Blank rows are cleared from the edited meal's table, using 1 and the next dish
                // ID for that time as arguments.
                UserControlClasses.FoodMenuPlannerDayService.RemoveBlankRows(ds.Tables[iTagTime], 1, UserControlClasses.FoodMenuPlannerDayService.GetNewItemMenuID(ds.Tables[0], iTagTime));
            }
        }

        /// <summary>
        /// 献立一覧 献立編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_DoubleClick(object sender, EventArgs e)
        {
            int iTageTime = 0;
            // Only the name column (3) starts an edit. A row whose column 0 is not a positive
            // number, such as a header or spacer row, is ignored.
            if (grdMenuList.Col == 3)
            {
                try
                {
                    iTageTime = Convert.ToInt32(grdMenuList[grdMenuList.Row, 0]);
                }
                catch
                {
                    return;
                }
                if (iTageTime <= 0)
                {
                    return;
                }
                // The edit starts first and then wMenuEditFlag is cleared. AfterEdit above does
                // nothing while the flag stays false.
                grdMenuList.StartEditing(grdMenuList.Row, 3);
                wMenuEditFlag = false;
            }
        }

        /// <summary>
        /// 献立一覧 マウスイベント ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button builds a menu, and only for a data row whose name column is
            // not blank.
            if (e.Button.ToString() == "Right")
            {
                //ポップアップ
                if (grdMenuList.Row > 0 && grdMenuList.Row < grdMenuList.Rows.Count)
                {
                    // Columns 1 and 3 get the same items; only PopMealKbn differs (true for column
                    // 1, false for column 3). Every item uses the popupItem handler.
                    if (grdMenuList.Col == 1)
                    {
                        if (grdMenuList.GetData(grdMenuList.Row, 3) != null && grdMenuList.GetData(grdMenuList.Row, 3).ToString().Trim() != "")
                        {

                            ContextMenu popupMenu = new ContextMenu();

                            // The fixed items are register single dish, register single meal and
                            // register recipe. After them comes a delete entry for the row's meal,
                            // chosen by column 0 (1 breakfast to 4 snack), then delete and the
                            // four move entries.
                            popupMenu.MenuItems.Add("一品献立登録", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("一食献立登録", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("レシピ登録", new EventHandler(popupItem));

                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "1")
                            {
                                popupMenu.MenuItems.Add("朝食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "2")
                            {
                                popupMenu.MenuItems.Add("昼食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "3")
                            {
                                popupMenu.MenuItems.Add("夕食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "4")
                            {
                                popupMenu.MenuItems.Add("間食 削除", new EventHandler(popupItem));
                            }
                            popupMenu.MenuItems.Add("削除", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("上へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("下へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("先頭へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("最後尾へ移動", new EventHandler(popupItem));
                            // The coefficient entries from 0.9 down to 0.1 appear only when
                            // isKeisuDsp is true.
                            if (isKeisuDsp == true)
                            {
                                popupMenu.MenuItems.Add("係数 -", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.9", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.8", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.7", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.6", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.5", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.4", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.3", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.2", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.1", new EventHandler(popupItem));
                            }

                            // The menu is assigned to the grid instead of being shown here, so the
                            // grid displays it for the right-click in progress.
                            grdMenuList.ContextMenu = popupMenu;
                            PopMealKbn = true;
                        }
                    }
                    else
                    if (grdMenuList.Col == 3)
                    {
                        // Same menu as for column 1, with PopMealKbn cleared.
                        if (grdMenuList.GetData(grdMenuList.Row, 3) != null && grdMenuList.GetData(grdMenuList.Row, 3).ToString().Trim() != "")
                        {
                            ContextMenu popupMenu = new ContextMenu();

                            popupMenu.MenuItems.Add("一品献立登録", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("一食献立登録", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("レシピ登録", new EventHandler(popupItem));

                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "1")
                            {
                                popupMenu.MenuItems.Add("朝食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "2")
                            {
                                popupMenu.MenuItems.Add("昼食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "3")
                            {
                                popupMenu.MenuItems.Add("夕食 削除", new EventHandler(popupItem));
                            }
                            else
                            if (grdMenuList.GetData(grdMenuList.Row, 0).ToString().Trim() == "4")
                            {
                                popupMenu.MenuItems.Add("間食 削除", new EventHandler(popupItem));
                            }
                            popupMenu.MenuItems.Add("削除", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("上へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("下へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("先頭へ移動", new EventHandler(popupItem));
                            popupMenu.MenuItems.Add("最後尾へ移動", new EventHandler(popupItem));
                            if (isKeisuDsp ==true)
                            {
                                popupMenu.MenuItems.Add("係数 -", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.9", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.8", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.7", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.6", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.5", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.4", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.3", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.2", new EventHandler(popupItem));
                                popupMenu.MenuItems.Add("　0.1", new EventHandler(popupItem));
                            }
                            grdMenuList.ContextMenu = popupMenu;
                            PopMealKbn = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 献立一覧 キーイベント 押された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMenuList_KeyUp(object sender, KeyEventArgs e)
        {
            // Arrow-key moves run the click handler so the selected row is handled as if clicked.
            // It gets null EventArgs, so that handler must not read its argument.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                grdMenuList_Click(sender, null);
            }
        }

        /// <summary>
        /// 献立写真1 クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageReg1_Click(object sender, EventArgs e)
        {
            // PictureClicked is raised with meal number 1 (breakfast) whether or not an image
            // exists. ChangeMenu runs only when imageBreakFast holds data.
            if (PictureClicked != null)
            {
                PictureClicked(1);
            }
            if (imageBreakFast.Length != 0)
            {
                ChangeMenu(1, -1);
                return;
            }
        }

        /// <summary>
        /// 献立写真2 クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageReg2_Click(object sender, EventArgs e)
        {
            // Same as the first button for meal 2, using imageLunch.
            if (PictureClicked != null)
            {
                PictureClicked(2);
            }
            if (imageLunch.Length != 0)
            {
                ChangeMenu(2, -1);
                return;
            }
        }

        /// <summary>
        /// 献立写真3 クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageReg3_Click(object sender, EventArgs e)
        {
            // Same for meal 3, using imageDinner.
            if (PictureClicked != null)
            {
                PictureClicked(3);
            }
            if (imageDinner.Length != 0)
            {
                ChangeMenu(3, -1);
                return;
            }
        }

        /// <summary>
        /// 献立写真4 クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImageReg4_Click(object sender, EventArgs e)
        {
            // Same for meal 4, using imageSnacks.
            if (PictureClicked != null)
            {
                PictureClicked(4);
            }
            if (imageSnacks.Length != 0)
            {
                ChangeMenu(4, -1);
                return;
            }
        }

        /// <summary>
        /// 明細1、2grid 選択した項目を変更ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMealNutrient_AfterEdit(object sender, RowColEventArgs e)
        {
            // Listeners are told of the change before Calculatesum recomputes the totals from the
            // edited value.
            if (Change != null)
            {
                Change(true);
            }
            Calculatesum();
        }

        /// <summary>
        /// Clicks on the nutrient grid are sent to row 6, the only row this handler puts into edit
        /// mode.
        /// </summary>
        private void grdMealNutrient_MouseDown(object sender, MouseEventArgs e)
        {
            grdMealNutrient.AllowEditing = true;

            // Rows 0–5 and 7 move the cursor to row 6 and keep the column. Example: a click at row
            // 3, column 2 starts editing row 6, column 2. Rows past 7 are not redirected and do
            // not start an edit.
            if (grdMealNutrient.Row == 0 || grdMealNutrient.Row == 1 || grdMealNutrient.Row == 2
                || grdMealNutrient.Row == 3 || grdMealNutrient.Row == 4
                || grdMealNutrient.Row == 5 || grdMealNutrient.Row == 7)
            {
                // 朝食・昼食・夕食計・給与摂取比・三食計・総計
                // ここで、強制的に６行目に移動。
                grdMealNutrient.Row = 6;
            }
            // Column 0 holds labels, so only columns from 1 on start editing.
            if (grdMealNutrient.Row == 6 && grdMealNutrient.Col > 0)
            {
                // 目標値（予定）を押したら、編集に入る。
                grdMealNutrient.StartEditing(6, grdMealNutrient.Col);
            }
        }
    }
}
