/*
 * Builds and saves one-day menu order data, and passes day-level order, date and cleanup calls to
 * OneDayMenuOrderDataDL. ConvMenuData turns a service-side day menu into an order tree. It
 * converts each meal through OneMealMenuOrderDataManager, which in turn converts that meal's items
 * and their foods. Save walks the same tree downward, saving the day first and then each meal
 * under the id the day save returned. Every method wraps its work between DBService.GetConnection
 * and a DisposeConnection call made only when GetConnection returned true, and nested manager
 * calls repeat that pattern inside the outer one.
 */
using System;
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OneDayMenuDataのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OneDayMenuOrderDataManager
    {
        public static OneDayMenuOrderData ConvMenuData(string pGroupCode, int noOfPersons, NutritionService.BObject.OneDayMenuData prDayMenuData)
        {
            OneDayMenuOrderData DayMenu = new OneDayMenuOrderData();

            bool iRet = DBService.GetConnection();

            // With null prDayMenuData, the new OneDayMenuOrderData comes back with none of the
            // fields below assigned, including 人数 and the 一食献立 list.
            if (prDayMenuData != null)
            {
                DayMenu.一日献立ID = prDayMenuData.OneDayMenuID;
                DayMenu.年月日 = prDayMenuData.MenuDate;
                DayMenu.食種名 = FoodKindMasterManager.GetItem(pGroupCode, prDayMenuData.FoodKindCode).FoodKindName;
                DayMenu.KindKbn = prDayMenuData.FoodKindCode;
                DayMenu.一日献立名 = prDayMenuData.MenuName;
                // 廃棄率 is display text: "有" only when ScrappageFlag is exactly 1, and "無" for 0 or
                // any other value.
                DayMenu.廃棄率  = prDayMenuData.ScrappageFlag == 1 ? "有" : "無";
                DayMenu.削除選択 = false;
                DayMenu.入力ファイル名 = "";
                DayMenu.出力ファイル名 = "";
                DayMenu.対応 = 0;
                DayMenu.インポート = false;

                DayMenu.一食献立 = new List<OneMealMenuOrderData>();

                // Every day menu built here carries the caller's head count in noOfPersons.
                DayMenu.人数 = noOfPersons;

                if (prDayMenuData.OneMealMenuDataList != null)
                {
                    // 一食献立献立データを取得
                    for (int i = 0; i < prDayMenuData.OneMealMenuDataList.Count; i++)
                    {
                        OneMealMenuOrderData MealMenu = new OneMealMenuOrderData();
                        // Each meal entry is used only for its MealMenuMasterID, and the full
                        // master is reloaded with the group code and converted. The two fields set
                        // after conversion replace the -1 and 0 that
                        // OneMealMenuOrderDataManager.ConvMenuData puts in 一日献立ID and 朝昼夕間区分.
                        OneMealMenuMaster objOneMealMenuMaster = OneMealMenuMasterManager.GetItem(pGroupCode, prDayMenuData.OneMealMenuDataList[i].MealMenuMasterID, true);
                        MealMenu = OneMealMenuOrderDataManager.ConvMenuData(pGroupCode, objOneMealMenuMaster);
                        MealMenu.一日献立ID = prDayMenuData.OneDayMenuID;
                        MealMenu.朝昼夕間区分 = prDayMenuData.OneMealMenuDataList[i].TimeZoneID;

                        // Meals whose conversion yields no item menus are dropped, so three meal
                        // entries with one empty meal give a day menu holding two.
                        if (MealMenu.一品献立 != null && MealMenu.一品献立.Count > 0)
                        {
                            DayMenu.一食献立.Add(MealMenu);
                        }
                    }
                }
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return DayMenu;

        }
        /// <summary>
        /// 保存
        /// </summary>
        public static int Save(string pGroupCode, OneDayMenuOrderData prDayMenuData)
        {

            bool iRet = DBService.GetConnection();

            int iRes = prDayMenuData.一日献立ID;
            using (OneDayMenuOrderDataDL objDL = new OneDayMenuOrderDataDL())
            {
                iRes = objDL.Save(pGroupCode, prDayMenuData);
            }
            // Each meal is relinked to the id returned by the day save, has its own id set to -1,
            // and is saved with MenuKbn 1. The first meal whose save returns zero or less makes
            // the whole call return -1 after releasing the connection, and later meals are not
            // attempted.
            foreach (OneMealMenuOrderData buf in prDayMenuData.一食献立)
            {
                buf.一日献立ID = iRes;
                buf.一食献立ID = -1;
                if (OneMealMenuOrderDataManager.Save(pGroupCode, 1, buf) <= 0)
                {
                    if (iRet)
                    {
                        DBService.DisposeConnection();
                    }
                    return -1;
                }
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// Order, CreateOrderedFoodsData, SetDate and DeleteTempMenu pass their arguments unchanged
        /// to the OneDayMenuOrderDataDL method of the same name and return its bool result.
        /// </summary>
        public static bool Order(string pGroupCode, string kindKbn, DateTime OrderDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayMenuOrderDataDL objDL = new OneDayMenuOrderDataDL())
            {
                iRes = objDL.Order(pGroupCode, kindKbn, OrderDate);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        public static bool CreateOrderedFoodsData(string pGroupCode)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayMenuOrderDataDL objDL = new OneDayMenuOrderDataDL())
            {
                iRes = objDL.CreateOrderedFoodsData(pGroupCode);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        public static bool SetDate(string pGroupCode, DateTime rDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayMenuOrderDataDL objDL = new OneDayMenuOrderDataDL())
            {
                iRes = objDL.SetDate(pGroupCode, rDate);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// テンポラリ献立を削除する
        /// </summary>
        /// <returns>結果</returns>
        public static bool DeleteTempMenu(string pGroupCode)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneDayMenuOrderDataDL objDL = new OneDayMenuOrderDataDL())
            {
                iRes = objDL.DeleteTempMenu(pGroupCode);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
    }
}
