/*
 * Reads FoodIngredientCar nutrient records for single foods and for a menu item, meal or day, and
 * scales them by quantity eaten and a Retu factor. It also totals lists of these records, rounds
 * them and saves them, all through FoodIngredientCarDL. A food number is resolved to a
 * FoodIngredient, whose record is then read with id type 1. The menu-level overloads take their
 * ingredient lists from FoodIngredientManager, and the material-list overload calls the
 * food-number overload once per row. Every method that reaches the database pairs
 * DBService.GetConnection with a DisposeConnection that runs only when GetConnection returned
 * true; Sum and RoundValue call neither.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodIngredientCarManager
    {
        /// <summary>
        /// 栄養ファイル（炭酸)を取得
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="IDType"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(Int32 ID, Int32 IDType)
        {
            FoodIngredientCar ingreCar = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // IDType is passed through unchanged; the food-number and food-id overloads below
                // always use 1.
                ingreCar = ingreCarDL.GetItem(ID, IDType);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingreCar;
        }
        /// <summary>
        /// 栄養ファイル（炭酸）を取得
        /// </summary>
        /// <param name="foodIngredientCar">栄養ファイル（炭酸)オブジェクト</param>
        /// <param name="quantityConsumed">摂食量(g)</param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(FoodIngredientCar foodIngredientCar, double quantityConsumed)
        {
            FoodIngredientCar ingreCar = null;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // Equivalent to the three-argument overload with Retu set to 1.
                ingreCar = ingreCarDL.GetItem(foodIngredientCar, quantityConsumed, 1);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }
        /// <summary>
        /// 栄養ファイル（炭酸）を取得
        /// </summary>
        /// <param name="foodIngredientCar"></param>
        /// <param name="quantityConsumed"></param>
        /// <param name="Retu"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(FoodIngredientCar foodIngredientCar, double quantityConsumed, double Retu)
        {
            FoodIngredientCar ingreCar = null;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // Both quantityConsumed and Retu go to FoodIngredientCarDL.GetItem, which builds
                // the scaled record.
                ingreCar = ingreCarDL.GetItem(foodIngredientCar, quantityConsumed, Retu);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得（献立一品名単位）
        /// </summary>
        /// <param name="oneItemMenuMaster"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(OneItemMenuMaster oneItemMenuMaster)
        {
            // The connection is taken before FoodIngredientManager.GetList, so the ingredient
            // lookup runs with it already open; the meal and day overloads use the same order.
            bool isTemporaryCon = DBService.GetConnection();
            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneItemMenuMaster);
            // Stays null when FoodIngredientManager returns no list, so callers get null rather
            // than an empty record.
            FoodIngredientCar ingreCar = null;
            // 引数．栄養ファイル（炭酸）オブジェクトに１品名の栄養値を格納する
            if (foodIngredientList != null)
            {
                using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
                {
                    // FoodIngredientCarDL.GetItem(list) collapses the item's ingredients into a
                    // single record.
                    ingreCar = ingreCarDL.GetItem(foodIngredientList);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得（献立一食単位）
        /// </summary>
        /// <param name="oneMealMenuMaster"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(OneMealMenuMaster oneMealMenuMaster)
        {
            bool isTemporaryCon = DBService.GetConnection();
            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneMealMenuMaster);
            FoodIngredientCar ingreCar = null;
            // 引数．栄養ファイル（炭酸）オブジェクトに１食の栄養値を格納する
            if (foodIngredientList != null)
            {
                using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
                {
                    // The data layer collapses the meal's ingredient list into one record, just as
                    // for a single item.
                    ingreCar = ingreCarDL.GetItem(foodIngredientList);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得（献立１日単位）
        /// </summary>
        /// <param name="oneDayMenuData"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(OneDayMenuData oneDayMenuData)
        {
            bool isTemporaryCon = DBService.GetConnection();
            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneDayMenuData);
            FoodIngredientCar ingreCar = null;
            // 引数．栄養ファイル（炭酸）オブジェクトに１日の栄養値を格納する
            if (foodIngredientList != null)
            {
                using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
                {
                    // This is the same list aggregation as the item and meal overloads; only the
                    // list source differs.
                    ingreCar = ingreCarDL.GetItem(foodIngredientList);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得
        /// </summary>
        /// <param name="foodNumber"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(string foodNumber)
        {
            bool isTemporaryCon = DBService.GetConnection();
            FoodIngredient ingredient;
            using (FoodIngredientDL fiDL = new FoodIngredientDL())
            {
                // The Car record is read by FoodID, so the number is resolved to an ingredient
                // first. An unknown number skips the second query and returns null.
                ingredient = fiDL.GetItem(foodNumber);
            }
            FoodIngredientCar ingreCar = null;
            if (ingredient != null)
            {
                using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
                {
                    ingreCar = ingreCarDL.GetItem(ingredient.FoodID, 1);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        public static FoodIngredientCar GetItem(Int32 foodID)
        {
            // The new object is replaced by the data layer's result, so this overload returns
            // exactly what FoodIngredientCarDL.GetItem(foodID, 1) gives.
            FoodIngredientCar ingreCar = new FoodIngredientCar();
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                ingreCar = ingreCarDL.GetItem(foodID, 1);
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingreCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得
        /// </summary>
        /// <param name="oneItemMenuMeterialMasterList"></param>
        /// <param name="displayMode"></param>
        /// <param name="Retu"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, Int32 displayMode, double Retu)
        {
            FoodIngredientCar foodIngredientCar = null;

            // One connection spans the whole loop and the final aggregation below.
            bool isTemporaryCon = DBService.GetConnection();

            // 栄養ファイル（炭酸）オブジェクトのリストを作成する
            List<FoodIngredientCar> foodIngredientCarList = new List<FoodIngredientCar>();

            foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMeterialMasterList)
            {
                // GetItem(string) wraps its own GetConnection and DisposeConnection pair inside
                // this method's connection.
                FoodIngredientCar ingreCar1 = FoodIngredientCarManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);
                // Only display mode 1 scales by the row's QuantityConsumed and Retu; other modes
                // total the unscaled per-food values. For example, in mode 1 a row of 50 g and a
                // row of 30 g are each scaled by their own quantity before summing.
                if (displayMode == 1)
                {
                    // 実際摂食量計算する
                    using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
                    {
                        ingreCar1 = ingreCarDL.GetItem(ingreCar1, oneItemMenuMeterialMaster.QuantityConsumed, Retu);
                    }
                }
                // Rows that yield null are skipped, so only foods that were found enter the total.
                if (ingreCar1 != null)
                {
                    foodIngredientCarList.Add(ingreCar1);
                }
            }
            //フィールドのサマリ結果
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                foodIngredientCar = ingreCarDL.GetItem(foodIngredientCarList);
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientCar;
        }

        /// <summary>
        /// 栄養ファイル（炭酸）を取得
        /// </summary>
        /// <param name="oneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public static FoodIngredientCar GetItem(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            bool isTemporaryCon = DBService.GetConnection();

            // Resolves the food number the same way as one loop step of the list overload.
            FoodIngredientCar ingreCar1 = FoodIngredientCarManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);

            // 実際摂食量計算する
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // Retu is fixed at 1 here, matching display mode 1 of the list overload called
                // with Retu 1.
                ingreCar1 = ingreCarDL.GetItem(ingreCar1, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingreCar1;
        }
        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="foodIngredientCar"></param>
        /// <returns></returns>
        public static FoodIngredientCar Save(FoodIngredientCar foodIngredientCar)
        {
            FoodIngredientCar foodIngredientCar_Save = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // The method returns whatever FoodIngredientCarDL.Save hands back.
                foodIngredientCar_Save = ingreCarDL.Save(foodIngredientCar);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return foodIngredientCar_Save;
        }
        /// <summary>
        /// foodIngredientCar_1とfoodIngredientCar_2の足し算（引数１にセットする）
        /// </summary>
        /// <param name="foodIngredientCar_1"></param>
        /// <param name="foodIngredientCar_2"></param>
        public static void Sum(FoodIngredientCar foodIngredientCar_1, FoodIngredientCar foodIngredientCar_2)
        {
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // The first argument receives the sum in place and nothing is returned, so keep a
                // copy if its earlier values matter.
                ingreCarDL.Sum(foodIngredientCar_1, foodIngredientCar_2);
            }
        }
        /// <summary>
        /// 端数処理
        /// </summary>
        /// <param name="foodIngredientCar"></param>
        /// <returns></returns>
        public static FoodIngredientCar RoundValue(FoodIngredientCar foodIngredientCar)
        {
            using (FoodIngredientCarDL ingreCarDL = new FoodIngredientCarDL())
            {
                // No connection is taken for rounding; the rounding rules live in
                // FoodIngredientCarDL.RoundValue.
                return ingreCarDL.RoundValue(foodIngredientCar);
            }
        }
    }
}
