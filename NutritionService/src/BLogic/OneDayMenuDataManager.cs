/*
 * Wraps the OneDayMenuDataDL data layer so that screens can read, count, search, save and delete
 * one-day menus and their allergy, food and report data. Most database methods follow one pattern.
 * They call DBService.GetConnection (the three-argument GetItem calls GetConnectionNonCheck
 * instead), run a data-layer call inside a using block, and call DBService.DisposeConnection only
 * when that connect call returned true. Save and SaveCSVDayData also open a transaction, write the
 * day record, flag its meal rows through OneMealMenuDataDL.Delete, re-save each non-empty meal
 * through the meal master and meal data managers, then commit, or roll back and return -1.
 * GetFoodChk, GetAllergyId, SortByDate and CompareByDate work purely in memory and touch no
 * database.
 */
using System;
using System.Collections.Generic;

using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;

namespace NutritionService.BLogic
{
    /// <summary>
    /// Holds no fields. Every member is static except GetCountByItemMenu and GetCountByMealMenu, so
    /// callers of those two need an instance.
    /// </summary>
    public class OneDayMenuDataManager
    {
        #region SELECT系メソッド
        /// <summary>
        /// 一日献立の日程一覧を取得
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="DayMenuId">一日献立マスタID</param>
        /// <returns>日程一覧</returns>
        public static List<OneDayWeekMenu> GetWeekItem(string pGroupCode, WeepPrintId DayMenuId)
        {
            // This empty list is replaced by whatever oDL.GetWeekItem returns, so the caller gets
            // the data layer's result, null included, rather than this instance.
            List<OneDayWeekMenu> List = new List<OneDayWeekMenu>();

            //DBへ接続
            bool Check = DBService.GetConnection();

            // The using block disposes the data-layer object before the connection flag is
            // checked, so the data-layer object is always released before any disconnect.
            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立の日程一覧を取得
                List = oDL.GetWeekItem(pGroupCode, DayMenuId);
            }

