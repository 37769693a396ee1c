/*
 * Turns the menus a person ate, as listed in a personal history record, into summed nutrient
 * objects, menu ID lists or raw material lists. A history record holds five menu ID slots, and
 * only positive IDs are used. The full GetIngredient overload reads the record and loads each
 * menu's nutrients through the group-code overload. It sums them into four FoodIngredient objects
 * and hands the totals to GetItem with a factor based on the menu count. The shorter overloads
 * call it and drop what they don't need; GetIntakeMenuID collects the IDs, and GetMeterial
 * flattens the menus into materials, optionally merged by FoodNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NutritionService.Classes;

namespace NutritionPersonalInf.BLogic
{
    /// <summary>
    /// 40c対応して、食材マスタの含有量と型が変更しました。
    /// 加工方法別食材成分マスタの参照テーブルはまだナレッジを使われています
    /// </summary>
    public class InfoIntakeDataManager
    {
        /// <summary>
        /// 指定の情報履歴データIDに対する、栄養価を取得）
        /// </summary>
        /// <param name="int履歴データID">情報履歴データID</param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientCar"></param>
        /// <param name="int献立ID">献立ID</param>
        public static void GetIngredient(int int履歴データID,
                                            ref NutritionService.BObject.FoodIngredientAmino foodIngredientAmino,
                                            ref NutritionService.BObject.FoodIngredientFatty foodIngredientFatty,
                                            ref NutritionService.BObject.FoodIngredientTomato foodIngredientTomato,
                                            ref NutritionService.BObject.FoodIngredientCar foodIngredientCar,
                                            out int[] int献立ID)
        {
            // These locals only fill the full overload's extra out parameters and are then thrown
            // away, so the caller gets just the four nutrient objects and int献立ID.
            int int年齢;
            int int労作;
            int int性別;
            int int妊婦区分;
            double dbl血清アルブミン;
            double dbl血清総コレステロール;
            double dbl血清ヘモグロビン;
            GetIngredient(int履歴データID,
                    ref foodIngredientAmino,
                    ref foodIngredientFatty,
                    ref foodIngredientTomato,
                    ref foodIngredientCar,
                    out int献立ID,
                    out int年齢,
                    out int労作,
                    out int性別,
                    out int妊婦区分,
                    out dbl血清アルブミン,
                    out dbl血清総コレステロール,
                    out dbl血清ヘモグロビン);
        }
        /// <summary>
        /// 指定の情報履歴データIDに対する、栄養価(40c対応)を取得）
        /// </summary>
        /// <param name="int履歴データID">情報履歴データID</param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientCar"></param>
        /// <param name="int献立ID">献立ID</param>
        public static void GetIngredient(int int履歴データID,
                                            ref NutritionService.BObject.FoodIngredientAmino foodIngredientAmino,
                                            ref NutritionService.BObject.FoodIngredientFatty foodIngredientFatty,
                                            ref NutritionService.BObject.FoodIngredientTomato foodIngredientTomato,
                                            ref NutritionService.BObject.FoodIngredientCar foodIngredientCar,
                                            out double Albumin,
                                            out double ACholesterol,
                                            out double AHemoglobin,
                                            out int[] int献立ID)
        {
            // Same as the first overload, except that the three serum values are passed straight
            // through to the caller as Albumin, ACholesterol and AHemoglobin.
            int int年齢;
            int int労作;
            int int性別;
            int int妊婦区分;
            GetIngredient(int履歴データID,
                            ref foodIngredientAmino,
                            ref foodIngredientFatty,
                            ref foodIngredientTomato,
                            ref foodIngredientCar,
                            out int献立ID,
                            out int年齢,
                            out int労作,
                            out int性別,
                            out int妊婦区分,
                            out Albumin,
                            out ACholesterol,
                            out AHemoglobin);
        }
        /// <summary>
        /// 指定の情報履歴データIDに対する、年齢・労作・性別・妊婦区分を取得）
        /// </summary>
        /// <param name="int履歴データID">情報履歴データID</param>
        /// <param name="int年齢">年齢</param>
        /// <param name="int労作">労作</param>
        /// <param name="int性別">性別</param>
        /// <param name="int妊婦区分">妊婦</param>
        public static void GetIngredient(int int履歴データID,
                                            out int int年齢,
                                            out int int労作,
                                            out int int性別,
                                            out int int妊婦区分)
        {
            // These values are what the caller receives when no history record is found for the
            // ID.
            int年齢 = 0;
            int労作 = 0;
            int性別 = 1;    // デフォルトを男性にしている
            int妊婦区分 = 0;

            // Unlike the other GetIngredient overloads, this one loads no menus or nutrient data;
            // it only reads the record's own attributes.
            BObject.PersonalHistoryData objData =
                PersonalHistoryDataManager.GetData(int履歴データID, true);

            if (objData == null) return;

            // The first three '/'-separated parts of 生年月日 go to CalcAge in order, together with
            // 指導日付, and the result is converted to int.
            string[] strBirth = objData.生年月日.Split('/');
            int年齢 = NMService.ConvertToInt(NutritionPersonalInf.UserControls.PersonalRecord.CalcAge(strBirth[0], strBirth[1], strBirth[2], objData.指導日付));
            int労作 = objData.労作区分;
            int性別 = objData.性別;
            int妊婦区分 = objData.妊婦区分;

            objData = null;
        }
        /// <summary>
        /// 指定の情報履歴データIDに対する、栄養価を取得）
        /// </summary>
        /// <param name="int履歴データID">情報履歴データID</param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientCar"></param>
        public static void GetIngredient(int int履歴データID,
                                            ref NutritionService.BObject.FoodIngredientAmino foodIngredientAmino,
                                            ref NutritionService.BObject.FoodIngredientFatty foodIngredientFatty,
                                            ref NutritionService.BObject.FoodIngredientTomato foodIngredientTomato,
                                            ref NutritionService.BObject.FoodIngredientCar foodIngredientCar,
                                            out int[] int献立ID,
                                            out int int年齢,
                                            out int int労作,
                                            out int int性別,
                                            out int int妊婦区分,
                                            out double dbl血清アルブミン,
                                            out double dbl血清総コレステロール,
                                            out double dbl血清ヘモグロビン)
        {
            // The ref inputs are replaced with new objects before the lookup, so whatever the
            // caller passed is discarded, and four new objects come back when no record exists.
            foodIngredientAmino = new NutritionService.BObject.FoodIngredientAmino();
            foodIngredientFatty = new NutritionService.BObject.FoodIngredientFatty();
            foodIngredientTomato = new NutritionService.BObject.FoodIngredientTomato();
            foodIngredientCar = new NutritionService.BObject.FoodIngredientCar();

            int int摂取日数 = 0;
            // Every slot starts at -1, so a missing record returns five -1 entries; the loop below
            // treats any ID that is not positive as empty.
            int献立ID = new int[5];
            int献立ID[0] = -1;
            int献立ID[1] = -1;
            int献立ID[2] = -1;
            int献立ID[3] = -1;
            int献立ID[4] = -1;
            int年齢 = 0;
            int労作 = 0;
            int性別 = 1;    // デフォルトを男性にしている
            int妊婦区分 = 0;
            dbl血清アルブミン = 0;
            dbl血清総コレステロール = 0;
            dbl血清ヘモグロビン = 0;
            BObject.PersonalHistoryData objData = PersonalHistoryDataManager.GetData(int履歴データID, true);

            if (objData == null) return;

            // The five slots are copied in order, and values of 0 or less stay in the array as
            // they are and reach the caller unchanged.
            int献立ID[0] = objData.摂取献立１ID;
            int献立ID[1] = objData.摂取献立２ID;
            int献立ID[2] = objData.摂取献立３ID;
            int献立ID[3] = objData.摂取献立４ID;
            int献立ID[4] = objData.摂取献立５ID;

            // Same age calculation as the attribute-only overload above.
            string[] strBirth = objData.生年月日.Split('/');
            int年齢 = NMService.ConvertToInt(NutritionPersonalInf.UserControls.PersonalRecord.CalcAge(strBirth[0], strBirth[1], strBirth[2], objData.指導日付));
            int労作 = objData.労作区分;
            int性別 = objData.性別;
            int妊婦区分 = objData.妊婦区分;
            // The serum values are copied from the record without conversion.
            dbl血清アルブミン = objData.血清アルブミン;
            dbl血清総コレステロール = objData.血清総コレステロール;
            dbl血清ヘモグロビン = objData.血清ヘモグロビン;

            // For each positive ID, new per-menu objects are filled and passed to the matching
            // manager's Sum along with the running totals. int摂取日数 counts these menus, so two
            // slots holding the same ID are loaded and counted twice.
            for (int i = 0; i < 5; i++)
            {
                if (int献立ID[i] > 0)
                {
                    int摂取日数++;
                    NutritionService.BObject.FoodIngredientAmino aimino = new NutritionService.BObject.FoodIngredientAmino();
                    NutritionService.BObject.FoodIngredientFatty afatty = new NutritionService.BObject.FoodIngredientFatty();
                    NutritionService.BObject.FoodIngredientTomato atomatto = new NutritionService.BObject.FoodIngredientTomato();
                    NutritionService.BObject.FoodIngredientCar acar = new NutritionService.BObject.FoodIngredientCar();
                    // This overload has no group parameter, so the group code comes from
                    // DBService.GetGroupId().
                    GetIngredient(DBService.GetGroupId(), int献立ID[i], ref aimino, ref afatty, ref atomatto, ref acar);
                    NutritionService.BLogic.FoodIngredientAminoManager.Sum(foodIngredientAmino, aimino);
                    NutritionService.BLogic.FoodIngredientFattyManager.Sum(foodIngredientFatty, afatty);
                    NutritionService.BLogic.FoodIngredientTomatoManager.Sum(foodIngredientTomato, atomatto);
                    NutritionService.BLogic.FoodIngredientCarManager.Sum(foodIngredientCar, acar);
                }
            }
            if (int摂取日数 > 0)    // 摂取栄養成分表一覧が表示する時に複数回更新してしまうので注意
            {
                // Each GetItem receives the totals and 100 divided by the menu count. For three
                // menus the factor is 100 / 3.0 ≈ 33.33, and the double cast keeps integer
                // division from cutting it to 33. With no positive ID this step is skipped and the
                // new objects are returned as created.
                foodIngredientAmino = NutritionService.BLogic.FoodIngredientAminoManager.GetItem(foodIngredientAmino, 100 / (double)int摂取日数);
                foodIngredientFatty = NutritionService.BLogic.FoodIngredientFattyManager.GetItem(foodIngredientFatty, 100 / (double)int摂取日数);
                foodIngredientTomato = NutritionService.BLogic.FoodIngredientTomatoManager.GetItem(foodIngredientTomato, 100 / (double)int摂取日数);
                foodIngredientCar = NutritionService.BLogic.FoodIngredientCarManager.GetItem(foodIngredientCar, 100 / (double)int摂取日数);
            }
            objData = null;
        }
        /// <summary>
        /// 指定の摂取記録IDに対する、栄養価を取得）
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="int摂取記録ID">摂取記録ID</param>
        /// <param name="foodIngredientAmino"></param>
        /// <param name="foodIngredientFatty"></param>
        /// <param name="foodIngredientTomato"></param>
        /// <param name="foodIngredientCar"></param>
        public static void GetIngredient(string pGroupCode, int int摂取記録ID,
                                            ref NutritionService.BObject.FoodIngredientAmino foodIngredientAmino,
                                            ref NutritionService.BObject.FoodIngredientFatty foodIngredientFatty,
                                            ref NutritionService.BObject.FoodIngredientTomato foodIngredientTomato,
                                            ref NutritionService.BObject.FoodIngredientCar foodIngredientCar)
        {
            // As in the overload above, the ref inputs are discarded and replaced. If the menu is
            // not found, the empty material list still goes to GetItems.
            foodIngredientAmino = new NutritionService.BObject.FoodIngredientAmino();
            foodIngredientFatty = new NutritionService.BObject.FoodIngredientFatty();
            foodIngredientTomato = new NutritionService.BObject.FoodIngredientTomato();
            foodIngredientCar = new NutritionService.BObject.FoodIngredientCar();

            // Materials are flattened across every meal, every menu item in it and every material
            // of that item, without merging, so the same food can appear several times.
            List<NutritionService.BObject.OneItemMenuMeterialMaster> list =
                new List<NutritionService.BObject.OneItemMenuMeterialMaster>();
            NutritionService.BObject.OneDayMenuData objMenu = NutritionService.BLogic.OneDayMenuDataManager.GetItem(pGroupCode, int摂取記録ID, true);
            if (objMenu != null)
            {
                foreach (NutritionService.BObject.OneMealMenuData meal in objMenu.OneMealMenuDataList)
                {
                    foreach (NutritionService.BObject.OneItemMenuData menuItem in meal.ObjOneMealMenuMaster.ObjOneItemMenuData)
                    {
                        foreach (NutritionService.BObject.OneItemMenuMeterialMaster material in menuItem.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
                        {
                            list.Add(material);
                        }
                    }
                }
            }
            objMenu = null;
            // GetItems takes the objects in Tomato, Fatty, Amino, Car order, which differs from
            // this method's parameter order; keep the names matched when editing this call.
            NutritionService.BLogic.FoodIngredientManager.GetItems(list, 1,
                                                            ref foodIngredientTomato,
                                                            ref foodIngredientFatty,
                                                            ref foodIngredientAmino,
                                                            ref foodIngredientCar);
        }
        /// <summary>
        /// 個人が摂取した献立ＩＤを取得する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="intPersonalInfoID">個人情報ＩＤ</param>
        /// <param name="strDateFrom">期間From</param>
        /// <param name="strDateTo">期間To</param>
        /// <returns>指定の個人が摂取した献立ＩＤのリスト</returns>
        public static List<int> GetIntakeMenuID(string pGroupCode, int intPersonalInfoID, String strDateFrom, String strDateTo)
        {
            List<int> listRtn = new List<int>();

            // Every history record of the person is read, not just one. A null or empty result
            // returns the empty list immediately.
            List<BObject.PersonalHistoryData> list = PersonalHistoryDataManager.GetList(intPersonalInfoID);
            if (list == null) return listRtn;
            if (list.Count == 0) return listRtn;

            // Positive IDs from the five slots of each record are appended in record order, then
            // slot order, and duplicates across records are kept.
            foreach (BObject.PersonalHistoryData obj in list)
            {
                int[] int摂取献立ID = new int[5];
                int摂取献立ID[0] = obj.摂取献立１ID;
                int摂取献立ID[1] = obj.摂取献立２ID;
                int摂取献立ID[2] = obj.摂取献立３ID;
                int摂取献立ID[3] = obj.摂取献立４ID;
                int摂取献立ID[4] = obj.摂取献立５ID;

                for (int i = 0; i < 5; i++)
                {
                    if (int摂取献立ID[i] > 0)
                    {
                        listRtn.Add(int摂取献立ID[i]);
                    }
                }
            }

            // Date filtering happens only when at least one ID was found and at least one bound is
            // non-blank; otherwise the unfiltered IDs are returned.
            if (listRtn.Count > 0)
            {
                // 期間でチェック
                if (strDateFrom.Trim().Length != 0 || strDateTo.Trim().Length != 0)
                {
                    // The menus are reloaded by ID and the result is rebuilt from their
                    // OneDayMenuID values. If GetListDetail returns null the caller gets an empty
                    // list, not the unfiltered IDs.
                    List<NutritionService.BObject.OneDayMenuData> list1 = NutritionService.BLogic.OneDayMenuDataManager.GetListDetail(pGroupCode, listRtn, true);
                    listRtn = new List<int>();

                    if (list1 != null)
                    {
                        // A blank bound stays open as DateTime.MinValue or MaxValue, and both
                        // comparisons below are inclusive. For example, a blank From with To set
                        // keeps every menu dated at or before To.
                        DateTime dtmFrom = DateTime.MinValue;
                        DateTime dtmTo = DateTime.MaxValue;
                        if (strDateFrom.Trim().Length != 0)
                        {
                            // Convert.ToDateTime throws a FormatException for a string it cannot
                            // parse.
                            dtmFrom = Convert.ToDateTime(strDateFrom);
                        }
                        if (strDateTo.Trim().Length != 0)
                        {
                            dtmTo = Convert.ToDateTime(strDateTo);
                        }
                        foreach (NutritionService.BObject.OneDayMenuData obj in list1)
                        {
                            if (obj.MenuDate >= dtmFrom && obj.MenuDate <= dtmTo)
                            {
                                listRtn.Add(obj.OneDayMenuID);
                            }
                        }
                    }
                }
            }

            return listRtn;
        }

        /// <summary>
        /// 個人が摂取した献立ＩＤを取得する
        /// </summary>
        /// <param name="intHistoryDataID">履歴ＩＤ</param>
        /// <returns>指定の個人が摂取した献立ＩＤのリスト</returns>
        public static List<int> GetIntakeMenuID(int intHistoryDataID)
        {
            List<int> listRtn = new List<int>();

            BObject.PersonalHistoryData objData = PersonalHistoryDataManager.GetData(intHistoryDataID, true);
            if (objData == null) return listRtn;

            // Same five-slot extraction as the list overload, but for one history record. IDs come
            // back in slot order with no date filter.
            int[] int摂取献立ID = new int[5];
            int摂取献立ID[0] = objData.摂取献立１ID;
            int摂取献立ID[1] = objData.摂取献立２ID;
            int摂取献立ID[2] = objData.摂取献立３ID;
            int摂取献立ID[3] = objData.摂取献立４ID;
            int摂取献立ID[4] = objData.摂取献立５ID;

            for (int i = 0; i < 5; i++)
            {
                if (int摂取献立ID[i] > 0)
                {
                    listRtn.Add(int摂取献立ID[i]);
                }
            }
            return listRtn;
        }

        /// <summary>
        /// 献立の原材料の一覧を取得する
        /// 注：４０歳対応する前の「式」だと、原材料食品定量集計はこの関数を呼ぶと得られる
        /// </summary>
        /// <param name="int履歴データID">履歴データＩＤ</param>
        /// <param name="r_intDayCount">摂取した日数</param>
        /// <returns>指定の献立が摂取した原材料重量の一覧リスト</returns>
        public static List<NutritionService.BObject.OneItemMenuMeterialMaster> GetMeterial(int int履歴データID, out int r_intDayCount)
        {
            List<NutritionService.BObject.OneItemMenuMeterialMaster> listRtn = new List<NutritionService.BObject.OneItemMenuMeterialMaster>();

            // r_intDayCount is the number of positive menu IDs, fixed before any menu is loaded,
            // so a menu that GetItem cannot find still counts as a day.
            List<int> list = GetIntakeMenuID(int履歴データID);
            r_intDayCount = list.Count;
            foreach (int i in list)
            {
                // Each menu is loaded with the current DBService group ID, and its materials are
                // appended meal by meal and item by item without merging.
                NutritionService.BObject.OneDayMenuData objMenu = NutritionService.BLogic.OneDayMenuDataManager.GetItem(NutritionService.Classes.DBService.GetGroupId(), i, true);
                if (objMenu != null)
                {
                    foreach (NutritionService.BObject.OneMealMenuData meal in objMenu.OneMealMenuDataList)
                    {
                        foreach (NutritionService.BObject.OneItemMenuData menuItem in meal.ObjOneMealMenuMaster.ObjOneItemMenuData)
                        {
                            foreach (NutritionService.BObject.OneItemMenuMeterialMaster material in menuItem.OneItemMenuMasterItem.ObjOneItemMenuMeterialMaster)
                            {
                                listRtn.Add(material);
                            }
                        }
                    }
                }
                objMenu = null;
            }
            return listRtn;
        }
        /// <summary>
        /// 献立の原材料の一覧を取得する
        /// </summary>
        /// <param name="int履歴データID">履歴データＩＤ</param>
        /// <param name="r_blnMode">原材料を、食品定量集計するかどうか（真＝食品定量集計して返す）（偽＝行わないでそのまま返す）</param>
        /// <param name="r_intDayCount">摂取した日数</param>
        /// <returns>指定の献立が摂取した原材料重量の一覧リスト</returns>
        public static List<NutritionService.BObject.OneItemMenuMeterialMaster> GetMeterial(int int履歴データID, bool r_blnMode, out int r_intDayCount)
        {
            List<NutritionService.BObject.OneItemMenuMeterialMaster> listRtn = new List<NutritionService.BObject.OneItemMenuMeterialMaster>();
            // The raw list and r_intDayCount come from the overload above, and merging leaves the
            // day count unchanged.
            List<NutritionService.BObject.OneItemMenuMeterialMaster> list = GetMeterial(int履歴データID, out r_intDayCount);

            // 定量集計して返す
            if (r_blnMode)
            {
                // Merging keys on FoodNumber with a linear search of the result and keeps
                // first-seen order: materials A 30, B 10, A 20 give A 50 and B 10. The first
                // material object for each number is stored itself, and later QuantityConsumed
                // values are added onto it, so that object's quantity changes.
                foreach (NutritionService.BObject.OneItemMenuMeterialMaster obj in list)
                {
                    bool blnExist = false;
                    for (int ii = 0; ii < listRtn.Count; ii++)
                    {
                        if (obj.FoodNumber == listRtn[ii].FoodNumber)
                        {
                            listRtn[ii].QuantityConsumed += obj.QuantityConsumed;
                            blnExist = true;
                            break;
                        }
                    }
                    if (blnExist) continue;
                    listRtn.Add(obj);
                }

            }
            else
            {
                // Without merging, the list from the overload above is returned unchanged.
                listRtn = list;
            }

            return listRtn;
        }
    }
}
