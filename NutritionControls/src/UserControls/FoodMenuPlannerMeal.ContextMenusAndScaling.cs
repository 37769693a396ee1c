/*
 * Handles the two right-click menus of the meal planner: one on the dish list (grdMenuList) and
 * one on the ingredient grid (grdFoodList). The ingredient grid is laid out in blocks, each a
 * header row marked by oneItemMenuNameStar followed by its ingredient rows. A dish row is linked
 * to its block either by name or by position, where the Nth dish row goes with the Nth header.
 * popupItem acts on a whole dish: it can delete it, move it, edit its recipe, scale its quantities
 * or save it as a one-item menu. popup deletes or moves a single ingredient row. Both delete paths
 * finish the same way: they refresh the ingredient display and totals, select dish row 1 and call
 * grdMenuList_Click, so the rest of the control follows the new selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionControls.Forms;
using NutritionControls.UserControlClasses;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using GrapeCity.Win.Input.Interop;
using CellStyle = C1.Win.C1FlexGrid.CellStyle;
using GrapeCity.Win.Editors;
namespace NutritionControls.UserControls
{
    /// <summary>
    /// コードビハインド
    /// </summary>
    public partial class FoodMenuPlannerMeal : UserControl
    {
        /// <summary>
        /// Handles the Click event of the pop menu item in the pop menu1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void popupItem(object sender, EventArgs e)
        {
            // str holds the current dish name with a leading "◆" removed. kfalg becomes true when
            // any ingredient collected for one-item registration has a name starting with "◆".
            var str = "";
            bool kfalg = false;
            // Both grids are asked to finish editing first, so the cell values read by every
            // branch below include any edit still in progress.
            this.grdMenuList.FinishEditing();
            this.grdFoodList.FinishEditing();
            this.Currentcheck.Checked = false;
            // The caption of the clicked menu item is the dispatch key, so each branch compares
            // against the literal caption text; renaming a menu item means changing the matching
            // string here.
            var tag = ((MenuItem)sender).Text;
            if (tag == "削除")
            {
                //一品献立名称が無いと削除不可
                if (this.grdMenuList.GetData(this.grdMenuList.Row, "Name") != null)
                {
	                // The "◆" prefix is removed only for the confirmation text, and the Length
	                // check keeps Substring from running on an empty name.
	                str = this.grdMenuList.GetData(this.grdMenuList.Row, "Name").ToString().Trim();
	                if( str.Length > 0 && str.Substring(0,1)== "◆"){
	                	str = str.Substring(1);
	                }
                    // Deletion goes ahead only when ShowMessage returns true for the C3023 yes/no
                    // prompt, which shows the bare dish name.
                    if (this.ShowMessage("C3023", MessageType.YesNo, str))
                    {
                        // DeleteItemRow removes the dish's ingredient block from grdFoodList and
                        // then the dish row itself, so the refresh below sees both grids already
                        // shrunk.
                        this.DeleteItemRow();

                        // ShowIngredients runs for the current food row and then for row 0, and
                        // calculateSum follows, so the nutrient grid and totals no longer count
                        // the removed ingredients.
                        FoodMenuPlannerMealService.ShowIngredients(this.grdFoodList, this.grdMealNutrient, this.grdFoodList.Row);
                        FoodMenuPlannerMealService.ShowIngredients(this.grdFoodList, this.grdMealNutrient, 0);
                        //合計を出す
                        this.calculateSum();
                        this.grdMealNutrient.Rows[2].AllowEditing = true;
                        this.ScrapageRate = this.ScrapageRate;
                        // Selecting dish row 1 and calling the click handler with null arguments
                        // moves the display to a dish that still exists; the handler must
                        // therefore accept null sender and e.
                        this.grdMenuList.Row = 1;
                        this.grdMenuList_Click(null, null);
                    }
                }
            }
            else if (tag == "上へ移動")
            {
                // In MoveRows, a first argument of 1 targets the dish list, while popup passes 2
                // for the ingredient grid. The second argument picks up, down, top or bottom,
                // matching the captions 1 to 4.
                this.MoveRows(1, 1);
            }
            else if (tag == "下へ移動")
            {
                this.MoveRows(1, 2);
            }
            else if (tag == "先頭へ移動")
            {
                this.MoveRows(1, 3);
            }
            else if (tag == "最後尾へ移動")
            {
                this.MoveRows(1, 4);
            }
            else if (tag == "レシピ登録")
            {
                if (this.grdMenuList.GetData(this.grdMenuList.Row, "name") != null)
                {
                    str = this.grdMenuList.GetData(this.grdMenuList.Row, "name").ToString().Trim();
	                if( str.Length > 0 && str.Substring(0,1)== "◆"){
	                	str = str.Substring(1);
	                }
                    // The recipe dialog is given the stripped dish name and any existing Recipe
                    // text.
                    FoodMenuRecipe frm = new NutritionControls.Forms.FoodMenuRecipe();
                    frm.MenuName = str;
                    if (this.grdMenuList.GetData(this.grdMenuList.Row, "Recipe") != null)
                    {
                        frm.InputRecipe = this.grdMenuList.GetData(this.grdMenuList.Row, "Recipe").ToString().Trim();
                    }

                    // Only an OK result writes the edited recipe back to the Recipe column and
                    // passes the row to ChangeMenu; a cancel leaves the grid untouched.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.grdMenuList.SetData(this.grdMenuList.Row, "Recipe", frm.InputRecipe);

                        this.ChangeMenu(this.grdMenuList.Row);
                    }

                    // The dialog is disposed after both OK and cancel.
                    frm.Dispose();
                }
            }
            else if (tag == "　0.9")
            {
                // Each scaling caption starts with a full-width space. ItemKeisuCalc multiplies
                // only the selected dish's ingredient quantities, so choosing 0.9 turns 200 into
                // 180.
                this.ItemKeisuCalc(0.9);
            }
            else if (tag == "　0.8")
            {
                this.ItemKeisuCalc(0.8);
            }
            else if (tag == "　0.7")
            {
                this.ItemKeisuCalc(0.7);
            }
            else if (tag == "　0.6")
            {
                this.ItemKeisuCalc(0.6);
            }
            else if (tag == "　0.5")
            {
                this.ItemKeisuCalc(0.5);
            }
            else if (tag == "　0.4")
            {
                this.ItemKeisuCalc(0.4);
            }

            else if (tag == "　0.3")
            {
                this.ItemKeisuCalc(0.3);
            }
            else if (tag == "　0.2")
            {
                this.ItemKeisuCalc(0.2);
            }
            else if (tag == "　0.1")
            {
                this.ItemKeisuCalc(0.1);
            }
            else if (tag == "一品献立登録")
            {
                // This branch reads the dish name by column index 3 rather than by the "Name" key.
                // A null cell returns at once, which also skips the final Invalidate.
                if (this.grdMenuList.GetData(this.grdMenuList.Row, 3) == null)
                {
                    return;
                }
                if (this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim() != "")
                {
                    str = this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim();
	                // Substring is called without a length check here, because the trimmed value
	                // was already tested as non-blank.
	                if( str.Substring(0,1)== "◆"){
	                	str = str.Substring(1);
	                }
                    OneItemMenuMaster model = new OneItemMenuMaster();
                    model.NoOfPersons = Convert.ToInt32(this.cboNoOfPersons.Value);
                    model.Name = str;

                    int WeightchangeFlag = -1;
                    int ScrapFlag = -1;
                    // The scrap combo index is turned into two flags. Index 0 gives Scrap 1,
                    // Weight 2, and index 1 gives Scrap 2, Weight 2. Index 2 gives 1 and 1, index
                    // 3 gives 2 and 1, and any higher index gives 2 and 2. A SelectedIndex of -1
                    // also takes this first branch and yields ScrapFlag 0.
                    if (this.cboScrappageFlg.SelectedIndex < 2)
                    {
                        ScrapFlag = Convert.ToInt32(this.cboScrappageFlg.SelectedIndex.ToString());
                        ScrapFlag += 1;
                        WeightchangeFlag = 2;
                    }
                    else if (this.cboScrappageFlg.SelectedIndex == 2)
                    {
                        ScrapFlag = 1;
                        WeightchangeFlag = 1;
                    }
                    else if (this.cboScrappageFlg.SelectedIndex == 3)
                    {
                        ScrapFlag = 2;
                        WeightchangeFlag = 1;
                    }
                    else
                    {
                        ScrapFlag = 2;
                        WeightchangeFlag = 2;
                    }
                    model.ScrapFlag = ScrapFlag;
                    model.WeightchangeFlag = WeightchangeFlag;
                    // The creation date comes from the menu date picker, and both division IDs are
                    // set to -1.
                    model.ItemCreationDate = this.dtMenuDate.Value;
                    model.MajorDivisionID = -1;
                    model.MinorDivisionID = -1;
                   
                    if (this.grdMenuList.GetData(this.grdMenuList.Row, "Recipe") != null)
                    {
                        model.Recipe = this.grdMenuList.GetData(this.grdMenuList.Row, "Recipe").ToString();
                    }
                    //一品献立材料マスタへ保存
                    List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
                    // sflg is true only while the walk is inside the block whose header name
                    // matches the dish, with or without "◆". Each header row switches it on or
                    // off, so collection stops at the next dish's header.
                    bool sflg = false;

                    foreach (Row row in this.grdFoodList.Rows)
                    {
                        OneItemMenuMeterialMaster modelMeterial = new OneItemMenuMeterialMaster();
                        // Only rows with a food number and a non-blank name are considered, and
                        // the grid's own "食品No" caption row is excluded. A blank-named row inside
                        // the block is skipped but does not end the block.
                        if (row[grdNumber] != null && row[grdNumber].ToString() != "食品No" && row[grdName].ToString().Trim().Length > 0)
                        {
                            if (row[grdNumber].ToString().Trim() == "★")
                            {
                                if (row[grdName].ToString() == model.Name || row[grdName].ToString() == "◆" + model.Name)
                                {
                                    sflg = true;
                                }
                                else　{
                                    sflg = false;
                                }
                            }
                            else if (sflg)
                            {
                                modelMeterial.OneItemMenuMasterID = -1;
                                modelMeterial.OneItemMenuMaterialMasterID = -1;
                                // OrderNo is 1-based from the running list size, so the third
                                // collected ingredient gets 3, whatever grid row it sits on.
                                modelMeterial.OrderNo = list.Count + 1;
                                modelMeterial.FoodNumber = row[grdNumber].ToString();
                                str = row[grdName].ToString();
	                            if( str.Substring(0,1)== "◆"){
	                            	kfalg = true;
	                            }
                                // The stored ingredient name goes through GetNameAllergy instead
                                // of being copied straight from the cell.
                                modelMeterial.IngredientName = this.GetNameAllergy(row[grdName].ToString());
                                if (row[grdQuantity] != null)
                                {
                                    modelMeterial.QuantityConsumed = Convert.ToDouble(row[grdQuantity].ToString());

                                }
                                if (row[grdParethisis] != null)
                                {
                                    modelMeterial.Parenthesis = row[grdParethisis].ToString();
                                }
                                if (row[grdGroup] != null)
                                {
                                    modelMeterial.GroupName = row[grdGroup].ToString();
                                }

                                list.Add(modelMeterial);
                            }
                        }
                    }
                    model.ObjOneItemMenuMeterialMaster = list;

                    // A dish with no collected ingredients cannot be registered: message I2045 is
                    // shown and no dialog opens.
                    if (list.Count == 0)
                    {
                    	//、一品献立を編集する時、食品は無くては一品献立へ登録出来ません
                        DisplayMessage.ShowDialogMessage(0, "I2045", MessageType.Information);
                        return;
                    }
                    // The registration dialog starts from the built model, and on OK its returned
                    // model replaces the local one. That returned model supplies the ID, name and
                    // recipe written back below.
                    FoodMenuItem frm = new NutritionControls.Forms.FoodMenuItem();
                    frm.IsLoad = true;
                    frm.ItemMenuMaster = model;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        model = frm.ItemMenuMaster;
                        var oldstr = this.grdMenuList.GetData(this.grdMenuList.Row, "Name").ToString();
                        this.grdMenuList.SetData(this.grdMenuList.Row, "ID", model.OneItemMasterID);
                        // When an ingredient carries "◆", the name is rewritten with a "◆" prefix
                        // only if the JallarixShokuzai option is on; with the option off, the name
                        // cell keeps its old value.
                        if (kfalg) {
	                        if (OptionService.blOption[Convert.ToInt32(OptionType.JallarixShokuzai)]) {
	                        	this.grdMenuList.SetData(this.grdMenuList.Row, "Name", "◆" + model.Name);
	                        }
	                    }
	                    else
	                    {
	                        this.grdMenuList.SetData(this.grdMenuList.Row, "Name", model.Name);
	                    }
                        // After saving, the dish row is marked with oneItemMenuNameDot, its recipe
                        // is refreshed, and the Name column is made read-only.
                        this.grdMenuList.SetData(this.grdMenuList.Row, "Status", oneItemMenuNameDot);
                        this.grdMenuList.SetData(this.grdMenuList.Row, "Recipe", model.Recipe);
                        this.AfterEdit();
                        this.grdMenuList.Cols["Name"].AllowEditing = false;

                        sflg = false;
                        // This pass looks for a food row whose name is blank but whose column 2
                        // holds a value. That value is compared, as an integer, with the ID of
                        // every header row.
                        foreach(Row row in grdFoodList.Rows){
                        	if(row[grdName]!=null && row[grdName].ToString().Trim()=="" && row[2]!=null){
                        		int id = NMService.ConvertToInt(row[2].ToString());
                        		// The inner loop starts at 1, so grid row 0 is never treated as a
                        		// header.
                        		for(int i=1;i<grdFoodList.Rows.Count;i++){
                        			if(grdFoodList.Rows[i]["Number"]!=null && grdFoodList.Rows[i]["Number"].ToString().Trim()=="★"){
                        				int headerId = 0;
                        				if(grdFoodList.Rows[i]["ID"]!=null){
                        					headerId = NMService.ConvertToInt(grdFoodList.Rows[i]["ID"].ToString());
                        					// On the first ID match, message I2046 is shown and
                        					// wMenuEditFlag is cleared. The header's name is then
                        					// copied into the blank cell, and the handler returns
                        					// right away.
                        					if(id==headerId){
                        						DisplayMessage.ShowDialogMessage(0, "I2046", MessageType.Information);
                        						this.wMenuEditFlag = false;
                        						row[grdName]=grdFoodList.Rows[i]["Name"].ToString();
                        						return;
                        					}
                        				}
                        			}
                        		}
                        	}
                        }
                    }
                    // Disposal here covers the cancel result and an OK with no ID match.
                    frm.Dispose();
                }
            }
            // Invalidate repaints the control after any branch that reaches the end.
            this.Invalidate();
        }
        /// <summary>
        /// Keisus the calc.
        /// </summary>
        /// <param name="coefficient">The coefficient.</param>
        /// <param name="TimeNo">The time no.</param>
        /// <returns>System.Boolean.</returns>
        private bool KeisuCalc(double coefficient, int TimeNo)
        {
            // result is never assigned again, so this method returns false. It scales every
            // non-header ingredient row in the whole grid, not just one dish.
            var result = false;

            for (int row = 1; row < this.grdFoodList.Rows.Count; row++)
            {
                if (this.grdFoodList.GetData(row, grdNumber) != null && this.grdFoodList.GetData(row, grdNumber).ToString().Trim().Length > 0 && this.grdFoodList.GetData(row, grdNumber).ToString() != oneItemMenuNameStar)
                {
                    // Each product is rounded to two places by MathService.Round and then
                    // formatted by NMService.RoundValues; for example, 120 × 0.5 gives 60.
                    var val = Convert.ToDouble(this.grdFoodList.GetData(row, grdQuantity).ToString().Trim());

                    val = MathService.Round(val * coefficient, 2);
                    this.grdFoodList.SetData(row, grdQuantity, NMService.RoundValues(val.ToString()));
                }
            }
            return result;
        }
        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        /// <returns>System.String.</returns>
        private string GetItemName()
        {
            // Returns the selected dish name from column 3, trimmed and with one leading "◆"
            // removed, so "◆Curry" gives "Curry". A null or blank cell gives "".
            var str = "";
            if (this.grdMenuList.GetData(this.grdMenuList.Row, 3) == null)
            {
                return str;
            }
            if (this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim() != "")
            {
                str = this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Trim();
	            if( str.Substring(0,1)== "◆"){
	            	str = str.Substring(1);
	            }
            }
            return str;
        }
        /// <summary>
        /// Itemkeisus the calc.
        /// </summary>
        /// <param name="coefficient">The coefficient.</param>
        /// <returns>System.Boolean.</returns>
        private bool ItemKeisuCalc(double coefficient)
        {
            var result = false;
            int rows = 0;
            int rowe = 0;

            string ItemName = "";

            // An empty name stops the method before any row is touched, and it returns false.
            ItemName = this.GetItemName();
            if (ItemName.Length == 0)
            {
                return result;
            }

            //開始行を取得
            for (int row = 1; row < this.grdFoodList.Rows.Count; row++)
            {
                if (this.grdFoodList.GetData(row, grdName) != null && (this.grdFoodList.GetData(row, grdName).ToString().Trim() == ItemName || this.grdFoodList.GetData(row, grdName).ToString().Trim() == "◆" + ItemName))
                {
                    rows = row + 1;
                    break;
                }
            }

            //最終行を取得
            for (int row = rows; row < this.grdFoodList.Rows.Count; row++)
            {
                // The block ends on the row before the first row whose number is null, empty or
                // the next "★" header. If no such row exists, rowe stays 0 and the scaling loop
                // does nothing.
                if (this.grdFoodList.GetData(row, grdNumber) == null)
                {
                    rowe = row - 1;
                    break;
                }
                else if (this.grdFoodList.GetData(row, grdNumber).ToString().Length == 0)
                {
                    rowe = row - 1;
                    break;
                }
                else if (this.grdFoodList.GetData(row, grdNumber).ToString() == oneItemMenuNameStar)
                {
                    rowe = row - 1;
                    break;
                }
            }
            //計算を行う
            for (int row = rows; row <= rowe; row++)
            {
                if (this.grdFoodList.GetData(row, grdNumber) != null && this.grdFoodList.GetData(row, grdNumber).ToString().Trim().Length > 0)
                {
                    // Header rows keep their quantity, but the two standard quantity cells are
                    // cleared on every numbered row in the range. For example, 150 × 0.8 stores
                    // 120.
                    if (this.grdFoodList.GetData(row, grdNumber).ToString() != oneItemMenuNameStar){
                        var val = Convert.ToDouble(this.grdFoodList.GetData(row, grdQuantity).ToString().Trim());

                        val = MathService.Round(val * coefficient, 2);
                        this.grdFoodList.SetData(row, grdQuantity, NMService.RoundValues(val.ToString()));
                    }

                    this.grdFoodList.SetData(row, grdstandardqty, "");
                    this.grdFoodList.SetData(row, grdstandardqty1, "");
                }
            }

            // Once a name was found, the method returns true even when no rows lay in the range.
            this.KeisuItemTouroku(ItemName);

            return true;
        }

        /// <summary>
        /// Keisus the item touroku.
        /// </summary>
        /// <param name="ItemName">Name of the item.</param>
        private void KeisuItemTouroku(string ItemName)
        {
            // Hands the selected dish row to ChangeMenu, the same call the recipe branch makes
            // after an edit.
            this.ChangeMenu(this.grdMenuList.Row);
        }
        /// <summary>
        /// Handles the Click event of the pop menu item in the pop menu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void popup(object sender, EventArgs e)
        {
            // Clicks on empty rows and on block header rows are ignored, so only ingredient rows
            // reach the actions below.
            if (this.grdFoodList.Rows[this.grdFoodList.Row][grdNumber] == null)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][grdNumber].ToString().Trim().Length == 0)
            {
                return;
            }

            if (this.grdFoodList.Rows[this.grdFoodList.Row][grdNumber].ToString() == oneItemMenuNameStar)
            {
                return;
            }

            this.grdFoodList.FinishEditing();
            this.Currentcheck.Checked = false;
            var tag = ((MenuItem)sender).Text;
            string ParetchMsg = "";
            // strEnter is the platform newline from StringWriter. It puts the food number and the
            // name on separate lines in the C3022 prompt.
            string strEnter = new StringWriter().NewLine;

            this.grdFoodList.Col = 1;
            if (tag == "削除")
            {
                // An ingredient whose parenthesis cell holds text cannot be deleted; message I2048
                // is shown instead.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis).ToString().Trim();               
                }
                else
                {
                    ParetchMsg = "";
                }
                if (ParetchMsg != "")
                {//現在()が使用されていますので、削除出来ません	
                    DisplayMessage.ShowDialogMessage(0, "I2048", MessageType.Information);
                }
                else
                {
                    if (this.grdFoodList.GetData(this.grdFoodList.Row, grdNumber) != null && this.grdFoodList.GetData(this.grdFoodList.Row, grdNumber).ToString() != oneItemMenuNameStar)
                    {
                        // Only rows whose group cell is null or blank are offered for deletion. A
                        // grouped row is left in place, but the refresh below still runs.
                        if (this.grdFoodList.GetData(this.grdFoodList.Row, grdGroup) == null)
                        {
                            if (this.ShowMessage("C3022", MessageType.YesNo, this.grdFoodList.GetData(this.grdFoodList.Row, grdNumber).ToString() + strEnter + this.grdFoodList.GetData(this.grdFoodList.Row, grdName).ToString()))
                            {
                                this.DeleteRow();
                            }
                        }
                        else if (this.grdFoodList.GetData(this.grdFoodList.Row, grdGroup).ToString().Trim() == "")
                        {
                            if (this.ShowMessage("C3022", MessageType.YesNo, this.grdFoodList.GetData(this.grdFoodList.Row, grdNumber).ToString() + strEnter + this.grdFoodList.GetData(this.grdFoodList.Row, grdName).ToString()))
                            {
                                this.DeleteRow();
                            }
                        }
                    }

                    // This refresh runs whether the row was deleted, declined or skipped because
                    // of its group.
                    FoodMenuPlannerMealService.ShowIngredients(this.grdFoodList, this.grdMealNutrient, this.grdFoodList.Row);
                    FoodMenuPlannerMealService.ShowIngredients(this.grdFoodList, this.grdMealNutrient, 0);
                    //合計を出す
                    this.calculateSum();
                    this.grdMealNutrient.Rows[2].AllowEditing = true;
                    this.ScrapageRate = this.ScrapageRate;
                    this.grdMenuList.Row = 1;
                   this.grdMenuList_Click(null, null);
                }
            }
            else if (tag == "上へ移動")
            {
                // ParetchMsg first takes the current row's parenthesis text. It is then replaced
                // by the row above's text whenever that cell is not null. The move is refused only
                // when the final value is non-empty.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis).ToString().Trim();
                }
                if (this.grdFoodList.GetData(this.grdFoodList.Row - 1, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row - 1, grdParethisis).ToString().Trim();
                }
                if (ParetchMsg != "")
                {//現在()が使用されていますので、移動出来ません。	
                    DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                }
                else
                {
                    this.MoveRows(2, 1);
                }
            }
            else if (tag == "下へ移動")
            {
                // The same check is made for moving down, using the row below as the second cell.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis).ToString().Trim();
                }
                if (this.grdFoodList.GetData(this.grdFoodList.Row + 1, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row + 1, grdParethisis).ToString().Trim();
                }
                if (ParetchMsg != "")
                {//現在()が使用されていますので、移動出来ません。	
                    DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                }
                else
                {
                    this.MoveRows(2, 2);
                }
            }
            else if (tag == "先頭へ移動")
            {
                // Moving to the top or bottom checks only the current row's parenthesis cell.
                if (this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis).ToString().Trim();
                }
                if (ParetchMsg != "")
                {//現在()が使用されていますので、移動出来ません。	
                    DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                }
                else
                {
                    this.MoveRows(2, 3);
                }
            }
            else if (tag == "最後尾へ移動")
            {
                if (this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis) != null)
                {
                    ParetchMsg = this.grdFoodList.GetData(this.grdFoodList.Row, grdParethisis).ToString().Trim();
                }
                if (ParetchMsg != "")
                {//現在()が使用されていますので、移動出来ません。
                    DisplayMessage.ShowDialogMessage(0, "I2057", MessageType.Information);
                }
                else
                {
                    this.MoveRows(2, 4);
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// DeleteRows
        /// </summary>
        private void DeleteItemRow()
        {
            // rs and re bound the rows to remove. status is 1 while searching, 2 once the target
            // header is found, and 0 once the next header after it is seen.
            var rs = 0;
            var re = 0;
            var status = 1;
            bool enable = true;

            // A null or empty name in dish column 3 makes the method do nothing.
            if (this.grdMenuList.GetData(this.grdMenuList.Row, 3) == null)
            {
                enable = false;
            }
            else if (this.grdMenuList.GetData(this.grdMenuList.Row, 3).ToString().Length == 0)
            {
                enable = false;
            }

            if (enable)
            {
                // swork maps each header's 1-based position to its grid row. Headers at rows 1, 5
                // and 9 give {1:1, 2:5, 3:9}.
                SortedList swork = new SortedList();

                int index = 1;
                int fstIndex = 0;

                foreach (C1.Win.C1FlexGrid.Row row in grdFoodList.Rows)
                {
                    if (row[grdNumber] != null && row[grdNumber].ToString() == oneItemMenuNameStar)
                    {
                        swork.Add(index, row.Index);
                        index++;
                    }
                }
                // The dish row number is used as the header position, so dish row 2 maps to the
                // header at grid row 5. This only works while both grids list dishes in the same
                // order.
                if (swork.Contains(this.grdMenuList.Row))
                {
                    fstIndex = Convert.ToInt32(swork[this.grdMenuList.Row]);
                }

                // A header counts as the target only when it is at fstIndex and its name equals
                // the dish name, with or without "◆". The first header after it marks the end of
                // the block.
                foreach (C1.Win.C1FlexGrid.Row row in grdFoodList.Rows)
                {
                    if (row[grdNumber] != null && row[grdNumber].ToString() == oneItemMenuNameStar)
                    {
                        if (status == 2)
                        {
                            rs = row.Index;
                            status = 0;
                        }
                        var str = this.grdMenuList.GetData(this.grdMenuList.Row, "Name").ToString();
                        if( str.Substring(0,1)== "◆"){
                        	str = str.Substring(1);
                        }
                        if (row[grdName].ToString()
                            == this.grdMenuList.GetData(this.grdMenuList.Row, "Name").ToString()
                           || row[grdName].ToString() == str
                           )
                        {
                            if (row.Index == fstIndex)
                            {
                                if (status != 0)
                                {
                                    re = row.Index;
                                    status = 2;
                                }
                            }
                        }
                    }
                }

                // rs stays 0 when the target is the last block, so everything from re to the end
                // is removed. Otherwise rows re to rs-1 go; for headers at 5 and 9, RemoveRange(5,
                // 4) drops rows 5 to 8. When no header matched, both values are 0 and the range is
                // empty.
                if (rs < re)
                {
                    this.grdFoodList.Rows.RemoveRange(re, this.grdFoodList.Rows.Count - re);
                    // The ingredient grid is padded back to at least 30 rows and the dish list to
                    // at least 10, so both keep blank rows to type into.
                    if (this.grdFoodList.Rows.Count < 30)
                    {
                        this.grdFoodList.Rows.Count = 30;
                    }
                }
                else
                {
                    this.grdFoodList.Rows.RemoveRange(re, rs - re);
                    if (this.grdFoodList.Rows.Count < 30)
                    {
                        this.grdFoodList.Rows.Count = 30;
                    }
                }
                this.grdMenuList.RemoveItem(this.grdMenuList.Row);
                if (this.grdMenuList.Rows.Count < 10)
                {
                    this.grdMenuList.Rows.Count = 10;
                }
                // The dish row is removed even if no food rows were. GridSetting and AfterEdit
                // then run on the shortened list.
                this.GridSetting(this.grdMenuList, 2);
                this.AfterEdit();
            }
        }

    }
}
