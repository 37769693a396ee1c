/*
 * Reads and maintains the StandardUnit table, where each unit has an ID, a DisplayUnit, a PerUnit,
 * a SortID and a DeleteFlg. The list, item and lookup methods build SQL, open a reader or run a
 * scalar query, and map rows through FillDataRecord or FillDataRecordStdUnitID. Add, Update and
 * Delete change single rows, with Add taking its new ID from ContlorManager and GetMaxSortID
 * proposing the next sort number. Apart from GetQtyDetails, which returns null on failure, errors
 * are logged through LogTblManager and turned into a default return value instead of an exception.
 * Each method creates its own PosGreService.
 */
using Npgsql;
using NutritionService.BLogic;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace NutritionService.DLayer
{
    class StandardUnitDL : IDisposable
    {
        private bool disposed = false;
        #region 一覧取得
        /// <summary>
        /// 削除されていない標準単位の一覧をソート順に取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns>標準単位の一覧</returns>
        public List<BObject.StandardUnit> GetList(string pGroupCode)
        {
            // Only rows whose DeleteFlg is false are returned, ordered by SortID. On a database
            // error, the error is logged and whatever rows were read before the failure are
            // returned.
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            strSQL = "SELECT * FROM StandardUnit";
            strSQL += " WHERE  DeleteFlg =false";
            strSQL += " order by SortID";
            List<BObject.StandardUnit> retList = new List<BObject.StandardUnit>();
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            while (dbDataReader.Read())
                            {
                                retList.Add(FillDataRecord(dbDataReader));
                            }
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return retList;
            }
            return retList;
        }
        /// <summary>
        /// PerUnitを指定して標準単位の一覧を取得（空の場合は全件）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="perUnit"></param>
        /// <returns>標準単位の一覧</returns>
        public List<BObject.StandardUnit> GetDisplayUnitList(string pGroupCode,string perUnit)
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            // Only the exact empty string selects the unfiltered branch. A value of " " takes the
            // filtered branch and is trimmed to "", so it matches only rows whose PerUnit is
            // empty.
            if (perUnit == "")
            {
                // The DISTINCT covers all three columns together, so two rows collapse only when
                // DisplayUnit, StandardUnitID and PerUnit are all equal.
                strSQL = "SELECT distinct DisplayUnit,StandardUnitID,PerUnit FROM StandardUnit";
                strSQL += " WHERE    DeleteFlg=false";
            }
            else
            {
                strSQL = "SELECT StandardUnitID,DisplayUnit,PerUnit FROM StandardUnit";
                strSQL += " WHERE  PerUnit= @PerUnit ";
                strSQL += " AND DeleteFlg=false";
            }
            List<BObject.StandardUnit> retList = null;
            retList = new List<BObject.StandardUnit>();
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    // The parameter is added only in the filtered branch, because the unfiltered
                    // SQL has no @PerUnit placeholder. A null perUnit also reaches this point:
                    // Trim throws, the catch logs the error and an empty list is returned.
                    if (perUnit != "")
                    {
                        dbCommand.Parameters.AddWithValue("@PerUnit", perUnit.Trim());
                    }
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            while (dbDataReader.Read())
                            {
                                retList.Add(FillDataRecord(dbDataReader));
                            }
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return retList;
        }
        /// <summary>
        /// StandardUnitIDを指定して標準単位の一覧を取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdID"></param>
        /// <returns>標準単位の一覧</returns>
        public List<BObject.StandardUnit> GetList(string pGroupCode,int stdID)
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            // The inner join yields one row for every FoodIngredientChart row that uses the unit.
            // If three chart rows reference unit 4, the list holds three entries with the same ID,
            // DisplayUnit and PerUnit. A unit that no chart row uses gives an empty list.
            strSQL = "SELECT StandardUnit.StandardUnitID, StandardUnit.DisplayUnit, StandardUnit.PerUnit, FoodIngredientChart.Weight AS UnitQty"
                + " FROM FoodIngredientChart INNER JOIN StandardUnit ON FoodIngredientChart.StandardUnitID=StandardUnit.StandardUnitID"
                + " WHERE  StandardUnit.StandardUnitID=" + stdID + " ";
            List<BObject.StandardUnit> retList = null;
            retList = new List<BObject.StandardUnit>();

            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            while (dbDataReader.Read())
                            {
                                retList.Add(FillDataRecord(dbDataReader));
                            }
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                      this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return retList;
        }
        /// <summary>
        /// StandardUnitIDを指定して標準単位一件を取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public BObject.StandardUnit GetItem(string pGroupCode, int ID)
        {
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            // Unlike GetList, this query does not filter on DeleteFlg, so a soft-deleted unit is
            // still found.
            strSQL = "SELECT * FROM StandardUnit" + " WHERE   StandardUnitID = " + ID;
            BObject.StandardUnit retStd = new BObject.StandardUnit();
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            // Every row overwrites retStd, so the last row wins. With no row, the
                            // caller receives the freshly constructed StandardUnit, and it also
                            // receives that object after a logged failure.
                            while (dbDataReader.Read())
                            {
                                retStd = FillDataRecord(dbDataReader);
                            }
                        }
                        dbDataReader.Close();
                    }
                }

            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return retStd;
        }



        /// <summary>
        /// データから標準単位を作る
        /// </summary>
        private BObject.StandardUnit FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Reads only three columns, so it works with every query here that selects
            // StandardUnitID, DisplayUnit and PerUnit, including the joined and DISTINCT ones.
            // Properties it does not set, such as SortID, keep whatever value the StandardUnit
            // constructor gives them.
            return new BObject.StandardUnit
            {
                StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord),
                DisplayUnit = DBService.GetString("DisplayUnit", "", r_dtrRecord),
                PerUnit = DBService.GetString("PerUnit", "", r_dtrRecord),

            };
        }
        #endregion
        #region 削除
        /// <summary>
        /// 引数に指定した標準単位を削除する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdUnitID"></param>
        /// <returns></returns>
        public bool Delete(string pGroupCode, int stdUnitID)
        {
            // Removes the row physically rather than setting DeleteFlg. Because the
            // ExecuteNonQuery count is not checked, an ID with no row still returns true. Only an
            // exception returns false.
            PosGreService pService = new PosGreService();
            string strSQL = "";
            strSQL = "DELETE FROM StandardUnit";
            strSQL += " WHERE  StandardUnitID = " + stdUnitID;
            try
            {
                pService.GetCommand(strSQL).ExecuteNonQuery();
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
            return true;
        }
        #endregion
        #region 登録
        /// <summary>
        /// 引数に指定した情報を新規登録する。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdUnit"></param>
        /// <returns>正常：True、異常False</returns>
        public bool Add(string pGroupCode, BObject.StandardUnit stdUnit)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            int cneID = 0;

            // The new ID comes from ContlorManager rather than from the database, and any
            // StandardUnitID already set on stdUnit is ignored.
            cneID = ContlorManager.GetContolor("", "StandardUnit", "StandardUnitID");

            strSQL = "INSERT INTO StandardUnit (";
            strSQL += "StandardUnitID,";
            strSQL += "DisplayUnit,";
            strSQL += "PerUnit,";
            strSQL += "SortID,";
            strSQL += "DeleteFlg";
            // The extra column names from GetSqlInsertName must pair, in the same order, with the
            // values appended from GetSqlInsertAdd further down. Changing one without the other
            // breaks the column and value counts.
            strSQL += DBService.GetSqlInsertName();
            strSQL += ") VALUES (";
            strSQL += cneID + ",";
            strSQL += "@DisplayUnit,";
            strSQL += "@PerUnit,";
            // SortID is written as a literal number, while the text fields travel as parameters.
            // DeleteFlg always starts false, so GetList shows the new unit at once.
            strSQL += stdUnit.SortID + ",";
            strSQL += "false";
            strSQL += DBService.GetSqlInsertAdd() + ")";
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    // Null text fields are stored as empty strings rather than SQL NULL.
                    dbCommand.Parameters.AddWithValue("@DisplayUnit", stdUnit.DisplayUnit ?? "");
                    dbCommand.Parameters.AddWithValue("@PerUnit", stdUnit.PerUnit ?? "");
                    dbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
            return true;
        }
        #endregion
        #region 更新
        /// <summary>
        /// 引数に指定した情報で更新する。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdUnit"></param>
        /// <returns>正常：True、異常False</returns>
        public bool Update(string pGroupCode, BObject.StandardUnit stdUnit)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            string strSQL = "";

            // Rewrites DisplayUnit, PerUnit and SortID, plus whatever assignments
            // DBService.GetSqlUpdateAdd appends before the WHERE clause. DeleteFlg is left
            // unchanged.
            strSQL = "UPDATE StandardUnit SET";
            strSQL += " DisplayUnit = @DisplayUnit,";
            strSQL += " PerUnit = @PerUnit,";
            strSQL += " SortID=" + stdUnit.SortID + " ";
            strSQL += DBService.GetSqlUpdateAdd();
            // The row is located by stdUnit.StandardUnitID. If no row has that ID nothing is
            // changed, yet true is still returned because the affected count is not read.
            strSQL += " WHERE  StandardUnitID=" + stdUnit.StandardUnitID;
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@DisplayUnit", stdUnit.DisplayUnit ?? "");
                    dbCommand.Parameters.AddWithValue("@PerUnit", stdUnit.PerUnit ?? "");
                    dbCommand.ExecuteNonQuery();
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
            return true;
        }
        #endregion
        #region 取得
        /// <summary>
        /// 標準単位が登録されているかチェックする。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdUnit"></param>
        /// <returns>True：存在する、false：存在しない</returns>
        public bool Search(string pGroupCode, string stdUnit)
        {
            // Looks for any row with an exactly matching PerUnit, including soft-deleted rows,
            // since DeleteFlg is not tested.
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";

            strSQL = "SELECT StandardUnitID FROM StandardUnit";
            strSQL += " WHERE  PerUnit = @PerUnit";
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@PerUnit", stdUnit ?? "");
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            dbDataReader.Close();
                            return true;
                        }
                        else
                        {
                            dbDataReader.Close();
                            return false;
                        }

                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            // This point is reached only after an exception, so a failed query reports true, the
            // same answer as "exists".
            return true;
        }

        /// <summary>
        /// 標準単位とソート番号が登録されているかチェックする。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="stdUnit"></param>
        /// <param name="SortId"></param>
        /// <returns>True：存在する、false：存在しない</returns>
        public bool Search(string pGroupCode, string stdUnit,int SortId)
        {
            // Same check as the overload above, with a literal SortID added to the filter. It
            // answers whether a row with this PerUnit and this sort number already exists.
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";

            strSQL = "SELECT StandardUnitID FROM StandardUnit";
            strSQL += " WHERE  PerUnit = @PerUnit";
            strSQL += " AND SortID=" + SortId;
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@PerUnit", stdUnit ?? "");
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        if (dbDataReader.HasRows)
                        {
                            dbDataReader.Close();
                            return true;
                        }
                        else
                        {
                            dbDataReader.Close();
                            return false;
                        }

                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            // Reached only when the query threw: the error is logged and the method answers true.
            return true;
        }
        /// <summary>
        /// 標準単位IDを取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="perUnit"></param>
        /// <param name="displayUnit"></param>
        /// <returns></returns>
        public BObject.StandardUnit GetStandardUnitID(string pGroupCode,string perUnit,string displayUnit)
        {
            // Matches on the exact PerUnit and DisplayUnit pair. Only the first row read is used,
            // and only its StandardUnitID is filled.
            NpgsqlCommand dbCommand = null;
            NpgsqlDataReader dbDataReader = null;
            PosGreService pService = new PosGreService();
            string strSQL = "";
            BObject.StandardUnit retStd = new BObject.StandardUnit();
            strSQL = "SELECT StandardUnitID FROM StandardUnit";
            strSQL += " WHERE  PerUnit=@PerUnit";
            strSQL += " AND DisplayUnit=@DisplayUnit";
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@PerUnit", perUnit ?? "");
                    dbCommand.Parameters.AddWithValue("@DisplayUnit", displayUnit ?? "");
                    using (dbDataReader = dbCommand.ExecuteReader())
                    {
                        // A single Read takes at most one row. When no row matches, or the query
                        // fails, the freshly constructed StandardUnit is returned.
                        if (dbDataReader.Read())
                        {
                            retStd = FillDataRecordStdUnitID(dbDataReader);
                        }
                        dbDataReader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return retStd;
        }


        /// <summary>
        /// データから標準単位IDを作る
        /// </summary>
        private BObject.StandardUnit FillDataRecordStdUnitID(NpgsqlDataReader r_dtrRecord)
        {
            // Fills only the ID, because the matching query selects nothing else.
            return new BObject.StandardUnit
            {
                StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord),

            };
        }

        /// <summary>
        /// StandardUnitIDを取得する
        /// StandardQty、StandardUnitにて検索する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="StandardQty"></param>
        /// <param name="StandardUnit"></param>
        /// <returns></returns>
        public int GetId(string pGroupCode, string StandardQty, string StandardUnit)
        {
            // StandardUnit is matched against the DisplayUnit column and StandardQty against
            // PerUnit, so callers must pass them in that order.
            NpgsqlCommand dbCommand = null;
            PosGreService pService = new PosGreService();
            int nRet = 0;
            string strSQL = "SELECT StandardUnitID FROM StandardUnit";
            strSQL += " WHERE  DisplayUnit = @DisplayUnit";
            strSQL += " AND PerUnit = @PerUnit";
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    dbCommand.Parameters.AddWithValue("@DisplayUnit", StandardUnit ?? "");
                    dbCommand.Parameters.AddWithValue("@PerUnit", StandardQty ?? "");
                    // ExecuteScalar returns the first column of the first row, or null when no row
                    // matches, which leaves nRet at 0. Because a failure also returns 0, 0 means
                    // "not found or error".
                    object obj = dbCommand.ExecuteScalar();
                    if(obj != null)
                    {
                        nRet = Convert.ToInt32(obj.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                      this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return nRet;
        }
        /// <summary>
        /// 指定したStandardUnitIDからPerUnitとDisplayUnitを求める
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="StandardUnitId"></param>
        /// <returns></returns>
        public DataTable GetQtyDetails(string pGroupCode, int StandardUnitId)
        {
            NpgsqlCommand dbCommand;
            PosGreService pService = new PosGreService();
            NpgsqlDataAdapter dbAdapter;
            // The result is a DataTable with the DisplayUnit and PerUnit columns, empty when the
            // ID is unknown. Unlike the other readers, this method returns null when the query
            // fails.
            string strSQL = "SELECT DisplayUnit, PerUnit FROM StandardUnit";
            strSQL += " WHERE  StandardUnitID = " + StandardUnitId;
            try
            {
                DataSet dtlTable = new DataSet();
                using(dbCommand = pService.GetCommand(strSQL))
                {
                    using(dbAdapter = pService.GetdbAdapter(dbCommand))
                    {
                        // The table is filled into the DataSet under the name "Tbl", and that name
                        // is used to look it up again on return.
                        dbAdapter.Fill(dtlTable, "Tbl");
                    }
                }
                return dtlTable.Tables["Tbl"];
            }
            catch(Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                       this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
                return null;
            }
        }
       
        /// <summary>
        /// ソート番号の最大値を求める
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortID()
        {
            NpgsqlCommand dbCommand = null;
            PosGreService pService = new PosGreService();
            int nRet = 1;
            // The database does the arithmetic: with SortIDs 1 to 5, MaxID is 6.
            string strSQL = "SELECT (max(SortID) + 1) AS MaxID FROM StandardUnit ";
            try
            {
                using (dbCommand = pService.GetCommand(strSQL))
                {
                    object obj = dbCommand.ExecuteScalar();
                    // On an empty table max(SortID) is NULL, which ExecuteScalar returns as DBNull
                    // rather than null. Its text is empty, so the conversion throws, the error is
                    // logged and the initial value 1 is returned as the first sort number.
                    if (obj != null)
                    {
                        nRet = Convert.ToInt32(obj.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,
                      this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, err.Message);
            }
            return nRet;
        }
        #endregion

        private Component component = new Component();

        public StandardUnitDL()
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Once disposed is set, further calls return at once. The disposing argument decides
        /// whether the Component is released: true from Dispose, false from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }
        ~StandardUnitDL()
        {
            Dispose(false);
        }
    }
}
