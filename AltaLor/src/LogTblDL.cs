/*
 * Writes and purges entries in the LogTbl table. Save inserts one record built from the caller's
 * values plus a group id, user id and timestamp from DBService, and records the outcome in
 * NMService.isErrorEnd. Delete removes entries older than a given date. Both show errors in a
 * dialog and report failure through their bool result instead of throwing.
 */
using System;
using System.Windows.Forms;

using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    /// <summary>
    /// ログテーブルクラス
    /// </summary>
    internal class LogTblDL : IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// リソースの解放
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Makes repeated Dispose calls harmless by letting the cleanup run only once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LogTblDL()
        {
            // Finalizer: cleanup without touching other managed objects.
            this.Dispose(false);
        }

        /// <summary>
        /// オブジェクトの破棄処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">Disposeの呼出の有無</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// ログテーブル保存
        /// </summary>
        /// <param name="Kbn">装置区分</param>
        /// <param name="ClassName">メッセージ（クラス名）</param>
        /// <param name="Message">メッセージ</param>
        public bool Save(int Kbn, String ClassName, String Message)
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;

            bool Ret = false;

            try
            {
                // Ret records whether GetConnection returned true. The connection is released
                // afterwards only in that case, on both the success and the error path.
                Ret = DBService.GetConnection();

                // No column list is given, so the six values must match the LogTbl column order:
                // Kbn, class name, message, group id, user id, timestamp.
                string Ls_Sql = "INSERT INTO LogTbl VALUES";
                Ls_Sql += " (  " + Kbn.ToString();
                // The class name and message go through GetSqlString before being placed inside
                // single quotes.
                Ls_Sql += " , '" + DBService.GetSqlString(ClassName) + "'";
                Ls_Sql += " , '" + DBService.GetSqlString(Message) + "'";
                Ls_Sql += " , '" + DBService.GetGroupId() + "'";
                Ls_Sql += " , '" + DBService.GetUserId() + "'";
                // The timestamp is inserted without quotes, exactly as GetSqlTimestanp returns it.
                Ls_Sql += " ,  " + DBService.GetSqlTimestanp() + " ";
                Ls_Sql += " )";

                Dw_Cmd = C_MD.GetCommand(Ls_Sql);
                Dw_Cmd.ExecuteNonQuery();

                if (Ret)
                {
                    DBService.DisposeConnection();
                }

                // The shared flag is cleared on success and set on failure, so it reflects only
                // the most recent Save.
                NMService.isErrorEnd = false;

            }
            catch (Exception Ex)
            {
                NMService.isErrorEnd = true;

                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                if (Ret)
                {
                    DBService.DisposeConnection();
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// ログテーブル削除
        /// </summary>
        /// <param name="EndDate">この日付より前のログを削除</param>
        public bool Delete(DateTime EndDate)
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;

            String Sql = "";

            try
            {
                // Only the date part of EndDate is formatted into the SQL text, so the time of day
                // has no effect on which rows are removed.
                Sql = "DELETE FROM LogTbl WHERE AddDate < '" + EndDate.ToString("yyyy/MM/dd") + "' ";
                Dw_Cmd = C_MD.GetCommand(Sql);
                Dw_Cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                // Unlike Save, a failure here is neither logged nor recorded in
                // NMService.isErrorEnd; the caller sees it only as false.
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                return false;
            }
            return true;
        }
    }
}
