/*
 * Carries one row that ties a food-classification master entry to a food, with its number, names,
 * group, weight and calorie. Every string setter passes the value through DBService.ChangeString
 * before storing it, while numeric setters store values as given.
 */
using NutritionService.Classes;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食品区分マスター BObjectクラスです。
    /// </summary>
    public class FoodKbnData
    {
        #region フィールド
        private int foodKbnMasterID;
        private int foodID;
        /// <summary>
        /// The string fields start empty, so an object whose setters never ran returns these
        /// defaults without passing through ChangeString.
        /// </summary>
        private string foodNumber = "";
        private string foodKbnName = "";
        private string foodName = "";
        private string ingradientName = "";
        private int foodGroupID;
        private double weight;
        private double calorie;
        #endregion

        #region プロパティ設定
        public int FoodKbnMasterID
        {
            get { return foodKbnMasterID; }
            set { foodKbnMasterID = value; }
        }

        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }

        public string FoodNumber
        {
            get { return foodNumber; }
            // The stored value is whatever DBService.ChangeString returns for the input, so the
            // getter may not give back exactly what was assigned.
            set { foodNumber = DBService.ChangeString(value); }
        }

        public string FoodKbnName
        {
            get { return foodKbnName; }
            set { foodKbnName = DBService.ChangeString(value); }
        }

        public string FoodName
        {
            get { return foodName; }
            set { foodName = DBService.ChangeString(value); }
        }

        public string IngradientName
        {
            get { return ingradientName; }
            set { ingradientName = DBService.ChangeString(value); }
        }

        public int FoodGroupID
        {
            get { return foodGroupID; }
            set { foodGroupID = value; }
        }

        /// <summary>
        /// Weight and Calorie are stored as given; no conversion between them is made here.
        /// </summary>
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public double Calorie
        {
            get { return calorie; }
            set { calorie = value; }
        }
        #endregion
    }

}
