/*
 * Allocates the next temporary user id and inserts it into the tempuser table, using whatever
 * connection DBService currently holds. Ids are "tmp" followed by a number. TempUserSet reads the
 * largest number, adds one, and inserts a row with that id, the current time and status 0. It
 * returns the id, or empty text on any failure. The IDisposable part only disposes an inner
 * Component.
 */
using System;
using System.ComponentModel;
using Npgsql;
using System.Data;
using DayRegSet.Service.Classes;

namespace DayRegSet.Service.DLayer
{
    class TempUserDL : IDisposable
    {
        // Dispose
        #region 破棄処理

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool disposed;


        /// <summary>
        /// 現在ある仮ユーザーID最大＋１を登録して返す
        /// </summary>
        /// <returns>登録した仮ユーザーID（失敗時は空文字）</returns>
        public string TempUserSet()
        {
            string retVal = "";

            NpgsqlCommand cmd;
            NpgsqlDataReader rdr;
            PosGreService pos = new PosGreService();
            string Sql = "";

            // SUBSTRING FROM 4 drops the first three characters before the integer cast; for
            // example, tmp1005 and tmp1012 give 'tmp1012'. With no rows, MAX is NULL and so is the
            // concatenation. A userid whose tail is not an integer makes the query fail.
            Sql = "SELECT 'tmp' || MAX(CAST(SUBSTRING(userid FROM 4) AS INTEGER)) as maxid FROM tempuser";

            string maxId = "";
            try
            {
                cmd = pos.GetCommand(Sql);
                using (rdr = cmd.ExecuteReader())
                {
                    if ((rdr.HasRows))
                    {
                        while (rdr.Read())
                        {
                            // The aggregate returns one row. GetString turns a NULL into "", which
                            // leads to the first id below.
                            maxId = DBService.GetString("maxid", "", rdr);
                        }
                    }
                    rdr.Close();
                }

                if (maxId.Length == 0)
                {
                    // With an empty table, numbering starts at 1001.
                    retVal = "tmp1001";
                }
                else
                {
                    // Skips the "tmp" prefix and parses the rest; for example, 'tmp1012' gives
                    // 1012, and the result is "tmp1013".
                    int intWrk = int.Parse(maxId.Substring(3));
                    retVal = "tmp" + (intWrk + 1);
                }
            }
            catch (Exception)
            {
                // Any failure in the read, including having no open connection, returns "" before
                // anything is inserted.
                return "";
            }

            Sql = "INSERT INTO tempuser(userid, adddate, status) ";

            Sql = Sql + " VALUES(";
            Sql = Sql + "@userid";
            // adddate is embedded as formatted text, while userid is passed as a parameter.
            Sql = Sql + ",'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";

            Sql += ",0)";

            cmd = null;
            try
            {
                cmd = pos.GetCommand(Sql);
                // Npgsql matches the name without '@' to the @userid placeholder.
                cmd.Parameters.AddWithValue("userid", retVal);

                // Zero affected rows is treated as failure and yields "". The finally block
                // disposes this command on every path.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    retVal = "";
                }
                return retVal;

            }
            catch
            {
                return "";
            }
            finally
            {
                if (cmd != null) cmd.Dispose();
            }

        }
        #region 破棄処理

        ~TempUserDL()
        {
            // Passing false means the finalizer only sets the flag and does not touch the
            // Component.
            Dispose(false);
        }
        /// <summary>
        /// コンポーネントを初期化
        /// </summary>
        private Component component = new Component();
        #endregion
        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
            // After a full Dispose, the finalizer is suppressed because nothing is left for it to
            // do.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// <see cref="Dispose()"/> メソッドのオーバーロードメソッドです。
        /// </summary>
        /// <param name="disposing">通常の破棄処理を行う時は true を
        /// ファイナライザ処理を行う時は falseを設定して下さい。</param>
        private void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing. The Component is released only on the
            // Dispose() path, not from the finalizer.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }
        #endregion
    }
}
