/*
 * Reads, deletes and inserts the day rows of a week menu group through WeekMenuDataDL, each keyed
 * by a group code and a week-group ID. GetList is static, but Delete and Insert are instance
 * methods, so calling them needs a WeekMenuDataManager object. Each method gets a DBService
 * connection, runs one data-layer call inside a using block, and disposes the connection only when
 * GetConnection returned true.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class WeekMenuDataManager
    {

        #region Select

        /// <summary>
        /// IDから配膳情報を取得
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static List<WeekMenuData> GetList(string pGroupCode,int Id)
        {
            List<WeekMenuData> datas = new List<WeekMenuData>();

            bool ret = DBService.GetConnection();
            using (WeekMenuDataDL DL = new WeekMenuDataDL())
            {
                // Id selects one week group, and the list holds that group's day rows as the data
                // layer returns them.
                datas = DL.GetList(pGroupCode,Id);
            }
            if (ret) DBService.DisposeConnection();

            return datas;
        }

        #endregion

        #region Delete

        /// <summary>
        /// 配膳情報を削除
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool Delete(string pGroupCode,int Id)
        {
            bool ret = false;

            bool retBool = DBService.GetConnection();

            using (WeekMenuDataDL DL = new WeekMenuDataDL())
            {
                // WeekMenuMasterManager.Update uses this same DL.Delete directly and inserts the
                // new day list only when it returns true.
                ret = DL.Delete(pGroupCode,Id);
            }

            if (retBool) DBService.DisposeConnection();

            return ret;
        }

        #endregion

        #region Insert
        /// <summary>
        /// 週献立情報の登録
        /// </summary>
        /// <param name="WeekMenuMasterGroupID"></param>
        /// <param name="DayIdList"></param>
        /// <returns></returns>
        public bool Insert(string pGroupCode,int WeekMenuMasterGroupID, List<int> DayIdList)
        {
            bool ret = false;

            bool retBool = DBService.GetConnection();

            using (WeekMenuDataDL DL = new WeekMenuDataDL())
            {
                // DayIdList is passed to the data layer as given, with no check here for null or
                // an empty list.
                ret = DL.Insert(pGroupCode,WeekMenuMasterGroupID, DayIdList);
            }

            if (retBool) DBService.DisposeConnection();

            return ret;

        }
        #endregion

    }
}
