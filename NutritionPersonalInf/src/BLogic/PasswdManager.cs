/*
 * Provides password operations: authentication, reading the first stored password, creating one
 * and saving one. Each call is forwarded to a new PasswdDL inside a using block. Every method
 * first calls DBService.GetConnection and calls DisposeConnection at the end only when that
 * returned true, so the release depends on GetConnection's own result. The only instance state is
 * a Component and a disposed flag used by the Dispose pattern.
 */
using System;
using NutritionPersonalInf.DLayer;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// パスワードデータ管理クラス
    /// </summary>
    public class PasswdManager : IDisposable
    {
        /// <summary>
        /// Used only so that Dispose(true) has something to dispose; no data method reads it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// Dispose Flag
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// 認証を行います。
        /// </summary>
        /// <returns></returns>
        public bool Auth()
        {
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PasswdDL dl = new PasswdDL())
            {
                // No arguments are passed from here; the bool returned by PasswdDL.Auth comes back
                // unchanged.
                result = dl.Auth();
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return result;
        }
        
        /// <summary>
        /// 1件めのパスワードを取得します。
        /// </summary>
        /// <returns></returns>
        public PasswdData GetItem()
        {
            // Only a starting value; it is replaced by whatever PasswdDL.GetItem returns, so the
            // caller gets exactly that object.
            PasswdData data = new PasswdData();
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PasswdDL dl = new PasswdDL())
            {
                data = dl.GetItem();
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return data;
        }

        /// <summary>
        /// 指定のパスワードを作成します。
        /// </summary>
        /// <param name="rPasswd"></param>
        /// <returns></returns>
        public bool Create(PasswdData rPasswd)
        {
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PasswdDL dl = new PasswdDL())
            {
                // rPasswd is forwarded unchanged; the result is the data layer's success flag.
                result = dl.Create(rPasswd);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// パスワードを保存します。
        /// </summary>
        /// <param name="rPasswd"></param>
        /// <returns></returns>
        public bool Save(PasswdData rPasswd)
        {
            bool result = false;
            // 2011/12/10 障害票対応
            bool bConnected = NutritionService.Classes.DBService.GetConnection();
            using (PasswdDL dl = new PasswdDL())
            {
                // Same connection handling as Create; only the data-layer call differs.
                result = dl.Save(rPasswd);
            }
            // 2011/12/10 障害票対応
            if (bConnected)
            {
                // Released only after the using block ends without an exception, and only if
                // GetConnection returned true.
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return result;
        }

        /// <summary>
        /// Constractor
        /// </summary>
        public PasswdManager()
        {
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // Runs the disposing path; GC.SuppressFinalize then stops the finalizer from calling
            // Dispose(false) later.
            Dispose(true);
            // 一度Dispose()が呼ばれたらファイナライズを抑制する
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The flag stops a repeated Dispose from disposing the Component a second time.
            if (!disposed)
            {
                //disposingがtrueの場合のみ実行
                if (disposing)
                {
                    // Skipped when called from the finalizer, where the Component may already have
                    // been finalized.
                    component.Dispose();
                }
            }
            //解放済みであることを記録
            disposed = true;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~PasswdManager()
        {
            //メソッドの再発生を防ぐ
            Dispose(false);
        }

    }
}
