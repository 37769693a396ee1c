/*
 * Holds one food classification: its ID, its name and its display order.
 */
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品分類
    /// </summary>
    public class FoodClassification
    {
        #region

        private int foodClassificationID;
        private string foodClassificationName;
        /// <summary>
        /// Display order; it defaults to 0 and is not checked for uniqueness here.
        /// </summary>
        private int sortID;

        #endregion

        #region プロパティ

        /// <summary>食品分類ＩＤ</summary>
        public int FoodClassificationID
        {
            get { return foodClassificationID; }
            set { foodClassificationID = value; }
        }
        /// <summary>食品分類名称</summary>
        public string FoodClassificationName
        {
            get { return foodClassificationName; }
            // Stores the result of DBService.ChangeString rather than the raw value, so the getter
            // can return different text from what was assigned.
            set { foodClassificationName = DBService.ChangeString(value); }
        }
        /// <summary>表示順</summary>
        public int SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }
        #endregion

    }
}
