/*
 * Reads OrderPurchaseDivision rows for a group and date, and the list of dates held for a group,
 * through OrderPurchaseDivisionDataDL. Each call takes the DBService connection and disposes it
 * only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OrderPurchaseDivisionのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderPurchaseDivisionManager
    {
        public static List<OrderPurchaseDivision> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderPurchaseDivision> list = new List<OrderPurchaseDivision>();


            bool iRet = DBService.GetConnection();

            using (OrderPurchaseDivisionDataDL objDL = new OrderPurchaseDivisionDataDL())
            {
                // The DL's list replaces the empty one allocated above, so whatever the DL
                // returns, null included, reaches the caller unchanged.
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

            using (OrderPurchaseDivisionDataDL objDL = new OrderPurchaseDivisionDataDL())
            {
                // GetDateList takes only the group code and returns DateTime values, the same type
                // GetList takes as rDate.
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
