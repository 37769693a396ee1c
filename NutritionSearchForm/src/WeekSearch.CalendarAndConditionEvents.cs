/*
 * Links the week-search menu grids to three month calendars (day, meal and item) and records each
 * choice in the DaySeachData, MealSeachData or ItemSeachData list. The calendars are split into
 * week blocks. The top row of each block holds day numbers and the bottom row holds a "●" marker,
 * and the rows between hold menu ids. Clicking a calendar cell sets the Select row/column fields.
 * ChangeSearchList then reads them to write the id of the current menu-grid row into that day and
 * to append a search record. Filter events refill the menu grids through the Fill methods after
 * setting the changeFlg fields. Double-clicking a day opens the CalenderMei detail dialog.
 */
using System;
using System.Windows.Forms;

using NutritionSearchForm.BObject;
using NutritionSearchForm.Forms;

using NutritionService.Forms;
using NutritionService.Classes;
using NutritionService.Enums;

using C1.Win.C1FlexGrid;


namespace NutritionSearchForm
{
    public partial class WeekSearch : Form
    {
        #region Private Method

        /// <summary>
        /// Adds the current row of the menu grid for rMode ("Item", "Meal" or "Day") to the
        /// matching calendar and search list. Any other mode string does nothing. Item and Meal
        /// need a prior calendar click. Day uses the clicked cell only when DayCalender is set, and
        /// otherwise places the menu by its own date.
        /// </summary>
        private void ChangeSearchList(string rMode)
        {
            // Reset per call; filled from column 1 of the menu grid, which must be numeric before
            // anything is written.
            int data_id = 0;

            DateTime dt;
            int day = 0;
            int subrow,subcol;
            
            switch (rMode)
            {
                // Row and column both 0 means no item calendar cell has been clicked since the
                // selection was last reset.
                case("Item"):
                    //未選択はスルー
                    if ((ItemSelectRow == 0)
                        && (ItemSelectCol == 0))
                    {
                        return;
                    }

                    // Column 1 holds the menu id. A non-numeric value leaves the calendar and list
                    // unchanged.
                    if (!NMService.IsNumeric(grdItemMenu.Rows[grdItemMenu.Row][1].ToString()))
                    {
                        return;
                    }
                    
                    data_id = Convert.ToInt32(grdItemMenu.Rows[grdItemMenu.Row][1].ToString());
                    grdItemMenu.Rows[grdItemMenu.Row][3].ToString().Trim();

                    subrow = 0;
                    
                    // The 10 rows above the marker row are id slots. With k counting down, the
                    // topmost slot is checked first, so ids fill the block from the top. For
                    // example, with the marker on row 24, rows 14 through 23 are tested in that
                    // order.
                    for (int k = 10; k > 0; k--)
                    {
                        if (Convert.ToInt32(grdItemCalender[ItemSelectRow - k, ItemSelectCol].ToString()) == 0)
                        {
                            subrow = ItemSelectRow - k;
                            break;
                        }
                        
                    }
                    // subrow stays 0 only when no slot held 0, so the day already has 10 items and
                    // an error dialog reports the limit.
                    if (subrow == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.DLG_Error, 10 + "件まで選択できます。");
                        return;
                    }

                    // The id goes into the free slot and the marker row gets "●", so GetDay and
                    // the double-click detail still find this day.
                    grdItemCalender[subrow, ItemSelectCol] = data_id;
                    grdItemCalender[ItemSelectRow, ItemSelectCol] = "●";

                    ItemWeekSeachData itemSearchdata = new ItemWeekSeachData();
                    // GetDay reads the day number from the block's top row, so this value is the
                    // day of the month, not a grid row.
                    day = GetDay("Item", ItemSelectRow, ItemSelectCol);
                    
                    itemSearchdata.Day = day;
                    itemSearchdata.Id = data_id;
                    itemSearchdata.Allergy = grdItemMenu.Rows[grdItemMenu.Row][2].ToString();
                    itemSearchdata.Menu = grdItemMenu.Rows[grdItemMenu.Row][3].ToString().Trim();

                    // Appends without checking for an existing entry, so the same item can be
                    // recorded twice for one day.
                    ItemSeachData.Add(itemSearchdata);
                    
                    break;
                case("Meal"):
                    //未選択はスルー
                    if ((MealSelectRow == 0)
                        && (MealSelectCol == 0))
                    {
                        return;
                    }

                    if (!NMService.IsNumeric(grdMealMenu.Rows[grdMealMenu.Row][1].ToString()))
                    {
                        return;
                    }
                    
                    data_id = Convert.ToInt32(grdMealMenu.Rows[grdMealMenu.Row][1].ToString());
                    grdMealMenu.Rows[grdMealMenu.Row][6].ToString().Trim();
                    // Column 3 is formatted as yyyy/MM/dd and parsed back, which keeps only the
                    // date part of the cell value.
                    dt = DateTime.ParseExact(string.Format("{0:yyyy/MM/dd}", grdMealMenu.Rows[grdMealMenu.Row][3]), "yyyy/MM/dd", null);
                    

                    subrow = 0;
                    
                    // Same slot search as Item but over 8 rows. With the marker at row 20, rows 12
                    // through 19 are tested.
                    for (int k = 8; k > 0; k--)
                    {
                        if (Convert.ToInt32(grdMealCalender[MealSelectRow - k, MealSelectCol].ToString()) == 0)
                        {
                            subrow = MealSelectRow - k;
                            break;
                        }

                    }
                    // No free slot among the 8 means the meal limit for the day is reached.
                    if (subrow == 0)
                    {
                        DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.DLG_Error, 8 + "件まで選択できます。");
                        return;
                    }

