/*
 * Describes one ingredient line of a menu: meal time name, dish, food name and ID, weight, waste
 * rate and waste weight. Every property forwards to a private auto-property with no logic, so the
 * strings start as null and the doubles start at 0.
 */
namespace NutritionService.BObject
{
    public class PrItemMenuMei
    {
        #region 変数
        string timeName { get; set; }
        string itemMenu { get; set; }
        string foodName { get; set; }
        string foodId { get; set; }
        double weight { get; set; }
        double scrapageRate { get; set; }
        double scrapageWeight { get; set; }
        #endregion

        #region プロパティ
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

        /// <summary>
        /// FoodId is a string, unlike the int FoodKbnId in PrFoodKbnWeight, so matching one against
        /// the other needs a conversion.
        /// </summary>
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

        /// <summary>
        /// The waste rate is stored as given; its scale, percent or fraction, is set by whoever
        /// fills it.
        /// </summary>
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
        /// Not derived from Weight and ScrapageRate. With Weight 100 and ScrapageRate 10 it still
        /// reads 0 until a value is assigned.
        /// </summary>
        public double ScrapageWeight
        {
            get
            {
                return scrapageWeight;
            }
            set
            {
                scrapageWeight = value;
            }
        }

        #endregion
    }
}
