/*
 * Shows a borderless dialog that lists nutrient values in a fixed grid and closes when its last
 * row is clicked. On Load, it writes label strings from LabelName into columns 1 to 3 and merges
 * the CloseRow cells into one pink close cell. It then has FoodIngredientManager.GetWeekTomato
 * fill a FoodIngredientTomato from the Tomato list, and SetGrid writes those values into column 2.
 * Tomato must be assigned before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using C1.Win.C1FlexGrid;

namespace NutritionWeekMenu
{
    public partial class DlgTomatoList : Form
    {
        /// <summary>
        /// Last grid row: the designer sets Rows.Count to 24, so rows run from 0 to 23 and this row
        /// sits below the 22 value rows.
        /// </summary>
        private const int CloseRow = 23;
        private List<WeekTomato> tomato = new List<WeekTomato>();
        public DlgTomatoList()
        {
            InitializeComponent();
        }
        #region "プロパティ"

        /// <summary>
        /// Load reads this list once, so assigning it after the form has loaded leaves the grid
        /// unchanged.
        /// </summary>
        public List<WeekTomato> Tomato
        {
            get { return tomato; }
            set { tomato = value; }
        }
        #endregion
        /// <summary>
        /// grdGoal.Row is the row the click selected, so a click on any other row leaves the dialog
        /// open.
        /// </summary>
        private void grdGoal_Click(object sender, EventArgs e)
        {
            if (grdGoal.Row == CloseRow)
            {
                Close();
            }
        }

        /// <summary>
        /// フォームのLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgTomatoList_Load(object sender, EventArgs e)
        {


            FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();

            FoodIngredientFatty foodFat = new FoodIngredientFatty();


            LabelName labelName = new LabelName();

            int row = 1;
            // Each LabelName list fills one row per entry from row 1 downward, and this loop
            // writes column 1.
            foreach (string  ktkag in labelName.WeekTomatoName)
            {
                grdGoal[row, 1] = ktkag;

                row++;
            }

            row = 1;
            // For rows 1 to 22, SetGrid later replaces the column 2 text written here with
            // formatted values.
            foreach (string ktkag in labelName.WeekTomatoKeta)
            {
                grdGoal[row, 2] = ktkag;

                row++;
            }

            row = 1;
            foreach (string ktkag in labelName.WeekTomatoTani)
            {
                grdGoal[row, 3] = ktkag;

                row++;
            }

             

            // Custom merging joins only the ranges added to MergedRanges, so only the close row is
            // merged.
            grdGoal.AllowMerging = AllowMergingEnum.Custom;
            CellRange range = grdGoal.GetCellRange(CloseRow,1, CloseRow,3);
            range.Data = "マージ（セル結合）";
            range.StyleNew.BackColor = Color.Pink;
            range.Style.TextAlign = TextAlignEnum.CenterCenter;
            grdGoal.MergedRanges.Add(range);

            // Replaces the placeholder text in the range's first cell, which the merged cell
            // displays, and raises that row's height from the default size of 18 to 24.
            grdGoal[CloseRow, 1] = "閉じる";
            grdGoal.Rows[CloseRow].Height = 24;

            // GetWeekTomato fills foodIngredientTomato through the ref argument before SetGrid
            // reads it.
            FoodIngredientManager.GetWeekTomato(Tomato, 1, ref foodIngredientTomato);
            SetGrid(foodIngredientTomato, foodFat);
        }

        private void SetGrid(FoodIngredientTomato foodIngredientTomato, FoodIngredientFatty foodFat)
        {
            // fit supplies one format string per nutrient, and each value's ToString uses its own,
            // so row n of column 2 gets the nutrient labelled in row n.
            fstrIngredientTomato fit = new fstrIngredientTomato();
            fintIngredientTomato fitf = new fintIngredientTomato();
            grdGoal.SetData(1, 2, foodIngredientTomato.Calorie.ToString(fit.Calorie));
            grdGoal.SetData(2, 2, foodIngredientTomato.Protein.ToString(fit.Protein));
            grdGoal.SetData(3, 2, foodIngredientTomato.Fat.ToString(fit.Fat));
            grdGoal.SetData(4, 2, foodIngredientTomato.FattyAcidSaturation.ToString(fit.FattyAcidSaturation));
            grdGoal.SetData(5, 2, foodIngredientTomato.Carbohydrate.ToString(fit.Carbohydrate));
            grdGoal.SetData(6, 2, foodIngredientTomato.DietaryFiberGross.ToString(fit.DietaryFiberGross));
            grdGoal.SetData(7, 2, foodIngredientTomato.Sodium.ToString(fit.Sodium));
            grdGoal.SetData(8, 2, foodIngredientTomato.Potassium.ToString(fit.Potassium));
            grdGoal.SetData(9, 2, foodIngredientTomato.Calcium.ToString(fit.Calcium));
            grdGoal.SetData(10, 2, foodIngredientTomato.Magnesium.ToString(fit.Magnesium));
            grdGoal.SetData(11, 2, foodIngredientTomato.Iron.ToString(fit.Iron));
            grdGoal.SetData(12, 2, foodIngredientTomato.Zinc.ToString(fit.Zinc));
            grdGoal.SetData(13, 2, foodIngredientTomato.Retinol.ToString(fit.Retinol));
            grdGoal.SetData(14, 2, foodIngredientTomato.BetaCarotinEquivalence.ToString(fit.BetaCarotinEquivalence));
            grdGoal.SetData(15, 2, foodIngredientTomato.TocopherolAlpha.ToString(fit.TocopherolAlpha));
            grdGoal.SetData(16, 2, foodIngredientTomato.VitaminB1.ToString(fit.VitaminB1));
            grdGoal.SetData(17, 2, foodIngredientTomato.VitaminB2.ToString(fit.VitaminB2));
            grdGoal.SetData(18, 2, foodIngredientTomato.VitaminB6.ToString(fit.VitaminB6));
            grdGoal.SetData(19, 2, foodIngredientTomato.VitaminB12.ToString(fit.VitaminB12));
            grdGoal.SetData(20, 2, foodIngredientTomato.VitaminC.ToString(fit.VitaminC));
            grdGoal.SetData(21, 2, foodIngredientTomato.SaltSuitableQuantity.ToString(fit.SaltSuitableQuantity));
            // Sugariness is derived rather than read: Carbohydrate minus DietaryFiberGross, so
            // 12.0 minus 3.5 gives 8.5. It is stored on the object before row 22 shows it.
            foodIngredientTomato.Sugariness = foodIngredientTomato.Carbohydrate - foodIngredientTomato.DietaryFiberGross;
            grdGoal.SetData(22, 2, foodIngredientTomato.Sugariness.ToString(fit.Sugariness));
          
        }

    }
}
