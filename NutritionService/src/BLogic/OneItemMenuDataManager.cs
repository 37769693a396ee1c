/*
 * Provides static entry points for reading and writing one-item menu data, each passing its
 * arguments to a data-layer object (OneItemMenuDataDL, or OneItemMenuMasterDL for the master list
 * and the name search) and handing back that object's result unchanged. Every method except
 * GetFoodChk follows the same order: ask DBService for a connection, run one data-layer call
 * inside a using block, then call DisposeConnection only when GetConnection returned true.
 * GetFoodChk works only on the lists it is given and never touches the database. An exception from
 * a data-layer call passes straight to the caller, so the disposal step only runs after a normal
 * return.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;


namespace NutritionService.BLogic
{
    public class OneItemMenuDataManager
    {
        /// <summary>
        /// ワンアイテムメニューデータ数の取得
        /// </summary>
        public static int GetCountByMenuData(string pGroupCode, int ItemId)
        {
            int intRet = 0;

            // Only a true result from GetConnection leads to DisposeConnection at the end. When it
            // returns false, this method ends without touching the connection.
            bool ChkConFlg = DBService.GetConnection();

            // The using block disposes the data-layer object before the connection step below, so
            // the object is already gone by the time DisposeConnection runs.
            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // The count is the data layer's answer for this group code and item id, returned
                // without change.
                intRet = ObjOneItemMenuDataDL.GetCountByMenuData(pGroupCode, ItemId);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        /// 給食種別リストの取得
        /// </summary>
        public static List<FoodKbnReportData> GetReportItems(string pGroupCode, int oneItemMenuID)
        {
            List<FoodKbnReportData> objFoodKbnReportData = new List<FoodKbnReportData>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                 // Only oneItemMenuID goes to the data layer. The group code plays no part in
                 // which rows come back.
                 objFoodKbnReportData = ObjOneItemMenuDataDL.GetReportItems(oneItemMenuID);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }
            return objFoodKbnReportData;
        }

        /// <summary>
        /// ワンアイテムメニューデータレコード1件を取得
        /// </summary>
        public static OneItemMenuData GetItem(string pGroupCode, Int32 oneItemMenuDataId)
        {
            OneItemMenuData OneMealOneItemDataObject = null;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // Whatever GetItem returns, including null when nothing matches, is what the
                // caller receives.
                OneMealOneItemDataObject = ObjOneItemMenuDataDL.GetItem(oneItemMenuDataId);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneMealOneItemDataObject;
        }

        /// <summary>
        /// 献立実施献立設定確認 アレルギーチェック
        /// </summary>
        public static bool GetFoodChk(string pGroupCode, List<KobetuAllergyData> KobetuList,
                                   List<ItemWeekMenuFood> foodList, int MenuId)
        {
            // Returns true at the first allergy entry and food row where the row belongs to MenuId
            // and its FoodId equals the entry's FoodID. Example: KobetuList FoodIDs {5, 9},
            // foodList rows (menu 3, food 9) and (menu 4, food 5), MenuId 3. The pass for 5 finds
            // no menu-3 row with food 5, then the pass for 9 matches and returns true. The menu-4
            // row is never a match.
            foreach (KobetuAllergyData objDataList in KobetuList)
            {
                foreach (ItemWeekMenuFood fData in foodList)
                {
                    if (fData.ItemMenuId == MenuId)
                    {
                        if (fData.FoodId == objDataList.FoodID)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when no pair matched, which includes the case where either list is empty.
            return false;
        }

        /// <summary>
        /// ワンアイテムメニュー食物アレルギー項目リストの取得
        /// </summary>
        public static List<OneItemMenuAllergy> GetAllergyItem(int ItemMenuId)
        {
            List<OneItemMenuAllergy> ObjOneItemMenuAllergy = new List<OneItemMenuAllergy>();

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // The allergy list is looked up by ItemMenuId alone, because this method has no
                // group code parameter.
                ObjOneItemMenuAllergy = ObjOneItemMenuDataDL.GetAllergyItem(ItemMenuId);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return ObjOneItemMenuAllergy;
        }


        /// <summary>
        /// ワンアイテムメニューデータリストの取得
        /// </summary>
        public static List<OneItemMenuData> GetList(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
            bool ChkConFlg = DBService.GetConnection();
            var List = new List<OneItemMenuData>();
            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // Only MealMenuMasterID is read from the master object, so oneMealMenuMaster must
                // not be null.
                List = ObjOneItemMenuDataDL.GetList(pGroupCode, oneMealMenuMaster.MealMenuMasterID);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// ワンアイテムメニュー一覧の取得
        /// </summary>
        public static List<OneItemMenuMaster> GetList(string pGroupCode, int mealMenuMasterID)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This overload reads through OneItemMenuMasterDL and returns master records, not
                // the OneItemMenuData rows the other GetList overloads return.
                List = ObjOneItemMenuMasterDL.GetList(pGroupCode, mealMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }


        /// <summary>
        /// アイテム名からIDを取得
        /// </summary>
        public static int GetItemMenuName(string pGroupCode, string menuName, DateTime itemDate, ref int ItemMenuID, ref int OneItemMenuMasterID)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // The data layer writes into ItemMenuID and OneItemMenuMasterID through the ref
                // parameters, so the caller's variables change. The int return is a separate
                // result.
                intRet = ObjOneItemMenuDataDL.GetItemMenuName(menuName, itemDate, ref ItemMenuID, ref OneItemMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        //ワンアイテムレコード新規挿入
        /// </summary>
        public static int DataInsert(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // DataInsert makes the same data-layer call as the two-argument Save below, so
                // both paths store a record the same way.
                intRet = ObjOneItemMenuDataDL.Save(pGroupCode, oneItemMenuData);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }
        /// <summary>
        //ワンアイテムレコード更新
        /// </summary>
        public static int DataUpdate(string pGroupCode, int NewId, int OldId)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // NewId and OldId reach the data layer in this order, so swapping them at the call
                // site changes which record is updated.
                intRet = ObjOneItemMenuDataDL.DataUpdate(pGroupCode, NewId, OldId);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        public static int DataDelete(string pGroupCode, int OldId)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                intRet = ObjOneItemMenuDataDL.DataDelete(pGroupCode, OldId);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        /// ワンアイテムレコード保存
        /// </summary>
        public static int Save(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                intRet = ObjOneItemMenuDataDL.Save(pGroupCode, oneItemMenuData);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        /// ワンアイテムレコードリスト挿入
        /// </summary>
        public static int Save(string pGroupCode, OneItemMenuData oneItemMenuData, int oneMealMasterID)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // This uses the data layer's three-argument Save, which also receives
                // oneMealMasterID.
                intRet = ObjOneItemMenuDataDL.Save(pGroupCode, oneItemMenuData, oneMealMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }
        /// <summary>
        /// ワンアイテムレコードCSV保存
        /// </summary>
        public static int SaveItemMenuDataCSV(string pGroupCode, OneItemMenuData oneItemMenuData)
        {
            bool chkConFlg = DBService.GetConnection();

            int intRet = 0;

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // The CSV path uses SaveOneItemCSV rather than Save.
                intRet = ObjOneItemMenuDataDL.SaveOneItemCSV(pGroupCode, oneItemMenuData);
            }
            if (chkConFlg)
            {
                DBService.DisposeConnection();
            }
            return intRet;
        }

        /// <summary>
        /// ワンアイテム数の取得
        /// </summary>
        public static int GetCountWithItemMenuId(string pGroupCode, int oneItemMenuMasterID)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                intRet = ObjOneItemMenuDataDL.GetCountWithItemMenuId(pGroupCode, oneItemMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }
        /// <summary>
        /// ワンアイテム数の取得
        /// </summary>
        public static int SearchOneItemMenuDataByName(string pGroupCode, string OneItemMenuName,string wMenuDate)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This reads through OneItemMenuMasterDL, and the menu date is passed on as the
                // caller's string without parsing.
                intRet = ObjOneItemMenuMasterDL.SearchOneItemMenuDataByName(pGroupCode, OneItemMenuName, wMenuDate);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }
        /// <summary>
        /// 検索条件で指定したワンアイテム一覧の取得
        /// </summary>
        public static List<OneItemMenuData> GetList(string pGroupCode, int mealMenuMasterID, int mode)
        {
            bool ChkConFlg = DBService.GetConnection();
            var List = new List<OneItemMenuData>();
            using (OneItemMenuDataDL ObjOneItemMenuDataDL = new OneItemMenuDataDL())
            {
                // This is the same data-layer query as GetList(string, OneMealMenuMaster), but it
                // takes the master id directly instead of reading it from an object.
                List = ObjOneItemMenuDataDL.GetList(pGroupCode, mealMenuMasterID);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }
    }
}
