/*
 * Decides, each time the cursor enters a cell of grdFoodList, whether that row may be edited, and
 * fetches nutrient data for the row. It stops early on fixed cells, when the selected grdMenuList
 * row has no value in its first column, or when the food grid has fewer than five columns.
 * Otherwise, a row with a non-null current cell that is not the star row gets null defaults filled
 * in and GetSingleItemNutrient is called. The Parenthesis and GroupName columns then set row-level
 * AllowEditing from the values in Row - 1 and Row + 1. Last, rows whose FoodNumber is the star
 * marker or reads as empty are locked whichever column was entered.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.UserControlClasses;
using NutritionControls;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// Menu Planner day row user control class.
    /// </summary>
    public partial class FoodMenuPlannerDay : UserControl
    {       
        /// <summary>
        /// Enter on food menu planner control.
        /// </summary>
        private void grdFoodList_EnterCell(object sender, EventArgs e)
        {
            // Header rows and columns are skipped, so every Row and Col used below points at a
            // data cell.
            if (grdFoodList.Row < grdFoodList.Rows.Fixed || grdFoodList.Col < grdFoodList.Cols.Fixed)
            {
                return;
            }

            // Null and empty string both stop here, so food rows are neither filled in nor
            // unlocked unless a menu row with a first-column value is selected.
            if (grdMenuList.Rows[grdMenuList.Row][0] == null)
            {
                return;
            }

            if (grdMenuList.Rows[grdMenuList.Row][0].ToString() == "")
            {
                return;
            }
            
            // With fewer than five columns nothing further happens, so the named-column lookups
            // below only run on a grid with at least five columns.
            if (grdFoodList.Cols.Count < 5)
            {
                return;
            }
            
            // A null FoodNumber converts to "", which passes the star test, so a row with a filled
            // current cell but no FoodNumber still enters this block.
            if (grdFoodList.Rows[grdFoodList.Row][grdFoodList.Col] != null && 
               Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
            {
                // Nulls become 0 and "" before GetSingleItemNutrient runs, so that call always
                // finds a value in both cells; a FoodNumber of 0 later reads as "0", not "", and
                // is not locked by the final empty check.
                if (grdFoodList[grdFoodList.Row, "FoodNumber"] == null)
                {
                    grdFoodList[grdFoodList.Row, "FoodNumber"] = 0;
                }

                if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] == null)
                {
                    grdFoodList[grdFoodList.Row, "QuantityConsumed"] = "";
                }

                GetSingleItemNutrient();
            } 
            
            // In the Parenthesis column the row starts locked and is unlocked only if every check
            // below passes.
            if (grdFoodList.Cols[grdFoodList.Col].Name == "Parenthesis")
            {
                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;

                // The row qualifies only if FoodNumber is neither null nor blank after trimming.
                bool blnIsValidFoodRow = true;

                //Check to see if this is first row to do paranthesis.
                if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") == null)
                {
                    blnIsValidFoodRow = false;
                }
                else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length == 0)
                {
                    blnIsValidFoodRow = false;
                }

                if (blnIsValidFoodRow)
                {
                    // When IsGroupNameExist is false the row stays locked; when true, a row
                    // already holding paranthesisStart is refused and any other value, including
                    // empty, is accepted.
                    if (IsGroupNameExist())
                    {
                        // An empty Parenthesis cell reads as an empty string here.
                        if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, "Parenthesis")).Trim() == FoodMenuPlannerItem.paranthesisStart)
                        {
                            blnIsValidFoodRow = false;
                        }
                        else
                        {
                            blnIsValidFoodRow = true; //this is the row where you can apply paranthesis.
                        }

                        //There shouldn't be any row following this paranthesis row.
                        if (grdFoodList.GetData(grdFoodList.Row + 1, "GroupName") != null && grdFoodList.GetData(grdFoodList.Row + 1, "GroupName").ToString().Trim().Length != 0)
                        {
                            // A non-blank GroupName on the next row cancels the unlock even if the
                            // current row passed the earlier checks.
                            blnIsValidFoodRow = false;
                        }
                    }
                    else
                    {
                        blnIsValidFoodRow = false;
                    }
                }

                //If this is the row to select paranthesis
                if (blnIsValidFoodRow)
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                    // ComboList is a column property, so this single choice applies to every row
                    // of the Parenthesis column, not only the row being unlocked.
                    grdFoodList.Cols["Parenthesis"].ComboList = FoodMenuPlannerItem.paranthesisEnd;
                }
            }

            // In the GroupName column the row starts invalid, and it stays locked unless one of
            // the branches below sets it to true.
            if (grdFoodList.Cols[grdFoodList.Col].Name == "GroupName")
            {
                bool blnIsValidFoodRow = false;
                bool blnIsEndRow = false;

                //Check to see if this is last row of paranthesis then shouldn't get access.
                if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null)
                {
                    // Parenthesis is compared without trimming, so only an exact paranthesisCont
                    // or paranthesisEnd marks an end row, which is locked at the else further
                    // down.
                    if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisCont ||
                        grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                    {
                        blnIsEndRow = true;
                    }
                    else
                    {
                        blnIsEndRow = false;
                    }
                }

                //If this is not first row of the paranthesis then user shouldn't get access.
                if (!blnIsEndRow)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber") != null)
                    {
                        // A star row is never editable in GroupName.
                        if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString() == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                        {
                            blnIsValidFoodRow = false;
                        }
                        else if (grdFoodList.GetData(grdFoodList.Row, "FoodNumber").ToString().Trim().Length > 0)
                        {
                            // An empty FoodNumber on Row - 1 reads as an empty string here.
                            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "FoodNumber")) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                // After a star row the current row is editable only if the next
                                // row has a non-blank FoodNumber and a blank GroupName. Example:
                                // Row + 1 FoodNumber "12" with GroupName "" gives true.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") == null)
                                {
                                    blnIsValidFoodRow = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length == 0)
                                {
                                    blnIsValidFoodRow = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length > 0)
                                {
                                    blnIsValidFoodRow = true;

                                    //No more item should follow this blank row.
                                    if (grdFoodList.GetData(grdFoodList.Row + 1, "GroupName") != null && grdFoodList.GetData(grdFoodList.Row + 1, "GroupName").ToString().Trim().Length != 0)
                                    {
                                        blnIsValidFoodRow = false;
                                    }
                                }
                            }
                            else if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "FoodNumber")) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                            {
                                // A next row with a null or blank FoodNumber locks the row, and
                                // the chain stops there.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") == null)
                                {
                                    blnIsValidFoodRow = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length == 0)
                                {
                                    blnIsValidFoodRow = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row - 1, "GroupName") == null)
                                {
                                    // Once Row + 1 has a FoodNumber, the previous row's GroupName
                                    // decides: null unlocks, non-blank locks, and only a blank,
                                    // non-null value goes on to the Parenthesis test.
                                    blnIsValidFoodRow = true;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row - 1, "GroupName").ToString().Trim().Length > 0)
                                {
                                    blnIsValidFoodRow = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis") != null && grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString().Trim().Length > 0)
                                {
                                    // Only paranthesisStart unlocks here; cont and end lock the
                                    // row.
                                    if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisCont)
                                    {
                                        blnIsValidFoodRow = false;
                                    }
                                    else if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisEnd)
                                    {
                                        blnIsValidFoodRow = false;
                                    }
                                    else if (grdFoodList.GetData(grdFoodList.Row, "Parenthesis").ToString() == FoodMenuPlannerItem.paranthesisStart)
                                    {
                                        blnIsValidFoodRow = true;
                                    }                                       
                                }

                                //Ensure there is a blank row after this to do breaks in it.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber") != null && grdFoodList.GetData(grdFoodList.Row + 1, "FoodNumber").ToString().Trim().Length > 0)
                                {
                                    // This runs whenever Row + 1 has a non-blank FoodNumber and
                                    // overrides the chain above: Convert.ToString turns a null
                                    // into "", so the result is true exactly when Row - 1
                                    // GroupName is null or blank. Example: Row - 1 GroupName ""
                                    // and Row + 1 FoodNumber "7" gives true.
                                    blnIsValidFoodRow = Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, "GroupName")).Trim().Length == 0;

                                    //No more item should follow this blank row.
                                    if (grdFoodList.GetData(grdFoodList.Row + 1, "GroupName") != null && grdFoodList.GetData(grdFoodList.Row + 1, "GroupName").ToString().Trim().Length != 0)
                                    {
                                        // A non-blank GroupName on the next row still locks the
                                        // current row, as in the star branch.
                                        blnIsValidFoodRow = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    blnIsValidFoodRow = false;
                }

                // The flag is applied in both directions, so moving between rows sets editing on
                // or off each time.
                if (blnIsValidFoodRow)
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                }
                else
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                }
            }

            // These last checks run after both column branches and override them, so a star row is
            // locked in every column.
            if (Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) == FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
            {
                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
            }

            // Convert.ToString turns null into "", so a row with no FoodNumber is locked as well.
            if (Convert.ToString(grdFoodList[grdFoodList.Row, "FoodNumber"]) == "")
            {
                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
            }
        }      
    }
}
