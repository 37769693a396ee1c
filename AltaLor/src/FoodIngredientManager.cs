/*
 * A static facade over the food ingredient data layer. Each public method gets the shared
 * DBService connection, runs one or more FoodIngredient*DL objects inside using blocks, and hands
 * their result back. Every method keeps the same order: call DBService.GetConnection, let the
 * using block dispose the DL object, then call DBService.DisposeConnection only when GetConnection
 * returned true. GetFoodIngredientData is the one method that combines several DL objects. It
 * builds a FoodIngredient with its nutrient, allergy and, for additives, usage children while the
 * connection is held. The class keeps no state of its own, since the connection lives in
 * DBService.
 */
using System;
using System.Collections.Generic;
using AltaLor.Enums;

namespace AltaLor
{
    /// <summary>
    /// 食材情報取得クラス
    /// </summary>
    public class FoodIngredientManager
    {
        /// <summary>
        /// 食材IDを返します
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodNumber">食材番号</param>
        /// <returns>食材ID</returns>
        public static int GetFoodId(int productType, string foodNumber)
        {
            int foodId = 0;

            // The bool returned here is kept until the data-layer work is done, and it alone
            // decides whether this method calls DisposeConnection. When it is false the connection
            // is left open.
            var isExits = AltaLor.Classes.DBService.GetConnection();

            using (var fIDl = new FoodIngredientDL())
            {
                foodId = fIDl.GetFoodId(productType, foodNumber);
            }

            // By this point the using block has already disposed the DL object, so the connection
            // is released only after the data-layer object is finished with it.
            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }

            return foodId;
        }

