/*
 * Handles a click on the meal planner's food-list grid. It first decides, from the clicked column
 * and the neighbouring rows, whether the cell may be edited and what its drop-down offers, then
 * fills the nutrient grids for the clicked row. A row whose number cell holds oneItemMenuNameStar
 * heads a one-item menu, and the unbroken run of rows with food numbers below it are that menu's
 * ingredients; a blank number ends the run. The field nowItemMenuID remembers the grdMenuList row
 * whose ingredients were last loaded, so the full ingredient list and GridItemMasterItemSelected
 * are produced only after that selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.Classes;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;
using System.Data;
namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerMeal : UserControl
    {
        /// <summary>
        /// The early returns at the top skip the column checks, CheckRows and the nutrient display
        /// entirely; every other click runs all the column branches that match, then CheckRows,
        /// then the display part.
        /// </summary>
        private void grdFoodList_Click(object sender, EventArgs e)
        {
            // A bracket cell that already holds the start mark cannot be changed: its row is
            // locked and the handler leaves before any deselecting, menu check or display.
            if (grdFoodList.Col == grdParethisis && grdFoodList.GetData(grdFoodList.Row, grdParethisis) != null && grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString().Trim().Length > 0 && grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString().Trim() == paranthStart)
            {
                grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                return;
            }
            // strQuantity is reused for every quantity string parsed in the display part below.
            string strQuantity = "";
            // Row 0 is skipped; the selection of every other row is cleared.
            for (int i = 1; i < grdFoodList.Rows.Count; i++)
            {
                grdFoodList.Rows[i].Selected = false;
            }
            // Row 1 of grdMenuList is read as the first menu entry; with a null or empty name
            // there, message I2047 is shown and nothing else runs.
            if (grdMenuList.GetData(1, "Name") == null)
            {
                DisplayMessage.ShowDialogMessage(0, "I2047", MessageType.Message);
                return;
            }
            if (grdMenuList.GetData(1, "Name").ToString() == "")
            {
                DisplayMessage.ShowDialogMessage(0, "I2047", MessageType.Message);
                return;
            }
            //食品コードをダブルクリックしたらマスター呼出し
            if (grdFoodList.Col == grdNumber || grdFoodList.Col == grdName)
            {
                // The master is called up only for a row with a blank food number directly below a
                // row that has one, the first empty slot after a block; clicking a filled code or
                // name does nothing here, and the event fires only when a handler is attached.
                if (grdFoodList.GetData(grdFoodList.Row - 1, grdNumber) != null && grdFoodList.GetData(grdFoodList.Row - 1, grdNumber).ToString().Trim().Length > 0)
                {
                    if(grdFoodList.GetData(grdFoodList.Row, grdNumber) == null || grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length==0)
                        if (GridItemMasterClicked != null)
                            GridItemMasterClicked();
                }
            }
            if (grdFoodList.Col == grdstandardqty1 || grdFoodList.Col == grdstandardqty)
            {
                // The two standard-unit columns are handled only while NMService.isSunitDsp is
                // set; otherwise clicking them changes nothing here.
                if (NMService.isSunitDsp)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null)
                    {
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() == oneItemMenuNameStar)
                        {
                            // AllowEditing is set on the whole column, not the row, so a header
                            // click locks both unit columns for every row until an ingredient's
                            // unit cell is clicked again.
                            grdFoodList.Cols[grdstandardqty].AllowEditing = false;
                            grdFoodList.Cols[grdstandardqty1].AllowEditing = false;
                        }
                        else
                        {
                            if (grdFoodList.Col == grdstandardqty)
                            {
                                // Clicking grdstandardqty defers to SetQuantityDetails; clicking
                                // grdstandardqty1 reloads qtyVal with the unit table for this
                                // row's food number, which the combo list below is built from in
                                // the same click.
                                this.SetQuantityDetails();
                            }
                            else
                            {
                                qtyVal = FoodStandardUnitManager.GetList(Convert.ToString(grdFoodList[grdFoodList.Row, grdNumber]));
                            }
                            grdFoodList.Cols[grdstandardqty].AllowEditing = true;
                            grdFoodList.Cols[grdstandardqty1].AllowEditing = true;
                            if (grdFoodList.Col == grdstandardqty1 )
                            {
                                String qty = "";
                                String comboValue = "";
                                // The combo list offers each DisplayUnit whose trimmed PerUnit
                                // equals the trimmed quantity in grdstandardqty, each followed by
                                // " |"; e.g. with quantity 10 and matching units A and B it
                                // becomes "A |B |", and with no match it is empty. With no table
                                // or quantity the previous list is kept.
                                if (qtyVal != null && grdFoodList.GetData(grdFoodList.Row, grdstandardqty) != null)
                                {
                                    qty = grdFoodList.GetData(grdFoodList.Row, grdstandardqty).ToString();
                                    foreach (DataRow dr in qtyVal.Rows)
                                    {
                                        if (dr["PerUnit"].ToString().Trim() == qty.Trim())
                                        {
                                            comboValue = comboValue + dr["DisplayUnit"].ToString() + " |";
                                        }
                                    }
                                    grdFoodList.Cols[grdstandardqty1].ComboList = comboValue;

                                }

                            }

                        }

                    }
                }
            }

            if (grdFoodList.Col == grdQuantity)
            {
                // A null food number skips the quantity column handling; a header row is locked.
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() == oneItemMenuNameStar)
                    {
                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                    }
                    else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar && grdFoodList.GetData(grdFoodList.Row, grdName) != null && grdFoodList.GetData(grdFoodList.Row, grdName).ToString().Trim().Length > 0)
                    {
                        // The row itself is made read-only and the quantity editor is then opened
                        // from code; a null or blank quantity is set to 0 first so the editor
                        // opens on a number. A row without a name gets neither step.
                        grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                        if (grdFoodList.GetData(grdFoodList.Row, grdQuantity) == null)
                            grdFoodList.SetData(grdFoodList.Row, grdQuantity, 0);
                        else if (grdFoodList.GetData(grdFoodList.Row, grdQuantity).ToString().Trim().Length == 0)
                            grdFoodList.SetData(grdFoodList.Row, grdQuantity, 0);
                        grdFoodList.StartEditing(grdFoodList.Row, grdQuantity);
                    }
                }
            }
            if (grdFoodList.Col == grdGroup)
            {
                bool bAllowEditing = false;
                bool paranthControl = false;
                // A row whose bracket cell holds the continuation or end mark is already inside a
                // bracket group, so its group cell stays locked.
                if (grdFoodList.GetData(grdFoodList.Row, grdParethisis) != null)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString() == paranthCont || grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString() == paranthEnd)
                    {
                        paranthControl = true;
                    }
                    else
                    {
                        paranthControl = false;
                    }
                }
                if (paranthControl == false)
                {
                    // A null food number leaves bAllowEditing false, so the group cell is locked.
                    if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null) //ingredients
                    {
                        // A header row's group cell is always locked.
                        if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() == oneItemMenuNameStar)// one item menu
                        {
                            bAllowEditing = false;
                        }
                        else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length > 0)
                        {
                            // This reads Row - 1 and treats an empty cell there as no header.
                            // Below a menu header, a group can
                            // start only when the next row is also an ingredient that has no group
                            // yet.
                            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, grdNumber)) == oneItemMenuNameStar)
                            {
                                if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber) == null)
                                    bAllowEditing = false;
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim().Length == 0)
                                    bAllowEditing = false;
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim().Length > 0)
                                {
                                    bAllowEditing = true;
                                    if (grdFoodList.GetData(grdFoodList.Row + 1, grdGroup) != null && grdFoodList.GetData(grdFoodList.Row + 1, grdGroup).ToString().Trim().Length != 0)
                                        bAllowEditing = false;
                                }
                            }
                            else
                            {
                                // When the next row has no food number the cell is locked; when it
                                // has one, the final check below sets the result.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber) == null)
                                {
                                    bAllowEditing = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim().Length == 0)
                                {
                                    bAllowEditing = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row - 1, grdGroup) == null)
                                {
                                    bAllowEditing = true;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row - 1, grdGroup).ToString().Trim().Length > 0)
                                {
                                    bAllowEditing = false;
                                }
                                else if (grdFoodList.GetData(grdFoodList.Row , grdParethisis) != null && grdFoodList.GetData(grdFoodList.Row , grdParethisis).ToString().Trim().Length > 0)
                                {
                                    if (grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString() == paranthCont)
                                    {
                                        bAllowEditing = false;
                                    }
                                    else if (grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString() == paranthEnd)
                                    {
                                        bAllowEditing = false;
                                    }
                                    else if (grdFoodList.GetData(grdFoodList.Row, grdParethisis).ToString() == paranthStart)
                                    {
                                        bAllowEditing = true;
                                    }

                                }
                                // This last check: whenever the next row is a non-empty
                                // ingredient, editing follows whether the row above or that row
                                // already has a group.
                                if (grdFoodList.GetData(grdFoodList.Row + 1, grdNumber) != null && grdFoodList.GetData(grdFoodList.Row + 1, grdNumber).ToString().Trim().Length > 0)
                                {
                                    // Convert.ToString turns a null group above into an empty
                                    // string, so null counts as no group. E.g. blank group above
                                    // and blank group on the next row gives editable; a group on
                                    // the next row locks it.
                                    bAllowEditing = Convert.ToString(grdFoodList.GetData(grdFoodList.Row - 1, grdGroup)).Trim().Length == 0;

                                    if (grdFoodList.GetData(grdFoodList.Row + 1, grdGroup) != null && grdFoodList.GetData(grdFoodList.Row + 1, grdGroup).ToString().Trim().Length != 0)
                                        bAllowEditing = false;
                                }
                            }
                        }
                    }

                }
                else
                {
                    bAllowEditing = false;
                }
                if (bAllowEditing == true)
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                }
                else
                {
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                }
            }
            if (grdFoodList.Col == grdParethisis)
            {

                // The clicked cell here never holds the start mark, since that case returned at
                // the top; only an end mark can be offered.
                bool blnstart = false;
                int intLoopcntEnd = 0;
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null && grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length > 0)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() == oneItemMenuNameStar.Trim())
                    {
                        blnstart = false;
                    }
                    else
                    {
                        // Search upward from the clicked row, stopping before row 0, for the
                        // nearest start mark; that row is taken as the start of the open group.
                        for (int intloopCnt = grdFoodList.Row; intloopCnt >= 1; intloopCnt--)
                        {
                            if (grdFoodList.GetData(intloopCnt, grdParethisis) != null && grdFoodList.GetData(intloopCnt, grdParethisis).ToString() == paranthStart)
                            {
                                intLoopcntEnd = intloopCnt;
                                blnstart = true;
                                break;//start paranthesis is confirmed.
                            }
                        }
                        // A one-item-menu header anywhere from that start to the clicked row
                        // cancels it, so a group cannot close across a header. When no start was
                        // found the loop runs from row 0 but blnstart is already false.
                        for (int intloopCnt = intLoopcntEnd; intloopCnt <= grdFoodList.Row; intloopCnt++)
                        {
                            if (grdFoodList.GetData(intloopCnt, grdNumber) != null && grdFoodList.GetData(intloopCnt, grdNumber).ToString().Trim() == oneItemMenuNameStar.Trim())//one item menu include
                            {
                                blnstart = false;
                            }
                        }
                    }
                }
                // Inside an open group the end mark is the only choice; the combo list belongs to
                // the column, so it is replaced on each click in this column.
                if (blnstart == true)
                {
                    grdFoodList.Cols[grdParethisis].ComboList = paranthEnd;
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = true;
                }
                else
                {
                    // Headers, rows without a food number and rows outside an open group get no
                    // choices and a locked row.
                    grdFoodList.Cols[grdParethisis].ComboList = "";
                    grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
                }
            }

            // CheckRows runs after every click that passed the menu-name check, whatever column
            // was clicked.
            CheckRows();

            // The rest shows nutrients for the clicked row; a null number skips it, and a blank
            // number matches neither branch.
            if (grdFoodList.GetData(grdFoodList.Row, grdNumber) != null)
            {
                List<OneItemMenuMeterialMaster> oneItemMenuMaterial = new List<OneItemMenuMeterialMaster>();
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim() == oneItemMenuNameStar.Trim())//one item menu
                {
                    //master
                    if (nowItemMenuID != grdMenuList.Row)
                    {
                        nowItemMenuID = grdMenuList.Row;

                        // Ingredients are the consecutive rows below the header up to the first
                        // null or blank food number, or the end of the grid.
                        for (int intloopCnt = grdFoodList.Row + 1; intloopCnt < grdFoodList.Rows.Count; intloopCnt++)
                        {
                            if (grdFoodList.GetData(intloopCnt, grdNumber) == null || grdFoodList.GetData(intloopCnt, grdNumber).ToString().Trim().Length == 0)
                            {
                                break;
                            }
                            OneItemMenuMeterialMaster onemimm = new OneItemMenuMeterialMaster();
                            onemimm.FoodNumber = grdFoodList.GetData(intloopCnt, grdNumber).ToString();
                            if (grdFoodList.GetData(intloopCnt, grdQuantity) == null)
                                onemimm.QuantityConsumed = 0;
                            else
                            {
                                // The quantity loses its "g" and, if numeric, becomes a per-person
                                // amount scaled by the scrap factor; a non-numeric value leaves
                                // QuantityConsumed as constructed. E.g. "300g" with noOfPersons 3
                                // gives 100, and a factor of 1.1 makes it 110.
                                strQuantity = NutritionService.Classes.StringService.RemoveChar(grdFoodList.GetData(intloopCnt, grdQuantity).ToString(), "g", "");

                                if (NMService.IsNumeric(strQuantity))
                                {
                                    double dblValue = NMService.ConvertToDouble(strQuantity);
                                    if (this.noOfPersons > 1)
                                    {
                                        dblValue /= this.noOfPersons;
                                    }
                                    double scrapflgmax = 0;
                                    double scrapflgmin = 0;
                                    double standerd = 0;

                                    // GetScrappageRate fills scrapflgmax and scrapflgmin for this
                                    // food; RetuCalc turns them, with scrapFlag and
                                    // weightChangeFlag, into the factor applied to the quantity.
                                    standerd = FoodIngredientManager.GetScrappageRate(ref scrapflgmax, ref scrapflgmin, onemimm.FoodNumber);
                                    standerd = CalcService.RetuCalc(scrapFlag, weightChangeFlag, scrapflgmax, scrapflgmin);

                                    dblValue *= standerd;

                                    onemimm.QuantityConsumed = dblValue;
                                }
                                
                                
                                
                            }
                            oneItemMenuMaterial.Add(onemimm);
                        }
                        
                        // grdItemNutrient is filled for the header row and ClearGrid is called on
                        // grdFoodNutrient, as no single ingredient is chosen. DisplayMenu("Item")
                        // is raised before the list is passed on, and again just after this block.
                        UserControlClasses.FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdItemNutrient, grdFoodList.Row);
                        ClearGrid(grdFoodNutrient, 2);
                        if (GridItemMasterItemSelected != null)
                        {
                            if (DisplayMenu != null)
                                DisplayMenu("Item");
                            GridItemMasterItemSelected(oneItemMenuMaterial);
                        }
                        
                        
                    }
                    // On a header click DisplayMenu("Item") is raised even when nothing was
                    // reloaded.
                    if (DisplayMenu != null)
                    {
                        DisplayMenu("Item");
                    }
                }
                else if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString().Trim().Length > 0)//ingredient data
                {
                    // This sentinel stays in place when no header is found above the clicked row.
                    // The loop from OneItemMenuRowNumber + 1 (int.MaxValue) then never runs, so
                    // its behaviour depends on the header being found.
                    int OneItemMenuRowNumber = int.MaxValue - 1;
                   

                    // Walk upward to this ingredient's header, not checking row 0; a null or blank
                    // number on the way ends the search with the sentinel kept.
                    for (int intloopCnt = grdFoodList.Row; intloopCnt > 0; intloopCnt--)
                    {
                        if (grdFoodList.GetData(intloopCnt, grdNumber) == null || grdFoodList.GetData(intloopCnt, grdNumber).ToString().Trim().Length == 0)
                        {
                            break;
                        }
                        if (grdFoodList.GetData(intloopCnt, grdNumber).ToString() == oneItemMenuNameStar)
                        {
                            OneItemMenuRowNumber = intloopCnt;
                            break;
                        }
                    }

                    // As with header clicks, a changed menu-list row rebuilds the whole block's
                    // list, while an unchanged one refreshes only the clicked ingredient.
                    if (nowItemMenuID != grdMenuList.Row)
                    {
                        nowItemMenuID = grdMenuList.Row;

                        for (int intloopCnt = OneItemMenuRowNumber + 1; intloopCnt < grdFoodList.Rows.Count; intloopCnt++)
                        {
                            if (grdFoodList.GetData(intloopCnt, grdNumber) == null || grdFoodList.GetData(intloopCnt, grdNumber).ToString().Trim().Length == 0)
                            {
                                break;
                            }
                            OneItemMenuMeterialMaster onemimm = new OneItemMenuMeterialMaster();
                            onemimm.FoodNumber = grdFoodList.GetData(intloopCnt, grdNumber).ToString();
                            if (grdFoodList.GetData(intloopCnt, grdQuantity) == null)
                                onemimm.QuantityConsumed = 0;
                            else
                            {
                                // The same per-person and scrap conversion as in the header
                                // branch.
                                strQuantity = NutritionService.Classes.StringService.RemoveChar(grdFoodList.GetData(intloopCnt, grdQuantity).ToString(), "g", "");

                                if (NMService.IsNumeric(strQuantity))
                                {
                                    double dblValue = NMService.ConvertToDouble(strQuantity);
                                    if (this.noOfPersons > 1)
                                    {
                                        dblValue /= this.noOfPersons;
                                    }
                                    double scrapflgmax = 0;
                                    double scrapflgmin = 0;
                                    double standerd = 0;

                                    standerd = FoodIngredientManager.GetScrappageRate(ref scrapflgmax, ref scrapflgmin, onemimm.FoodNumber);
                                    standerd = CalcService.RetuCalc(scrapFlag, weightChangeFlag, scrapflgmax, scrapflgmin);

                                    dblValue *= standerd;

                                    onemimm.QuantityConsumed = dblValue;
                                }
                                
                                
                                
                            }

                            // While the block is rebuilt, the clicked ingredient's own nutrients
                            // are also shown in grdFoodNutrient using ScrapageRate.
                            if (intloopCnt == grdFoodList.Row)
                            {
                                UserControlClasses.FoodMenuPlannerMealService.SetIngredient(grdFoodNutrient, onemimm,ScrapageRate);
                            }

                            oneItemMenuMaterial.Add(onemimm);
                        }
                        
                        // grdItemNutrient is filled from the header row found above, not from the
                        // clicked row.
                        UserControlClasses.FoodMenuPlannerMealService.ShowIngredients(grdFoodList, grdItemNutrient, OneItemMenuRowNumber);


                        if (GridItemMasterItemSelected != null)
                            GridItemMasterItemSelected(oneItemMenuMaterial);
                    }
                    else
                    {
                        // With the menu already loaded, only the clicked row is converted by the
                        // same quantity rules and shown; GridItemMasterItemSelected is not raised.
                        OneItemMenuMeterialMaster foodnum = new OneItemMenuMeterialMaster();
                        foodnum.FoodNumber = grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString();
                        if (grdFoodList.GetData(grdFoodList.Row, grdQuantity) == null)
                            foodnum.QuantityConsumed = 0;
                        else
                        {
                            strQuantity = NutritionService.Classes.StringService.RemoveChar(grdFoodList.GetData(grdFoodList.Row, grdQuantity).ToString(), "g", "");

                            if (NMService.IsNumeric(strQuantity))
                            {
                                double dblValue = NMService.ConvertToDouble(strQuantity);
                                if (this.noOfPersons > 1)
                                {
                                    dblValue /= this.noOfPersons;
                                }
                                double scrapflgmax = 0;
                                double scrapflgmin = 0;
                                double standerd = 0;

                                standerd = FoodIngredientManager.GetScrappageRate(ref scrapflgmax, ref scrapflgmin, foodnum.FoodNumber);
                                standerd = CalcService.RetuCalc(scrapFlag, weightChangeFlag, scrapflgmax, scrapflgmin);

                                dblValue *= standerd;

                                foodnum.QuantityConsumed = dblValue;
                            }
                        }
                        UserControlClasses.FoodMenuPlannerMealService.SetIngredient(grdFoodNutrient, foodnum,ScrapageRate);
                    }
                }
            }
        }
    }
}
