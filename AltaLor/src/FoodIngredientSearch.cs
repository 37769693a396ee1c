namespace AltaLor
{
    /// <summary>
    /// Search conditions for the ingredient list. ProductType 0 stands for all data, 1 for raw
    /// materials and 2 for food additives.
    /// </summary>
    public class FoodIngredientSearch
    {
        /// <summary>
        /// 食品原材料区分
        /// 0: 全てのデータ
        /// 1: 原材料
        /// 2: 食品添加物
        /// </summary>
        public int ProductType { get; set; }

        /// <summary>
        /// 食材ID
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 食材番号
        /// </summary>
        public string FoodNumber { get; set; }

        /// <summary>
        /// 食材名
        /// </summary>
        public string FoodName { get; set; }

        /// <summary>
        /// 食材大分類
        /// </summary>
        public int MajorGroup { get; set; }

        /// <summary>
        /// 食材係数
        /// </summary>
        public int FoodGroup { get; set; }

        /// <summary>
        /// 用途
        /// </summary>
        public string Usage { get; set; }

        /// <summary>
        /// 原産地
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// アレルギー
        /// </summary>
        public string AllergyCategory { get; set; }

        /// <summary>
        /// 遺伝子組換え識別
        /// 0：なし、1：あり
        /// </summary>
        public int Gmo { get; set; }

        /// <summary>
        /// 未使用フラグ
        /// 0：なし、1：あり
        /// </summary>
        public int NotUse { get; set; }

        /// <summary>
        /// Every condition starts at 0 or "", so a new search object carries no unset strings.
        /// </summary>
        public FoodIngredientSearch()
        {
            ProductType = 0;
            FoodId = 0;
            FoodNumber = "";
            FoodName = "";
            MajorGroup = 0;
            FoodGroup = 0;
            Usage = "";
            Origin = "";
            AllergyCategory = "";
            Gmo = 0;
            NotUse = 0;
        }
    }
}
