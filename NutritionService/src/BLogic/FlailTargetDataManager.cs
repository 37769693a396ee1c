/*
 * Stores and looks up FlailTargetData rows through FlailTargetDataDL. Save writes a whole list in
 * one data-layer call, and GetListItem returns every row the data layer reads. The two GetItem
 * overloads pick one row either by its number or by sex, age and ElaborationKbn together. Every
 * method opens the DBService connection first and closes it afterward only when GetConnection
 * returned true.
 */
using System;
using System.Collections.Generic;
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionService.BLogic
{
    public class FlailTargetDataManager
    {
        #region Save
        public static bool Save(List<FlailTargetData> BalanceData)
        {
            bool result = false;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FlailTargetDataDL dal = new FlailTargetDataDL())
            {
                // The list is handed over as one batch; this method does not check for a null or
                // empty list.
                result = dal.Save(BalanceData);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion
        public static List<FlailTargetData> GetListItem()
        {
            List<FlailTargetData> Balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FlailTargetDataDL dal = new FlailTargetDataDL())
            {
                Balance = dal.GetListItem();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Balance;
        }
        public static FlailTargetData GetItem(Int32 No)
        {
            FlailTargetData Balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FlailTargetDataDL dal = new FlailTargetDataDL())
            {
                Balance = dal.GetItem(No);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Balance;
        }

        /// <summary>
        /// The arguments go on in the order Sex, Age, ElaborationKbn. Swapping two of these ints
        /// would still compile but would query a different row.
        /// </summary>
        public static FlailTargetData GetItem(int Sex, int Age, int ElaborationKbn)
        {
            FlailTargetData Balance = null;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (FlailTargetDataDL dal = new FlailTargetDataDL())
            {
                Balance = dal.GetItem( Sex,  Age,  ElaborationKbn);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return Balance;
        }
    }
}
