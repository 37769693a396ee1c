using NutritionService.BObject;

namespace NutritionControlsBalance.UserControls
{
    /// <summary>
    /// 個人管理のバランス画面（NutritionPersonalInf の InfoBalance が置く）
    /// The balance panel under the name the personal record screen uses, with the members it sets
    /// beside those of NutritionControlBalance.
    /// </summary>
    public class cboBalanseSet : NutritionControlBalance
    {
        private int combo_Pregnanta;
        private int balansGroupCode;
        private bool[] selectKijyunData = new bool[0];
        private double mokuNiacinEquivalent;

        /// <summary>
        /// 妊婦区分（保持のみ：基準表に妊婦の付加量はない）
        /// </summary>
        public int Combo_Pregnanta
        {
            get { return combo_Pregnanta; }
            set { combo_Pregnanta = value; }
        }

        /// <summary>
        /// バランスグループコード
        /// </summary>
        public int BalansGroupCode
        {
            get { return balansGroupCode; }
            set { balansGroupCode = value; }
        }

        /// <summary>
        /// 基準値の選択
        /// </summary>
        public bool[] SelectKijyunData
        {
            get { return selectKijyunData; }
            set { selectKijyunData = value; }
        }

        /// <summary>
        /// ナイアシン当量
        /// </summary>
        public double MokuNiacinEquivalent
        {
            get { return mokuNiacinEquivalent; }
            set { mokuNiacinEquivalent = value; }
        }

        /// <summary>
        /// トマト成分と脂肪成分を設定する。The fatty value is set after the tomato one, so the n-6
        /// and n-3 rows can fall back on the tomato acids.
        /// </summary>
        public void SetfoodTomatoIngredient(FoodIngredientTomato tomato, FoodIngredientFatty fatty)
        {
            foodTomatoIngredient = tomato;
            foodFattyIngredient = fatty;
        }
    }
}
