/*
 * Pairs a food unit id with its name. The name passes through DBService.ChangeString when set and,
 * unlike the id, has no initializer, so it stays null until assigned.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 食品単位マスタ
    /// </summary>
    public class FoodUnitMaster
    {
        private int foodUnitMasterID = 0;
        private string foodUnitName;//食品単位名

        /// <summary>
        /// 食品単位ID
        /// </summary>
        public int FoodUnitMasterID
        {
            get { return foodUnitMasterID; }
            set { foodUnitMasterID = value; }
        }

        /// <summary>
        /// 食品単位名
        /// </summary>
        public string FoodUnitName
        {
            get { return foodUnitName; }
            set
            {
                foodUnitName = NutritionService.Classes.DBService.ChangeString(value);
            }
        }
    }
}
