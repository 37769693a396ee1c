/*
 * Writes entries to LogTbl and trims old ones. Savr inserts one entry with the caller's Kbn, class
 * name and message, plus the group id, user id and a timestamp from DBService. It reports the
 * outcome both by its return value and through NMService.isErrorEnd. Delete removes entries added
 * before a given day.
 */
using System;
using System.Windows.Forms;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System.ComponentModel;

namespace NutritionService.DLayer
{
    ///----------------------------------------------------------------------
    /// <className>
    /// LogTblDL
    /// </className>
    /// <summary>
    /// ログ出力クラス
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    ///----------------------------------------------------------------------
    internal class LogTblDL : IDisposable
    {
        public bool Savr(int Kbn, string ClassName, string Message)
        {
            var pgs = new PosGreService();
            var flg = false;
            var sql = "";
            try
            {
                // Kbn and the group id are placed in the SQL text, while class name, message and
                // user id are bound as parameters, with null replaced by an empty string.
                sql = "INSERT INTO LogTbl  VALUES(" + Kbn + ",@ClassName,@Message,'" + DBService.GetGroupId() + "',@UserId," + DBService.GetSqlTimestanp() + ")";

                // DisposeConnection runs only when GetConnection returned true, on the success
                // path and the failure path alike.
                flg = DBService.GetConnection();
                var cmd = pgs.GetCommand(sql);
                cmd.Parameters.AddWithValue("@ClassName", ClassName ?? "");
                cmd.Parameters.AddWithValue("@Message", Message ?? "");
                cmd.Parameters.AddWithValue("@UserId", DBService.GetUserId() ?? "");
                cmd.ExecuteNonQuery();
                if (flg)
                {
                    DBService.DisposeConnection();
                }

                NMService.isErrorEnd = false;
                return true;
            }
            catch (Exception ex)
            {
                // A failure is shown in a dialog instead of being written to LogTbl, and it sets
                // isErrorEnd, which a successful call clears.
                NMService.isErrorEnd = true;
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information, ClassName + "\\n" + ex.Message);
                if (flg)
                {
                    DBService.DisposeConnection();
                }

                return false;
            }
        }

        public bool Delete(DateTime EndDate)
        {
            var pgs = new PosGreService();
            var sql = "";
            try
            {
                // Only the date part of EndDate is used, so entries from EndDate's own day and
                // later are kept.
                sql = "DELETE FROM LogTbl WHERE AddDate < '" + EndDate.ToString("yyyy/MM/dd") + "' ";
                pgs.GetCommand(sql).ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Information,  ex.Message);
                return false;
            }
        }
        #region インスタンス
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Initializes a new instance of the <see cref="LogTblDL"/> class.
        /// </summary>
        public LogTblDL()
        {
        }
        #endregion

        #region リソース解放
        /// <summary>
        /// 重複する呼び出しを検出するには
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases component, then SuppressFinalize keeps the finalizer from
            // running.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        /// <param name="disposing">显式回收标志</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls no-ops; component is only touched when
            // disposing is true, never from the finalizer.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~LogTblDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
