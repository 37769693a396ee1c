/*
 * Reads and writes the current user's row in the logindata table over OleDb, using the user id
 * from DBService for every query. LoginChk00 compares the stored terminal id in sid with
 * NMService.isPcId, GetLogin counts rows that still have no logout time, and LogoutSet stamps the
 * logout time and clears sid. Each public method builds its own MdbService and reports its outcome
 * as a bool. On an exception each method logs code 990 with the class and method name to
 * LogTblManager and returns false. The class owns one Component, released through the dispose
 * pattern.
 */
using System.Data.OleDb;
using System.ComponentModel;
using AltaLor.Classes;
using System;
using System.Windows.Forms;
using System.Reflection;

namespace AltaLor.DLayer
{
    class LoginDataDL : System.IDisposable
    {
  
         Component  component = new Component();
        //コンストラクタ
        public LoginDataDL()
        {
        }
        #region Dispose
        bool disposed = false;
        public void Dispose()
        {
          
                Dispose(true);
                // Keeps the finalizer from running again once the component has already been
                // released.
                System.GC.SuppressFinalize(this);
         
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false from the finalizer. The owned
        /// component is released only on the true path. disposed is set either way, so a second
        /// call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }

        ~LoginDataDL()
        {
            Dispose(false);
        }
        #endregion


       

        /// <summary>
        ///     クライアント端末IDの取得
        /// </summary>
        /// <returns>
        ///     Boolen
        /// </returns>
        public bool LoginChk00()
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            string strSql = "";
            bool bret = false;
            string strSid = "";
            try
            {
                // OleDb binds ? placeholders by position, so the parameter name given below does
                // not matter; only the order does.
                strSql = "SELECT sid FROM logindata WHERE userid = ?";
                using (cmd = mdb.GetCommand(strSql))
                {
                    // Prefixing "" turns the id into a string and turns a null id into "".
                    cmd.Parameters.AddWithValue("@userid", "" + DBService.GetUserId());
                    using (OleDbDataReader dtrRecord = cmd.ExecuteReader())
                    {
                        // Only the first matching row is read. With no row, strSid stays "" and
                        // the check below treats that as allowed.
                        if (dtrRecord.Read())
                            strSid = DBService.GetString("sid", "", dtrRecord);
                        dtrRecord.Close();
                    }
                }

                 // Example: a stored sid of "" (no row, or cleared by LogoutSet) or one equal to
                 // this PC's id gives true; a different non-empty sid gives false.
                 if((NMService.isPcId == strSid) || (strSid == "") || (strSid == null))
				{
				    bret = true;
				 }
                else
                {
                    bret = false;
                }
                return bret ;
            }
            catch (System.Exception ex)
            {
                LogTblManager.Save(
                                         990,
                                         GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                         ex.Message
                                                  );
                // bret is still false here, so a failed read reports the login as not allowed.
                return bret;
            }
        }


        /// <summary>
        ///     ユーザーのログインデータの取得
        /// </summary>
        /// <returns>
        ///     Boolen
        /// </returns>
        public bool GetLogin()
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            bool bret = false;

            // Counts the user's open sessions, meaning rows whose logoutTime is still null.
            string cmdText = "SELECT COUNT(*) "
               + "FROM logindata "
               + "WHERE userid = ? "
               + "AND  logoutTime IS NULL";
            int count = 0;

            try
            {
                using (cmd = mdb.GetCommand(cmdText))
                {
                    cmd.Parameters.AddWithValue("@userid", "" + DBService.GetUserId());
                    // COUNT(*) without grouping always yields one value, which is converted
                    // through its string form by NMService.ConvertToInt.
                    count = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
                // Any count above zero, for example 2 open rows, reports the user as logged in.
                if (count == 0)
                {
                    bret = false;
                }
                else
                {
                    bret = true;
                }
                return bret ;
            }
            catch (System.Exception ex)
            {
                LogTblManager.Save(
                                         990,
                                         GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                         ex.Message
                                                  );
                return bret;
            }
        }

        //ログイン日とクライアント端末ID
        /// <summary>
        ///     ログイン日とクライアント端末ID
        /// </summary>
        /// <returns>
        ///     Boolen
        /// </returns>
        public bool LoginSet()
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            string strSql = "";

            try
            {
                //検索実行SQL文の作成
                string cmdText = "SELECT COUNT(*) "
                    + "FROM logindata "
                    + "WHERE userid ='" + DBService.GetUserId() + "'";

                int count = 0;

                if (count == 0)
                {
                    strSql = "INSERT INTO logindata(userid, sid, logintime) "
                        + " VALUES('" + DBService.GetUserId() + "','" + DBService.GetPcId() + "'," + DBService.GetSqlTimestanp() + ")";
                }
                else
                {
                    strSql = "UPDATE logindata SET sid= '" + DBService.GetPcId() + "', logintime=" + DBService.GetSqlTimestanp() + ", logouttime= null "
                        + "WHERE userid = '" + DBService.GetUserId() + "'";
                }
                // The value returned by GetConnection decides whether DisposeConnection runs
                // afterwards. The method returns true unless an exception is thrown on the way.
                bool isOpend = DBService.GetConnection();
                if (isOpend)
                {
                    DBService.DisposeConnection();
                }
                return  true ;
            }
            catch (System.Exception ex)
            {
                LogTblManager.Save(
                                         990,
                                         GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                         ex.Message
                                                  );
                return false;
            }
        }
        //ログアウト日のセット
        public bool LogoutSet()
        {
            OleDbCommand cmd;
            MdbService mdb = new MdbService();
            string strSql = "";

            try
            {
                // Closes all of the user's open sessions in one statement and resets sid to an
                // empty string, which LoginChk00 later accepts.
                strSql = "UPDATE logindata SET logouttime = " + DBService.GetSqlTimestanp() + ", sid = ''";
                strSql = strSql + " WHERE userid = ?" + " " + " AND" + " " + " logoutTime IS NULL";

                // GetConnection is called before the command is created, and DisposeConnection
                // runs only when it returned true.
                bool isOpend = DBService.GetConnection();
                cmd = mdb.GetCommand(strSql);
                cmd.Parameters.AddWithValue("@userid", "" + DBService.GetUserId());
                cmd.ExecuteNonQuery();
                if (isOpend)
                {
                    DBService.DisposeConnection();
                }
                return  true ;
            }
            catch (System.Exception ex)
            {
                // The failure is logged rather than rethrown, and the caller sees false.
                LogTblManager.Save(
                                        990,
                                        GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                                        ex.Message
                                                 );
                return false;
            }
        }

    }
}
