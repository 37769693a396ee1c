/*
 * Static write and read operations for food ingredient allergy records, each wrapping one
 * FoodIngredientAllergyDL call in the same pattern. Each method gets a connection from DBService
 * and runs the call inside a using block so the data-access object is disposed. It then calls
 * DisposeConnection only if GetConnection returned true. The methods keep no state of their own;
 * any connection state lives in DBService.
 */
using System.Collections.Generic;
using AltaLor.Classes;

namespace AltaLor
{
    /// <summary>
    /// 食品原材料アレルギー情報クラス
    /// </summary>
    public class FoodIngredientAllergyManager
    {
        #region "Methods"
        /// <summary>
        /// Forwards productType and the record to the data layer and returns that call's int result
        /// unchanged.
        /// </summary>
        public static int Insert(int productType, FoodIngredientAllergy foodIngredientAllergyData)
        {
            int result = 0;
            bool connFlag;

            connFlag = DBService.GetConnection();

            using (var dataAccess = new FoodIngredientAllergyDL())
            {
                result = dataAccess.Insert(productType, foodIngredientAllergyData);
            }

            if (connFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Mirrors Insert, forwarding the record to the data layer's Update and returning its int
        /// as given.
        /// </summary>
        public static int Update(int productType, FoodIngredientAllergy foodIngredientAllergyData)
        {
            int result = 0;
            bool connFlag;

            connFlag = DBService.GetConnection();

            using (var dataAccess = new FoodIngredientAllergyDL())
            {
                result = dataAccess.Update(productType, foodIngredientAllergyData);
            }

            if (connFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Only productType and foodId reach the data layer, so which rows are removed is decided
        /// there from those two keys.
        /// </summary>
        public static int Delete(int productType, int foodId)
        {
            int result = 0;
            bool connFlag;

            connFlag = DBService.GetConnection();

            using (var dataAccess = new FoodIngredientAllergyDL())
            {
                result = dataAccess.Delete(productType, foodId);
            }

            if (connFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Search overload where all filtering comes from searchCondition. The list created above
        /// is replaced by the data layer's list, so the caller gets exactly what that call returns.
        /// </summary>
        public static List<FoodIngredientAllergy> GetFoodIngredientAllergyList(FoodIngredientSearch searchCondition)
        {
            bool connFlag;
            List<FoodIngredientAllergy> result = new List<FoodIngredientAllergy>();

            connFlag = DBService.GetConnection();

            using (var dataAccess = new FoodIngredientAllergyDL())
            {
                result = dataAccess.GetFoodIngredientAllergyList(searchCondition);
            }

            if (connFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Overload that fetches the allergy rows of one food, keyed by productType and foodId
        /// instead of a search object.
        /// </summary>
        public static List<FoodIngredientAllergy> GetFoodIngredientAllergyList(int productType, int foodId)
        {
            bool connFlag;
            List<FoodIngredientAllergy> result = new List<FoodIngredientAllergy>();

            connFlag = DBService.GetConnection();

            using (var dataAccess = new FoodIngredientAllergyDL())
            {
                result = dataAccess.GetFoodIngredientAllergyList(productType, foodId);
            }

            if (connFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion
    }
}
