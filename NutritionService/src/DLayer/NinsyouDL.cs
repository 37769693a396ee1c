/*
 * Sets the inUse value on the kanrininsyou rows whose Userid matches a given user. It uses the
 * NinPosGreService connection rather than PosGreService.
 */
using System;
using System.Windows.Forms;
using NutritionService.Classes;
using Npgsql;


namespace NutritionService.DLayer
{
    class NinsyouDL:IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// Returns true whenever ExecuteNonQuery completes, even when no row matches UserId. Only
        /// an exception gives false, and that exception is not logged. A null UserId is replaced by
        /// an empty string before it goes through StringService.SQLInjection.
        /// </summary>
        public bool SetNinsyu(string UserId,int Use)
        {
            NinPosGreService objPos = new NinPosGreService();       //連結管理者認証用		
			NpgsqlCommand psConn;	// セキュリティ管理ユーザ用コマンド
                
            string strSql = "";
            strSql =  "UPDATE kanrininsyou SET inUse =" + Use  ;

            strSql += " WHERE Userid ='" + StringService.SQLInjection(UserId ?? "") + "'";

            psConn = null;
            try
            {
                //変更
                psConn = objPos.GetCommand(strSql);
                psConn.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // psConn stays null if GetCommand throws, and this check keeps the finally block
                // from calling Dispose on null.
                if (psConn != null)
                {
                    psConn.Dispose();
                }
            }

        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();
    
        #region コンストラクタ

        public NinsyouDL() { }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {    // デストラクタによって確定化が行われないようにする。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {    // 一度だけ処理を実行する。
            if (!disposed)
            {
                if (disposing)
                {    // マネージリソースを開放する。
                    this.component.Dispose();
                }
                disposed = true;
            }
        }
        ~NinsyouDL()
        {    // ファイナライザによって確定化が行われる場合、アンマネージリソースだけを開放する。
            Dispose(false);
        }
        #endregion //IDisposable メンバ
    }
}
