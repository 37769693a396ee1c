/*
 * Pairs a food number with a weight; both are stored as given, and the food number is null until
 * assigned.
 */
namespace NutritionService.BObject
{
    public class WeekTomato
    {
        private string foodNumber;
        private double weight;
        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = value; }
        }
        public double Weight
        {
            get { return weight; }
            set { weight = value; }
        }
    }
}
