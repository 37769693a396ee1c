/*
 * Handles user input for one meal in a menu planner: the header fields, the food and menu grids,
 * and the picture box. Most edits call Change(true), which the header handlers use to flag the
 * meal as changed. The scrappage selector sets the weightChangeFlag and ScrapageRate fields, and
 * double-clicking a food row reads weightChangeFlag back to scale the row's quantity. That scaled
 * quantity is then passed out through the GridItemMenuMaterialSelected event. The wFoodEditFlag
 * and wMenuEditFlag fields record whether a grid edit changed anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using NutritionService;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using GrapeCity.Win.Input.Interop;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerMeal : UserControl
    {
        #region Event Handlers

        /// <summary>
        /// Normalizes the typed person count when focus leaves the combo box. Blank or non-numeric
        /// text is reset to "1", and numeric text is clamped and matched to a list item.
        /// </summary>
        private void cboNoOfPersons_Leave(object sender, EventArgs e)
        {
            if (cboNoOfPersons.Text.Length > 0)
            {
                if (MathService.IsNumeric(cboNoOfPersons.Text))
                {
                    int iNo = NMService.ConvertToInt(cboNoOfPersons.Text);
                    // The value is clamped to the range minNoOfPersons to maxNoOfPersons, and a
                    // result of 0 or -1 is then forced to 1.
                    if (iNo > NMService.maxNoOfPersons) iNo = NMService.maxNoOfPersons;
                    if (iNo < NMService.minNoOfPersons) iNo = NMService.minNoOfPersons;
                    if (iNo == 0 || iNo == -1) iNo = 1;


                    // Selects the first item whose content converts to the clamped number. If no
                    // item matches, the current selection is left unchanged.
                    for (int vC = 0; vC < cboNoOfPersons.Items.Count; vC++)
                    {
                        if (NMService.ConvertToInt((cboNoOfPersons.Items[vC]).Content.ToString()) == iNo)
                        {
                            cboNoOfPersons.SelectedIndex = vC;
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
        /// Turns the selected index into a weight-change flag and a scrap rate. Index 0 gives rate
        /// 1 and flag 2; index 1 gives rate 2 and flag 2; index 2 gives rate 1 and flag 1; index 3
        /// gives rate 2 and flag 1. Any higher index gives rate 2 and flag 2, and an index of -1
        /// gives rate 0 and flag 2.
        /// </summary>
        private void cboScrappageFlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            int wFlag = -1;
            int ScrapRate = -1;
            if (cboScrappageFlg.SelectedIndex < 2)
            {
                ScrapRate = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString());
                ScrapRate++;
                wFlag = 2;
            }
            else if (cboScrappageFlg.SelectedIndex == 2)
            {
                ScrapRate = 1;
                wFlag = 1;
            }
            else if (cboScrappageFlg.SelectedIndex == 3)
            {
                ScrapRate = 2;
                wFlag = 1;
            }
            else
            {
                ScrapRate = 2;
                wFlag = 2;
            }

            this.weightChangeFlag = wFlag;
            this.ScrapageRate = ScrapRate;

            // Only index 1 skips marking the meal as changed and clearing column 4 of every menu
            // row.
            if (cboScrappageFlg.SelectedIndex != 1)
            {
                Change(true);
                ChangeMenu(-1);
            }
        }

        private void grdFoodList_DoubleClick(object sender, EventArgs e)
        {
            // Editing is locked on the double-clicked row. The method then stops for row 0 and
            // below, so rows from 1 onward are the only ones processed.
            if (grdFoodList.Row >= 0) grdFoodList.Rows[grdFoodList.Row].AllowEditing = false;
            if (grdFoodList.Row <= 0)
            {
                return;
            }

            // The work is done only when a listener is attached, since the event is the method's
            // only output.
            if (GridItemMenuMaterialSelected != null)
            {

                if (grdFoodList.GetData(grdFoodList.Row, grdNumber) == null)
                {
                    return;
                }
                if (grdFoodList.GetData(grdFoodList.Row, grdNumber).ToString() == "")
                {
                    return;
                }

                int wFoodId = 0;

                string wCnoId = "";
                string wFoodName = "";
                double wQty = 0;

                //自由入力
                if (grdFoodList[grdFoodList.Row, grdNumber] != null && grdFoodList[grdFoodList.Row, grdNumber].ToString() != FoodMenuPlannerMeal.oneItemMenuNameStar)
                {
                    // The food id is looked up from the code in the number column only when that
                    // cell is not blank.
                    if (grdFoodList[grdFoodList.Row, grdNumber].ToString().Trim().Length > 0)
                    {
                    wCnoId = grdFoodList[grdFoodList.Row, grdNumber].ToString();
                    wFoodId = FoodIngredientManager.GetFoodId(wCnoId);
                    }
                    //↓アレルギー対応
                    if (grdFoodList[grdFoodList.Row, grdName].ToString().Trim().Length > 0)
                    {

                    wFoodName = grdFoodList[grdFoodList.Row, grdName].ToString();
                    // When the allergy option is on, a leading ◆ marker is stripped. The Trim
                    // check above guarantees the name has at least one character, so Substring(0,
                    // 1) has something to read.
                    if (OptionService.blOption[Convert.ToInt32(OptionType.FoodAllergy)] && wFoodName.Substring(0, 1) == "◆") wFoodName = wFoodName.Substring(1);

                    }
                    //↑アレルギー対応
                }

                //自由入力
                if (grdFoodList[grdFoodList.Row, grdQuantity] != null && grdFoodList[grdFoodList.Row, grdNumber].ToString() != FoodMenuPlannerMeal.oneItemMenuNameStar)
                {
                    if (grdFoodList[grdFoodList.Row, grdQuantity].ToString().Trim().Length > 0)
                    {
                        char replaceChar = ' ';
                        // Turns the unit suffix into a space before parsing, so "120g" becomes
                        // "120 " and parses as 120. With four persons, the per-person quantity is
                        // then 30.
                        wQty = Convert.ToDouble(grdFoodList[grdFoodList.Row, grdQuantity].ToString().Replace('g', replaceChar));
                        if (noOfPersons > 1)
                        {
                            wQty = wQty / noOfPersons;
                        }

                        // 変換数量
                        int ScrapRate = -1;
                        if (cboScrappageFlg.SelectedIndex < 2)
                        {
                            ScrapRate = Convert.ToInt32(cboScrappageFlg.SelectedIndex.ToString());
                            ScrapRate++;
                        }
                        else if (cboScrappageFlg.SelectedIndex == 2)
                        {
                            ScrapRate = 1;
                        }
                        else if (cboScrappageFlg.SelectedIndex == 3)
                        {
                            ScrapRate = 2;
                        }
                        else
                        {
                            ScrapRate = 2;
                        }
                        double wStdRate = 0;
                        double wFootWasteRate = 0;
                        double wRetuRate = 0;
                        // This call fills wStdRate and wFootWasteRate through ref. Its own return
                        // value is replaced on the next line by a rate computed from scrapFlag,
                        // weightChangeFlag and those two rates.
                        wRetuRate = NutritionService.BLogic.FoodIngredientManager.GetScrappageRate(ref wStdRate, ref wFootWasteRate, wCnoId);
                        wRetuRate = CalcService.RetuCalc(scrapFlag, weightChangeFlag, wStdRate, wFootWasteRate);

                        wQty = wQty * wRetuRate;
                    }
                }

                // For a ★ row, the code, name and quantity are not read, so their defaults of "",
                // "" and 0 are passed, along with a food id of 0.
                GridItemMenuMaterialSelected(wCnoId, wQty, wFoodId,wFoodName);

            }


        }


        /// <summary>
        /// A date equal to today's date does not mark the meal as changed.
        /// </summary>
        private void dtMenuDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtMenuDate.Value != System.DateTime.Now.Date)
                Change(true);

        }

        /// <summary>
        /// Blank selections are ignored, so only a real food kind marks the meal as changed.
        /// </summary>
        private void cboFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFoodKind.SelectedText != null && cboFoodKind.SelectedText.Trim().Length != 0) Change(true);
        }

        /// <summary>
        /// Clearing or blanking the menu name does not mark the meal as changed.
        /// </summary>
        private void txtMenuName_TextChanged(object sender, EventArgs e)
        {
            if (txtMenuName.Text.Trim().Length != 0) Change(true);
        }

        private void grdFoodList_ChangeEdit(object sender, EventArgs e)
        {
            wFoodEditFlag = true;
        }

        /// <summary>
        /// Clears column 4 of the menu grid. A negative rRow clears it in every row, and any other
        /// value clears only that row.
        /// </summary>
        private void ChangeMenu(int rRow)
        {
            if (rRow < 0)
            {
                foreach (Row r in grdMenuList.Rows)
                {
                    r[4] = null;
                }
            }
            else
            {
                grdMenuList.Rows[rRow][4] = null;
            }

        }

        /// <summary>
        /// Resetting the flag here, with the ChangeEdit handler setting it, means it ends up true
        /// only when the current edit actually changed text.
        /// </summary>
        private void grdMenuList_BeforeEdit(object sender, RowColEventArgs e)
        {
            wMenuEditFlag = false;
        }

        private void grdMenuList_ChangeEdit(object sender, EventArgs e)
        {
            wMenuEditFlag = true;
        }

        #region avoid thieu chuc nang hinh anh

        private void lblImageCheck_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// On a right click, a new single-item context menu is built each time. Its one item calls
        /// ImageClear, and checkAby and Currentcheck are set to point at that item.
        /// </summary>
        private void picMenuImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                if (sender != null)
                {
                    popUpMenu = new ContextMenu();
                    popUpMenu.MenuItems.Add("画像クリア", new System.EventHandler(ImageClear));
                    picMenuImage.ContextMenu = popUpMenu;
                    checkAby = picMenuImage.ContextMenu.MenuItems[0];
                    Currentcheck = checkAby;
                }
            }

        }

        /// <summary>
        /// Asks for confirmation with message C3046. If confirmed, and the IndexOf test on
        /// imagefile passes, ImagePath is set to the no-image path and the meal is marked as
        /// changed.
        /// </summary>
        private void ImageClear(object sender, EventArgs e)
        {
            if (DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Question))
            {
                if (imagefile != null && imagefile.IndexOf(PathService.NoImageName()) <= 0)
                {
                    ImagePath = PathService.NoImagePath();
                    Change(true);
                }
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Sets the editor for the grid column. Quantity allows 10 characters with the IME off, and
        /// group allows 20 characters in Hiragana mode.
        /// </summary>
        private void grdFoodList_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox wEditorControl = new TextBox();
            if (e.Col != grdParethisis && e.Col != grdstandardqty && e.Col != grdstandardqty1)
            {
                wEditorControl = (TextBox)grdFoodList.Editor;
            }

            if (e.Col == grdQuantity)
            {
                wEditorControl.MaxLength = 10;
                wEditorControl.ImeMode = System.Windows.Forms.ImeMode.Off;
                NMService.IsNumeric(wEditorControl.Text);
            }
            else if (e.Col == grdGroup)
            {
                wEditorControl.MaxLength = 20;
                wEditorControl.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            }
        }

        /// <summary>
        /// On Enter, the current row's columns are scanned for the first non-blank cell. If one is
        /// found and the row is not a ★ row while the quantity column is current, editing starts on
        /// column 5. Either way, the click handler then runs and the method returns.
        /// </summary>
        private void grdFoodList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {


                for (int idx = 0; idx < grdFoodList.Cols.Count; idx++)
                {
                    if (grdFoodList.GetData(grdFoodList.Row, idx) != null)
                    {

                        if (grdFoodList.GetData(grdFoodList.Row, idx).ToString().Trim().Length != 0)
                        {
                            if (Convert.ToString(grdFoodList.GetData(grdFoodList.Row, grdNumber)).Trim() != "★" &&
                                grdFoodList.Col == grdQuantity)
                            {
                                grdFoodList.StartEditing(grdFoodList.Row, 5);
                            }
                            grdFoodList_Click(sender, e);

                            return;
                        }
                    }
                }

                // Reached only when every cell in the current row is null or blank, and it falls
                // back to the master-list action.
                GridItemMasterClicked();
            }
        }

        private void grdFoodList_EnterCell(object sender, EventArgs e)
        {

        }

#region avoid coding phan so sanshou menu

        /// <summary>
        /// Applies the same ◆-stripping rule as the double-click handler, but only while the
        /// allergy option is on. A name without the marker, or an empty name, is returned as is.
        /// </summary>
        private string GetNameAllergy(string name)
        {
            if (!OptionService.blOption[Convert.ToInt32(OptionType.FoodAllergy)]) return name;

            // アレルギー表示
            if (name.Length >= 1 && name.Substring(0, 1) == "◆") return name.Substring(1);

            return name;
        }
        #endregion
        #endregion
    }
}
