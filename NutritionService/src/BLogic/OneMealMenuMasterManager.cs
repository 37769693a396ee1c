/*
 * Reads, saves and counts meal menu master rows and their dish rows, mostly by handing calls to
 * OneMealMenuMasterDL and OneItemMenuDataDL. Apart from GetItem(pGroupCode, id), which delegates,
 * each method follows the same bracket. It calls GetConnection, does its data-layer work inside
 * using blocks, and calls DisposeConnection only when GetConnection returned true. Most methods
 * return the data-layer result unchanged. The save paths (Update, CsvSave and both Save overloads)
 * write the meal master row first and then walk ObjOneItemMenuData. For each dish they save an
 * item master through OneItemMenuMasterManager when needed, link the dish to both ids, and save
 * its row through OneItemMenuDataManager. CsvSave may also stop to ask the user before overwriting
 * a dish that already exists.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
namespace NutritionService.BLogic
{
    /// <summary>
    /// OneMealMenuMaster Manager
    /// </summary>
    public class OneMealMenuMasterManager
    {
        /// <summary>
        /// Loads only the meal master row: it passes false for getDetailRecords, so the dish rows
        /// are not queried and ObjOneItemMenuData is left as the data layer set it.
        /// </summary>
        public static OneMealMenuMaster GetItem(string pGroupCode, int rOneMealMenuMasterId)
        {
            return GetItem(pGroupCode, rOneMealMenuMasterId, false);
        }

        /// <summary>
        /// 一品献立アレルギー食材ID取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rMenuId"></param>
        /// <returns></returns>
        public static List<int> GetAllergyItemId(string pGroupCode, int rMenuId)
        {
            // This empty list is replaced by the list the data layer returns, so the caller
            // receives the data layer's list itself.
            List<int> OneMealMenuMasterList = new List<int>();
            List<int> OneItemMasterIDList = new List<int>();
            // ret records whether GetConnection returned true; DisposeConnection runs at the end
            // only in that case, so a false result leaves the connection state untouched by this
            // method.
            bool ret = NutritionService.Classes.DBService.GetConnection();

            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                OneMealMenuMasterList = OneMealMenuMasterDLInstance.GetAllergyItemId(pGroupCode, rMenuId);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return OneMealMenuMasterList;
        }

        public static OneMealMenuAllergy GetAllergyItem(string pGroupCode, int rMenuId)
        {
            // Starts as null and takes whatever the data layer's GetAllergyItem returns, which is
            // handed back unchanged.
            OneMealMenuAllergy OneSupplyDataList = null;
            bool ret = NutritionService.Classes.DBService.GetConnection();

            List<int> OneItemMasterIDList = new List<int>();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                OneSupplyDataList = OneMealMenuMasterDLInstance.GetAllergyItem(pGroupCode, rMenuId);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return OneSupplyDataList;
        }


        public static OneMealMenuMaster GetItem(string pGroupCode, string rMenuName)
        {
            // Looks the master up by menu name instead of id; no dish rows are loaded here, unlike
            // the id overload called with getDetailRecords true.
            OneMealMenuMaster OneMealMenuMasterList = null;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                OneMealMenuMasterList = OneMealMenuMasterDLInstance.GetItem(pGroupCode, rMenuName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return OneMealMenuMasterList;
        }


        public static OneMealMenuMaster GetItem(string pGroupCode, int oneMealMenuMasterId, bool getDetailRecords)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();

            // Both data-layer objects below run inside the one GetConnection/DisposeConnection
            // bracket, so the master and its dish rows are read under the same connection state.
            OneMealMenuMaster oneMealMenuMaster;
            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                oneMealMenuMaster = oneMealMenuMasterDL.GetItem(pGroupCode, oneMealMenuMasterId);
            }

            // The second query runs only when a master was found and the caller asked for details,
            // so a null master comes back as null without it. The dish query uses the
            // oneMealMenuMasterId argument, not a field of the loaded master.
            if (oneMealMenuMaster != null && getDetailRecords)
            {
                using (NutritionService.DLayer.OneItemMenuDataDL oneItemMenuDataDL = new NutritionService.DLayer.OneItemMenuDataDL())
                {
                    oneMealMenuMaster.ObjOneItemMenuData = oneItemMenuDataDL.GetList(pGroupCode, oneMealMenuMasterId);
                }
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return oneMealMenuMaster;
        }

        /// <summary>
        /// Returns the data layer's list for the group as it comes, with no dish rows attached
        /// here.
        /// </summary>
        public static List<OneMealMenuMaster> GetList(string pGroupCode)
        {
            List<OneMealMenuMaster> oneMealMenuMasterList = new List<OneMealMenuMaster>();

            bool ret = NutritionService.Classes.DBService.GetConnection();

            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                oneMealMenuMasterList = oneMealMenuMasterDL.GetList(pGroupCode);
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return oneMealMenuMasterList;
        }


        /// <summary>
        /// 指定されている期間内のメニュー情報を抽出する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public static List<OneMealMenuMaster> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            List<OneMealMenuMaster> oneMealMenuMasterList = new List<OneMealMenuMaster>();
            bool ret = NutritionService.Classes.DBService.GetConnection();

            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                // sDate and eDate pass through unchanged; how the range bounds are treated is
                // decided in the data layer.
                oneMealMenuMasterList = oneMealMenuMasterDL.GetList(pGroupCode, sDate, eDate);
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return oneMealMenuMasterList;
        }

        /// <summary>
        /// Rewrites an existing meal master and all its dish rows. The old dish data tied to id is
        /// removed once, then every dish in ObjOneItemMenuData is saved again and linked to the id
        /// that the data-layer Update returns.
        /// </summary>
        public static int Update(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, int id, bool chkFlg)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();

            int cnt = 0;

            // This starting value is overwritten by the data-layer Update result below; that
            // result is what every dish row is linked to and what the method returns.
            int mealMasterId = oneMealMenuMaster.MealMenuMasterID;

            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                // The row to change is given by the separate id argument, not taken from the
                // master object.
                mealMasterId = oneMealMenuMasterDL.Update(pGroupCode, oneMealMenuMaster, id);
            }

            // With an empty dish list the old dish rows are deleted after the loop.
            foreach (OneItemMenuData OneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
            {
                // cnt is 0 only on the first pass, so the delete runs exactly once and before the
                // first dish is saved.
                if (cnt == 0)
                {
                    OneItemMenuMasterManager.DataDelete(pGroupCode, id);
                }
                int oneItemMasterId = OneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;
                // A dish needs its item master saved when it is hidden or has no positive id. A
                // shown dish with a positive id keeps it: for example, DisplayFlag true and
                // OneItemMasterID 15 links the row to 15 without writing the item master.
                if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == false || oneItemMasterId <= 0)
                {

                    // Inside this block a shown dish must have a non-positive id. With chkFlg set,
                    // it is checked against existing items by name, calorie, protein, fat, salt
                    // and food kind. Example: DisplayFlag true, id 0, chkFlg true and GetItemChk
                    // returning 1 makes DisplayFlag false, so the item is saved hidden.
                    if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == true && chkFlg == true && OneItemMenuMasterManager.GetItemChk(pGroupCode, OneItemMenuData.OneItemMenuMasterItem.Name, OneItemMenuData.OneItemMenuMasterItem.Calorie, OneItemMenuData.OneItemMenuMasterItem.Protein, OneItemMenuData.OneItemMenuMasterItem.Fat, OneItemMenuData.OneItemMenuMasterItem.Salt, OneItemMenuData.OneItemMenuMasterItem.FoodKindCode) > 0)
                    {
                        OneItemMenuData.OneItemMenuMasterItem.DisplayFlag = false;
                    }


                    // Save's return value replaces the hidden or non-positive id and becomes the
                    // item the dish row points to.
                    oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                }

                // Both link ids are set before the row is saved, so the row points at the item
                // master chosen above and at the meal master returned by Update.
                OneItemMenuData.OneItemMenuMasterID = oneItemMasterId;
                OneItemMenuData.MealMenuMasterID = mealMasterId;

                OneItemMenuDataManager.Save(pGroupCode, OneItemMenuData);
                cnt++;
            }
            if (cnt == 0)
            {
                OneItemMenuMasterManager.DataDelete(pGroupCode, id);
            }


            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return mealMasterId;
        }


        /// <summary>
        /// CSVから読み込んだデータを登録する記述（ファイルの取込時）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuMaster"></param>
        /// <param name="InportItemKbn"></param>
        /// <param name="chkFlg"></param>
        /// <returns></returns>
        public static int CsvSave(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, ref int InportItemKbn, bool chkFlg)
        {
            int cnt = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();

            // Replaced by the data-layer Save result, since CsvSave writes the master with Save
            // rather than Update; every dish row is linked to that result.
            int mealMasterId = oneMealMenuMaster.MealMenuMasterID;
            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                mealMasterId = oneMealMenuMasterDL.Save(pGroupCode, oneMealMenuMaster);
            }

            foreach (OneItemMenuData OneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
            {

                int oneItemMasterId = OneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;
                bool insertFlg = false; //False：更新、True：新規
                // Stays 0 unless the user chose to overwrite an existing item, in which case it
                // takes the id filled in by GetItemMenuName.
                int InportItemDelId = 0;
                // Only hidden dishes or dishes without a positive id go through the duplicate
                // check. A shown dish with a positive id skips it, so insertFlg stays false and
                // InportItemDelId stays 0, and it takes the second branch of the row save below
                // with those values.
                if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == false || oneItemMasterId <= 0)
                {
                    // 献立名、生産日が同じで一品登録数＝0の場合もスルーせず登録する
                    DateTime makedate = OneItemMenuData.OneItemMenuMasterItem.ItemCreationDate;
                    int code = 0;
                    int id = 0;
                    // The result is used as a count of matches on name and creation date, and it
                    // overwrites the method-level cnt. The id filled through ref is the existing
                    // item that the overwrite path records as InportItemDelId.
                    cnt = OneItemMenuDataManager.GetItemMenuName(pGroupCode, OneItemMenuData.OneItemMenuMasterItem.Name, makedate, ref code, ref id);

                    // A count of 0 or more than 1 is handled as a new import with no dialog; for
                    // example, cnt 2 goes straight to the ledger check and a new item master save.
                    if ((cnt == 0) || cnt > 1)
                    {
                        //上書き確認無し＝新規取込

                        //台帳チェック（ＤＢのdsipyflagをfalse、保存する一品の台帳データははtrue（台帳はずすーとうろくのときに両方はずしたくないので））
                        if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == true && chkFlg == true
                            && OneItemMenuMasterManager.GetItemChk(pGroupCode,
                                    OneItemMenuData.OneItemMenuMasterItem.Name,
                                    OneItemMenuData.OneItemMenuMasterItem.Calorie,
                                    OneItemMenuData.OneItemMenuMasterItem.Protein,
                                    OneItemMenuData.OneItemMenuMasterItem.Fat,
                                    OneItemMenuData.OneItemMenuMasterItem.Salt,
                                    OneItemMenuData.OneItemMenuMasterItem.FoodKindCode) > 0)
                        {
                            OneItemMenuData.OneItemMenuMasterItem.DisplayFlag = false;
                        }

                        oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                        insertFlg = true;
                    }
                    else
                    {

                        // The prompt appears only while InportItemKbn is 0 or 1. Because
                        // InportItemKbn is a ref parameter, the dialog's answer carries on to
                        // later dishes and back to the caller. Once it holds any other value,
                        // later duplicates are decided without asking.
                        if (InportItemKbn == 1 || InportItemKbn == 0)
                        {
                            // The message names the dish. InportKbn is read after ShowDialog
                            // returns and before the dialog is disposed.
                            NutritionService.Forms.InportPresenceCheck InportPresenceCheck = new NutritionService.Forms.InportPresenceCheck();
                            InportPresenceCheck.MsgFormat = "一品献立 = " + OneItemMenuData.OneItemMenuMasterItem.Name + "　既に存在します、上書きしますか。？";
                            InportPresenceCheck.ShowDialog();
                            InportItemKbn = InportPresenceCheck.InportKbn;
                            InportPresenceCheck.Dispose();
                        }

                        //台帳チェック（ＤＢのdsipyflagをfalse、保存する一品の台帳データははtrue（台帳はずすーとうろくのときに両方はずしたくないので））
                        if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == true && chkFlg == true
                            && OneItemMenuMasterManager.GetItemChk(pGroupCode,
                                    OneItemMenuData.OneItemMenuMasterItem.Name,
                                    OneItemMenuData.OneItemMenuMasterItem.Calorie,
                                    OneItemMenuData.OneItemMenuMasterItem.Protein,
                                    OneItemMenuData.OneItemMenuMasterItem.Fat,
                                    OneItemMenuData.OneItemMenuMasterItem.Salt,
                                    OneItemMenuData.OneItemMenuMasterItem.FoodKindCode) > 0)
                        {
                            OneItemMenuData.OneItemMenuMasterItem.DisplayFlag = false;
                        }

                        // After the dialog, -1 or 0 saves a new item master with insertFlg true,
                        // and any other value overwrites. Example: an answer of 1 takes the
                        // overwrite branch, and the next duplicate prompts again because 1 is
                        // still in the prompting range.
                        if (InportItemKbn == -1 || InportItemKbn == 0)
                        {
                            //喫食が存在する場合以外は新規登録

                            oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                            insertFlg = true;
                        }
                        else
                        {
                            
                            //更新時記録ＩＤセットして、記録追加する。

                            InportItemDelId = id;
                            // Set back to true here, which overrides any false set by the ledger
                            // check just above, so that check only affects the new-item branch.
                            OneItemMenuData.OneItemMenuMasterItem.DisplayFlag = true;
                            oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                            insertFlg = false;
                        }
                    }
                }

                OneItemMenuData.OneItemMenuMasterID = oneItemMasterId;
                OneItemMenuData.MealMenuMasterID = mealMasterId;

                // New dishes get only their data row saved. Otherwise the row is saved first, then
                // DataUpdate runs with the new item id and InportItemDelId, and then DataDelete
                // runs with InportItemDelId, in that order.
                if (insertFlg)
                {
                    //MealMasterIDをデータ登録テーブルにセットしてデータ登録する
                    OneItemMenuDataManager.Save(pGroupCode, OneItemMenuData);
                }
                else
                {
                    //ファイルから取込んだデータ（更新）
                    OneItemMenuDataManager.Save(pGroupCode, OneItemMenuData);
                    //対象一品台帳のMealMasterIDを書き換える
                    OneItemMenuDataManager.DataUpdate(pGroupCode, oneItemMasterId, InportItemDelId);

                    OneItemMenuDataManager.DataDelete(pGroupCode, InportItemDelId);

                }
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }

            return mealMasterId;
        }

        /// <summary>
        /// 保存処理記述追加（献立管理での一品作成ボタンからの保存）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuMaster"></param>
        /// <returns></returns>
        public static int Save(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();

            // 1.画面からの内容を保存
            int mealMasterId = oneMealMenuMaster.MealMenuMasterID;
            //mealMasterId＝０は、一日献立日計の保存をした時に保存しているはず
            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                //Insert時に０が入りばぐる（レコードが出来る）
                mealMasterId = oneMealMenuMasterDL.Save(pGroupCode, oneMealMenuMaster);
            }

            // Unlike Update, no old dish data is deleted and no ledger check runs. Each hidden or
            // id-less dish has its item master saved, and every dish row is saved with its
            // incoming ItemMenuID.
            foreach (OneItemMenuData OneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
            {
                int oneItemMasterId = OneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;

                if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == false || oneItemMasterId <= 0)
                {
                    // 登録時には台帳化しない
                    oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                }
                OneItemMenuData.OneItemMenuMasterID = oneItemMasterId;
                OneItemMenuData.MealMenuMasterID = mealMasterId;

                OneItemMenuDataManager.Save(pGroupCode, OneItemMenuData);

            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return mealMasterId;
        }

        /// <summary>
        /// Writes only when the master's Displayflag is false. When it is true, nothing is saved,
        /// the connection bracket still runs, and the incoming MealMenuMasterID is returned
        /// unchanged.
        /// </summary>
        public static int Save(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, int dayType)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();
            int mealMasterId = oneMealMenuMaster.MealMenuMasterID;
            // 週別以外でだけ実施
            if (oneMealMenuMaster.Displayflag == false)
            {
                using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
                {
                    mealMasterId = oneMealMenuMasterDL.Save(pGroupCode, oneMealMenuMaster);
                }

                foreach (OneItemMenuData OneItemMenuData in oneMealMenuMaster.ObjOneItemMenuData)
                {
                    // A shown dish keeps the id it already has when that id is positive.
                    int oneItemMasterId = 0;
                    // 台帳から検索した一品献立はＩＤ保持そのまま
                    if (OneItemMenuData.OneItemMenuMasterItem.DisplayFlag == false || OneItemMenuData.OneItemMenuMasterItem.OneItemMasterID <= 0)
                    {
                        // 登録時には台帳化しない
                        oneItemMasterId = OneItemMenuMasterManager.Save(pGroupCode, OneItemMenuData.OneItemMenuMasterItem);
                    }
                    else
                    {
                        oneItemMasterId = OneItemMenuData.OneItemMenuMasterItem.OneItemMasterID;
                    }

                    OneItemMenuData.OneItemMenuMasterID = oneItemMasterId;
                    OneItemMenuData.MealMenuMasterID = mealMasterId;
                    // insert
                    OneItemMenuData.ItemMenuID = -1;

                    // Unlike the two-argument Save, this overload does not keep a dish's incoming
                    // ItemMenuID; each row reaches OneItemMenuDataManager.Save with -1.
                    OneItemMenuDataManager.Save(pGroupCode, OneItemMenuData);
                }
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return mealMasterId;
        }

        /// <summary>
        /// CSVファイルから取り込んだ一日献立情報を登録する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="oneMealMenuMaster"></param>
        /// <returns></returns>
        public static int SaveCSVMealMaster(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();

            // Stays 0 only if the data layer returns 0. Only the master row is written here, with
            // no dish rows, unlike CsvSave.
            int menuMasterId = 0;
            using (OneMealMenuMasterDL oneMealMenuMasterDL = new OneMealMenuMasterDL())
            {
                menuMasterId = oneMealMenuMasterDL.SaveCSVMealMaster(pGroupCode, oneMealMenuMaster);
            }

            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return menuMasterId;
        }
        public static bool SearchFoodKindCode(string pGroupCode, int rFoodKindCode)
        {
            // Starts false and takes the data layer's boolean for this group and food kind code.
            bool FoodKindCode = false;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                FoodKindCode = OneMealMenuMasterDLInstance.SearchFoodKindCode(pGroupCode, rFoodKindCode);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return FoodKindCode;
        }

        /// <summary>
        /// 一日献立台帳の検索
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="menuDate"></param>
        /// <param name="foodKindCode"></param>
        /// <param name="menuName"></param>
        /// <param name="displayFlag"></param>
        /// <returns></returns>
        public static int SearchOneMealMenuMaster(string pGroupCode, string menuDate, int foodKindCode, string menuName, bool displayFlag)
        {
            // Holds the data layer's integer result for the five search filters, which is returned
            // unchanged.
            int foodKindCode1 = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                foodKindCode1 = OneMealMenuMasterDLInstance.SearchOneMealMenuMaster(pGroupCode, menuDate, foodKindCode, menuName, displayFlag);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return foodKindCode1;
        }

        /// <summary>
        ///  台帳検索一覧表示メニューマスタ一覧取得（詳細）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <returns></returns>
        public static List<OneMealMenuMaster> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
        {
            List<OneMealMenuMaster> oneMealMenuMasterlist = new List<OneMealMenuMaster>();
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Passes a fixed 2 as the sort argument, so this overload behaves like the
                // six-argument one called with SortByDate 2.
                oneMealMenuMasterlist = OneMealMenuMasterDLInstance.GetListDetail(pGroupCode, rDate1, rDate2, FoodKindId, MenuName, 2);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return oneMealMenuMasterlist;
        }

        /// <summary>
        ///  台帳検索一覧表示メニューマスタ一覧取得（詳細）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <returns></returns>
        public static List<OneMealMenuMaster> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int SortByDate)
        {
            List<OneMealMenuMaster> oneMealMenuMasterlist = new List<OneMealMenuMaster>();
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // SortByDate goes straight to the data layer; the other filters match the
                // five-argument overload.
                oneMealMenuMasterlist = OneMealMenuMasterDLInstance.GetListDetail(pGroupCode, rDate1, rDate2, FoodKindId, MenuName, SortByDate);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return oneMealMenuMasterlist;
        }

        /// <summary>
        ///  台帳検索一覧表示メニューマスタ一覧取得（総数）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rDate1"></param>
        /// <param name="rDate2"></param>
        /// <returns></returns>
        public static int GetListDetailCount(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
        {
            int count = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Takes the same date range, food kind and name filters as GetListDetail but has
                // no sort argument, since only a number is returned.
                count = OneMealMenuMasterDLInstance.GetListDetailCount(pGroupCode, rDate1, rDate2, FoodKindId, MenuName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return count;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MealMenuMasterID"></param>
        /// <returns></returns>
        public static bool Delete(string pGroupCode, int MealMenuMasterID)
        {
            bool judgFlg = false;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // The data layer's Delete result is returned as is; false is also the value before
                // the call.
                judgFlg = OneMealMenuMasterDLInstance.Delete(pGroupCode, MealMenuMasterID);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return judgFlg;
        }


        public static int GetCountByMenuName(string pGroupCode, string strMenuName)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Passes an empty string as the date, which makes this the same data-layer call as
                // the three-argument overload with dt empty.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenuName(pGroupCode, strMenuName, "");
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 同じ献立名かつ、同じ日付がないかチェック
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="MenuDate"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                fCount = OneMealMenuMasterDLInstance.GetCountByMenuName(pGroupCode, strMenuName, dt);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }
        /// <summary>
        /// 同じ献立名、かつ同じ献立年月日を所持する献立区分を検索する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetCodeByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Takes the same name and date arguments as the count overload but calls the data
                // layer's GetCodeByMenuName; its integer lands in fCount and is returned.
                fCount = OneMealMenuMasterDLInstance.GetCodeByMenuName(pGroupCode, strMenuName, dt);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 同じ献立名かつ、同じ献立年月日を所持する献立IDを検索する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="strMenuName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetIdByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Same arguments again, going to the data layer's GetIdByMenuName; the integer it
                // returns is handed back through fCount.
                fCount = OneMealMenuMasterDLInstance.GetIdByMenuName(pGroupCode, strMenuName, dt);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }
        public static int GetCountByMenu(string pGroupCode, int id, string strMenuName, DateTime menudate)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // The DateTime date reaches the data layer as a DateTime; the string overload
                // below passes its date as a string to a separate data-layer overload.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenu(pGroupCode, id, strMenuName, menudate);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 献立名と献立日付の存在チェックを行う。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="id"></param>
        /// <param name="strMenuName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetCountByMenu(string pGroupCode, int id, string strMenuName, string menudate)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                fCount = OneMealMenuMasterDLInstance.GetCountByMenu(pGroupCode, id, strMenuName, menudate);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 更新時と手配時のみ実行
        /// 献立名と献立年月日と献立区分で献立があるかを検索する。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="id"></param>
        /// <param name="strMenuName"></param>
        /// <param name="menudate"></param>
        /// <param name="foodKindCode"></param>
        /// <returns></returns>
        public static int GetCountByMenu(string pGroupCode, int id, string strMenuName, DateTime menudate, int foodKindCode)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Adds foodKindCode to the id, name and date arguments of the DateTime overload.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenu(pGroupCode, id, strMenuName, menudate, foodKindCode);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }


        /// <summary>
        /// 献立名と献立日付の存在チェックを行う。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="id"></param>
        /// <param name="strMenuName"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, int id, string strMenuName, int kind)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Passes an empty string for dt, so this is the same data-layer call as the
                // five-argument overload with dt empty.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenuName(pGroupCode, id, strMenuName, "", kind);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 一日献立名と献立日付の存在チェックを行う。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="id"></param>
        /// <param name="strMenuName"></param>
        /// <param name="dt"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, int id, string strMenuName, string dt, int kind)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // All five arguments, including kind, go to the data layer unchanged.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenuName(pGroupCode, id, strMenuName, dt, kind);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 一日献立名と献立日付の存在チェックを行う。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="id"></param>
        /// <param name="strMenuName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetCountByMenuName(string pGroupCode, int id, string strMenuName, string dt)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Same as the five-argument overload but with no kind argument, reaching a
                // separate data-layer overload.
                fCount = OneMealMenuMasterDLInstance.GetCountByMenuName(pGroupCode, id, strMenuName, dt);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        public static int GetCountByImage(string pGroupCode, string strImageFileName)
        {
            int fCount = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // Returns the data layer's integer for this image file name within the group.
                fCount = OneMealMenuMasterDLInstance.GetCountByImage(pGroupCode, strImageFileName);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return fCount;
        }

        /// <summary>
        /// 条件設定画面用：作ったら便利かも
        /// 一日献立名から一日献立の個数を取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="MealName"></param>
        /// <returns></returns>
        public static int SearchOneMealMenuDataByName(string pGroupCode, string MealName, int FoodKindCode, string MenuDate)
        {
            int count = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();

            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // The name, food kind code and date string go to the data layer unchanged, and its
                // integer is returned.
                count = OneMealMenuMasterDLInstance.SearchOneMealMenuDataByName(pGroupCode, MealName, FoodKindCode, MenuDate);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return count;
        }

        /// <summary>
        /// This is an instance method, unlike the rest of the class, so a caller needs an
        /// OneMealMenuMasterManager object to use it.
        /// </summary>
        public int SearchOneMealMenuCount(string pGroupCode, int id)
        {
            int count = 0;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                count = OneMealMenuMasterDLInstance.SearchOneMealMenuCount(pGroupCode, id);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return count;
        }

        /// <summary>
        /// 一日献立台帳の検索
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="pMenuIdList"></param>
        /// <param name="FoodKbnGroupID"></param>
        /// <param name="BalanceTargetCode"></param>
        /// <returns></returns>
        public static int GetKijyunCode(string pGroupCode, List<int> pMenuIdList, ref int FoodKbnGroupID, ref int BalanceTargetCode)
        {
            bool ret = NutritionService.Classes.DBService.GetConnection();
            int foodKindCode1 = 0;
            using (OneMealMenuMasterDL OneMealMenuMasterDLInstance = new OneMealMenuMasterDL())
            {
                // FoodKbnGroupID and BalanceTargetCode are passed by ref straight through, so
                // whatever the data layer writes into them reaches the caller along with the
                // return value.
                foodKindCode1 = OneMealMenuMasterDLInstance.GetKijyunCode(pGroupCode, pMenuIdList, ref  FoodKbnGroupID, ref BalanceTargetCode);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return foodKindCode1;
        }

    }
}
