/*
 * Handles the header inputs, meal pictures and grids of a one-day menu planner control. Edits to
 * the serving count, yield option, date, food kind and menu name call Change(true) to mark the
 * control modified, and some also call ChangeMenu to refresh menu data. The serving-count combo is
 * normalized on Enter or on losing focus: a typed number is clamped into the NMService
 * minimum/maximum range and the matching item is selected. Right-clicking a meal picture attaches
 * a context menu whose item, after a confirmation dialog, resets that meal's photo to the no-image
 * path. Double-clicking a food row builds a per-person material record and passes it to the
 * GridItemMatSelected delegate.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using GrapeCity.Win.Input.Interop;

using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        #region イベント
        /// <summary>
        /// Any key pressed in the nutrient grid turns editing on. If the cursor is on rows 0–5 or
        /// 7, it is moved to row 6, the only row put into edit mode. Rows 8 and above keep the
        /// cursor but start no edit. Column 0 is never edited.
        /// </summary>
        private void grdMealNutrient_KeyDown(object sender, KeyEventArgs e)
        {

            grdMealNutrient.AllowEditing = true;
            if (grdMealNutrient.Row == 0 ||
                grdMealNutrient.Row == 1 ||
                grdMealNutrient.Row == 2 ||
                grdMealNutrient.Row == 3 ||
                grdMealNutrient.Row == 4 ||
                grdMealNutrient.Row == 5 ||
                grdMealNutrient.Row == 7)
            {
                grdMealNutrient.Row = 6;
            }
            if (grdMealNutrient.Row == 6 && grdMealNutrient.Col > 0)
            {
                grdMealNutrient.StartEditing(6, grdMealNutrient.Col);
            }
        }
        //食数変更
        private void cboNoOfPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ChangeMenu(-1, -1) runs before NoOfPersons is assigned below, so the refresh happens
            // while that property still holds its previous value.
            if (cboNoOfPersons.SelectedText != "1")
            {
                //子コントロールに変更されたことを通知
                Change(true);
                //メニューの更新
                ChangeMenu(-1, -1);
            }
            // Empty text is skipped because Convert.ToInt32 would throw a FormatException on it.
            if (cboNoOfPersons.Text != "")
            {
                NoOfPersons = Convert.ToInt32(cboNoOfPersons.Text);
            }
        }
        //食数が入力された時
        private void cboNoOfPersons_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') triggers normalization; every other key passes through untouched.
            if (e.KeyChar == '\r')
            {
                if (cboNoOfPersons.Text.Length > 0)
                {
                    if (MathService.IsNumeric(cboNoOfPersons.Text))
                    {
                        int intCount;
                        intCount = NMService.ConvertToInt(cboNoOfPersons.Text);
                        // For example, with a maximum of 50, a typed 80 becomes 50; a value below
                        // the minimum is raised to the minimum.
                        if (intCount > NMService.maxNoOfPersons)
                        {
                            intCount = NMService.maxNoOfPersons;
                        }
                        if (intCount < NMService.minNoOfPersons)
                        {
                            intCount = NMService.minNoOfPersons;
                        }
                        // A count still equal to 0 or -1 after clamping is forced to 1.
                        if (intCount == 0 || intCount == -1)
                        {
                            intCount = 1;
                        }
                        //見つかるまで。
                        for (int i = 0; i < cboNoOfPersons.Items.Count; i++)
                        {
                            if (int.Parse(cboNoOfPersons.Items[i].Content.ToString()) == intCount)
                            {
                                cboNoOfPersons.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Non-numeric text is replaced with "1".
                        cboNoOfPersons.Text = "1";
                        cboNoOfPersons.SelectedIndex = -((int)NMService.minNoOfPersons) - 1;
                    }
                }
            }
        }
        //食数からフォーカスが外れた場合
        private void cboNoOfPersons_Leave(object sender, EventArgs e)
        {
            // Applies the same clamping and selection as the Enter handler, but runs whenever
            // focus leaves. Empty text is also reset to "1" here instead of being ignored.
            if (cboNoOfPersons.Text.Length > 0)
            {
                if (MathService.IsNumeric(cboNoOfPersons.Text))
                {
                    int intCount;
                    intCount = NMService.ConvertToInt(cboNoOfPersons.Text);
                    if (intCount > NMService.maxNoOfPersons)
                    {
                        intCount = NMService.maxNoOfPersons;
                    }
                    if (intCount < NMService.minNoOfPersons)
                    {
                        intCount = NMService.minNoOfPersons;
                    }
                    if (intCount == 0 || intCount == -1)
                    {
                        intCount = 1;
                    }
                    //見つかるまで。
                    for (int i = 0; i < cboNoOfPersons.Items.Count; i++)
                    {
                        if (int.Parse(cboNoOfPersons.Items[i].Content.ToString()) == intCount)
                        {
                            cboNoOfPersons.SelectedIndex = i;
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
        //歩留まり選択
        private void cboScrappageFlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected option to the two rates: index 0 gives (1, 2), 1 gives (2, 2), 2
            // gives (1, 1), 3 gives (2, 1), and 4 or higher gives (2, 2). Index -1 (no selection)
            // also takes this first branch and yields ScrapageRate 0 with WeightChangeRate 2.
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
            // Selecting index 1 updates the rates but does not mark the control changed.
            if (cboScrappageFlg.SelectedIndex != 1)
            {
                //子コントロールに変更されたことを通知
                Change(true);
            }
        }
        //日付変更
        private void dtMenuDate_ValueChanged(object sender, EventArgs e)
        {
            // Picking today's date does not mark the control changed; any other date does.
            if (dtMenuDate.Value != DateTime.Now.Date)
            {
                //子コントロールに変更されたことを通知
                Change(true);
            }
        }
        private void cboFoodKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection (index -1) does not mark the control changed.
            if (cboFoodKind.SelectedIndex != -1)
            {
                //子コントロールに変更されたことを通知
                Change(true);
            }
        }
        //献立名変更
        private void txtMenuName_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text is ignored. Every non-blank edit, including each keystroke,
            // marks the control changed and resets dayMenuID to 0.
            if (txtMenuName.Text.Trim().Length != 0)
            {
                //子コントロールに変更されたことを通知
                Change(true);
                //New献立の場合0にする
                dayMenuID = 0;
            }
        }
        #region *** ×ボタン押下（削除ラベル） ***
        //朝食ラベル
        private void lblBreakFastCheck_Click(object sender, EventArgs e)
        {
        }
        //昼食ラベル
        private void lblLunchCheck_Click(object sender, EventArgs e)
        {
        }
        //夕食ラベル
        private void lblDinnerCheck_Click(object sender, EventArgs e)
        {
        }
        //間食ラベル
        private void lblSnacksCheck_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region *** ピクチャーボックスクリック ***
        //朝食
        private void picBreakFast_MouseDown(object sender, MouseEventArgs e)
        {
            // The context menu is rebuilt and reattached on every right-button press. Its single
            // item calls ImageClearBreakFast, so clearing runs only when the user picks that item.
            if (e.Button.ToString() == "Right" && sender != null)
            {
                ContextMenu contextMenu = new ContextMenu();
                contextMenu.MenuItems.Add("画像クリア", new EventHandler(ImageClearBreakFast));
                picBreakFast.ContextMenu = contextMenu;
            }
        }
        //摘要画像クリア
        private void ImageClearBreakFast(Object sender, EventArgs e)
        {
            //メッセージ
            if (DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Confirmation))
            {
                // Clearing proceeds only when an image path is set and the IndexOf check against
                // the no-image name passes. The photo id is reset to 0 and the picture to the
                // no-image path. The first ChangeMenu argument identifies the meal: 1 breakfast, 2
                // lunch, 3 dinner, 4 snacks.
                if (imageBreakFast != null &&
                    imageBreakFast.IndexOf(PathService.NoImageName()) <= 0)
                {
                    PhotoIdBreakFast = 0;
                    ImageBreakFast =
                        PathService.NoImagePath();
                    ChangeMenu(1, 0); //メニューの更新
                    Change(true);
                }
            }
        }
        //昼食
        private void picLunch_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as the breakfast handler, but the menu item calls ImageClearLunch.
            if (e.Button.ToString() == "Right" && sender != null)
            {
                ContextMenu contextMenu = new ContextMenu();
                contextMenu.MenuItems.Add("画像クリア", new EventHandler(ImageClearLunch));
                PictureBox fullPicBox = (PictureBox)sender;
                picLunch.ContextMenu = contextMenu;
            }
        }
        //摘要画像クリア
        private void ImageClearLunch(Object sender, EventArgs e)
        {
            //メッセージ
            if (DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Confirmation))
            {
                // Same steps as the breakfast clear, using meal 2 in ChangeMenu.
                if (imageLunch != null &&
                   imageLunch.IndexOf(PathService.NoImageName()) <= 0)
                {
                    photoIdLunch = 0;
                    ImageLunch =
                        PathService.NoImagePath();
                    ChangeMenu(2, 0); //メニューの更新
                    Change(true);
                }
            }
        }
        //夕食
        private void picDinner_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as the breakfast handler, with the menu item wired to ImageClearDinner.
            if (e.Button.ToString() == "Right" && sender != null)
            {
                ContextMenu contextMenu = new ContextMenu();
                contextMenu.MenuItems.Add("画像クリア", new EventHandler(ImageClearDinner));
                picDinner.ContextMenu = contextMenu;
            }
        }
        //摘要画像クリア
        private void ImageClearDinner(Object sender, EventArgs e)
        {
            //メッセージ
            if (DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Confirmation))
            {
                // Same steps as the breakfast clear, using meal 3.
                if (imageDinner != null &&
                    imageDinner.IndexOf(PathService.NoImageName()) <= 0)
                {
                    photoIdDinner = 0;
                    ImageDinner =
                        PathService.NoImagePath();
                    ChangeMenu(3, 0); //メニューの更新
                    Change(true);
                }
            }
        }
        //間食
        private void picSnacks_MouseDown(object sender, MouseEventArgs e)
        {
            // Same as the breakfast handler, with the menu item wired to ImageClearSnacks.
            if (e.Button.ToString() == "Right" && sender != null)
            {
                ContextMenu contextMenu = new ContextMenu();
                contextMenu.MenuItems.Add("画像クリア", new EventHandler(ImageClearSnacks));
                picSnacks.ContextMenu = contextMenu;
            }
        }
        //摘要画像クリア
        private void ImageClearSnacks(Object sender, EventArgs e)
        {
            //メッセージ
            if (DisplayMessage.ShowDialogMessage(0, "C3046", MessageType.Confirmation))
            {
                // Same steps as the breakfast clear, using meal 4.
                if (imageSnacks != null &&
                    imageSnacks.IndexOf(PathService.NoImageName()) <= 0)
                {
                    PhotoIdSnacks = 0;
                    ImageSnacks =
                        PathService.NoImagePath();
                    ChangeMenu(4, 0); //メニューの更新
                    Change(true);
                }
            }
        }
        #endregion
        //献立GRIDダブルクリック
        //　　中番　　　栄養チェック機能改善
        private void grdFoodList_DoubleClick(object sender, EventArgs e)
        {
            string strFoodName = "";
            // Runs only when a subscriber is attached and a data row is current; row 0 is the
            // header.
            if (GridItemMatSelected != null && grdFoodList.Row > 0)
            {
                string strFoodNumber = "";
                int intFoodId = 0;
                // FoodID and FoodName are read only when the FoodNumber cell is non-null.
                // Otherwise the record goes out with FoodID 0 and empty strings.
                if (grdFoodList[grdFoodList.Row, "FoodNumber"] != null)
                {
                    if (grdFoodList[grdFoodList.Row, "FoodID"].ToString().Trim().Length > 0)
                    {
                        intFoodId = int.Parse(grdFoodList[grdFoodList.Row, "FoodID"].ToString().Trim());
                    }
                    if (grdFoodList[grdFoodList.Row, "FoodNumber"].ToString().Trim().Length > 0)
                    {
                        strFoodNumber = grdFoodList[grdFoodList.Row, "FoodNumber"].ToString();
                    }
                    if (grdFoodList[grdFoodList.Row, "FoodName"].ToString().Trim().Length > 0)
                    {
                        strFoodName = grdFoodList[grdFoodList.Row, "FoodName"].ToString();
                        //食品グループ管理機能の有無　　　　　20170315107　組み込み
                        if (OptionService.blOption[(int)OptionType.FoodGroupManagement] == true)
                        {
                            //食品グループ管理機能の有りの場合のみ　　　　◆は表示しない。
                            if (strFoodName.Substring(0, 1) == "◆")
                            {
                                strFoodName = strFoodName.Substring(1);
                            }
                        }
                        //食品グループ管理機能の有無　　　　　20170315　終
                    }
                }
                double quantityConsumed = 0;
                if (grdFoodList[grdFoodList.Row, "QuantityConsumed"] != null &&
                    grdFoodList[grdFoodList.Row, "QuantityConsumed"].ToString().Trim().Length > 0)
                {

                    // The unit letter is blanked before parsing, so "150g" becomes "150 " and
                    // parses as 150.
                    quantityConsumed =
                        Convert.ToDouble(grdFoodList[grdFoodList.Row, "QuantityConsumed"].ToString().Replace('g', ' '));
                    // Scales the total down to one person: for example, 150 with 3 persons gives
                    // 50.
                    if (noOfPersons > 1)
                    {
                        quantityConsumed = quantityConsumed / noOfPersons;
                    }
                    // This local ScrapageRate hides the control's property. The food's own rate
                    // and take weight are read into it, while the control's settings come from the
                    // scrapageRate and weightChangeRate fields.
                    double ScrapageRate = 0;
                    double TakeWeight = 0;
                    double dblRetu = 0;
                    FoodIngredientManager.GetScrappageRate(ref ScrapageRate, ref TakeWeight, strFoodNumber);
                    dblRetu =
                        CalcService.RetuCalc(this.scrapageRate, this.weightChangeRate, ScrapageRate, TakeWeight);
                    // The per-person amount is multiplied by the combined factor. When the
                    // quantity cell is empty, the amount stays 0 and no factor is applied.
                    quantityConsumed = quantityConsumed * dblRetu;
                }
                // The record is always sent once the row guard passes, even when some cells were
                // empty.
                OneItemMenuMeterialMaster omm = new OneItemMenuMeterialMaster();
                omm.FoodID = intFoodId;
                omm.FoodNumber = strFoodNumber;
                omm.QuantityConsumed = quantityConsumed;
                omm.IngredientName = strFoodName;
                GridItemMatSelected(omm);
            }
        }
        /// <summary>
        /// Returns the name without a leading "◆", but only when food-group management is on;
        /// otherwise the name is returned as-is. The length check keeps Substring from throwing on
        /// an empty string, which comes back empty.
        /// </summary>
        private string GetNameAllergy(string name)
        {
            string fileName;
            if (OptionService.blOption[(int)OptionType.FoodGroupManagement] == false)
            {
                fileName = name;
            }
            else
            {
                if (name.Length >= 1 &&
                    name.Substring(0, 1) == "◆")
                {
                    fileName = name.Substring(1);
                }
                else
                {
                    fileName = name;
                }
            }
            return fileName;
        }

        private void pnlOneDay_Paint(object sender, PaintEventArgs e)
        {

        }

        private void grdMealNutrient_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Owned components are released only on an explicit dispose (disposing true). The base
        /// class is disposed in both cases.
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
