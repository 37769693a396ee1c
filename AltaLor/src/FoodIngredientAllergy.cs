namespace AltaLor
{
    /// <summary>
    /// 食品原材料アレルギー情報クラス
    /// </summary>
    public class FoodIngredientAllergy
    {
        #region "Constructor"
        /// <summary>
        /// Strings start empty rather than null, so display code can read them before any data is
        /// loaded.
        /// </summary>
        public FoodIngredientAllergy()
        {
            this.FoodId = 0;
            this.FoodNumber = "";
            this.FoodName = "";
            this.AllergyCategory = "";
            // 0 is the default for both AllergyKbn and Sort until data is assigned.
            this.AllergyKbn = 0;
            this.AllergyName = "";
            // DispIngredient and DispAdditive are display-only values, kept apart from
            // AllergyCategory and AllergyName.
            this.DispIngredient = "";
            this.DispAdditive = "";
            this.Sort = 0;
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// 食品ID　
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 食品番号　
        /// </summary>
        public string FoodNumber { get; set; }

        /// <summary>
        /// 食品名　
        /// </summary>
        public string FoodName { get; set; }

        /// <summary>
        /// アレルギー成分分類　アレルギー品目のカテゴリー
        /// </summary>
        public string AllergyCategory { get; set; }

        /// <summary>
        /// アレルギー区分　アレルギー品目
        /// </summary>
        public int AllergyKbn { get; set; }

        /// <summary>
        /// アレルギー名称　
        /// </summary>
        public string AllergyName { get; set; }

        /// <summary>
        /// 表示用：原材料アレルギー品目　
        /// </summary>
        public string DispIngredient { get; set; }

        /// <summary>
        /// 表示用：添加物アレルギー品目　
        /// </summary>
        public string DispAdditive { get; set; }

        /// <summary>
        /// 並び順　
        /// </summary>
        public int Sort { get; set; }
        #endregion
    }
}
