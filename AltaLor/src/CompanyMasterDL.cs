/*
 * Stores and reads company records in the CompanyMaster table; each operation builds an SQL string
 * and runs it through a command from a new MdbService. Insert assigns the key itself by calling
 * the parameterless GetCompanyId, which takes the current maximum and adds one, before writing the
 * row. Update and Delete then find a row by that key. Used counts ProductMaster rows that name a
 * company in any of four roles. The read methods show and log errors and return empty results,
 * while Insert, Update, Delete and the lookup by code pass exceptions on; GetCompanyId shows, logs
 * and then rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    /// <summary>
    /// 会社マスタ（共通情報）を操作する処理を集約したクラス
    /// </summary>
    public class CompanyMasterDL : IDisposable
    {
        /// <summary>
        /// Component owned by this instance, released only when Dispose() is called explicitly.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Guards against a second release when both Dispose() and the finalizer run.
        /// </summary>
        private bool disposed = false;

        public CompanyMasterDL()
        { }

        ~CompanyMasterDL()
        {
            // false keeps the finalizer from touching the managed component.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer because the explicit dispose has already done its work.
            GC.SuppressFinalize(this);
        }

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

        /// <summary>
        /// 自動採番した会社IDを取得する
        /// </summary>
        /// <returns></returns>
        public int GetCompanyId()
        {
            // The new ID is computed from the table as it stands at the moment of this query.
            MdbService mdbService = new MdbService();

            //実行するSQL
            string sql = "";
            // MAX without GROUP BY yields a single row even for an empty table, and the row is
            // read through the alias MAXID.
            sql = "SELECT MAX(CompanyId) AS MAXID ";
            sql += "  FROM CompanyMaster";

            int maxId = 0;

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        // If no row is read, maxId stays 0 rather than becoming 1.
                        if (reader.Read() == true)
                        {
                            // GetInt is given 0 as its default; with a current maximum of 41, the
                            // next line makes the result 42.
                            maxId = DBService.GetInt("MAXID", 0, reader);
                            maxId = maxId + 1;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Error,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                // Rethrown after reporting, so Insert stops before writing a row.
                throw;
            }

            return maxId;
        }

        /// <summary>
        /// 会社コードを条件として、会社IDを取得する
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public int GetCompanyId(string companyCode)
        {
            MdbService mdbService = new MdbService();

            int retrunCode = 0;

            //実行するSQL
            string sql = "";
            sql += "SELECT CompanyId";
            sql += "  FROM CompanyMaster";
            // CompanyCode is matched exactly; if more than one row has the code, ExecuteScalar
            // takes the first column of the first row.
            sql += " WHERE CompanyCode = @CompanyCode";

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    oleDbCommand.Parameters.AddWithValue("@CompanyCode", companyCode);

                    // ExecuteScalar returns null when no row matches; unboxing null to int then
                    // throws, and the exception reaches the caller.
                    retrunCode = (int)oleDbCommand.ExecuteScalar();
                }
            }
            catch
            {
                // No dialog or log here, so lookup failures are left entirely to the caller.
                throw;
            }

            return retrunCode;
        }

        /// <summary>
        /// 会社マスタが紐づく商品情報を保持しているか判断する
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public bool Used(int companyId)
        {
            MdbService mdbService = new MdbService();

            //返却件数
            int recNum = 0;

            //実行するSQL
            string sql = "";
            // A company counts as used if it appears as seller, processor, importer or
            // manufacturer on any product; a product naming it in two roles is counted once.
            sql += "SELECT COUNT(*) AS RECNUM";
            sql += "  FROM ProductMaster";
            sql += " WHERE SellerId       = @CompanyId";
            sql += "    OR ProcessorId    = @CompanyId";
            sql += "    OR ImporterId     = @CompanyId";
            sql += "    OR ManufacturerId = @CompanyId";

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    // OleDb binds parameters by position, not by name, so the value is added once
                    // for each of the four @CompanyId placeholders. Dropping one would leave a
                    // placeholder without a value.
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);

                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        if (reader.Read() == true)
                        {
                            // RECNUM is the number of matching products; with 3 products naming
                            // the company as importer, the method returns true.
                            recNum = DBService.GetInt("RECNUM", 0, reader);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Error,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // An error leaves recNum at 0, so after the dialog the method answers false.
            return recNum > 0;
        }

        /// <summary>
        /// それぞれの会社情報のデータを登録する
        /// </summary>
        /// <param name="companyMasterData"></param>
        /// <returns></returns>
        public int Insert(CompanyMaster companyMasterData)
        {
            MdbService mdbService = new MdbService();

            int returnCode = 0;

            //実行するSQL
            string sql = "";
            sql += "INSERT";
            sql += "  INTO CompanyMaster";
            sql += "(";
            sql += "   CompanyId";
            sql += " , CompanyCode";
            sql += " , CompanyName";
            sql += " , CompanyKana";
            sql += " , PostNo";
            sql += " , Address1";
            sql += " , Address2";
            sql += " , IsSeller";
            sql += " , IsProcessor";
            sql += " , IsImporter";
            sql += " , IsManufacturer";
            sql += " , ManufacturerNo";
            sql += " , Remarks";
            sql += " , AddDate";
            sql += " , AddUser";
            sql += ")";
            sql += "VALUES";
            sql += "(";
            sql += "   @CompanyId";
            sql += " , @CompanyCode";
            sql += " , @CompanyName";
            sql += " , @CompanyKana";
            sql += " , @PostNo";
            sql += " , @Address1";
            sql += " , @Address2";
            sql += " , @IsSeller";
            sql += " , @IsProcessor";
            sql += " , @IsImporter";
            sql += " , @IsManufacturer";
            sql += " , @ManufacturerNo";
            sql += " , @Remarks";
            sql += " , @AddDate";
            sql += " , @AddUser";
            sql += ")";

            try
            {
                // The key is written into the caller's object before the insert, so on success
                // that object carries the new CompanyId.
                companyMasterData.CompanyId = GetCompanyId();

                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    // Parameters are added in the same order as the column placeholders, which
                    // OleDb needs because it fills them by position.
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyMasterData.CompanyId);
                    oleDbCommand.Parameters.AddWithValue("@CompanyCode", companyMasterData.CompanyCode);
                    oleDbCommand.Parameters.AddWithValue("@CompanyName", companyMasterData.CompanyName);
                    oleDbCommand.Parameters.AddWithValue("@CompanyKana", companyMasterData.CompanyKana);
                    oleDbCommand.Parameters.AddWithValue("@PostNo", companyMasterData.PostNo);
                    oleDbCommand.Parameters.AddWithValue("@Address1", companyMasterData.Address1);
                    oleDbCommand.Parameters.AddWithValue("@Address2", companyMasterData.Address2);
                    oleDbCommand.Parameters.AddWithValue("@IsSeller", companyMasterData.IsSeller);
                    oleDbCommand.Parameters.AddWithValue("@IsProcessor", companyMasterData.IsProcessor);
                    oleDbCommand.Parameters.AddWithValue("@IsImporter", companyMasterData.IsImporter);
                    oleDbCommand.Parameters.AddWithValue("@IsManufacturer", companyMasterData.IsManufacturer);
                    oleDbCommand.Parameters.AddWithValue("@ManufacturerNo", companyMasterData.ManufacturerNo);
                    oleDbCommand.Parameters.AddWithValue("@Remarks", companyMasterData.Remarks);
                    // AddDate and AddUser come from the clock and NMService.isUserId, not from
                    // companyMasterData.
                    oleDbCommand.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    oleDbCommand.Parameters.AddWithValue("@AddUser", NMService.isUserId);

                    // Returns the number of rows inserted, 1 when the row is written.
                    returnCode = oleDbCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                // Failures from GetCompanyId or from the insert reach the caller; GetCompanyId has
                // already shown and logged its own.
                throw;
            }

            return returnCode;
        }

        /// <summary>
        /// 会社情報のデータを更新する
        /// </summary>
        /// <param name="companyMasterData"></param>
        /// <returns></returns>
        public int Update(CompanyMaster companyMasterData)
        {
            MdbService mdbService = new MdbService();

            int retrunCode = 0;

            //実行するSQL
            string sql = "";
            // CompanyId is not in the SET list, so Update never changes a company's key.
            sql += "UPDATE CompanyMaster";
            sql += "   SET CompanyCode    = @CompanyCode";
            sql += "     , CompanyName    = @CompanyName";
            sql += "     , CompanyKana    = @CompanyKana";
            sql += "     , PostNo         = @PostNo";
            sql += "     , Address1       = @Address1";
            sql += "     , Address2       = @Address2";
            sql += "     , IsSeller       = @IsSeller";
            sql += "     , IsProcessor    = @IsProcessor";
            sql += "     , IsImporter     = @IsImporter";
            sql += "     , IsManufacturer = @IsManufacturer";
            sql += "     , ManufacturerNo = @ManufacturerNo";
            sql += "     , Remarks           = @Remarks";
            sql += "     , UpdateDate     = @UpdateDate";
            sql += "     , UpdateUser     = @UpdateUser";
            // Only the row whose CompanyId equals the object's CompanyId is changed.
            sql += " WHERE CompanyId      = @CompanyId";

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    oleDbCommand.Parameters.AddWithValue("@CompanyCode", companyMasterData.CompanyCode);
                    oleDbCommand.Parameters.AddWithValue("@CompanyName", companyMasterData.CompanyName);
                    oleDbCommand.Parameters.AddWithValue("@CompanyKana", companyMasterData.CompanyKana);
                    oleDbCommand.Parameters.AddWithValue("@PostNo", companyMasterData.PostNo);
                    oleDbCommand.Parameters.AddWithValue("@Address1", companyMasterData.Address1);
                    oleDbCommand.Parameters.AddWithValue("@Address2", companyMasterData.Address2);
                    oleDbCommand.Parameters.AddWithValue("@IsSeller", companyMasterData.IsSeller);
                    oleDbCommand.Parameters.AddWithValue("@IsProcessor", companyMasterData.IsProcessor);
                    oleDbCommand.Parameters.AddWithValue("@IsImporter", companyMasterData.IsImporter);
                    oleDbCommand.Parameters.AddWithValue("@IsManufacturer", companyMasterData.IsManufacturer);
                    oleDbCommand.Parameters.AddWithValue("@ManufacturerNo", companyMasterData.ManufacturerNo);
                    oleDbCommand.Parameters.AddWithValue("@Remarks", companyMasterData.Remarks);
                    oleDbCommand.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    oleDbCommand.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    // Added last because the WHERE placeholder comes after all the SET
                    // placeholders, and OleDb fills placeholders in order.
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyMasterData.CompanyId);

                    // A result of 0 means no row had that CompanyId; nothing else signals a
                    // missing company.
                    retrunCode = oleDbCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return retrunCode;
        }

        /// <summary>
        /// 会社情報のデータを削除する
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public int Delete(int companyId)
        {
            MdbService mdbService = new MdbService();

            int retrunCode = 0;

            //実行するSQL
            string sql = "";
            sql += "DELETE";
            sql += "  FROM CompanyMaster";
            // No check against ProductMaster is made here; Used is the method that reports such
            // references.
            sql += " WHERE CompanyId = @CompanyId";

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);

                    // Returns 0 when the ID does not exist.
                    retrunCode = oleDbCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return retrunCode;
        }

        /// <summary>
        /// 会社IDでデータ1件を取得する
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public CompanyMaster GetCompanyMasterData(int companyId)
        {
            MdbService mdbService = new MdbService();

            //実行するSQL
            string sql = "";
            sql += "SELECT CompanyId";
            sql += "     , CompanyCode";
            sql += "     , CompanyName";
            sql += "     , CompanyKana";
            sql += "     , PostNo";
            sql += "     , Address1";
            sql += "     , Address2";
            sql += "     , IsSeller";
            sql += "     , IsProcessor";
            sql += "     , IsImporter";
            sql += "     , IsManufacturer";
            sql += "     , ManufacturerNo";
            sql += "     , Remarks";
            sql += "  FROM CompanyMaster";
            sql += " WHERE CompanyId      = @CompanyId";

            // Returned with default field values when the ID is missing or the read fails.
            CompanyMaster companyMasterData = new CompanyMaster();

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    oleDbCommand.Parameters.AddWithValue("@CompanyId", companyId);

                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        if (reader.HasRows == true)
                        {
                            if (reader.Read() == true)
                            {
                                companyMasterData.CompanyId = DBService.GetInt("CompanyId", 0, reader);
                                companyMasterData.CompanyCode = DBService.GetString("CompanyCode", "", reader);
                                companyMasterData.CompanyName = DBService.GetString("CompanyName", "", reader);
                                companyMasterData.CompanyKana = DBService.GetString("CompanyKana", "", reader);
                                // PostNo goes through FormatPostNo, so a seven-character value
                                // such as 1234567 comes back as 123-4567.
                                companyMasterData.PostNo = FormatPostNo(DBService.GetString("PostNo", "", reader));
                                companyMasterData.Address1 = DBService.GetString("Address1", "", reader);
                                companyMasterData.Address2 = DBService.GetString("Address2", "", reader);
                                // Each flag is read with false as the supplied default.
                                companyMasterData.IsSeller = DBService.GetBool("IsSeller", false, reader);
                                companyMasterData.IsProcessor = DBService.GetBool("IsProcessor", false, reader);
                                companyMasterData.IsImporter = DBService.GetBool("IsImporter", false, reader);
                                companyMasterData.IsManufacturer = DBService.GetBool("IsManufacturer", false, reader);
                                companyMasterData.ManufacturerNo = DBService.GetString("ManufacturerNo", "", reader);
                                companyMasterData.Remarks = DBService.GetString("Remarks", "", reader);
                            }

                            //閉じる 
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so the blank object is still
                // returned.
                MessageBoxEx.Show(ex.Message,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Error,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return companyMasterData;
        }

        /// <summary>
        /// 会社データを索引として、それぞれの会社情報のリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<CompanyMaster> GetCompanyMasterList()
        {
            MdbService mdbService = new MdbService();

            //実行するSQL
            string sql = "";
            sql += "SELECT CompanyId";
            sql += "     , CompanyCode";
            sql += "     , CompanyName";
            sql += "     , CompanyKana";
            sql += "     , PostNo";
            sql += "     , Address1";
            sql += "     , Address2";
            sql += "     , IsSeller";
            sql += "     , IsProcessor";
            sql += "     , IsImporter";
            sql += "     , IsManufacturer";
            sql += "     , ManufacturerNo";
            sql += "     , Remarks";
            // No ORDER BY, so the list order is whatever the database returns.
            sql += "  FROM CompanyMaster";

            // Created before the query, so a failure yields an empty list and not null.
            List<CompanyMaster> companyMasterList = new List<CompanyMaster>();

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        if (reader.HasRows == true)
                        {
                            while (reader.Read() == true)
                            {
                                CompanyMaster companyMasterData = new CompanyMaster();

                                companyMasterData.CompanyId = DBService.GetInt("CompanyId", 0, reader);
                                companyMasterData.CompanyCode = DBService.GetString("CompanyCode", "", reader);
                                companyMasterData.CompanyName = DBService.GetString("CompanyName", "", reader);
                                companyMasterData.CompanyKana = DBService.GetString("CompanyKana", "", reader);
                                // Same postal-code formatting as in GetCompanyMasterData, applied
                                // to every row.
                                companyMasterData.PostNo = FormatPostNo(DBService.GetString("PostNo", "", reader));
                                companyMasterData.Address1 = DBService.GetString("Address1", "", reader);
                                companyMasterData.Address2 = DBService.GetString("Address2", "", reader);
                                companyMasterData.IsSeller = DBService.GetBool("IsSeller", false, reader);
                                companyMasterData.IsProcessor = DBService.GetBool("IsProcessor", false, reader);
                                companyMasterData.IsImporter = DBService.GetBool("IsImporter", false, reader);
                                companyMasterData.IsManufacturer = DBService.GetBool("IsManufacturer", false, reader);
                                companyMasterData.ManufacturerNo = DBService.GetString("ManufacturerNo", "", reader);
                                companyMasterData.Remarks = DBService.GetString("Remarks", "", reader);

                                companyMasterList.Add(companyMasterData);
                            }
                        }

                        //閉じる 
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before an error stay in the returned list.
                MessageBoxEx.Show(ex.Message,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Error,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return companyMasterList;
        }

        #region 郵便番号編集
        /// <summary>
        /// 郵便番号編集
        /// </summary>
        /// <param name="postNo"></param>
        /// <returns></returns>
        private string FormatPostNo(string postNo)
        {
            // Only a value of exactly seven characters is changed: 1234567 becomes 123-4567.
            // Shorter or longer values, including an already hyphenated eight-character code and
            // the empty string, pass through unchanged.
            if (postNo.Length == 7)
                postNo = postNo.Substring(0, 3) + "-" + postNo.Substring(3);

            return postNo;
        }
        #endregion
    }
}