        /// <summary>
        /// 食材の登録判定
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodId">食材ID</param>
        /// <returns>処理結果(trueの場合エラー)</returns>
        public static bool Exists(int productType, int foodId)
        {
            bool result = false;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // The bool from FoodIngredientDL.Exists is passed through unchanged, so what true
                // means is decided there.
                result = fIDl.Exists(productType, foodId);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 食品番号の登録判定
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodNumber">食品番号</param>
        /// <param name="withoutFoodId">食材ID(未指定可能)</param>
        /// <returns>処理結果(trueの場合エラー)</returns>
        public static bool ExistsFoodNumber(int productType, string foodNumber, int withoutFoodId = 0)
        {
            bool result = false;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // withoutFoodId is forwarded as given, including the default 0 when the caller
                // omits it, and FoodIngredientDL.ExistsFoodNumber decides how 0 is treated.
                result = fIDl.ExistsFoodNumber(productType, foodNumber, withoutFoodId);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 材料の使用判定
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodId">食材ID</param>
        /// <param name="foodNumber">食品番号</param>
        /// <returns>処理結果(trueの場合エラー)</returns>
        public static bool Used(int productType, int foodId, string foodNumber)
        {
            bool result = false;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // Both the id and the number are forwarded, and the data layer decides which of
                // them it matches on.
                result = fIDl.Used(productType, foodId, foodNumber);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// 食材情報を登録します
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodIngredientData">食材情報</param>
        /// <returns>処理結果(1以上は成功)</returns>
        public static int Insert(int productType, FoodIngredient foodIngredientData)
        {
            int result = 0;

            var isExits = AltaLor.Classes.DBService.GetConnection();

            using (var fIDl = new FoodIngredientDL())
            {
                // The count comes straight from FoodIngredientDL.Insert. No check is added here,
                // so a result of 0 reaches the caller unchanged.
                result = fIDl.Insert(productType, foodIngredientData);
            }

            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 食材情報を更新します
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodIngredientData">食材情報</param>
        /// <returns>処理結果(1以上は成功)</returns>
        public static int Update(int productType, FoodIngredient foodIngredientData)
        {
            int result = 0;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                result = fIDl.Update(productType, foodIngredientData);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 食材情報を削除します
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodId">食材ID</param>
        /// <returns>処理結果(1以上は成功)</returns>
        public static int Delete(int productType, int foodId)
        {
            int result = 0;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // Only FoodIngredientDL is called. The child data that GetFoodIngredientData reads
                // through the other DL classes is not touched by this method.
                result = fIDl.Delete(productType, foodId);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 食材IDを指定し食材情報を返します
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="foodId">食材ID</param>
        /// <param name="foodNumber">食品番号</param>
        /// <returns>食材情報</returns>
        public static FoodIngredient GetFoodIngredientData(int productType, int foodId, string foodNumber = null)
        {
            FoodIngredient result;

            // The connection is taken once and held through the main lookup and all the child
            // lookups below, and it is released only at the end.
            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                result = fIDl.GetFoodIngredientData(productType, foodId, foodNumber);
            }

            // From here on the id stored on the loaded record is used. A call that located the
            // food by foodNumber (with, say, foodId 0) therefore loads the child data under the
            // FoodId of the record found for that number.
            foodId = result.FoodId;

            // トマトの場合
            using (var fITMListDL = new FoodIngredientTomatoDL())
            {
                // Each child DL object is opened and disposed in turn, and all of them write onto
                // the same result instance that is returned.
                result.FoodTomato = fITMListDL.GetFoodIngredientTomato(productType, foodId);
            }

            // 必須アミノ酸の場合
            using (var fIAmListDL = new FoodIngredientAminoDL())
            {
                result.FoodAmino = fIAmListDL.GetFoodIngredientAmino(productType, foodId);
            }

            // 脂肪酸の場合
            using (var fIFatListDL = new FoodIngredientFattyDL())
            {
                result.FoodFatty = fIFatListDL.GetFoodIngredientFatty(productType, foodId);
            }

            // 糖質の場合
            using (var fICarListDL = new FoodIngredientCarDL())
            {
                result.FoodCar = fICarListDL.GetFoodIngredientCar(productType, foodId);
            }


            // アレルギー情報
            using (var fIALDl = new FoodIngredientAllergyDL())
            {
                result.FoodAllergy = fIALDl.GetFoodIngredientAllergyList(productType, foodId);
            }


            // 添加物情報
            if (productType == ProductTypes.Tenkabutsu)
            {
                // Additive usage is read only when productType equals ProductTypes.Tenkabutsu. For
                // every other type this method does not assign FoodUsage, so it keeps whatever the
                // main lookup left in it.
                using (var fAUDl = new FoodAdditiveUsageDL())
                {
                    result.FoodUsage = fAUDl.GetFoodAdditiveUsageList(foodId);
                }
            }


            // The release happens only after every child lookup has used the connection.
            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }


            return result;
        }

        /// <summary>
        /// 食材情報を返します
        /// </summary>
        /// <param name="searchCondition">検索条件</param>
        /// <returns>食材情報リスト</returns>
        public static List<FoodIngredient> GetFoodIngredientList(FoodIngredientSearch searchCondition)
        {
            List<FoodIngredient> result;

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // The search condition is passed whole to the data layer, which does the filtering
                // and ordering of the returned list.
                result = fIDl.GetFoodIngredientList(searchCondition);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }


            return result;
        }

        /// <summary>
        /// 食材の産地情報リストを返します
        /// </summary>
        /// <returns>産地情報リスト</returns>
        public static List<String> GetFoodIngredientOriginList()
        {
            List<String> result;

            var isExits = AltaLor.Classes.DBService.GetConnection();

            using (var fIDl = new FoodIngredientDL())
            {
                // Takes no parameters, so the list is exactly what
                // FoodIngredientDL.GetFoodIngredientOriginList returns.
                result = fIDl.GetFoodIngredientOriginList();
            }

            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// 特定のアレルギー(選択IDが指定するアレルギー)のみ出力する
        /// </summary>
        /// <param name="SelectedType"></param>
        /// <param name="FoodList"></param>
        /// <returns></returns>
        public static List<FoodIngredientAllergy> GetFoodAllergy(int SelectedType, string FoodList)
        {
            List<FoodIngredientAllergy> result = new List<FoodIngredientAllergy>();

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // This replaces the empty list created above, so the caller gets whatever
                // FoodIngredientDL.GetFoodAllergy returns rather than that instance.
                result = fIDl.GetFoodAllergy(SelectedType, FoodList);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }


            return result;
        }

        /// <summary>
        /// 添加物の使用目的リストを出力する
        /// </summary>
        /// <param name="FoodList"></param>
        /// <returns></returns>
        public static List<FoodAdditiveUsage> GetUsage(string FoodList)
        {
            List<FoodAdditiveUsage> result = new List<FoodAdditiveUsage>();

            var isExits = AltaLor.Classes.DBService.GetConnection();


            using (var fIDl = new FoodIngredientDL())
            {
                // As in GetFoodAllergy, the initial empty list is replaced by the data-layer
                // result.
                result = fIDl.GetUsage(FoodList);
            }


            if (isExits == true)
            {
                AltaLor.Classes.DBService.DisposeConnection();
            }


            return result;
        }
    }
}
