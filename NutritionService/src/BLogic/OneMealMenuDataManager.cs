/*
 * Serves one-meal menu data through a connection bracket. Each method takes the flag from
 * DBService.GetConnection, runs one OneMealMenuDataDL call inside a using block, and calls
 * DBService.DisposeConnection only when that flag was true. Most methods forward their arguments
 * and return the data layer's result as it is. GetFoodChk does no database work and instead
 * matches allergy rows against a food list in memory. The three-argument GetItem can also load the
 * related meal menu master through OneMealMenuMasterManager before its connection is released, and
 * the two-argument GetItem calls it with detail loading turned off.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    /// <summary>
    /// OneMealMenuData manager
    /// </summary>
    public class OneMealMenuDataManager
    {
        /// <summary>
        /// 給与表一覧帳用の食材リストを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<FoodKbnReportData> GetReportItems(string pGroupCode, int oneMealMenuID)
        {
            // This fetches the report food rows for oneMealMenuID, and the data layer's list
            // replaces this empty one.
            List<FoodKbnReportData> collection = new List<FoodKbnReportData>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                collection = oD.GetReportItems(pGroupCode, oneMealMenuID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        /// <summary>
        /// Get data item by meal menu data Id
        /// </summary>
        /// <param name="oneMealMenuDataId"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(string pGroupCode, int oneMealMenuDataId)
        {

            // This delegates to the three-argument overload with getDetailRecords set to false, so
            // the master lookup in that overload is skipped.
            return GetItem(pGroupCode, oneMealMenuDataId, false);
        }

        /// <summary>
        /// GET WEEK MENU VIEW
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="DayMenuId"></param>
        /// <returns></returns>
        public static List<OneMealWeekMenu> GetWeekItem(string pGroupCode, WeepPrintId DayMenuId)
        {
            List<OneMealWeekMenu> collection = new List<OneMealWeekMenu>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // The WeepPrintId value is passed whole to the data layer, which returns the week
                // rows for it.
                collection = oD.GetWeekItem(pGroupCode, DayMenuId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        /// <summary>
        /// foodList Get
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MealMenuId"></param>
        /// <returns></returns>
        public static List<MealWeekMenuFood> GetFoodList(string pGroupCode, int MealMenuId) {
            List<MealWeekMenuFood> collection = new List<MealWeekMenuFood>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This returns MealWeekMenuFood rows, which is the same type GetFoodChk takes as
                // foodList.
                collection = oD.GetFoodList(pGroupCode, MealMenuId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        /// <summary>
        /// Check KobetuList against foodList.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="KobetuList"></param>
        /// <param name="foodList"></param>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public static bool GetFoodChk(string pGroupCode, List<KobetuAllergyData> KobetuList, List<MealWeekMenuFood> foodList, int MenuId)
        {
            // False is returned when either list is empty or when no pair matches. A null list
            // makes foreach throw NullReferenceException.
            bool result = false;

            // check Personal information.
            foreach (KobetuAllergyData objKobetuAllergy in KobetuList)
            {
                // Every allergy row is compared with every food, so the work grows with the
                // product of the two list sizes.
                foreach (MealWeekMenuFood food in foodList)
                {
                    // A match needs both the same menu and the same food. For example, with MenuId
                    // 5, a food with ItemMenuId 5 and FoodId 12 matches an allergy row with FoodID
                    // 12, while the same food under ItemMenuId 6 does not.
                    if (food.ItemMenuId == MenuId && food.FoodId == objKobetuAllergy.FoodID)
                    {
                        // The method returns at the first match, and the remaining pairs are not
                        // examined.
                        return true;
                    }
                }
            
            }
            return result;
        }

        /// <summary>
        /// Get data by DayMenuId.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="DayMenuId"></param>
        /// <returns></returns>
        public static List<OneMealMenuAllergy> GetAllergyItem(string pGroupCode, int DayMenuId)
        {
            List<OneMealMenuAllergy> collection = new List<OneMealMenuAllergy>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // DayMenuId selects the allergy rows, and the list comes back as the data layer
                // builds it.
                collection = oD.GetAllergyItem(pGroupCode, DayMenuId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;

        }

        /// <summary>
        /// Get data item by OneMealMenuName。
        /// </summary>
        /// <param name="oneMealMenuName"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(string pGroupCode, string oneMealMenuName)
        {
            // Here the connection is requested before the result variable is declared, and that
            // order makes no difference to the outcome.
            bool hasConnection = DBService.GetConnection();
            OneMealMenuData oneMealMenuData = null;
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This looks the record up by menu name rather than by id.
                oneMealMenuData = oD.GetItem(pGroupCode, oneMealMenuName);
            }

            if(hasConnection)
            {
                DBService.DisposeConnection();
            }

            return oneMealMenuData;
        }

        /// <summary>
        /// Get data by menu name and item date.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="menuName"></param>
        /// <param name="itemDate"></param>
        /// <param name="ItemMenuID"></param>
        /// <param name="OneItemMenuMasterID"></param>
        /// <returns></returns>
        public static int GetItemMenuName(string pGroupCode, string menuName, DateTime itemDate, ref int ItemMenuID, ref int OneItemMenuMasterID )
        {
            bool hasConnection = DBService.GetConnection();
            int result = 0;
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // Both ref arguments go straight through to GetMealMenuName. Any values it assigns
                // to ItemMenuID and OneItemMenuMasterID are therefore visible to this method's
                // caller after it returns, alongside the integer result.
                result = oD.GetMealMenuName(pGroupCode,menuName, itemDate, ref ItemMenuID,ref OneItemMenuMasterID);
            }

            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary> 
        /// Insert an oneMealMenuData. 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneItemMenuData"></param>
        /// <returns></returns>
        public static int DataInsert(string pGroupCode, OneMealMenuData oneItemMenuData)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This inserts through the data layer's Save, which is the same call used by Save
                // and SaveCSVMealData.
                result = oD.Save(pGroupCode, oneItemMenuData);
            }

            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Update an oneDayMenuData, when save
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="NewId"></param>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public static int DataUpdate(string pGroupCode, int NewId, int OldId)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // Both ids reach DataUpdate in NewId, OldId order, so callers must pass them in
                // that order to match the data layer's parameters.
                result = oD.DataUpdate(pGroupCode, NewId, OldId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Delete an oneMealMenuData. 
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public static int DataDelete(string pGroupCode, int OldId)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // OldId identifies the record to delete, and the integer result is returned
                // unchanged.
                result = oD.DataDelete(pGroupCode, OldId);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Search OneMealMenuData ID By Menu Name and itemDate.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="menuName"></param>
        /// <param name="strDate"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static int GetIdByMenuName(string pGroupCode, string menuName, string strDate, int kind)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // strDate stays a string here, unlike the DateTime used by GetItemMenuName, so any
                // interpretation of it is left to the data layer.
                result = oD.GetIdByMenuName(pGroupCode, menuName, strDate, kind);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Get data item by meal menu data Id
        /// </summary>
        /// <param name="oneMealMenuDataId"></param>
        /// <param name="getDetailRecords"></param>
        /// <returns></returns>
        public static OneMealMenuData GetItem(string pGroupCode, int oneMealMenuDataId, bool getDetailRecords)
        {
            // This is declared without a value, because the assignment inside the using block
            // always runs before the null check below, or the method throws.
            OneMealMenuData result;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                result = oD.GetItem(pGroupCode, oneMealMenuDataId);
            }
            // The extra lookup runs only when a record was found and details were requested. A
            // null result is returned as it is, without touching the master.
            if (result != null && getDetailRecords)
            {
                // The nested manager call runs before this method's DisposeConnection, and it
                // passes getDetailRecords on unchanged.
                result.ObjOneMealMenuMaster = OneMealMenuMasterManager.GetItem(pGroupCode, result.MealMenuMasterID, getDetailRecords);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Get by MealMenuDataList
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<OneMealMenuData> GetList(string pGroupCode)
        {
            List<OneMealMenuData> collection = new List<OneMealMenuData>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This returns the data layer's list for the group, with no filtering done here.
                collection = oD.GetList(pGroupCode);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        /// <summary>
        /// Get by MealMenuDataList
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<OneMealMenuData> GetList(string pGroupCode, OneDayMenuData oneDayMenuData)
        {
            List<OneMealMenuData> collection = new List<OneMealMenuData>();

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // Only OneDayMenuID is read from oneDayMenuData. A null argument therefore throws
                // at this point, after GetConnection has run and before DisposeConnection can run.
                collection = oD.GetList(pGroupCode, oneDayMenuData.OneDayMenuID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return collection;
        }

        /// <summary>
        /// OneMealMenuDataSave
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuData"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, OneMealMenuData oneMealMenuData)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // The data layer's Save result is returned unchanged.
                result = oD.Save(pGroupCode, oneMealMenuData);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// OneMealMenuDataSave
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuData"></param>
        /// <param name="dayMenu"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, OneMealMenuData oneMealMenuData, int dayMenu)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This forwards only the group code and the record, which is the same call the
                // two-argument Save makes.
                result = oD.Save(pGroupCode, oneMealMenuData);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }


        /// <summary>
        /// OneMealMenuDataSave
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuData"></param>
        /// <returns></returns>
        public static int SaveCSVMealData(string pGroupCode, OneMealMenuData oneMealMenuData)
        {

            bool hasConnection = DBService.GetConnection();
            // This is declared without a value, because the assignment in the using block always
            // runs, or the method throws before it reaches the return.
            int result;
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This uses the same data layer Save call as DataInsert and Save.
                result = oD.Save(pGroupCode, oneMealMenuData);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Search OneMealMenuData ID by kind.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="OneDayMenuID"></param>
        /// <param name="TimeZoneID"></param>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public static int SearchOneMealMenuData(string pGroupCode, int OneDayMenuID, int TimeZoneID, int mealMenuMasterID)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // The day menu, time zone and meal menu master ids are all passed through, and the
                // integer the data layer finds is returned.
                result = oD.SearchOneMealMenuData(pGroupCode, OneDayMenuID, TimeZoneID, mealMenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }

        /// <summary>
        /// Search OneMealMenuData ID by kind.
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public static int SearchOneMealMenuDataWithMealMenuMasterID(string pGroupCode, int mealMenuMasterID)
        {
            int result = 0;

            bool hasConnection = DBService.GetConnection();
            using (OneMealMenuDataDL oD = new OneMealMenuDataDL())
            {
                // This searches on the meal menu master id alone, without a day menu or time zone.
                result = oD.SearchOneMealMenuDataWithMealMenuMasterID(pGroupCode, mealMenuMasterID);
            }
            if (hasConnection)
            {
                DBService.DisposeConnection();
            }

            return result;
        }
    }
}
