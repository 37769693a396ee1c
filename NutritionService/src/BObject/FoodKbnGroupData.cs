/*
 * Pairs a classification-group id with a classification id and its name as a plain settable
 * record. Unlike FoodKbnData, the name setter stores its value unchanged, and the name starts as
 * null, not an empty string.
 */
namespace NutritionService.BObject
{
    public class FoodKbnGroupData
    {
        #region フィールド
        private int foodKbnGroupId;
        private int foodKbnId;
        private string foodKbnName;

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

        #endregion
    }
}
