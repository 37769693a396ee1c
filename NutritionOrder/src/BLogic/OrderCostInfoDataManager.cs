/*
 * Runs the caller-supplied strSql through OrderCostInfoDataDL.GetList and returns the resulting
 * OrderCostInfoData list, taking the DBService connection first and disposing it only when
 * GetConnection returned true.
 */
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderCostInfoDataのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderCostInfoDataManager
    {
        public static List<OrderCostInfoData> GetList(string strSql)
        {
            List<OrderCostInfoData> list = new List<OrderCostInfoData>();


            bool iRet = DBService.GetConnection();

            using (OrderCostInfoDataDL objDL = new OrderCostInfoDataDL())
            {
                list = objDL.GetList(strSql);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }

    }
}
