/*
 * Holds one process-wide PostgreSQL connection in static state and opens it from a connection
 * string that ConnStringSet can replace. GetConnection opens a connection only when none is held
 * and returns true only in that case, so callers close it afterwards only if they opened it.
 * DisposeConnection closes, disposes and clears it. ConnStringSet affects only the next connection
 * opened, since an existing one is reused.
 */
using Npgsql;
using System;

namespace AltaLor.Classes
{
    public class DBNinsyou
    {
        #region DBConnection
        /// <summary>
        /// コネクション
        /// </summary>
        public static NpgsqlConnection conPosGre;

        /// <summary>
        /// トランザクション
        /// </summary>
        public static NpgsqlTransaction trnPosGre;

        /// <summary>
        /// データベースに接続する
        /// </summary>
        /// <returns>成功：true/失敗：false</returns>
        public static bool GetConnection()
        {
            bool ret = false;
            try
            {
                // An already held connection returns false, which means it was not opened by this
                // call rather than that the call failed.
                if (conPosGre == null)
                {
                    conPosGre = new NpgsqlConnection(connString);
                    conPosGre.Open();

                    ret = true;
                }
                return ret;
            }
            catch (Exception)
            {
                // If Open throws, conPosGre is released and cleared so the next call retries.
                DisposeConnection();
                return ret;
            }
        }

        /// <summary>
        /// データベースを切断する
        /// </summary>
        public static void DisposeConnection()
        {
            try
            {
                if (conPosGre != null)
                {
                    conPosGre.Close();
                    conPosGre.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                // The field is cleared in finally, so it is null even if Close or Dispose throws
                // and the error is swallowed.
                conPosGre = null;
            }
        }

        #endregion

        /// <summary>
        /// 認証サーバーの接続先を設定する (App.config の DbServer, DbPort, DbUser, DbPassword, NinsyouDbName)
        /// </summary>
        public static void ConnStringSet(string Adr, string Port, string UserId, string Password, string Db)
        {
            // SSL Mode=Require forces an encrypted connection, and Timeout is the connection
            // timeout in seconds.
            connString = "Server=" + Adr + ";Port=" + Port + ";User Id=" + UserId + ";Password=" + Password
                + "; Database=" + Db + "; SSL Mode=Require; Timeout=500";
        }

        /// <param name="Pgname">処理名称</param>
        /// <param name="msg">処理結果メッセージ</param>
        public static void EndSyori(string Pgname, string msg)
        {
        }

        /// <summary>
        /// 認証文字列
        /// </summary>
        private static String connString = "Server=203.0.113.10;Port=5432;User Id=<db_user>;Password=<db_password>; Database=<db_name>; SSL Mode=Require; Timeout=500";
    }
}
