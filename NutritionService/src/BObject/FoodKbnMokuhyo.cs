/*
 * Stores a double Mokuhyo value for one classification within a classification group, together
 * with that classification's name, as a plain mutable record.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 食品区分別集計　目標金額等保存 BObjectクラスです。
    /// </summary>
    public class FoodKbnMokuhyo
    {
        #region フィールド
        private int foodKbnGroupId;
        private int foodKbnId;
        private string foodKbnName;
        /// <summary>
        /// mokuhyo has no range check. A new instance holds 0 here until it is set, while
        /// FoodKbnName holds null, since the name setter stores its value unchanged.
        /// </summary>
        private double mokuhyo;
        #endregion

        #region プロパティ設定
        public int FoodKbnGroupId
        {
            get { return foodKbnGroupId; }
            set { foodKbnGroupId = value; }
        }

        public int FoodKbnId
        {
            get { return foodKbnId; }
            set { foodKbnId = value; }
        }

        public string FoodKbnName
        {
            get { return foodKbnName; }
            set { foodKbnName = value; }
        }

        public double Mokuhyo
        {
            get { return mokuhyo; }
            set { mokuhyo = value; }
        }

        #endregion
    }
}
