/*
 * Reads OrderTotalForTrader rows for a group and date, and the list of dates for a group, via
 * OrderTotalForTraderDataDL. Each call takes the DBService connection and releases it only when
 * GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderTotalForTraderのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderTotalForTraderManager
    {
        public static List<OrderTotalForTrader> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderTotalForTrader> list = new List<OrderTotalForTrader>();


            bool iRet = DBService.GetConnection();

            using (OrderTotalForTraderDataDL objDL = new OrderTotalForTraderDataDL())
            {
                // The caller receives the DL's list itself, not the empty list created above, so
                // null passes through unchanged.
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

            using (OrderTotalForTraderDataDL objDL = new OrderTotalForTraderDataDL())
            {
                // The date list is selected by group code alone and returned exactly as the DL
                // produced it.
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
