/*
 * Static entry points that read food group master data: each method gets a connection from
 * DBService, runs one query through a FoodGroupMasterDL that is disposed right after, and calls
 * DisposeConnection only when GetConnection returned true.
 */
using AltaLor.Classes;
using System.Collections.Generic;


namespace AltaLor
{
    public class FoodGroupMasterManager 
    {
        #region "Methods"

        /// <summary>
        /// Looks up one record by the pair of major and minor group IDs; whatever FoodGroupMasterDL
        /// returns, including for no match, is passed back unchanged.
        /// </summary>
        public static FoodGroupMaster GetFoodGroupMasterData(int majorGroupId, int minorGroupId)
        {
            bool connectFlag;
            FoodGroupMaster result;

            connectFlag = DBService.GetConnection();

            using (var dataAccess = new FoodGroupMasterDL())
            {
                result = dataAccess.GetFoodGroupMasterData(majorGroupId, minorGroupId);
            }

            if (connectFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        public static List<FoodGroupMaster> GetFoodGroupMasterList()
        {
            bool connectFlag;
            List<FoodGroupMaster> result;

            connectFlag = DBService.GetConnection();

            using (var dataAccess = new FoodGroupMasterDL())
            {
                result = dataAccess.GetFoodGroupMasterList();
            }

            if (connectFlag)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion
    }
}
