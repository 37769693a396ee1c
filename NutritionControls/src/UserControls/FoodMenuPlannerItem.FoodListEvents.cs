/*
 * Decides, cell by cell, whether the food list grid of a menu planner item may be edited, and
 * fills its combo lists for standard quantity, standard unit and the parenthesis group markers. A
 * click on a row also stores the selected food id in FoodMenuPlannerItemService, rebuilds
 * grdFoodNutrient for that row and recomputes the meal totals in grdMealNutrient. A double-click
 * turns the consumed quantity into a per-person amount adjusted by scrappage rate and raises
 * GridItemMenuSelected. Editing a meal nutrient cell recomputes row 3 of that column from rows 1
 * and 2 and raises Change. SetQuantityDetails fills the shared qtyVal table, which the click
 * handler reads right after it to build the unit list for column 8.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NutritionControls.UserControlClasses;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Enums;
using C1.Win.C1FlexGrid;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerItem : UserControl
    {
        #region Event Handler

        /// <summary>
        /// The column blocks run one after another against the current Col, so a block that moves
        /// Col changes which later blocks run. For example, an empty row clicked in column 2 is
        /// moved to column 6, and the quantity block then runs in the same click.
        /// </summary>
        private void grdFoodList_Click(object sender, EventArgs e)
        {
            // Row 0 is treated as the header, so row 1 is the first food row, and its Parenthesis
            // cell is locked here before any other rule runs.
            if (grdFoodList.Row == 1 && grdFoodList.Cols[grdFoodList.Col].Name == "Parenthesis")
            {
                grdFoodList.Rows[1].AllowEditing = false;
                return;
            }
            if (grdFoodList.Row > 0)
            {
                // Only an empty row left of the quantity column raises GridRowClicked, and only
                // when a handler is attached. Focus then moves to column 6.
                if (grdFoodList.Col < 6)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodName"] == null || grdFoodList[grdFoodList.Row, "FoodName"].ToString().Trim().Length == 0)
                    {
                        if (GridRowClicked != null)
                        {
                            GridRowClicked();
                            grdFoodList.Cols["QuantityConsumed"].Style = grdFoodList.Styles["AlignRight"];
                            grdFoodList.Col = 6;
                        }
                    }
                }

                // Column 9 holds the bracket marker. A row that closes a group, or that itself
                // carries a group name, stays locked. An unnamed row stays locked unless
                // IsGroupNameExist is true; in that case a row that opens a group is still locked,
                // and any other row is offered only the end marker. A null GroupName unlocks the
                // row and lets SetParanthesis build the choices.
                if (grdFoodList.Col == 9 && grdFoodList.Row > 0)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodName"] != null && grdFoodList[grdFoodList.Row, "FoodName"].ToString().Trim().Length > 0)
                    {
                        if (grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() == paranthesisEnd)
                        {
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                        }
                        else
                        {
                            if (grdFoodList[grdFoodList.Row, "GroupName"] != null)
                            {
                                if (grdFoodList[grdFoodList.Row, "GroupName"].ToString().Trim().Length > 0)
                                {
                                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                                }
                                else
                                {
                                    if (IsGroupNameExist())
                                    {
                                        if (grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() == paranthesisStart)
                                        {
                                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                                        }
                                        else
                                        {
                                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                            grdFoodList.Cols["Parenthesis"].ComboList = paranthesisEnd;
                                        }
                                    }
                                    else
                                    {
                                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                                    }
                                }
                            }
                            else
                            {
                                grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                SetParanthesis();
                            }
                        }
                    }
                    // Walks upward from the clicked row to row 1, looking for any non-blank
                    // GroupName above. If none is found, no group can be open, so the marker is
                    // cleared. Example: rows 1 to 3 all have blank group names, so clicking row 3
                    // leaves blGroupName false and sets Parenthesis to "".
                    bool blGroupName = false;
                    for (int i = grdFoodList.Row; i >= 1; i--)
                    {
                        if (grdFoodList.GetData(i, "GroupName") != null)
                        {
                            if (grdFoodList.GetData(i, "GroupName").ToString().Trim().Length > 0)
                            {
                                blGroupName = true;
                                break;
                            }
                        }
                    }

                    if (!blGroupName)
                    {
                        grdFoodList.SetData(grdFoodList.Row, "Parenthesis", "");
                    }
                }

                // Column 6 is the consumed quantity and needs a food number on the row. Every 'g'
                // is replaced by a space and the result is trimmed, so "120g" becomes "120" before
                // the editor opens. Without a food number the quantity is cleared and the row is
                // locked.
                if (grdFoodList.Col == 6)
                {
                    Boolean bValue = true;
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                    {
                        bValue = false;
                    }
                    else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                    {
                        bValue = false;
                    }

                    if (bValue)
                    {
                        string strQty = grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed").ToString();
                        if (grdFoodList.GetData(grdFoodList.Row, "QuantityConsumed").ToString().IndexOf('g') > -1)
                            strQty = strQty.Replace('g', ' ');
                        grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", strQty.Trim());
                        grdFoodList.StartEditing(grdFoodList.Row, 6);
                    }
                    else
                    {
                        grdFoodList.SetData(grdFoodList.Row, "QuantityConsumed", null);
                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                    }
                }

                // Columns 7 and 8 are handled only when NMService.isSunitDsp is set and column 1
                // of the row holds data. SetQuantityDetails runs first so that qtyVal belongs to
                // this row's food before column 8 reads it.
                if (grdFoodList.Col == 7 || grdFoodList.Col == 8 )
                {
                    if (NMService.isSunitDsp && grdFoodList.GetData(grdFoodList.Row, 1) != null)
                    {
                        SetQuantityDetails();
                        grdFoodList.Cols[7].AllowEditing = true;
                        grdFoodList.Cols[8].AllowEditing = true;
                        if (grdFoodList.Col == 8)
                        {
                            String strSelVal = "";
                            String strStringVal = "";
                            if (qtyVal != null && grdFoodList.GetData(grdFoodList.Row, 7) != null)
                            {
                                strSelVal = grdFoodList.GetData(grdFoodList.Row, 7).ToString();
                                // Gathers the DisplayUnit of each qtyVal row whose PerUnit matches
                                // the chosen standard quantity in column 7, each followed by " |".
                                // Example: two rows with PerUnit "1" and units "cup" and "piece"
                                // give "cup |piece |".
                                foreach (DataRow dr in qtyVal.Rows)
                                {
                                    if (dr["PerUnit"].ToString().Trim() == strSelVal.Trim())
                                    {
                                        strStringVal = strStringVal + dr["DisplayUnit"].ToString() + " |";
                                    }
                                }

                                grdFoodList.Cols[8].ComboList = strStringVal;
                            }
                        }
                    }
                }
                // Column 10 is edited only on a row that has a food name. After the next-row
                // checks below pass, the editor is started and SetParanthesis then sets the marker
                // choices.
                if (grdFoodList.Col == 10)
                {
                    if (grdFoodList[grdFoodList.Row,"FoodName"] != null && grdFoodList[grdFoodList.Row, "FoodName"].ToString().Trim().Length > 0)
                    {
                        // This reads the next row, so the last row stays locked. A bracket can
                        // only be opened when a non-empty food follows
                        // and that food does not already start a group.
                        if (grdFoodList.Row + 1 >= grdFoodList.Rows.Count ||
                            grdFoodList[grdFoodList.Row + 1, "FoodName"].ToString().Trim().Length == 0 ||
                            grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() == paranthesisEnd ||
                            grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() == paranthesisCont)
                        {
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                        }
                        else if (grdFoodList[grdFoodList.Row + 1, "Parenthesis"].ToString() == paranthesisStart)
                        {
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                        }
                        else if (grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() != paranthesisCont && grdFoodList[grdFoodList.Row, "Parenthesis"].ToString() != paranthesisEnd)
                        {
                            grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                            grdFoodList.StartEditing(grdFoodList.Row, 10);
                            SetParanthesis();
                        }
                    }
                }
                // Stores the row's FoodId in the service when it is non-blank. The block that
                // follows overwrites it with an id looked up from FoodNumber whenever that cell is
                // filled, so FoodNumber takes precedence.
                if (grdFoodList[grdFoodList.Row, "FoodId"] != null)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodId"].ToString().Trim().Length > 0)
                    {
                        FoodMenuPlannerItemService.FoodId = Convert.ToInt32(grdFoodList[grdFoodList.Row, "FoodId"].ToString());
                    }
                }
            }
            // This test also passes for row 0, so the nutrient panels are refreshed even when the
            // header row is current.
            if (grdFoodList.Row > -1)
            {
                if (grdFoodList[grdFoodList.Row, "FoodNumber"] != null)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodNumber"].ToString().Trim().Length > 0)
                    {
                        FoodMenuPlannerItemService.FoodId = FoodIngredientManager.GetFoodId(grdFoodList[grdFoodList.Row, "FoodNumber"].ToString());
                    }
                }
                // The width is read before the grid is rebound. Item gets 63% of it and Sum 38%,
                // using integer math; a width of 200 gives 126 and 76.
                int width = grdFoodNutrient.Width;
                // GetSum with a row index builds the nutrient table for that one row. GetTotalSum
                // afterwards writes the totals for the whole list into grdMealNutrient.
                grdFoodNutrient.DataSource = FoodMenuPlannerItemService.GetSum((DataTable)grdFoodList.DataSource, "QuantityConsumed", grdFoodList.Row);
                grdFoodNutrient.Cols["Item"].Width = width * 63 / 100;
                grdFoodNutrient.Cols["Sum"].Width = width * 38 / 100;
                AdjustRowWidth();
                GetTotalSum();
            }
        }
        
        /// <summary>
        /// For columns 7, 8 and 9 the grid editor is not cast to a TextBox, and the settings fall
        /// on a detached TextBox instead. Column 6 is limited to 10 characters and column 10 to 20.
        /// </summary>
        private void grdFoodList_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox txt = new TextBox();

            if (e.Col != 9 && e.Col != 7 && e.Col != 8)
            {
                txt = (TextBox)grdFoodList.Editor;
            }

            if (e.Col == 6)
            {
                txt.MaxLength = 10;
                if (!NMService.IsNumeric(txt.Text))
                {
                    return;
                }
            }

            if (e.Col == 10)
            {
                txt.MaxLength = 20;
                if (grdFoodList[e.Row, 9] != null)
                {
                    if (grdFoodList[e.Row, 9].ToString() == paranthesisEnd)
                    {
                        return;
                    }

                    if (grdFoodList[e.Row, 9].ToString() == paranthesisCont)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current cell value into the editor and limits columns 1 to 5 to six
        /// characters.
        /// </summary>
        private void grdMealNutrient_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox txt = new TextBox();
            txt = (TextBox)grdMealNutrient.Editor;
            if (grdMealNutrient.GetData(e.Row, e.Col) != null)
            {
                txt.Text = grdMealNutrient.GetData(e.Row, e.Col).ToString();
            }

            if (e.Col == 1 || e.Col == 2 || e.Col == 3 || e.Col == 4 || e.Col == 5)
            {
                txt.MaxLength = 6;
            }
        }

        /// <summary>
        /// Locks the current row first, then gathers food number, id, name and quantity. Blank
        /// cells send 0, "" and 0 to GridItemMenuSelected.
        /// </summary>
        private void grdFoodList_DoubleClick(object sender, EventArgs e)
        {
            grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
            if (GridItemMenuSelected != null && grdFoodList.Row > 0)
            {
                int iFoodID = 0;
                string strFoodNo = "", strFoodName = "";
                double dblQtyConsumed = 0;
                if (grdFoodList[grdFoodList.Row, "FoodID"].ToString().Trim().Length > 0)
                {
                    iFoodID = int.Parse(grdFoodList[grdFoodList.Row, "FoodID"].ToString().Trim());
                }

                if (grdFoodList[grdFoodList.Row, "FoodNumber"] != null)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodNumber"].ToString().Trim().Length > 0)
                    {
                        strFoodNo = grdFoodList[grdFoodList.Row, "FoodNumber"].ToString();
                    }
                }

                if (grdFoodList[grdFoodList.Row, "FoodName"].ToString().Trim().Length > 0)
                {
                    strFoodName = grdFoodList[grdFoodList.Row, "FoodName"].ToString();
                    // With the FIVE_COLORS_SELECT option on, a leading "◆" is removed from the
                    // name that is passed on.
                    if (OptionService.blOption[Convert.ToInt32(OptionType.FIVE_COLORS_SELECT)] && (strFoodName.Substring(0,1) == "◆"))
                        strFoodName = strFoodName.Substring(1);
                }

                if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] != null)
                {
                    if (grdFoodList[grdFoodList.Row, "QuantityConsumed"].ToString().Trim().Length > 0)
                    {
                        double dblRetu = 0;
                        double dblCalc = 0;
                        Double Ret = 1;
                        char charactr = ' ';
                        // Every 'g' in the quantity becomes a space before conversion, so "300g"
                        // parses as 300.
                        dblQtyConsumed = Convert.ToDouble(grdFoodList[grdFoodList.Row, "QuantityConsumed"].ToString().Replace('g', charactr));
                        // A quantity entered for several persons is split per person; for example,
                        // 300 for 3 persons becomes 100.
                        if (noOfPersons > 1)
                        {
                            dblQtyConsumed = dblQtyConsumed / noOfPersons;
                        }
                        // GetScrappageRate fills dblCalc and dblRetu for the food number. RetuCalc
                        // combines them with scrapageRate and weightChangeRate into a factor Ret,
                        // which multiplies the per-person quantity.
                        FoodIngredientManager.GetScrappageRate(ref dblCalc, ref dblRetu, strFoodNo);
                        Ret = CalcService.RetuCalc(scrapageRate, weightChangeRate, dblCalc, dblRetu);
                        dblQtyConsumed = dblQtyConsumed * Ret;
                    }
                }

                GridItemMenuSelected(strFoodNo, dblQtyConsumed, iFoodID, strFoodName);
            }
        }

        /// <summary>
        /// Clears the minor division text, stores the selected major division as an integer in
        /// majorDivSelVal, and raises Change(true) only when SelectedText is non-blank.
        /// </summary>
        private void cboMajorDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboMinorDivision.Text = "";
            if (cboMajorDivision.SelectedValue != null)
            {
                majorDivSelVal = Convert.ToInt32(cboMajorDivision.SelectedValue.ToString());
                if (cboMajorDivision.SelectedText != null && cboMajorDivision.SelectedText.ToString().Trim().Length > 0)
                {
                    Change(true);
                }
            }
        }

        private void picMenuImage_Click(object sender, EventArgs e)
        {
            // Raises PictureClicked only when a handler is attached.
            if (PictureClicked != null)
            {
                PictureClicked();
            }
        }

        /// <summary>
        /// Column 0 is skipped. For any other column, the values in rows 2 and 1 are read, with
        /// blank cells counted as 0. They go to ProcessGridTotals, and the result is written to row
        /// 3 of the same column. The column used is grdMealNutrient.Col, not e.Col.
        /// </summary>
        private void grdMealNutrient_AfterEdit(object sender, RowColEventArgs e)
        {
            if(grdMealNutrient.Col == 0)
            {
                return;
            }
            double cm1tl = 0;
            double tex = 0;
            if (grdMealNutrient.GetData(2, grdMealNutrient.Col) != null)
            {
                if (grdMealNutrient.GetData(2, grdMealNutrient.Col).ToString().Trim().Length > 0)
                {
                    cm1tl = Convert.ToDouble(grdMealNutrient.GetData(2, grdMealNutrient.Col).ToString().Trim());
                }
            }

            if (grdMealNutrient.GetData(1, grdMealNutrient.Col) != null)
            {
                if (grdMealNutrient.GetData(1, grdMealNutrient.Col).ToString().Trim().Length > 0)
                {
                    tex = Convert.ToDouble(grdMealNutrient.GetData(1, grdMealNutrient.Col).ToString().Trim());
                }
            }
            double dblRetu = FoodMenuPlannerItemService.ProcessGridTotals(cm1tl, tex);
            grdMealNutrient.SetData(3,grdMealNutrient.Col, dblRetu);
            // Change(true) marks the planner item as modified after the recomputed total is
            // written.
            if (Change != null)
            {
                Change(true);
            }

        }

        #endregion Event Handler

        #region Method
        
        /// <summary>
        /// This GetSum overload takes the meal nutrient grid itself as its target, so the totals
        /// for every food row are written straight into grdMealNutrient.
        /// </summary>
        private void GetTotalSum()
        {
            FoodMenuPlannerItemService.GetSum((DataTable)grdFoodList.DataSource, "QuantityConsumed", grdMealNutrient);
        }
        
        /// <summary>
        /// Sets every row of grdFoodNutrient to a height of 15 and right-aligns column 1, the sum
        /// column after rebinding.
        /// </summary>
        private void AdjustRowWidth()
        {
            foreach (Row r in grdFoodNutrient.Rows)
            {
                r.Height = 15;
            }
            grdFoodNutrient.Cols[1].Style = grdFoodNutrient.Styles["AlignRight"];
        }

        /// <summary>
        /// Acts only when the current column is StandardQty or StandardUnit. It reloads qtyVal for
        /// the row's food number, which defaults to "0" when the cell is blank, and builds the
        /// StandardQty combo from the PerUnit values.
        /// </summary>
        private void SetQuantityDetails()
        {
            string strFoodNo = "0";
            if (grdFoodList.Row > 0)
            {
                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length > 0)
                    {
                        strFoodNo = grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString();
                    }
                }

                // When the current column is neither StandardQty nor StandardUnit, nothing is
                // changed, and qtyVal keeps whatever an earlier call left in it.
                if (grdFoodList.Cols[grdFoodList.Col].Name == "StandardQty" || grdFoodList.Cols[grdFoodList.Col].Name == "StandardUnit")
                {
                    Boolean bValue = true;
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                    {
                        bValue = false;
                    }
                    else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                    {
                        bValue = false;
                    }

                    if (bValue)
                    {
                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                        // A food number of "-1" skips the lookup, so qtyVal and both combo lists
                        // keep their earlier contents.
                        if (strFoodNo != "-1")
                        {
                            string strComboValue = "|";
                            qtyVal = FoodStandardUnitManager.GetList(strFoodNo);
                            if (qtyVal.Rows.Count > 0)
                            {
                                foreach (DataRow dr in qtyVal.Rows)
                                {
                                    // Looks for "|value|" inside the list being built, so each
                                    // PerUnit appears only once. Example: PerUnit values 1, 1, 2
                                    // give "|1|2|".
                                    if (strComboValue.IndexOf("|" + dr["PerUnit"].ToString().Trim() + "|") < 0)
                                    {
                                        strComboValue = strComboValue + dr["PerUnit"].ToString() + "|";
                                    }
                                }
                                grdFoodList.Cols["StandardQty"].ComboList = strComboValue;

                                // A blank or null StandardQty is set to the first PerUnit in
                                // qtyVal, so the unit list built by the click handler has a value
                                // to match against.
                                if (grdFoodList.GetData(grdFoodList.Row, "StandardQty") != null)
                                {
                                    if (grdFoodList.GetData(grdFoodList.Row, "StandardQty").ToString().Trim().Length == 0)
                                    {
                                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", qtyVal.Rows[0]["PerUnit"].ToString());
                                    }
                                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                                }
                                else
                                {
                                    grdFoodList.SetData(grdFoodList.Row, "StandardQty", qtyVal.Rows[0]["PerUnit"].ToString());
                                }
                                // Returns once the combo is filled, so the clearing branches below
                                // run only when the food has no standard units.
                                return;
                            }
                            else
                            {
                                // With no standard units for the food, both cells and both combo
                                // lists are emptied so no values from the previous food remain.
                                grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                                grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                                grdFoodList.Cols["StandardQty"].ComboList = "";
                                grdFoodList.Cols["StandardUnit"].ComboList = "";
                            }
                        }
                    }
                    else
                    {
                        // A row without a food number gets the same clearing, which leaves the
                        // quantity and unit columns blank.
                        grdFoodList.SetData(grdFoodList.Row, "StandardQty", "");
                        grdFoodList.SetData(grdFoodList.Row, "StandardUnit", "");
                        grdFoodList.Cols["StandardQty"].ComboList = "";
                        grdFoodList.Cols["StandardUnit"].ComboList = "";
                    }
                }
            }
        }

        #endregion Method
    }
}
