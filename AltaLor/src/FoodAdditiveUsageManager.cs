/*
 * Thin static entry points for the additive usage rows of a food. Each method gets a connection
 * from DBService, makes one call on a FoodAdditiveUsageDL and releases the connection afterwards
 * only when GetConnection returned true.
 */
using System.Collections.Generic;
using AltaLor.Classes;

namespace AltaLor
{
    public class FoodAdditiveUsageManager
    {
        public static int Insert(FoodAdditiveUsage foodAdditiveUsageData)
        {
            int count = 0;
            bool alreadyconnected = DBService.GetConnection();

            // The using block disposes the data-layer object before the connection step, even when
            // the call inside it throws.
            using (var dataQuery = new FoodAdditiveUsageDL())
            {
                count = dataQuery.Insert(foodAdditiveUsageData);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        /// <summary>
        /// Takes only the food ID, with no usage number, and returns the count the data layer
        /// reports.
        /// </summary>
        public static int Delete(int foodId)
        {
            int count = 0;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodAdditiveUsageDL())
            {
                count = dataQuery.Delete(foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return count;
        }

        public static List<FoodAdditiveUsage> GetFoodAdditiveUsageList(int foodId)
        {
            List<FoodAdditiveUsage> rows;
            bool alreadyconnected = DBService.GetConnection();

            using (var dataQuery = new FoodAdditiveUsageDL())
            {
                rows = dataQuery.GetFoodAdditiveUsageList(foodId);
            }

            if (alreadyconnected)
            {
                DBService.DisposeConnection();
            }

            return rows;
        }
    }
}
