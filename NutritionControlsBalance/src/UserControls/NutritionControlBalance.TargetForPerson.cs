using System.Windows.Forms;

namespace NutritionControlsBalance.UserControls
{
    public partial class NutritionControlBalance : UserControl
    {
        /// <summary>
        /// 基準表からの目標値（画面入力なし）
        /// Fills the reference tables and computes the targets for one person (sex 1 male / 2
        /// female, age in years, activity level 1 to 3) the way the screen does. Element i-1 holds
        /// the target of grid row i; fat and carbohydrate are in grams.
        /// </summary>
        internal double[] CalicurateTarget(int sex, int age, int rousa)
        {
            InitializeTargetTable_Calorie();
            InitializeTargetTable_Nutrition();
            Sex = sex;
            Age = age;
            Rousa = rousa;
            SetTarget(false);
            return GetMokuhyou().ToArray();
        }
    }
}
