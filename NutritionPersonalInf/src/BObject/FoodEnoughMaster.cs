namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// Links a food to a surplus/shortage category with a usage amount; both IDs start at -1.
    /// </summary>
    public class FoodEnoughMaster
    {
        /// <summary>
        /// 食品ID
        /// </summary>
        public int 食品ID = -1;
        /// <summary>
        /// 過不足分類ＩＤ
        /// </summary>
        public int 食品過不足分類ID = -1;
        /// <summary>
        /// 使用量
        /// </summary>
        public double 使用量 = 0;
    }
}