                    grdMealCalender[subrow, MealSelectCol] = data_id;
                    grdMealCalender[MealSelectRow, MealSelectCol] = "●";

                    MealWeekSeachData mealSearchdata = new MealWeekSeachData();
                    day = GetDay("Meal", MealSelectRow, MealSelectCol);
                    
                    mealSearchdata.Day = day;
                    mealSearchdata.Id = data_id;
                    mealSearchdata.Allergy = grdMealMenu.Rows[grdMealMenu.Row][2].ToString();
                    mealSearchdata.Date = dt;
                    mealSearchdata.Kind = grdMealMenu.Rows[grdMealMenu.Row][5].ToString().Trim();
                    mealSearchdata.Menu = grdMealMenu.Rows[grdMealMenu.Row][6].ToString().Trim();

                    MealSeachData.Add(mealSearchdata);
                    
                    break;

                // Day mode stores one menu per calendar day, so an existing marker asks for
                // confirmation before it is replaced.
                case("Day"):
                    if (NMService.IsNumeric(grdDayMenu.Rows[grdDayMenu.Row][1].ToString()))
                    {
                        data_id = Convert.ToInt32(grdDayMenu.Rows[grdDayMenu.Row][1].ToString());
                        grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();
                        dt = DateTime.ParseExact(string.Format("{0:yyyy/MM/dd}", grdDayMenu.Rows[grdDayMenu.Row][3]), "yyyy/MM/dd", null);
                        // The menu's own date gives the day of the month, which places it in
                        // normal mode.
                        day = dt.Day;
                        subrow = 0;
                        subcol = 0;

                        // 通常時
                        if (!DayCalender)
                        {
                            // Converts the menu date to a week block and weekday column. In a
                            // 3-row block the id row is block*3+2 and the marker row is block*3+3.
                            GetrCelPosition(dt.Day, ref subrow, ref subcol);
                            // 既に選択されていたら列番号削除「●」
                            if (grdDayCalender[subrow * 3 + 3, subcol].ToString() == "●")
                            {
                                // If the user declines the replace dialog, the calendar and list
                                // are left as they were.
                                if (!DisplayMessage.ShowDialogMessage(0, "C3433", MessageType.DLG_Confirm))
                                {
                                    return;
                                }
                                // Earlier entries for this day are not removed. Their Id and Day
                                // are set to 0 so they no longer match any day, and the new entry
                                // is appended after them.
                                for (int k = 0; k < DaySeachData.Count; k++)
                                {
                                    if (DaySeachData[k].Day == day)
                                    {
                                        DaySeachData[k].Id = 0;
                                        DaySeachData[k].Day = 0;

                                    }
                                }


                            }
                            // Overwrites any earlier id for the day with the new one and sets the
                            // marker in the same block.
                            grdDayCalender[subrow * 3 + 2, subcol] = data_id;
                            grdDayCalender[subrow * 3 + 3, subcol] = "●";

                            DayWeekSeachData daySearchdata = new DayWeekSeachData();

                            daySearchdata.Day = day;
                            daySearchdata.Id = data_id;
                            daySearchdata.Allergy = grdDayMenu.Rows[grdDayMenu.Row][2].ToString();
                            daySearchdata.Date = dt;
                            daySearchdata.Kind = grdDayMenu.Rows[grdDayMenu.Row][5].ToString().Trim();
                            daySearchdata.Menu = grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();

                            DaySeachData.Add(daySearchdata);
                        }
                        else
                        {
                            // DayCalender mode places the menu on the clicked cell instead of its
                            // own date. The stored Day comes from the clicked cell, while Date
                            // still holds the menu's date.
                            day = GetDay("Day", DaySelectRow, DaySelectCol);
                            // 既に選択されていたら列番号削除「●」
                            if (grdDayCalender[DaySelectRow, DaySelectCol].ToString() == "●")
                            {
                                if (!DisplayMessage.ShowDialogMessage(0, "C3433", MessageType.DLG_Confirm))
                                {
                                    return;
                                }
                                for (int k = 0; k < DaySeachData.Count; k++)
                                {
                                    if (DaySeachData[k].Day == day)
                                    {
                                        DaySeachData[k].Id = 0;
                                        DaySeachData[k].Day = 0;

                                    }
                                }

                            }
                            // Assumes DaySelectRow is the marker row, with the id row directly
                            // above it.
                            grdDayCalender[DaySelectRow - 1, DaySelectCol] = data_id;
                            grdDayCalender[DaySelectRow, DaySelectCol] = "●";

                            DayWeekSeachData daySearchdata = new DayWeekSeachData();

                            daySearchdata.Day = day;
                            daySearchdata.Id = data_id;
                            daySearchdata.Allergy = grdDayMenu.Rows[grdDayMenu.Row][2].ToString();
                            daySearchdata.Date = dt;
                            daySearchdata.Kind = grdDayMenu.Rows[grdDayMenu.Row][5].ToString().Trim();
                            daySearchdata.Menu = grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();

                            DaySeachData.Add(daySearchdata);
                        }

                        
                    }
                    break;

