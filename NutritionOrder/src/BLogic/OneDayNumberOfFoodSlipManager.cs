/*
 * Passes food-slip calculation requests to OneDayNumberOfFoodSlipDL, taking the DBService
 * connection first and disposing it only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    public class OneDayNumberOfFoodSlipManager
    {

        #region DataAdd00

        /// <summary>
        /// Calls the DL's parameterless DataAddQuery and returns its bool result unchanged.
        /// </summary>
        public static bool DataAddQuery00()
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayNumberOfFoodSlipDL objDL = new OneDayNumberOfFoodSlipDL())
            {
                iRes = objDL.DataAddQuery();
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        #endregion

        #region DataAdd

        /// <summary>
        /// データ計算処理
        /// </summary>
        public static bool DataAdd(
            string pGroupCode,
            List<int> menuIdList,
            List<int> menuTimeList,
            List<int> menuNoList,
            List<string> noOfFoodKindList,
            string noOfFood,
            DateTime rDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayNumberOfFoodSlipDL objDL = new OneDayNumberOfFoodSlipDL())
            {
                // The four lists, the noOfFood string and rDate reach the DL exactly as given,
                // with no length or null checks in this method.
                iRes = objDL.DataAdd(pGroupCode, menuIdList, menuTimeList, menuNoList, noOfFoodKindList, noOfFood, rDate);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
        #endregion
    }
}
