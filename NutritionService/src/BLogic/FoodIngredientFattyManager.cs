/*
 * Retrieves and combines fatty-acid nutrient records for single foods, menu items, meals and whole
 * days, handing storage and arithmetic to FoodIngredientFattyDL. Every database-touching method
 * calls DBService.GetConnection first and calls DisposeConnection only if that call returned true.
 * Nested calls, such as the per-material loop calling GetItem(string), can therefore share one
 * connection. Menu-level overloads get the ingredient list from FoodIngredientManager.GetList and
 * pass it to the data layer to aggregate. Material-level overloads look each food up by food
 * number and then rescale it by quantity consumed.
 */
namespace NutritionService.BLogic
{
    using System.Collections.Generic;
    using NutritionService.BObject;
    using NutritionService.Classes;
    using NutritionService.DLayer;

    public class FoodIngredientFattyManager
    {
        /// <summary>
        /// Looks up a record by ID and an explicit IDType; GetItem(int) is the same lookup with
        /// IDType fixed at 1.
        /// </summary>
        public static FoodIngredientFatty GetItem00(int ID, int IDType)
        {
            FoodIngredientFatty foodIngredientFatty = null;
            // The returned flag records whether this call took ownership of the connection; only
            // then is it released below.
            var opened = DBService.GetConnection();
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = foodIngredientFattyDL.GetItem(ID, IDType);
            }
            // Skipping disposal when opened is false leaves a connection opened by an outer caller
            // in place for that caller to release.
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }

        /// <summary>
        /// Shorthand for the three-argument overload with Retu fixed at 1, so only quantityConsumed
        /// affects the rescaling.
        /// </summary>
        public static FoodIngredientFatty GetItem(FoodIngredientFatty foodIngredientFatty, double quantityConsumed)
        {
            FoodIngredientFatty foodIngredientFattyWithMenu = null;
            var opened = DBService.GetConnection();
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFattyWithMenu = foodIngredientFattyDL.GetItem(foodIngredientFatty, quantityConsumed, 1);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFattyWithMenu;
        }

        /// <summary>
        /// Passes the source record, the quantity and Retu straight to the data layer, which builds
        /// the menu-linked record; the manager adds only connection handling.
        /// </summary>
        public static FoodIngredientFatty GetItem(FoodIngredientFatty foodIngredientFatty, double quantityConsumed, double Retu)
        {
            FoodIngredientFatty foodIngredientFattyWithMenu = null;
            var opened = DBService.GetConnection();
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFattyWithMenu = foodIngredientFattyDL.GetItem(foodIngredientFatty, quantityConsumed, Retu);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFattyWithMenu;
        }



