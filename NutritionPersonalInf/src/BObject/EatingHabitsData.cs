namespace NutritionPersonalInf.BObject
{
    /// <summary>
    /// One question of the eating habits survey with four answer texts; 回答番号 records which answer
    /// was chosen and starts at 0.
    /// </summary>
    public class EatingHabitsData
    {
        /// <summary>
        /// 処理別の食習慣ID
        /// </summary>
        public int 食習慣調査ID = 0;
        /// <summary>
        /// 設問番号
        /// </summary>
        public int 番号 = 0;
        /// <summary>
        /// 設問名
        /// </summary>
        public string 設問;
        /// <summary>
        /// 回答１
        /// </summary>
        public string 回答1;
        /// <summary>
        /// 回答２
        /// </summary>
        public string 回答2;
        /// <summary>
        /// 回答３
        /// </summary>
        public string 回答3;
        /// <summary>
        /// 回答４
        /// </summary>
        public string 回答4;
        /// <summary>
        /// 回答したもの
        /// </summary>
        public int 回答番号 = 0;
    }
}