            // Disconnects only when this method's GetConnection call returned true; the flag, not
            // the method, decides who closes the connection.
            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }
            return List;
        }

        /// <summary>
        /// 献立、食材一覧を取得
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="DayMenuId">一日献立マスタID</param>
        /// <returns>献立,食材一覧</returns>
        public static List<DayWeekMenuFood> GetFoodList(string pGroupCode, int DayMenuId)
        {
            // This is overwritten by the data-layer result. Only DayMenuId reaches the query.
            List<DayWeekMenuFood> List = new List<DayWeekMenuFood>();

            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //献立、食材一覧を取得
                List = oDL.GetFoodList(DayMenuId);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }
            return List;
        }

        /// <summary>
        /// 献立に個人毎のアレルギーがあったかの情報を取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="KobetuList">個別アレルギーのリスト</param>
        /// <param name="foodList">献立,食材一覧</param>
        /// <param name="MenuId">献立ID</param>
        /// <returns>アレルギー食材有無</returns>
        public static bool GetFoodChk(string GroupCode, List<KobetuAllergyData> KobetuList, List<DayWeekMenuFood> foodList, int MenuId)
        {
            // Nested scan that costs allergy count × food count. It stops at the first hit. An
            // empty KobetuList or foodList falls straight through to false.
            foreach (KobetuAllergyData ka in KobetuList)
            {
                foreach (DayWeekMenuFood food in foodList)
                {
                    // Only foods belonging to the requested menu count. A matching FoodId under
                    // another ItemMenuId is ignored.
                    if (food.ItemMenuId == MenuId)
                    {
                        if (food.FoodId == ka.FoodID)
                        {
                            // Example: with an allergy FoodID of 12 and foodList holding
                            // {ItemMenuId 3, FoodId 12}, MenuId 3 returns true here, while MenuId
                            // 4 skips that row.
                            return true;
                        }
                    }
                }
            }


            // Reached when no allergy food appears in the given menu, including when either list
            // is empty.
            return false;
        }
        /// <summary>
        /// 一日献立のアレルギー一覧を取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="DayMenuId">一日献立マスタID</param>
        /// <returns>一日献立のアレルギー一覧</returns>
        public static List<OneDayMenuAllergy> GetAllergyItem(string GroupCode, int DayMenuId)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();
            // The connection is opened before the list is created. The order does not matter here
            // because nothing touches the database until the using block.
            List<OneDayMenuAllergy> List = new List<OneDayMenuAllergy>();

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立のアレルギー一覧を取得
                List = oDL.GetAllergyItem(DayMenuId);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }
            return List;
        }

        /// <summary>
        /// 一日献立データ取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="oneDayMenuDataId">一日献立ID</param>
        /// <returns>一日献立データ</returns>
        public static OneDayMenuData GetItem(string GroupCode, int oneDayMenuDataId)
        {
            // Delegates with getDetailRecords false, so this overload loads only the master record
            // and not the detail records.
            return GetItem(GroupCode, oneDayMenuDataId, false);
        }

        /// <summary>
        /// 献立名による一日献立データ取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="oneDayMenuName">献立名</param>
        /// <returns>一日献立データ</returns>
        public static OneDayMenuData GetItem(string GroupCode, string oneDayMenuName)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();
            // This empty list is replaced by GetList's result, which opens and checks its own
            // connection inside the connection taken just above.
            List<OneDayMenuData> List = new List<OneDayMenuData>();

            //DBから一日献立リストを取得
            List = OneDayMenuDataManager.GetList(GroupCode);
            // A null result from GetList is treated the same as no match and yields null.
            if (List != null)
            {
                foreach (OneDayMenuData No1 in List)
                {
                    // Uses exact string equality, so case or trailing-space differences do not
                    // match. The first record in GetList order wins when names repeat.
                    if (No1.MenuName == oneDayMenuName)
                    {
                        // The connection is released before the early return, because the shared
                        // disconnect below is skipped on this path.
                        if (Check == true)
                        {
                            //切断
                            DBService.DisposeConnection();
                        }
                        return No1;
                    }
                }
            }
            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }
            // Null means no record carries the given menu name.
            return null;
        }

        /// <summary>
        /// 帳票出力用データを取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="oneDayMenuID">献立ID</param>
        /// <returns></returns>
        public static List<FoodKbnReportData> GetReportItems(string GroupCode, int oneDayMenuID)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            //帳票出力用データ取得
            List<FoodKbnReportData> List = new List<FoodKbnReportData>();

            using (OneDayMenuDataDL ML = new OneDayMenuDataDL())
            {
                // Only the menu ID is passed to the report query.
                List = ML.GetReportItems(oneDayMenuID);
            }

            //切断
            if (Check == true)
            {
                DBService.DisposeConnection();
            }


            return List;
        }

        /// <summary>
        /// 一日献立データ取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="oneDayMenuDataId">一日献立ID</param>
        /// <returns>一日献立データ</returns>
        public static OneDayMenuData GetItem(string GroupCode, int oneDayMenuDataId, bool getDetailRecords)
        {
            //DBへ接続
            bool Check = DBService.GetConnectionNonCheck();

            // This placeholder is overwritten on both branches, so callers receive the data
            // layer's object and not this empty one.
            OneDayMenuData objOneDayMenuData = new OneDayMenuData();
            // The true branch uses GetItems, which per its comment loads the master list with its
            // details; the false branch uses GetItem for the master only. The two-argument
            // overload always takes the false branch.
            if (getDetailRecords)
            {
                //1日献立マスターリスト取得
                using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
                {
                    // Both branches create their own data-layer object, so only one is alive at a
                    // time.
                    objOneDayMenuData = oMDL.GetItems(oneDayMenuDataId);
                }
            }
            else
            {
                //1日献立マスタ取得
                using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
                {
                    objOneDayMenuData = oMDL.GetItem(oneDayMenuDataId);
                }
            }


            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return objOneDayMenuData;
        }

        /// <summary>
        /// 一日献立に紐づくデータの取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <returns>一日献立リスト</returns>
        public static List<OneDayMenuData> GetList(string GroupCode)
        {
            // Replaced by oDL.GetList(), which takes no group code. The name-based GetItem builds
            // its lookup on this method.
            List<OneDayMenuData> List = new List<OneDayMenuData>();

            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立リスト取得
                List = oDL.GetList();
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// アレルギーIDリストの取得
        /// </summary>
        /// <returns>IDリスト</returns>
        public static List<int> GetAllergyList(string GroupCode)
        {
            // Replaced by the data layer's ID list. GetAllergyId expects that list to be sorted in
            // ascending order.
            List<int> idList = new List<int>();

            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //IDのリスト取得
                idList = oDL.GetAllergyList();
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return idList;
        }

        /// <summary>
        /// IDリストに指定IDが含まれるかの判定
        /// </summary>
        /// <param name="idList">idのリスト</param>
        /// <param name="dayId">判定するID</param>
        /// <returns>含まれる：1、含まれない：0</returns>
        public static int GetAllergyId(List<int> idList, int dayId)
        {
            // Uses 1 for found and 0 for not found rather than a bool, as the summary documents.
            int ResultFlg = 0;
            // The scan assumes idList is in ascending order, because it stops as soon as it passes
            // dayId.
            foreach (int id in idList)
            {
                if (id == dayId)
                {
                    // Example: with idList {2, 5, 9}, dayId 5 sets 1 on the second element and
                    // stops.
                    ResultFlg = 1;
                    break;
                }
                else if (id > dayId)
                {
                    // Example: with idList {2, 5, 9} and dayId 4, the scan stops at 5 and returns
                    // 0 without reading 9. An unsorted list can therefore miss an ID that is
                    // present, and an empty list returns 0.
                    break;
                }

            }

            return ResultFlg;
        }

        /// <summary>
        /// Returns the allergy type the data layer reports for Id. The type meanings are in the
        /// comment inside the using block.
        /// </summary>
        public static int GetAllergy(string GroupCode, int Id)
        {
            int ResultFlg = 0;

            //DBへ接続
            bool Check = DBService.GetConnection();

            // Only Id is passed; the data layer does the lookup.
            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //アレルギー種類 1:食物アレルギー、1以外：その他アレルギー
                ResultFlg = oDL.GetAllergy(Id);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return ResultFlg;
        }

        /// <summary>
        /// 一日献立に紐づくデータの取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <returns>一日献立リスト</returns>
        public static List<OneDayMenuData> GetList(string GroupCode, DateTime sDate, DateTime eDate)
        {
            // Same flow as the one-argument GetList, but the data layer filters by the sDate to
            // eDate range.
            List<OneDayMenuData> List = new List<OneDayMenuData>();

            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立リスト取得
                List = oDL.GetList(sDate, eDate);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// 献立込み献立栄養比較検量表の取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <returns></returns>
        public static List<KondateEiyouData> GetListKondateEiyouData(string GroupCode, DateTime rDate1, DateTime rDate2, string strWhere_FoodKindID)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // Stays null only if the data layer returns null. The FoodKindID filter string is
            // passed through unchanged as a where-clause fragment.
            List<KondateEiyouData> foodList = null;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                // リスト取得
                foodList = oDL.GetListKondateEiyouData(GroupCode, rDate1, rDate2, strWhere_FoodKindID);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return foodList;
        }

        /// <summary>
        /// 一日献立詳細情報件数の取得
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <param name="FoodKindId"></param>
        /// <param name="MenuName"></param>
        /// <returns></returns>
        public static int GetListDetailCount(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // Returns the data layer's count for the same filter values that GetListDetail takes,
            // minus the sort order.
            int iMax = 0;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                // 件数取得
                iMax = oDL.GetListDetailCount(pGroupCode, rDate1, rDate2, FoodKindId, MenuName);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return iMax;
        }

        /// <summary>
        /// 献立名登録数取得
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="DayId"></param>
        /// <param name="MenuName"></param>
        /// <returns></returns>
        public static int GetMealName(string pGroupCode, int DayId, string MenuName)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // Returns the count the data layer finds for this name, group and day ID.
            int ResultCount = 0;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                // 献立名登録数取得
                ResultCount = oDL.GetMealName(pGroupCode, DayId, MenuName);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return ResultCount;
        }

        /// <summary>
        /// 献立の詳細情報取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <param name="FoodKindId"></param>
        /// <param name="MenuName"></param>
        /// <param name="OrderBY"></param>
        /// <returns></returns>
        public static List<OneDayMenuData> GetListDetail(string GroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int OrderBY, bool WithDetail)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // WithDetail is not passed on. Only OrderBY and the filter values reach the data
            // layer.
            List<OneDayMenuData> List = null;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立リスト取得
                List = oDL.GetListDetail(GroupCode, rDate1, rDate2, FoodKindId, MenuName, OrderBY);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// 献立の詳細情報取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="MenuIDList">献立IDリスト</param>
        /// <returns>献立リスト</returns>
        public static List<OneDayMenuData> GetListDetail(string GroupCode, List<int> MenuIDList)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // Passes false as the sort flag, so this overload returns the same result as the
            // three-argument one with flg false.
            List<OneDayMenuData> List = null;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立リスト取得
                List = oDL.GetListDetail(MenuIDList, false);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// 一日献立の詳細情報取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="MenuIDList">献立IDリスト</param>
        /// <param name="flg">ソートフラグ</param>
        /// <returns>献立リスト</returns>
        public static List<OneDayMenuData> GetListDetail(string GroupCode, List<int> MenuIDList, bool flg)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();

            // The flg value goes straight to the data layer, where it controls sorting according
            // to the parameter comment.
            List<OneDayMenuData> List = null;

            using (OneDayMenuDataDL oDL = new OneDayMenuDataDL())
            {
                //一日献立リスト取得
                List = oDL.GetListDetail(MenuIDList, flg);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return List;
        }
        #endregion


        #region Insert系メソッド
        /// <summary>
        /// 一日献立マスタの登録
        /// </summary>
        /// <param name="oneDayMenuData">一日献立データ</param>
        /// <returns>一日献立ID</returns>
        public static int Save(string pGroupCode, OneDayMenuData oneDayMenuData)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();


            //トランザクション開始
            DBService.BeginTrans();

            //◆データベースのロックを設定
            List<String> strLockTables = new List<String>();
            // These are PostgreSQL LOCK TABLE statements. They run after BeginTrans, so the
            // exclusive locks last until CommitTrans or RollbackTrans ends the transaction. They
            // block other sessions from reading or writing these tables during the save.
            strLockTables.Add("LOCK TABLE controldaymenuid        IN ACCESS EXCLUSIVE MODE;");
            strLockTables.Add("LOCK TABLE controlitemmenudataid   IN ACCESS EXCLUSIVE MODE;");
            strLockTables.Add("LOCK TABLE controlitemmenumasterid IN ACCESS EXCLUSIVE MODE;");
            strLockTables.Add("LOCK TABLE controlitemmenumaterialmasterid IN ACCESS EXCLUSIVE MODE;");
            strLockTables.Add("LOCK TABLE controlmealmenudataid   IN ACCESS EXCLUSIVE MODE;");
            strLockTables.Add("LOCK TABLE controlmealmenumasterid IN ACCESS EXCLUSIVE MODE;");
            // Locks are taken in a fixed order before any write. Any other code that locks the
            // same tables in a different order can deadlock against this save.
            TblLockManager.tabeLock(strLockTables);


            // Everything from here to the commit is one transaction. Any exception rolls back the
            // day record, the flagged meal rows and all re-saved meals together.
            try
            {
                int oneDayMenuDataId = 0;
                int oneMealMenuMasterid = 0;

                //一日献立マスターに登録する
                using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
                {
                    // The returned day menu ID is needed by both the delete step and every
                    // re-saved meal, so this write must come first.
                    oneDayMenuDataId = oMDL.Save(pGroupCode, oneDayMenuData);
                }

                //昼・夜献立マスターに登録する
                using (OneMealMenuDataDL OMMDL = new OneMealMenuDataDL())
                {
                    //削除フラグをたてる
                    OMMDL.Delete(pGroupCode, oneDayMenuDataId);
                }


                //再登録
                if (oneDayMenuData.OneMealMenuDataList != null)
                {
                    // A null OneMealMenuDataList skips re-registration. The day record is still
                    // saved and its old meal rows stay flagged.
                    foreach (var OneMealMenuData1 in oneDayMenuData.OneMealMenuDataList)
                    {
                        // Meals with no item list are skipped entirely. They get no master save
                        // and no meal row, so empty meals disappear after the flagging step above.
                        if (OneMealMenuData1.ObjOneItemMenuDataList == null || OneMealMenuData1.ObjOneItemMenuDataList.Count == 0)
                        {
                        }
                        else
                        {

                            // When Displayflag is false, the meal master is saved first and its
                            // returned ID is used. When it is true, the master's existing
                            // MealMenuMasterID is reused without saving.
                            if (OneMealMenuData1.ObjOneMealMenuMaster.Displayflag == false)
                            {
                                // The meal master save runs inside this method's open transaction,
                                // so a rollback here also undoes it.
                                oneMealMenuMasterid = OneMealMenuMasterManager.Save(pGroupCode, OneMealMenuData1.ObjOneMealMenuMaster, 1);
                            }
                            else
                            {
                                // Reuses the existing master ID as it stands in the master object.
                                oneMealMenuMasterid = OneMealMenuData1.ObjOneMealMenuMaster.MealMenuMasterID;
                            }

                            // Rebinds each meal to the just-saved day record and to the chosen
                            // master before the meal itself is saved.
                            OneMealMenuData1.DayMenuDataID = oneDayMenuDataId;
                            OneMealMenuData1.MealMenuMasterID = oneMealMenuMasterid;
                            // Every re-saved meal goes to the save call with its meal data ID set
                            // to -1, whatever ID it carried before.
                            OneMealMenuData1.MealMenuDataID = -1;

                            // The last argument, 1, is the same value passed to the meal master
                            // Save above.
                            OneMealMenuDataManager.Save(pGroupCode, OneMealMenuData1, 1);
                        }
                    }
                }

                // Commits the day record, the flagged old meals and the new meals, and releases
                // the table locks.
                DBService.CommitTrans();


                if (Check == true)
                {
                    //切断
                    DBService.DisposeConnection();
                }

                return oneDayMenuDataId;
            }
            catch (Exception ex)
            {
                // Shows message I2021 with the exception text before rolling back, so the dialog
                // appears while the transaction is still open.
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information, ex.Message);
                // Undoes every write since BeginTrans, including the meal master and meal saves
                // made through the other managers.
                DBService.RollbackTrans();
                if (Check == true)
                {
                    //切断
                    DBService.DisposeConnection();
                }
                // Returns -1 on any failure, so callers must check for -1 rather than for 0.
                return -1;
            }
        }

        /// <summary>
        /// 一日献立マスタの登録
        /// </summary>
        /// <param name="oneDayMenuData">一日献立データ</param>
        /// <returns>一日献立ID</returns>
        public static int SaveCSVDayData(string pGroupCode, OneDayMenuData oneDayMenuData, ref int InportItemKbn, bool chkFlg)
        {
            //DBへ接続
            bool Check = DBService.GetConnection();


            //トランザクション開始
            DBService.BeginTrans();

            // This CSV path takes no table locks, unlike Save, and always saves the meal master
            // through CsvSave, without the Displayflag branch.
            try
            {
                int oneDayMenuDataId = 0;
                int oneMealMenuMasterid = 0;

                //一日献立マスターに登録する
                using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
                {
                    // The returned ID is used both by the delete step and to bind every imported
                    // meal.
                    oneDayMenuDataId = oMDL.Save(pGroupCode, oneDayMenuData);
                }

                //昼・夜献立マスターに登録する
                using (OneMealMenuDataDL OMMDL = new OneMealMenuDataDL())
                {
                    //削除フラグをたてる
                    OMMDL.Delete(pGroupCode, oneDayMenuDataId);
                }

                //再登録
                foreach (var OneMealMenuData1 in oneDayMenuData.OneMealMenuDataList)
                {
                    // Unlike Save, there is no null check on OneMealMenuDataList. A null list
                    // throws inside the try, so the transaction is rolled back and -1 is returned.
                    if (OneMealMenuData1.ObjOneItemMenuDataList == null || OneMealMenuData1.ObjOneItemMenuDataList.Count == 0)
                    {
                    }
                    else
                    {
                        // InportItemKbn is passed by reference through every meal, so each CsvSave
                        // call sees the value left by the previous one, and the caller receives
                        // the final value.
                        oneMealMenuMasterid = OneMealMenuMasterManager.CsvSave(pGroupCode, OneMealMenuData1.ObjOneMealMenuMaster, ref InportItemKbn, chkFlg);

                        OneMealMenuData1.DayMenuDataID = oneDayMenuDataId;
                        OneMealMenuData1.MealMenuMasterID = oneMealMenuMasterid;
                        // Each meal is rebound to the new day record and master, and its meal data
                        // ID is set to -1 before the CSV save.
                        OneMealMenuData1.MealMenuDataID = -1;

                        // Uses the CSV-specific meal save, without the extra numeric argument that
                        // Save passes.
                        OneMealMenuDataManager.SaveCSVMealData(pGroupCode, OneMealMenuData1);
                    }

                }

                DBService.CommitTrans();


                if (Check == true)
                {
                    //切断
                    DBService.DisposeConnection();
                }

                return oneDayMenuDataId;
            }
            catch (Exception ex)
            {
                // Uses the same message and rollback handling as Save, so both import and manual
                // save report failures the same way.
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Information, ex.Message);
                DBService.RollbackTrans();
                if (Check == true)
                {
                    //切断
                    DBService.DisposeConnection();
                }
                // Returns -1 on failure. InportItemKbn may already have been changed by CsvSave
                // calls made before the exception.
                return -1;
            }
        }
        #endregion

        #region Search系メソッド

        /// <summary>
        /// 献立区分マスタが設定してあるかのチェック
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="FoodKindCode">献立区分コード</param>
        /// <returns>設定有無</returns>
        public static bool SearchFoodKindCode(string pGroupCode, int FoodKindCode)
        {
            // Stays false unless the data layer reports that the food kind code is set up for this
            // group.
            bool result = false;
            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
            {
                result = oMDL.SearchFoodKindCode(pGroupCode, FoodKindCode);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        #region Delete系メソッド
        /// <summary>
        /// 一日献立の削除
        /// </summary>
        /// <param name="pGroupCode">施設コード</param>
        /// <param name="DayMenuID">一日献立ID</param>
        /// <returns>削除結果</returns>
        public static bool Delete(string pGroupCode, int DayMenuID)
        {
            // Returns the data layer's result. No transaction is opened here, so any multi-row
            // delete is left to the data layer.
            bool result = false;
            //DBへ接続
            bool Check = DBService.GetConnection();

            using (OneDayMenuDataDL oMDL = new OneDayMenuDataDL())
            {
                // Passes both the group code and the day menu ID to the data-layer delete.
                result = oMDL.Delete(pGroupCode, DayMenuID);
            }

            if (Check == true)
            {
                //切断
                DBService.DisposeConnection();
            }

            return result;
        }
        #endregion

        /// <summary>
        /// メニュー名による一日献立データの件数取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="intMenuID"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, string strMenuName, int intMenuID)
        {

            int intRowCount = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // This overload passes intMenuID with an empty date and a food kind of 0. The
                // other overloads do the reverse, passing 0 for the ID and supplying the date and
                // kind.
                intRowCount = ODDataDl.GetCountByMenuName(pGroupCode, strMenuName, intMenuID,"",0);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;

        }

        /// <summary>
        /// メニュー名による一日献立データの件数取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="strMenuDate"></param>
        /// <param name="intFoodKind"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, string strMenuName, string strMenuDate, int intFoodKind)
        {

            int intRowCount = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // Passes 0 as the menu ID and filters by name, date and food kind instead.
                intRowCount = ODDataDl.GetCountByMenuName(pGroupCode, strMenuName, 0, strMenuDate, intFoodKind);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;
        }

        /// <summary>
        /// メニュー名による一日献立IDの取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="strMenuDate"></param>
        /// <param name="intFoodKind"></param>
        /// <returns></returns>
        public static int GetIdByMenuName(string pGroupCode, string strMenuName, string strMenuDate, int intFoodKind)
        {
            int ResultId = 0;
            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // Uses the same arguments as the date-based count, but returns an ID from the data
                // layer instead of a count.
                ResultId = ODDataDl.GetIdByMenuName(pGroupCode, strMenuName, 0, strMenuDate, intFoodKind);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return ResultId;

        }

        /// <summary>
        /// メニュー名による一日献立データの件数取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="strMenuDate"></param>
        /// <param name="intFoodKind"></param>
        /// <param name="intSameMenuID"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, string strMenuName, string strMenuDate, int intFoodKind, ref int intSameMenuID)
        {

            int intRowCount = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // intSameMenuID is passed by reference, so the caller gets back whatever ID the
                // data layer writes alongside the count.
                intRowCount = ODDataDl.GetCountByMenuName(pGroupCode, strMenuName, 0, strMenuDate, intFoodKind, ref intSameMenuID);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;
        }

        /// <summary>
        /// 一日献立日付の昇順に並び替える。
        /// </summary>
        /// <param name="oneDayMenuData"></param>
        /// <returns></returns>
        public static List<BObject.OneDayMenuData> SortByDate(List<BObject.OneDayMenuData> oneDayMenuData)
        {
            // List.Sort sorts in place and is not stable. The caller's list is reordered, and the
            // same instance is returned. Entries with equal MenuDate may change relative order.
            oneDayMenuData.Sort((x, y) => CompareByDate(x, y));

            return oneDayMenuData;
        }

        /// <summary>
        /// 一日献立日付を比較する。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private static int CompareByDate(BObject.OneDayMenuData x, BObject.OneDayMenuData y)
        {
            // Null entries sort before all non-null ones, and two nulls compare as equal.
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    // A null x against a non-null y puts x first.
                    return -1;
                }
            }
            else
            {
                // If x is not null... 
                if (y == null)
                {
                    // A non-null x against a null y puts x after it, which keeps nulls at the
                    // front.
                    return 1;
                }
                else
                {
                    // Example: if x.MenuDate is earlier than y.MenuDate, CompareTo returns a
                    // negative value, so x comes first and the order is ascending.
                    return x.MenuDate.CompareTo(y.MenuDate);
                }
            }
        }

        /// <summary>
        /// 一日献立検索
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="menuName"></param>
        /// <param name="foodKindCode"></param>
        /// <param name="menuDate"></param>
        /// <returns></returns>
        public static int SearchOneDayMenu(string pGroupCode, string menuName, int foodKindCode, string menuDate)
        {

            int intRowCount = 0;
            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // Returns the data layer's row count for this name, food kind code and date
                // string.
                intRowCount = ODDataDl.SearchOneDayMenu(pGroupCode, menuName, foodKindCode, menuDate);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;
        }

        /// <summary>
        /// 使用食材情報の取得
        /// </summary>
        /// <param name="GroupCode">施設コード</param>
        /// <param name="r_OneDayMenuData">一日献立データ</param>
        /// <returns>取得食材リスト</returns>
        public static List<OneItemMenuMeterialMaster> GetMetelialList(string GroupCode, OneDayMenuData r_OneDayMenuData)
        {
            List<OneItemMenuMeterialMaster> rList = new List<OneItemMenuMeterialMaster>();
            bool bConnect = DBService.GetConnection();
            using (OneDayMenuDataDL dlManager = new OneDayMenuDataDL())
            {
                // Passes the whole day menu object; the data layer decides which of its fields it
                // reads.
                rList = dlManager.GetMetelialList(r_OneDayMenuData);

                // The connection is released inside the using block, before the data-layer object
                // is disposed and before the return.
                if (bConnect == true)
                {
                    DBService.DisposeConnection();
                }
                return rList;
            }
        }

        /// <summary>
        /// This is an instance method, unlike most members. Only ItemMenuId and num reach the data
        /// layer.
        /// </summary>
        public int GetCountByItemMenu(string GroupCode, int ItemMenuId, int num)
        {

            int intRowCount = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                intRowCount = ODDataDl.GetCountByItemMenu(ItemMenuId, num);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;

        }

        /// <summary>
        /// This is an instance method. It counts through the data layer by meal master ID, num and
        /// kindCode.
        /// </summary>
        public int GetCountByMealMenu(string GroupCode, int MealMenuMasterID, int num, int kindCode)
        {

            int intRowCount = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                intRowCount = ODDataDl.GetCountByMealMenu(MealMenuMasterID, num, kindCode);

            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return intRowCount;
        }

        /// <summary>
        /// Returns the data layer's integer. FoodKbnGroupID and BalanceTargetCode come back by
        /// reference as the data layer leaves them.
        /// </summary>
        public static int GetKijyunCode(string pGroupCode, List<int> pMenuIdList, ref int FoodKbnGroupID, ref int BalanceTargetCode)
        {
            int retInt = 0;

            bool bConnect = DBService.GetConnection();

            using (OneDayMenuDataDL ODDataDl = new OneDayMenuDataDL())
            {
                // The menu ID list and both reference values pass straight through. The reference
                // values change only if the data layer writes them.
                retInt = ODDataDl.GetKijyunCode(pGroupCode, pMenuIdList, ref FoodKbnGroupID, ref BalanceTargetCode);
            }

            if (bConnect == true)
            {
                DBService.DisposeConnection();
            }
            return retInt;
        }
    }
}
