/*
 * Fetches meal-category nutrition summary rows and their dates from
 * OrderTotalCostForOldMealMenuDataDL, each query taking the caller's rFlg. The two methods share
 * one pattern: acquire the DBService connection, run the query inside a using block so DL is
 * disposed on exit, then call DisposeConnection only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 食事区分別栄養価集計データ取得Class
    public class OrderTotalCostForOldMealMenuManager
    {
        //--------------------------------------------------------------
        //  6.2.2 Y 栄養価集計一覧表[献立別栄養価表] 食事区分単位データ(一か月前)取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalCostForOldMealMenu> GetList(string pGroupCode, bool rFlg, DateTime sDate, DateTime eDate)
        {
            List<OrderTotalCostForOldMealMenu> Lists = new List<OrderTotalCostForOldMealMenu> { };

            // IsOpen records GetConnection's result so the release below mirrors it; when it is
            // false this method leaves the connection alone.
            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForOldMealMenuDataDL())
            {
                Lists = DL.GetList(pGroupCode, rFlg, sDate, eDate);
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
        public static List<DateTime> GetDateList(string pGroupCode, bool rFlg)
        {
            List<DateTime> Lists = new List<DateTime> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalCostForOldMealMenuDataDL())
            {
                // No date range is passed here, only the group code and rFlg.
                Lists = DL.GetDateList(pGroupCode, rFlg);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }
    }
}
