/*
 * Holds one food-unit row: unit, food and ingredient names, a food number, a group id, a weight
 * and a calorie value. Every string property is passed through DBService.ChangeString on
 * assignment, so the stored text is whatever that method returns. The numeric properties store
 * values as given. Until assigned, each field reads as an empty string or zero.
 */
using NutritionService.Classes;

namespace NutritionService.BObject
{
    public class FoodUnitData
    {
        private int foodUnitMasterID = 0;
        private int foodID = 0;
        private string foodNumber = "";
        private string foodUnitName = "";
        private string foodName = "";
        private string ingradientName = "";
        private int foodGroupID = 0;
        private double weight = 0.0;
        private double calorie = 0.0;

        public int FoodUnitMasterID
        {
            get { return foodUnitMasterID; }
            set { foodUnitMasterID = value; }
        }

        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }

        public string FoodNumber
        {
            get { return foodNumber; }
            set
            {
                // The getter returns the converted text, so reading a value back can differ from
                // what was assigned.
                foodNumber = DBService.ChangeString(value);
            }
        }

        public string FoodUnitName
        {
            get { return foodUnitName; }
            set
            {
                foodUnitName = DBService.ChangeString(value);
            }
        }

        public string FoodName
        {
            get { return foodName; }
            set
            {
                foodName = DBService.ChangeString(value);
            }
        }

        public string IngradientName
        {
            get { return ingradientName; }
            set
            {
                ingradientName = DBService.ChangeString(value);
            }
        }

        public int FoodGroupID
        {
            get { return foodGroupID; }
            set { foodGroupID = value; }
        }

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
    }
}
