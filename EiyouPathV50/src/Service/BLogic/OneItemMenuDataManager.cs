/*
 * Static entry points for one-item menu records. Each method creates a data-layer object, makes
 * one call on it, and disposes it when the using block ends, passing the result or exception back
 * unchanged. Most calls go to OneItemMenuDataDL; the list overload taking only a mealMenuMasterID
 * and the name search use OneItemMenuMasterDL instead. No state is kept between calls, so methods
 * can be called in any order. Writes and reads made through OneItemMenuDataDL all run on the
 * connection and transaction held by DBService.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.DLayer;
using EiyouPathV50.Service.BObject;

namespace EiyouPathV50.Service.BLogic
{
    /// <summary>
    /// 1品メニューデータ一覧取得・データ操作・ロジック制御
    /// </summary>
    public class OneItemMenuDataManager
    {

        /// <summary>
        /// 1品メニューデータマスター取得
        /// </summary>
        /// <param name="oneItemMenuDataId"></param>
        /// <returns></returns>
        public static OneItemMenuData GetItem(int oneItemMenuDataId)
        {
            // Returns null when no OneItemMenuData row has this ItemMenuID, because the data layer
            // only builds a record when its reader yields a row.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetItem(oneItemMenuDataId);
            }
        }

        /// <summary>
        /// 1品メニューデータマスター取得
        /// </summary>
        /// <returns></returns>
        public static System.Collections.Generic.List<OneItemMenuData> GetList()
        {
            // Returns null rather than an empty list when the OneItemMenuData table has no rows.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetList();
            }
        }


        /// <summary>
        /// 食材からアレルギー情報を探す
        /// </summary>
        /// <param name="ItemMenuId">メニューID</param>
        /// <returns>アレルギー情報</returns>
        public static System.Collections.Generic.List<OneItemMenuAllergy> GetAllergyItem(int ItemMenuId)
        {
            // The ID is matched against OneItemMenuMaterialMaster.OneItemMenuMasterID, so a
            // one-item menu master ID is expected here. The result is never null, and one
            // ingredient appears once per allergy row joined to it.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetAllergyItem(ItemMenuId);
            }
        }

        /// <summary>
        /// 1食メニューID取得
        /// </summary>
        /// <param name="oneMealMenuMaster"></param>
        /// <returns></returns>
        public static List<OneItemMenuData> GetList(OneMealMenuMaster oneMealMenuMaster)
        {
            // Reads MealMenuMasterID from the argument, so a null master throws before any query
            // runs. Each returned row also has its OneItemMenuMasterItem filled.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetList(oneMealMenuMaster.MealMenuMasterID);
            }
        }

        /// <summary>
        /// 1品メニュID一覧取得
        /// </summary>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public static List<OneItemMenuMaster> GetList(int mealMenuMasterID)
        {
            // Differs from GetList(int, int) only by arity. It goes to OneItemMenuMasterDL and
            // returns master rows, not OneItemMenuData rows.
            using (OneItemMenuMasterDL wDL = new OneItemMenuMasterDL())
            {
                return wDL.GetList(mealMenuMasterID);
            }
        }

        /// <summary>
        /// 1品メニュ検索
        /// </summary>
        /// <param name="menuName"></param>
        /// <param name="itemDate"></param>
        /// <param name="ItemMenuID"></param>
        /// <param name="OneItemMenuMasterID"></param>
        /// <returns></returns>
        public static int GetItemMenuName(string menuName ,DateTime itemDate, ref int ItemMenuID,ref int OneItemMenuMasterID)
        {
            // Returns how many displayed rows match the name and creation date. The ref values end
            // holding the last match in ItemMenuID order, and are untouched when the count is 0.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetItemMenuName(menuName,itemDate,ref ItemMenuID,ref OneItemMenuMasterID);
            }
        }


        /// <summary>
        /// 1品メニューデータ追加
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public static int DataInsert(OneItemMenuData oneItemMenuData)
        {
            // Calls the data layer's Save(OneItemMenuData), not its DataInsert. A dish already
            // placed in the same meal under another ItemMenuID therefore gives -1, and an existing
            // ItemMenuID is updated rather than inserted.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.Save(oneItemMenuData);
            }
        }

        /// <summary>
        /// 1品メニュ最新データ更新
        /// </summary>
        /// <param name="NewId">新ID</param>
        /// <param name="OldId">旧ID</param>
        /// <returns></returns>
        public static int DataUpdate(int NewId,int OldId)
        {
            // Returns how many OneItemMenuData rows were repointed from OldId to NewId; 0 means no
            // row referenced OldId.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.DataUpdate(NewId,OldId);
            }
        }

        /// <summary>
        /// 1品メニュ削除
        /// </summary>
        /// <param name="OldId">旧ID</param>
        /// <returns></returns>
        public static int DataDelete(int OldId)
        {
            // The data layer deletes OneItemMenuMaster rows by OneItemMenuMasterID and turns any
            // exception into 0. A result of 0 therefore means either nothing matched or the
            // command failed.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.DataDelete(OldId);
            }
        }

        /// <summary>
        /// 1品メニューデータ保存
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public static int Save(OneItemMenuData oneItemMenuData)
        {
            // Returns -1 for a dish already placed in the same meal, or when the write did not
            // affect exactly one row. Otherwise it returns the ItemMenuID written.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.Save(oneItemMenuData);
            }
        }
        /// <summary>
        /// 1品メニューデータ保存
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <param name="oneMealMasterID"></param>
        /// <returns></returns>
        public static int Save(OneItemMenuData oneItemMenuData,int oneMealMasterID)
        {
            // The existence check and the update are scoped to oneMealMasterID. Unlike the
            // single-argument Save, no duplicate-dish check is made.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.Save(oneItemMenuData,oneMealMasterID);
            }
        }

        /// <summary>
        /// 1品メニューデータ数取得
        /// </summary>
        /// <param name="oneItemMenuMasterID"></param>
        /// <returns></returns>
        public static int GetCountWithItemMenuId(int oneItemMenuMasterID)
        {
            // Counts OneItemMenuData rows that reference this one-item menu master, via a COUNT(*)
            // converted to int.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetCountWithItemMenuId(oneItemMenuMasterID);
            }
        }

        /// <summary>
        /// 1品メニュ検索
        /// </summary>
        /// <param name="OneItemMenuName"></param>
        /// <param name="wMenuDate"></param>
        /// <returns></returns>
        public static int SearchOneItemMenuDataByName(string OneItemMenuName,string wMenuDate)
        {
            // The date arrives as a string and is passed on to OneItemMenuMasterDL unchanged.
            using (OneItemMenuMasterDL wDL = new OneItemMenuMasterDL())
            {
                return wDL.SearchOneItemMenuDataByName(OneItemMenuName,wMenuDate);
            }
        }

        /// <summary>
        /// 朝食・昼食・夕食・補食取得
        /// </summary>
        /// <param name="mealMenuMasterID"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static List<OneItemMenuData> GetList(int mealMenuMasterID,int mode)
        {
            // Runs the same data-layer query as GetList(OneMealMenuMaster): rows are ordered by
            // OrderNo, each has its OneItemMenuMasterItem loaded, and the result is null when the
            // meal has no rows.
            using (OneItemMenuDataDL wDL = new OneItemMenuDataDL())
            {
                return wDL.GetList(mealMenuMasterID);
            }
        }
    }
}
