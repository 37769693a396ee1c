/*
 * Static pass-throughs that read food classification records, count them, and convert
 * classification data into ingredient data. Each one creates a FoodClassificationDL inside a using
 * block and returns its result unchanged. Every method wraps its single data-layer call with
 * DBService.GetConnection, and calls DBService.DisposeConnection only when GetConnection returned
 * true, so a connection that was already open before the call stays open. The data-layer object is
 * disposed before the connection is released.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    public class FoodClassificationManager
    {
        public static List<FoodClassification> GetList()
        {
            List<FoodClassification> rValue = new List<FoodClassification>();

            // The flag records whether this call must release the connection at the end; every
            // method in this class repeats the same pattern.
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodClassificationDL fcdl = new FoodClassificationDL())
            {
                rValue = fcdl.GetList();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return rValue;
        }
        /// <summary>
        /// Same as GetList() but narrowed to one food group id; FoodClassificationDL does the
        /// filtering.
        /// </summary>
        public static List<FoodClassification> GetList(int intFoodGroupID)
        {
            List<FoodClassification> ill_FoodClassificationlist = new List<FoodClassification>();
            bool isTemporaryCon = DBService.GetConnection();
            using (FoodClassificationDL fcdl = new FoodClassificationDL())

            {
                ill_FoodClassificationlist = fcdl.GetList(intFoodGroupID);
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return ill_FoodClassificationlist;

        }
        public static int GetFoodClassificationCount()
        {
            int rValue = 0;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodClassificationDL fcdl = new FoodClassificationDL())
            {
                rValue = fcdl.GetFoodClassificationCount();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }

            return rValue;
        }

        /// <summary>
        /// 食材分類データを食材データへ変換
        /// </summary>
        /// <returns></returns>
        public static bool ConvFoodIngredient()
        {
            // Stays false unless the data layer reports success for the conversion.
            bool bflg = false;

            bool isTemporaryCon = DBService.GetConnection();
            using (FoodClassificationDL fDL = new FoodClassificationDL())
            {
                bflg = fDL.ConvFoodIngredient();
            }
            if (isTemporaryCon)
            {
                DBService.DisposeConnection();
            }
            return bflg;

        }
    }
}
