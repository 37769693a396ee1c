namespace NutritionService.BObject
{
    /// <summary>
    /// 食品・献立に含まれるアレルギーの一件
    /// </summary>
    public class AllergyData
    {
        /// <summary>アレルギー分類コード</summary>
        public string AllergyCategory { get; set; } = "";

        /// <summary>アレルギー区分</summary>
        public int AllergyKbn { get; set; }

        /// <summary>アレルギー名称</summary>
        public string AllergyName { get; set; } = "";

        /// <summary>食品ID</summary>
        public int FoodID { get; set; }

        /// <summary>食品名</summary>
        public string FoodName { get; set; } = "";

        /// <summary>食品番号</summary>
        public string FoodNumber { get; set; } = "";

        /// <summary>献立名</summary>
        public string MenuName { get; set; } = "";

        /// <summary>並び順</summary>
        public int Sort { get; set; }
    }
}
