/*
 * Drives the menu planner item's food-list grid and the header controls around it. A right click
 * on a row that has a food number builds a context menu. `popup` dispatches on that menu's item
 * texts, either to `DeleteRow` or to `ShiftRow` followed by a matching grid `Row.Move`, and grid
 * row i is paired with data-table row i - 1 throughout. Parenthesis markers limit these edits: a
 * move touching a marked row is refused with message I2057, and `CleanParanthesis` clears a marked
 * span. The header handlers keep edited values in fields and raise `Change(true)` for non-blank
 * edits, and `InitializeItems` puts the controls and nutrient grids back to their starting values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService;
using NutritionService.Enums;
using NutritionService.Classes;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// Menu Planner Item
    /// </summary>
    public partial class FoodMenuPlannerItem : UserControl
    {
        #region "Events"

        /// <summary>
        /// Clears Parenthesis cells from rowIndex downward, up to but not including the last grid
        /// row; rows with a null Parenthesis are skipped. The scan stops at the first end marker,
        /// which is cleared too. It also stops, leaving that row untouched, at a row that has both
        /// a parenthesis and a group name, or at a second start marker once one has been seen.
        /// Example: rows 4 to 6 holding start, blank, end are all cleared and the scan stops at 6;
        /// if row 4 also had a group name, nothing is cleared.
        /// </summary>
        private void CleanParanthesis(int rowIndex)
        {
            // status turns true at the first start marker, so any later start marker ends the scan
            // before it can be cleared.
            bool status = false;
            for (int i = rowIndex; i < grdFoodList.Rows.Count - 1; i++)
            {
                if (grdFoodList[i, "Parenthesis"] != null)
                {
                    if ((grdFoodList[i, "GroupName"] != null && grdFoodList[i, "Parenthesis"].ToString().Trim().Length > 0 && grdFoodList[i, "GroupName"].ToString().Trim().Length > 0) || (status == true && grdFoodList[i, "Parenthesis"].ToString() == FoodMenuPlannerItem.paranthesisStart))
                        break;
                    else if (grdFoodList[i, "Parenthesis"].ToString() == FoodMenuPlannerItem.paranthesisStart)
                        status = true;

                    // Every row the scan reaches is blanked; an end marker is the one case that is
                    // blanked and then ends the loop.
                    if (grdFoodList[i, "Parenthesis"].ToString() != FoodMenuPlannerItem.paranthesisEnd)
                        grdFoodList[i, "Parenthesis"] = "";
                    else if (grdFoodList[i, "Parenthesis"].ToString() == FoodMenuPlannerItem.paranthesisEnd)
                    {
                        grdFoodList[i, "Parenthesis"] = "";
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any row above the current one, down to row 1, has a non-blank GroupName.
        /// Row 0 and the current row are never checked, so on row 1 the loop does not run and false
        /// is returned.
        /// </summary>
        private bool IsGroupNameExist()
        {
            bool status = false;
            for (int i = grdFoodList.Row - 1; i > 0; i--)
            {
                if (grdFoodList[i, "GroupName"] != null && grdFoodList[i, "GroupName"].ToString().Trim().Length > 0)
                {
                    status = true;
                    break;
                }
            }
            return status;
        }

        /// <summary>
        /// Delete Row
        /// </summary>
        private void DeleteRow()
        {
            // Only a row whose FoodNumber is non-null and non-empty goes on to deletion; this test
            // does not trim, so a number made of spaces counts as data here.
            bool bIsData = true;

            if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
            {
                bIsData = false;
            }
            else
            {
                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Length == 0)
                {
                    bIsData = false;
                }
            }
            if (bIsData)
            {
                string strNewLine = System.Environment.NewLine;

                // Deletion goes ahead only when IsExistParanthesis returns false, and then only
                // after a yes to dialog C3019, which shows the food number and name on their own
                // lines.
                if (!IsExistParanthesis())
                {
                    if (DisplayMessage.ShowDialogMessage(0, "C3019", MessageType.YesNo,
                    strNewLine + strNewLine + grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString() + strNewLine +
                    grdFoodList.GetData(grdFoodList.Row, "FoodName").ToString()))
                    {
                        // The index is kept because the selection changes before removal; on row 1
                        // the selection first moves to row 2 so that it is not sitting on the row
                        // being removed.
                        int Row = grdFoodList.Row;
                        if (grdFoodList.Row == 1)
                        {
                            grdFoodList.Row = 2;
                        }
                        // After RemoveItem the bound source is read back and cast to DataTable, so
                        // this path needs the grid bound to a DataTable.
                        grdFoodList.RemoveItem(Row);
                        //For Accepting Row changes
                        DataTable gridSrc = (DataTable)grdFoodList.DataSource;
                        // While the grid has at most 18 rows after the removal, counting every
                        // grid row, one blank row is appended so the list keeps its length.
                        if (grdFoodList.Rows.Count <= 18)
                        {
                            DataRow rowNew = gridSrc.NewRow();
                            gridSrc.Rows.Add(rowNew);
                        }
                        // AcceptChanges commits the removal and the appended blank row, so they no
                        // longer show as pending changes in the table.
                        gridSrc.AcceptChanges();
                        // Column 5 is selected, and the selection goes to the row that was above
                        // the deleted one, or stays on row 1 when the first row was deleted.
                        grdFoodList.Col = 5;
                        if (Row == 1)
                        {
                            grdFoodList.Row = Row;
                        }
                        else
                        {
                            grdFoodList.Row = Row - 1;
                        }
                        // wEditFlag is forced true only while grdFoodList_AfterEdit runs with null
                        // arguments, then restored to its earlier value; the second AcceptChanges
                        // commits whatever that handler changed in the table.
                        bool bIsHasChanged = wEditFlag;
                        wEditFlag = true;
                        this.grdFoodList_AfterEdit(null, null);
                        gridSrc.AcceptChanges();
                        wEditFlag = bIsHasChanged;                      
                    }
                }
            }
        }

        // For Pop Up Menu
        private void grdFoodList_MouseDown(object sender, MouseEventArgs e)
        {
            // A click in the Parenthesis column on a row without a non-blank food number returns
            // at once, before any menu work.
            if (grdFoodList.Cols[grdFoodList.Col].Name == "Parenthesis")
            {
                bool status = true;
                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                    {
                        status = false;
                    }
                }
                else
                {
                    status = false;
                }
                if (!status)
                {
                    return;
                }
            }
            // On a right click over a row with a non-blank FoodNumber, a fresh five-item menu is
            // built and assigned to the grid; in every other case the grid's ContextMenu is left
            // as it was.
            bool status1 = true;
            if (grdFoodList.Row > -1)
            {
                if (e.Button.ToString() == "Right")
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                    {
                        status1 = false;
                    }
                    else
                    {
                        if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                        {
                            status1 = false;
                        }
                    }
                    if (status1)
                    {
                        // The item texts read delete, move up, move down, move to top and move to
                        // end. popup compares them literally, so a change to any text must be made
                        // in both places.
                        popUpMenu = new ContextMenu();
                        popUpMenu.MenuItems.Add("削除", new EventHandler(popup));
                        popUpMenu.MenuItems.Add("上へ移動", new EventHandler(popup));
                        popUpMenu.MenuItems.Add("下へ移動", new EventHandler(popup));
                        popUpMenu.MenuItems.Add("先頭へ移動", new EventHandler(popup));
                        popUpMenu.MenuItems.Add("最後尾へ移動", new EventHandler(popup));
                        grdFoodList.ContextMenu = popUpMenu;
                    }
                }
            }
        }

        // For Handling Pop Up Menu
        private void popup(System.Object sender, System.EventArgs e)
        {
            // The menu text selects the action, and the right-clicked row is captured before
            // FinishEditing and the column change; it is the source row for every move below.
            string menuName = ((MenuItem)sender).Text.ToString();
            int iPopupRow = grdFoodList.Row;
            grdFoodList.FinishEditing();
            grdFoodList.Col = 1;
            // Nothing happens, including the Invalidate at the end, unless at least one grid row
            // has a non-blank food number.
            if(isRowExist())
            { 
                       if (menuName == "削除")
                       {
                           DeleteRow();
                       }
                       else if (menuName == "上へ移動")
                       {
                           // A move up is refused with message I2057 when either this row or the
                           // row above has a non-blank parenthesis.
                           bool status = false;
                           if (grdFoodList.GetData(iPopupRow, "Parenthesis") != null && grdFoodList.GetData(iPopupRow, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (grdFoodList.GetData(iPopupRow - 1, "Parenthesis") != null && grdFoodList.GetData(iPopupRow - 1, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (!status)
                           {
                               // The move also needs the selection below row 1 and a non-blank
                               // food number. For row 4, ShiftRow moves table row 3 to index 2,
                               // swapping it with the row above.
                               if (grdFoodList.Row > 1 && grdFoodList.GetData(iPopupRow, "FoodNumber") != null && grdFoodList.GetData(iPopupRow, "FoodNumber").ToString().Trim().Length > 0)
                               {
                                   ShiftRow((DataTable)grdFoodList.DataSource, iPopupRow, iPopupRow - 1);

                                   // The grid row is moved as well as the table row so that the
                                   // current selection follows the moved food; when ShiftRow is
                                   // skipped, neither moves.
                                   grdFoodList.Rows[grdFoodList.Row].Move(iPopupRow - 1);
                               }
                           }
                           else
                           {
                               DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                           }
                       }
                       else if (menuName == "下へ移動")
                       {
                           // Move down checks this row and the one below for parentheses, and it
                           // also needs a food number in the row below, so a food never moves past
                           // the last filled row.
                           bool status = false;
                           if (grdFoodList.GetData(iPopupRow, "Parenthesis") != null && grdFoodList.GetData(iPopupRow, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (grdFoodList.GetData(iPopupRow + 1, "Parenthesis") != null && grdFoodList.GetData(iPopupRow + 1, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (!status)
                           {
                               if (grdFoodList.GetData(iPopupRow, "FoodNumber") != null && grdFoodList.GetData(iPopupRow, "FoodNumber").ToString().Trim().Length > 0 && grdFoodList.GetData(iPopupRow + 1, "FoodNumber") != null && grdFoodList.GetData(iPopupRow + 1, "FoodNumber").ToString().Trim().Length > 0)
                               {
                                   // For row 4, table row 3 is removed, the old row 4 slides to
                                   // index 3, and inserting at 4 puts the moved food just after
                                   // it.
                                   ShiftRow((DataTable)grdFoodList.DataSource, iPopupRow, iPopupRow + 1);
                                   grdFoodList.Rows[grdFoodList.Row].Move(iPopupRow + 1);
                               }
                           }
                           else
                           {
                               DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                           }
                       }
                       else if (menuName == "先頭へ移動")
                       {
                           // Move to top checks row 1 rather than a neighbour, and makes no food
                           // number check before shifting.
                           bool status = false;
                           if (grdFoodList.GetData(iPopupRow, "Parenthesis") != null && grdFoodList.GetData(iPopupRow, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (grdFoodList.GetData(1, "Parenthesis") != null && grdFoodList.GetData(1, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (!status)
                           {
                               // For row 5, table row 4 is removed and reinserted at index 0, and
                               // the grid row is moved to row 1 to match.
                               ShiftRow((DataTable)grdFoodList.DataSource, iPopupRow, 1);
                               grdFoodList.Rows[grdFoodList.Row].Move(1);
                           }
                           else
                           {
                               DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                           }
                           
                       }
                       else if (menuName == "最後尾へ移動")
                       {
                           // rowCount ends as the last row, up to Rows.Count - 2, with a non-blank
                           // FoodNumber; that row is both the target and the one checked for a
                           // parenthesis. Example: with foods on rows 1 to 6, moving row 2 calls
                           // ShiftRow(2, 6). Table index 1 is removed, the old last food drops to
                           // index 4, and inserting at 5 puts the moved food after it.
                           int rowCount = 0;
                           for (int i = 1; i < grdFoodList.Rows.Count - 1; i++)
                           {
                               if (grdFoodList.GetData(i, "FoodNumber") != null && grdFoodList.GetData(i, "FoodNumber").ToString().Trim().Length > 0)
                               {
                                   rowCount = i;
                               }
                           }
                           bool status = false;
                           if (grdFoodList.GetData(iPopupRow, "Parenthesis") != null && grdFoodList.GetData(iPopupRow, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (grdFoodList.GetData(rowCount, "Parenthesis") != null && grdFoodList.GetData(rowCount, "Parenthesis").ToString().Trim().Length > 0)
                           {
                               status = true;
                           }
                           if (!status)
                           {
                               ShiftRow((DataTable)grdFoodList.DataSource, iPopupRow, rowCount);
                               grdFoodList.Rows[grdFoodList.Row].Move(rowCount);
                           }
                           else
                           {
                               DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                           }
                          
                       }
            // Repaints the whole user control after any menu action.
            this.Invalidate();
            }
        }

        /// <summary>
        /// Returns true as soon as any row from 1 to the last has a non-blank FoodNumber; row 0 is
        /// never checked.
        /// </summary>
        private bool isRowExist()
        {
            bool bIsData = false;
                      
           for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                //食品番号
                if (grdFoodList.GetData(i, "FoodNumber") != null)
                {
                    if (grdFoodList.GetData(i, "FoodNumber").ToString().Trim().Length > 0)
                    {
                        bIsData = true;
                        break;
                    }
                }
            }
            return bIsData;
        }
       

        /// <summary>
        /// Moves one data-table row. The indexes come in as grid rows and are lowered by one to
        /// address table rows. Each call in popup is followed by a grid Row.Move to the same
        /// target, so the grid selection follows the moved food.
        /// </summary>
        private void ShiftRow(DataTable gridSrc, int fromIndex, int toIndex)
        {
            fromIndex -= 1;
            toIndex -= 1;
            // NewRow gives a row that is not yet in the table, filled with a copy of the source
            // row's values; this copy is what gets inserted.
            DataRow row = gridSrc.NewRow();
            row.ItemArray = gridSrc.Rows[fromIndex].ItemArray;
            // The original is removed and committed first, so toIndex is taken against the
            // shortened table.
            gridSrc.Rows.RemoveAt(fromIndex);
            gridSrc.AcceptChanges();
            // InsertAt on a position past the end of the table appends the row.
            gridSrc.Rows.InsertAt(row, toIndex);
            gridSrc.AcceptChanges();
        }

        /// <summary>
        /// KeyPressだけで越境してくれないからここでやるんだよ
        /// </summary>
        private void grdFoodList_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Typing is let through only while editing the QuantityConsumed or GroupName columns;
            // in every other column each key is swallowed.
            if (grdFoodList.Cols[e.Col].Name == "QuantityConsumed" || grdFoodList.Cols[e.Col].Name == "GroupName")
                e.Handled = false;
            else
                e.Handled = true;

            // This filter is tested against the grid's current column rather than e.Col. In
            // QuantityConsumed only character codes 48 to 57 (digits 0 to 9), 46 (a dot) and 8
            // (backspace) get through.
            if (grdFoodList.Cols[grdFoodList.Col].Name == "QuantityConsumed")
            {
                // Example: '7' is 55 and passes, while 'a' is 97 and is dropped.
                int key = e.KeyChar;
                if (key < 48 || key > 57)
                    e.Handled = true;
                if (key == 46)
                    e.Handled = false;

                if (key == 8)
                    e.Handled = false;
            }
        }

        private void grdFoodList_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Filling Minor Division Combo on Click
        /// </summary>
        private void cboMinorDivision_Click(object sender, EventArgs e)
        {
            // The minor division list is filled from majorDivSelVal only when a major division is
            // selected; otherwise a click leaves the list as it was.
            if (cboMajorDivision.SelectedIndex > -1)
            {
                UserControlClasses.FoodMenuPlannerItemService.FillCombo(cboMinorDivision, "MinorDivision", majorDivSelVal);
            }
        }

        private void grdFoodList_ComboCloseUp(object sender, RowColEventArgs e)
        {
            PerUnitCloseUp();
        }

        private void grdFoodList_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // When the active editor is a combo with nothing chosen, its first item is selected
            // and validation is allowed, so the edit ends with that item rather than none.
            ComboBox cbo = grdFoodList.Editor as ComboBox;
            if (cbo != null)
            {
                if (cbo.SelectedIndex < 0)
                {
                    cbo.SelectedIndex = 0;
                    e.Cancel = false;
                }
            }
        }
        
        /// <summary>
        /// Clear the Parenthesis when no parenthesis exists above the current row
        /// </summary>
        private void grdFoodList_ComboDropDown(object sender, RowColEventArgs e)
        {
            bool bIsData = false;
            // The scan starts at the current row itself. So the write below happens only when that
            // row's Parenthesis is already null or blank and no row above has one, and it then
            // stores an empty string there.
            for (int i = grdFoodList.Row; i > 0; i--)
            {
                if (grdFoodList.GetData(i, "Parenthesis") != null && grdFoodList.GetData(i, "Parenthesis").ToString().Trim().Length > 0)
                {
                    bIsData = true;
                    break;
                }
            }
            if (!bIsData)
            {
                grdFoodList.SetData(grdFoodList.Row, "Parenthesis", "");
            }
        }

        /// <summary>
        /// After Add Row
        /// </summary>
        private void grdFoodList_AfterAddRow(object sender, RowColEventArgs e)
        {
            SetGridColumnWidth();
        }
        #endregion

        #region "Leave/SelectedIndexChanged"

        
        /// <summary>
        /// An empty text is ignored; otherwise the text is stored through NoOfPersons and Change is
        /// raised. Convert.ToInt32 throws a FormatException for text that is not a number.
        /// </summary>
        private void cboNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboNoOfPersons.Text != "")
            {
                NoOfPersons = Convert.ToInt32(cboNoOfPersons.Text);                            
                Change.Invoke(true);
            }
        }

        private void cboNoOfPersons_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits typed numeric text, and text that is not numeric is left alone. The
            // value is limited to the range minNoOfPersons to maxNoOfPersons, 0 and -1 become 1,
            // and the combo item whose content converts to that number is selected; if no item
            // matches, the selection stays as it was.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cboNoOfPersons.Text.Length > 0)
                {
                    if (MathService.IsNumeric(cboNoOfPersons.Text))
                    {
                        int NoofPerson = NMService.ConvertToInt(cboNoOfPersons.Text);
                        if (NoofPerson > NMService.maxNoOfPersons)
                        {
                            NoofPerson = NMService.maxNoOfPersons;
                        }
                        if (NoofPerson < NMService.minNoOfPersons)
                        {
                            NoofPerson = NMService.minNoOfPersons;
                        }
                        // This check runs after the range limit; for example, if minNoOfPersons
                        // were 0, an input of 0 would pass the limit and then become 1 here.
                        if (NoofPerson == 0 || NoofPerson == -1)
                        {
                            NoofPerson = 1;
                        }
                        for (int Count = 0; Count < cboNoOfPersons.Items.Count; Count++)
                        {
                            if (NMService.ConvertToInt(cboNoOfPersons.Items[Count].Content.ToString()) == NoofPerson)
                            {
                                cboNoOfPersons.SelectedIndex = Count;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    cboNoOfPersons.Text = "1";
                    cboNoOfPersons.SelectedIndex = -NMService.minNoOfPersons - 1;
                }
            }
        }

        /// <summary>
        /// Same range limit and item lookup as the Enter key, run when focus leaves the combo; here
        /// both non-numeric and empty text are reset to "1".
        /// </summary>
        private void cboNoOfPersons_Leave(object sender, EventArgs e)
        {
            if (cboNoOfPersons.Text.Length > 0)
            {
                if (MathService.IsNumeric(cboNoOfPersons.Text))
                {
                    int NoofPerson = NMService.ConvertToInt(cboNoOfPersons.Text);
                    if (NoofPerson > NMService.maxNoOfPersons)
                    {
                        NoofPerson = NMService.maxNoOfPersons;
                    }
                    if (NoofPerson < NMService.minNoOfPersons)
                    {
                        NoofPerson = NMService.minNoOfPersons;
                    }

                    if (NoofPerson == 0 || NoofPerson == -1)
                    {
                        NoofPerson = 1;
                    }

                    for (int Count = 0; Count < cboNoOfPersons.Items.Count; Count++)
                    {
                        if (NMService.ConvertToInt(cboNoOfPersons.Items[Count].Content.ToString()) == NoofPerson)
                        {
                            cboNoOfPersons.SelectedIndex = Count;
                            break;
                        }
                    }
                }
                else
                {
                    cboNoOfPersons.Text = "1";
                    cboNoOfPersons.SelectedIndex = -NMService.minNoOfPersons - 1;
                }
            }
            else
            {
                cboNoOfPersons.Text = "1";
                cboNoOfPersons.SelectedIndex = -NMService.minNoOfPersons - 1;
            }
        }

        /// <summary>
        /// Maps the scrappage selection to two rates. Index 0 gives ScrapageRate 1 and
        /// WeightChangeRate 2, index 1 gives 2 and 2, index 2 gives 1 and 1, index 3 gives 2 and 1,
        /// and any higher index gives 2 and 2. An index of -1 also takes the first branch and
        /// yields ScrapageRate 0.
        /// </summary>
        private void cboScrappageFlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboScrappageFlg.SelectedIndex < 2)
            {
                ScrapageRate = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString()) + 1;
                WeightChangeRate = 2;
            }
            else if (cboScrappageFlg.SelectedIndex == 2)
            {
                ScrapageRate = 1;
                WeightChangeRate = 1;
            }
            else if (cboScrappageFlg.SelectedIndex == 3)
            {
                ScrapageRate = 2;
                WeightChangeRate = 1;
            }
            else
            {
                ScrapageRate = 2;
                WeightChangeRate = 2;
            }
            // Index 1, the value InitializeItems sets, updates the rates without raising Change.
            if (cboScrappageFlg.SelectedIndex != 1)
            {
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// To Update MenuName when TextChanged
        /// </summary>
        private void txtMenuName_TextChanged(object sender, EventArgs e)
        {
            // menuName follows every edit, but only non-blank text raises Change, so clearing the
            // name is not reported.
            menuName = Convert.ToString(this.txtMenuName.Text);
            if (txtMenuName.Text.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// To Load the Food kind List to the combo
        /// </summary>
        public void LoadFoodKindList(string pGroupCode)
        {
            // The current selection is saved before rebinding and put back after ValueMember is
            // set, so it is matched by FoodKindID; when nothing was selected, the combo keeps
            // whatever selection the rebinding gives it.
            object val = cboFoodKind.SelectedValue;
            cboFoodKind.DataSource = NutritionService.BLogic.FoodKindMasterManager.GetList();
            cboFoodKind.ValueMember = "FoodKindID";
            cboFoodKind.DisplayMember = "FoodKindName";

            if (val != null)
            {
                cboFoodKind.SelectedValue = val;
            }
        }
        
        /// <summary>
        /// To initialize all the controls
        /// </summary>
        public void InitializeItems()
        {
            // The date, scrappage and text values set here are ones for which their handlers below
            // skip Change: today's date, scrappage index 1 and blank text.
            dtMenuDate.Value = DateTime.Now.Date;
            cboScrappageFlg.SelectedIndex = 1; //通常
            txtMenuName.Text = "";

            // noOfPersons is set directly, not through NoOfPersons, which is the setter the
            // selection handler uses.
            cboNoOfPersons.Text = "";
            cboNoOfPersons.SelectedText = "1";
            noOfPersons = 1;
            cboMajorDivision.SelectedIndex = -1;
            cboMinorDivision.SelectedIndex = -1;
            txtKeyword.Text = "";
            cboClassificationKind.SelectedValue = 99; //指定なし
            cboClassificationMeterial.SelectedValue = 99;//指定なし  
            cboClassificationCooking.SelectedValue = 99;//指定なし
            cboClassificationSeason.SelectedValue = 99;//指定なし

            txtFurigana.Text = "";
            txtRecipe.Text = "";
            txtPretreatment.Text = "";

            PhotoId = 0;
            string pIName = "";
            // ImageName gets the no-image path only while isLoad is set; otherwise it is set to an
            // empty string.
            if (isLoad)
            {
                pIName = PathService.NoImagePath();
            }
            ImageName = pIName;

            //Main Table Nutrient
            if (grdMealNutrient.Cols["ｴﾈﾙｷﾞｰ"] != null)
            {
                // Rows 1 to 3 of the energy, protein, fat, carbohydrate and salt columns are
                // zeroed, each column only if the grid has it.
                grdMealNutrient.SetData(1, "ｴﾈﾙｷﾞｰ", 0);
                grdMealNutrient.SetData(2, "ｴﾈﾙｷﾞｰ", 0);
                grdMealNutrient.SetData(3, "ｴﾈﾙｷﾞｰ", 0);

            }
            if (grdMealNutrient.Cols["たんぱく質"] != null)
            {
                grdMealNutrient.SetData(1, "たんぱく質", 0);
                grdMealNutrient.SetData(2, "たんぱく質", 0);
                grdMealNutrient.SetData(3, "たんぱく質", 0);
            }
            if (grdMealNutrient.Cols["脂質"] != null)
            {
                grdMealNutrient.SetData(1, "脂質", 0);
                grdMealNutrient.SetData(2, "脂質", 0);
                grdMealNutrient.SetData(3, "脂質", 0);
            }
            if (grdMealNutrient.Cols["炭水化物"] != null)
            {
                grdMealNutrient.SetData(1, "炭水化物", 0);
                grdMealNutrient.SetData(2, "炭水化物", 0);
                grdMealNutrient.SetData(3, "炭水化物", 0);
            }
            if (grdMealNutrient.Cols["塩分"] != null)
            {
                grdMealNutrient.SetData(1, "塩分", 0);
                grdMealNutrient.SetData(2, "塩分", 0);
                grdMealNutrient.SetData(3, "塩分", 0);
            }
           

            //Food Nutrient
            int Count = 0;
            // Column 1 of every food nutrient row, starting at index 0, is set to 0; Count
            // supplies the row index that foreach does not give.
            foreach(Row row in grdFoodNutrient.Rows)
            {
                grdFoodNutrient.SetData(Count, 1, 0);
                Count++;
            }
            
            // With isLoad set, the food list is refilled for GroupCode through FillFlexGrid, after
            // all the other values have been reset.
            if(isLoad)
            {
                UserControlClasses.FoodMenuPlannerItemService.FillFlexGrid(GroupCode, grdFoodList, true, false, 0, true, -1);
            }
           
        }
        /// <summary>
        /// Notify change when the menu date differs from today
        /// </summary>
        private void dtMenuDate_ValueChanged(object sender, EventArgs e)
        {
            // Change is raised only when the chosen value differs from today's date at midnight,
            // so resetting the picker to today is not reported.
            if (this.dtMenuDate.Value != DateTime.Now.Date)
            {             
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// Notify change on Food Kind SelectedIndexChanged 
        /// </summary>
        private void cboFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the other combo handlers below, this raises Change only when SelectedText is
            // non-blank.
            if (this.cboFoodKind.SelectedText != null && this.cboFoodKind.SelectedText.Trim().Length != 0)
            {            
                Change.Invoke(true);
            }
        }
    
        /// <summary>
        /// Notify change on Minor Divison SelectedIndexChanged 
        /// </summary>
        private void cboMinorDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboMinorDivision.SelectedText != null && this.cboMinorDivision.SelectedText.Trim().Length != 0)
            {              
                Change.Invoke(true);
            }
        }
       
        /// <summary>
        /// Notify change on KeyWord TextChange Event
        /// </summary>
        private void txtKeyword_TextChanged(object sender, EventArgs e)
        {
            // Only non-blank keyword text raises Change; clearing the keyword is not reported.
            if (this.txtKeyword.Text.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }
       
        /// <summary>
        /// Notify change on ClassificationSeason SelectedIndexChanged
        /// </summary>
        private void cboClassificationSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClassificationSeason.SelectedText != null && cboClassificationSeason.SelectedText.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// Notify change on Classification Kind SelectedIndexChanged
        /// </summary>
        private void cboClassificationKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClassificationKind.SelectedText != null && cboClassificationKind.SelectedText.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }
    
        /// <summary>
        /// Notify change on ClassificationMetrial SelectedIndexChanged Event
        /// </summary>
        private void cboClassificationMeterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboClassificationMeterial.SelectedText != null && this.cboClassificationMeterial.SelectedText.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// Notify change on ClassificationCooking SelectedIndexChanged Event
        /// </summary>
        private void cboClassificationCooking_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboClassificationCooking.SelectedText != null && cboClassificationCooking.SelectedText.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }
       
        /// <summary>
        /// To update Furigana on Text Change Event
        /// </summary>
        private void txtFurigana_TextChanged(object sender, EventArgs e)
        {
            // furigana follows every edit, as menuName does, but only non-blank text raises
            // Change.
            furigana = Convert.ToString(txtFurigana.Text);
            if (txtFurigana.Text.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }

        /// <summary>
        /// Notify change on Recipe Text Change Event
        /// </summary>
        private void txtRecipe_TextChanged(object sender, EventArgs e)
        {
            // Only non-blank recipe text raises Change; clearing the recipe is not reported.
            if (this.txtRecipe.Text.Trim().Length != 0)
            {
                Change.Invoke(true);
            }
        }
       
        #endregion          
    }
}
