/*
 * Looks up user data by user id, and passes the group-database and individual-database flags to
 * OlCustomerInfoDL. Each method runs its data-layer call inside a DBService connection that is
 * released only when GetConnection returned true.
 */
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.DLayer;


namespace NutritionService.BLogic
{
    public class OlCustomerInfoManager
    {
         #region 指定標準ｺﾞﾙｰﾌﾟﾏｽﾀ
        /// <summary>
        /// 指定標準ｺﾞﾙｰﾌﾟﾏｽﾀ
        /// </summary>
        /// <param name="UserId">ﾕｰｻﾞｰID</param>
        /// <returns></returns>
        public static UserData GetUserDataInfo(string UserId)
        {
            UserData OlCustomerInfo = null;
            bool isOpen = DBService.GetConnection();
            using (OlCustomerInfoDL DLayer = new OlCustomerInfoDL())
            {
                // The null initializer is replaced by the data layer's result for this user id.
                OlCustomerInfo = DLayer.GetUserDataInfo(UserId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return OlCustomerInfo;
        }
        #endregion

        #region ｸﾞﾙｰﾌﾟDB切り替え
        /// <summary>
        /// ｸﾞﾙｰﾌﾟDB切り替え
        /// </summary>
        /// <param name="dbset">グループDBか判定</param>
        /// <returns>True　　設定、False　設定なし</returns>     
        public static bool SetGroupDbSet(bool dbset)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (OlCustomerInfoDL DLayer = new OlCustomerInfoDL())
            {
                // The flag is sent over a DBService connection acquired just above, and the data
                // layer's result is returned unchanged.
                flgSet = DLayer.SetGroupDbSet(dbset);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion

        #region 個別DB切り替え
        /// <summary>
        /// 個別DB切り替え
        /// </summary>
        /// <param name="OrgCode">個別ｺｰﾄﾞ</param>
        /// <param name="dbset">個別DBか判定</param>
        /// <returns>True　　設定、False　設定なし</returns>     
        public static bool SetOrgDbSet(string OrgCode, bool dbset)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (OlCustomerInfoDL DLayer = new OlCustomerInfoDL())
            {
                // The individual code and the flag travel together in one data-layer call, and its
                // result is returned unchanged.
                flgSet = DLayer.SetOrgDbSet(OrgCode, dbset);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        #endregion
    }
}
