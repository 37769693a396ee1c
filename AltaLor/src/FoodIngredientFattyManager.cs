using System.Linq;
using AltaLor.Classes;

namespace AltaLor
{
    /// <summary>
    /// Static wrappers around FoodIngredientFattyDL. The database methods each open the connection,
    /// run one call on a fresh FoodIngredientFattyDL, then release it.
    /// </summary>
    public class FoodIngredientFattyManager
    {
        public static bool Exists(int productType, int foodId)
        {
            bool result = false;
            // The connection is disposed afterwards only when GetConnection returned true. On
            // false it is left open for whoever holds it.
            bool alreadyconnected = DBService.GetConnection();

            using (var obj = new FoodIngredientFattyDL())
            {
                result = obj.Exists(productType, foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        public static void InsertOrUpdate(int productType, FoodIngredientFatty foodIngredientFatty)
        {
            bool alreadyconnected = DBService.GetConnection();

            using (var obj = new FoodIngredientFattyDL())
            {
                // The choice between update and insert is made per food ID within the given
                // product type. Calling this twice with the same key updates instead of
                // duplicating.
                if (obj.Exists(productType, foodIngredientFatty.FoodId))
                {
                    obj.Update(productType, foodIngredientFatty);
                }
                else
                {
                    obj.Insert(productType, foodIngredientFatty);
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

            using (var obj = new FoodIngredientFattyDL())
            {
                count = obj.Insert(productType, foodIngredientFatty);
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

            using (var obj = new FoodIngredientFattyDL())
            {
                count = obj.Update(productType, foodIngredientFatty);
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

            using (var obj = new FoodIngredientFattyDL())
            {
                count = obj.Delete(productType, foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        /// <summary>
        /// No connection is opened here. This works on the passed object only and changes it in
        /// place.
        /// </summary>
        public static void CalculateByWeight(FoodIngredientFatty foodIngredientFatty, double weight)
        {
            using (var obj = new FoodIngredientFattyDL())
            {
                obj.CalculateByWeight(foodIngredientFatty, weight);
            }
        }

        /// <summary>
        /// No connection is opened. The result is left in the argument objects that
        /// FoodIngredientFattyDL.Sum writes to.
        /// </summary>
        public static void Sum(FoodIngredientFatty foodIngredientFatty_1, FoodIngredientFatty foodIngredientFatty_2)
        {
            using (var obj = new FoodIngredientFattyDL())
            {
                obj.Sum(foodIngredientFatty_1, foodIngredientFatty_2);
            }
        }
    }
}
