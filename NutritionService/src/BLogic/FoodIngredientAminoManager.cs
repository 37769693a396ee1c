/*
 * Gathers amino acid nutrient values for single foods and whole menus, and derives a ratio from
 * them. A food number is resolved to a FoodIngredient, whose amino record is then read with id
 * type 1; results can be scaled by the quantity eaten and a Retu factor. The menu item, meal and
 * day overloads get their ingredient lists from FoodIngredientManager and let
 * FoodIngredientAminoDL total them. The material-list overload calls the food-number overload once
 * per row, so GetConnection and DisposeConnection pairs nest inside the outer one. RoundValue, Sum
 * and GetVariousRate call no connection methods.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodIngredientAminoManager
    {
        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="IDType"></param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(Int32 ID, Int32 IDType)
        {
            FoodIngredientAmino ingAmino = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // IDType tells the data layer what kind of id ID is; the food-number and food-id
                // overloads here always pass 1.
                ingAmino = ingAminoDL.GetItem(ID, IDType);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="foodIngredientAmino">栄養ファイルアミノ酸オブジェクト</param>
        /// <param name="quantityConsumed">摂食量(g)</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(FoodIngredientAmino foodIngredientAmino, double quantityConsumed)
        {
            FoodIngredientAmino ingAmino = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // Passes 1 as the Retu factor, which is the same as calling the three-argument
                // overload with Retu set to 1.
                ingAmino = ingAminoDL.GetItem(foodIngredientAmino, quantityConsumed, 1);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得（献立一品名単位）
        /// </summary>
        /// <param name="oneItemMenuMaster">献立一品名オブジェクト</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(OneItemMenuMaster oneItemMenuMaster)
        {
            // Starts as an empty object, not null. This overload therefore returns a blank record
            // when no ingredient list is found, while the meal and day overloads return null in
            // that case.
            FoodIngredientAmino ingAmino = new FoodIngredientAmino();

            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneItemMenuMaster);

            // 引数．栄養ファイルアミノ酸オブジェクトに１品名の栄養値を格納する
            bool isTemporaryCon = DBService.GetConnection();
            // The ingredient list was fetched before this method took its connection, unlike the
            // meal and day overloads, which take it first.
            if (foodIngredientList != null)
            {
                using (FoodIngredientAminoDL foodIngredientAminoDL = new FoodIngredientAminoDL())
                {
                    ingAmino = foodIngredientAminoDL.GetItem(foodIngredientList);
                }
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }


            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得（献立一食単位）
        /// </summary>
        /// <param name="oneMealMenuMaster">献立一食オブジェクト</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(OneMealMenuMaster oneMealMenuMaster)
        {
            FoodIngredientAmino ingAmino = null;

            // Because the connection is taken before FoodIngredientManager.GetList, the ingredient
            // lookup runs while it is already open.
            bool isTemporaryCon = DBService.GetConnection();
            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneMealMenuMaster);

            // 引数．栄養ファイルアミノ酸オブジェクトに１食の栄養値を格納する
            if (foodIngredientList != null)
            {
                using (FoodIngredientAminoDL foodIngredientAminoDL = new FoodIngredientAminoDL())
                {
                    ingAmino = foodIngredientAminoDL.GetItem(foodIngredientList);
                }
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }


            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得（献立１日単位）
        /// </summary>
        /// <param name="oneDayMenuData">献立１日オブジェクト</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(OneDayMenuData oneDayMenuData)
        {
            FoodIngredientAmino ingAmino = null;
            bool isTemporaryCon = DBService.GetConnection();
            // 食材一覧を取得する
            List<FoodIngredient> foodIngredientList = FoodIngredientManager.GetList(oneDayMenuData);

            // 引数．栄養ファイルアミノ酸オブジェクトに１日の栄養値を格納する
            if (foodIngredientList != null)
            {
                using (FoodIngredientAminoDL foodIngredientAminoDL = new FoodIngredientAminoDL())
                {
                    // This is the same FoodIngredientAminoDL.GetItem(list) aggregation as the item
                    // and meal overloads; only the source of the list differs.
                    ingAmino = foodIngredientAminoDL.GetItem(foodIngredientList);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="foodNumber"></param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(string foodNumber)
        {
            FoodIngredientAmino ingAmino = null;
            bool isTemporaryCon = DBService.GetConnection();
            FoodIngredient ingredient;
            using (FoodIngredientDL fiDL = new FoodIngredientDL())
            {
                // The amino record is read by the ingredient's FoodID, so the number is resolved
                // first. An unknown number leaves the result null and skips the second query.
                ingredient = fiDL.GetItem(foodNumber);
            }
            if (ingredient != null)
            {
                using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
                {
                    ingAmino = ingAminoDL.GetItem(ingredient.FoodID, 1);
                }
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingAmino;


        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="foodID"></param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(Int32 foodID)
        {
            FoodIngredientAmino ingAmino = null;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // Id type 1 is the value GetItem(string) also uses, so both overloads read by food
                // id.
                ingAmino = ingAminoDL.GetItem(foodID, 1);
            }

            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="foodIngredientAmino">栄養ファイルアミノ酸オブジェクト</param>
        /// <param name="quantityConsumed">摂食量(g)</param>
        /// <param name="Retu">歩留り/または減耗</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(FoodIngredientAmino foodIngredientAmino, double quantityConsumed, double Retu)
        {
            FoodIngredientAmino ingAmino = null;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // Retu is forwarded as given; the two-argument overload is this call with Retu
                // fixed at 1.
                ingAmino = ingAminoDL.GetItem(foodIngredientAmino, quantityConsumed, Retu);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="oneItemMenuMeterialMasterList">献立一品料理日別オブジェクトのリスト</param>
        /// <param name="displayMode">1：献立一品料理日別(栄養計算で使用する), 2：指示食数(栄養．歩留り計算の設定内容をもとにする)</param>
        /// <param name="Retu">歩留り/または減耗</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(List<OneItemMenuMeterialMaster> oneItemMenuMeterialMasterList, Int32 displayMode, double Retu)
        {
            FoodIngredientAmino ingAmino = null;
            // 栄養ファイルアミノ酸オブジェクトのリストを作成する
            List<FoodIngredientAmino> foodIngredientAminoList = new List<FoodIngredientAmino>();
            bool isTemporaryCon = DBService.GetConnection();

            // Each row is resolved by food number through GetItem(string), whose own GetConnection
            // and DisposeConnection pair runs inside this method's connection.
            foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMeterialMasterList)
            {
                FoodIngredientAmino ingAmino1 = FoodIngredientAminoManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);
                // Only mode 1 scales each food by its own QuantityConsumed and Retu. Any other
                // mode, such as 2, totals the unscaled per-food values.
                if (displayMode == 1)
                {
                    using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
                    {
                        ingAmino1 = ingAminoDL.GetItem(ingAmino1, oneItemMenuMeterialMaster.QuantityConsumed, Retu);
                    }
                }
                // Null results are left out of the list instead of being passed to the
                // aggregation.
                if (ingAmino1 != null)
                {
                    foodIngredientAminoList.Add(ingAmino1);
                }
            }

            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // One aggregate record is built from the collected list; an empty list, when no
                // rows matched, still reaches this call.
                ingAmino = ingAminoDL.GetItem(foodIngredientAminoList);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ingAmino;
        }

        /// <summary>
        /// 栄養ファイルアミノ酸を取得
        /// </summary>
        /// <param name="oneItemMenuMeterialMaster">献立一品料理日別オブジェクト</param>
        /// <returns></returns>
        public static FoodIngredientAmino GetItem(OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            bool isTemporaryCon = DBService.GetConnection();
            // Follows the same path as one row of the list overload in display mode 1, with Retu
            // fixed at 1.
            FoodIngredientAmino foodIngredientAmino = FoodIngredientAminoManager.GetItem(oneItemMenuMeterialMaster.FoodNumber);
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                foodIngredientAmino = ingAminoDL.GetItem(foodIngredientAmino, oneItemMenuMeterialMaster.QuantityConsumed, 1);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return foodIngredientAmino;
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="foodIngredientAmino"></param>
        /// <returns></returns>
        public static FoodIngredientAmino Save(FoodIngredientAmino foodIngredientAmino)
        {
            FoodIngredientAmino foodIngredientAmino_Save = null;
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // The method returns whatever FoodIngredientAminoDL.Save hands back.
                foodIngredientAmino_Save = ingAminoDL.Save(foodIngredientAmino);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return foodIngredientAmino_Save;
        }

        /// <summary>
        /// 端数処理
        /// </summary>
        /// <param name="foodIngredientAmino"></param>
        /// <returns></returns>
        public static FoodIngredientAmino RoundValue(FoodIngredientAmino foodIngredientAmino)
        {
            // No connection is taken here; the rounding rules live in
            // FoodIngredientAminoDL.RoundValue.
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                return ingAminoDL.RoundValue(foodIngredientAmino);
            }
        }

        /// <summary>
        /// foodIngredientAmino_1とfoodIngredientAmino_2の足し算（引数１にセットする）
        /// </summary>
        /// <param name="foodIngredientAmino_1">栄養ファイル（アミノ酸）(引数１)</param>
        /// <param name="foodIngredientAmino_2">栄養ファイル（アミノ酸）(引数２)</param>
        /// <returns></returns>
        public static void Sum(FoodIngredientAmino foodIngredientAmino_1, FoodIngredientAmino foodIngredientAmino_2)
        {
            using (FoodIngredientAminoDL ingAminoDL = new FoodIngredientAminoDL())
            {
                // The first argument receives the sum in place and nothing is returned, so keep a
                // copy if its earlier values are still needed.
                ingAminoDL.Sum(foodIngredientAmino_1, foodIngredientAmino_2);
            }
        }
        /// <summary>
        /// 各種比率計算
        /// </summary>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="rFischerRate"></param>
        public static void GetVariousRate(FoodIngredientAmino foodIngredientAmino, ref Double rFischerRate)
        {
            fstrIngredientAmino fIngredientAmino = new fstrIngredientAmino();
            // Only fIngredientAmino_int.ff is read below, as the rounding argument passed to
            // MathService.Round.
            fintIngredientAmino fIngredientAmino_int = new fintIngredientAmino();

            // バリン、ロイシン、イソロイシンを分子量で除算した数値の合計
            Double numerator = foodIngredientAmino.Valine / 117d
                                  + foodIngredientAmino.Leucine / 131d
                                  + foodIngredientAmino.Isoleucine / 131d;

            // フェニルアラニン、チロシンを分子量で除算した数値の合計
            Double denominator = foodIngredientAmino.Phenylalanine / 165d + foodIngredientAmino.Thyrosin / 181d;
            // Reset first, so a zero denominator yields 0 instead of keeping the caller's earlier
            // value. Example: Valine 117, Leucine 131 and Isoleucine 131 give a numerator of 1 + 1
            // + 1 = 3. Phenylalanine 165 and Thyrosin 181 give a denominator of 1 + 1 = 2. The
            // rate is 3 / 2 = 1.5 before rounding.
            rFischerRate = 0;
            if (denominator != 0)
            {
                rFischerRate = MathService.Round(numerator / denominator, fIngredientAmino_int.ff);
            }
        }
    }
}
