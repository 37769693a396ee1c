/*
 * Passes a list of table names to TblLockDL.tabeLock under a DBService connection and returns that
 * call's int result. The connection is released only when GetConnection returned true.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class TblLockManager
    {
        /// <summary>
        /// テーブルロック
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public static int tabeLock(List<string> tblName){

            int ret = 0;

            bool retBool = DBService.GetConnection();
            using (TblLockDL DL = new TblLockDL())
            {
                ret = DL.tabeLock(tblName);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }
    }
}
