/*
 * Reads and writes the FoodGroup table and builds a filtered list of food category groups for the
 * current group code, each method opening its own PosGreService command. Rows read with SELECT *
 * go through FillDataRecord into full FoodGroup objects, while the name-only lookups, GetItem and
 * GetList(int), go through FillDataSearchRecord. Add, Update, Delete and Search report the outcome
 * as a bool and log exceptions instead of throwing; the list readers log, some also show a dialog,
 * and return whatever they collected. Add takes a new ID from DBService.GetMaxID and writes it
 * back into the passed object before inserting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NutritionService.BObject;
using NutritionService.Classes;
using Npgsql;
using NutritionService.Forms;
using NutritionService.Enums;
using NutritionService.BLogic;
using System.Reflection;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Like the classification data class, keeps no connection between calls; only the disposal
    /// flag and component at the end are fields.
    /// </summary>
    class FoodGroupDL:IDisposable
    {
        #region Execute

        /// <summary>
        /// Returns groups with FoodGroupID below 30 in SortID order; on failure the error is logged
        /// and shown in a dialog, and the rows read before the failure are returned.
        /// </summary>
        public List<FoodGroup> GetList()
        {
            
            NpgsqlDataReader mdtrDataReader ;
            PosGreService PosGreService = new PosGreService();
			List<FoodGroup> results = new List<FoodGroup>();
			string strWk;

			strWk = "";
			strWk = "SELECT * FROM FoodGroup WHERE  FoodGroupID < 30 order by SortID";
			try
			{

                using (mdtrDataReader = PosGreService.GetCommand(strWk).ExecuteReader())
                {
                    if (mdtrDataReader.HasRows == true)
                    {
                        while (mdtrDataReader.Read())
                        {
                            results.Add(FillDataRecord(mdtrDataReader));
                        }
                    }
                    mdtrDataReader.Close();
                }

				return results;
			}
			catch (Exception ex)
			{
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
				DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
				return results;
			}

		}


        /// <summary>
        /// Returns the food category groups of the current group code for which some
        /// FoodIngredientChart row has a positive value in the matching category column. The query
        /// takes, per group, the maximum of each column FoodKbnId1 to FoodKbnId20, and a group is
        /// kept only when the maximum in the column numbered like its own group ID is above zero:
        /// group 3 is kept when MAX(FoodKbnId3) &gt; 0. The group code bound to the query is taken
        /// from DBService.GetGroupId().
        /// </summary>
        public List<FoodGroup> GetKbnGroupNameLists(string pGroupCode)
        {
            NpgsqlCommand mcmdCommand;
            NpgsqlDataReader mdtrDataReader;
            PosGreService PosGreService = new PosGreService();
            int intWk = 0;
            string strWk = "";
            strWk = "SELECT " +
                           "FoodKbnGroupMaster.FoodKbnGroupID, " +
                           "FoodKbnGroupMaster.FoodKbnGroupName, ";

            // Adds MAX(FoodIngredientChart.FoodKbnIdN) AS FoodKbnIdN for N from 1 to 20, each
            // followed by a comma.
            for (int i = 1; i <= 20; i++)
            {
                strWk += "Max(FoodIngredientChart." +
                      "FoodKbnId" + NMService.ConvertToString(i) + ") " + "AS FoodKbnId" + NMService.ConvertToString(i) + ",";
            }


            // Drops the comma left after the twentieth column so that the FROM clause can follow.
            strWk = strWk.Substring(0, strWk.Length - 1);
            // FoodIngredientChart is listed with a comma and no join condition, so it is combined
            // with every joined FoodKbnGroupMaster and FoodKbnMokuhyo row, and each MAX is taken
            // over the whole chart for each group.
            strWk += " FROM " +
                     "FoodIngredientChart, FoodKbnGroupMaster " +
                     "INNER JOIN FoodKbnMokuhyo ON (FoodKbnGroupMaster.GroupCode = FoodKbnMokuhyo.GroupCode) AND " +
                     "(FoodKbnGroupMaster.FoodKbnGroupID = FoodKbnMokuhyo.foodKbnGroupId)";
            strWk += " GROUP BY " +
                     "FoodKbnGroupMaster.FoodKbnGroupID, " +
                     "FoodKbnGroupMaster.FoodKbnGroupName, " +
                     "FoodKbnGroupMaster.GroupCode";
            // The group code filter sits in HAVING on a GROUP BY column, so it keeps or drops
            // whole groups after aggregation.
            strWk += " HAVING(((FoodKbnGroupMaster.GroupCode) = @GroupCode))";
            strWk += " ORDER BY FoodKbnGroupMaster.FoodKbnGroupID";
            List<FoodGroup> results = new List<FoodGroup>();
            try
            {
                mcmdCommand = PosGreService.GetCommand(strWk);
                mcmdCommand.Parameters.AddWithValue("@GroupCode", Convert.ToString(DBService.GetGroupId()) ?? "");
                using (mdtrDataReader = mcmdCommand.ExecuteReader())
                {
                    if (mdtrDataReader.HasRows == true)
                    {
                        while (mdtrDataReader.Read())
                        {
                            FoodGroup result = new FoodGroup();
                            intWk = DBService.GetInt("FoodKbnGroupID", 0, mdtrDataReader);
                            // Reads the column whose number matches this row's group ID; groups
                            // whose value there is not above 0 are left out of the result.
                            if (DBService.GetInt("FoodKbnId" + intWk, 0, mdtrDataReader) > 0)
                            {
                                result.FoodGroupID = intWk;
                                result.FoodGroupName = DBService.GetString("FoodKbnGroupName", "", mdtrDataReader);
                                results.Add(result);
                            }
                        }
                    }
                    mdtrDataReader.Close();
                }
                mcmdCommand.Dispose();
            
                return results;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
                return results;
            }
        }
        /// <summary>
        /// Returns every FoodGroup row, unfiltered and in whatever order the database gives; errors
        /// are logged and shown, and the rows read so far are returned.
        /// </summary>
        public List<FoodGroup> GetLists(string pGroupCode)
        {
            NpgsqlCommand mcmdCommand;
            NpgsqlDataReader mdtrDataReader;
            PosGreService PosGreService = new PosGreService();
            string strWk = "";
            strWk = "SELECT * FROM FoodGroup";
            List<FoodGroup> results = new List<FoodGroup>();
            try
            {
                mcmdCommand = PosGreService.GetCommand(strWk);
                using (mdtrDataReader = mcmdCommand.ExecuteReader())
                {
                    if (mdtrDataReader.HasRows == true)
                    {
                        while (mdtrDataReader.Read())
                        {
                            results.Add(FillDataRecord(mdtrDataReader));
                        }
                    }
                    mdtrDataReader.Close();
                }
                mcmdCommand.Dispose();
                return results;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ex.Message);
                return results;
            }
        }
        /// <summary>
        /// Maps one SELECT * row to a full FoodGroup, passing 0 or an empty string as each
        /// DBService getter's default.
        /// </summary>
        private FoodGroup FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
			FoodGroup result = new FoodGroup();
            result.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            result.FoodGroupName = DBService.GetString("FoodGroupName", "", r_dtrRecord);
            result.ItemClassificationID = DBService.GetInt("ItemClassificationID", 0, r_dtrRecord);
            result.KiloCalorie = DBService.GetDouble("KiloCalorie", 0, r_dtrRecord);
            result.SortID = DBService.GetInt("SortID", 0, r_dtrRecord);
            result.Mokuhyou = DBService.GetDouble("Mokuhyou", 0, r_dtrRecord);
            return result;
        }

        /// <summary>
        /// Fills only FoodGroupName, matching the queries that select just that column; the other
        /// fields keep FoodGroup's defaults.
        /// </summary>
        private FoodGroup FillDataSearchRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodGroup result = new FoodGroup();
            result.FoodGroupName = DBService.GetString("FoodGroupName", "", r_dtrRecord);
            return result;
        }

        /// <summary>
        /// Deletes by FoodGroupID alone; returns true whenever the statement runs, even if no row
        /// matched, and false after logging an exception.
        /// </summary>
        public bool Delete(string pGroupCode, int GroupID)
        {
            
            PosGreService mPosGreService = new PosGreService();
			string strWk;
            strWk = "";
            strWk = "DELETE FROM FoodGroup WHERE  FoodGroupID=" + GroupID.ToString();

			try
			{
                var m = mPosGreService.GetCommand(strWk);
                m.ExecuteNonQuery();
                m.Dispose();
				return true;
			}
			catch (Exception ex)
			{
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Inserts Fgroup as a new row with values in table column order: ID, name,
		/// ItemClassificationID, KiloCalorie, SortID, Mokuhyou, then the text from
		/// DBService.GetSqlInsertAdd. Only the name is passed as a parameter, a null name being
		/// stored as an empty string; the numbers are written into the SQL text.
		/// </summary>
		public bool Add(FoodGroup Fgroup)
		{
            
            PosGreService mPosGreService = new PosGreService();
			string strWk;
            strWk = "";
            // The new ID is stored in Fgroup before the insert runs, so the caller's object
            // carries it even when the insert then fails.
            Fgroup.FoodGroupID = DBService.GetMaxID("FoodGroup", "FoodGroupID");
            strWk = "INSERT INTO FoodGroup values(" 
				+ Fgroup.FoodGroupID.ToString() + ","
				+ "@FoodGroupName"
                + "," + Fgroup.ItemClassificationID
                + "," + Fgroup.KiloCalorie
				+ "," + Fgroup.SortID + "," + Fgroup.Mokuhyou + DBService.GetSqlInsertAdd() + ")";

			try
			{
                var m = mPosGreService.GetCommand(strWk);
                m.Parameters.AddWithValue("@FoodGroupName", Fgroup.FoodGroupName ?? "");
                m.ExecuteNonQuery();
                m.Dispose();
				return true;
			}
			catch (Exception ex)
			{
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Overwrites name, ItemClassificationID, KiloCalorie, SortID and Mokuhyou of the row with
		/// Fgroup.FoodGroupID, plus whatever DBService.GetSqlUpdateAdd adds to the SET list;
		/// returns true when the statement runs, even if no row matched, and false after logging.
		/// </summary>
		public bool Update(FoodGroup Fgroup)
		{
            
            PosGreService mPosGreService = new PosGreService();
			string strWk;
            strWk = "";
            strWk = "UPDATE FoodGroup SET " +
				" FoodGroupName=@FoodGroupName," +
                " ItemClassificationID=" + Fgroup.ItemClassificationID + "," +
                " KiloCalorie=" + Fgroup.KiloCalorie + "," +
                " SortID=" + Fgroup.SortID + "," +
                " Mokuhyou=" + Fgroup.Mokuhyou + DBService.GetSqlUpdateAdd();

			strWk += " WHERE FoodGroupID =" +  Fgroup.FoodGroupID  ;


			try
			{
                var m = mPosGreService.GetCommand(strWk);
                m.Parameters.AddWithValue("@FoodGroupName", Fgroup.FoodGroupName ?? "");
                m.ExecuteNonQuery();
                m.Dispose();
				return true;
			}
			catch (Exception ex)
			{
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
				return false;
			}
		}

        /// <summary>
        /// Reports whether any FoodGroup row has exactly this name; a null name is searched as an
        /// empty string. Because an exception also yields false, a false result does not by itself
        /// show that the name is absent.
        /// </summary>
        public bool Search(string FGName)
        {

            NpgsqlCommand mcmdCommand;
            NpgsqlDataReader mdtrDataReader;
            PosGreService mPosGreService = new PosGreService();
            string strWk = "";
            strWk = "SELECT * FROM  FoodGroup WHERE FoodGroupName = @FoodGroupName";

            try
            {
                mcmdCommand = mPosGreService.GetCommand(strWk);
                mcmdCommand.Parameters.AddWithValue("@FoodGroupName", FGName ?? "");
                mdtrDataReader = mcmdCommand.ExecuteReader();
                if (mdtrDataReader.HasRows == true)
                {
                    mdtrDataReader.Close();
                    mcmdCommand.Dispose();
                    mdtrDataReader.Dispose();
                    return true;
                }
                else
                {
                    mdtrDataReader.Close();
                    mcmdCommand.Dispose();
                    mdtrDataReader.Dispose();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Returns a FoodGroup holding only FoodGroupName for the given ID, or null when no row
        /// matches or the query fails; if several rows match, the last one read is returned.
        /// </summary>
        public FoodGroup GetItem(int foodGroupID)
        {
            NpgsqlCommand mcmdCommand;
            NpgsqlDataReader mdtrDataReader;
            PosGreService PosGreService = new PosGreService();
            FoodGroup result = null;

            string strWk;
            strWk = "SELECT " +
                          "FoodGroupName " +
                          "FROM FoodGroup " +
                          "WHERE  FoodGroupID =" + foodGroupID;
            try
            {
                mcmdCommand = PosGreService.GetCommand(strWk);
                using (mdtrDataReader = mcmdCommand.ExecuteReader())
                {
                    if (mdtrDataReader.HasRows == true)
                    {
                        while (mdtrDataReader.Read())
                        {
                            result = FillDataSearchRecord(mdtrDataReader);
                        }
                    }
                    mdtrDataReader.Close();
                }
                mcmdCommand.Dispose();

            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Runs the same query as GetItem, but every matching row becomes a name-only entry in the
        /// returned list, which is empty when nothing matches or the query fails.
        /// </summary>
        public List<FoodGroup> GetList(int FoodGroupID)
        {
            NpgsqlCommand mcmdCommand;
            NpgsqlDataReader mdtrDataReader;
            PosGreService PosGreService = new PosGreService();
            string strWk;
            List<FoodGroup> results = new List<FoodGroup>();

            strWk = "SELECT " +
                          "FoodGroupName " +
                          "FROM FoodGroup " +
                          "WHERE  FoodGroupID = " + FoodGroupID;
            try
            {
                mcmdCommand = PosGreService.GetCommand(strWk);
                using (mdtrDataReader = mcmdCommand.ExecuteReader())
                {
                    if (mdtrDataReader.HasRows == true)
                    {
                        while (mdtrDataReader.Read())
                        {
                            results.Add(FillDataSearchRecord(mdtrDataReader));
                        }
                    }
                    mdtrDataReader.Close();
                }
                mcmdCommand.Dispose();
                return results;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return results;
            }
        }

        #endregion

        #region IDisposable メンバ
        /// <summary>
        /// Set on the first Dispose call, so later calls skip disposing component.
        /// </summary>
        private bool disposed = false;	// 重複する呼び出しを検出するには
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The component is disposed only on an explicit Dispose call; when reached from the
        /// finalizer only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~FoodGroupDL()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
