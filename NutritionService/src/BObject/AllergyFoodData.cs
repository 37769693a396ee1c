namespace NutritionService.BObject
{
    /// <summary>
    /// 料理の材料（食品）ごとのアレルギーの一件
    /// </summary>
    public class AllergyFoodData
    {
        /// <summary>食品ID</summary>
        public int FoodID { get; set; }

        /// <summary>食品番号</summary>
        public string FoodNumber { get; set; } = "";

        /// <summary>食品名</summary>
        public string FoodName { get; set; } = "";

        /// <summary>アレルギー分類コード</summary>
        public string AllergyCategory { get; set; } = "";

        /// <summary>アレルギー区分</summary>
        public int AllergyKbn { get; set; }

        /// <summary>アレルギー名称</summary>
        public string AllergyName { get; set; } = "";
    }
}
