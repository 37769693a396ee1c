/*
 * Reads, deletes and inserts WeekMenuData rows through PostgreSQL via Npgsql, where each row links
 * a week-menu group (WeekMenuMasterGroupID) to one day menu (DayMenuID) under a group code. Each
 * public method builds its own SQL, gets a command from a new PosGreService and runs it. On any
 * exception, a method logs the class name, method name and message through LogTblManager and does
 * not rethrow. Callers therefore see a failure only as an empty or partial list or a false return.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    internal class WeekMenuDataDL : IDisposable
    {
        //กำหนดประกาศตัวแปร
        private System.ComponentModel.Component component =
                                            new System.ComponentModel.Component();
        /// <summary>
        /// Set by the first Dispose call, so any later call does nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// GetList
        /// </summary>
        /// <param name="GroupCode"></param>
        /// <param name="WeekMenuMasterGroupID"></param>
        /// <returns></returns>
        public List<WeekMenuData> GetList(string GroupCode, int WeekMenuMasterGroupID)
        {
            PosGreService objService = new PosGreService();
            List<WeekMenuData> colItems = new List<WeekMenuData>();
            // The inner join keeps only week rows whose day menu exists in OneDayMenuData under
            // the same group code. That table also supplies MenuDate for the ORDER BY, so the list
            // comes back in the calendar order of the day menus.
            string strSQL = "SELECT WeekMenuData.*  FROM WeekMenuData INNER JOIN OneDayMenuData ON (WeekMenuData.GroupCode = OneDayMenuData.GroupCode) AND (WeekMenuData.DayMenuID = OneDayMenuData.OneDayMenuID)";
            // Both joined tables have a GroupCode column, so the group code filter is also given
            // the WeekMenuData table name. The group id is an int and is appended as a number.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("WeekMenuData", GroupCode) + " AND WeekMenuMasterGroupID = " + WeekMenuMasterGroupID;
            strSQL += " ORDER BY OneDayMenuData.MenuDate";
            try
            {
                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                // Each row becomes one WeekMenuData holding only the group id and
                                // the day menu id.
                                colItems.Add(FillMasterDataRecord(dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
            }
            // Rows added before an exception stay in the list, so a failure can return a partial
            // list rather than an empty one.
            return colItems;
        }
        /// <summary>
        /// Fill master data recrodd
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private WeekMenuData FillMasterDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            WeekMenuData objItem = new WeekMenuData();
            // 0 is the default handed to DBService.GetInt for both columns.
            objItem.WeekMenuMasterGroupID = DBService.GetInt("WeekMenuMasterGroupID", 0, r_dtrRecord);
            objItem.DayMenuID = DBService.GetInt("dayMenuID", 0, r_dtrRecord);
            return objItem;
        }
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="GroupCode"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool Delete(string GroupCode, int Id)
        {
            PosGreService objService = new PosGreService();
            string strSQL = "";
            strSQL = "DELETE " + " FROM WeekMenuData";
            // Removes every day link of one week group in one statement; a group with no rows
            // still returns true.
            strSQL += " WHERE " + DBService.SetWhereGroupCode(GroupCode) + " AND WeekMenuMasterGroupID = " + Id;
            try
            {
                NpgsqlCommand objCmd = objService.GetCommand(strSQL);
                objCmd.ExecuteNonQuery();
                objCmd.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="GroupCode"></param>
        /// <param name="WeekMenuMasterGroupID"></param>
        /// <param name="DayIdList"></param>
        /// <returns></returns>
        public bool Insert(string GroupCode, int WeekMenuMasterGroupID, List<int> DayIdList)
        {
            PosGreService objService = new PosGreService();
            string strSQL = "";
            try
            {
                // Each day id becomes its own INSERT. An empty list inserts nothing and returns
                // true, and the first insert that throws ends the loop and returns false.
                foreach (int DayMenuId in DayIdList)
                {
                    // VALUES is positional: group code, week group id, day menu id, then whatever
                    // DBService.GetSqlInsertAdd appends. The order must therefore match the column
                    // order of WeekMenuData.
                    strSQL = "INSERT INTO WeekMenuData VALUES(@GroupCode, " + WeekMenuMasterGroupID + "," + DayMenuId + DBService.GetSqlInsertAdd() + ")";

                    NpgsqlCommand objCmd = objService.GetCommand(strSQL);
                    // A null group code is sent as an empty string.
                    objCmd.Parameters.AddWithValue("@GroupCode", GroupCode ?? "");
                    objCmd.ExecuteNonQuery();
                    objCmd.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {

                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                return false;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Disposes the component and skips the finalizer, since the cleanup has already run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!(disposed))
            {
                // The component is disposed only on an explicit Dispose; the finalizer passes
                // false and leaves it alone.
                if (disposing)
                {
                    this.component.Dispose();
                }
                disposed = true;
            }
        }

        ~WeekMenuDataDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
