/*
 * Lays out, loads and clears a week menu grid. Each of seven days owns a block of GRD_COL adjacent
 * columns in grdFoodList, and the rows below header row 0 are split into four time-division
 * sections. GridNum holds each section's size and GridRow its start row. GrdSeting sizes the
 * sections from the given day menus, SetDayMenu fills one day's block and its header controls
 * using those sizes, and GridNextSet fills the labels and food numbers still empty in every block.
 * Per-day values such as person counts, rates, ids and meal image paths live in arrays indexed by
 * day 0 to 6, which the loaders, DayDeleteRow and the image accessors all share.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using OneDayMenuData = NutritionService.BObject.OneDayMenuData;

using FoodMenuPlannerService = NutritionControls.UserControlClasses.FoodMenuPlannerDayService;
using NutritionControls.UserControlClasses;

namespace NutritionWeekMenu.Forms
{
    public partial class WeekMenuFrm : Form
    {
        /// <summary>
        /// Empties one day. ColNo picks the header controls and array slots (0 to 6), and Col is
        /// used as the first grid column of that day's block. A ColNo outside 0 to 6 skips the
        /// controls but still indexes the arrays with it.
        /// </summary>
        private void DayDeleteRow(int Col, int ColNo)
        {
            switch (ColNo)
            {
                case 0:
                    txtMenuName1.Text = "";
                    dtMenuDate1.Value = null;
                    cboFoodKind1.SelectedIndex = -1;
                    break;
                case 1:
                    txtMenuName2.Text = "";
                    dtMenuDate2.Value = null;
                    cboFoodKind2.SelectedIndex = -1;
                    break;
                case 2:
                    txtMenuName3.Text = "";
                    dtMenuDate3.Value = null;
                    cboFoodKind3.SelectedIndex = -1;
                    break;
                case 3:
                    txtMenuName4.Text = "";
                    dtMenuDate4.Value = null;
                    cboFoodKind4.SelectedIndex = -1;
                    break;
                case 4:
                    txtMenuName5.Text = "";
                    dtMenuDate5.Value = null;
                    cboFoodKind5.SelectedIndex = -1;
                    break;
                case 5:
                    txtMenuName6.Text = "";
                    dtMenuDate6.Value = null;
                    cboFoodKind6.SelectedIndex = -1;
                    break;
                case 6:
                    txtMenuName7.Text = "";
                    dtMenuDate7.Value = null;
                    cboFoodKind7.SelectedIndex = -1;
                    break;
                default:
                    break;
            }
            // The day's per-day values go back to the defaults written here, and dayId 0 marks the
            // day as having no stored menu id.
            scrapageRate[ColNo] = 2;
            weightChangeRate[ColNo] = 2;
            noOfPersons[ColNo] = 1;
            dayId[ColNo] = 0;

            // Row 0 is the header, so clearing starts at row 1. Offset 0 of the block is left
            // alone, keeping the time labels. For day 2 with Col = 2 * GRD_COL, columns 2 *
            // GRD_COL + 1 through 3 * GRD_COL - 1 are cleared.
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                for (int j = Col + 1; j < Col + GRD_COL; j++)
                {
                    grdFoodList.Rows[i][j] = null;
                    // The food number cell gets an empty string rather than null, the same value
                    // GridNextSet and SetDayMenu write into empty food number cells.
                    if (j == Col + COL_FOODNO)
                    {
                        grdFoodList.Rows[i][j] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Builds the column layout for all seven day blocks, then sizes the rows to the four
        /// sections in GridNum and styles each row by its section. It finally registers the named
        /// back-color styles.
        /// </summary>
        private void GridFoodListSettings()
        {
            int intCol = 0;
            int width = this.grdFoodList.Width;

            // Add time & food columns                            
            for (int i = 0; i < 7; i++)
            {
                intCol = i * GRD_COL;
                // Only the first day's time column is shown (width 30), so one time label column
                // serves the whole row. The same offset in the other six blocks is hidden but
                // keeps its caption and alignment.
                if (i == 0)
                {
                    grdFoodList.Cols[intCol].Width = 30;
                    grdFoodList.Cols[intCol].Caption = "時間";
                    grdFoodList.Cols[intCol].TextAlignFixed = TextAlignEnum.CenterCenter;
                }
                else
                {
                    grdFoodList.Cols[intCol].Width = 0;
                    grdFoodList.Cols[intCol].Caption = "時間";
                    grdFoodList.Cols[intCol].TextAlignFixed = TextAlignEnum.CenterCenter;
                    grdFoodList.Cols[intCol].Visible = false;
                }

                // Offsets 1 to 11 of each block hold data that is never shown; SetDayMenu still
                // copies table values into them.
                grdFoodList.Cols[intCol + 1].Width = 0;
                grdFoodList.Cols[intCol + 1].Visible = false;

                grdFoodList.Cols[intCol + 2].Width = 0;
                grdFoodList.Cols[intCol + 2].Visible = false;

                grdFoodList.Cols[intCol + 3].Width = 0;
                grdFoodList.Cols[intCol + 3].Visible = false;

                grdFoodList.Cols[intCol + 4].Width = 0;
                grdFoodList.Cols[intCol + 4].Visible = false;

                grdFoodList.Cols[intCol + 5].Width = 0;
                grdFoodList.Cols[intCol + 5].Visible = false;

                grdFoodList.Cols[intCol + 6].Width = 0;
                grdFoodList.Cols[intCol + 6].Visible = false;

                grdFoodList.Cols[intCol + 7].Width = 0;
                grdFoodList.Cols[intCol + 7].Visible = false;

                grdFoodList.Cols[intCol + 8].Width = 0;
                grdFoodList.Cols[intCol + 8].Visible = false;

                grdFoodList.Cols[intCol + 9].Width = 0;
                grdFoodList.Cols[intCol + 9].Visible = false;

                grdFoodList.Cols[intCol + 10].Width = 0;
                grdFoodList.Cols[intCol + 10].Visible = false;

                grdFoodList.Cols[intCol + 11].Width = 0;
                grdFoodList.Cols[intCol + 11].Visible = false;

                // The visible part of a block is offsets 12 (food, caption 食品), 13 (menu name and
                // ingredients, 献立名・材料) and 14 (weight, 重量). The first two cannot be edited.
                grdFoodList.Cols[intCol + 12].Width = 40;
                grdFoodList.Cols[intCol + 12].Caption = "食品";
                grdFoodList.Cols[intCol + 12].AllowEditing = false;
                grdFoodList.Cols[intCol + 12].TextAlignFixed = TextAlignEnum.CenterCenter;

                grdFoodList.Cols[intCol + 13].Width = 105;
                grdFoodList.Cols[intCol + 13].Caption = "献立名・材料";
                grdFoodList.Cols[intCol + 13].AllowEditing = false;
                grdFoodList.Cols[intCol + 13].TextAlignFixed = TextAlignEnum.CenterCenter;

                // Offset 14 is typed as double, so the grid treats weight cells as numbers and
                // right-aligns them.
                grdFoodList.Cols[intCol + 14].Width = 35;
                grdFoodList.Cols[intCol + 14].DataType = typeof(double);
                grdFoodList.Cols[intCol + 14].TextAlign = TextAlignEnum.RightCenter;
                grdFoodList.Cols[intCol + 14].Caption = "重量";
                grdFoodList.Cols[intCol + 14].TextAlignFixed = TextAlignEnum.CenterCenter;

                grdFoodList.Cols[intCol + 15].Width = 0;
                grdFoodList.Cols[intCol + 15].Visible = false;

                grdFoodList.Cols[intCol + 16].Width = 0;
                grdFoodList.Cols[intCol + 16].Visible = false;

                // Offset 17 is the only other column left visible, at width 15, with no caption
                // set here.
                grdFoodList.Cols[intCol + 17].Width = 15;

                grdFoodList.Cols[intCol + 18].Width = 0;
                grdFoodList.Cols[intCol + 18].DataType = typeof(string);
                grdFoodList.Cols[intCol + 18].Caption = "";
                grdFoodList.Cols[intCol + 18].TextAlign = TextAlignEnum.LeftCenter;
                grdFoodList.Cols[intCol + 18].TextAlignFixed = TextAlignEnum.CenterCenter;
                grdFoodList.Cols[intCol + 18].Visible = false;

                grdFoodList.Cols[intCol + 19].Width = 0;
                grdFoodList.Cols[intCol + 19].Visible = false;

                grdFoodList.Cols[intCol + 20].Width = 0;
                grdFoodList.Cols[intCol + 20].Visible = false;

                grdFoodList.Cols[intCol + 21].Width = 0;
                grdFoodList.Cols[intCol + 21].Visible = false;
            }

            // The row count is the sum of the four section sizes plus the header row. For example,
            // GridNum 4, 6, 4, 5 gives 20 rows.
            int total = 0;
            for (int i = 0; i < 4; i++)
            {
                total += GridNum[i];
            }
            grdFoodList.Rows.Count = total + 1;

            // Rows are numbered from 1, and each row is styled with its section number 1 to 4 in
            // section order.
            int grdRow = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < GridNum[j]; k++)
                {
                    grdRow++;
                    GridStyleSet(grdRow, j + 1);
                }
            }
            // These named styles are added to the grid's style collection after the row loop
            // above.
            grdFoodList.Styles.Add("BreakFast").BackColor = Color.FromArgb(228, 228, 228);
            grdFoodList.Styles.Add("Lunch").BackColor = Color.Bisque;
            grdFoodList.Styles.Add("Snacks").BackColor = Color.FromArgb(253, 251, 179);
            grdFoodList.Styles.Add("Dinner").BackColor = Color.WhiteSmoke;
            grdFoodList.Styles.Add("RowStyle").BackColor = Color.FromArgb(0, 255, 0);
            grdFoodList.Styles.Add("RowSelStyle").BackColor = Color.FromArgb(255, 128, 128);
        }

        /// <summary>
        /// Tells whether the current cell's row carries a group marker in the current day block. A
        /// marker is a COL_GROUP_WAK value equal to the start, continuation or end text. If so, it
        /// shows information message I2048 and returns true; a null or other value returns false.
        /// </summary>
        private bool IsExistParanthesis()
        {
            int intCol = this.GetColStart();
            int intColNo = this.GetColNo();
            int intRow = grdFoodList.Row;
            // The null check comes first because ToString is then called on the cell value.
            if (grdFoodList[intRow, (intCol) + COL_GROUP_WAK] != null)
            {
                if ((this.grdFoodList.GetData(intRow, (intCol) + COL_GROUP_WAK)).ToString() == paranthesisStart ||
                    (this.grdFoodList.GetData(intRow, (intCol) + COL_GROUP_WAK)).ToString() == paranthesisCont ||
                    (this.grdFoodList.GetData(intRow, (intCol) + COL_GROUP_WAK)).ToString() == paranthesisEnd)
                {
                    DisplayMessage.ShowDialogMessage(ResultCode.INFORMATION, "I2048", MessageType.INFORMATION);
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        ///  food grid setting function
        /// </summary>
        public void GrdSeting (List<int> id)
        {
            // Every section starts at a minimum of 4 rows. Each is then raised to the largest row
            // count any listed day menu has for it.
            int[] intSeteRows = new int[4] { 4, 4, 4, 4 };
            // Each id is loaded in turn into the shared ds field. Only menus whose table 0 has
            // rows are counted, and their tables 1 to 4 are read as sections 1 to 4.
            for (int j = 0; j < id.Count; j++)
            {
                OneDayMenuData oneDayMenu;
                ds = FoodMenuPlannerService.CreateWeekMenuTable(GroupCode, id[j], out oneDayMenu);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 1; i < 5; i++)
                    {
                        if (ds.Tables[i].Rows.Count > intSeteRows[i - 1])
                            intSeteRows[i - 1] = ds.Tables[i].Rows.Count;
                    }
                }
            }
            // With the minimum of 4, the start rows come out as 1, 1 + n0, 1 + n0 + n1 and 1 + n0
            // + n1 + n2. For example, counts 4, 6, 4, 5 give GridRow 1, 5, 11, 15.
            if (intSeteRows[0] > 0)
                GridRow[0] = 1;

            GridRow[1] = GridRow[0] + intSeteRows[0];

            if (GridRow[0] == 0 && intSeteRows[1] > 0)
                GridRow[1] = 1;

            GridRow[2] = GridRow[1] + intSeteRows[1];

            if (GridRow[1] == 0 && intSeteRows[2] > 0)
                GridRow[2] = 1;

            GridRow[3] = GridRow[2] + intSeteRows[2];

            if (GridRow[2] == 0 && intSeteRows[3] > 0)
                GridNum[3] = 1;

            // The section sizes are copied last, so they overwrite any GridNum value set above.
            for (int i = 0; i < 4; i++)
                GridNum[i] = intSeteRows[i];

            int total = 0;
            for (int i = 0; i < 4; i++)
            {
                total += GridNum[i];
            }
            // The grid is resized and restyled to the new section sizes, as in
            // GridFoodListSettings, so the caller sees a grid sized before any day is filled.
            grdFoodList.Rows.Count = total + 1;

            int grdRow = 0;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < GridNum[j]; k++)
                {
                    grdRow++;
                    GridStyleSet(grdRow, j + 1);
                }
            }
        }

        /// <summary>
        ///  set day wise data grid
        /// </summary>
        public void SetDayMenu(int DayMenuId, int col)
        {
            // An id of 0 or less only records the id and leaves the grid and controls as they are.
            // dayMenuID is set again at the end either way.
            oneDayMenuId = DayMenuId;
            if (oneDayMenuId > 0)
            {
                dayMenuID = oneDayMenuId;
                OneDayMenuData oneDayMenu;

                // The returned data set is expected to hold table 0 (the day's header check),
                // tables 1 to 4 (rows for sections 1 to 4) and table 5 (image names). The day's
                // header values come back in oneDayMenu.
                ds = FoodMenuPlannerService.CreateWeekMenuTable(GroupCode, oneDayMenuId, out oneDayMenu);

                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // The header controls and per-day values are filled only when table 0
                            // has rows. The arrays take the menu's person count, scrappage flag
                            // and weight change flag for this day's slot.
                            switch (col)
                            {
                                case 0:
                                    txtMenuName1.Text = oneDayMenu.MenuName;
                                    dtMenuDate1.Value = oneDayMenu.MenuDate;
                                    cboFoodKind1.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 1:
                                    txtMenuName2.Text = oneDayMenu.MenuName;
                                    dtMenuDate2.Value = oneDayMenu.MenuDate;
                                    cboFoodKind2.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 2:
                                    txtMenuName3.Text = oneDayMenu.MenuName;
                                    dtMenuDate3.Value = oneDayMenu.MenuDate;
                                    cboFoodKind3.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 3:
                                    txtMenuName4.Text = oneDayMenu.MenuName;
                                    dtMenuDate4.Value = oneDayMenu.MenuDate;
                                    cboFoodKind4.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 4:
                                    txtMenuName5.Text = oneDayMenu.MenuName;
                                    dtMenuDate5.Value = oneDayMenu.MenuDate;
                                    cboFoodKind5.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 5:
                                    txtMenuName6.Text = oneDayMenu.MenuName;
                                    dtMenuDate6.Value = oneDayMenu.MenuDate;
                                    cboFoodKind6.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                                case 6:
                                    txtMenuName7.Text = oneDayMenu.MenuName;
                                    dtMenuDate7.Value = oneDayMenu.MenuDate;
                                    cboFoodKind7.SelectedValue = oneDayMenu.FoodKindCode;
                                    this.noOfPersons[col] = oneDayMenu.NoOfPersons;
                                    this.scrapageRate[col] = oneDayMenu.ScrappageFlag;
                                    this.weightChangeRate[col] = oneDayMenu.WeightchangeFlag;
                                    break;
                            }
                            // Image names are loaded only alongside the header values, so a menu
                            // without header rows leaves the day's image paths unchanged.
                            LoadPictures(ds.Tables[5], col);
                            this.m_ReMarks = oneDayMenu.Remarks;
                        }

                        // minLastRow is the next grid row to write. It is shared across sections,
                        // so a section that overflows its GridNum size pushes the later sections
                        // down.
                        int minLastRow = 1;
                        int intColNo = 0, intRows = 0;

                        GridTimeRow();
                        for (int i = 1; i < 5; i++)
                        {
                            // Each section starts at its GridRow start unless the previous section
                            // has already written past it. For example, with GridRow 1, 5: three
                            // rows in table 1 fill rows 1 to 3, and section 2 starts at 5. Six
                            // rows in table 1 fill rows 1 to 6, and section 2 starts at 7.
                            if (GridRow[i - 1] > minLastRow) //for set grids box styles to rows which has data
                                minLastRow = GridRow[i - 1];

                            for (int j = 0; j < ds.Tables[i].Rows.Count; j++)
                            {
                                // The grid grows one row at a time when the data runs past its
                                // current end.
                                if (grdFoodList.Rows.Count <= minLastRow)
                                    grdFoodList.Rows.Count = minLastRow + 1;

                                intColNo = col * GRD_COL;
                                // Column 0 of each section row is read as its time division type.
                                // That value, not the section index, chooses the row style and the
                                // time label.
                                int iTimeDivType = Convert.ToInt32(ds.Tables[i].Rows[j].ItemArray[0]);

                                GridStyleSet(minLastRow, iTimeDivType);
                                grdFoodList[minLastRow, intColNo] = GetTimeDivName(iTimeDivType);

                                // Table columns map by position onto block offsets: item k goes to
                                // offset k for k = 1 to GRD_COL - 1.
                                for (int k = 1; k < GRD_COL; k++)
                                {
                                    intColNo = (col) * GRD_COL + k;
                                    grdFoodList[minLastRow, intColNo] = ds.Tables[i].Rows[j].ItemArray[k];
                                }
                                minLastRow++;
                            }
                            intRows += GridRow[i - 1];
                        }
                    }

                    // The data set is released once it has been copied into the grid. Only its
                    // cell values stay in use.
                    ds.Dispose();

                    // Second pass over the section layout: every row within the GridNum sizes gets
                    // the time label for its section, and a null food number becomes an empty
                    // string. The inner loop stops early if the grid has fewer rows.
                    int intRow = 1;
                    GridTimeRow();
                    for (int i = 0; i < 4; i++)
                    {
                        for (int l = 0; l < GridNum[i]; l++)
                        {
                            if (grdFoodList.Rows.Count <= intRow)
                                break;

                            grdFoodList.Rows[intRow][(col) * GRD_COL + COL_TIME] = GetTimeDivName(i + 1); ;

                            if (grdFoodList.Rows[intRow][(col) * GRD_COL + COL_FOODNO] == null)
                                grdFoodList.Rows[intRow][(col) * GRD_COL + COL_FOODNO] = "";

                            intRow++;
                        }
                    }

                    // A section of size 0 or less is given 4 rows, appended at the grid's end and
                    // styled for that section. The next section's start row is moved to 4 rows
                    // after this section's start.
                    for (int i = 0; i < 4; i++)
                    {
                        if (GridNum[i] <= 0)
                        {
                            GridNum[i] = 4;
                            if (i < 3)
                                GridRow[i + 1] = GridRow[i] + 4; //Grid row set

                            int nexGrid = grdFoodList.Rows.Count;
                            grdFoodList.Rows.Count += 4;

                            for (int j = 0; j < GridNum[i]; j++)
                            {
                                GridStyleSet(nexGrid, i + 1);
                                nexGrid++;
                            }
                        }
                    }
                }
            }
            // Stores the requested id even when it is 0 or less and nothing was loaded.
            dayMenuID = DayMenuId;
        }

        /// <summary>
        /// Generate time and food kbn columns 
        /// </summary>
        public void GridNextSet()
        {
            // Walks all seven day blocks through the section layout and gives each empty time cell
            // its section label. A food number that is still null in such a row becomes an empty
            // string. Cells that already hold a time label are left unchanged.
            GridTimeRow();
            for (int i = 0; i < 7; i++)
            {
                int row = 1;
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < GridNum[j]; k++)
                    {
                        if (grdFoodList.Rows.Count <= row)
                            break;

                        // A time cell is set only when it is null, so labels written by SetDayMenu
                        // from the data are not overwritten.
                        if (grdFoodList.Rows[row][i * GRD_COL + COL_TIME] == null)
                        {
                            grdFoodList.Rows[row][i * GRD_COL + COL_TIME] = GetTimeDivName(j + 1);
                            if (grdFoodList.Rows[row][i * GRD_COL + COL_FOODNO] == null)
                                grdFoodList.Rows[row][i * GRD_COL + COL_FOODNO] = "";
                        }
                        row++;
                    }
                }
            }

            // Restyles every row by section and blanks null food numbers in all seven blocks.
            // Unlike the loop above, this one has no row-count check, so it expects the grid to
            // have at least the sum of GridNum plus one rows.
            int grdRow = 1;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < GridNum[j]; k++)
                {
                    GridStyleSet(grdRow, j + 1);
                    for (int i = 0; i < 7; i++)
                    {
                        if (grdFoodList.Rows[grdRow][i * GRD_COL + COL_FOODNO] == null)
                        {
                            grdFoodList.Rows[grdRow][i * GRD_COL + COL_FOODNO] = "";
                        }
                    }

                    grdRow++;
                }
            }
            // After the grid is complete, UpdateKbnSet is called with 0 and true, and GridFoucus
            // with row 1 and column 0.
            UpdateKbnSet(0, true);
            GridFoucus(1, 0);
        }

        /// <summary>
        /// Returns the name text box value for day 0 to 6, or an empty string for any other number.
        /// </summary>
        private string GetDayMenuName(int ColNo)
        {
            string DayMenuName = "";
            switch (ColNo)
            {
                case 0:
                    DayMenuName = txtMenuName1.Text;
                    break;
                case 1:
                    DayMenuName = txtMenuName2.Text;
                    break;
                case 2:
                    DayMenuName = txtMenuName3.Text;
                    break;
                case 3:
                    DayMenuName = txtMenuName4.Text;
                    break;
                case 4:
                    DayMenuName = txtMenuName5.Text;
                    break;
                case 5:
                    DayMenuName = txtMenuName6.Text;
                    break;
                case 6:
                    DayMenuName = txtMenuName7.Text;
                    break;
            }
            return DayMenuName;
        }

        /// <summary>
        /// Returns the date box value for day 0 to 6, or DateTime.MinValue for any other number.
        /// </summary>
        private DateTime GetDayDate(int Col)
        {
            DateTime DayDate = DateTime.MinValue;
            switch (Col)
            {
                case 0:
                    // The cast needs the box to hold a date. DayDeleteRow sets it to null, so
                    // callers must use this only for days whose date is set.
                    DayDate = (DateTime)dtMenuDate1.Value;
                    break;
                case 1:
                    DayDate = (DateTime)dtMenuDate2.Value;
                    break;
                case 2:
                    DayDate = (DateTime)dtMenuDate3.Value;
                    break;
                case 3:
                    DayDate = (DateTime)dtMenuDate4.Value;
                    break;
                case 4:
                    DayDate = (DateTime)dtMenuDate5.Value;
                    break;
                case 5:
                    DayDate = (DateTime)dtMenuDate6.Value;
                    break;
                case 6:
                    DayDate = (DateTime)dtMenuDate7.Value;
                    break;
            }
            return DayDate;
        }

        /// <summary>
        /// Returns the selected food kind code for day 0 to 6. It gives -1 when nothing is selected
        /// or the number is out of range.
        /// </summary>
        private int GetDayFoodKind(int Col)
        {
            int KondCode = -1;
            switch (Col)
            {
                case 0:
                    if (cboFoodKind1.SelectedValue != null)
                    {
                        // The selected value goes through its string form, so it must be text that
                        // parses as an int.
                        KondCode = Convert.ToInt32(cboFoodKind1.SelectedValue.ToString());
                    }
                    break;
                case 1:
                    if (cboFoodKind2.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind2.SelectedValue.ToString());
                    }
                    break;
                case 2:
                    if (cboFoodKind3.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind3.SelectedValue.ToString());
                    }
                    break;
                case 3:
                    if (cboFoodKind4.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind4.SelectedValue.ToString());
                    }
                    break;
                case 4:
                    if (cboFoodKind5.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind5.SelectedValue.ToString());
                    }
                    break;
                case 5:
                    if (cboFoodKind6.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind6.SelectedValue.ToString());
                    }
                    break;
                case 6:
                    if (cboFoodKind7.SelectedValue != null)
                    {
                        KondCode = Convert.ToInt32(cboFoodKind7.SelectedValue.ToString());
                    }
                    break;
                default:
                    break;
            }
            return KondCode;
        }

        /// <summary>
        /// Takes the image table from SetDayMenu and stores one path per meal for the given day.
        /// Row 0 is breakfast, 1 lunch, 2 dinner and 3 snacks. Further rows are ignored, and slots
        /// with no row keep the path they had before.
        /// </summary>
        private void LoadPictures(DataTable dtPic, int col)
        {
            if (dtPic.Rows.Count > 0)
            {
                for (int i = 0; i < dtPic.Rows.Count; i++)
                {
                    // Convert.ToString turns a DBNull image name into an empty string, which the
                    // next check then treats as no image.
                    string FilePath = Convert.ToString(dtPic.Rows[i]["ImageName"]);

                    // An empty name, or one in which the no-image name appears after position 0,
                    // is replaced by the no-image path.
                    if (FilePath.Length == 0 || FilePath.IndexOf(PathService.NoImageName()) > 0)
                        FilePath = PathService.NoImagePath();

                    // A path that is not rooted is treated as relative and placed under the
                    // image root.
                    if (!System.IO.Path.IsPathRooted(FilePath))
                        FilePath = PathService.ImageRoot() + FilePath;

                    // Only a path that is not blank is stored.
                    if (FilePath != "" && FilePath.Trim().Length > 0)
                    {
                        // The slot comes from the row's position in the table, not from any value
                        // in the row.
                        switch (i)
                        {
                            case 0:
                                SetImageBreakFast(col, FilePath);
                                break;
                            case 1:
                                SetImageLunch(col, FilePath);
                                break;
                            case 2:
                                SetImageDinner(col, FilePath);
                                break;
                            case 3:
                                SetImageSnacks(col, FilePath);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the day's breakfast image as a path relative to the image root, reversing the
        /// prefix that LoadPictures adds. For example, ImageRoot() followed by "a.jpg" comes back
        /// as "a.jpg".
        /// </summary>
        public string GetImageBreakFast(int col)
        {
            // Replace removes every occurrence of the root, wherever it appears, before trimming.
            string FilePath = imageBreakFast[col].Replace(PathService.ImageRoot(), "").Trim();
            // An empty result is reported as the no-image name rather than an empty string.
            if (FilePath.Length == 0)
                return PathService.NoImageName();
            else
                return FilePath;
        }

        /// <summary>
        /// Stores the breakfast path for the day. A null path is ignored and the previous path
        /// stays.
        /// </summary>
        public void SetImageBreakFast(int col, string FilePath)
        {
            if (FilePath != null)
                imageBreakFast[col] = FilePath;
        }

        /// <summary>
        /// Returns the day's lunch image relative to the image root, or the no-image name when
        /// nothing is left after stripping and trimming.
        /// </summary>
        public string GetImageLunch(int col)
        {
            string FilePath = imageLunch[col].Replace(PathService.ImageRoot(), "").Trim();
            if (FilePath.Length == 0)
                return PathService.NoImageName();
            else
                return FilePath;
        }

        /// <summary>
        /// Stores the lunch path for the day. A null path is ignored.
        /// </summary>
        public void SetImageLunch(int col, string FilePath)
        {
            if (FilePath != null)
                imageLunch[col] = FilePath;
        }

        /// <summary>
        /// Returns the day's dinner image relative to the image root, or the no-image name when
        /// nothing is left after stripping and trimming.
        /// </summary>
        public string GetImageDinner(int col)
        {
            string FilePath = imageDinner[col].Replace(PathService.ImageRoot(), "").Trim();
            if (FilePath.Length == 0)
                return PathService.NoImageName();
            else
                return FilePath;
        }

        /// <summary>
        /// Stores the dinner path for the day. A null path is ignored.
        /// </summary>
        public void SetImageDinner(int col, string FilePath)
        {
            if (FilePath != null)
                imageDinner[col] = FilePath;
        }

        /// <summary>
        /// Returns the day's snacks image relative to the image root, or the no-image name when
        /// nothing is left after stripping and trimming.
        /// </summary>
        public string GetImageSnacks(int col)
        {
            string FilePath = imageSnacks[col].Replace(PathService.ImageRoot(), "").Trim();
            if (FilePath.Length == 0)
                return PathService.NoImageName();
            else
                return FilePath;
        }

        /// <summary>
        /// Stores the snacks path for the day. A null path is ignored.
        /// </summary>
        public void SetImageSnacks(int col, string FilePath)
        {
            if (FilePath != null)
                imageSnacks[col] = FilePath;
        }
    }
}
