/*
 * Static facade over OneMealMenuDataDL for one-meal menu records. Each method opens a fresh
 * data-layer object in a using block, passes its arguments on and returns the result. GetItem with
 * getDetailRecords is the only method that combines calls: it reads the meal record, releases the
 * data layer, then asks OneMealMenuMasterManager for the linked master and attaches it. The
 * one-argument GetItem(int) overload delegates to that method with details switched off, so both
 * ID lookups share one path. Nothing is cached, so every call goes to the data layer again.
 */
using System;
using System.Collections.Generic;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.DLayer;
using System.Data;

namespace EiyouPathV50.Service.BLogic
{
    public class OneMealMenuDataManager
    {

        /// <summary>
        /// ブラウザから選択された献立１食分を取得する
        /// </summary>
        /// <param name="oneMealMenuDataId"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(int oneMealMenuDataId)
        {
            // Passing false leaves ObjOneMealMenuMaster as the data layer set it; use the
            // two-argument overload to load the master.
            return GetItem(oneMealMenuDataId, false);
        }

        /// <summary>
        /// ブラウザから選択された献立１食分のアレルギー情報を取得する
        /// </summary>
        /// <param name="DayMenuId"></param>
        /// <returns></returns>
        public static List<OneMealMenuAllergy> GetAllergyItem(int DayMenuId)
        {
            // DayMenuId is passed through as is, and the list returned is whatever the data layer
            // builds.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetAllergyItem(DayMenuId);
            }
        }

        /// <summary>
        /// 献立１食分を取得する
        /// </summary>
        /// <param name="oneMealMenuName"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(String oneMealMenuName)
        {
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetItem(oneMealMenuName);
            }
        }

        /// <summary>
        /// 献立１食分のIDを取得する
        /// </summary>
        /// <param name="menuName"></param>
        /// <returns></returns>
        public static int GetItemMenuName(string menuName, DateTime itemDate, ref int ItemMenuID, ref int OneItemMenuMasterID)
        {
            // ItemMenuID and OneItemMenuMasterID are passed by reference, so the caller's
            // variables end up holding whatever the data layer writes to them, in addition to the
            // int return value.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetMealMenuName(menuName, itemDate,
                    ref ItemMenuID, ref OneItemMenuMasterID);
            }
        }

        /// <summary>
        /// 献立マスタへ献立１食分を新規登録する
        /// </summary>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public static int DataInsert(OneMealMenuData oneItemMenuData)
        {
            // This calls the same dl.Save as the Save overloads below, so inserts made here and
            // through Save run through identical code.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.Save(oneItemMenuData);
            }
        }

        /// <summary>
        /// 献立マスタの献立１食分を修正する
        /// </summary>
        /// <param name="NewId"></param>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public static int DataUpdate(int NewId, int OldId)
        {
            // Argument order matters: the data layer receives NewId first, then OldId.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.DataUpdate(NewId, OldId);
            }
        }

        /// <summary>
        /// 献立マスタの献立１食分を削除する
        /// </summary>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public static int DataDelete(int OldId)
        {
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.DataDelete(OldId);
            }
        }

        /// <summary>
        /// 日付、献立名、献立分類分の献立
        /// </summary>
        /// <param name="menuName"></param>
        /// <returns></returns>
        public static int GetIdByMenuName(string menuName, string strDate, int kind)
        {
            // The date arrives as a string and is passed on without parsing, so its format must
            // match what the data layer expects.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetIdByMenuName(menuName, strDate, kind);
            }
        }

        #region GetItem
        /// <summary>
        /// 献立１食分を取得する
        /// </summary>
        /// <param name="oneMealMenuDataId"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(int oneMealMenuDataId, bool getDetailRecords)
        {
            OneMealMenuData mealMenuData;
            // The data layer is disposed before the master lookup, so the second query runs only
            // after this object has been released.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                mealMenuData = dl.GetItem(oneMealMenuDataId);
            }

            // A null from the data layer skips the master lookup and is returned unchanged.
            if (mealMenuData != null)
            {
                if (getDetailRecords)
                {
                    // getDetailRecords is passed on, so the master manager can load its own detail
                    // rows too; when the flag is false this line is not reached.
                    mealMenuData.ObjOneMealMenuMaster = OneMealMenuMasterManager.GetItem(mealMenuData.MealMenuMasterID, getDetailRecords);
                }
            }

            return mealMenuData;
        }

        #endregion

        /// <summary>
        /// テーブル単位で指定１食献立データ取得（ご指定分）
        /// </summary>
        /// <returns></returns>
        public static DataTable GetTable(string dateFrom, string dateTo, int foodKindCode, string menuName)
        {
            // Returns a DataTable rather than typed objects; the date bounds are strings and are
            // not parsed here.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetTable(dateFrom, dateTo, foodKindCode, menuName);
            }
        }


        /// <summary>
        /// 指定１食献立データ一覧取得（ID順）
        /// </summary>
        /// <returns></returns>
        public static List<OneMealMenuData> GetList()
        {
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetList();
            }
        }

        #region GetList
        /// <summary>
        /// 指定１食献立データ一覧取得（ご指定分）
        /// </summary>
        /// <returns></returns>
        public static List<OneMealMenuData> GetList(OneDayMenuData oneDayMenuData)
        {
            // oneDayMenuData is dereferenced inside the using block, so a null argument throws
            // NullReferenceException after the data layer is created, and the using block still
            // disposes it.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.GetList(oneDayMenuData.OneDayMenuID);
            }
        }
        #endregion

        /// <summary>
        /// 指定１食献立データへ登録
        /// </summary>
        /// <returns></returns>
        #region Save
        public static int Save(OneMealMenuData oneMealMenuData)
        {
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.Save(oneMealMenuData);
            }
        }
        #endregion

        /// <summary>
        /// 指定１食献立データへ登録（微調整データ登録で使用）
        /// </summary>
        /// <returns></returns>
        public static int Save(OneMealMenuData oneMealMenuData, int dayMenu)
        {
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.Save(oneMealMenuData);
            }
        }


        /// <summary>
        /// 指定日食単位献立データ検索
        /// </summary>
        /// <returns></returns>
        public static int SearchOneMealMenuData(int OneDayMenuID, int TimeZoneID, int mealMenuMasterID)
        {
            // The three IDs are passed on in this order, and the int returned is whatever
            // SearchOneMealMenuData yields.
            using (OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.SearchOneMealMenuData(OneDayMenuID,TimeZoneID, mealMenuMasterID);
            }
        }


        /// <summary>
        /// 指定日食単位献立データ検索
        /// </summary>
        /// <returns></returns>
        public static int SearchOneMealMenuDataWithMealMenuMasterID(int mealMenuMasterID)
        {
            // Searches by the meal-menu master ID alone, without the day and time-zone IDs that
            // the previous method also takes.
            using(OneMealMenuDataDL dl = new OneMealMenuDataDL())
            {
                return dl.SearchOneMealMenuDataWithMealMenuMasterID(mealMenuMasterID);
            }
        }


    }
}
