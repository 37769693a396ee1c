/*
 * Handles a mouse click, or a key press routed here, on the ingredient grid of the daily menu
 * planner. It first checks that the click is valid, then moves the menu grid to the menu row that
 * owns the clicked ingredient. It then decides, column by column, which cell enters edit mode.
 * Rows whose FoodNumber holds the star marker are dish headers: they only notify listeners of a
 * changed dish and then return. For ingredient rows, columns 5 to 9 follow their own editing
 * rules, based on the FoodNumber, GroupName and Parenthesis values of the neighbouring rows. At
 * the end, the fields bufTimezoneID and bufItemMenuMasterID, kept between calls, hold back
 * GridMealSelected and GridItemSelected unless the time zone or the dish has changed since the
 * last event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionService;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionService.BLogic;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 献立作成日別内容を表示します。
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// 材料一覧グリッドクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdFoodList_Click(object sender, System.EventArgs e)
        {
            // The menu grid's selected row must have a value in its first column, because that
            // value is checked below against ItemCount and TimeID. If the cell is null or empty,
            // the click is ignored.
            if (grdMenuList.Rows[grdMenuList.Row][0] == null)
            {
                return;
            }
            if (grdMenuList.Rows[grdMenuList.Row][0].ToString() == "")
            {
                return;
            }
            // Rows above Rows.Fixed are header rows, and an index at or past Rows.Count is not a
            // valid selection, so either case ends the handler without changes.
            if (grdFoodList.Row < grdFoodList.Rows.Fixed)
            {
                return;
            }

            if (grdFoodList.Row >= grdFoodList.Rows.Count)
            {
                return;
            }

            // This count check uses the menu row that was selected before this click, because the
            // matching loop below may move grdMenuList.Row afterwards. A false IsBCount, IsLCount,
            // IsDCount or IsSCount flag for that row's category stops the click with message
            // I2009. A value that matches no case passes through.
            if (grdMenuList.Row > 0)
            {
                //INSERT可能か確認
                switch (Convert.ToInt32(grdMenuList[grdMenuList.Row, 0]))
                {
                    case (Int32)ItemCount.B:
                        if (FoodMenuPlannerDayService.IsBCount == false)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2009",
                                   MessageType.Error);  //アラームメッセージ　登録件数オ－バー
                            return;
                        }
                        break;
                    case (Int32)ItemCount.L:
                        if (FoodMenuPlannerDayService.IsLCount == false)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2009",
                                   MessageType.Error);  //アラームメッセージ　登録件数オ－バー
                            return;
                        }
                        break;
                    case (Int32)ItemCount.D:
                        if (FoodMenuPlannerDayService.IsDCount == false)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2009",
                                  MessageType.Error);  //アラームメッセージ　登録件数オ－バー
                            return;
                        }
                        break;
                    case (Int32)ItemCount.S:
                        if (FoodMenuPlannerDayService.IsSCount == false)
                        {
                            DisplayMessage.ShowDialogMessage(0, "I2009",
                                  MessageType.Error);  //アラームメッセージ　登録件数オ－バー
                            return;
                        }
                        break;
                }
            }

            // When a cell is null, the food row's ids default to -1. The menu loop below defaults
            // its own values to 0, so a food row missing an id never matches a menu row missing
            // one.
            int pOneItemMasterId = -1;
            if (grdFoodList[grdFoodList.Row, "OneItemMenuMasterID"] != null)
            {
                pOneItemMasterId = Convert.ToInt32(grdFoodList[grdFoodList.Row, "OneItemMenuMasterID"]);
            }

            int pEditStatus = -1;
            if (grdFoodList[grdFoodList.Row, "EditStatus"] != null)
            {
                pEditStatus = Convert.ToInt32(grdFoodList[grdFoodList.Row, "EditStatus"]);
            }

            int pTimeId = -1;
            if (grdFoodList[grdFoodList.Row, "TimeID"] != null)
            {
                pTimeId = Convert.ToInt32(grdFoodList[grdFoodList.Row, "TimeID"]);
            }
            // Selects the first menu row, starting at row 1, whose OneItemMenuMasterID and column
            // 0 equal the food row's values. Non-numeric cells count as 0. For example, a food row
            // with OneItemMenuMasterID 12 and TimeID 2 selects the first menu row holding 12 and
            // 2. If no row matches, the menu selection stays where it was.
            for (int i = 1; i < grdMenuList.Rows.Count; i++)
            {
                int OneItemMasterId = 0;
                if (grdMenuList[i, "OneItemMenuMasterID"] != null)
                {
                    if (NMService.IsNumeric(grdMenuList[i, "OneItemMenuMasterID"].ToString()))
                        OneItemMasterId = Convert.ToInt32(grdMenuList[i, "OneItemMenuMasterID"]);
                }
                if (grdMenuList[i, "EditStatus"] != null)
                {
                    if (NMService.IsNumeric(grdMenuList[i, "EditStatus"].ToString()))
                        Convert.ToInt32(grdMenuList[i, "EditStatus"]);
                }
                int TimeId = 0;
                if (grdMenuList[i, 0] != null)
                {
                    if (NMService.IsNumeric(grdMenuList[i, 0].ToString()))
                        TimeId = Convert.ToInt32(grdMenuList[i, 0]);
                }

                if (pOneItemMasterId == OneItemMasterId && pTimeId == TimeId)
                {
                    grdMenuList.Row = i;
                    break;
                }
            }

            // These three values come from whichever menu row is selected now, and they drive the
            // listener notifications at the end. Convert.ToInt32 turns a null cell into 0.
            int cTimeId = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "TimeID")); //時間帯IDを取得
            int cOneItemMenuMasterID = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "OneItemMenuMasterID")); //pOneItemMenuMasterIDを取得
            int cEditStatus = Convert.ToInt32(grdMenuList.GetData(grdMenuList.Row, "EditStatus")); //pEditStatusを取得

            // Ingredient rows take this branch. A row whose FoodNumber is the star marker, or row
            // 0, goes to the else branch, which handles a dish header.
            if (grdFoodList.Row > 0 &&
                Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) != Convert.ToString(FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR))
            {  //FoodNumberフィールドに[*]アスタリスクが入っていない場合
                // In columns 0 to 7, an empty FoodNumber marks a blank line where the user can
                // enter a new ingredient.
                if (grdFoodList.Col < 8)
                {
                    if (Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) == "")
                    {

                        // A mouse click always asks for a new line, but a key event does so only
                        // for Return. The check compares the exact runtime type name, so an event
                        // of a class derived from KeyEventArgs is treated like a click.
                        bool request = true;
                        if (e.GetType().Name == "KeyEventArgs")
                        {
                            if (((KeyEventArgs)e).KeyCode != Keys.Return)
                            {
                                request = false;
                            }
                        }
                        if (request)
                        {
                            if (this.GridRowClicked != null)
                            {
                                // GridRowClicked is raised only when the row above already holds
                                // an ingredient, so a run of blank lines does not trigger it again
                                // and again. The handler reports through the ref flag, and when it
                                // sets the flag, isPointExist is cleared.
                                if (grdFoodList.Row > 1)
                                {
                                    if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "FoodNumber")).Trim() != "")
                                    {
                                        bool isParanthesisEnd = false;
                                        GridRowClicked(ref isParanthesisEnd);
                                        if (isParanthesisEnd)
                                        {
                                            isPointExist = false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Passes the selected row's FoodId to both services. A null or blank FoodId
                    // leaves their previous value unchanged.
                    if (grdFoodList.Row > 0 && grdFoodList[grdFoodList.Row, "FoodId"] != null && grdFoodList[grdFoodList.Row, "FoodId"].ToString().Trim().Length > 0)
                    {
                        FoodMenuPlannerItemService.FoodId = Convert.ToInt32((grdFoodList[grdFoodList.Row, "FoodId"]).ToString());
                        FoodMenuPlannerDayService.FoodId = Convert.ToInt32((grdFoodList[grdFoodList.Row, "FoodId"]).ToString());
                    }
                }

                //メニュー名をF2で選択された場合
                if (grdFoodList.Col == 5 && Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR &&
                    Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).Trim() != "" &&
                    Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "FoodName")).Trim().Length > 0)
                {
                    // Column 5 starts editing here only when both FoodNumber and FoodName are
                    // filled, and isPointExist is then cleared.
                    grdFoodList.StartEditing(grdFoodList.Row, 5);

                    isPointExist = false;
                }

                // Unit columns 6 and 7 respond only while NMService.isSunitDsp is set. StandardQty
                // and StandardUnit are both made editable first, so the drop-down in either column
                // can open.
                if ((grdFoodList.Col == 6 || grdFoodList.Col == 7) && NMService.isSunitDsp)
                {  //単位フィールドにクリックした場合
                    grdFoodList.Cols["StandardQty"].AllowEditing = true;
                    grdFoodList.Cols["StandardUnit"].AllowEditing = true;
                    if (grdFoodList.Col == 6)
                    {
                        // SetQuantityDetails fills column 6's ComboList. Editing starts only if
                        // that list is non-empty, so a food with no choices shows no drop-down.
                        SetQuantityDetails();
                        if (grdFoodList.Cols[grdFoodList.Col].ComboList.ToString().Length != 0)
                        {
                            grdFoodList.StartEditing();  //鉛筆表示させて、Altキーとドロップダウンキーのついた編集を開始する
                        }
                    }
                    if (grdFoodList.Col == 7)
                    {
                        // The row stays locked until a unit list for the current StandardQty is
                        // built. It remains locked if FoodStandardUnitManager returns null or
                        // StandardQty is null. qtyVal is a field, so the list stays available
                        // after this call.
                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                        qtyVal = FoodStandardUnitManager.GetList(Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]));
                        string myqtyvalue = "";
                        string mydispvalue = "";
                        if (qtyVal != null)
                        {
                            if (grdFoodList.GetData(grdFoodList.Row, "StandardQty") != null)
                            {
                                myqtyvalue = grdFoodList.GetData(grdFoodList.Row, "StandardQty").ToString();
                                // Collects the DisplayUnit of every unit row whose PerUnit equals
                                // the entered StandardQty, adding " |" after each as the ComboList
                                // separator. For example, StandardQty 1 with matching rows "cup"
                                // and "piece" gives "cup |piece |".
                                foreach (DataRow dRow in qtyVal.Rows)
                                    if (dRow["PerUnit"].ToString().Trim() == myqtyvalue.Trim())
                                    {
                                        mydispvalue = mydispvalue + dRow["DisplayUnit"].ToString() + " |";
                                    }
                                grdFoodList.Cols["StandardUnit"].ComboList = mydispvalue;
                                // Editing is turned back on even when no unit matched, but the
                                // drop-down opens only when the list is non-empty.
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                if (grdFoodList.Cols[grdFoodList.Col].ComboList.ToString().Length != 0)
                                {
                                    grdFoodList.StartEditing();  //鉛筆表示させて、Altキーとドロップダウンキーのついた編集を開始する
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                // This is the dish-header path. Listeners hear of the dish only when its
                // OneItemMenuMasterID differs from the last one handled. The buffer is updated
                // before the subscriber check, so a change seen while no GridItemSelected handler
                // is attached is not reported later. The method then returns, skipping the column
                // handling and the time-zone notification.
                if (this.bufItemMenuMasterID != cOneItemMenuMasterID)
                {  //前回イベントと今回イベントの内容が異なる場合
                    this.bufItemMenuMasterID = cOneItemMenuMasterID;
                    if (this.GridItemSelected != null)
                    {
                        if (this.DisplayMenu != null)
                        {
                            this.DisplayMenu("Item");
                        }
                        // ItemMaterialMasterMeal builds the list from GroupCode and the three
                        // values read from the menu row. If it returns null, no event is raised.
                        List<OneItemMenuMeterialMaster> itemList = ItemMaterialMasterMeal(this.GroupCode, cOneItemMenuMasterID, cEditStatus, cTimeId);
                        if (itemList != null)
                        {
                            this.GridItemSelected(itemList);
                        }
                    }
                }
                return;
            }
            //材料名をF2で選択された場合
            if (grdFoodList.Col == 5 && grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null &&
                ((grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).ToString() != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR) &&
                Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR &&
              grdFoodList.GetData(grdFoodList.Row, "FoodName") != null &&
              grdFoodList.GetData(grdFoodList.Row, "FoodName").ToString().Trim().Length > 0)
            {
                // Only ingredient rows reach this point. Column 5 starts editing whenever FoodName
                // is filled and FoodNumber is non-null and not the star marker, even if FoodNumber
                // is blank. A null or blank cell is first set to 0, so the editor opens on a
                // number.
                if (grdFoodList.GetData(grdFoodList.Row, 5) == null)
                {
                    grdFoodList.SetData(grdFoodList.Row, 5, 0);
                }
                else
                {
                    if ((grdFoodList.GetData(grdFoodList.Row, 5)).ToString().Trim().Length == 0)
                    {
                        grdFoodList.SetData(grdFoodList.Row, 5, 0);
                    }
                }
                grdFoodList.StartEditing(grdFoodList.Row, 5);
            }

            //順序入れ替え処理
            if (grdFoodList.Col == 9)
            {
                // Column 9, the order change cell, starts with edit false. It can become editable
                // only for a row holding a filled ingredient; every other case below leaves it
                // false.
                bool edit = false;
                bool editParenthesis = false;
                //「)」を表示するか判断
                if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null)
                {
                    // Rows marked paranthesisCont or paranthesisEnd never get an editable order
                    // cell, whatever their neighbours hold.
                    if (((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString() == FoodMenuPlannerItem.paranthesisCont) ||
                        ((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString()) == FoodMenuPlannerItem.paranthesisEnd)
                    {
                        editParenthesis = true;
                    }
                    else
                    {
                        editParenthesis = false;
                    }
                }
                if (editParenthesis == false)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null)
                    {
                        if ((grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            edit = false;
                        }
                        else if ((grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).ToString().Trim().Length > 0)
                        {
                            // For the first ingredient under a dish header, where the row above
                            // holds the star marker, the cell is editable only when the next row
                            // is also a filled ingredient without a GroupName. A null next-row
                            // FoodNumber leaves it uneditable.
                            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "FoodNumber")) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") != null)
                                {
                                    if ((grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber")).ToString().Trim().Length == 0)
                                    {
                                        edit = false;
                                    }
                                    else if ((grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber")).ToString().Trim().Length > 0)
                                    {
                                        edit = true;
                                        if (grdFoodList.GetData(grdFoodList.Row + 1, "GroupName") != null)
                                        {
                                            if ((grdFoodList.GetData(grdFoodList.Row + 1, "GroupName")).ToString().Trim().Length != 0)
                                            {
                                                edit = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    edit = false;
                                }
                            }
                            else if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                // For an ingredient that follows another ingredient, a null or
                                // blank next row leaves the cell uneditable. Otherwise the
                                // GroupName checks below decide.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") != null)
                                {
                                    if ((grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber")).ToString().Trim().Length == 0)
                                    {
                                        edit = false;
                                    }
                                    else
                                    {
                                        if (grdFoodList.GetData(grdFoodList.Row - 1, "GroupName") == null)
                                        {
                                            edit = true;
                                        }
                                        else if ((grdFoodList.GetData(grdFoodList.Row - 1, "GroupName")).ToString().Trim().Length > 0)
                                        {
                                            edit = false;
                                        }
                                        else if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null)
                                        {
                                            if ((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString().Trim().Length > 0)
                                            {
                                                if (((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString()) == FoodMenuPlannerItem.paranthesisCont)
                                                {
                                                    edit = false;
                                                }
                                                else if (((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString()) == FoodMenuPlannerItem.paranthesisEnd)
                                                {
                                                    edit = false;
                                                }
                                                else if (((grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).ToString()) == FoodMenuPlannerItem.paranthesisStart)
                                                {
                                                    edit = true;
                                                }
                                            }
                                        }

                                        // This check comes last. A filled next row turns editing
                                        // on unless the row above or that next row starts a group.
                                        if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") != null)
                                        {
                                            if ((grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber")).ToString().Trim().Length > 0)
                                            {
                                                // Convert.ToString turns a null GroupName into an
                                                // empty string, so a null row above counts as having
                                                // no group. For example, an empty GroupName above
                                                // and an empty GroupName below give edit true, while
                                                // a filled GroupName below gives false.
                                                edit = Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "GroupName")).Trim().Length == 0;
                                                if (grdFoodList.GetData(grdFoodList.Row + 1, "GroupName") != null)
                                                {
                                                    if ((grdFoodList.GetData(grdFoodList.Row + 1, "GroupName")).ToString().Trim().Length != 0)
                                                    {
                                                        edit = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    edit = false;
                }

                if (edit == true)
                {
                    grdFoodList.StartEditing(grdFoodList.Row, 9);
                }
            }

            //括弧処理
            if (grdFoodList.Col == 8)
            {
                // Column 8, the parenthesis cell, is handled here for rows below row 1. A row
                // whose Parenthesis already opens or closes a group, or that carries its own
                // GroupName, is locked.
                if (grdFoodList.Row > 1)
                {
                    //材料名の設定
                    if (grdFoodList[grdFoodList.Row, "FoodName"] != null)
                    {
                        if (((grdFoodList[grdFoodList.Row, "FoodName"]).ToString().Trim().Length > 0))
                        {
                            if (Convert.ToString(grdFoodList[grdFoodList.Row, "Parenthesis"]) == FoodMenuPlannerItem.paranthesisStart ||
                            Convert.ToString(grdFoodList[grdFoodList.Row, "Parenthesis"]) == FoodMenuPlannerItem.paranthesisEnd)
                            {
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                            }
                            else if (grdFoodList[grdFoodList.Row, "GroupName"] != null)
                            {
                                if ((grdFoodList[grdFoodList.Row, "GroupName"].ToString().Trim().Length > 0))
                                {
                                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                                }
                                else
                                {
                                    // When IsGroupNameExist returns true, the row may only pick
                                    // the closing parenthesis. The drop-down opens at once for a
                                    // click, but not for a key event.
                                    if (IsGroupNameExist())
                                    {
                                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                        grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                                        if (!(e is KeyEventArgs))
                                            grdFoodList.StartEditing();
                                    }
                                    else
                                    {
                                        // This turns editing off for the whole grid, not only this
                                        // row, and clears the row's parenthesis.
                                        grdFoodList.AllowEditing = false;
                                        grdFoodList.SetData(grdFoodList.Row, "Parenthesis", "");
                                    }
                                }
                            }
                            else
                            {
                                // A null GroupName leaves every parenthesis choice open. Editing
                                // starts before SetParanthesis runs.
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.StartEditing();
                                SetParanthesis();
                            }
                        }
                        else
                        {
                            // A blank FoodName turns editing off for the whole grid.
                            if (grdFoodList.Row == 1)
                            {
                                grdFoodList.AllowEditing = false;
                            }
                            else
                            {
                                grdFoodList.AllowEditing = false;
                            }
                        }
                    }

                    // Scans upward from the current row to row 1 for a filled GroupName. If none
                    // is found there is no group for a parenthesis to belong to, so the row's
                    // Parenthesis is cleared. For example, clicking row 6 when only row 3 has a
                    // GroupName keeps the value, but with no GroupName in rows 1 to 6 the value is
                    // emptied.
                    bool isExist = false;
                    for (int i = grdFoodList.Row; i >= 1; i--)
                    {
                        if (grdFoodList.GetData(i, "GroupName") != null)
                        {
                            if (grdFoodList.GetData(i, "GroupName").ToString().Trim().Length > 0)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                    if (isExist == false)
                    {
                        grdFoodList.SetData(grdFoodList.Row, "Parenthesis", "");
                    }
                }

                // This runs for any row, including row 1. A null or blank FoodNumber locks the row
                // and ends any edit started above.
                bool request2 = true;
                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                {
                    request2 = false;
                }
                else
                {
                    if ((grdFoodList.GetData(grdFoodList.Row, "FoodNumber")).ToString().Trim().Length == 0)
                    {
                        request2 = false;
                    }
                }

                if (request2 == false)
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                    grdFoodList.FinishEditing();
                }
            }

            // GridMealSelected fires only when cTimeId differs from the last time zone handled,
            // using the list from ItemMaterialMasterTime. A null list raises nothing, and
            // bufTimezoneID is updated even when no handler is attached.
            if (this.bufTimezoneID != cTimeId)
            {
                this.bufTimezoneID = cTimeId;
                if (this.GridMealSelected != null)
                {
                    List<OneItemMenuMeterialMaster> mealList = ItemMaterialMasterTime(cTimeId);
                    if (mealList != null)
                    {
                        this.GridMealSelected(mealList);
                    }
                }
            }

            // The dish notification follows the same pattern, using the selected menu row's ids.
            // Unlike the header path, DisplayMenu is not raised here.
            if (this.bufItemMenuMasterID != cOneItemMenuMasterID)
            {
                this.bufItemMenuMasterID = cOneItemMenuMasterID;
                if (this.GridItemSelected != null)
                {
                    List<OneItemMenuMeterialMaster> itemList = ItemMaterialMasterMeal(this.GroupCode, cOneItemMenuMasterID, cEditStatus, cTimeId);
                    if (itemList != null)
                    {
                        this.GridItemSelected(itemList);
                    }
                }
            }
        }
    }
}
