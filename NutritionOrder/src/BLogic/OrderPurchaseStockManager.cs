/*
 * Reads OrderPurchaseStock rows for one group and date, and the list of dates for a group, through
 * OrderPurchaseStockDataDL. The DBService connection is disposed only when GetConnection returned
 * true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderPurchaseStockのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderPurchaseStockManager
    {

        public static List<OrderPurchaseStock> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderPurchaseStock> list = new List<OrderPurchaseStock>();


            bool iRet = DBService.GetConnection();

            using (OrderPurchaseStockDataDL objDL = new OrderPurchaseStockDataDL())
            {
                // The empty list allocated above is discarded in favor of the DL's result, which
                // is returned as is, even if it is null.
                list = objDL.GetList(pGroupCode, rDate);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }

        public static List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> list = new List<DateTime>();


            bool iRet = DBService.GetConnection();

            using (OrderPurchaseStockDataDL objDL = new OrderPurchaseStockDataDL())
            {
                // Only the group code filters the date list; no date argument is involved here.
                list = objDL.GetDateList(pGroupCode);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return list;
        }

    }
}
