/*
 * A plain data holder pairing a food number string with an integer ID, exposed through unchecked
 * get/set properties.
 */
namespace EiyouPath.Service.Classes
{
    public class ChangeFoodNumber
    {
        /// <summary>
        /// 食材番号
        /// </summary>
        private string foodNumber;

        public string FoodNumber
        {
            get { return foodNumber; }
            set { foodNumber = value; }
        }

        /// <summary>
        /// 複数出現対処用
        /// </summary>
        private int foodID;

        /// <summary>
        /// Reads 0 until it is assigned.
        /// </summary>
        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }
    }
}
