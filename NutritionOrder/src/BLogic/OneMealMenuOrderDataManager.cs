/*
 * Sits between the day and item levels of the menu order tree. ConvMenuData converts a meal master
 * and each of its items via OneItemMenuOrderDataManager. Save stores a meal and then each item
 * under the meal id that the store returned. The class also passes order, temporary-menu deletion
 * and dating calls to OneMealMenuOrderDataDL. Each method takes the DBService connection and
 * disposes it only when GetConnection returned true, so calls from OneDayMenuOrderDataManager nest
 * their own GetConnection and dispose pair inside the caller's.
 */
using System;
using System.Collections.Generic;
using NutritionOrder.DLayer;
using NutritionOrder.BObject;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// OneMealMenuDataのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OneMealMenuOrderDataManager
    {
        public static OneMealMenuOrderData ConvMenuData(string pGroupCode, OneMealMenuMaster prMealMenuData)
        {
            OneMealMenuOrderData MealMenu = new OneMealMenuOrderData();

            bool iRet = DBService.GetConnection();

            if (prMealMenuData != null)
            {
                // The meal takes its id from MealMenuMasterID. 一日献立ID -1 and 朝昼夕間区分 0 are
                // placeholders that OneDayMenuOrderDataManager.ConvMenuData overwrites when
                // converting a whole day.
                MealMenu.一食献立ID = prMealMenuData.MealMenuMasterID;
                MealMenu.年月日 = prMealMenuData.MenuDate;
                MealMenu.食種名 = FoodKindMasterManager.GetItem(pGroupCode, prMealMenuData.FoodKindCode).FoodKindName;
                MealMenu.一食献立名 = prMealMenuData.MenuName;
                MealMenu.廃棄率 = prMealMenuData.ScrappageFlag == 1 ? "有" : "無";
                MealMenu.献立選択 = true; ;
                MealMenu.発注済 = false;
                MealMenu.削除選択 = false;
                MealMenu.食数 = 0;
                MealMenu.食数予備 = 0;
                MealMenu.発注日 = DateTime.Today;
                MealMenu.一日献立ID = -1;
                MealMenu.朝昼夕間区分 = 0;
                MealMenu.インポート = false;

                MealMenu.一品献立 = new List<OneItemMenuOrderData>();
                if (prMealMenuData.ObjOneItemMenuData != null && prMealMenuData.ObjOneItemMenuData.Count > 0)
                {
                    // 一品献立献立データを取得
                    for (int i = 0; i < prMealMenuData.ObjOneItemMenuData.Count; i++)
                    {
                        OneItemMenuOrderData ItemMenu = new OneItemMenuOrderData();
                        // Items are looked up by OneItemMenuMasterID alone, without the group
                        // code, and each converted item is linked to this meal through the
                        // master-based 一食献立ID.
                        OneItemMenuMaster objOneItemMenuMaster = OneItemMenuMasterManager.GetItem(prMealMenuData.ObjOneItemMenuData[i].OneItemMenuMasterID, true);
                        ItemMenu = OneItemMenuOrderDataManager.ConvMenuData(pGroupCode, objOneItemMenuMaster);
                        ItemMenu.一食献立ID = MealMenu.一食献立ID;
                        MealMenu.一品献立.Add(ItemMenu);
                    }
                }
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return MealMenu;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public static int Save(string pGroupCode, int MenuKbn, OneMealMenuOrderData prMealMenuData)
        {
            // This starting value is replaced by the id from objDL.Save before any item uses it.
            int iRes = prMealMenuData.一食献立ID;
            bool iRet = DBService.GetConnection();

            using (OneMealMenuOrderDataDL objDL = new OneMealMenuOrderDataDL())
            {
                iRes = objDL.Save(pGroupCode, prMealMenuData);
            }
            // A null item list is skipped, so only the meal is saved and its id returned.
            // Otherwise each item is relinked to that id, given 一品献立ID -1 and saved with the same
            // MenuKbn. The first save returning zero or less makes the call return -1, and the
            // remaining items are left unsaved.
            if (prMealMenuData.一品献立 != null)
            {
                foreach (OneItemMenuOrderData buf in prMealMenuData.一品献立)
                {
                    buf.一食献立ID = iRes;
                    buf.一品献立ID = -1;
                    if (OneItemMenuOrderDataManager.Save(pGroupCode, MenuKbn, buf) <= 0)
                    {
                        if (iRet)
                        {
                            DBService.DisposeConnection();
                        }
                        return -1;
                    }
                }
            }
            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// Order, DeleteTempMenu and SetDate pass their arguments straight to the same-named
        /// OneMealMenuOrderDataDL method and return its bool result.
        /// </summary>
        public static bool Order(string pGroupCode, DateTime OrderDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneMealMenuOrderDataDL objDL = new OneMealMenuOrderDataDL())
            {
                iRes = objDL.Order(pGroupCode, OrderDate);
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

            using (OneMealMenuOrderDataDL objDL = new OneMealMenuOrderDataDL())
            {
                iRes = objDL.DeleteTempMenu(pGroupCode);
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

            using (OneMealMenuOrderDataDL objDL = new OneMealMenuOrderDataDL())
            {
                iRes = objDL.SetDate(pGroupCode, rDate);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }
    }
}
