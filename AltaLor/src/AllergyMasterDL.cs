/*
 * Reads and updates the AllergyMaster table. Each call gets a command from a new MdbService and
 * maps each row's seven columns into AllergyMaster objects through DBService getters, with "" or 0
 * as the supplied defaults. The read methods catch any exception, show it in an error dialog and
 * log it with code 990 and the class and method name. They then return what was built so far, so
 * callers get an empty list, a blank object or an empty string instead of an exception.
 * UpdateLabelIn lets its exceptions reach the caller, and GetLabelIn reads back the display text
 * that UpdateLabelIn changes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    public class AllergyMasterDL : IDisposable
    {
        /// <summary>
        /// Component owned by this instance and released only on the Dispose(true) path; no other
        /// member uses it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Set after the first Dispose run, so later calls from code or from the finalizer do
        /// nothing.
        /// </summary>
        private bool disposed = false;

        public AllergyMasterDL()
        { }

        ~AllergyMasterDL()
        {
            // The finalizer passes false, so the managed component, which may already be
            // finalized, is not touched.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Managed objects are released only when called from Dispose(), never from the
                // finalizer.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// アレルギー情報のリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<AllergyMaster> GetAllergyMasterList()
        {
            // Each method creates its own MdbService and gets a command from it; no connection or
            // command is kept on the instance between calls.
            MdbService mdbService = new MdbService();

            //実行するSQL
            string sql = "";
            sql += "SELECT AllergyCategory";
            sql += "     , AllergyKbn";
            sql += "     , AllergyName";
            sql += "     , ShortName";
            sql += "     , DispIngredient";
            sql += "     , DispAdditive";
            sql += "     , Sort";
            sql += "  FROM AllergyMaster";
            // Rows come back in ascending Sort order, and the list keeps that order.
            sql += " ORDER BY";
            sql += "       Sort";

            // Created before the try, so an error leaves the caller with an empty list rather than
            // null.
            List<AllergyMaster> allergyMasterList = new List<AllergyMaster>();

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
                                AllergyMaster allergyMasterData = new AllergyMaster();

                                // Each column is read by name with a supplied default: "" for text
                                // columns and 0 for AllergyKbn and Sort.
                                allergyMasterData.AllergyCategory = DBService.GetString("AllergyCategory", "", reader);
                                allergyMasterData.AllergyKbn = DBService.GetInt("AllergyKbn", 0, reader);
                                allergyMasterData.AllergyName = DBService.GetString("AllergyName", "", reader);
                                allergyMasterData.ShortName = DBService.GetString("ShortName", "", reader);
                                allergyMasterData.DispIngredient = DBService.GetString("DispIngredient", "", reader);
                                allergyMasterData.DispAdditive = DBService.GetString("DispAdditive", "", reader);
                                allergyMasterData.Sort = DBService.GetInt("Sort", 0, reader);

                                allergyMasterList.Add(allergyMasterData);
                            }
                        }

                        //閉じる 
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user here and not rethrown, so the method still returns
                // the rows added before the failure.
                MessageBoxEx.Show(ex.Message,
                                      System.Windows.Forms.MessageBoxButtons.OK,
                                      System.Windows.Forms.MessageBoxIcon.Error,
                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);

                // The log entry uses code 990 and a source string made of the full class name, a
                // comma and the method name, followed by the exception message.
                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return allergyMasterList;
        }

        /// <summary>
        /// アレルギー情報のデータを取得する
        /// </summary>
        /// <returns></returns>
        public AllergyMaster GetAllergyMasterData(string allergyCategory)
        {
            MdbService mdbService = new MdbService();

            //実行するSQL
            string sql = "";
            sql += "SELECT AllergyCategory";
            sql += "     , AllergyKbn";
            sql += "     , AllergyName";
            sql += "     , ShortName";
            sql += "     , DispIngredient";
            sql += "     , DispAdditive";
            sql += "     , Sort";
            sql += "  FROM AllergyMaster";
            sql += " WHERE AllergyCategory = @AllergyCategory";

            // Returned as it is when no row matches or an error occurs, so callers get an object
            // with unset fields instead of null.
            AllergyMaster allergyMasterData = new AllergyMaster();

            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    // A null category is sent as DBNull. In SQL, comparing with NULL through =
                    // matches no row, so the blank object is returned.
                    oleDbCommand.Parameters.AddWithValue("@AllergyCategory", (object)allergyCategory ?? DBNull.Value);

                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        if (reader.HasRows == true)
                        {
                            // Only the first matching row is read; if several rows share the
                            // category, the rest are ignored.
                            if (reader.Read() == true)
                            {
                                allergyMasterData.AllergyCategory = DBService.GetString("AllergyCategory", "", reader);
                                allergyMasterData.AllergyKbn = DBService.GetInt("AllergyKbn", 0, reader);
                                allergyMasterData.AllergyName = DBService.GetString("AllergyName", "", reader);
                                allergyMasterData.ShortName = DBService.GetString("ShortName", "", reader);
                                allergyMasterData.DispIngredient = DBService.GetString("DispIngredient", "", reader);
                                allergyMasterData.DispAdditive = DBService.GetString("DispAdditive", "", reader);
                                allergyMasterData.Sort = DBService.GetInt("Sort", 0, reader);
                            }
                        }

                        //閉じる 
                        reader.Close();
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

            return allergyMasterData;
        }

        /// <summary>
        /// 表記設定
        /// false = デフォルトに戻す
        /// true  = 空の文字列とする
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public int UpdateLabelIn(bool label)
        {
            MdbService mdbService = new MdbService();

            int retrunCode = 0;

            //実行するSQL
            string sql = "";
            // false restores both display columns on every row from their Def columns; true blanks
            // them only on rows whose AllergyKbn is 2.
            if (label == false)
            {
                sql += "UPDATE AllergyMaster SET DispIngredient=DefDispIngredient, DispAdditive=DefDispAdditive";
            }
            else
            {
                sql += "UPDATE AllergyMaster SET DispIngredient='', DispAdditive='' WHERE AllergyKbn = 2";
            }
          
            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    // Returns the number of rows the UPDATE changed, for example 0 in the blanking
                    // case when no row has AllergyKbn 2.
                    retrunCode = oleDbCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                // Unlike the read methods, failures are not shown or logged here; the exception
                // reaches the caller unchanged.
                throw;
            }

            return retrunCode;
        }

        /// <summary>
        /// DispIngredient取得する
        /// </summary>
        /// <returns></returns>
        public string GetLabelIn()
        {
            MdbService mdbService = new MdbService();
            // Stays "" when no row has AllergyKbn 2 or when the query fails.
            string strret="";
            //実行するSQL
            string sql = "SELECT DispIngredient FROM  AllergyMaster  WHERE AllergyKbn = 2";
            try
            {
                using (OleDbCommand oleDbCommand = mdbService.GetCommand(sql))
                {
                    using (OleDbDataReader reader = oleDbCommand.ExecuteReader())
                    {
                        if (reader.HasRows == true)
                        {
                            // Reads only the first row with AllergyKbn 2, the same rows
                            // UpdateLabelIn(true) blanks, so after that call the blanked value is
                            // what comes back.
                            if (reader.Read() == true)
                            {
                                strret = DBService.GetString("DispIngredient", "", reader);
                            }

                        }
                        //閉じる 
                        reader.Close();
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

            return strret;
        }
    }
}
