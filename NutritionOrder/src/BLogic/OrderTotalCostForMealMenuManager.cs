/*
 * Supplies meal-category nutrition summary rows for a group and date range, and the dates that
 * summary covers, from OrderTotalCostForMealMenuDataDL. Both methods obtain the DBService
 * connection, call the data layer once inside a using block, and dispose the connection only when
 * GetConnection returned true. The order is connect, query, dispose DL, then release.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 食事区分別栄養価集計データ取得Class
    public class OrderTotalCostForMealMenuManager
    {
        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 食事区分単位データ取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalCostForMealMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            List<OrderTotalCostForMealMenu> Lists = new List<OrderTotalCostForMealMenu> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForMealMenuDataDL())
            {
                // sDate and eDate are forwarded unchanged; whether the range is inclusive is
                // settled by the data layer.
                Lists = DL.GetList(pGroupCode, sDate, eDate);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }

        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 食事区分単位日付取得メソッド
        //--------------------------------------------------------------
        public static List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> Lists = new List<DateTime> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForMealMenuDataDL())
            {
                // The data layer's list replaces the placeholder created above and is returned as
                // is.
                Lists = DL.GetDateList(pGroupCode);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }
    }
}
