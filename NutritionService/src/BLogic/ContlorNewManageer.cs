/*
 * Keeps integer control values per table name through ContlorNewDL. ContolorInit runs the data
 * layer's ContolorInit, GetContolor reads the value for a table name and SetContolor writes an id
 * for it. Each wraps one data-layer call between DBService.GetConnection and, when that returned
 * true, DisposeConnection, and returns the int result unchanged.
 */
using System;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class ContlorNewManageer
    {
        public static Int32 ContolorInit()
        {
            int result = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorNewDL dal = new ContlorNewDL())
            {
                result = dal.ContolorInit();
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static Int32 GetContolor(string tblName)
        {
            int result = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorNewDL dal = new ContlorNewDL())
            {
                result = dal.GetControl(tblName);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return result;
        }

        public static Int32 SetContolor(string tblName, Int32 id)
        {
            int result = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorNewDL dal = new ContlorNewDL())
            {
                // The id goes to ContlorNewDL.SetControl without validation, so zero or negative
                // values pass straight through.
                result = dal.SetControl(tblName, id);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
    }
}
