/*
 * Reads per-menu nutrition summary rows for a group and date span, and the dates available for
 * that summary, through OrderTotalCostForDayMenuDataDL. Both methods follow one sequence: get the
 * DBService connection, run one data-layer query inside a using block, then dispose the connection
 * only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 献立別栄養価集計データ取得Class
    public class OrderTotalCostForDayMenuManager
    {
        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 献立単位データ取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalCostForDayMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            List<OrderTotalCostForDayMenu> Lists = new List<OrderTotalCostForDayMenu> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForDayMenuDataDL())
            {
                // The empty list made above is replaced here, so the caller receives exactly what
                // the data layer returns.
                Lists = DL.GetList(pGroupCode, sDate, eDate);
            }

            // Reached after the using block has disposed DL; an exception from the query leaves
            // the method before this step.
            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }

        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 献立単位日付取得メソッド
        //--------------------------------------------------------------
        public static List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> Lists = new List<DateTime> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForDayMenuDataDL())
            {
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
