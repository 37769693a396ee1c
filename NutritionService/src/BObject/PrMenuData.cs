/*
 * Holds one dated menu together with its nutrient-bearing detail lines: a name, a kind, one
 * FoodIngredientTomato, one FoodIngredientFatty and a list of PrMenuMei. Unlike PrFoodKbnDataAll,
 * this class does not create Tomato and Fatty on construction, so both are null until assigned.
 * Only the MenuMei list starts out non-null.
 */
using System;
using System.Collections.Generic;

namespace NutritionService.BObject
{
    /// <summary>
    /// 食数管理(print)_栄養素付きメニュー情報
    /// </summary>
    public class PrMenuData
    {
        #region 変数
        System.DateTime menuDate { get; set; }
        string menuName { get; set; }
        string kindName { get; set; }
        FoodIngredientTomato tomato { get; set; }
        FoodIngredientFatty fatty { get; set; }
        /// <summary>
        /// Created here so detail lines can be appended at once; the setter can replace it with
        /// another list or with null.
        /// </summary>
        List<PrMenuMei> menuMei = new List<PrMenuMei>();
        #endregion

        #region プロパティ
        public System.DateTime MenuDate
        {
            get
            {
                return menuDate;
            }
            set
            {
                menuDate = value;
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

        public string KindName
        {
            get
            {
                return kindName;
            }
            set
            {
                kindName = value;
            }
        }

        /// <summary>
        /// Returns null on a fresh instance, so check it before reading its members.
        /// </summary>
        public FoodIngredientTomato Tomato
        {
            get
            {
                return tomato;
            }

            set
            {
                tomato = value;
            }
        }

        /// <summary>
        /// Also null until assigned, for the same reason as Tomato.
        /// </summary>
        public FoodIngredientFatty Fatty
        {
            get
            {
                return fatty;
            }

            set
            {
                fatty = value;
            }
        }

        public List<PrMenuMei> MenuMei
        {
            get
            {
                return menuMei;
            }
            set
            {
                menuMei = value;
            }
        }
        #endregion
    }
}
