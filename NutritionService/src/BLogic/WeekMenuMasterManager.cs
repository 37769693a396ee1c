/*
 * Manages week menu groups: master rows through WeekMenuMasterDL, and their day lists through
 * WeekMenuDataDL. The read methods and Insert each wrap a single data-layer call. Update and Save
 * run two steps under one DBService connection. Update finds an existing group by name and date,
 * deletes its day rows, and inserts DayIdList again. Save inserts a new master row, then inserts
 * the day rows under the ID that insert returns. Both return the group ID on success and -1 on
 * failure, and both release the connection only when GetConnection returned true.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class WeekMenuMasterManager
    {

        #region Select

        /// <summary>
        /// IDから週献立情報を取得
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static WeekMenuMaster GetItem(string pGroupCode, int Id)
        {
            WeekMenuMaster info = null;

            bool ret = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                info = DL.GetItem(pGroupCode, Id);
            }
            if (ret) DBService.DisposeConnection();

            return info;
        }


        /// <summary>
        /// 名称と日付からグループ数を取得
        /// </summary>
        /// <param name="GroupName">名称</param>
        /// <param name="AddDate">日付</param>
        /// <returns></returns>
        public static int GetCountWeekGroup(string pGroupCode, string GroupName, DateTime AddDate)
        {
            int ret = 0;

            bool retBool = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                // The count of groups matching this name and date comes straight from the data
                // layer.
                ret = DL.GetCountWeekGroup(pGroupCode, GroupName, AddDate);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }


        /// <summary>
        /// 週献立情報を取得。名称が与えられない場合は全て取得
        /// </summary>
        /// <param name="rDate1">開始日付</param>
        /// <param name="rDate2">終了日付</param>
        /// <param name="MenuName">名称</param>
        /// <returns></returns>
        public static List<WeekMenuMaster> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, string MenuName)
        {
            List<WeekMenuMaster> Infos = new List<WeekMenuMaster>();

            bool retBool = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                Infos = DL.GetListDetail(pGroupCode, rDate1, rDate2, MenuName);
            }
            if (retBool) DBService.DisposeConnection();

            return Infos;
        }

        /// <summary>
        /// 週献立情報の最大IDを取得
        /// </summary>
        /// <param name="pGroupCode">給食グループ</param>
        /// <returns></returns>
        public static int GetMaxId(string pGroupCode)
        {
            // maxid starts at 0 and is overwritten by DL.GetMaxId.
            int maxid = 0;
            bool ret = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                maxid = DL.GetMaxId(pGroupCode);
            }
            if (ret) DBService.DisposeConnection();

            return maxid;
        }

        #endregion


        /// <summary>
        /// 週献立情報の更新
        /// </summary>
        /// <returns></returns>
        public static int Update(string pGroupCode, string name, DateTime AddDate, List<int> DayIdList)
        {
            // Id starts at -1 and retBool2 at false, so any path that does not finish both the
            // delete and the insert returns -1.
            int Id = -1;
            bool retBool2 = false;

            bool ret = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                // GetWeekGroup looks up the existing group's ID for this name and date; this
                // method treats a value of 0 or less as not found.
                Id = DL.GetWeekGroup(pGroupCode, name, AddDate);

            }

            // Example: if GetWeekGroup returns 7, the day rows for 7 are deleted, DayIdList is
            // inserted under 7, and 7 is returned if the insert succeeds. If it returns 0, the
            // method returns -1 without touching any day rows.
            if (Id > 0)
            {
                using (WeekMenuDataDL DL = new WeekMenuDataDL())
                {
                    // The new list is inserted only when the delete succeeded; a failed delete
                    // leaves retBool2 false, so nothing is inserted and the result is -1.
                    if (DL.Delete(pGroupCode, Id) == true)
                    {
                        retBool2 = DL.Insert(pGroupCode, Id, DayIdList);
                    }
                }
            }
            else
            {
                // This early return skips the DisposeConnection call below, so a connection this
                // call opened is closed here first.
                if (ret) DBService.DisposeConnection();
                return -1;
            }

            // Here a failed delete or a failed insert turns the found ID into -1.
            if (retBool2 == false)
                Id = -1;

            if (ret) DBService.DisposeConnection();

            return Id;
        }

        #region Insert

        /// <summary>
        /// 週献立情報の登録
        /// </summary>
        /// <param name="WeekMenu"></param>
        /// <returns></returns>
        public static int Insert(string pGroupCode, WeekMenuMaster WeekMenu)
        {
            int ret = 0;

            bool retBool = DBService.GetConnection();
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                // Save uses this same DL.Insert result as the new group's ID and treats any value
                // above 0 as success.
                ret = DL.Insert(pGroupCode, WeekMenu);
            }
            if (retBool) DBService.DisposeConnection();

            return ret;
        }

        /// <summary>
        /// 週献立情報登録
        /// </summary>
        /// <param name="WeekMenu"></param>
        /// <param name="DayIdList"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, WeekMenuMaster WeekMenu, List<int> DayIdList)
        {
            bool ret = DBService.GetConnection();

            int Id;

            //週献立情報
            bool BoolWeek = false;
            using (WeekMenuMasterDL DL = new WeekMenuMasterDL())
            {
                // The master row must be inserted first, because its returned ID is the key under
                // which the day rows are stored.
                Id = DL.Insert(pGroupCode, WeekMenu);
            }

            // Example: if Insert returns 12, the day rows go in under 12 and 12 is returned when
            // that succeeds. A return of 0 skips the day insert, BoolWeek stays false, and the
            // result is -1.
            if (Id > 0)
            {
                //週献立データ
                using (WeekMenuDataDL DL = new WeekMenuDataDL())
                {
                    BoolWeek = DL.Insert(pGroupCode, Id, DayIdList);
                }
            }

            // The connection is released before the result is chosen, so both the success path and
            // the failure path close a connection this call opened.
            if (ret) DBService.DisposeConnection();

            if (BoolWeek) return Id;
            else return -1;
        }

        #endregion
    }
}
