/*
 * Fetches order search results for a group, date range, food-kind ids and menu name by passing
 * every argument unchanged to OrderSearchDataDL, bracketed by DBService connection calls.
 */
using System;
using System.Collections.Generic;

using NutritionService.Classes;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionOrder.BLogic
{
    // 給食発注検索データ取得Class
    public class OrderSearchDataManager
    {
        //--------------------------------------------------------------
        //  6.2.3 Y 給食発注検索
        //--------------------------------------------------------------
        public static List<OrderSearchData> GetOrderList(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int FoodKindDevID)
        {
            // GetConnection's result decides below whether DisposeConnection runs; a false result
            // leaves the connection untouched when the method ends.
            bool IsOpen = DBService.GetConnection();

            List<OrderSearchData> Lists = null;

            using (var DL = new OrderSearchDataDL())
            {
                Lists = DL.GetOrderList(pGroupCode, rDate1, rDate2, FoodKindId, MenuName, FoodKindDevID);
            }

            if (IsOpen)
            {
                DBService.DisposeConnection();
            }

            return Lists;
        }
    }
}
