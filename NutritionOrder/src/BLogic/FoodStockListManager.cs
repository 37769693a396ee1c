/*
 * Fetches the FoodStockList rows for one group code through FoodStockListDataDL, with the read
 * wrapped in DBService's connection handling: the DL object is disposed by the using block, and
 * the shared connection is disposed only when GetConnection returned true.
 */
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// FoodStockListのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class FoodStockListManager
    {
        public static List<FoodStockList> GetList(string pGroupCode)
        {
            List<FoodStockList> list = new List<FoodStockList>();


            bool iRet = DBService.GetConnection();

            using (FoodStockListDataDL objDL = new FoodStockListDataDL())
            {
                list = objDL.GetList(pGroupCode);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }
    }
}
