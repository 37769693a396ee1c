/*
 * Groups per-category weights under one menu. PrFoodKbnDataAll pairs a menu ID and name with four
 * ingredient objects and a list of PrFoodKbnWeight entries, each holding a category code and a
 * weight. A fresh PrFoodKbnDataAll is ready to fill: the list is empty and the four ingredient
 * objects are already constructed. The name starts as an empty string.
 */
using System.Collections.Generic;

namespace NutritionService.BObject
{
    public class PrFoodKbnDataAll
    {
        #region 変数
        private int menuId;
        /// <summary>
        /// Starts as an empty string, so MenuName reads null only if a caller assigns null.
        /// </summary>
        private string menuName = "";
        /// <summary>
        /// Amino, Fatty, Tomato and Car are public fields rather than properties; callers can
        /// replace them outright, null included.
        /// </summary>
        public FoodIngredientAmino Amino = new FoodIngredientAmino();
        public FoodIngredientFatty Fatty = new FoodIngredientFatty();
        public FoodIngredientTomato Tomato = new FoodIngredientTomato();
        public FoodIngredientCar Car = new FoodIngredientCar();
        /// <summary>
        /// Duplicate FoodKbnId entries are not rejected: two weights for the same category both
        /// stay in the list.
        /// </summary>
        List<PrFoodKbnWeight> prFoodKbn = new List<PrFoodKbnWeight>();
        #endregion

        #region プロパティ
        public int MenuId
        {
            get
            {
                return menuId;
            }

            set
            {
                menuId = value;
            }
        }

        public string MenuName
        {
            get
            {
                return menuName;
            }

            set
            {
                menuName = value;
            }
        }

        public List<PrFoodKbnWeight> PrFoodKbn
        {
            get
            {
                return prFoodKbn;
            }

            set
            {
                // Replaces the list reference itself. Code still holding the old list will not see
                // items added to the new one, and assigning null makes PrFoodKbn return null.
                prFoodKbn = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// 食数管理(print)_区分別重量み
    /// </summary>
    public class PrFoodKbnWeight
    {
        #region 変数
        /// <summary>
        /// 項目別集計コード
        /// </summary>
        private int foodKbnId { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        private double allWeight { get; set; }
        #endregion

        #region プロパティ
        /// <summary>
        /// 項目別集計コード
        /// </summary>
        public int FoodKbnId
        {
            // Reads 0 until assigned, so 0 also stands for an unset category.
            get
            {
                return foodKbnId;
            }
            set
            {
                foodKbnId = value;
            }
        }

        /// <summary>
        /// 重量
        /// </summary>
        public double AllWeight
        {
            get
            {
                return allWeight;
            }
            set
            {
                // The weight is stored as given; nothing here accumulates it with other entries
                // for the same code.
                allWeight = value;
            }
        }
        #endregion
    }
}