                default:
                    break;
            }
            

        }

        /// <summary>
        /// Finds the week block (row) and weekday column (col) of a day in the Year/Month calendar,
        /// with Monday in column 0.
        /// </summary>
        private void GetrCelPosition(int day, ref int row, ref int col)
        {
            DateTime dt = new DateTime(Year, Month, 1);
            // DayOfWeek formatted with "d" gives Sunday=0 through Saturday=6. The branch below
            // shifts this so Monday=0 and Sunday=6.
            int wknum = int.Parse(dt.DayOfWeek.ToString("d"));
            if (wknum == 0)
            {
                wknum = 6;
            }
            else
            {
                wknum -= 1;
            }
            
            // For a month starting on Wednesday, wknum is 2. Day 10 then gives (10+2-1)=11, so
            // col=4 (Friday) and row=1 (second week).
            col = (day + wknum - 1) % 7;
            row = (day + wknum - 1) / 7;

        }

        /// <summary>
        /// Only clears the flag. The day grid is refilled when the From field is left, not on each
        /// value change.
        /// </summary>
        private void dayDateFrom_ValueChanged(object sender, EventArgs e)
        {
            changeFlgDay = false;
        }

        /// <summary>
        /// Down is handled in KeyDown and Up/Enter in KeyUp, and each moves focus from the date
        /// field to the day menu grid.
        /// </summary>
        private void dayDateFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // DownはControl.FocusでGrid移動
            if (e.KeyCode == Keys.Down)
            {
                grdDayMenu.Focus();
            }
        }

        private void dayDateFrom_KeyUp(object sender, KeyEventArgs e)
        {
            // UpはKeyPreview対応
            if (e.KeyCode == Keys.Up)
            {
                grdDayMenu.Focus();
            }

            if (e.KeyCode == Keys.Enter)
            {
                grdDayMenu.Focus();
            }
        }

        /// <summary>
        /// Leaving the From date refills the day menu grid, picking up any change made while
        /// editing.
        /// </summary>
        private void dayDateFrom_Leave(object sender, EventArgs e)
        {
            FillOneDayMenuGrid(initFlgDay);

        }

        private void dayDateTo_KeyDown(object sender, KeyEventArgs e)
        {
            // DownはControl.FocusでGrid移動
            if (e.KeyCode == Keys.Down)
            {
                grdDayMenu.Focus();
            }
        }

        private void dayDateTo_KeyUp(object sender, KeyEventArgs e)
        {
            // UpはKeyPreview対応
            if (e.KeyCode == Keys.Up)
            {
                grdDayMenu.Focus();
            }

            if (e.KeyCode == Keys.Return)
            {
                grdDayMenu.Focus();
            }
        }

        /// <summary>
        /// Unlike the From date, changing the To date refills the day menu grid at once.
        /// </summary>
        private void dayDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeFlgDay = false;
            FillOneDayMenuGrid(initFlgDay);
        }

        private void cmbDayFoodKind_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 does not refill the grid, so choosing the first entry leaves the current list in
        /// place.
        /// </summary>
        private void cmbDayFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDayFoodKind.SelectedIndex != 0)
            {
                changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);
            }
        }

        private void txtDayMenuName_TextChanged(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Stores the chosen major division in MajorID before the minor-division list is rebuilt
        /// from it.
        /// </summary>
        private void cmbMajorDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            MajorID = Convert.ToInt32(this.cmbMajorDiv.SelectedItem.Value);
            changeFlgItem = true;
            // マスタ細別
            FillcmbMinorDiv();
            // Set to true again after FillcmbMinorDiv, so the item grid is always filled with the
            // flag true even if the rebuild raises the minor-division handler, which sets it
            // false. The other item filters all refill with it false.
            changeFlgItem = true;
            FillItemMenuGrid(initFlgItem);
        }

        private void edName_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every item filter below follows the same pattern: it clears changeFlgItem and then
        /// refills the item menu grid with initFlgItem.
        /// </summary>
        private void cmbMinorDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void edCompanyKW_TextChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbCal_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);

        }

        private void edMajorKW_TextChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);

        }

        private void edMinorKW_TextChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);

        }

        private void itemDateFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // DownはControl.FocusでGrid移動
            if (e.KeyCode == Keys.Down)
            {
                grdItemMenu.Focus();
            }
        }

        private void itemDateFrom_KeyUp(object sender, KeyEventArgs e)
        {
            // UpはKeyPreview対応
            if (e.KeyCode == Keys.Up)
            {
                grdItemMenu.Focus();
            }

            if (e.KeyCode == Keys.Enter)
            {
                grdItemMenu.Focus();
            }
        }

        private void itemDateFrom_ValueChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void itemDateTo_KeyDown(object sender, KeyEventArgs e)
        {
            // DownはControl.FocusでGrid移動
            if (e.KeyCode == Keys.Down)
            {
                grdItemMenu.Focus();
            }
        }

        private void itemDateTo_KeyUp(object sender, KeyEventArgs e)
        {
            // UpはKeyPreview対応
            if (e.KeyCode == Keys.Up)
            {
                grdItemMenu.Focus();
            }

            if (e.KeyCode == Keys.Enter)
            {
                grdItemMenu.Focus();
            }
        }

        private void itemDateTo_ValueChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbSeason_ValueChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        private void cmbCook_SelectedIndexChanged(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillItemMenuGrid(initFlgItem);
        }

        /// <summary>
        /// Clears only one calendar, checked in the order day, meal, item. If none of them is
        /// visible, nothing happens.
        /// </summary>
        private void btnDeleteListAll_Click(object sender, EventArgs e)
        {
            if (this.grdDayCalender.Visible)
            {
                FillDayCalendarGridClear();
            }
            else if (this.grdMealCalender.Visible)
            {
                FillMealCalendarGridClear();
            }
            else if (this.grdItemCalender.Visible)
            {
                FillItemCalendarGridClear();
            }

        }

        private void grdDayMenu_Click(object sender, EventArgs e)
        {
        }

        private void grdItemMenu_Click(object sender, EventArgs e)
        {
        }



        #region CalenderHighLight

        /// <summary>
        /// クリック行渡し用
        /// 1日献立検索画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDayCalender_Click(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((1), this.grdDayCalender.Row))
            {
                // Rows rejected by DayPointChk (header, and day-number rows of later weeks) keep
                // the previous selection.
                return;
            }

            //日付に値がある場合
            if (GetDay("Day", this.grdDayCalender.Row, this.grdDayCalender.Col) > 0)
            {
                //元の行を黒に戻す
                if ((DaySelectRow > 0) || (DaySelectCol > 0))
                {
                    // Restores the normal style on the previously selected cell before the new one
                    // is highlighted.
                    this.grdDayCalender.SetCellStyle(DaySelectRow, DaySelectCol, this.grdDayCalender.Styles["Editor"]);

                    //元のセル選択したらセルにフォーカスを移す　
                    if ((this.grdDayCalender.Row == DaySelectRow)
                        && (this.grdDayCalender.Col == DaySelectCol)
                        )
                    {
                        // On a repeat click of the selected cell DayCalender is cleared here, but
                        // it is set true again below for every accepted click.
                        if (DayCalender)
                        {
                            DayCalender = false;
                        }
                        DaySelectRow = this.grdDayCalender.Row;
                        DaySelectCol = this.grdDayCalender.Col;
                    }
                }

                //新しい行を青にする
                this.grdDayCalender.SetCellStyle(this.grdDayCalender.Row, this.grdDayCalender.Col, this.grdDayCalender.Styles["Highlight"]);
                DaySelectRow = this.grdDayCalender.Row;
                DaySelectCol = this.grdDayCalender.Col;
                // While set, ChangeSearchList("Day") places the menu on this clicked cell rather
                // than on the menu's own date.
                DayCalender = true;
            }

        }

        /// <summary>
        /// クリック行渡し用
        /// 1食献立検索画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMealCalender_Click(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((2), this.grdMealCalender.Row))
            {
                return;
            }

            //日付に値がある場合
            if (GetDay("Meal", this.grdMealCalender.Row, this.grdMealCalender.Col) > 0)
            {
                //元の行を黒に戻す
                if ((MealSelectRow > 0) || (MealSelectCol > 0))
                {
                    // The meal calendar keeps no DayCalender-style mode. The click only moves the
                    // highlight and the Meal selection fields.
                    this.grdMealCalender.SetCellStyle(MealSelectRow, MealSelectCol, this.grdMealCalender.Styles["Editor"]);
                }

                //新しい行を青にする
                this.grdMealCalender.SetCellStyle(this.grdMealCalender.Row, this.grdMealCalender.Col, this.grdMealCalender.Styles["Highlight"]);
                MealSelectRow = this.grdMealCalender.Row;
                MealSelectCol = this.grdMealCalender.Col;
            }

        }

        /// <summary>
        /// クリック行渡し用
        /// 食材検索画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemCalender_Click(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((3), this.grdItemCalender.Row))
            {
                return;
            }

            //日付に値がある場合
            if (GetDay("Item", this.grdItemCalender.Row, this.grdItemCalender.Col) > 0)
            {
                //元の行を黒に戻す
                if ((ItemSelectRow > 0) || (ItemSelectCol > 0))
                {
                    this.grdItemCalender.SetCellStyle(ItemSelectRow, ItemSelectCol, this.grdItemCalender.Styles["Editor"]);
                }

                //新しい行を青にする
                this.grdItemCalender.SetCellStyle(this.grdItemCalender.Row, this.grdItemCalender.Col, this.grdItemCalender.Styles["Highlight"]);
                // These fields are read by ChangeSearchList("Item") to pick the block that
                // receives the next item.
                ItemSelectRow = this.grdItemCalender.Row;
                ItemSelectCol = this.grdItemCalender.Col;

            }
        }

        /// <summary>
        /// 日付取得
        /// </summary>
        /// <param name="menukbn"></param>
        private int GetDay(string menukbn, int row, int col)
        {
            // Returns 0 for header rows, empty day cells and unknown modes. Callers treat 0 as "no
            // day".
            int day = 0;

            if (row > 1)
            {
                switch (menukbn)
                {
                    case ("Day"):
                        // The day number sits 2 rows above a marker row in the 3-row block, so row
                        // 6 reads row 4.
                        if ((this.grdDayCalender.GetData(row - 3 + 1, col)).ToString() != "")
                        {
                            day = Convert.ToInt32(this.grdDayCalender.GetData(row - 3 + 1, col));
                        }
                        break;

                    case ("Meal"):
                        // The meal block is 10 rows, so a marker at row 20 reads its day number
                        // from row 11.
                        if ((this.grdMealCalender.GetData(row - 10 + 1, col)).ToString() != "")
                        {
                            day = Convert.ToInt32(this.grdMealCalender.GetData(row - 10 + 1, col));
                        }
                        break;

                    case ("Item"):
                        // ITEM_GRD_NUM is the item block height, used here the same way as the
                        // literal 3 and 10 above.
                        if ((this.grdItemCalender.GetData(row - ITEM_GRD_NUM + 1, col)).ToString() != "")
                        {
                            day = Convert.ToInt32(this.grdItemCalender.GetData(row - ITEM_GRD_NUM + 1, col));
                        }
                        break;

                    default:
                        break;

                }

            }

            return day;
        }

        #endregion CalenderHighLight


        #region CalenderDetail

        /// <summary>
        /// 1日検索画面ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDayCalender_DoubleClick(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((1), this.grdDayCalender.Row))
            {
                // Same row and day checks as the click handler, so only days shown in the month
                // open the dialog.
                return;
            }

            //日付に値がある場合
            int day = GetDay("Day", this.grdDayCalender.Row, this.grdDayCalender.Col);
            if (day > 0)
            {
                // Passes the shared list to the dialog, which can act on the recorded entries for
                // this day.
                CalenderMei calenderMei = new CalenderMei();

                calenderMei.Year = Year;
                calenderMei.Month = Month;
                calenderMei.Day = day;
                calenderMei.MenuKbn = "Day";
                calenderMei.DaySeachData = DaySeachData;

                // ShowDialog is modal, so UpdateFlg is read only after the user closes the dialog.
                calenderMei.ShowDialog();

                if (calenderMei.UpdateFlg)
                {
                    // Entries for the day are zeroed in place in daySeachData, the same way a
                    // replaced day is handled in ChangeSearchList.
                    for (int k = 0; k < daySeachData.Count; k++)
                    {
                        if (daySeachData[k].Day == day)
                        {
                            daySeachData[k].Id = 0;
                            daySeachData[k].Day = 0;
                        }
                    }
                    // Clears the calendar cells for the day so the grid matches the zeroed
                    // entries.
                    FillDayCalendarPointClear(day);

                }

                // A form shown with ShowDialog is hidden, not disposed, when closed, so it is
                // disposed here.
                calenderMei.Dispose();

                
            }

        }

        /// <summary>
        /// 1食検索画面ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMealCalender_DoubleClick(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((2), this.grdMealCalender.Row))
            {
                return;
            }

            //日付に値がある場合
            int day = GetDay("Meal", this.grdMealCalender.Row, this.grdMealCalender.Col);
            if (day > 0)
            {
                CalenderMei calenderMei = new CalenderMei();

                calenderMei.Year = Year;
                calenderMei.Month = Month;
                calenderMei.Day = day;
                calenderMei.MenuKbn = "Meal";
                calenderMei.MealSeachData = MealSeachData;


                calenderMei.ShowDialog();

                // For meals only the calendar cells are cleared here. MealSeachData is left to the
                // dialog it was passed to.
                if (calenderMei.UpdateFlg)
                {
                    FillMealCalendarPointClear(day);
                }

                calenderMei.Dispose();
                
            }

        }

        /// <summary>
        /// 食検索画面ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItemCalender_DoubleClick(object sender, EventArgs e)
        {
            //曜日行、空白行はスルー
            if (!DayPointChk((3), this.grdItemCalender.Row))
            {
                return;
            }

            //日付に値がある場合
            int day = GetDay("Item", this.grdItemCalender.Row, this.grdItemCalender.Col);
            if (day > 0)
            {
                CalenderMei calenderMei = new CalenderMei();

                calenderMei.Year = Year;
                calenderMei.Month = Month;
                calenderMei.Day = day;
                calenderMei.MenuKbn = "Item";
                calenderMei.ItemSeachData = ItemSeachData;

                calenderMei.ShowDialog();

                if (calenderMei.UpdateFlg)
                {
                    // Same as the meal case: only the item calendar cells for the day are cleared
                    // on update.
                    FillItemCalendarPointClear(day);
                }

                calenderMei.Dispose();

                
            }

        }
        #endregion CalenderDetail

        /// <summary>
        /// Places every numeric-id row of the day menu grid on the calendar by its own date. Days
        /// that already have a marker are skipped without asking.
        /// </summary>
        private void btnSelectMenuAll_Click(object sender, EventArgs e)
        {
            int data_id = 0;
            DateTime dt;
            int day = 0;

            int subrow, subcol;
            DayWeekSeachData daySearchdata;

            // Starts at 1, so row 0 of the grid is not read.
            for (int i = 1; i < grdDayMenu.Rows.Count; i++)
            {
                // Moving the grid's current row lets the row reads below use grdDayMenu.Row.
                this.grdDayMenu.Row = i;

                if (NMService.IsNumeric(this.grdDayMenu.Rows[this.grdDayMenu.Row][1].ToString()))
                {
                    data_id = Convert.ToInt32(this.grdDayMenu.Rows[this.grdDayMenu.Row][1].ToString());
                    this.grdDayMenu.Rows[this.grdDayMenu.Row][6].ToString().Trim();
                    dt = DateTime.ParseExact(string.Format("{0:yyyy/MM/dd}", this.grdDayMenu.Rows[this.grdDayMenu.Row][3]), "yyyy/MM/dd", null);
                    day = dt.Day;
                    subrow = 0;
                    subcol = 0;

                    GetrCelPosition(dt.Day, ref subrow, ref subcol);
                    // 既に選択されていたら列番号削除「●」
                    if (grdDayCalender[subrow * 3 + 3, subcol].ToString() != "●")
                    {
                        grdDayCalender[subrow * 3 + 2, subcol] = data_id;
                        grdDayCalender[subrow * 3 + 3, subcol] = "●";

                        daySearchdata = new DayWeekSeachData();

                        daySearchdata.Day = day;
                        daySearchdata.Id = data_id;
                        daySearchdata.Allergy = grdDayMenu.Rows[grdDayMenu.Row][2].ToString();
                        daySearchdata.Date = dt;
                        daySearchdata.Kind = grdDayMenu.Rows[grdDayMenu.Row][5].ToString().Trim();
                        daySearchdata.Menu = grdDayMenu.Rows[grdDayMenu.Row][6].ToString().Trim();

                        DaySeachData.Add(daySearchdata);
                    }
 
                }
            }
            // Leaves the day menu grid on its first data row after the loop has moved it.
            grdDayMenu.Row = 1;

        }

        /// <summary>
        /// Returns false for rows that cannot be selected: rows 0 and 1, and the first row of each
        /// later week block. The block is 3 rows for kbn 1, 10 for kbn 2 and 12 for kbn 3.
        /// </summary>
        private bool DayPointChk(int kbn, int row)
        {
            //1日献立検索画面
            if (kbn == 1)
            {
                // The first rows of weeks 2 to 6 in the 3-row layout fall on rows 4, 7, 10, 13 and
                // 16.
                if ((row <= 1) || (row == 3 + 1)
                    || (row == 6 + 1) || (row == 9 + 1)
                    || (row == 12 + 1) || (row == 15 + 1))
                {
                    return false;
                }
            }

            if (kbn == 2)
            {
                // In the 10-row meal layout, rows 11, 21, 31, 41 and 51 are rejected.
                if ((row <= 1)
                    || (row == 10 + 1)
                    || (row == 20 + 1)
                    || (row == 30 + 1)
                    || (row == 40 + 1)
                    || (row == 50 + 1))
                {
                    return false;
                }
            }

            if (kbn == 3)
            {
                // In the 12-row item layout, rows 13, 25, 37, 49 and 61 are rejected.
                if ((row <= 1)
                    || (row == 12 + 1)
                    || (row == 24 + 1)
                    || (row == 36 + 1)
                    || (row == 48 + 1)
                    || (row == 60 + 1))
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// Saves the name on entry so KeyUp and Leave can skip a search when the text has not
        /// changed.
        /// </summary>
        private void txtMealMenuName_Enter(object sender, EventArgs e)
        {
            // 現在の献立名退避処理
            OldMealName = this.txtMealMenuName.Text;
        }

        private void txtMealMenuName_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter時に検索
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter without editing the text does not refill the meal grid.
                if (OldMealName == this.txtMealMenuName.Text)
                {
                    return;
                }

                changeFlgMeal = false;
                FillMealMenuGrid(initFlgMeal);

                // 献立名退避処理
                OldMealName = this.txtMealMenuName.Text;
            }

        }

        /// <summary>
        /// Leaving the box runs the same search as Enter, once per change of text.
        /// </summary>
        private void txtMealMenuName_Leave(object sender, EventArgs e)
        {
            // Leave検索
            if (OldMealName == this.txtMealMenuName.Text)
            {
                return;
            }

            changeFlgMeal = false;
            FillMealMenuGrid(initFlgMeal);

            // 献立名退避処理
            OldMealName = this.txtMealMenuName.Text;

        }

        private void txtDayMenuName_Enter(object sender, EventArgs e)
        {
            // 現在の献立名退避処理
            OldDayName = this.txtDayMenuName.Text;
        }

        /// <summary>
        /// The day menu name box searches only on Enter. Its saved name is compared the same way as
        /// for the meal box.
        /// </summary>
        private void txtDayMenuName_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter時に検索
            if (e.KeyCode == Keys.Enter)
            {
                if (OldDayName == this.txtDayMenuName.Text)
                {
                    return;
                }

                changeFlgDay = false;
                FillOneDayMenuGrid(initFlgDay);

                // 献立名退避処理
                OldDayName = this.txtDayMenuName.Text;
            }

        }

        #endregion Private Method
    }
}
