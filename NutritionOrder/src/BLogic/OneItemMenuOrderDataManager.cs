/*
 * Converts item-menu master records into OneItemMenuOrderData with their food lines, saves an item
 * together with its foods, and passes order, temporary-menu deletion and dating calls to
 * OneItemMenuOrderDataDL. OneMealMenuOrderDataManager calls ConvMenuData for each item of a meal
 * when converting, and calls Save for each item when saving. Save in turn hands each food to
 * MenuFoodDataManager. Every method wraps its work in DBService.GetConnection and disposes the
 * connection only when that call returned true.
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
    /// OneItemMenuDataのDAOをロジック層から利用するためのクラス
    /// </summary>
    public class OneItemMenuOrderDataManager
    {
        public static OneItemMenuOrderData ConvMenuData(string pGroupCode, OneItemMenuMaster prItemMenuData)
        {
            OneItemMenuOrderData ItemMenu = new OneItemMenuOrderData();
            bool iRet = DBService.GetConnection();

            if (prItemMenuData != null)
            {
                // scrapFlg comes from the group's own-company data and is passed to every food
                // conversion, while 廃棄率 below reflects the item master's own ScrapFlag, so the two
                // can differ.
                int scrapFlg = OwnCompanyDataManager.GetItem(pGroupCode).ScrappageFlag;

                ItemMenu.一品献立ID = prItemMenuData.OneItemMasterID;
                ItemMenu.年月日 = prItemMenuData.ItemCreationDate;
                ItemMenu.一品献立名 = prItemMenuData.Name;
                ItemMenu.ふりがな = prItemMenuData.Furigana;
                ItemMenu.廃棄率 = prItemMenuData.ScrapFlag == 1 ? "有" : "無";
                // New order items start selected and unordered, with zero counts, today's order
                // date, and 一食献立ID -1 until the caller links them to a meal.
                ItemMenu.献立選択 = true; ;
                ItemMenu.発注済 = false;
                ItemMenu.削除選択 = false;
                ItemMenu.食数 = 0;
                ItemMenu.食数予備 = 0;
                ItemMenu.発注日 = DateTime.Today;
                ItemMenu.一食献立ID = -1;
                ItemMenu.インポート = false;

                ItemMenu.献立食品 = new List<MenuFoodData>();

                if (prItemMenuData.ObjOneItemMenuMeterialMaster != null && prItemMenuData.ObjOneItemMenuMeterialMaster.Count > 0)
                {
                    // _shozai stays 1 and goes unchanged into every
                    // MenuFoodDataManager.ConvMenuData call. Each material entry supplies only its
                    // ID, and the full material master is reloaded with the group code.
                    double _shozai = 1;
                    for (int i = 0; i < prItemMenuData.ObjOneItemMenuMeterialMaster.Count; i++)
                    {
                        MenuFoodData MenuFood = new MenuFoodData();
                        OneItemMenuMeterialMaster objMaterialMaster = OneItemMenuMeterialMasterManager.GetItem(pGroupCode, prItemMenuData.ObjOneItemMenuMeterialMaster[i].OneItemMenuMaterialMasterID);
                        MenuFood = MenuFoodDataManager.ConvMenuData(pGroupCode, objMaterialMaster, _shozai, scrapFlg);
                        ItemMenu.献立食品.Add(MenuFood);
                    }
                }
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return ItemMenu;

        }
        /// <summary>
        /// 保存
        /// </summary>
        public static int Save(string pGroupCode, int MenuKbn, OneItemMenuOrderData prItemMenuData)
        {
            // A null item returns -1 before any connection is taken, which is the same value
            // returned when a food save fails.
            if (prItemMenuData == null)
            {
                return -1;
            }

            bool iRet = DBService.GetConnection();

            int iRes = -1;

            using (OneItemMenuOrderDataDL objDL = new OneItemMenuOrderDataDL())
            {
                iRes = objDL.Save(pGroupCode, prItemMenuData);
            }

            // Each food is relinked to the id from the item save, given 献立食品ID -1, and saved with
            // the caller's MenuKbn. The first food save returning zero or less ends the call with
            // -1, and later foods are not attempted.
            foreach (MenuFoodData buf in prItemMenuData.献立食品)
            {
                buf.一品献立ID = iRes;
                buf.献立食品ID = -1;
                if (MenuFoodDataManager.Save(pGroupCode, MenuKbn, buf) <= 0)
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
        /// Order, DeleteTempMenu and SetDate hand their arguments to the same-named
        /// OneItemMenuOrderDataDL method and return its bool result.
        /// </summary>
        public static bool Order(string pGroupCode, DateTime OrderDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneItemMenuOrderDataDL objDL = new OneItemMenuOrderDataDL())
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

            using (OneItemMenuOrderDataDL objDL = new OneItemMenuOrderDataDL())
            {
                iRes = objDL.DeleteTempMenu(pGroupCode);
            }

            if (iRet)
            {
                DBService.DisposeConnection();
            }
            return iRes;
        }

        /// <summary>
        /// Stamps rDate on the group's undated item menus.
        /// </summary>
        public static bool SetDate(string pGroupCode, DateTime rDate)
        {
            bool iRes;

            bool iRet = DBService.GetConnection();

            using (OneItemMenuOrderDataDL objDL = new OneItemMenuOrderDataDL())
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
