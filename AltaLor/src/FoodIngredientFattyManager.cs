/*
 * Static entry points for FoodIngredientFatty records, keyed by a product type and a food ID. The
 * storage methods each get a connection from DBService, do their work on one FoodIngredientFattyDL
 * and dispose the connection only when GetConnection returned true. CalculateByWeight and Sum only
 * create a data-layer object and pass their arguments through, with no connection handling.
 */
using System.Linq;
using AltaLor.Classes;

namespace AltaLor
{
    public class FoodIngredientFattyManager
    {
        public static bool Exists(int productType, int foodId)
        {
            bool result = false;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodIngredientFattyDL())
            {
                result = dataQuery.Exists(productType, foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Checks and writes on the same data-layer object within one connection scope. It picks
        /// Update when a row for productType and the record's FoodId exists and Insert otherwise,
        /// and the affected-row count is discarded.
        /// </summary>
        public static void InsertOrUpdate(int productType, FoodIngredientFatty foodIngredientFatty)
        {
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodIngredientFattyDL())
            {
                // The key for the existence test comes from foodIngredientFatty.FoodId, so that
                // field must be set before calling.
                if (dataQuery.Exists(productType, foodIngredientFatty.FoodId))
                {
                    dataQuery.Update(productType, foodIngredientFatty);
                }
                else
                {
                    dataQuery.Insert(productType, foodIngredientFatty);
                }
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }
        }

        public static int Insert(int productType, FoodIngredientFatty foodIngredientFatty)
        {
            int count = 0;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodIngredientFattyDL())
            {
                count = dataQuery.Insert(productType, foodIngredientFatty);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        public static int Update(int productType, FoodIngredientFatty foodIngredientFatty)
        {
            int count = 0;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodIngredientFattyDL())
            {
                count = dataQuery.Update(productType, foodIngredientFatty);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        public static int Delete(int productType, int foodId)
        {
            int count = 0;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodIngredientFattyDL())
            {
                count = dataQuery.Delete(productType, foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        /// <summary>
        /// Returns nothing, so any result has to reach the caller through the arguments; no
        /// connection is requested or released here.
        /// </summary>
        public static void CalculateByWeight(FoodIngredientFatty foodIngredientFatty, double weight)
        {
            using (var dataQuery = new FoodIngredientFattyDL())
            {
                dataQuery.CalculateByWeight(foodIngredientFatty, weight);
            }
        }

        /// <summary>
        /// Both records go to the data layer unchanged and in the same order; this method returns
        /// nothing and does no connection handling.
        /// </summary>
        public static void Sum(FoodIngredientFatty foodIngredientFatty_1, FoodIngredientFatty foodIngredientFatty_2)
        {
            using (var dataQuery = new FoodIngredientFattyDL())
            {
                dataQuery.Sum(foodIngredientFatty_1, foodIngredientFatty_2);
            }
        }
    }
}
