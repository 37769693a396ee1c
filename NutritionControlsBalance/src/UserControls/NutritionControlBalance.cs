/*
 * Declares part of a Windows Forms user control that shows nutrient balance in charts and a flex
 * grid, with inputs for sex, age, a second combo choice, height and weight. The fields hold those
 * inputs as ints, Old-prefixed copies of age, height, weight and the elaboration code, a Target_
 * group and a moku group of thirty-six nutrient values each, and flags marking which moku values
 * were edited. The only logic here is Dispose, which releases the designer component container and
 * then hands off to the base control.
 */
namespace NutritionControlsBalance.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using C1.Win.C1FlexGrid;
    using NutritionService.BObject;

    public partial class NutritionControlBalance : UserControl
    {
        private const int GENCNT = 14;

        /// <summary>
        /// Equals the number of nutrients in each of the Target_ and moku field groups below.
        /// </summary>
        private const int ROWNUM = 36;

        /// <summary>
        /// Holds designer-created components. It may stay null, which Dispose checks, and Dispose
        /// releases it only when called with disposing true.
        /// </summary>
        private IContainer components;

        private C1Chart c1ChartSMP;
        private Label label1;
        private C1Chart c1ChartPFC;
        private GroupBox groupBox1;
        private RadioButton radioButtonFeMale;
        private RadioButton radioButtonMale;
        private ComboBox comboBoxAge;
        private ComboBox comboBoxRousa;
        private Label label2;
        private Label label4;
        private Label label5;
        private Label label7;
        private Panel panel1;
        private C1FlexGrid c1FlexGrid1;
        private C1Chart c1Chart1;
        private MaskedTextBox maskedTextBoxWeight;
        private MaskedTextBox maskedTextBoxTall;
        private Label label9;
        private Label label10;
        private Button button1;
        private Button button2;
        private Label label3;
        private Label labelN6N3Rate;
        private Label labelCholesterol;
        private Label label1AnimalProteinRate;
        private Label labelCerealsCalorie;
        private Label label8;
        private Label label6;
        private PictureBox pictureBox1;
        private Label label11;
        private TextBox txtAgeBmi;
        private Label label12;
        private TextBox txtBmi;
        private Button btnRegist;
        private Button btnClear;
        private Button btnInport;
        /// <summary>
        /// actevDayId and isload have no initializers, so they start at zero and false until
        /// assigned.
        /// </summary>
        int actevDayId;
        private bool isload;

        /// <summary>
        /// The four FoodIngredient fields start as null until assigned, so a read before assignment
        /// gets null.
        /// </summary>
        private FoodIngredientTomato foodIngredientTomato;
        private FoodIngredientFatty foodIngredientFatty;
        private FoodIngredientAmino foodIngredientAmino;
        private FoodIngredientCar foodIngredientCare;
        private bool personalKbn;

        /// <summary>
        /// Tall and Weight are ints here, while Target_Height and Target_Weight below are doubles.
        /// Moving a value from the double fields into these needs an explicit cast, which drops the
        /// fraction, for example 170.6 becomes 170.
        /// </summary>
        int Tall;
        int Weight;
        int Sex;
        int Age;
        int Rousa;

        /// <summary>
        /// These Old-prefixed ints are kept apart from the current inputs above, so changing one
        /// group does not change the other.
        /// </summary>
        private int OldAge;
        private int OldHeight;
        private int OldWeight;
        private int OldElaborationKbn;

        private int Target_Age;
        private double Target_Height;
        private double Target_Weight;
        private int Target_ElaborationKbn;

        /// <summary>
        /// Thirty-six doubles, one per nutrient from calorie to potassium. The moku group below
        /// lists the same nutrients in the same order, so a nutrient added to one group needs a
        /// partner in the other to keep the counts equal.
        /// </summary>
        private double Target_Calorie;
        private double Target_Moisture;
        private double Target_Protein;
        private double Target_Fatty;
        private double Target_Carbohydrate;
        private double Target_FattyAcidSaturation;
        private double Target_DocosapentaenoicAcidn6;
        private double Target_DocosapentaenoicAcidn3;
        private double Target_Cholesterol;
        private double Target_DietaryFiberGrosscheckData;
        private double Target_VitaminB1;
        private double Target_VitaminB2;
        private double Target_Niacin;
        private double Target_VitaminB6;
        private double Target_FolicAcid;
        private double Target_VitaminB12;
        private double Target_Biotin;
        private double Target_Chromium;
        private double Target_Molybdenum;
        private double Target_Iodine;
        private double Target_PantothenicAcid;
        private double Target_VitaminC;
        private double Target_RetinolEquivalence;
        private double Target_VitaminE;
        private double Target_VitaminD;
        private double Target_VitaminK;
        private double Target_Magnesium;
        private double Target_Calcium;
        private double Target_Phosphorus;
        private double Target_Manganese;
        private double Target_Iron;
        private double Target_Copper;
        private double Target_Zinc;
        private double Target_Ceric;
        private double Target_Sodium;
        private double Target_Potassium;

        private double mokuCalorie;
        private double mokuMoisture;
        private double mokuProtein;
        private double mokuFatty;
        private double mokuCarbohydrate;
        private double mokuFattyAcidSaturation;
        private double mokuDocosapentaenoicAcidn6;
        private double mokuDocosapentaenoicAcidn3;
        private double mokuCholesterol;
        private double mokuDietaryFiberGrosscheckData;
        private double mokuVitaminB1;
        private double mokuVitaminB2;
        private double mokuNiacin;
        private double mokuVitaminB6;
        private double mokuFolicAcid;
        private double mokuVitaminB12;
        private double mokuBiotin;
        private double mokuChromium;
        private double mokuMolybdenum;
        private double mokuIodine;
        private double mokuPantothenicAcid;
        private double mokuVitaminC;
        private double mokuRetinolEquivalence;
        private double mokuVitaminE;
        private double mokuVitaminD;
        private double mokuVitaminK;
        private double mokuMagnesium;
        private double mokuCalcium;
        private double mokuPhosphorus;
        private double mokuManganese;
        private double mokuIron;
        private double mokuCopper;
        private double mokuZinc;
        private double mokuCeric;
        private double mokuSodium;
        private double mokuPotassium;
        /// <summary>
        /// These are set to false explicitly, which matches the bool default. mokuEdit has no
        /// nutrient in its name, while the other three name fat, carbohydrate and
        /// FattyAcidSaturation.
        /// </summary>
        bool mokuEdit=false;
        bool mokuEditFat = false;
        bool mokuEditCarbohydrate = false;
        bool mokuEditFattyAcidSaturation = false;

        #region IDisposable support

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true。
        /// false の場合はアンマネージ リソースのみを破棄します。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no container was assigned. With disposing
            // false, only the base cleanup below runs, because other managed objects must not be
            // touched from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // This is called in every case so that the UserControl releases its window handle and
            // disposes its child controls. Without it they would leak.
            base.Dispose(disposing);
        }
        #endregion
    }
}
