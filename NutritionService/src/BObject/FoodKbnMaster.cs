/*
 * Holds one food-classification master entry with its id, a sort key and a name. The name setter
 * runs the value through DBService.ChangeString, which is why NutritionService.Classes is
 * imported.
 */
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品区分マスター BObjectクラスです。
    /// </summary>
    public class FoodKbnMaster
    {
        #region フィールド
        private int foodKbnMasterID;
        private int sortID;
        /// <summary>
        /// foodKbnName has no initialiser, so FoodKbnName returns null until the setter has run.
        /// </summary>
        private string foodKbnName;
        #endregion

        #region プロパティ設定
        public int FoodKbnMasterID
        {
            get { return foodKbnMasterID; }
            set { foodKbnMasterID = value; }
        }

        public int SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }

        public string FoodKbnName
        {
            get { return foodKbnName; }
            set { foodKbnName = DBService.ChangeString(value); }
        }
        #endregion
    }
}
