/*
 * Reads and writes integer values in a control store through ContlorDL, keyed by a group code and
 * an item name, plus a table name in one read. The Get and Set methods open the DBService
 * connection and close it when GetConnection returned true. GetTagetTable and GetTagetOrTable skip
 * that step and return from inside the using block, which still disposes ContlorDL.
 */
using System;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class ContlorManager
    {
        public static Int32 GetContolor(string pGroupCode, string TblName, string ItemName)
        {
            Int32 id = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorDL dal = new ContlorDL())
            {
                id = dal.GetContolor(pGroupCode, TblName, ItemName);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }
            return id;
        }

        public static Int32 GetContolor00(string pGroupCode, string ItemName)
        {
            Int32 id = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorDL dal = new ContlorDL())
            {
                // Calls the two-argument ContlorDL.GetContolor overload, so no table name takes
                // part in this lookup.
                id = dal.GetContolor(pGroupCode, ItemName);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return id;
        }

        public static Int32 SetContolor00(string pGroupCode, string ItemName, Int32 id)
        {
            int result = 0;
            bool isNeedDBDisposeConnection = DBService.GetConnection();

            using (ContlorDL dal = new ContlorDL())
            {
                // Returns the int from ContlorDL.SetContolor as is; this method gives that value
                // no meaning of its own.
                result = dal.SetContolor(pGroupCode, ItemName, id);
            }

            if (isNeedDBDisposeConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        public static bool GetTagetTable(string ItemNamePb, string Code)
        {
            using (ContlorDL dal = new ContlorDL())
            {
                // The return inside using still disposes ContlorDL before the bool reaches the
                // caller.
                return dal.GetTagetTable(ItemNamePb, Code);
            }
        }
        public static bool GetTagetOrTable(string Code)
        {
            using (ContlorDL dal = new ContlorDL())
            {
                return dal.GetTagetOrTable(Code);
            }
        }
    }
}
