/*
 * Reads and saves lists of PrChange rows through PrChangeDL, for a group code and a table name
 * chosen by the caller. Both methods use the same connection bracket, disposing only when
 * GetConnection returned true. GetList hands back the data layer's list, which starts from null.
 * Save returns the data layer's single boolean for the whole list.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
namespace NutritionService.BLogic
{
    /// <summary>
    /// PrChange Manager
    /// </summary>
    public class PrChangeManager
    {
        /// <summary>
        /// PrChange LIST Get
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public static List<PrChange> GetList(string pGroupCode, string TableName)
        {
            List<PrChange> PrChangeList = null;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (PrChangeDL PrChange = new PrChangeDL())
            {
                // TableName is passed straight to the data layer; this class does not check it.
                PrChangeList = PrChange.GetList(pGroupCode, TableName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return PrChangeList;
        }

        /// <summary>
        ///  PrChange Tale Save
        /// </summary>
        /// <param name="PrChangeList"></param>
        /// <returns></returns>
        public static bool Save(string pGroupCode, List<PrChange> PrChangeList, string TableName)
        {
            bool judg = false;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (PrChangeDL PrChangeInstance = new PrChangeDL())
            {
                // The whole list is handed over in one call, so one boolean covers every row in
                // it.
                judg = PrChangeInstance.Save(pGroupCode, PrChangeList, TableName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return judg;
        }
    }
}