        /// <summary>
        /// Returns null when FoodIngredientManager.GetList returns null; otherwise the data layer
        /// folds the ingredient list into one record.
        /// </summary>
        public static FoodIngredientFatty GetItem(OneItemMenuMaster oneItemMenuMaster)
        {
            FoodIngredientFatty foodIngredientFatty = null;
            var opened = DBService.GetConnection();
            List<FoodIngredient> foodIngredientFattyList = FoodIngredientManager.GetList(oneItemMenuMaster);
            // The null check keeps a missing ingredient list from reaching the aggregator, so the
            // result stays null.
            if (foodIngredientFattyList != null)
            {
                using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
                {
                    foodIngredientFatty = foodIngredientFattyDL.GetItem(foodIngredientFattyList);
                }
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }

        /// <summary>
        /// Follows the same path as the OneItemMenuMaster overload, but the ingredient list covers
        /// a meal.
        /// </summary>
        public static FoodIngredientFatty GetItem(OneMealMenuMaster oneMealMenuMaster)
        {
            FoodIngredientFatty foodIngredientFatty = null;
            var opened = DBService.GetConnection();
            List<FoodIngredient> foodIngredientFattyList = FoodIngredientManager.GetList(oneMealMenuMaster);
            if (foodIngredientFattyList!= null)
            {
                using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
                {
                    foodIngredientFatty = foodIngredientFattyDL.GetItem(foodIngredientFattyList);
                }
            }                
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }

        /// <summary>
        /// Follows the same path again, with the ingredient list covering one day's menu data.
        /// </summary>
        public static FoodIngredientFatty GetItem(OneDayMenuData oneDayMenuData)
        {
            FoodIngredientFatty foodIngredientFatty = null;
            var opened = DBService.GetConnection();
            List<FoodIngredient> foodIngredientFattyList = FoodIngredientManager.GetList(oneDayMenuData);
            if (foodIngredientFattyList!= null)
            {
                using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
                {
                    foodIngredientFatty = foodIngredientFattyDL.GetItem(foodIngredientFattyList);
                }
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }

        // foodNumber 에서 intake 를 생성
        public static FoodIngredientFatty GetItem(string foodNumber)
        {
            // Holds the plain FoodIngredient row found by food number; its FoodID is the key for
            // the fatty record.
            FoodIngredient foodIngredientFatty;

            FoodIngredientFatty foodIngredientFatty_1 = null;
            var opened = DBService.GetConnection();
            using (FoodIngredientDL foodIngredientDL = new FoodIngredientDL())
            {
                foodIngredientFatty = foodIngredientDL.GetItem(foodNumber);
            }
            // An unknown food number stops here and the method returns null without querying the
            // fatty table.
            if (foodIngredientFatty != null)
            {
                using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
                {
                    // IDType 1 is the same type value that GetItem(int) uses.
                    foodIngredientFatty_1 = foodIngredientFattyDL.GetItem(foodIngredientFatty.FoodID, 1);
                }
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty_1;
        }
       
        /// <summary>
        /// Wraps GetItem00 logic with IDType fixed at 1.
        /// </summary>
        public static FoodIngredientFatty GetItem(int foodID)
        {
            FoodIngredientFatty foodIngredientFatty;
            var opened = DBService.GetConnection();
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFatty = foodIngredientFattyDL.GetItem(foodID, 1);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }
        
        // 한폼에서 모든 재료의 영양분을 계산한다.
        public static FoodIngredientFatty GetItem(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, int displayMode, double Retu)
        {
            // The outer connection stays open across the whole loop, so each GetItem(string) call
            // inside it reuses that connection.
            FoodIngredientFatty foodIngredientFattyResult = null;
            var opened = DBService.GetConnection();
            List<FoodIngredientFatty> FoodIngredientFattyList = new List<FoodIngredientFatty>();
            // A null material list throws NullReferenceException here, before any lookup takes
            // place.
            foreach (OneItemMenuMeterialMaster oneItemMenuMeterial in oneItemMenuMeterialMasterList)
            {
                FoodIngredientFatty foodIngredientFatty = GetItem(oneItemMenuMeterial.FoodNumber);
                // Only displayMode 1 rescales each food by its QuantityConsumed and Retu; any
                // other mode sums the stored per-food values unscaled.
                if (displayMode == 1)
                {
                    using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
                    {
                        foodIngredientFatty = foodIngredientFattyDL.GetItem(foodIngredientFatty, oneItemMenuMeterial.QuantityConsumed, Retu);
                    }
                }
                // Foods whose lookup or rescaling yields null are left out. For example, three
                // materials with one unknown food number give a two-entry list to sum.
                if (foodIngredientFatty != null)
                {
                    FoodIngredientFattyList.Add(foodIngredientFatty);
                }
            }
            // The aggregation call runs even when the collected list is empty.
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFattyResult = foodIngredientFattyDL.GetItem(FoodIngredientFattyList);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFattyResult;
        }

        /// <summary>
        /// Unlike the list overload, this one always rescales, with Retu fixed at 1, and does no
        /// null check between the lookup and the rescaling.
        /// </summary>
        public static FoodIngredientFatty GetItem(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            var opened = DBService.GetConnection();

            // foodIngredientFatty 에서 intake 의 ID 값으로 intake 값을 생성한다.
            FoodIngredientFatty foodIngredientFatty = GetItem(oneItemMenuMeterialMaster.FoodNumber);
            // menu 과 연동된 intake 값을 생성한다.
            // intake 값을 수량을 반영하여 재생성한다.
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                // Overwrites the looked-up record with the quantity-adjusted one, so the caller
                // never sees the unscaled values.
                foodIngredientFatty = foodIngredientFattyDL.GetItem(
                    foodIngredientFatty,
                    oneItemMenuMeterialMaster.QuantityConsumed,
                    1);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFatty;
        }


        /// <summary>
        /// Returns whatever the data layer's Save returns, not the instance that was passed in.
        /// </summary>
        public static FoodIngredientFatty Save(FoodIngredientFatty foodIngredientFatty)
        {
            FoodIngredientFatty foodIngredientFattyResult = null;
            var opened = DBService.GetConnection();
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFattyResult = foodIngredientFattyDL.Save(foodIngredientFatty);
            }
            if (opened)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientFattyResult;
        }


        /// <summary>
        /// Touches no connection; combining the two records is left entirely to the data layer.
        /// Callers must check the data layer to see which argument holds the result.
        /// </summary>
        public static void Sum(FoodIngredientFatty foodIngredientFatty_1, FoodIngredientFatty foodIngredientFatty_2)
        {
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                foodIngredientFattyDL.Sum(foodIngredientFatty_1, foodIngredientFatty_2);
            }
        }

        /// <summary>
        /// Needs no connection: rounding is pure arithmetic in the data layer, and its result is
        /// returned unchanged.
        /// </summary>
        public static FoodIngredientFatty RoundValue(FoodIngredientFatty foodIngredientFatty)
        {
            using (FoodIngredientFattyDL foodIngredientFattyDL = new FoodIngredientFattyDL())
            {
                return foodIngredientFattyDL.RoundValue(foodIngredientFatty);
            }
        }
    }
}
