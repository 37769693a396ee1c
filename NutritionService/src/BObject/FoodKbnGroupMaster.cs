/*
 * Holds one classification-group master entry, an integer id and a name. Each property is a direct
 * get/set over its field, and the name stays null until it is set.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 食品区分別集計　区分グループマスター BObjectクラスです。
    /// </summary>
    public class FoodKbnGroupMaster
    {
        #region フィールド
        private int foodKbnGroupId;
        private string foodKbnGroupName;
        #endregion

        #region プロパティ設定
        public int FoodKbnGroupId
        {
            get { return this.foodKbnGroupId; }
            set { this.foodKbnGroupId = value; }
        }

        public string FoodKbnGroupName
        {
            get { return this.foodKbnGroupName; }
            set { this.foodKbnGroupName = value; }
        }
        #endregion
    }
}
