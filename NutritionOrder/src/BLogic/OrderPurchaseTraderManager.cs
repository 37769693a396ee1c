/*
 * Reads OrderPurchaseTrader rows for a group and date, and the dates available for a group, via
 * OrderPurchaseTraderDataDL. Each read sits between DBService.GetConnection and a disposal made
 * only when that call returned true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderPurchaseTraderのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderPurchaseTraderManager
    {
        public static List<OrderPurchaseTrader> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderPurchaseTrader> list = new List<OrderPurchaseTrader>();


            bool iRet = DBService.GetConnection();

            using (OrderPurchaseTraderDataDL objDL = new OrderPurchaseTraderDataDL())
            {
                // The returned list is exactly the DL's result; the empty list created above never
                // reaches the caller.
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

            using (OrderPurchaseTraderDataDL objDL = new OrderPurchaseTraderDataDL())
            {
                // The date list depends on the group code alone and is returned without sorting or
                // filtering here.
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
