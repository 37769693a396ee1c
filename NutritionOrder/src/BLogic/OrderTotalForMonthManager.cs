/*
 * Reads OrderTotalForMonth rows for a group and date, and a group's dates, through
 * OrderTotalForMonthDataDL. The DBService connection is disposed afterward only when GetConnection
 * returned true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderTotalForMonthのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderTotalForMonthManager
    {
        public static List<OrderTotalForMonth> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderTotalForMonth> list = new List<OrderTotalForMonth>();


            bool iRet = DBService.GetConnection();

            using (OrderTotalForMonthDataDL objDL = new OrderTotalForMonthDataDL())
            {
                // rDate goes to the DL as given; the result list replaces the empty one allocated
                // above.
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

            using (OrderTotalForMonthDataDL objDL = new OrderTotalForMonthDataDL())
            {
                // Only the group code is passed, and the DL's date list comes back unchanged.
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
