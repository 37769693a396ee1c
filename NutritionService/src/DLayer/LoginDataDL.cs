/*
 * Tracks the login state of the current DBService user in logindata. LoginSet inserts the user's
 * row on first use and otherwise updates it, writing the PC id from DBService.GetPcId as sid and
 * clearing logouttime. LogoutSet stamps logouttime and empties sid. GetLogin reads that state as
 * an open row with null logoutTime, and LoginChk00 reads it by comparing sid with
 * NMService.isPcId. Exceptions are logged through LogTblManager with the value 990 and give false.
 */
using System;
using System.ComponentModel;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionService.DLayer
{
    ///----------------------------------------------------------------------
    /// <className>
    /// LoginDataDL
    /// </className>
    /// <summary>
    /// ログイン情報DL
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    ///----------------------------------------------------------------------
    public class LoginDataDL : IDisposable
    {
        #region 処理

        /// <summary>
        /// ログイン確認
        /// </summary>
        /// <returns></returns>
        public bool LoginChk00()
        {
            var pgs = new PosGreService();
            var sid = "";
            var flg = false;

			try
			{
			    // A user with no row leaves sid empty and passes, as does one after LogoutSet,
			    // which empties sid. Only a non-empty sid unlike isPcId gives false. Example: sid
			    // "A" with isPcId "A" gives true, and sid "B" gives false.
			    var sql = "SELECT sid FROM logindata WHERE userid = @userid";
                using (var cmd = pgs.GetCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@userid", DBService.GetUserId() ?? "");
                    using (var r_dtrRecord = cmd.ExecuteReader())
                    {
                        if (r_dtrRecord.Read())
                        {
                            sid = DBService.GetString("sid", "", r_dtrRecord);
                        }

                        r_dtrRecord.Close();
                    }
                }
				if (NMService.isPcId == sid || sid =="" || sid == null)
				{
					flg = true;
				}
				else
				{
					flg = false;
				}

				return flg;
			}
			catch (System.Exception ex)
			{
				LogTblManager.Save(990, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
					ex.Message);
				return flg;
			}
		}

        /// <summary>
        /// ログイン確認
        /// </summary>
        /// <returns>true：ログイン False：未ログイン </returns>
        public bool GetLogin()
        {
            var pgs = new PosGreService();
            var sql = "";
            var flg = false;

			try
			{
				// Any row of the user with logoutTime null counts as logged in, whatever its sid,
				// so LoginSet makes this true and LogoutSet makes it false.
				sql = "SELECT COUNT(*) FROM logindata WHERE userid = @userid AND  logoutTime IS NULL";
                var ret = 0;
                using (var cmd = pgs.GetCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@userid", DBService.GetUserId() ?? "");
                    // ExecuteScalar yields the COUNT value, which NMService.ConvertToInt converts
                    // through its string form.
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
				if (ret == 0)
				{
					flg = false;
				}
				else
				{
					flg = true;
				}

				return flg;
			}
			catch (System.Exception ex)
			{
				LogTblManager.Save(990, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
					ex.Message);
				return flg;
			}
		}

        public bool LoginSet()
        {
            var pgs = new PosGreService();
            Npgsql.NpgsqlCommand cmd;

            try
			{
			    var sql = "SELECT COUNT(*) FROM logindata WHERE userid = @userid";
                int ret;
                using (cmd = pgs.GetCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@userid", DBService.GetUserId() ?? "");
                    ret = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                 }
                // Inserting only when the count is 0 keeps a single row per userid through this
                // method. Each later login overwrites sid and logintime and sets logouttime back
                // to null.
                if (ret == 0)
				{
                    sql = "INSERT INTO logindata(userid, sid, logintime)  VALUES(@userid, @sid," + DBService.GetSqlTimestanp() + ")";
                }
				else
				{
                    sql = "UPDATE logindata SET sid= @sid, logintime=" + DBService.GetSqlTimestanp() +
							"," + "logouttime= null WHERE userid = @userid";
                }
				// As in LogoutSet, DisposeConnection runs below only when GetConnection returned
				// true.
				bool connectflg = DBService.GetConnection();
                cmd = pgs.GetCommand(sql);
                cmd.Parameters.AddWithValue("@userid", DBService.GetUserId() ?? "");
                cmd.Parameters.AddWithValue("@sid", DBService.GetPcId() ?? "");
                cmd.ExecuteNonQuery();
                if (connectflg)
				{
					DBService.DisposeConnection();
				}

				return true;
			}
			catch (System.Exception ex)
			{
				LogTblManager.Save(990, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
					ex.Message);
				return false;
			}
		}

        public bool LogoutSet()
        {
            var pgs = new PosGreService();
            var sql = "";
            try
			{
				sql = "UPDATE logindata SET logouttime = " + DBService.GetSqlTimestanp() + ", sid = ''";
                // Only rows still open are closed, so a second call changes nothing and still
                // returns true, since the row count is not read. Emptying sid lets LoginChk00 pass
                // on any PC afterwards.
                sql += " WHERE userid = @userid  AND  logoutTime IS NULL";
				bool connectFlg = DBService.GetConnection();

                var cmd = pgs.GetCommand(sql);
                cmd.Parameters.AddWithValue("@userid", DBService.GetUserId() ?? "");
                cmd.ExecuteNonQuery();
                if (connectFlg)
				{
					DBService.DisposeConnection();
				}

				return true;
			}
			catch (System.Exception ex)
			{
				LogTblManager.Save(990, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
					ex.Message);
				return false;
			}
		}

        #endregion

        #region インスタンス
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginDataDL"/> class.
        /// </summary>
        public LoginDataDL()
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
            // The disposed flag makes repeated calls no-ops; component is only touched on the
            // explicit path, never from the finalizer.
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
        ~LoginDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
