/*
 * Handles edits, keys and clicks for the meal planner's grids and the persons combo. Edits to the
 * food list grid (grdFoodList) round quantities and fill the two standard-unit columns from
 * qtyVal. They also keep the parenthesis column's start, continuation and end markers consistent
 * around dish rows, then refresh through ChangeMenu, CheckRows and Change(true). Key filtering,
 * right-click context menus, the nutrient grid's row guard and the persons combo work
 * independently. They share popUpMenu, checkAby and Currentcheck for menus, and wFoodEditFlag,
 * which grdFoodList_BeforeEdit clears and grdFoodList_AfterEdit checks first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using NutritionControlsBalance;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;
using GrapeCity.Win.Input.Interop;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerMeal:UserControl
    {
        /// <summary>
        /// After a food list cell edit, up to five passes run in order: quantity, per-unit,
        /// display-unit, dish-group markers, then the parenthesis column. The closing refresh calls
        /// run only if no pass has returned early.
        /// </summary>
        private void grdFoodList_AfterEdit(object sender,
            RowColEventArgs e)
        {
            // ロード中は、イベント無視
            if (wFoodEditFlag == false) { return; }
            // Holds the rounded quantity text written back into the edited cell.
            string strValue = "";

            //食品№が無しならクリア
            if (grdFoodList.GetData(e.Row,
                grdNumber) == null)
            {
                // A row with no food number cannot hold data, so the edited cell is blanked and
                // the handler stops before any refresh.
                grdFoodList.SetData(e.Row, e.Col, "");
                return;
            }
            if (grdFoodList.GetData(e.Row,
                grdNumber).ToString() == "")
            {
                grdFoodList.SetData(e.Row, e.Col, "");
                return;
            }

            // Quantity column: round the entry, then look up the matching standard unit for the
            // row.
            if (e.Col == grdQuantity )
            {
                //食材操作
                if ( grdFoodList.GetData(e.Row, grdNumber) == null
                    || grdFoodList.GetData(e.Row, 
                    grdNumber).ToString().Trim()== "" )
                {
                    grdFoodList.SetData(e.Row, e.Col, "");
                    return;
                }
                // 数量は0が不可
                if (grdFoodList.GetData(e.Row, 
                    grdQuantity) == null
                    || grdFoodList.GetData(e.Row,
                    grdQuantity).ToString().Trim() == "" )
                {
                    // An emptied quantity becomes "0" and the handler returns at once, so the
                    // standard-unit cells and the menu refresh are not touched.
                    grdFoodList.SetData(e.Row, e.Col, "0");
                    return;
                }

                // 表示文字列を作る

                if (grdFoodList.GetData(e.Row,e.Col) != null
                    && grdFoodList.GetData(e.Row,
                    e.Col).ToString().Trim()!="" )
                {
                    // The rounded text replaces what was typed, so the grid keeps only the rounded
                    // form.
                    strValue = NMService.RoundValues(
                        grdFoodList.GetData(e.Row,
                        e.Col).ToString());

                    grdFoodList.SetData(e.Row,
                        e.Col, strValue);
                    // GridAfterEdit is raised only when the rounded text has no "g" in it, and
                    // only if anything has subscribed. "120" raises it, "120g" does not.
                    if (strValue.Contains("g") == false
                        && GridAfterEdit != null)
                    {
                        GridAfterEdit(grdFoodList);
                    }
                }

                // 標準単位量セルを埋める
                var item = FoodStandardUnitManager.GetItem
                    (grdFoodList.GetData(grdFoodList.Row,
                    grdNumber).ToString(), 
                    NMService.ConvertToDouble(
                    grdFoodList.GetData(
                    grdFoodList.Row, 
                    grdQuantity).ToString()));

                // The lookup uses the food number and the quantity as a double, both read from the
                // cursor row (grdFoodList.Row). No match blanks both standard-unit cells, so stale
                // units never stay beside a new quantity.
                if (item == null)
                {
                    grdFoodList.SetData(grdFoodList.Row,
                        grdstandardqty, "");
                    grdFoodList.SetData(grdFoodList.Row,
                        grdstandardqty1, "");
                }
                else
                {
                    grdFoodList.SetData(grdFoodList.Row,grdstandardqty,item.PerUnit); // リスト更新
                    grdFoodList.SetData(grdFoodList.Row,grdstandardqty1,item.DisplayUnit); // リスト更新
                }
            }

            // 標準単位量セルが編集されたら
            // 標準分量もｾﾙを更新する
            string perUnit = "";

            // Per-unit column edited: rebuild the display-unit combo from every qtyVal row whose
            // PerUnit matches after trimming both sides.
            if (grdFoodList.Col == grdstandardqty)
            {
                // Built as each matching DisplayUnit followed by " |". Units "a" and "b" give "a
                // |b |", with "|" as the item separator.
                string comboval = "";
                if(qtyVal!=null && grdFoodList.GetData(
                    grdFoodList.Row,grdstandardqty) !=null )
                {
                    perUnit = grdFoodList.GetData
                        (grdFoodList.Row, 
                        grdstandardqty).ToString();

                    foreach (DataRow row in qtyVal.Rows)
                    {
                        if (row["PerUnit"].ToString().Trim() == perUnit.Trim())
                        {
                            comboval = comboval + row["DisplayUnit"].ToString() + " |";
                        }
                    }
                    // The old display unit is cleared because it may not belong to the newly
                    // chosen per-unit value.
                    grdFoodList.SetData(grdFoodList.Row, 
                        grdstandardqty1, "");
                    // ComboList is set on the whole column, so the choices shown apply to every
                    // row's display-unit cell, not just this row.
                    grdFoodList.Cols[grdstandardqty1].ComboList = comboval;
                }
            }

            // 標準分量セルの影響で分量セルを更新する
            if (grdFoodList.Col == grdstandardqty1)
            {
                // Display-unit column edited: find the qtyVal row matching both the per-unit and
                // the display-unit text and copy its StandardQuantity into the quantity cell.
                string DisplayUnit = "";
                if (grdFoodList.GetData
                    (grdFoodList.Row, 
                    grdstandardqty) != null
                    && grdFoodList.GetData
                    (grdFoodList.Row,
                    grdstandardqty).ToString() != "")
                {
                    perUnit = grdFoodList.GetData
                        (grdFoodList.Row, 
                        grdstandardqty).ToString();

                    if (grdFoodList.GetData
                        (grdFoodList.Row,
                        grdstandardqty1) != null
                        && grdFoodList.GetData
                        (grdFoodList.Row, 
                        grdstandardqty1).ToString() != "")
                    {
                        DisplayUnit = grdFoodList.GetData
                            (grdFoodList.Row,
                            grdstandardqty1).ToString();

                        // Every matching row writes the quantity and raises GridAfterEdit, so with
                        // duplicate matches the last one's quantity stays in the cell.
                        foreach (DataRow row in qtyVal.Rows)
                        {
                            if (row["PerUnit"].ToString().Trim() == perUnit.Trim()
                                && row["DisplayUnit"].ToString().Trim() == DisplayUnit.Trim())
                            {
                                if (row["StandardQuantity"].ToString() != null)
                                {
                                    grdFoodList.SetData
                                        (grdFoodList.Row, 
                                        grdQuantity, 
                                        row["StandardQuantity"].ToString());
                                    
                                    if (GridAfterEdit != null)
                                    {
                                        GridAfterEdit(grdFoodList);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 料理名セルならばグルーピングしているので
            if (grdFoodList.GetData(grdFoodList.Row, grdGroup) != null
                && grdFoodList.GetData(grdFoodList.Row,grdGroup).ToString().Trim().Length > 0)
            {
                // A non-empty group cell marks a dish row, which always gets the start marker.
                grdFoodList.SetData(grdFoodList.Row, grdParethisis, paranthStart);
                // GetData on Row + 1 runs only when a row exists below the current one.
                if (grdFoodList.Row + 1 < grdFoodList.Rows.Count
                    && grdFoodList.GetData(grdFoodList.Row + 1, grdParethisis) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row + 1, 
                        grdParethisis).ToString().Trim().Length <= 0)
                    {
                        grdFoodList.SetData(grdFoodList.Row + 1, grdParethisis, paranthEnd);
                    }
                }
                else if (grdFoodList.Row + 1 < grdFoodList.Rows.Count)
                {
                    // A null marker cell on the row below is treated like a blank one and gets the
                    // end marker.
                    grdFoodList.SetData(grdFoodList.Row + 1, grdParethisis, paranthEnd);
                }
            }

            //料理データの（　）
            if (e.Col == grdParethisis)
            {
                // Parenthesis column edited: whether this row can be edited depends on the row
                // above. A menu-name row above (number equal to oneItemMenuNameStar) either forces
                // a start marker or locks this row.
                if (grdFoodList.GetData(e.Row - 1,
                    grdNumber) != null)
                {
                    // If the menu-name row above has a group, this row is set back to the start
                    // marker. Otherwise it is locked as a likely closing row, and the marker
                    // rescan below is skipped.
                    if (grdFoodList.GetData(e.Row - 1, 
                        grdNumber).ToString().Trim()
                        == oneItemMenuNameStar.Trim())
                    {
                        //) = (の場合
                        if (grdFoodList.GetData(e.Row - 1,
                            grdGroup) != null)
                        {
                            if (grdFoodList.GetData(e.Row - 1,
                                grdGroup
                                ).ToString().Trim().Length > 0)
                            {
                                //料理予備セルだが（を入力中
                                grdFoodList.SetData(e.Row, grdParethisis, paranthStart);
                                return;
                            }
                            else
                            {
                                //料理の）かも
                                grdFoodList.Rows[e.Row].AllowEditing = false;
                                return;
                            }
                        }
                        else
                        {
                            //料理の）かも
                            grdFoodList.Rows[e.Row].AllowEditing = false;
                            return;
                        }
                    }
                    else
                    {
                        // An ordinary food row above leaves this row editable, and the marker
                        // rescan continues.
                        grdFoodList.Rows[e.Row].AllowEditing = true;
                    }
                }
                else
                {
                    // A null number in the row above locks this row, but the rescan below still
                    // runs.
                    grdFoodList.Rows[e.Row].AllowEditing = false;
                }

                // lastRow defaults to the current row, so the clearing loop further down does
                // nothing unless the downward scan finds a boundary.
                int lastRow = grdFoodList.Row;
                // 上のセルを-(,+)
                for (int r = grdFoodList.Row - 1; r > 1; r--)
                {
                    // The upward scan walks from the row above down to row 2, since the loop stops
                    // at r > 1. Null marker cells and ordinary food rows get the continuation
                    // marker. The scan stops at the first start marker or menu-name row. A row
                    // with a marker but a null number is passed over unchanged.
                    if (grdFoodList.GetData(r,
                        grdParethisis) != null)
                    {
                        if (grdFoodList.GetData(r,
                            grdParethisis).ToString()== paranthStart)
                        {
                            break;   // 中止゛
                        }

                        if (grdFoodList.GetData(r, 
                            grdNumber) != null)
                        {
                            if (grdFoodList.GetData(r,
                                grdNumber).ToString() == oneItemMenuNameStar)
                            {
                                break;
                            }
                            else
                            {
                                grdFoodList.SetData(r, grdParethisis, paranthCont);
                            }
                        }
                    }
                    else
                    {
                        grdFoodList.SetData(r, grdParethisis, paranthCont);
                    }
                }

                // 下のセルを-(,+)
                for (int r = grdFoodList.Row + 1; r < grdFoodList.Rows.Count; r++)
                {
                    // The downward scan sets lastRow to the row just before the next start marker
                    // or menu-name row. With the cursor on row 5 and a start marker on row 9,
                    // lastRow becomes 8.
                    if (grdFoodList.GetData(r, 
                        grdParethisis) != null
                        && grdFoodList.GetData(r,
                        grdParethisis).ToString() == paranthStart)
                    {
                        lastRow = r - 1;
                        break;
                    }
                    if (grdFoodList.GetData(r, 
                        grdNumber) != null
                        && grdFoodList.GetData(r, 
                        grdNumber).ToString() == oneItemMenuNameStar)
                    {
                        lastRow = r - 1;
                        break;
                    }
                }

                // 料理予備セルで（がある場合、）を消す
                if (grdFoodList.GetData(grdFoodList.Row,
                    grdParethisis) != null
                    && grdFoodList.GetData(grdFoodList.Row,
                    grdParethisis).ToString() == paranthEnd
                    && grdFoodList.GetData(grdFoodList.Row + 1, 
                    grdParethisis) != null)
                {
                    // When the current row holds an end marker and the next row carries a
                    // continuation or end marker, those trailing markers are removed.
                    if (grdFoodList.GetData(grdFoodList.Row + 1,
                        grdParethisis).ToString() == paranthCont
                        || grdFoodList.GetData(grdFoodList.Row + 1, 
                        grdParethisis).ToString() == paranthEnd)
                    {
                        for (int r = grdFoodList.Row + 1; r < grdFoodList.Rows.Count; r++)
                        {
                            if (grdFoodList.GetData(r, grdParethisis) != null)
                            {
                                // By operator precedence this reads as (non-empty and end) or
                                // continuation, so it matches end and continuation markers. Rows
                                // with any other non-start value are skipped, and the scan goes
                                // on.
                                if (grdFoodList.GetData(r,
                                    grdParethisis).ToString() != ""
                                    && grdFoodList.GetData(r,
                                    grdParethisis).ToString() == paranthEnd
                                    || grdFoodList.GetData(r, 
                                    grdParethisis).ToString() == paranthCont)
                                {
                                    grdFoodList.SetData(r, grdParethisis, "");
                                    continue;
                                }
                                else if (grdFoodList.GetData(r, 
                                    grdParethisis).ToString() == paranthStart)
                                {
                                    // Reaching a start marker ends the clearing, since a new group
                                    // begins there.
                                    r = grdFoodList.Rows.Count;
                                    break;
                                }
                            }
                        }
                    }
                }

                // “）”を消した~次の”（”の直前までクリアする
                for (int r = lastRow; r > grdFoodList.Row; r--)
                {
                    // Clears markers from lastRow up to the row below the cursor. With the cursor
                    // on 5 and lastRow 8, rows 8, 7 and 6 are cleared. When lastRow equals the
                    // cursor row, nothing runs.
                    grdFoodList.SetData(r,
                        grdParethisis, "");
                }
            }

            //料理予備セルで（を入力したらコンボに）を入れる
            // 上が（で料理の）がなければ当該行から最終行までを対象とする
            if (grdFoodList.GetData(grdFoodList.Row,
                grdParethisis) != null)
            {
                // get_out becomes true when the current row has a start marker but no group text,
                // i.e. a start marker typed on a row that is not a dish.
                bool get_out = false;
                if (grdFoodList.GetData(grdFoodList.Row, grdParethisis) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, 
                        grdParethisis).ToString() 
                        == paranthStart)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row,
                            grdGroup) == null)
                        {
                            get_out = true;
                        }
                        else if (grdFoodList.GetData(grdFoodList.Row, 
                            grdGroup) != null 
                            && grdFoodList.GetData(grdFoodList.Row,
                            grdGroup).ToString().Trim().Length == 0)
                        {
                            get_out = true;
                        }
                    }

                    // From the current row downward, every marker is cleared, including this row's
                    // own start marker, up to and including the first end marker. The column's
                    // combo is cut down to the end marker, and the current row is kept editable.
                    if (get_out)
                    {
                        for (int r = grdFoodList.Row; r < grdFoodList.Rows.Count; r++)
                        {
                            if (grdFoodList.GetData(r, grdParethisis) != null
                                && grdFoodList.GetData(r, 
                                grdParethisis).ToString() == paranthEnd)
                            {
                                grdFoodList.Cols[grdParethisis].ComboList = paranthEnd;
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.SetData(r, grdParethisis, "");
                                break;
                            }
                            else
                            {
                                grdFoodList.Cols[grdParethisis].ComboList = paranthEnd;
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                grdFoodList.SetData(r, grdParethisis, "");
                            }
                        }
                    }
                }
            }
                
            //献立リスト更新
            ChangeMenu(grdMenuList.Row);
            ScrapageRate = ScrapageRate;

            // These refresh calls are skipped by each early return above: blank food number,
            // emptied quantity, or a locked or reset parenthesis row.
            CheckRows();

            Change(true);

        }

        /// <summary>
        /// Forwards the image button click to PictureClicked. The null check means a click with no
        /// subscribers does nothing.
        /// </summary>
        private void btnImage_Click(object sender, EventArgs e)
        {
            if (PictureClicked != null)
            {
                PictureClicked();
            }
        }

        /// <summary>
        /// Filters typing in the food list. In the quantity column the cell's current value, with
        /// every "g" removed, must be numeric for the key to pass. "120g" becomes "120" and allows
        /// it, while "abc" blocks it.
        /// </summary>
        private void grdFoodList_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            string strValue = "";
            //分量(g未記入)
            if (e.Col == grdQuantity && grdFoodList.GetData(e.Row, e.Col) != null
                && grdFoodList.GetData(e.Row, e.Col).ToString().Trim() != "")
            {
                strValue = grdFoodList.GetData(e.Row, e.Col).ToString().Trim();
                if (strValue.Contains("g") == true)
                {
                    strValue = strValue.Replace("g", "");
                    strValue = strValue.Trim();
                }
                if (NMService.IsNumeric(strValue) == false)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }

            // The checks below only ever set e.Handled to true, so a key blocked by an earlier
            // check stays blocked; keys are always blocked in the standard-unit columns.
            if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null)
            {
                if (grdFoodList.GetData(grdFoodList.Row,
                    grdNumber).ToString() == oneItemMenuNameStar)
                {
                    // Menu-name rows, found from the cursor row's number cell, take no typed input
                    // in any column.
                    e.Handled = true;
                }
            }

            // 標準単位量系のセルはキー入力を受け付けない
            if (e.Col == grdstandardqty || e.Col == grdstandardqty1)
            {
                // The standard-unit columns are only changed through their combos and the
                // AfterEdit passes above.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Right-click on a data row of the food list, excluding header row 0 and menu-name rows,
        /// builds a new context menu with five items, all routed to popup. The first item (削除) is
        /// stored in checkAby and Currentcheck.
        /// </summary>
        private void grdFoodList_MouseDown(object sender, MouseEventArgs e)
        {
            if ( e.Button.ToString() == "Right" && grdFoodList.Row > 0 && grdFoodList.Row < grdFoodList.Rows.Count
                && grdFoodList.GetData(grdFoodList.Row,
                grdNumber) != null
                && grdFoodList.GetData(grdFoodList.Row,
                grdNumber).ToString() != oneItemMenuNameStar)
            {
                // A fresh ContextMenu is created on each qualifying right-click and replaces
                // whatever menu the grid had.
                popUpMenu = new ContextMenu();
                popUpMenu.MenuItems.Add("削除", new EventHandler(popup));
                popUpMenu.MenuItems.Add("上へ移動", new EventHandler(popup));
                popUpMenu.MenuItems.Add("下へ移動", new EventHandler(popup));
                popUpMenu.MenuItems.Add("先頭へ移動", new EventHandler(popup));
                popUpMenu.MenuItems.Add("最後尾へ移動", new EventHandler(popup));
                grdFoodList.ContextMenu = popUpMenu;
                checkAby = grdFoodList.ContextMenu.MenuItems[0];
                Currentcheck = checkAby;
            }
        }

        // 右クリックでメニューリスト操作
        private void grdMenuList_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu list menu is built only for rows whose column 3 is non-empty. All items go
            // to popupItem, which has to tell them apart.
            if (e.Button.ToString() == "Right" && grdMenuList.Row > 0 
                && grdMenuList.Row < grdMenuList.Rows.Count
                && grdMenuList.GetData(grdMenuList.Row, 3) != null
                && grdMenuList.GetData(grdMenuList.Row, 3).ToString().Trim() != "")
            {
                popUpMenu = new ContextMenu();
                popUpMenu.MenuItems.Add("一品献立登録", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("レシピ登録", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("削除", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("上へ移動", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("下へ移動", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("先頭へ移動", new EventHandler(popupItem));
                popUpMenu.MenuItems.Add("最後尾へ移動", new EventHandler(popupItem));

                // With NMService.isKeisuDsp set, nine more items, from 0.9 down to 0.1, follow a
                // "係数 -" heading item, each text beginning with a full-width space.
                if (NMService.isKeisuDsp == true)
                {
                    popUpMenu.MenuItems.Add("係数 -", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.9", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.8", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.7", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.6", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.5", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.4", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.3", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.2", new EventHandler(popupItem));
                    popUpMenu.MenuItems.Add("　0.1", new EventHandler(popupItem));

                }
                grdMenuList.ContextMenu = popUpMenu;
                // As in the food list menu, checkAby and Currentcheck point at the first item of
                // the menu just built.
                checkAby = grdMenuList.ContextMenu.MenuItems[0];
                Currentcheck = checkAby;
            }
        }

        /// <summary>
        /// Any nutrient grid edit recomputes the sums before the change is flagged.
        /// </summary>
        private void grdMealNutrient_AfterEdit(object sender, RowColEventArgs e)
        {
            calculateSum();

            Change(true);
        }

        private void grdMenuList_BeforeDoubleClick(object sender, BeforeMouseDownEventArgs e)
        {
            // The "name" column is made editable before the double-click starts an edit. It is not
            // turned back off in this handler.
            grdMenuList.Cols["name"].AllowEditing = true;
        }
        
        private void grdMealNutrient_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks landing on rows 0, 1 or 3 move the cursor to row 2. Other rows stay selected
            // as clicked.
            if (grdMealNutrient.Row == 1 || grdMealNutrient.Row == 3 || grdMealNutrient.Row == 0)
            {
                grdMealNutrient.Row = 2;
            }
        }

        private void grdFoodList_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // When the active editor is a ComboBox with nothing selected, the first item is
            // chosen. Validation is then let through, so the cell never commits an empty combo
            // choice.
            ComboBox cb = grdFoodList.Editor as ComboBox;
            if (cb != null && cb.SelectedIndex < 0)
            {
                cb.SelectedIndex = 0;
                e.Cancel = false;
            }
        }
        
        private void grdMealNutrient_DoubleClick(object sender, EventArgs e)
        {
            if (grdMealNutrient.Row == 1 || grdMealNutrient.Row == 3 || grdMealNutrient.Row == 0)
            {
                // Double-clicking row 0, 1 or 3 turns off editing for that row before the cursor
                // moves to row 2, so those rows stay read-only afterwards.
                grdMealNutrient.Rows[grdMealNutrient.Row].AllowEditing = false;
                grdMealNutrient.Row = 2;
            }
        }
        
        private void grdFoodList_BeforeEdit(object sender,
            RowColEventArgs e)
        {
            // ここで、食材名の編集(入れ替え禁止)
            if (grdFoodList.GetData(e.Row,grdNumber) == null)
            {
                grdFoodList.Rows[e.Row].AllowEditing = false;
            }
            else if (grdFoodList.GetData(e.Row,grdNumber).ToString().Trim().Length == 0)
            {
                grdFoodList.Rows[e.Row].AllowEditing = false;
            }
            // Clears the flag that grdFoodList_AfterEdit checks first, making that handler return
            // immediately while it stays false.
            wFoodEditFlag = false;
        }

        private void cboNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is parsed with Convert.ToInt32, so it must be integer text when
            // non-empty. An empty selection changes nothing.
            if (cboNoOfPersons.Text != "")
            {
                NoOfPersons = Convert.ToInt32(cboNoOfPersons.Text);
                Change(true);
                ChangeMenu(-1);
            }
        }

        private void cboNoOfPersons_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter, numeric text is clamped to NMService.minNoOfPersons..maxNoOfPersons, and a
            // result of 0 or -1 is replaced by 1. With a maximum of 100, typing 250 selects the
            // item for 100.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cboNoOfPersons.Text.Length > 0)
                {
                    if (MathService.IsNumeric(cboNoOfPersons.Text))
                    {
                        var convertuptoint = NMService.ConvertToInt(cboNoOfPersons.Text);
                        if (convertuptoint > NMService.maxNoOfPersons)
                        {
                            convertuptoint = NMService.maxNoOfPersons;
                        }
                        if (convertuptoint < NMService.minNoOfPersons)
                        {
                            convertuptoint = NMService.minNoOfPersons;
                        }
                        if (convertuptoint == 0 || convertuptoint == -1)
                        {
                            convertuptoint = 1;
                        }

                        // Each item's Content is parsed as an integer. If no item equals the
                        // clamped value, the loop ends without selecting anything and the typed
                        // text stays.
                        for (int i = 0; i < cboNoOfPersons.Items.Count; i++)
                        {
                            if(int.Parse(cboNoOfPersons.Items[i].Content.ToString())== convertuptoint)
                            {
                                cboNoOfPersons.SelectedIndex = i;
                                
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // An empty combo on Enter resets the text to "1" and sets SelectedIndex from
                    // minNoOfPersons.
                    cboNoOfPersons.Text = "1";
                    cboNoOfPersons.SelectedIndex = -NMService.minNoOfPersons - 1;
                }
            }
        }


    }
}
