/*
 * Provides business operations for one-item menu master records and their material rows, built on
 * OneItemMenuMasterDL and OneItemMenuMeterialMasterDL. Most methods open a connection through
 * DBService, make one data-layer call, and call DisposeConnection only if GetConnection returned
 * true. GetItem(int, bool), GetAllergyItem and GetWeekItem first read the master row and then,
 * only when one was found, add material or allergy data from the material data layer. Save and
 * Update write the master row first and then hand each material to
 * OneItemMenuMeterialMasterManager, giving it the master id, while this method's own connection
 * step is still pending. GetMealDeleteList and GetDayDeleteList are instance methods, and the rest
 * are static.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.DLayer;

namespace NutritionService.BLogic
{
    /// <summary>
    /// アイテムメニューBusinessLogicクラス。
    /// </summary>
    public class OneItemMenuMasterManager
    {
        /// <summary>
        /// ワンアイテム 重複チェック用
        ///　献立名、熱量 たんぱく質　脂質　塩分　料理区分で比較し、
        /// </summary>
        public static int GetItemChk(string pGroupCode, string pName, double pCalorie, double pProtein, double pFatTarget, double pSalt,  int pFoodKind)
        {
            // The result stays 0 until the data-layer check answers, and that answer replaces it.
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The name, the four nutrient values and the food kind reach the data layer in the
                // same order. The int it returns is passed back unchanged.
                intRet = ObjOneItemMenuMasterDL.GetItemChk(pGroupCode, pName, pCalorie, pProtein, pFatTarget,pSalt,  pFoodKind);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        /// ワンアイテムメニューマスターレコード１件取得
        /// </summary>
        public static OneItemMenuMaster GetItem(string pGroupCode, int oneItemMenuMasterId)
        {
            // This delegates with getDetailRecords set to true, so materials and the Allergy flag
            // are loaded. The overload takes the group from NMService.isGroupId, and pGroupCode is
            // not forwarded.
            return GetItem(oneItemMenuMasterId, true);
        }

        /// <summary>
        /// アレルギー一覧取得
        /// </summary> 
        public static OneItemMenuAllergy GetWeekItem(string pGroupCode, int oneItemMenuMasterId)
        {
            bool ChkConFlg = DBService.GetConnection();
           
            OneItemMenuAllergy OneItemMenuObject;

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // GetWeekItem runs the same steps as GetAllergyItem below: master allergy record
                // first, then the allergy list from the materials.
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetAllergyItem(pGroupCode, oneItemMenuMasterId);
            }

            // FoodAllergy is filled only when a master record was found. A null result is returned
            // as is.
            if (OneItemMenuObject != null)
            {
                using (OneItemMenuMeterialMasterDL ObjOneItemMenuMeterialMasterDL = new OneItemMenuMeterialMasterDL())
                {
                    // The list from the material data layer replaces whatever FoodAllergy held
                    // after the master read.
                    OneItemMenuObject.FoodAllergy = ObjOneItemMenuMeterialMasterDL.GetAllergyList(pGroupCode, oneItemMenuMasterId);
                }
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }
        /// <summary>
        /// ワンアイテムメニューマスターレコード、食物アレルギー項目リスト１件取得
        /// </summary> 
        public static OneItemMenuAllergy GetAllergyItem(string pGroupCode, int oneItemMenuMasterId)
        {
            bool ChkConFlg = DBService.GetConnection();
           
            OneItemMenuAllergy OneItemMenuObject;

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The master record comes first, because the next step needs an object to hang
                // FoodAllergy on.
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetAllergyItem(pGroupCode, oneItemMenuMasterId);
            }

            if (OneItemMenuObject != null)
            {
                using (OneItemMenuMeterialMasterDL ObjOneItemMenuMeterialMasterDL = new OneItemMenuMeterialMasterDL())
                {
                    // The allergy list is read for the same master id and group code as the record
                    // it is attached to.
                    OneItemMenuObject.FoodAllergy = ObjOneItemMenuMeterialMasterDL.GetAllergyList(pGroupCode, oneItemMenuMasterId);
                }
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }
        /// <summary>
        /// ワンアイテムメニューマスター削除リスト取得(食事パターン)
        /// </summary>
        public List<ItemDelete> GetMealDeleteList(string pGroupCode, int MealId)
        {
            List<ItemDelete> OneItemMenuObject = new List<ItemDelete>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Because this is an instance method, callers need an OneItemMenuMasterManager
                // object to reach it, unlike the static members.
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetMealDeleteList(pGroupCode, MealId);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }
        /// <summary>
        /// ワンアイテムメニューマスター削除リスト取得(日パターン)
        /// </summary>
        public List<ItemDelete> GetDayDeleteList(string pGroupCode, int DayId)
        {
            List<ItemDelete> OneItemMenuObject = new List<ItemDelete>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This is the day-pattern counterpart of GetMealDeleteList. It is also an instance
                // method, and DayId is passed to the data layer unchanged.
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetDayDeleteList(pGroupCode, DayId);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }
        /// <summary>
        /// ワンアイテムメニューマスターレコード１件取得
        /// </summary>
        public static OneItemMenuMaster GetItem(int oneItemMenuMasterId, bool getDetailRecords)
        {
            OneItemMenuMaster OneItemMenuObject;
            bool ChkConFlg = DBService.GetConnection();
            // The group code comes from NMService.isGroupId, and the same value is used for both
            // the master read and the material read.
            string pGroupId = NMService.isGroupId;
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetItem(pGroupId, oneItemMenuMasterId);
            }

            // The non-short-circuit & evaluates both bool operands. Here that gives the same
            // result as &&, so details load only when a row was found and getDetailRecords is
            // true.
            if (OneItemMenuObject != null & getDetailRecords)
            {
                using (OneItemMenuMeterialMasterDL ObjOneItemMenuMeterialMasterDL = new OneItemMenuMeterialMasterDL())
                {
                    // The material rows read for this master replace ObjOneItemMenuMeterialMaster
                    // on the returned object.
                    OneItemMenuObject.ObjOneItemMenuMeterialMaster = ObjOneItemMenuMeterialMasterDL.GetList(pGroupId, oneItemMenuMasterId);
                }
                // Allergy becomes 1 at the first material with Allergy above 0, and the loop stops
                // there. Example: materials with Allergy 0, 0, 3 set the flag at index 2. When no
                // material is above 0, Allergy keeps the value the master read gave it.
                for (Int32 intAllergyCheck = 0; intAllergyCheck < OneItemMenuObject.ObjOneItemMenuMeterialMaster.Count; intAllergyCheck++) 
                {
                    if (OneItemMenuObject.ObjOneItemMenuMeterialMaster[intAllergyCheck].Allergy > 0)
                    {
                        OneItemMenuObject.Allergy = 1;
                        break;
                    }  
                }
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }


        /// <summary>
        /// ワンアイテムメニューマスターレコードリスト取得
        /// </summary>
        public static List<OneItemMenuMaster> GetList(string pGroupCode)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                List = ObjOneItemMenuMasterDL.GetList(pGroupCode);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// 検索条件で指定したワンアイテムメニューマスターレコードリスト取得
        /// </summary>
        public static List<OneItemMenuMaster> GetList(string pGroupCode, OneItemMenuMaster SearchOIM, int mode)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                List = ObjOneItemMenuMasterDL.GetList(pGroupCode, SearchOIM, mode);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }
        /// <summary>
        /// 検索条件で指定したワンアイテムメニューマスターレコードリスト取得
        /// </summary>
        public static List<OneItemMenuMaster> GetListForPersonal(string pGroupCode, OneItemMenuMaster SearchOIM, int mode)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                List = ObjOneItemMenuMasterDL.GetListForPersonal(pGroupCode, SearchOIM, mode);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }
        /// <summary>
        /// 指定した査定対象月のワンアイテムメニューマスターレコードリスト取得
        /// </summary>
        public static List<OneItemMenuMaster> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                List = ObjOneItemMenuMasterDL.GetList(pGroupCode, sDate, eDate);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }

        /// <summary>
        /// ワンアイテムメニューマスターレコード保存
        /// </summary>
        public static int Save(string pGroupCode, OneItemMenuMaster oneItemMenuMaster)
        {
            bool ChkConFlg = DBService.GetConnection();
            

            // intRet starts as the record's existing id. That value is returned when the condition
            // below skips all writes.
            int intRet = oneItemMenuMaster.OneItemMasterID;

            // Writes happen when DisplayFlag is false or the id is 0 or less. Example: DisplayFlag
            // true with id 15 returns 15 and saves nothing. DisplayFlag true with id 0 saves the
            // record and returns the new id from the data layer.
            if (oneItemMenuMaster.DisplayFlag == false || intRet <= 0)
            {
                using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
                {
                    // The id returned by the data-layer Save becomes both this method's result and
                    // the master id written into each material.
                    intRet = ObjOneItemMenuMasterDL.Save(pGroupCode, oneItemMenuMaster);
                }

                // Each material gets the master id before its own save. The material list must be
                // non-null, because foreach over null throws NullReferenceException.
                foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
                {
                    oneItemMenuMeterialMaster.OneItemMenuMasterID = intRet;
                    OneItemMenuMeterialMasterManager.Save(pGroupCode, oneItemMenuMeterialMaster);
                }
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet ;
        }

        /// <summary>
        /// ワンアイテムメニューマスターレコード保存
        /// </summary>
        public static int Update(string pGroupCode, int Id, OneItemMenuMaster oneItemMenuMaster)
        {
            bool ChkConFlg = DBService.GetConnection();
            int intDelFlag = 0;
            // The id check uses the object's OneItemMasterID, while the write below targets Id.
            // These two can differ.
            int intRet = oneItemMenuMaster.OneItemMasterID;

            // This is the same write condition as Save: DisplayFlag false or an id of 0 or less.
            // Otherwise nothing is written, and Id is still returned.
            if (oneItemMenuMaster.DisplayFlag == false || intRet <= 0)
            {
                using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
                {
                    intRet = ObjOneItemMenuMasterDL.Update(pGroupCode, Id, oneItemMenuMaster);
                }

                foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
                {
                    // Materials carry intRet, the value returned by the data-layer Update, as
                    // their master id, while the save call below is passed Id.
                    oneItemMenuMeterialMaster.OneItemMenuMasterID = intRet;
                    // Existing materials for Id are deleted once, before the first save, so the
                    // loop replaces the whole set. With an empty material list they are deleted
                    // after the loop.
                    if (intDelFlag == 0)
                    {
                        // 削除処理
                        OneItemMenuMeterialMasterManager.Delete(pGroupCode, Id);
                    }
                    // 保存処理
                    OneItemMenuMeterialMasterManager.Save(pGroupCode, Id, oneItemMenuMeterialMaster);
                    // The counter doubles as a record of whether any material was saved. The
                    // deletion at the end runs only when it is still 0.
                    intDelFlag = intDelFlag + 1;
                    
                }
                if (intDelFlag == 0)
                {
                    OneItemMenuMeterialMasterManager.Delete(pGroupCode, Id);
                }
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            // The result is always the Id argument, whether or not a write happened and whatever
            // the data-layer Update returned.
            return Id;
        }

        /// <summary>
        /// ワンアイテムメニューマスターCSV保存
        /// </summary>
        public static int SaveItemMenuMasterCSV(string pGroupCode, OneItemMenuMaster oneItemMenuMaster)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The CSV path calls SaveItemMenuCSV and does not touch material rows.
                intRet = ObjOneItemMenuMasterDL.SaveItemMenuCSV(pGroupCode, oneItemMenuMaster);
            }
            
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRet;
        }

        /// <summary>
        /// ワンアイテムメニューマスター名重複チェック
        /// </summary> 
        public static bool Search(string pGroupCode, string MenuName)
        {            
            bool intRetCouunt = false;
            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {                
                // The data layer's bool for this name is returned as is.
                intRetCouunt = ObjOneItemMenuMasterDL.Search(pGroupCode, MenuName);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCouunt;
        }
        /// <summary>
        /// 名前からIDを取得
        /// </summary>
        public static int GetByID(string pGroupCode, string MenuName)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // GetByID looks up by name through GetIDByName. The id it returns comes from that
                // lookup, not from an id argument.
                intRet = ObjOneItemMenuMasterDL.GetIDByName(pGroupCode, MenuName);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }
            return intRet;
        }
        /// <summary>
        /// 条件よりIDを取得
        /// </summary>
        public static int SearchOneItemMenuMaster(string pGroupCode, string Qry)
        {
            int intRet = 0;

            bool ConnectionFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The Qry string is handed to GetIDByCondition exactly as received.
                intRet = ObjOneItemMenuMasterDL.GetIDByCondition(pGroupCode, Qry);
            }

            if (ConnectionFlg)
            {
                DBService.DisposeConnection();
            }
            return intRet;
        }

        /// <summary>
        /// ワンアイテムメニューマスターレコードリスト取得
        /// </summary>
        public static List<OneItemMenuMaster> GetList(string pGroupCode, int MealMenuMasterID)
        {
            List<OneItemMenuMaster> List = new List<OneItemMenuMaster>();

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The master records are selected by group code and MealMenuMasterID.
                List = ObjOneItemMenuMasterDL.GetList(pGroupCode, MealMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return List;
        }
        /// <summary>
        /// ワンアイテムメニューマスターレコード削除
        /// </summary>
        public static bool Delete(string pGroupCode, int ItemMenuId)
        {
            bool intRetCount = false;
            bool ChkConFlg = DBService.GetConnection();
            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Delete calls the data layer's Delete. DataDelete further down calls a different
                // data-layer method, DataDelete.
                intRetCount = ObjOneItemMenuMasterDL.Delete(pGroupCode, ItemMenuId);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }
            return intRetCount;
        }

        /// <summary>
        /// ワンアイテムメニュー区分変更
        /// </summary>
        public static bool KindChang(string pGroupCode, List<Int32> ItemMenuId, int Kind)
        {
            bool intRetCount = false;
            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The whole id list and the new kind go to the data layer in a single call. The
                // bool it returns is the only result.
                intRetCount = ObjOneItemMenuMasterDL.KindChang(pGroupCode, ItemMenuId, Kind);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCount;
        }
        /// <summary>
        /// ワンアイテムDB管理画面削除field；
        /// </summary>
        public static bool DataDelete(string pGroupCode, int Id)
        {
            bool intRetCount = false;
            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // DataDelete uses the data layer's DataDelete rather than Delete.
                intRetCount = ObjOneItemMenuMasterDL.DataDelete(pGroupCode, Id);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCount;
        }
        /// <summary>
        /// ワンアイテムメニューマスター名重複チェック
        /// </summary> 
        public static int GetCountByMenuName(string pGroupCode, string strMenuName)
        {
            int intRetCouunt = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This two-argument overload passes only the group code and name. The
                // four-argument overload below also sends an id and a kind.
                intRetCouunt = ObjOneItemMenuMasterDL.GetCountByMenuName(pGroupCode, strMenuName);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCouunt;
        }
        /// <summary>
        /// ワンアイテム名からIDを取得
        /// </summary>
        public static int GetIdByMenuName(string pGroupCode, string strMenuName)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The id found for this name comes straight from the data layer.
                intRet = ObjOneItemMenuMasterDL.GetIdByMenuName(pGroupCode, strMenuName);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }
            return intRet;
        }

        /// <summary>
        /// ワンアイテム名からコードを取得
        /// </summary>
        public static int GetCodeByMenuName(string pGroupCode, string strMenuName)
        {
            int intRet = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // This returns the code the data layer finds for the name, through
                // GetCodeByMenuName rather than the id lookup above it.
                intRet = ObjOneItemMenuMasterDL.GetCodeByMenuName(pGroupCode, strMenuName);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }
            return intRet;
        }

        

        /// <summary>
        /// ワンアイテムメニューマスター名からID取得
        /// 変更する場合はDBSearchOneItemMenuMasterを変更にしてください。文字列で検索掛けてるのでパフォーマンスないです。
        /// </summary> 
        public static int GetCountByMenuName(string pGroupCode, int Id, string strMenuName, int kind)
        {
            int intRetCouunt = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // Id and kind are sent along with the name, so the count the data layer returns
                // depends on all three.
                intRetCouunt = ObjOneItemMenuMasterDL.GetCountByMenuName(pGroupCode, Id, strMenuName, kind);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCouunt;
        }

        /// <summary>
        /// レシピ取得
        /// </summary>
        public static string GetRecipe(string pGroupCode, int intOneItemMenuMasterID)
        {
            string strReturn = "";

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The recipe text for the master id is returned exactly as the data layer gives
                // it.
                strReturn = ObjOneItemMenuMasterDL.GetRecipe(pGroupCode, intOneItemMenuMasterID);
            }
            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return strReturn;
        }
        /// <summary>
        /// 下味付け取得
        /// </summary>
        public static string GetPretreatment(string pGroupCode, int intOneItemMenuMasterID)
        {
            string strReturn = "";

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The pretreatment text is read the same way as GetRecipe, but through
                // GetPretreatment.
                strReturn = ObjOneItemMenuMasterDL.GetPretreatment(pGroupCode, intOneItemMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return strReturn;
        }
        /// <summary>
        /// ワンアイテムメニューマスター画像ファイル名重複チェック
        /// </summary> 
        public static int GetCountByImage(string pGroupCode, string strImageFileName)
        {
            int intRetCouunt = 0;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The count of master records using this image file name is returned unchanged.
                intRetCouunt = ObjOneItemMenuMasterDL.GetCountByImage(pGroupCode, strImageFileName);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCouunt;
        }
        
        /// <summary>
        /// Loads only the master row for the caller's group code. It does not add the material list
        /// or recompute Allergy, as GetItem(int, bool) does.
        /// </summary>
        public static OneItemMenuMaster GetItem(string pGroupCode, Int32 OneItemMenuMasterID, Int32 mode)
        {
            OneItemMenuMaster OneItemMenuObject = null;

            bool ChkConFlg = DBService.GetConnection();

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                OneItemMenuObject = ObjOneItemMenuMasterDL.GetItem(pGroupCode, OneItemMenuMasterID);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return OneItemMenuObject;
        }
        /// <summary>
        ///  ワンアイテムに基準コードを取得(食事モードで利用)
        /// </summary>
        public static int GetKijyunCode(string pGroupCode, List<Int32> pMenuIdList, ref Int32 FoodKbnGroupID, ref Int32 BalanceTargetCode)
        {            
            bool ChkConFlg = DBService.GetConnection();
            int intRetCouunt = 0;

            using (OneItemMenuMasterDL ObjOneItemMenuMasterDL = new OneItemMenuMasterDL())
            {
                // The data layer writes FoodKbnGroupID and BalanceTargetCode through the ref
                // parameters, so the caller's variables change. The int return is a separate
                // value.
                intRetCouunt = ObjOneItemMenuMasterDL.GetKijyunCode(pGroupCode, pMenuIdList,ref FoodKbnGroupID, ref BalanceTargetCode);
            }

            if (ChkConFlg)
            {
                DBService.DisposeConnection();
            }

            return intRetCouunt;
        }




    }
}
