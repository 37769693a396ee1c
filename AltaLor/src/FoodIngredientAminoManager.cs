using System;
using AltaLor.Classes;
using System.Linq;

namespace AltaLor
{
    /// <summary>
    /// Class FoodIngredientAminoManager.
    /// </summary>
    public class FoodIngredientAminoManager
    {
        /// <summary>
        /// Exists the specified product type.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <param name="foodId">The food identifier.</param>
        /// <returns><c>true</c> if exists, <c>false</c> otherwise</returns>
        public static bool Exists(int productType, int foodId)
        {
            // Stays false unless the data layer answers, so the caller sees "not found" for a
            // record that was never checked.
            bool ret = false;
            //connection build
            bool flag_isInnerConnection = DBService.GetConnection();
            // GetConnection reports whether it opened the connection itself; only in that case is
            // it closed below, so a connection the caller already holds stays open for further
            // work.
            using (var uow = new FoodIngredientAminoDL())
            {
                ret = uow.Exists(productType, foodId);
            }
            //connection dispose
            if (flag_isInnerConnection == true)
            {
                // Skipped when an exception escapes the using block, because the close is not in a
                // finally.
                DBService.DisposeConnection();
            }
            return ret;
        }
        /// <summary>
        /// Inserts the or update.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <param name="foodIngredientAmino">The food ingredient amino.</param>
        public static void InsertOrUpdate(int productType, FoodIngredientAmino foodIngredientAmino)
        {
            //connection build
            bool flag_isInnerConnection = DBService.GetConnection();
            // The existence check and the write run on the same data-layer object inside one
            // connection scope, so the key checked is the key written.
            using (var uow = new FoodIngredientAminoDL())
            {
                // The key is the product type plus the record's FoodId, so the same food can hold
                // separate rows for different product types.
                if (uow.Exists(productType, foodIngredientAmino.FoodId))
                {
                    uow.Update(productType, foodIngredientAmino);
                }
                else
                {
                    uow.Insert(productType, foodIngredientAmino);
                }
            }
            //connection dispose
            if (flag_isInnerConnection == true)
            {
                DBService.DisposeConnection();
            }
        }
        /// <summary>
        /// Inserts the specified product type.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <param name="foodIngredientAmino">The food ingredient amino.</param>
        /// <returns>System.Int32.</returns>
        public static int Insert(int productType, FoodIngredientAmino foodIngredientAmino)
        {
            // Returned as-is when the insert reports nothing else; the meaning of the number comes
            // from the data layer.
            int ret = 0;
            //connection build
            bool flag_isInnerConnection = DBService.GetConnection();
            using (var uow = new FoodIngredientAminoDL())
            {
                ret = uow.Insert(productType, foodIngredientAmino);
            }
            //connection dispose
            if (flag_isInnerConnection == true)
            {
                DBService.DisposeConnection();
            }
            return ret;
        }
        /// <summary>
        /// Updates the specified product type.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <param name="foodIngredientAmino">The food ingredient amino.</param>
        /// <returns>System.Int32.</returns>
        public static int Update(int productType, FoodIngredientAmino foodIngredientAmino)
        {
            // Same pattern as Insert: the result is whatever the data layer reports for the
            // update.
            int ret = 0;
            //connection build
            bool flag_isInnerConnection = DBService.GetConnection();
            using (var uow = new FoodIngredientAminoDL())
            {
                ret = uow.Update(productType, foodIngredientAmino);
            }
            //connection dispose
            if (flag_isInnerConnection == true)
            {
                DBService.DisposeConnection();
            }
            return ret;
        }
        /// <summary>
        /// Deletes the specified product type.
        /// </summary>
        /// <param name="productType">Type of the product.</param>
        /// <param name="foodId">The food identifier.</param>
        /// <returns>System.Int32.</returns>
        public static int Delete(int productType, int foodId)
        {
            // Delete goes by product type and food id, matching the key used by Exists.
            int ret = 0;
            //connection build
            bool flag_isInnerConnection = DBService.GetConnection();
            using (var uow = new FoodIngredientAminoDL())
            {
                ret = uow.Delete(productType, foodId);
            }
            //connection dispose
            if (flag_isInnerConnection == true)
            {
                DBService.DisposeConnection();
            }
            return ret;
        }
        /// <summary>
        /// Calculates the by weight.
        /// </summary>
        /// <param name="foodIngredientAmino">The food ingredient amino.</param>
        /// <param name="weight">The weight.</param>
        public static void CalculateByWeight(FoodIngredientAmino foodIngredientAmino, double weight)
        {
            // No connection is opened here, so scaling works in memory and changes the passed
            // record in place.
            using (var uow = new FoodIngredientAminoDL())
            {
                uow.CalculateByWeight(foodIngredientAmino, weight);
            }
        }
        /// <summary>
        /// Sums the specified food ingredient amino 1.
        /// </summary>
        /// <param name="foodIngredientAmino_1">The food ingredient amino 1.</param>
        /// <param name="foodIngredientAmino_2">The food ingredient amino 2.</param>
        public static void Sum(FoodIngredientAmino foodIngredientAmino_1, FoodIngredientAmino foodIngredientAmino_2)
        {
            // Also needs no connection; the result is left in the passed records rather than
            // returned.
            using (var uow = new FoodIngredientAminoDL())
            {
                uow.Sum(foodIngredientAmino_1, foodIngredientAmino_2);
            }
        }
    }
}
