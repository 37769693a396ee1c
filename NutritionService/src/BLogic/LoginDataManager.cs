/*
 * Tracks a login state through LoginDataDL: GetLogin checks for an existing login and claims one
 * only when none is found, while LoginSet and LogOutSet call the data layer directly.
 */
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;
using System.Data.SqlClient;

namespace NutritionService.BLogic
{
    /// <summary>
    /// ログイン管理クラス
    /// </summary>
    public class LoginDataManager
    {
        /// <summary>
        /// 既にログインしているかのチェック
        /// </summary>
        /// <returns>True　ログイン中、False　ログインなし</returns>
        public static bool GetLogin()
        {
            bool loginFlag = false;
            bool isOpen = DBService.GetConnection();
            using (LoginDataDL DLayer = new LoginDataDL())
            {
                // Returns true only when no existing login was found and LoginSet then succeeded.
                // For example, GetLogin false and LoginSet true give true, while GetLogin true
                // gives false without calling LoginSet.
                loginFlag = DLayer.GetLogin();
                if (loginFlag == false)
                {
                    loginFlag = DLayer.LoginSet();
                }
                else
                {
                    loginFlag = false;
                }
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return loginFlag;
        }

        /// <summary>
        ///　ログインチェック
        /// </summary>
        public static bool LoginChk()
        {
            // Returns true without reading any state.
            return true;
        }

        /// <summary>
        /// ログイン処理
        /// </summary>
        /// <returns>True　ログイン中、False　ログインなし</returns>
        public static bool LoginSet()
        {
            bool loginFlag = false;
            using (LoginDataDL DLayer = new LoginDataDL())
            {
                // This method neither acquires nor releases a DBService connection around the
                // data-layer call.
                loginFlag = DLayer.LoginSet();

            }
            return loginFlag;
        }

        /// <summary>
        /// ログアウト処理
        /// </summary>
        /// <returns>True　ログイン中、False　ログインなし、Error</returns>
        public static bool LogOutSet()
        {
            bool loginFlag = false;
            using (LoginDataDL DLayer = new LoginDataDL())
            {
                // Returns the data layer's LogoutSet flag; as with LoginSet, no connection
                // handling happens here.
                loginFlag = DLayer.LogoutSet();
            }
            return loginFlag;
        }
    }
}
