/*
 * Returns per-item nutrition summary rows for a group within sDate to eDate, plus the list of
 * dates for that summary, both read through OrderTotalCostForItemMenuDataDL. Each method gets the
 * connection with DBService.GetConnection and runs a single query in a using block, so DL is
 * disposed first. It then releases the connection only if GetConnection reported true.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 献立品目別栄養価集計データ取得Class
    public class OrderTotalCostForItemMenuManager
    {
        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 献立品目単位データ取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalCostForItemMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            List<OrderTotalCostForItemMenu> Lists = new List<OrderTotalCostForItemMenu> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForItemMenuDataDL())
            {
                Lists = DL.GetList(pGroupCode, sDate, eDate);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }

        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 献立品目単位日付取得メソッド
        //--------------------------------------------------------------
        public static List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> Lists = new List<DateTime> { };

            // The flag is kept so that DisposeConnection below runs only when this call's
            // GetConnection returned true.
            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForItemMenuDataDL())
            {
                // Only the group code filters the dates; no range is passed.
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
