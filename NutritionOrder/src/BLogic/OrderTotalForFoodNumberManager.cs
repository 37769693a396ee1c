/*
 * Returns meal-count summary rows for a group on one date, and a list of dates for the group, both
 * via OrderTotalForFoodNumberDataDL. Each method gets the DBService connection and performs one
 * data-layer query inside a using block. It disposes the connection afterwards only when
 * GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 食数集計データ取得Class
    public class OrderTotalForFoodNumberManager
    {
        //--------------------------------------------------------------
        //  6.2.1 Y 食数集計一覧表データ取得メソッド
        //--------------------------------------------------------------
        public static List<OrderTotalForFoodNumber> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderTotalForFoodNumber> Lists = new List<OrderTotalForFoodNumber> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalForFoodNumberDataDL())
            {
                // A single DateTime is passed rather than a range, so any time-of-day handling is
                // left to the data layer.
                Lists = DL.GetList(pGroupCode, rDate);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }

        //--------------------------------------------------------------
        //  6.2.1 Y 食数集計一覧表日付取得メソッド
        //--------------------------------------------------------------
        public static List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> Lists = new List<DateTime> { };

            bool IsOpen = DBService.GetConnection();

            using (var DL = new OrderTotalForFoodNumberDataDL())
            {
                Lists = DL.GetDateList(pGroupCode);
            }

            if (IsOpen)
            {
                // Runs after DL has been disposed by the using block.
                DBService.DisposeConnection();
            }

            return Lists;
        }
    }
}
