/*
 * Edits the week menu form's grid of day columns and saves the chosen days as a named week menu
 * group. Each day owns a block of GRD_COL adjacent grid columns; day-level helpers turn the
 * current grid column into that block's index, start column and offset. Two kinds of
 * unsaved-change state are shared across the form: updateChk holds one flag per day and is raised
 * by that day's header controls, while groupUpdate covers the week name and date. Loading a week
 * clears the grid, fills each day and then resets both kinds of flag. Saving first checks every
 * completed day, then either inserts a new group or updates one that has the same name and date.
 * Closing the form and loading another week both ask for confirmation while any flag is still set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.Classes;
using NutritionControls.UserControlClasses;
using C1.Win.C1FlexGrid;
using NutritionSearchForm;
using System.Drawing.Printing;
using GrapeCity.Win.Editors;
using GrapeCity.Win.Input.Interop;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// Inserts RowCount rows into one day block and fills each with a group item. Every cell in
        /// the block is first copied from row Row - 1 (so Row must be at least 1), and then the
        /// food fields are overwritten from GroupList[k]. Col is only passed on to
        /// GridInsertSeting. With Row = 5 and three items, rows 5 to 7 receive the items and row 8
        /// gets the partial reset below. With an empty list, only row Row is reset.
        /// </summary>
        private void GroupSet(int Row,int Col,int ColNo,List<OneItemMenuMeterialMaster> GroupList)
        {
            int rowIns = Row;
            int RowCount = GroupList.Count;

            // Runs before any cell is written, because the loops below write rows Row through Row
            // + RowCount, and those rows must exist.
            GridInsertSeting(RowCount, Col, ColNo);

            for (int k = 0; k < RowCount; k++)
            {
                for (int i = 0; i < GRD_COL; i++)
                {
                    // Copying the row above first means the cells the item doesn't set (time band,
                    // style data and so on) match the band the group is inserted into.
                    grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + i] = grdFoodList.Rows[Row - 1][ColNo * GRD_COL + i];
                }

                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_FOODID] = GroupList[k].FoodID;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_ORDERNO] = GroupList[k].OrderNo;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_FOODNO] = GroupList[k].FoodNumber;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_FOODNAME] = GroupList[k].IngredientName;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_NUM] = GroupList[k].QuantityConsumed;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_STAN_NUM] = GroupList[k].NoOfPersons;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_STAN_UNIT] = GroupList[k].StandardUnitID;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_GROUP_WAK] = GroupList[k].Parenthesis;
                grdFoodList.Rows[rowIns + k][ColNo * GRD_COL + COL_GROUP_NAME] = GroupList[k].GroupName;
            }

            // Sets up the row just after the inserted items. Columns below COL_ID are copied from
            // the row above, columns from COL_ID on keep their values, and then the ID and order
            // number are zeroed so the row is not tied to a stored item.
            for (int i = 0; i < COL_ID; i++)
            {
                grdFoodList.Rows[rowIns + RowCount][ColNo * GRD_COL + i] = grdFoodList.Rows[Row - 1][ColNo * GRD_COL + i];
            }
            grdFoodList.Rows[rowIns + RowCount][ColNo * GRD_COL + COL_ID] = 0;
            grdFoodList.Rows[rowIns + RowCount][ColNo * GRD_COL + COL_ORDERNO] = 0;
        }

        /// <summary>
        /// Colours a row by time-zone ID (1 to 4) and writes that zone's name into COL_TIME. Any
        /// other ID leaves the row unchanged.
        /// </summary>
        private void GridStyleSet(int Row,int TimeZoneID)
        {
            switch (TimeZoneID)
            {
                case 1:
                    grdFoodList.Rows[Row].Style = grdFoodList.Styles["BreakFast"];
                    // The zone ID is one-based, but NMService.isTimeZone is indexed from zero, so
                    // ID 1 reads entry 0.
                    grdFoodList.Rows[Row][COL_TIME] = NMService.isTimeZone[0].TimeName;
                    break;
                case 2:
                    grdFoodList.Rows[Row].Style = grdFoodList.Styles["Lunch"];
                    grdFoodList.Rows[Row][COL_TIME] = NMService.isTimeZone[1].TimeName;
                    break;
                case 3:
                    grdFoodList.Rows[Row].Style = grdFoodList.Styles["Snacks"];
                    grdFoodList.Rows[Row][COL_TIME] = NMService.isTimeZone[2].TimeName;
                    break;
                case 4:
                    grdFoodList.Rows[Row].Style = grdFoodList.Styles["Dinner"];
                    grdFoodList.Rows[Row][COL_TIME] = NMService.isTimeZone[3].TimeName;
                    break;
            }
        }

        /// <summary>
        /// The three helpers below split the current grid column into a day block and an offset.
        /// For Col = 2 * GRD_COL + 3, GetColNo returns 2, GetColStart returns 2 * GRD_COL and
        /// GetColPoint returns 3.
        /// </summary>
        private int GetColStart()
        {
            int Col = grdFoodList.Col;
            return ((Col / GRD_COL) * GRD_COL);
        }

        private int GetColNo()
        {
            int Col = grdFoodList.Col;
            return (Col / GRD_COL);
        }

        private int GetColPoint()
        {
            int Col = grdFoodList.Col;
            return (Col % GRD_COL);
        }

        /// <summary>
        /// Each of the seven header handlers passes its zero-based day index to DayPopup.
        /// </summary>
        private void txtMenuName1_MouseDown(object sender, MouseEventArgs e)
        {
            // Compares the enum's name, so only a press where the right button alone is reported
            // matches "Right".
            if (e.Button.ToString() == "Right")
            {
                DayPopup(0);
            }
        }

        private void txtMenuName2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(1);
            }
        }

        private void txtMenuName3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(2);
            }
        }

        private void txtMenuName4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(3);
            }
        }

        private void txtMenuName5_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(4);
            }
        }

        private void txtMenuName6_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(5);
            }
        }

        private void txtMenuName7_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                DayPopup(6);
            }
        }

        /// <summary>
        /// Builds a new context menu for day Col (0 to 6) on every right press and attaches it to
        /// that day's name box, so the items reflect the day's current state. Every item routes to
        /// the single handler dayPopup, which reads dayPopupCol to know which day the menu belongs
        /// to.
        /// </summary>
        private void DayPopup(int Col)
        {
            bool Enable = false;
            // Stored before the menu is built, because the menu items carry no day index of their
            // own.
            dayPopupCol = Col;

            ContextMenu popup = new ContextMenu();

            // The copy item is offered only when the day has a name, a selected food kind and a
            // date.
            switch (Col)
            {
                case 0:
                    if ((txtMenuName1.Text.Length > 0 && cboFoodKind1.SelectedIndex >= 0) && dtMenuDate1.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 1:
                    if ((txtMenuName2.Text.Length > 0 && cboFoodKind2.SelectedIndex >= 0) && dtMenuDate2.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 2:
                    if ((txtMenuName3.Text.Length > 0 && cboFoodKind3.SelectedIndex >= 0) && dtMenuDate3.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 3:
                    if ((txtMenuName4.Text.Length > 0 && cboFoodKind4.SelectedIndex >= 0) && dtMenuDate4.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 4:
                    if ((txtMenuName5.Text.Length > 0 && cboFoodKind5.SelectedIndex >= 0) && dtMenuDate5.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 5:
                    if ((txtMenuName6.Text.Length > 0 && cboFoodKind6.SelectedIndex >= 0) && dtMenuDate6.Value != null)
                    {
                        Enable = true;
                    }
                    break;
                case 6:
                    if ((txtMenuName7.Text.Length > 0 && cboFoodKind7.SelectedIndex >= 0) && dtMenuDate7.Value != null)
                    {
                        Enable = true;
                    }
                    break;
            }
            if (Enable)
            {
                popup.MenuItems.Add("一日献立コピー", new EventHandler(dayPopup));
            }
            // The paste item appears only after something has been copied into CopyDayList.
            if (CopyDayList.Count > 0)
            {
                popup.MenuItems.Add("一日献立貼り付け", new EventHandler(dayPopup));
            }

            // The delete, search and register items are always offered, whatever the day's state.
            popup.MenuItems.Add("一日献立削除", new EventHandler(dayPopup));
            popup.MenuItems.Add("一日献立検索", new EventHandler(dayPopup));
            popup.MenuItems.Add("一日献立登録", new EventHandler(dayPopup));

            // The move items depend on position. Day 0 gets only the two moves toward the end, day
            // 6 only the two toward the start, and days 1 to 5 get all four. A Col outside 0 to 6
            // attaches the menu to no control.
            switch (Col)
            {               
                case 0:
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName1.ContextMenu = popup;
                    break;
                case 1:
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName2.ContextMenu = popup;
                    break;
                case 2:
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName3.ContextMenu = popup;
                    break;
                case 3: 
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName4.ContextMenu = popup;
                    break;
                case 4:
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName5.ContextMenu = popup;
                    break;
                case 5:
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("右へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("最後尾へ移動", new EventHandler(dayPopup));
                    txtMenuName6.ContextMenu = popup;
                    break;
                case 6:
                    popup.MenuItems.Add("左へ移動", new EventHandler(dayPopup));
                    popup.MenuItems.Add("先頭へ移動", new EventHandler(dayPopup));
                    txtMenuName7.ContextMenu = popup;
                    break;
            }
        }


        /// <summary>
        /// Opens the week menu search as a modal dialog and loads the week the user picked. A
        /// WeekMenuID of 0 or less means nothing was chosen, and the form is left as it is.
        /// </summary>
        private void btnGroupSearch_Click(object sender, EventArgs e)
        {
            NutritionSearchForm.NutritionSearch searchFrm = new NutritionSearchForm.NutritionSearch();

            searchFrm.SearchMenuType = SearchType.WeekMenu;

            searchFrm.ShowDialog();

            if (searchFrm.WeekMenuID > 0)
            {
                // If the week header or any day has unsaved edits, message C3509 asks for
                // confirmation, and Cancel keeps the current content.
                if (groupUpdate || UpdateChkAll())
                {
                    if (!DisplayMessage.ShowDialogMessage(0,"C3509", MessageType.OkCn))
                    {
                        return;
                    }
                }

                weekMenuID = searchFrm.WeekMenuID;
                // The grid is cleared before WeekGroupShow refills it, so that days from the
                // previous week don't remain in columns the new week leaves empty.
                DayAllDelete();
                WeekGroupShow(weekMenuID);
                // Setting the week name and date while loading raises their change events, which
                // set groupUpdate, so the flag is cleared again here.
                groupUpdate = false;
            }
        }

        /// <summary>
        /// Loads week WeekId for GroupCode. It fills the week name and date, lays out the grid for
        /// the week's day-menu IDs, and then loads each day into the column matching its position
        /// in the list.
        /// </summary>
        public void WeekGroupShow(int WeekId)
        {
            int RowCnt = 0;

            List<int> dayMenuID = new List<int>();
            WeekMenuMaster weekItem = new WeekMenuMaster();
            List<WeekMenuData> WeekList = new List<WeekMenuData>();

            weekItem = WeekMenuMasterManager.GetItem(GroupCode, WeekId);
            txtWeekMenuName.Text = weekItem.WeekName;
            dtWeekMenuDate.Value = weekItem.AddDate;

            // Null entries in the list are skipped, so later days shift left into the freed
            // columns.
            WeekList = WeekMenuDataManager.GetList(GroupCode, WeekId);
            foreach (WeekMenuData wd in WeekList)
            {
                if (wd != null)
                {
                    dayMenuID.Add(wd.DayMenuID);
                }
            }

            GrdSeting(dayMenuID);
            // dayId[d] records which stored day menu sits in column d. btnGroupAdd_Click later
            // collects these IDs to build the group.
            for (int d = 0; d < dayMenuID.Count; d++)
            {
                SetDayMenu(dayMenuID[d], d);
                dayId[d] = dayMenuID[d];
                RowCnt++;
            }


            weekGroupId = WeekId;

            GridNextSet();
            // Clears every day's flag after loading, so change events raised by the loaded values
            // don't count as user edits.
            UpdateKbnSet(0, true);

            GridFoucus(1, 0);
            // Cleared last because setting txtWeekMenuName and dtWeekMenuDate above raises their
            // change handlers, which set groupUpdate.
            groupUpdate = false;
        }

        /// <summary>
        /// Clears the edit flag of day ColNo. When AllSet is true, it clears all Week_Day.max
        /// flags.
        /// </summary>
        private void UpdateKbnSet(int ColNo,bool AllSet)
        {
            updateChk[ColNo] = false;

            if (AllSet)
            {
                for (int i = 0; i < (int)Week_Day.max; i++)
                {
                    updateChk[i] = false;
                }
            }
        }

        /// <summary>
        /// Returns true if any day's flag is set. It scans every flag without stopping early.
        /// </summary>
        private bool UpdateChkAll() {
            bool bRtn = false;

            for (int d = 0; d < (int)Week_Day.max; d++)
            {
                if (updateChk[d])
                {
                    bRtn = true;
                }
            }

            return bRtn;
        }
        /// <summary>
        /// Resets the grid to an empty week. It deletes each day block's rows, restores the
        /// starting rows of the time bands, and rebuilds the grid's rows with band colours.
        /// </summary>
        private void DayAllDelete()
        {
            for (int j = 0; j < (int)Week_Day.max; j++)
            {
                //献立データを削除

                DayDeleteRow((j * GRD_COL), j);
            }

            // The bands start four rows apart (1, 5, 9, 13), which matches the four rows per band
            // set in GridNum below. Row 0 is the header.
            GridRow[(int)TimeZone.TimeZone1] = 1;
            GridRow[(int)TimeZone.TimeZone2] = 5;
            GridRow[(int)TimeZone.TimeZone3] = 9;
            GridRow[(int)TimeZone.TimeZone4] = 13;

            GridNum[(int)Week_Day.Day1] = 4;
            GridNum[(int)Week_Day.Day2] = 4;
            GridNum[(int)Week_Day.Day3] = 4;
            GridNum[(int)Week_Day.Day4] = 4;

            // Adds up the band sizes to get the number of data rows. If TimeZone.max is 4, this
            // gives 16 data rows plus one header, so Rows.Count is 17.
            int rowAll = 0;
            for (int i = 0; i < (int)TimeZone.max; i++)
            {
                rowAll += GridNum[i];
            }

            grdFoodList.Rows.Count = rowAll + 1;

            // rowSum walks rows 1 to rowAll in band order, so rows 1 to 4 get zone 1, rows 5 to 8
            // get zone 2, and so on.
            int rowSum = 0;
            for (int i = 0; i < (int)TimeZone.max; i++)
            {
                for (int j = 0; j < GridNum[i]; j++)
                {
                    rowSum++;

                    //摂取時間帯から色をセット

                    GridStyleSet(rowSum, i + 1);

                }
            }
        }

        /// <summary>
        /// Keeps the grid's width and makes it 150 pixels shorter than the form whenever the form
        /// is resized.
        /// </summary>
        private void WeekMenuFrm_SizeChanged(object sender, EventArgs e)
        {
            int Height, Width;

            Height = Size.Height - 150;
            Width = grdFoodList.Size.Width;
            grdFoodList.Size = new Size(Width, Height);
        }

        /// <summary>
        /// Validates the completed days and saves them as a week group under the name and date in
        /// the header. Any failed check shows a message and returns before anything is stored.
        /// </summary>
        private void btnGroupAdd_Click(object sender, EventArgs e)
        {
            string CRLF = Environment.NewLine;
            List<int> dayList = new List<int>();
            bool[] blkData = new bool[(int)Week_Day.max];

            int weekId;
            bool wekdayChk;
            WeekMenuMaster weekMenu;

            // A day counts only if its header is complete. dayList keeps the day-menu IDs of those
            // days in column order.
            for (int d = 0; d < (int)Week_Day.max; d++)
            {
                blkData[d] = ColDayDataChk(d);
                if (blkData[d])
                {
                    dayList.Add(dayId[d]);
                }
            }

            // If no day is complete, message I2007 is shown and nothing is saved.
            if (!blkData[(int)Week_Day.Day1] && !blkData[(int)Week_Day.Day2] && !blkData[(int)Week_Day.Day3] && !blkData[(int)Week_Day.Day4] && !blkData[(int)Week_Day.Day5] && !blkData[(int)Week_Day.Day6] && !blkData[(int)Week_Day.Day7]) {
                DisplayMessage.ShowDialogMessage(0,"I2007", MessageType.OKOnly, "\n");
                return;
            }

            // Each complete day must have a menu row with at least one ingredient, a stored
            // day-menu ID (0 means it has none) and no unsaved header edits. Messages C3511 and
            // C3512 append the day's header text, so the user can see which day failed.
            for (int d = 0; d < (int)Week_Day.max; d++)
            {
                if (blkData[d])
                {
                    if (!ColMeisaiChk(d))
                    {
                        DisplayMessage.ShowDialogMessage(0,"I2007", MessageType.OKOnly, "\n");
                        return;
                    }

                    if (dayId[d] == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0,"C3511", MessageType.OKOnly, CRLF + CRLF+ GetDayHead(d));
                        return;
                    }

                    if (updateChk[d])
                    {
                        DisplayMessage.ShowDialogMessage(0,"C3512", MessageType.OKOnly, CRLF + CRLF + GetDayHead(d));
                        return;
                    }

                }
            }
            // The week name must not be empty and the date must be set. Both are used as the
            // group's lookup key below.
            if (txtWeekMenuName.Text.Length < 1) {
                DisplayMessage.ShowDialogMessage(0,"I2007", MessageType.OKOnly, "\n");
                return;
            }

            if (dtWeekMenuDate.Value == null) {
                DisplayMessage.ShowDialogMessage(0,"I2007", MessageType.OKOnly, "\n");
                return;
            }

            weekId = 0;
            wekdayChk = false;

            // If the user cancels message C3505, nothing is saved.
            if (!DisplayMessage.ShowDialogMessage(0,"C3505", MessageType.OkCn)) { return; }

            // When a group with the same name and date already exists, message C3506 asks for
            // confirmation, and that group is updated in place instead of a new one being
            // inserted.
            if (WeekMenuMasterManager.GetCountWeekGroup(GroupCode, txtWeekMenuName.Text, (DateTime)dtWeekMenuDate.Value) > 0)
            {
                if (!DisplayMessage.ShowDialogMessage(0,"C3506", MessageType.OkCn)) {
                    return;
                }

                wekdayChk = true;
            }

            weekMenu = new WeekMenuMaster();

            if (!wekdayChk)
            {
                weekMenu.WeekMenuMasterGroupID = 0;
                weekMenu.WeekName = txtWeekMenuName.Text;
                weekMenu.AddDate = (DateTime)dtWeekMenuDate.Value;

                weekId = WeekMenuMasterManager.Save(GroupCode, weekMenu, dayList);
            }
            else
            {
                weekMenu.WeekMenuMasterGroupID = 0;
                weekMenu.WeekName = txtWeekMenuName.Text;
                weekMenu.AddDate = (DateTime)dtWeekMenuDate.Value;

                weekId = WeekMenuMasterManager.Update(GroupCode, txtWeekMenuName.Text, (DateTime)dtWeekMenuDate.Value, dayList);
            }

            // A positive return value is taken as success. The returned ID becomes the current
            // group.
            if (weekId > 0)
            {
                DisplayMessage.ShowDialogMessage(0,"I3507", MessageType.OKOnly);
                groupUpdate = false;
                weekGroupId = weekId;
            }

            // groupUpdate is cleared even if weekId is 0 or less.
            groupUpdate = false;
        }

        /// <summary>
        /// Reports whether day ColNo's header is complete: the name is not empty, the date is
        /// neither null nor DateTime.MinValue, and a food kind value is selected. An index outside
        /// the seven days returns true.
        /// </summary>
        private bool ColDayDataChk(int ColNo)
        {
            bool bRtn = true;

            switch (ColNo)
            {
                case (int)Week_Day.Day1:
                    if (txtMenuName1.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate1.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate1.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind1.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day2:
                    if (txtMenuName2.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate2.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate2.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind2.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day3:
                    if (txtMenuName3.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate3.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate3.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind3.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day4:
                    if (txtMenuName4.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate4.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate4.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind4.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day5:
                    if (txtMenuName5.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate5.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate5.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind5.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day6:
                    if (txtMenuName6.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate6.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate6.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind6.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
                case (int)Week_Day.Day7:
                    if (txtMenuName7.Text.Length == 0)
                    {
                        bRtn = false;
                    }
                    else if (dtMenuDate7.Value == null)
                    {
                        bRtn = false;
                    }
                    else if ((DateTime)dtMenuDate7.Value == DateTime.MinValue)
                    {
                        bRtn = false;
                    }
                    else if (cboFoodKind7.SelectedValue == null)
                    {
                        bRtn = false;
                    }
                    break;
            }

            return bRtn;
        }

        /// <summary>
        /// Builds "name、date、kind" from day ColNo's header for error messages. It is called only
        /// for days that passed ColDayDataChk, so the date is set. Any other index returns an empty
        /// string.
        /// </summary>
        private string  GetDayHead(int ColNo)
        {
            string sRtn = "";

            switch (ColNo)
            {
                case (int)Week_Day.Day1:
                    sRtn = txtMenuName1.Text + "、" + dtMenuDate1.Value.ToShortDateString() + "、" + cboFoodKind1.Text;
                    break;
                case (int)Week_Day.Day2:
                    sRtn = txtMenuName2.Text + "、" + dtMenuDate2.Value.ToShortDateString() + "、" + cboFoodKind2.Text;
                    break;
                case (int)Week_Day.Day3:
                    sRtn = txtMenuName3.Text + "、" + dtMenuDate3.Value.ToShortDateString() + "、" + cboFoodKind3.Text;
                    break;
                case (int)Week_Day.Day4:
                    sRtn = txtMenuName4.Text + "、" + dtMenuDate4.Value.ToShortDateString() + "、" + cboFoodKind4.Text;
                    break;
                case (int)Week_Day.Day5:
                    sRtn = txtMenuName5.Text + "、" + dtMenuDate5.Value.ToShortDateString() + "、" + cboFoodKind5.Text;
                    break;
                case (int)Week_Day.Day6:
                    sRtn = txtMenuName6.Text + "、" + dtMenuDate6.Value.ToShortDateString() + "、" + cboFoodKind6.Text;
                    break;
                case (int)Week_Day.Day7:
                    sRtn = txtMenuName7.Text + "、" + dtMenuDate7.Value.ToShortDateString() + "、" + cboFoodKind7.Text;
                    break;
            }

            return sRtn;
        }

        /// <summary>
        /// Returns true when the day block at ColNo contains a menu-name marker row that is
        /// directly followed by a row with a non-empty food number. For example, a marker in row 3
        /// and any food number in row 4 gives true. A marker followed by a blank row does not
        /// count.
        /// </summary>
        private bool ColMeisaiChk(int ColNo)
        {

            int Rows;
            int Col;
            string sTmp;
            bool sRtn;

            sRtn = false;

            // Converts the day index into the block's first grid column.
            Col = ColNo * GRD_COL;

            for (Rows = 1; Rows < grdFoodList.Rows.Count; Rows++)
            {
                if (grdFoodList.GetData(Rows, Col + COL_FOODNO) != null)
                {
                    sTmp = grdFoodList.GetData(Rows, Col + COL_FOODNO).ToString();
                    if (sTmp == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                    {
                        if (grdFoodList.GetData(Rows + 1, Col + COL_FOODNO) != null && grdFoodList.GetData(Rows + 1, Col + COL_FOODNO).ToString().Length > 0)
                        {
                            sRtn = true;
                            break;
                        }
                    }
                }
            }

            // sRtn is already the result here, so both paths return the same value.
            if (!sRtn)
            {
                return false;
            }

            return sRtn;
        }

        /// <summary>
        /// Returns true when another row (Row itself is skipped) in the day block starting at Col
        /// is a menu-name marker in time band TimeKbn whose food name equals MenuName.
        /// </summary>
        private bool GrdMenuNameChk(int Col, string MenuName, int Row, string TimeKbn)
        {
            int Rows;
            bool bRtn;

            bRtn = false;

            for (Rows = 1; Rows < grdFoodList.Rows.Count; Rows++)
            {
                if (Rows != Row)
                {
                    // The band is compared by the text in COL_TIME. This is the zone name that
                    // GridStyleSet writes there.
                    if (TimeKbn == grdFoodList.GetData(Rows, Col + COL_TIME).ToString())
                    {
                        if (grdFoodList.GetData(Rows, Col + COL_FOODNO) != null)
                        {
                            if (grdFoodList.GetData(Rows, Col + COL_FOODNO).ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                // 献立名と被っていたら登録不可
                                if (GetGridFoodName(Rows, Col) == MenuName)
                                {
                                    bRtn = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return bRtn;
        }
    
        /// <summary>
        /// Reads the food name cell of the block starting at col in row row, and returns "" when
        /// the cell is empty.
        /// </summary>
        private string GetGridFoodName(int row,int col) 
        {
            string sRtn = "";
            if (grdFoodList.GetData(row, col + COL_FOODNAME) != null)
            {
                sRtn = grdFoodList.GetData(row, col + COL_FOODNAME).ToString();
            }

            return sRtn;
        }

        /// <summary>
        /// Each header control's change handler below raises only its own day's flag. UpdateChkAll,
        /// FormClosing and btnGroupAdd_Click read these flags, and UpdateKbnSet clears them.
        /// </summary>
        private void dtMenuDate1_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day1] = true;
        }
        private void cboFoodKind1_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day1] = true;
        }

        private void txtMenuName1_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day1] = true;
        }

        private void txtMenuName2_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day2] = true;
        }

        private void dtMenuDate2_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day2] = true;
        }

        private void cboFoodKind2_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day2] = true;
        }

        private void txtMenuName3_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day3] = true;
        }

        private void dtMenuDate3_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day3] = true;
        }

        private void cboFoodKind3_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day3] = true;
        }

        private void txtMenuName4_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day4] = true;
        }

        private void dtMenuDate4_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day4] = true;
        }

        private void cboFoodKind4_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day4] = true;
        }

        private void txtMenuName5_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day5] = true;
        }

        private void dtMenuDate5_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day5] = true;
        }

        private void cboFoodKind5_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day5] = true;
        }

        private void txtMenuName6_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day6] = true;
        }

        private void dtMenuDate6_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day6] = true;
        }

        private void cboFoodKind6_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day6] = true;
        }

        private void txtMenuName7_TextChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day7] = true;
        }

        private void dtMenuDate7_ValueChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day7] = true;
        }

        private void cboFoodKind7_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateChk[(int)Week_Day.Day7] = true;
        }

        /// <summary>
        /// Stops the close if the user declines message I3508 while any day or the week header has
        /// unsaved edits.
        /// </summary>
        private void WeekMenuFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool update = false;
            for (int i = 0; i < (int)Week_Day.max; i++)
            {
                if (updateChk[i])
                {
                    update = true;
                }
            }

            if (update || groupUpdate)
            {
                if (!DisplayMessage.ShowDialogMessage(0, "I3508", MessageType.OkCn)) {
                    // Setting Cancel keeps the form open. The return also skips the WeekMenuDsp
                    // reset below.
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when the form actually closes.
            WeekMenu.WeekMenuDsp = false;
        }

        /// <summary>
        /// This handler and the next one mark the week header as edited, independently of the
        /// per-day flags.
        /// </summary>
        private void txtWeekMenuName_TextChanged(object sender, EventArgs e)
        {
            groupUpdate = true;
        }

        private void dtWeekMenuDate_ValueChanged(object sender, EventArgs e)
        {
            groupUpdate = true;
        }

        /// <summary>
        /// Each of the seven buttons passes its one-based day number to TomatoDlg.
        /// </summary>
        private void btnTomato1_Click(object sender, EventArgs e)
        {
            TomatoDlg(1);
        }

        private void btnTomato2_Click(object sender, EventArgs e)
        {
            TomatoDlg(2);
        }

        private void btnTomato3_Click(object sender, EventArgs e)
        {
            TomatoDlg(3);
        }

        private void btnTomato4_Click(object sender, EventArgs e)
        {
            TomatoDlg(4);
        }

        private void btnTomato5_Click(object sender, EventArgs e)
        {
            TomatoDlg(5);
        }

        private void btnTomato6_Click(object sender, EventArgs e)
        {
            TomatoDlg(6);
        }

        private void btnTomato7_Click(object sender, EventArgs e)
        {
            TomatoDlg(7);
        }
        
        /// <summary>
        /// Collects the food numbers and weights of day no (1 to 7) and shows them in
        /// DlgTomatoList. If the day has no food rows, no dialog is shown.
        /// </summary>
        private void TomatoDlg(int no)
        {
            // The column steps by 23 per day, so for no = 3 it is COL_FOODNO + 46.
            int col = COL_FOODNO + (no - 1) * 23;
            List<WeekTomato> data = new List<WeekTomato>();
            
            for(int i = 1; i < grdFoodList.Rows.Count; i++) {
                // Blank cells and menu-name marker rows are skipped, so only ingredient rows are
                // listed.
                if (grdFoodList.Rows[i][col] != null && grdFoodList.Rows[i][col].ToString() != ITEM_MENU_NAME_STAR && grdFoodList.Rows[i][col].ToString().Length > 0) {
                    WeekTomato tomato = new WeekTomato();
                    tomato.FoodNumber = grdFoodList.Rows[i][col].ToString();
                    // The weight is read two columns to the right of the food number.
                    tomato.Weight = NMService.ConvertToDouble(grdFoodList.Rows[i][col + 2].ToString());
                    data.Add(tomato);
                }
            }

            if (data.Count == 0)
            {
                return;
            }

            DlgTomatoList dlg = new DlgTomatoList();
            dlg.Tomato = data;
            // The dialog is placed relative to the form, 195 pixels further right for each later
            // day. For no = 3, Left is Location.X + 435 and Top is Location.Y + 120.
            dlg.Left = Location.X + 45 + 195 * (no - 1); 
            dlg.Top = Location.Y + 120; 
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer's components container along with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
