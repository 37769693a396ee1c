/*
 * Carries one ingredient line of a nutrient-bearing menu. It has the time, dish, food and weight
 * fields of PrItemMenuMei plus a waste rate and a PrFoodKbnData holding the line's nutrient
 * figures. EiyouData is null until assigned. Because PrFoodKbnData is a class, this line and any
 * other holder of the same object share one set of figures.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 食数管理(print)_栄養素付きメニュー情報のメニュー明細
    /// </summary>
    public class PrMenuMei
    {
        #region 変数
        string timeName { get; set; }
        string itemMenu { get; set; }
        string foodName { get; set; }
        string foodId { get; set; }
        double weight { get; set; }
        double scrapageRate { get; set; }
        PrFoodKbnData eiyouData { get; set; }
        #endregion

        #region プロパティ
        public double ScrapageRate
        {
            get
            {
                return scrapageRate;
            }

            set
            {
                scrapageRate = value;
            }
        }

        /// <summary>
        /// Returns the stored reference, not a copy, so changing its members changes the figures
        /// seen through every holder of that object.
        /// </summary>
        public PrFoodKbnData EiyouData
        {
            get
            {
                return eiyouData;
            }

            // Accepts null, after which callers reading nutrient figures through this line must
            // check for null.
            set
            {
                eiyouData = value;
            }
        }

        public string TimeName
        {
            get
            {
                return timeName;
            }
            set
            {
                timeName = value;
            }
        }

        public string ItemMenu
        {
            get
            {
                return itemMenu;
            }
            set
            {
                itemMenu = value;
            }
        }

        public string FoodName
        {
            get
            {
                return foodName;
            }
            set
            {
                foodName = value;
            }
        }

        public string FoodId
        {
            get
            {
                return foodId;
            }
            set
            {
                foodId = value;
            }
        }

        /// <summary>
        /// Independent of EiyouData.AllWeight; neither one is updated from the other.
        /// </summary>
        public double Weight
        {
            get
            {
                return weight;
            }
            set
            {
                weight = value;
            }
        }
        #endregion
    }
}
