/*
 * Manages WeekMenuMaster rows through PostgreSQL via Npgsql; each row is a named week menu with an
 * add date, keyed by group code and WeekMenuMasterGroupID. Lookups fetch one master by id, count
 * masters or find an id by name and date, and read the highest id. A search lists masters that
 * have linked WeekMenuData rows, filtered by date range and name. Insert takes a new id from
 * ContlorManager and writes the row. Every method runs its SQL on a command from a new
 * PosGreService and logs exceptions through LogTblManager, returning null, a list, 0 or -1 instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    internal class WeekMenuMasterDL : IDisposable
    {
        //กำหนดประกาศตัวแปร
        private System.ComponentModel.Component component =
                                            new System.ComponentModel.Component();
        private bool disposed;

        /// <summary>
        /// GetItem
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="weekMenuMasterGroupID"></param>
        /// <returns></returns>
        public WeekMenuMaster GetItem(string pGroupCode, int weekMenuMasterGroupID)
        {
            PosGreService objService = new PosGreService();
            // Stays null when no row matches or the query throws, so callers must check for null.
            WeekMenuMaster objItem = null;
            try
            {
                string strSQL = "SELECT * FROM WeekMenuMaster ";
                strSQL += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  WeekMenuMasterGroupID = " + weekMenuMasterGroupID;

                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        // Only the first returned row is read, even if several match.
                        if (dtrRecord.Read())
                        {
                            objItem = FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }

                return objItem;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                return objItem;
            }
        }
        /// <summary>
        /// GetCountWeekGroup
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="GroupName"></param>
        /// <param name="AddDate"></param>
        /// <returns></returns>
        public int GetCountWeekGroup(string pGroupCode, String GroupName, DateTime AddDate)
        {
            PosGreService objService = new PosGreService();
            int result = 0;
            // The week name travels as a parameter, while the date is turned into SQL text by
            // DBService.GetSqlDate.
            string strSQL = "SELECT  Count(*) AS Cnt FROM WeekMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " +
                                    " WeekName = @WeekName AND " +
                                    " MenuAddDate = " + DBService.GetSqlDate(AddDate);
            try
            {
                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    objCmd.Parameters.AddWithValue("@WeekName", GroupName ?? "");
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            result = DBService.GetInt("Cnt", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                // -1 marks a failed query, so it cannot be mistaken for a count of 0.
                return -1;
            }
        }
        /// <summary>
        /// GetWeekGroup
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="GroupName"></param>
        /// <param name="AddDate"></param>
        /// <returns></returns>
        public int GetWeekGroup(string pGroupCode, String GroupName, DateTime AddDate)
        {
            PosGreService objService = new PosGreService();
            // Stays 0 when no master has this name and date; -1 is returned only when the query
            // throws.
            int result = 0;
            string strSQL = "SELECT  WeekMenuMasterGroupID " +
                            " FROM WeekMenuMaster " +
                            " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " +
                                        " WeekName = @WeekName AND " +
                                        " MenuAddDate = " + DBService.GetSqlDate(AddDate);
            try
            {
                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    objCmd.Parameters.AddWithValue("@WeekName", GroupName ?? "");
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // If several masters share the name and date, only the first row read
                            // is used; with no ORDER BY, which one comes first is not fixed.
                            result = DBService.GetInt("WeekMenuMasterGroupID", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// GetListDetail
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <param name="MenuName"></param>
        /// <returns></returns>
        public List<WeekMenuMaster> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, string MenuName)
        {
            PosGreService objService = new PosGreService();
            List<WeekMenuMaster> colItems = new List<WeekMenuMaster>();

            string strSQL = "SELECT WeekMenuMaster.WeekMenuMasterGroupID, WeekMenuMaster.MenuAddDate, WeekMenuMaster.WeekName";
            // The inner join drops masters with no WeekMenuData rows. The GROUP BY collapses the
            // one joined row per day back into one row per master.
            strSQL += " FROM WeekMenuMaster INNER JOIN WeekMenuData ON WeekMenuMaster.WeekMenuMasterGroupID = WeekMenuData.WeekMenuMasterGroupID AND WeekMenuMaster.GroupCode = WeekMenuData.GroupCode";
            // Prefixed with the WeekMenuMaster table name, since both joined tables have a
            // GroupCode column.
            strSQL += " WHERE WeekMenuMaster." + DBService.GetWhereGroupCode();

            strSQL += " GROUP BY WeekMenuMaster.WeekMenuMasterGroupID, WeekMenuMaster.MenuAddDate, WeekMenuMaster.WeekName";

            String SearchString = "";

            // Convert.ToString of a DateTime is never empty, so this branch and the rDate2 branch
            // both run and both bounds apply. The SearchString checks only decide whether HAVING
            // or AND starts each clause.
            if (Convert.ToString(rDate1) != "")
            {
                if (SearchString == "")
                {
                    // For example, with 1 Jan and 31 Jan and an empty name, SearchString becomes "
                    // HAVING MenuAddDate >= 1 Jan AND MenuAddDate <= 31 Jan", each date formatted
                    // by GetSqlDate, followed by the ORDER BY. The filters sit in HAVING after the
                    // GROUP BY but use only grouped columns, so they act like row filters.
                    SearchString = " HAVING WeekMenuMaster.MenuAddDate >=" + DBService.GetSqlDate(rDate1);
                }
            }

            if (Convert.ToString(rDate2) != "")
            {
                if (SearchString == "")
                {
                    SearchString = " HAVING WeekMenuMaster.MenuAddDate <=" + DBService.GetSqlDate(rDate2);
                }
                else
                {
                    SearchString = SearchString + " AND WeekMenuMaster.MenuAddDate <=" + DBService.GetSqlDate(rDate2);
                }
            }

            // A null MenuName also passes this test and later becomes the pattern "%%".
            if (MenuName != "")
            {
                if (SearchString == "")
                {
                    SearchString = " HAVING WeekMenuMaster.WeekName LIKE @MenuName ";
                }
                else
                {
                    SearchString = SearchString + " And WeekMenuMaster.WeekName LIKE @MenuName ";
                }
            }

            // ORDER BY must follow HAVING, so it is appended last, even when no filter was added.
            SearchString += " ORDER BY WeekMenuMaster.MenuAddDate DESC ";

            strSQL += SearchString;

            try
            {
                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    if (MenuName != "")
                    {
                        // For MenuName "Lunch", the pattern is "%Lunch%" and matches any week name
                        // containing it. Any % or _ inside the name still acts as a wildcard.
                        objCmd.Parameters.AddWithValue("@MenuName", "%" + (MenuName ?? "") + "%");
                    }
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                colItems.Add(FillDataSearchWeekRecord(dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
                return colItems;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                // Rows read before an exception are kept, so this can be a partial list.
                return colItems;
            }
        }
        /// <summary>
        /// Fill master data record
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private WeekMenuMaster FillDataSearchWeekRecord(NpgsqlDataReader r_dtrRecord)
        {
            // If a column has no value, DBService is given today's date as the add-date default
            // and an empty string as the week-name default.
            WeekMenuMaster objItem = new WeekMenuMaster();
            objItem.WeekMenuMasterGroupID = DBService.GetInt("WeekMenuMasterGroupID", 0, r_dtrRecord);
            objItem.AddDate = DBService.GetDateTime("MenuAddDate", DateTime.Today, r_dtrRecord);
            objItem.WeekName = DBService.GetString("WeekName", "", r_dtrRecord);
            return objItem;
        }
        /// <summary>
        /// Fill master data record
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private WeekMenuMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Copies only the id, add date and week name out of the full row that GetItem selects;
            // GroupCode is not set on the object.
            WeekMenuMaster objItem = new WeekMenuMaster();
            objItem.WeekMenuMasterGroupID = DBService.GetInt("WeekMenuMasterGroupID", 0, r_dtrRecord);
            objItem.AddDate = DBService.GetDateTime("MenuAddDate", DateTime.Today, r_dtrRecord);
            objItem.WeekName = DBService.GetString("WeekName", "", r_dtrRecord);
            return objItem;
        }
        /// <summary>
        /// GetMaxId
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public int GetMaxId(string pGroupCode)
        {
            PosGreService objService = new PosGreService();
            int result = 0;
            try
            {
                // MAX yields NULL for a group with no masters; 0 is the default handed to GetInt
                // for that column.
                string strSQL = "SELECT MAX(WeekMenuMasterGroupID) AS ID FROM WeekMenuMaster  WHERE " + DBService.SetWhereGroupCode(pGroupCode);

                using (NpgsqlCommand objCmd = objService.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = objCmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            result = DBService.GetInt("ID", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                // Unlike the other lookups, a failure here returns 0, the same value as an empty
                // group, rather than -1.
                return result;
            }
        }
        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="WeekMenu"></param>
        /// <returns></returns>
        public int Insert(string pGroupCode, WeekMenuMaster WeekMenu)
        {
            PosGreService objService = new PosGreService();
            string strSQL = "";
            int itemNumber = 0;

            // The new id is taken before the try block, so an exception from ContlorManager is not
            // caught or logged here and reaches the caller.
            itemNumber = ContlorManager.GetContolor(pGroupCode, "WeekMenuMaster", "WeekMenuMasterGroupID");

            // VALUES is positional: group code, id, add date, week name, then the columns from
            // DBService.GetSqlInsertAdd. ToShortDateString drops the time and formats the date in
            // the current culture before GetSqlDate wraps it.
            strSQL = "INSERT INTO WeekMenuMaster VALUES(@GroupCode, " + itemNumber +
                        ", " + DBService.GetSqlDate(WeekMenu.AddDate.ToShortDateString()) + ",@WeekName" +
                        DBService.GetSqlInsertAdd() + ")";

            try
            {
                NpgsqlCommand objCmd = objService.GetCommand(strSQL);
                objCmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                objCmd.Parameters.AddWithValue("@WeekName", WeekMenu.WeekName ?? "");
                objCmd.ExecuteNonQuery();
                objCmd.Dispose();
                // The returned id is the value a WeekMenuDataDL.Insert call takes as
                // WeekMenuMasterGroupID.
                return itemNumber;
            }
            catch (Exception ex)
            {

                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                        System.Reflection.MethodBase.GetCurrentMethod().Name
                                     , ex.Message);
                // -1 signals a failed insert, distinct from any id handed out by ContlorManager.
                return -1;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!(disposed))
            {
                // Managed cleanup runs only on an explicit Dispose; the finalizer passes false and
                // skips it.
                if (disposing)
                {
                    this.component.Dispose();
                }
                disposed = true;
            }
        }

        ~WeekMenuMasterDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
