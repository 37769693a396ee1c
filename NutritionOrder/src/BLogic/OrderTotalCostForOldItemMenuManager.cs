/*
 * Reads per-item nutrition summary rows and their dates through
 * OrderTotalCostForOldItemMenuDataDL, passing the caller's rFlg along with the group code and, for
 * rows, the date range. Both methods wrap a single data-layer call between DBService.GetConnection
 * and a conditional DisposeConnection. DL is disposed by its using block before the connection is
 * released.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 献立品目別栄養価集計データ取得Class
    public class OrderTotalCostForOldItemMenuManager
    {
        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 献立品目単位データ取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalCostForOldItemMenu> GetList(string pGroupCode, bool rFlg, DateTime sDate, DateTime eDate)
        {
            List<OrderTotalCostForOldItemMenu> Lists = new List<OrderTotalCostForOldItemMenu> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForOldItemMenuDataDL())
            {
                // The caller receives the data layer's result directly; the list created above
                // only fills the variable until this assignment.
                Lists = DL.GetList(pGroupCode, rFlg, sDate, eDate);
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
        public static List<DateTime> GetDateList(string pGroupCode, bool rFlg)
        {
            List<DateTime> Lists = new List<DateTime> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForOldItemMenuDataDL())
            {
                Lists = DL.GetDateList(pGroupCode, rFlg);
            }

            // Without this check the connection would be disposed even when GetConnection returned
            // false.
            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }
    }
}
