/*
 * Reads OrderTotalForFoodGroup rows for a group and date, and a group's list of dates, through
 * OrderTotalForFoodGroupDataDL. Each read takes the DBService connection first and disposes it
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
    /// OrderTotalForFoodGroupのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OrderTotalForFoodGroupManager
    {
        public static List<OrderTotalForFoodGroup> GetList(string pGroupCode, DateTime rDate)
        {
            List<OrderTotalForFoodGroup> list = new List<OrderTotalForFoodGroup>();


            bool iRet = DBService.GetConnection();

            using (OrderTotalForFoodGroupDataDL objDL = new OrderTotalForFoodGroupDataDL())
            {
                // The DL's list overwrites the empty one created above, so a null from the DL
                // would reach the caller as null.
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

            using (OrderTotalForFoodGroupDataDL objDL = new OrderTotalForFoodGroupDataDL())
            {
                // Dates are read for the group code only and passed back unchanged from the DL.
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
