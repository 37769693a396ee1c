/*
 * Reads and writes rows of the OneItemMenuMaster table and its link tables in PostgreSQL through
 * Npgsql, and maps result rows into business objects through the private FillData helpers.
 * Queries, updates and deletes are limited to one group through DBService.SetWhereGroupCode;
 * inserts bind the group as @GroupCode instead. Each public method builds its SQL as a
 * concatenated string, gets a command from a fresh PosGreService, runs it and closes any reader
 * before returning. Failures inside the try blocks are logged through LogTblManager, except in
 * KindChang, and are turned into a sentinel return such as null, 0, -1, false or an empty string,
 * so callers must check results rather than catch exceptions. List methods return null, not an
 * empty list, when the query yields no rows.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;
using System.ComponentModel;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Keeps no query state between calls: every method builds its own PosGreService and SQL text,
    /// so one instance can serve any group code. Dispose releases only the Component field; readers
    /// are closed inside each method.
    /// </summary>
    public class OneItemMenuMasterDL : IDisposable
    {
        /// <summary>
        /// Used only by Dispose(true).
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Set by the first Dispose call, so repeat calls and the finalizer do no further work.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Returns the id, name and creation date of one item for allergy use, or null when no row
        /// in the group has that id or the query fails before a row is mapped.
        /// </summary>
        public NutritionService.BObject.OneItemMenuAllergy GetAllergyItem(string pGroupCode, int OneItemMenuMasterID)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            NutritionService.BObject.OneItemMenuAllergy result = null;

            strSqlQuery = "SELECT OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaster.ItemCreationDate ";
            // SetWhereGroupCode supplies the group condition; the integer id is appended as text,
            // so it needs no quoting.
            strSqlQuery += " FROM OneItemMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + OneItemMenuMasterID.ToString();
            try
            {
                // The using block disposes the reader on every path, including an exception thrown
                // in FillDataAllergy; the explicit Close inside does the same on the normal path.
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    // Only the first row is read; any further rows with the same id in the group
                    // are ignored.
                    if (dtrRecord.Read())
                    {
                        result = FillDataAllergy(dtrRecord);
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                // The log entry names the concrete type and this method, and keeps only the
                // exception message.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                // result is null here unless the failure came after the row was mapped, so callers
                // see null both for a missing row and for most failures.
                return result;
            }
        }

        /// <summary>
        /// Counts visible items in the group whose name, calorie, protein, fat, salt and food kind
        /// code all equal the given values, which lets a caller detect an exact duplicate before
        /// saving. Sugar is not part of the comparison. A return of 0 means no duplicate, but it is
        /// also what a failed query returns. Example: one visible row with the same name, nutrients
        /// and kind gives 1.
        /// </summary>
        public int GetItemChk(string pGroupCode, string pName, double pCalorie, double pProtein, double pFatTarget, double pSalt, int pFoodKind)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            int intYusenFlag = 0;

            strSqlQuery = "SELECT COUNT(*) AS RecNum ";
            strSqlQuery += " FROM OneItemMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            // Only the name is quoted; it passes through StringService.SQLInjection first, while
            // the nutrient values are appended as bare numbers.
            strSqlQuery += "MenuName = '" + StringService.SQLInjection(pName) + "' AND  ";
            // Each double becomes text through string concatenation, which uses the current
            // culture, and is compared with =, so only an exact stored value counts: 12.5 matches
            // 12.5 but not 12.50001.
            strSqlQuery += "calorie = " + pCalorie + " AND ";
            strSqlQuery += "protein = " + pProtein + " AND ";
            strSqlQuery += "fat = " + pFatTarget + " AND ";
            strSqlQuery += "salt =" + pSalt + " AND ";
            // Hidden rows, where DisplayFlag is false, are left out, so a hidden duplicate does
            // not count.
            strSqlQuery += "foodKindCode = " + pFoodKind + " AND DisplayFlag = true";

            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.Read())
                    {
                        // COUNT(*) always returns one row, so Read succeeds even with no match,
                        // and RecNum is then 0.
                        intYusenFlag = DBService.GetInt("RecNum", 0, dtrRecord);
                    }
                    dtrRecord.Close();
                }
                return intYusenFlag;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Loads one full item row for editing or display; returns null when no row in the group
        /// has the id or when the query fails before a row is mapped.
        /// </summary>
        public NutritionService.BObject.OneItemMenuMaster GetItem(string pGroupCode, int OneItemMenuMasterID)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            NutritionService.BObject.OneItemMenuMaster result = null;

            // All columns are selected because FillDataRecord reads every stored field of the item
            // by name, including the target rates and classification ids.
            strSqlQuery = "SELECT OneItemMenuMaster.* ";
            strSqlQuery += " FROM OneItemMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND  OneItemMenuMasterID = " + OneItemMenuMasterID.ToString();
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.Read())
                    {
                        result = FillDataRecord(dtrRecord);
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }

        /// <summary>
        /// Returns every item of the group, hidden ones included, with no ORDER BY, so the order is
        /// whatever the database produces.
        /// </summary>
        public List<NutritionService.BObject.OneItemMenuMaster> GetList(string pGroupCode)
        {
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            string strSqlQuery = "";
            List<NutritionService.BObject.OneItemMenuMaster> result = null;
            try
            {
                // No DisplayFlag filter here, unlike the name and count lookups further down, so
                // hidden items are listed as well.
                strSqlQuery = "SELECT * FROM OneItemMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode);
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    // With no rows the list is never created and null is returned instead of an
                    // empty list; every list method in the class follows this rule.
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.OneItemMenuMaster>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                // If an exception is thrown while rows are being mapped, the list already holds
                // the earlier rows, and that partial list is returned after logging.
                return result;
            }
        }

        /// <summary>
        /// Lists each item attached to one meal as an ItemDelete that carries the meal id in Id,
        /// ordered by item id. Returns null when the meal has no linked items.
        /// </summary>
        public List<NutritionService.BObject.ItemDelete> GetMealDeleteList(string pGroupCode, int MealId)
        {
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            string strSqlQuery = "";
            List<NutritionService.BObject.ItemDelete> result = null;
            try
            {
                strSqlQuery = "SELECT OneMealMenuMaster.MealMenuMasterID AS id, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName";
                // OneItemMenuData links items to meals; both joins match on group code as well as
                // id, so an item pairs only with link rows and meals of its own group. An item
                // linked to the meal twice yields two rows.
                strSqlQuery += " FROM OneMealMenuMaster INNER JOIN (OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode";
                // The meal master and the link table are both restricted to the group here; the
                // item master follows through the GroupCode condition of its join.
                strSqlQuery += " WHERE(" + DBService.SetWhereGroupCode("OneMealMenuMaster",pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode) + " AND ((OneMealMenuMaster.MealMenuMasterID) = " + MealId + "))";
                strSqlQuery += " ORDER BY OneItemMenuMaster.OneItemMenuMasterID";
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.ItemDelete>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataDelete(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }

        /// <summary>
        /// Lists the items reached from one day menu: from the day to its meals through
        /// OneMealMenuData, then from each meal to its items through OneItemMenuData. Each row
        /// carries the day id as Id, and an item used by two meals of that day appears twice, once
        /// for each meal.
        /// </summary>
        public List<NutritionService.BObject.ItemDelete> GetDayDeleteList(string pGroupCode, int DayId)
        {
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            string strSqlQuery = "";
            List<NutritionService.BObject.ItemDelete> result = null;
            try
            {
                strSqlQuery = "SELECT OneDayMenuData.OneDayMenuID AS id, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName";
                // All joins are inner, so a day with no meals, or a meal with no items,
                // contributes no rows.
                strSqlQuery += " FROM(OneMealMenuMaster INNER JOIN(OneDayMenuData INNER JOIN OneMealMenuData ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneMealMenuData.GroupCode) INNER JOIN (OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode) ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode";
                // Four of the joined tables are restricted to the group, and DayId picks the day.
                strSqlQuery += " WHERE(" + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((OneDayMenuData.OneDayMenuID) = " + DayId + "))";
                strSqlQuery += " ORDER BY OneItemMenuMaster.OneItemMenuMasterID";
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.ItemDelete>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataDelete(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }

        /// <summary>
        /// Lists the items of one meal in their stored order, OneItemMenuData.OrderNo, each with
        /// its link id and the highest Allergy value among its ingredients. Returns null when
        /// nothing matches.
        /// </summary>
        public List<NutritionService.BObject.OneItemMenuMaster> GetList(string pGroupCode, int MealMenuMasterID)
        {
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            List<NutritionService.BObject.OneItemMenuMaster> result = null;

            // Max over FoodIngredientChart.Allergy folds an item's ingredient rows into one value
            // for each item link; for ingredients with allergy values 0, 2 and 5 the row shows 5.
            string strSqlQuery = "SELECT OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.DisplayFlag, OneItemMenuData.ItemMenuID, OneItemMenuData.MealMenuMasterID, OneItemMenuMaster.MenuName, Max(FoodIngredientChart.Allergy) AS Allergy";
            // All joins are inner, so an item with no rows in OneItemMenuMaterialMaster, or whose
            // food numbers are missing from FoodIngredientChart, does not appear in the meal list
            // at all.
            strSqlQuery += " FROM ((OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuData.GroupCode) INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuMaterialMaster.GroupCode) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster",pGroupCode);
            // OrderNo is grouped so that ORDER BY can use it; ItemMenuID is grouped as well, so
            // the same item linked twice to the meal gives two rows.
            strSqlQuery += " GROUP BY OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.DisplayFlag, OneItemMenuData.ItemMenuID, OneItemMenuData.MealMenuMasterID, OneItemMenuMaster.MenuName , OneItemMenuData.OrderNo";
            // MealMenuMasterID is a grouped column, so PostgreSQL accepts this filter in HAVING;
            // placing it in WHERE would select the same rows.
            strSqlQuery += " HAVING (((OneItemMenuData.MealMenuMasterID)=" + MealMenuMasterID + "))";
            strSqlQuery += " ORDER BY OneItemMenuData.OrderNo";
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.OneItemMenuMaster>();
                        while (dtrRecord.Read())
                        {
                            // FillDataSearchRecord puts the link id and meal id into the nested
                            // ItemMenuData object.
                            result.Add(FillDataSearchRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }

        /// <summary>
        /// 検索画面用の品名情報取得
        /// </summary>
        public List<NutritionService.BObject.OneItemMenuMaster> GetList(string pGroupCode, BObject.OneItemMenuMaster SearchOIM, int mode)
        {
            // Search for the item search screen. Mode 2 uses the plain query without ingredient
            // joins, so items that have no ingredient rows are also found. Any other mode uses the
            // grouped query, which also returns the highest allergy value and lists only items
            // that have ingredient rows.
            NpgsqlCommand PGSC;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            string strSqlQuery = "";
            List<NutritionService.BObject.OneItemMenuMaster> result = null;
            // The query is built before the try block, so a null SearchOIM throws to the caller
            // instead of being logged.
            if (mode == 2)
            {
                strSqlQuery = GetSearchQuery2(pGroupCode, SearchOIM);
            }
            else
            {
                strSqlQuery = GetSearchQuery(pGroupCode, SearchOIM);
            }
            try
            {
                PGSC = PGS.GetCommand(strSqlQuery);
                using (dtrRecord = PGSC.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.OneItemMenuMaster>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataItemSearchRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                PGSC.Clone();
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }

        }

        /// <summary>
        /// 検索画面用の品名情報取得
        /// </summary>
        public List<NutritionService.BObject.OneItemMenuMaster> GetListForPersonal(string pGroupCode, BObject.OneItemMenuMaster SearchOIM, int mode)
        {
            // Search for personal users. It differs from the search-screen GetList in two ways:
            // FoodKind is never a filter, and each keyword matches MenuName and Furigana as well
            // as Keyword. The query is built before the try block, so a null SearchOIM throws to
            // the caller.
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            List<NutritionService.BObject.OneItemMenuMaster> result = null;

            string strSqlQuery = "";
            // Mode 2 picks GetSearchQueryForPersonal2, which differs only in not selecting the
            // food kind name.
            if (mode == 2)
            {
                strSqlQuery = GetSearchQueryForPersonal2(pGroupCode, SearchOIM);
            }
            else
            {
                strSqlQuery = GetSearchQueryForPersonal(pGroupCode, SearchOIM);
            }
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.OneItemMenuMaster>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataItemSearchRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }

        }


        /// <summary>
        /// Returns all items of the group created within an optional date range. DateTime.MinValue
        /// for sDate and DateTime.MaxValue for eDate each mean no bound on that side; passing both
        /// gives the whole group, like GetList(pGroupCode).
        /// </summary>
        public List<NutritionService.BObject.OneItemMenuMaster> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            List<NutritionService.BObject.OneItemMenuMaster> result = null;

            string strSqlQuery = "SELECT * ";
            strSqlQuery += " FROM OneItemMenuMaster";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            if (sDate != DateTime.MinValue)
            {
                // The "yyyy/MM/dd" format writes the culture's date separator in place of each
                // slash, and DBService.GetSqlDate turns that text into the SQL date value. Both
                // bounds are inclusive.
                strSqlQuery += " AND ItemCreationDate >= " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd"));
            }
            // Unlike the search builders, which treat MinValue as an unset DateTo, this method
            // needs MaxValue to leave the end of the range open.
            if (eDate != DateTime.MaxValue)
            {
                strSqlQuery += " AND ItemCreationDate <= " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
            }
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        result = new List<NutritionService.BObject.OneItemMenuMaster>();
                        while (dtrRecord.Read())
                        {
                            result.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }



        /// <summary>
        /// データ作成（検索用）
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>品名マスタクラス</returns>
        private NutritionService.BObject.OneItemMenuMaster FillDataItemSearchRecord(NpgsqlDataReader r_dtrRecord)
        {
            //アレルゲンを検索してる
            return new NutritionService.BObject.OneItemMenuMaster()
            {
                OneItemMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                Name = DBService.GetString("MenuName", "", r_dtrRecord),
                Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord),
                Protein = DBService.GetDouble("Protein", 0, r_dtrRecord),
                Fat = DBService.GetDouble("Fat", 0, r_dtrRecord),
                Sugar = DBService.GetDouble("Sugar", 0, r_dtrRecord),
                Salt = DBService.GetDouble("Salt", 0, r_dtrRecord),
                DisplayUnit = DBService.GetString("DisplayUnit", "", r_dtrRecord),
                PerUnit = DBService.GetString("PerUnit", "", r_dtrRecord),
                ImageFileName = DBService.GetString("ImageFileName", "", r_dtrRecord),
                FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord),
                PhotoId = DBService.GetInt("PhotoId", 0, r_dtrRecord),
                ItemCreationDate = DBService.GetDateTime("ItemCreationDate", DateTime.Now.Date, r_dtrRecord),
                Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord),
            };
        }

        /// <summary>
        /// データ作成（検索用）
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>品名マスタクラス</returns>
        private NutritionService.BObject.OneItemMenuMaster FillDataSearchRecord(NpgsqlDataReader r_dtrRecord)
        {
            //アレルゲンを検索してる
            return new NutritionService.BObject.OneItemMenuMaster()
            {
                OneItemMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                ItemMenuData = {
                    ItemMenuID = DBService.GetInt("ItemMenuID", 0, r_dtrRecord),
                    MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord)
                },
                DisplayFlag = DBService.GetBool("DisplayFlag", false, r_dtrRecord),
                Name = DBService.GetString("MenuName", "", r_dtrRecord),
                Recipe = DBService.GetString("Recipe", "", r_dtrRecord),
                Pretreatment = DBService.GetString("pretreatment", "", r_dtrRecord),
                Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord),
            };
        }

        /// <summary>
        /// Builds the three-field allergy header from the columns GetAllergyItem selects;
        /// ItemCreationDate is given today's date, with the time cleared, as the fallback for
        /// DBService.GetDateTime.
        /// </summary>
        private NutritionService.BObject.OneItemMenuAllergy FillDataAllergy(NpgsqlDataReader r_dtrRecord)
        {
            //アレルギーの検索項目はこれだけ
            return new NutritionService.BObject.OneItemMenuAllergy()
            {
                OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                ItemMenuName = DBService.GetString("MenuName", "", r_dtrRecord),
                ItemDate = DBService.GetDateTime("ItemCreationDate", DateTime.Now.Date, r_dtrRecord),
            };
        }

        /// <summary>
        /// 削除のデータ作成
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>削除データクラス</returns>
        private NutritionService.BObject.ItemDelete FillDataDelete(NpgsqlDataReader r_dtrRecord)
        {
            // Id is read from the alias id set by GetMealDeleteList, where it holds a meal id, or
            // by GetDayDeleteList, where it holds a day id, so its meaning depends on which query
            // produced the row.
            return new NutritionService.BObject.ItemDelete()
            {
                Id = DBService.GetInt("Id", 0, r_dtrRecord),
                ItemId = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                ItemName = DBService.GetString("MenuName", "", r_dtrRecord),
            };
        }

        /// <summary>
        /// Maps a full OneItemMenuMaster row into the business object by reading 38 columns by
        /// name, which is why its callers use SELECT *. It is public, so any reader passed to it
        /// needs the same columns. The ScrappageFlag column fills ScrapFlag.
        /// </summary>
        public NutritionService.BObject.OneItemMenuMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new NutritionService.BObject.OneItemMenuMaster()
            {
                OneItemMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord),
                Name = DBService.GetString("MenuName", "", r_dtrRecord),
                Furigana = DBService.GetString("Furigana", "", r_dtrRecord),
                ScrapFlag = DBService.GetInt("ScrappageFlag", 0, r_dtrRecord),
                Remarks = DBService.GetString("Remarks", "", r_dtrRecord),
                ItemClassificationID1 = DBService.GetInt("ItemClassificationID1", 0, r_dtrRecord),
                ItemClassificationID2 = DBService.GetInt("ItemClassificationID2", 0, r_dtrRecord),
                ItemClassificationID3 = DBService.GetInt("ItemClassificationID3", 0, r_dtrRecord),
                ItemClassificationID4 = DBService.GetInt("ItemClassificationID4", 0, r_dtrRecord),
                Recipe = DBService.GetString("Recipe", "", r_dtrRecord),
                ImageFileName = DBService.GetString("ImageFileName", "", r_dtrRecord),
                PhotoId = DBService.GetInt("PhotoId", 0, r_dtrRecord),
                DisplayFlag = DBService.GetBool("DisplayFlag", false, r_dtrRecord),
                Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord),
                Protein = DBService.GetDouble("Protein", 0, r_dtrRecord),
                Fat = DBService.GetDouble("Fat", 0, r_dtrRecord),
                Sugar = DBService.GetDouble("Sugar", 0, r_dtrRecord),
                Salt = DBService.GetDouble("Salt", 0, r_dtrRecord),
                MajorDivisionID = DBService.GetInt("MajorDivisionID", 0, r_dtrRecord),
                MinorDivisionID = DBService.GetInt("MinorDivisionID", 0, r_dtrRecord),
                CompanyID = DBService.GetInt("CompanyID", 0, r_dtrRecord),
                Keyword = DBService.GetString("Keyword", "", r_dtrRecord),
                DisplayUnit = DBService.GetString("DisplayUnit", "", r_dtrRecord),
                PerUnit = DBService.GetString("PerUnit", "", r_dtrRecord),
                PerQuantity = DBService.GetDouble("PerQuantity", 0, r_dtrRecord),
                CalorieTargetRate = DBService.GetDouble("CalorieTargetRate", 0, r_dtrRecord),
                ProteinTargetRate = DBService.GetDouble("ProteinTargetRate", 0, r_dtrRecord),
                FatTargetRate = DBService.GetDouble("FatTargetRate", 0, r_dtrRecord),
                SugarTargetRate = DBService.GetDouble("SugarTargetRate", 0, r_dtrRecord),
                SaltTargetRate = DBService.GetDouble("SaltTargetRate", 0, r_dtrRecord),
                ItemCreationDate = DBService.GetDateTime("ItemCreationDate", DateTime.Now.Date, r_dtrRecord),
                NoOfPersons = DBService.GetInt("NoOfPersons", 0, r_dtrRecord),
                FoodKind = DBService.GetInt("FoodKind", 0, r_dtrRecord),
                WeightchangeFlag = DBService.GetInt("WeightchangeFlag", 0, r_dtrRecord),
                FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord),
                Pretreatment = DBService.GetString("Pretreatment", "", r_dtrRecord),
                FoodKbnGroupID = DBService.GetInt("FoodKbnGroupID", 0, r_dtrRecord),
                BalanceTargetCode = DBService.GetInt("BalanceTargetCode", 0, r_dtrRecord),

            };
        }

        /// <summary>
        /// Inserts a new item and returns its id, or -1 on failure. The id comes from the control
        /// counter named controlitemmenumasterid through ContlorNewManageer, and the counter is
        /// written back with that same id only after the INSERT has run, so a failed insert leaves
        /// the counter unchanged.
        /// </summary>
        public int Save(string pGroupCode, NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster)
        {
            PosGreService PGS = new PosGreService();
            StringBuilder strSqlQuery = new StringBuilder();
            try
            {
                int Id = 0;
                // Reading the counter is inside the try block, so a failure there also returns -1.
                Id = ContlorNewManageer.GetContolor("controlitemmenumasterid");
                strSqlQuery = GetInsertSql(pGroupCode, oneItemMenuMaster, Id);
                NpgsqlCommand pcmd = PGS.GetCommand(strSqlQuery.ToString());
                // @GroupCode is the only bound parameter; it fills the first VALUES slot written
                // by GetInsertSql, while every other value is inlined as text.
                pcmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                pcmd.ExecuteNonQuery();
                pcmd.Dispose();
                ContlorNewManageer.SetContolor("controlitemmenumasterid", Id);

                return Id;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }

        /// <summary>
        /// INSERT文 生成
        /// </summary>
        /// <returns>登録SQLの構成用文字列</returns>
        private StringBuilder GetInsertSql(string pGroupCode, NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster, int MaxVal)
        {
            // Builds a positional INSERT with no column list, so the order of the values must
            // match the table's column order. Adding, removing or reordering table columns means
            // changing this list and the insert in SaveItemMenuCSV together.
            StringBuilder strSqlQuery = new StringBuilder();
            int PhotoId = 0;
            string wkStr = "";

            PhotoId = oneItemMenuMaster.PhotoId;
            // A photo is registered only when the item has no PhotoId yet and a non-empty
            // ImageFileName. The file name is converted by PathService.ImageFileName and saved
            // through PhotoMasterManager.Save with the literal first argument 10. The new PhotoId
            // is then written back to the caller's object, so a second call with the same object
            // skips registration.
            if (oneItemMenuMaster.ImageFileName != null)
            {
                if (PhotoId == 0)
                {
                    if (oneItemMenuMaster.ImageFileName.Length > 0)
                    {
                        wkStr = PathService.ImageFileName(oneItemMenuMaster.ImageFileName);
                        PhotoId = PhotoMasterManager.Save(10, wkStr, oneItemMenuMaster.ImageFileName);
                        oneItemMenuMaster.PhotoId = PhotoId;
                    }
                }
            }
            strSqlQuery.Append("INSERT INTO OneItemMenuMaster VALUES(@GroupCode,");
            strSqlQuery.Append(MaxVal + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Name) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
            strSqlQuery.Append(oneItemMenuMaster.ScrapFlag + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID1 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID2 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID3 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID4 + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Recipe) + "','");
            // wkStr is set only in the photo branch above; when the object already carries a
            // PhotoId or has no file name, the ImageFileName column is inserted as the empty
            // string.
            strSqlQuery.Append(StringService.SQLInjection(wkStr) + "',");
            strSqlQuery.Append(PhotoId + ",");
            // bool.ToString gives True or False, which PostgreSQL reads as boolean literals
            // without quotes.
            strSqlQuery.Append(oneItemMenuMaster.DisplayFlag.ToString() + ",");
            // Numbers are concatenated with the current culture's formatting, so the SQL text
            // relies on a culture whose decimal separator is a point; 1.5 written as 1,5 would
            // read as two separate values.
            strSqlQuery.Append(oneItemMenuMaster.Calorie + ",");
            strSqlQuery.Append(oneItemMenuMaster.Protein + ",");
            strSqlQuery.Append(oneItemMenuMaster.Fat + ",");
            strSqlQuery.Append(oneItemMenuMaster.Sugar + ",");
            strSqlQuery.Append(oneItemMenuMaster.Salt + ",");
            strSqlQuery.Append(oneItemMenuMaster.MajorDivisionID + ",");
            strSqlQuery.Append(oneItemMenuMaster.MinorDivisionID + ",");
            strSqlQuery.Append(oneItemMenuMaster.CompanyID + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Keyword) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
            strSqlQuery.Append(oneItemMenuMaster.PerQuantity + ",");
            strSqlQuery.Append(oneItemMenuMaster.CalorieTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.ProteinTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.FatTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.SugarTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.SaltTargetRate + ",'");
            // ItemCreationDate is quoted in DateTime's default culture-dependent text, date and
            // time together, and PostgreSQL parses it according to its own date style setting.
            strSqlQuery.Append(oneItemMenuMaster.ItemCreationDate + "',");
            strSqlQuery.Append(oneItemMenuMaster.NoOfPersons + ",");
            strSqlQuery.Append(oneItemMenuMaster.FoodKind + ",");
            strSqlQuery.Append(oneItemMenuMaster.WeightchangeFlag + ",");
            strSqlQuery.Append(oneItemMenuMaster.FoodKindCode + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Pretreatment) + "',");
            strSqlQuery.Append(oneItemMenuMaster.FoodKbnGroupID + ",");
            // Any text returned by DBService.GetSqlInsertAdd lands directly after the
            // BalanceTargetCode value and before the closing parenthesis.
            strSqlQuery.Append(oneItemMenuMaster.BalanceTargetCode + DBService.GetSqlInsertAdd() + ")");
            return strSqlQuery;

        }
        // GetInsertSql END



        public int Update(string pGroupCode, int Id, NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster)
        {

            // Updates every editable column of one item, found by group and Id, and returns the
            // row count from ExecuteNonQuery, 1 for a match and 0 for none, or -1 on failure. The
            // object's own OneItemMasterID is not used; Id decides the row.
            PosGreService PGS = new PosGreService();
            StringBuilder strSqlQuery = new StringBuilder();
            string wkStr;
            int result = -1;
            int PhotoId = 0;
            // Unlike GetInsertSql, wkStr starts as the caller's ImageFileName, so without a new
            // photo registration the column is set to that name unconverted; with registration it
            // becomes the PathService form.
            wkStr = oneItemMenuMaster.ImageFileName;
            PhotoId = oneItemMenuMaster.PhotoId;
            // The photo step and the SQL building run before the try block, so an exception from
            // PhotoMasterManager.Save, or a null object, reaches the caller instead of being
            // logged. A newly registered PhotoId stays on the object even if the UPDATE later
            // fails.
            if (oneItemMenuMaster.ImageFileName != null)
            {
                if (PhotoId == 0)
                {
                    if (oneItemMenuMaster.ImageFileName.Length > 0)
                    {
                        wkStr = PathService.ImageFileName(oneItemMenuMaster.ImageFileName);
                        PhotoId = PhotoMasterManager.Save(10, wkStr, oneItemMenuMaster.ImageFileName);
                        oneItemMenuMaster.PhotoId = PhotoId;
                    }
                }
            }

            strSqlQuery.Append("UPDATE OneItemMenuMaster SET ");

            strSqlQuery.Append("MenuName = '" + StringService.SQLInjection(oneItemMenuMaster.Name) + "',");
            strSqlQuery.Append("Furigana = '" + StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
            strSqlQuery.Append("ScrappageFlag = " + oneItemMenuMaster.ScrapFlag + ",");
            strSqlQuery.Append("Remarks = '" + StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
            strSqlQuery.Append("ItemClassificationID1 = " + oneItemMenuMaster.ItemClassificationID1 + ",");
            strSqlQuery.Append("ItemClassificationID2 = " + oneItemMenuMaster.ItemClassificationID2 + ",");
            strSqlQuery.Append("ItemClassificationID3 = " + oneItemMenuMaster.ItemClassificationID3 + ",");
            strSqlQuery.Append("ItemClassificationID4 = " + oneItemMenuMaster.ItemClassificationID4 + ",");
            strSqlQuery.Append("Recipe = '" + StringService.SQLInjection(oneItemMenuMaster.Recipe) + "',");
            strSqlQuery.Append("ImageFileName = '" + StringService.SQLInjection(wkStr) + "',");
            strSqlQuery.Append("PhotoId = " + PhotoId + ",");
            strSqlQuery.Append("DisplayFlag = " + oneItemMenuMaster.DisplayFlag.ToString() + ",");
            strSqlQuery.Append("Calorie = " + oneItemMenuMaster.Calorie + ",");
            strSqlQuery.Append("Protein = " + oneItemMenuMaster.Protein + ",");
            strSqlQuery.Append("Fat = " + oneItemMenuMaster.Fat + ",");
            strSqlQuery.Append("Sugar = " + oneItemMenuMaster.Sugar + ",");
            strSqlQuery.Append("Salt = " + oneItemMenuMaster.Salt + ",");
            strSqlQuery.Append("MajorDivisionID = '" + oneItemMenuMaster.MajorDivisionID + "',");
            strSqlQuery.Append("MinorDivisionID = '" + oneItemMenuMaster.MinorDivisionID + "',");
            strSqlQuery.Append("CompanyID = " + oneItemMenuMaster.CompanyID + ",");
            strSqlQuery.Append("Keyword = '" + StringService.SQLInjection(oneItemMenuMaster.Keyword) + "',");
            strSqlQuery.Append("DisplayUnit = '" + StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "',");
            strSqlQuery.Append("PerUnit = '" + StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
            strSqlQuery.Append("PerQuantity = " + oneItemMenuMaster.PerQuantity + ",");
            strSqlQuery.Append("CalorieTargetRate = " + oneItemMenuMaster.CalorieTargetRate + ",");
            strSqlQuery.Append("ProteinTargetRate = " + oneItemMenuMaster.ProteinTargetRate + ",");
            strSqlQuery.Append("FatTargetRate = " + oneItemMenuMaster.FatTargetRate + ",");
            strSqlQuery.Append("SugarTargetRate = " + oneItemMenuMaster.SugarTargetRate + ",");
            strSqlQuery.Append("SaltTargetRate = " + oneItemMenuMaster.SaltTargetRate + ",");
            strSqlQuery.Append("ItemCreationDate = '" + oneItemMenuMaster.ItemCreationDate + "',");
            strSqlQuery.Append("NoOfPersons = " + oneItemMenuMaster.NoOfPersons + ",");
            strSqlQuery.Append("FoodKind = " + oneItemMenuMaster.FoodKind + ",");
            strSqlQuery.Append("WeightchangeFlag = " + oneItemMenuMaster.WeightchangeFlag + ",");
            strSqlQuery.Append("FoodKindCode = " + oneItemMenuMaster.FoodKindCode + ",");
            strSqlQuery.Append("FoodKbnGroupID = " + oneItemMenuMaster.FoodKbnGroupID + ",");
            strSqlQuery.Append("BalanceTargetCode = " + oneItemMenuMaster.BalanceTargetCode + ",");
            strSqlQuery.Append("Pretreatment = '" + StringService.SQLInjection(oneItemMenuMaster.Pretreatment) + "'" + DBService.GetSqlUpdateAdd());
            // The text from DBService.GetSqlUpdateAdd is appended directly after the Pretreatment
            // value and ahead of this WHERE clause.
            strSqlQuery.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + Id);

            try
            {
                NpgsqlCommand pcmd = PGS.GetCommand(strSqlQuery.ToString());
                result = pcmd.ExecuteNonQuery();
                pcmd.Dispose();
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }


        /// <summary>
        /// Removes every OneItemMenuData row in the group that links to the given meal, detaching
        /// all its items; the item master rows are not touched. Returns true whenever the statement
        /// runs, even if it deleted nothing, and false after logging a failure.
        /// </summary>
        public bool DataDelete(string pGroupCode, int MealMenuMasterID)
        {

            PosGreService PGS = new PosGreService();
            StringBuilder strSqlQuery = new StringBuilder();

            // The target here is OneItemMenuData, the table that joins items to meals elsewhere in
            // this class, not OneItemMenuMaster.
            strSqlQuery.Append("DELETE FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID =");
            strSqlQuery.Append(MealMenuMasterID);
            try
            {
                NpgsqlCommand pcmd = PGS.GetCommand(strSqlQuery.ToString());
                pcmd.ExecuteNonQuery();
                pcmd.Dispose();
                return true;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Inserts or updates one item from imported data: an OneItemMasterID of 0 means an insert
        /// with a new id, and any other value updates that id in the group. Returns the id on
        /// success and 0 on failure. Unlike Save and Update, it registers no photo: the insert
        /// writes ImageFileName and PhotoId as given, and the update writes ImageFileName as given
        /// and leaves PhotoId unchanged.
        /// </summary>
        public int SaveItemMenuCSV(string pGroupCode, NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster)
        {
            PosGreService PGS = new PosGreService();
            int result = 0;
            StringBuilder strSqlQuery = new StringBuilder();

            if (oneItemMenuMaster.OneItemMasterID == 0)
            {
                // The id from DBService.GetMaxID is stored on the caller's object before the
                // insert runs, so after a failed insert the object keeps that id while 0 is
                // returned. This path does not use the controlitemmenumasterid counter that Save
                // uses, and the call sits outside the try block.
                oneItemMenuMaster.OneItemMasterID = DBService.GetMaxID("OneItemMenuMaster", "OneItemMenuMasterID");
                // The values follow the same positional order as GetInsertSql, so both must change
                // together when the table changes.
                strSqlQuery.Append("INSERT INTO OneItemMenuMaster VALUES(@GroupCode,");
                strSqlQuery.Append(oneItemMenuMaster.OneItemMasterID + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Name) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
            strSqlQuery.Append(oneItemMenuMaster.ScrapFlag + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID1 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID2 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID3 + ",");
            strSqlQuery.Append(oneItemMenuMaster.ItemClassificationID4 + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Recipe) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
            strSqlQuery.Append(oneItemMenuMaster.PhotoId + ",");
            strSqlQuery.Append(oneItemMenuMaster.DisplayFlag.ToString() + ",");
            strSqlQuery.Append(oneItemMenuMaster.Calorie + ",");
            strSqlQuery.Append(oneItemMenuMaster.Protein + ",");
            strSqlQuery.Append(oneItemMenuMaster.Fat + ",");
            strSqlQuery.Append(oneItemMenuMaster.Sugar + ",");
            strSqlQuery.Append(oneItemMenuMaster.Salt + ",");
            strSqlQuery.Append(oneItemMenuMaster.MajorDivisionID + ",");
            strSqlQuery.Append(oneItemMenuMaster.MinorDivisionID + ",");
            strSqlQuery.Append(oneItemMenuMaster.CompanyID + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Keyword) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "','");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
            strSqlQuery.Append(oneItemMenuMaster.PerQuantity + ",");
            strSqlQuery.Append(oneItemMenuMaster.CalorieTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.ProteinTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.FatTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.SugarTargetRate + ",");
            strSqlQuery.Append(oneItemMenuMaster.SaltTargetRate + ",'");
            strSqlQuery.Append(oneItemMenuMaster.ItemCreationDate + "',");
            strSqlQuery.Append(oneItemMenuMaster.NoOfPersons + ",");
            strSqlQuery.Append(oneItemMenuMaster.FoodKind + ",");
            strSqlQuery.Append(oneItemMenuMaster.WeightchangeFlag + ",");
            strSqlQuery.Append(oneItemMenuMaster.FoodKindCode  + ",'");
            strSqlQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Pretreatment) + "',");
            strSqlQuery.Append(oneItemMenuMaster.FoodKbnGroupID + ", ");
            strSqlQuery.Append(oneItemMenuMaster.BalanceTargetCode + DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // This branch sets the same columns as Update except PhotoId.
                strSqlQuery.Append("UPDATE OneItemMenuMaster SET ");
                strSqlQuery.Append("MenuName = '" + StringService.SQLInjection(oneItemMenuMaster.Name) + "',");
                strSqlQuery.Append("Furigana = '" + StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
                strSqlQuery.Append("ScrappageFlag = " + oneItemMenuMaster.ScrapFlag + ",");
                strSqlQuery.Append("Remarks = '" + StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
                strSqlQuery.Append("ItemClassificationID1 = " + oneItemMenuMaster.ItemClassificationID1 + ",");
                strSqlQuery.Append("ItemClassificationID2 = " + oneItemMenuMaster.ItemClassificationID2 + ",");
                strSqlQuery.Append("ItemClassificationID3 = " + oneItemMenuMaster.ItemClassificationID3 + ",");
                strSqlQuery.Append("ItemClassificationID4 = " + oneItemMenuMaster.ItemClassificationID4 + ",");
                strSqlQuery.Append("Recipe = '" + StringService.SQLInjection(oneItemMenuMaster.Recipe) + "',");
                strSqlQuery.Append("ImageFileName = '" + StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
                strSqlQuery.Append("DisplayFlag = " + oneItemMenuMaster.DisplayFlag.ToString() + ",");
                strSqlQuery.Append("Calorie = " + oneItemMenuMaster.Calorie + ",");
                strSqlQuery.Append("Protein = " + oneItemMenuMaster.Protein + ",");
                strSqlQuery.Append("Fat = " + oneItemMenuMaster.Fat + ",");
                strSqlQuery.Append("Sugar = " + oneItemMenuMaster.Sugar + ",");
                strSqlQuery.Append("Salt = " + oneItemMenuMaster.Salt + ",");
                strSqlQuery.Append("MajorDivisionID = " + oneItemMenuMaster.MajorDivisionID + ",");
                strSqlQuery.Append("MinorDivisionID = " + oneItemMenuMaster.MinorDivisionID + ",");
                strSqlQuery.Append("CompanyID = " + oneItemMenuMaster.CompanyID + ",");
                strSqlQuery.Append("Keyword = '" + StringService.SQLInjection(oneItemMenuMaster.Keyword) + "',");
                strSqlQuery.Append("DisplayUnit = '" + StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "',");
                strSqlQuery.Append("PerUnit = '" + StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
                strSqlQuery.Append("PerQuantity = " + oneItemMenuMaster.PerQuantity + ",");
                strSqlQuery.Append("CalorieTargetRate = " + oneItemMenuMaster.CalorieTargetRate + ",");
                strSqlQuery.Append("ProteinTargetRate = " + oneItemMenuMaster.ProteinTargetRate + ",");
                strSqlQuery.Append("FatTargetRate = " + oneItemMenuMaster.FatTargetRate + ",");
                strSqlQuery.Append("SugarTargetRate = " + oneItemMenuMaster.SugarTargetRate + ",");
                strSqlQuery.Append("SaltTargetRate = " + oneItemMenuMaster.SaltTargetRate + ",");
                strSqlQuery.Append("ItemCreationDate = '" + oneItemMenuMaster.ItemCreationDate + "',");
                strSqlQuery.Append("NoOfPersons = " + oneItemMenuMaster.NoOfPersons + ",");
                strSqlQuery.Append("FoodKind = " + oneItemMenuMaster.FoodKind + ",");
                strSqlQuery.Append("WeightchangeFlag = " + oneItemMenuMaster.WeightchangeFlag + ",");
                strSqlQuery.Append("FoodKindCode = " + oneItemMenuMaster.FoodKindCode + ",");
                strSqlQuery.Append("FoodKbnGroupID = " + oneItemMenuMaster.FoodKbnGroupID + ",");
                strSqlQuery.Append("BalanceTargetCode = " + oneItemMenuMaster.BalanceTargetCode + ",");
                strSqlQuery.Append("Pretreatment = '" + StringService.SQLInjection(oneItemMenuMaster.Pretreatment) + "'" + DBService.GetSqlUpdateAdd());
                strSqlQuery.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + oneItemMenuMaster.OneItemMasterID);
            }

            try
            {
                NpgsqlCommand pcmd = PGS.GetCommand(strSqlQuery.ToString());
                // The parameter is bound in both branches; only the INSERT text refers to
                // @GroupCode.
                pcmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                pcmd.ExecuteNonQuery();
                // result stays 0 until the statement has run, so the catch block returns 0, never
                // an id.
                result = oneItemMenuMaster.OneItemMasterID;
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return result;
            }
        }

        /// <summary>
        /// データ検索クエリーを文字列取得
        /// </summary>
        /// <returns>データ検索クエリー</returns>
        private string GetSearchQuery(string pGroupCode, BObject.OneItemMenuMaster SearchOIM)
        {
            string strSqlQuery;

            // Grouped search query for the item search screen: one row for each visible item, with
            // its nutrients, display fields, food kind name and the highest Allergy value among
            // its ingredients, ordered by MenuName.
            strSqlQuery = "SELECT OneItemMenuMaster.FoodKind, OneItemMenuMaster.FoodKindCode, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName,Calorie, OneItemMenuMaster.Protein, OneItemMenuMaster.Fat, OneItemMenuMaster.Sugar, OneItemMenuMaster.Salt, OneItemMenuMaster.DisplayUnit, OneItemMenuMaster.PerUnit, OneItemMenuMaster.ImageFileName, OneItemMenuMaster.PhotoId, OneItemMenuMaster.ItemCreationDate, Max(FoodIngredientChart.Allergy) AS Allergy, OneItemMenuMaster.MinorDivisionID, OneItemMenuMaster.CompanyID, OneItemMenuMaster.ItemClassificationID1, OneItemMenuMaster.ItemClassificationID2, OneItemMenuMaster.ItemClassificationID3, OneItemMenuMaster.ItemClassificationID4, OneItemMenuMaster.Keyword, OneItemMenuMaster.MajorDivisionID, foodkindmaster.foodkindname ";
            // The inner joins to the ingredient tables and foodkindmaster mean that an item
            // without ingredient rows, or whose FoodKindCode has no foodkindmaster row, never
            // appears in these results.
            strSqlQuery += " FROM (OneItemMenuMaster INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID AND OneItemMenuMaster.GroupCode = OneItemMenuMaterialMaster.GroupCode) INNER JOIN FoodIngredientChart";
            strSqlQuery += " ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber INNER JOIN foodkindmaster ON OneItemMenuMaster.FoodKindCode = foodkindmaster.foodkindcode";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            // Every column a filter below refers to, such as Displayflag, Furigana, Keyword, the
            // division and classification ids and ItemCreationDate, is in the GROUP BY because the
            // filters are added to HAVING. A new filter on an ungrouped column would make
            // PostgreSQL reject the query.
            strSqlQuery += " GROUP BY OneItemMenuMaster.FoodKind, OneItemMenuMaster.FoodKindCode, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaster.Calorie, OneItemMenuMaster.Protein, OneItemMenuMaster.Fat, OneItemMenuMaster.Sugar, OneItemMenuMaster.Salt, OneItemMenuMaster.DisplayUnit, OneItemMenuMaster.PerUnit, OneItemMenuMaster.ImageFileName, OneItemMenuMaster.PhotoId, OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.Displayflag, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.Furigana, OneItemMenuMaster.MinorDivisionID, OneItemMenuMaster.CompanyID, OneItemMenuMaster.ItemClassificationID1, OneItemMenuMaster.ItemClassificationID2, OneItemMenuMaster.ItemClassificationID3, OneItemMenuMaster.ItemClassificationID4,OneItemMenuMaster.Keyword, OneItemMenuMaster.MajorDivisionID, foodkindmaster.foodkindname ";
            // The HAVING clause opens here with one parenthesis left unclosed; each filter appends
            // an and-clause inside it, and both branches below close it just before ORDER BY.
            strSqlQuery += " HAVING (((OneItemMenuMaster.Displayflag)=True)";

            string StrV1Ksjyouken = "";
            // The guard lists each supported filter with its unset marker: -1 for FoodKind and the
            // id fields, null for the text terms, 0 or less for Calorie and DateTime.MinValue for
            // both dates. When all are unset the appended text would be empty anyway, so both
            // branches produce the same SQL.
            if ((SearchOIM.FoodKind != -1 || SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue))
            {
                if (SearchOIM.Name != null)
                {
                    // Name matches as a substring of MenuName or Furigana; the term goes through
                    // StringService.SearchString and is wrapped in % on both sides.
                    StrV1Ksjyouken += " and (OneItemMenuMaster.MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or OneItemMenuMaster.Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
                }
                if (SearchOIM.FoodKind != -1)
                {
                    // The FoodKind search value is compared with the FoodKindCode column, not with
                    // the FoodKind column.
                    StrV1Ksjyouken += " and OneItemMenuMaster.FoodKindCode = " + SearchOIM.FoodKind + "  ";
                }
                if (SearchOIM.MajorDivisionID != -1)
                {
                    StrV1Ksjyouken += "  and OneItemMenuMaster.MajorDivisionID = "+SearchOIM.MajorDivisionID+"  ";
                }
                if (SearchOIM.MinorDivisionID != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.MinorDivisionID = "+SearchOIM.MinorDivisionID+"  ";
                }
                if (SearchOIM.CompanyID != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.CompanyID = " + SearchOIM.CompanyID + " ";
                }
                // The three keyword terms each add a separate AND on the same Keyword column, so
                // an item must contain every term given; with MajorDivKW x and CompanyKW y, only
                // keywords holding both x and y match.
                if (SearchOIM.MajorDivKW != null)
                {
                    StrV1Ksjyouken += " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                }
                if (SearchOIM.MinorDivKW != null)
                {
                    StrV1Ksjyouken += " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                }
                if (SearchOIM.CompanyKW != null)
                {
                    StrV1Ksjyouken += " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                }
                if (SearchOIM.ItemClassificationID1 != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
                }
                if (SearchOIM.ItemClassificationID4 != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
                }
                if (SearchOIM.ItemClassificationID3 != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
                }
                if (SearchOIM.ItemClassificationID2 != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
                }
                // In the search object, Calorie is a bucket code rather than an energy value:
                // codes 1 to 8 each add one fixed range, and any other positive value adds
                // nothing. Example: code 3 adds BETWEEN 101 AND 150, which includes both ends.
                if (SearchOIM.Calorie > 0)
                {
                    if (SearchOIM.Calorie == 1)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie < 51";
                    }
                    if (SearchOIM.Calorie == 2)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 51 AND 100";
                    }
                    if (SearchOIM.Calorie == 3)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 101 AND 150";
                    }
                    if (SearchOIM.Calorie == 4)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 151 AND 200";
                    }
                    if (SearchOIM.Calorie == 5)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 200 AND 250";
                    }
                    if (SearchOIM.Calorie == 6)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 250 AND 300";
                    }
                    if (SearchOIM.Calorie == 7)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie BETWEEN 301 AND 350";
                    }
                    if (SearchOIM.Calorie == 8)
                    {
                        StrV1Ksjyouken += " and OneItemMenuMaster.Calorie >350";
                    }
                }
                // DateFrom and DateTo bound ItemCreationDate inclusively; DateTo uses
                // DateTime.MinValue, not MaxValue, as its unset marker.
                if (SearchOIM.DateFrom != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND OneItemMenuMaster.ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
                }
                if (SearchOIM.DateTo != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND OneItemMenuMaster.ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
                }
                // The parenthesis added here closes the HAVING clause opened with the Displayflag
                // condition.
                strSqlQuery += StrV1Ksjyouken + ") ORDER BY MenuName";

            }
            else
            {
                strSqlQuery += ") ORDER BY MenuName";
            }
            return strSqlQuery;
        }

        /// <summary>
        /// Plainer search used for mode 2: no ingredient join and no allergy column, so items
        /// without ingredient rows are found too, but the inner join to foodkindmaster still drops
        /// items whose FoodKindCode has no match. It applies the same filters as GetSearchQuery, in
        /// WHERE instead of HAVING.
        /// </summary>
        private string GetSearchQuery2(string pGroupCode, BObject.OneItemMenuMaster SearchOIM)
        {
            string strSqlQuery;

            strSqlQuery = "SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName, foodkindmaster.foodkindname";
            strSqlQuery += " FROM OneItemMenuMaster INNER JOIN foodkindmaster ON OneItemMenuMaster.FoodKindCode = foodkindmaster.foodkindcode";
            // No parenthesis is opened here, so both endings below append only ORDER BY.
            strSqlQuery += "  WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND Displayflag=true ";

            string StrV1Ksjyouken = "";
            if ((SearchOIM.FoodKind != -1 || SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue))
            {
                if (SearchOIM.FoodKind != -1)
                {
                    StrV1Ksjyouken += " and OneItemMenuMaster.FoodKindCode = " + SearchOIM.FoodKind + "  ";
                }
                if (SearchOIM.Name != null)
                {
                    StrV1Ksjyouken += " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
                }
                if (SearchOIM.MajorDivisionID != -1)
                {
                    StrV1Ksjyouken += " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
                }
                if (SearchOIM.MinorDivisionID != -1)
                {
                    StrV1Ksjyouken += "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
                }
                if (SearchOIM.CompanyID != -1)
                {
                    StrV1Ksjyouken += " and CompanyID = " + SearchOIM.CompanyID + " ";
                }
                if (SearchOIM.MajorDivKW != null)
                {
                    StrV1Ksjyouken += " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                }
                if (SearchOIM.MinorDivKW != null)
                {
                    StrV1Ksjyouken += " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                }
                if (SearchOIM.CompanyKW != null)
                {
                    StrV1Ksjyouken += " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                }
                if (SearchOIM.ItemClassificationID1 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
                }
                if (SearchOIM.ItemClassificationID4 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
                }
                if (SearchOIM.ItemClassificationID3 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
                }
                if (SearchOIM.ItemClassificationID2 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
                }
                if (SearchOIM.Calorie > 0)
                {
                    if (SearchOIM.Calorie == 1)
                    {
                        StrV1Ksjyouken += " and Calorie < 51";
                    }
                    if (SearchOIM.Calorie == 2)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 51 AND 100";
                    }
                    if (SearchOIM.Calorie == 3)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 101 AND 150";
                    }
                    if (SearchOIM.Calorie == 4)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 151 AND 200";
                    }
                    if (SearchOIM.Calorie == 5)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 200 AND 250";
                    }
                    if (SearchOIM.Calorie == 6)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 250 AND 300";
                    }
                    if (SearchOIM.Calorie == 7)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 301 AND 350";
                    }
                    if (SearchOIM.Calorie == 8)
                    {
                        StrV1Ksjyouken += " and Calorie >350";
                    }
                }
                if (SearchOIM.DateFrom != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
                }
                if (SearchOIM.DateTo != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
                }
                // No closing parenthesis is needed because these filters extend a WHERE clause,
                // not a HAVING group.
                strSqlQuery += StrV1Ksjyouken + " ORDER BY MenuName";

            }
            else
            {
                strSqlQuery += " ORDER BY MenuName";
            }
            return strSqlQuery;
        }


        /// <summary>
        /// 利用者用のデータ検索クエリーを文字列取得
        /// </summary>
        /// <returns>データ検索クエリー</returns>
        private string GetSearchQueryForPersonal(string pGroupCode, BObject.OneItemMenuMaster SearchOIM)
        {
            string strSqlQuery;
            // Personal search: visible items of the group with nutrients, display fields and food
            // kind name, filtered in WHERE and ordered by MenuName.
            strSqlQuery = "SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName, foodkindmaster.foodkindname ";
            strSqlQuery += "FROM OneItemMenuMaster INNER JOIN foodkindmaster ON OneItemMenuMaster.FoodKindCode = foodkindmaster.foodkindcode ";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND Displayflag=true ";

            string StrV1Ksjyouken = "";
            // The guard leaves out FoodKind, and no branch filters on it, so a search object whose
            // only set field is FoodKind returns every visible item.
            if ((SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue))
            {
                if (SearchOIM.Name != null)
                {
                    StrV1Ksjyouken += " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
                }
                if (SearchOIM.MajorDivisionID != -1)
                {
                    StrV1Ksjyouken += " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
                }
                if (SearchOIM.MinorDivisionID != -1)
                {
                    StrV1Ksjyouken += "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
                }
                if (SearchOIM.CompanyID != -1)
                {
                    StrV1Ksjyouken += " and CompanyID = " + SearchOIM.CompanyID + " ";
                }
                if (SearchOIM.MajorDivKW != null)
                {
                    // Each keyword term matches Keyword, MenuName or Furigana, with the ORs in
                    // parentheses so they stay inside one AND; with two terms, an item must match
                    // each term in at least one of those three columns.
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%') ";
                }
                if (SearchOIM.MinorDivKW != null)
                {
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%') ";
                }
                if (SearchOIM.CompanyKW != null)
                {
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%') ";
                }
                if (SearchOIM.ItemClassificationID1 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
                }
                if (SearchOIM.ItemClassificationID4 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
                }
                if (SearchOIM.ItemClassificationID3 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
                }
                if (SearchOIM.ItemClassificationID2 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
                }
                // Same Calorie bucket codes as GetSearchQuery.
                if (SearchOIM.Calorie > 0)
                {
                    if (SearchOIM.Calorie == 1)
                    {
                        StrV1Ksjyouken += " and Calorie < 51";
                    }
                    if (SearchOIM.Calorie == 2)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 51 AND 100";
                    }
                    if (SearchOIM.Calorie == 3)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 101 AND 150";
                    }
                    if (SearchOIM.Calorie == 4)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 151 AND 200";
                    }
                    if (SearchOIM.Calorie == 5)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 200 AND 250";
                    }
                    if (SearchOIM.Calorie == 6)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 250 AND 300";
                    }
                    if (SearchOIM.Calorie == 7)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 301 AND 350";
                    }
                    if (SearchOIM.Calorie == 8)
                    {
                        StrV1Ksjyouken += " and Calorie >350";
                    }
                }
                if (SearchOIM.DateFrom != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
                }
                if (SearchOIM.DateTo != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
                }
                strSqlQuery += StrV1Ksjyouken + " ORDER BY MenuName";

            }
            else
            {
                strSqlQuery += " ORDER BY MenuName";
            }
            return strSqlQuery;
        }

        /// <summary>
        /// 利用者用のデータ検索クエリーを文字列取得
        /// </summary>
        /// <returns>データ検索クエリー</returns>
        private string GetSearchQueryForPersonal2(string pGroupCode, BObject.OneItemMenuMaster SearchOIM)
        {
            string strSqlQuery;

            // Same filters as GetSearchQueryForPersonal; foodkindmaster.foodkindname is not
            // selected, but the join still drops items that have no matching food kind.
            strSqlQuery = "SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName";
            strSqlQuery += " FROM OneItemMenuMaster INNER JOIN foodkindmaster ON OneItemMenuMaster.FoodKindCode = foodkindmaster.foodkindcode ";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND Displayflag = true ";

            string StrV1Ksjyouken = "";
            if ((SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue))
            {
                if (SearchOIM.Name != null)
                {
                    StrV1Ksjyouken += " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
                }
                if (SearchOIM.MajorDivisionID != -1)
                {
                    StrV1Ksjyouken += " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
                }
                if (SearchOIM.MinorDivisionID != -1)
                {
                    StrV1Ksjyouken += "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
                }
                if (SearchOIM.CompanyID != -1)
                {
                    StrV1Ksjyouken += " and CompanyID = " + SearchOIM.CompanyID + " ";
                }
                if (SearchOIM.MajorDivKW != null)
                {
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%') ";
                }
                if (SearchOIM.MinorDivKW != null)
                {
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%') ";
                }
                if (SearchOIM.CompanyKW != null)
                {
                    StrV1Ksjyouken += " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                    StrV1Ksjyouken += " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
                    StrV1Ksjyouken += " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%') ";
                }
                if (SearchOIM.ItemClassificationID1 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
                }
                if (SearchOIM.ItemClassificationID4 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
                }
                if (SearchOIM.ItemClassificationID3 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
                }
                if (SearchOIM.ItemClassificationID2 != -1)
                {
                    StrV1Ksjyouken += " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
                }
                if (SearchOIM.Calorie > 0)
                {
                    if (SearchOIM.Calorie == 1)
                    {
                        StrV1Ksjyouken += " and Calorie < 51";
                    }
                    if (SearchOIM.Calorie == 2)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 51 AND 100";
                    }
                    if (SearchOIM.Calorie == 3)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 101 AND 150";
                    }
                    if (SearchOIM.Calorie == 4)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 151 AND 200";
                    }
                    if (SearchOIM.Calorie == 5)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 200 AND 250";
                    }
                    if (SearchOIM.Calorie == 6)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 250 AND 300";
                    }
                    if (SearchOIM.Calorie == 7)
                    {
                        StrV1Ksjyouken += " and Calorie BETWEEN 301 AND 350";
                    }
                    if (SearchOIM.Calorie == 8)
                    {
                        StrV1Ksjyouken += " and Calorie >350";
                    }
                }
                if (SearchOIM.DateFrom != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
                }
                if (SearchOIM.DateTo != DateTime.MinValue)
                {
                    StrV1Ksjyouken += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
                }
                strSqlQuery += StrV1Ksjyouken + " ORDER BY MenuName";

            }
            else
            {
                strSqlQuery += " ORDER BY MenuName";
            }
            return strSqlQuery;
        }

        /// <summary>
        /// Tells whether any item in the group has exactly this MenuName, hidden items included. A
        /// failed query returns true, so a caller checking for an unused name treats an error as a
        /// name already in use.
        /// </summary>
        public bool Search(string pGroupCode, string Name)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();


            // = compares the whole name exactly, case included, after StringService.SQLInjection
            // processes it.
            strSqlQuery = "SELECT * FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(Name) + "'";
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        dtrRecord.Close();
                        return true;
                    }
                    dtrRecord.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return true;
            }
        }

        /// <summary>
        /// Returns the id of an item with exactly this name in the group, hidden ones included, or
        /// 0 when none matches or the query fails. With several matches there is no ORDER BY, so
        /// which id comes back is not fixed.
        /// </summary>
        public int GetIDByName(string pGroupCode, string Name)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            int Id = 0;

            strSqlQuery = "SELECT * FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(Name) + "'";
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        if (dtrRecord.Read())
                        {
                            // The value is converted through its text form, so a NULL id gives an
                            // empty string and Convert.ToInt32 throws, which ends in the catch
                            // block with 0.
                            Id = Convert.ToInt32(dtrRecord["OneItemMenuMasterID"].ToString());
                        }
                        dtrRecord.Close();
                    }
                }
                return Id;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return 0;
            }
        }


        /// <summary>
        /// Works like GetIDByName, but the caller supplies the rest of the WHERE clause as SQL
        /// text, for example FoodKindCode = 3. It is appended after the group filter and AND, so it
        /// must be a complete boolean expression.
        /// </summary>
        public int GetIDByCondition(string pGroupCode, string Condition)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            int Id = 0;

            // Condition is appended unchanged, so any quoting of values inside it is up to the
            // caller.
            strSqlQuery = "SELECT * FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " + Condition;
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        if (dtrRecord.Read())
                        {
                            Id = Convert.ToInt32(dtrRecord["OneItemMenuMasterID"].ToString());
                        }
                        dtrRecord.Close();
                    }
                }
                return Id;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return 0;
            }
        }

        /// <summary>
        /// Deletes an item master row and its ingredient rows in OneItemMenuMaterialMaster, inside
        /// a DBService transaction when one can be started. OneItemMenuData links are not touched.
        /// Returns true on success, and false after rollback and logging.
        /// </summary>
        public bool Delete(string pGroupCode, int ItemMenuId)
        {
            NpgsqlCommand strSqlQuery;
            PosGreService PGS = new PosGreService();
            bool Trans = false;


            string strSqlQuery1 = "";
            strSqlQuery1 = "DELETE FROM OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + ItemMenuId;
            string strSqlQuery2 = "";
            strSqlQuery2 = "DELETE FROM OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + ItemMenuId;

            try
            {
                // Trans records whether this call started a transaction, so commit and rollback
                // run only in that case.
                Trans = DBService.BeginTrans();
                using (strSqlQuery = PGS.GetCommand(strSqlQuery1))
                {
                    strSqlQuery.ExecuteNonQuery();
                }
                using (strSqlQuery = PGS.GetCommand(strSqlQuery2))
                {
                    strSqlQuery.ExecuteNonQuery();
                }

                if (Trans) { DBService.CommitTrans(); }
                return true;
            }
            catch (Exception e)
            {
                if (Trans) { DBService.RollbackTrans(); }
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return false;
            }

        }

        /// <summary>
        /// Sets FoodKindCode to Kind for every listed item of the group in one UPDATE inside a
        /// transaction. Returns true when it runs and false on failure; unlike the other methods,
        /// the failure is not logged.
        /// </summary>
        public bool KindChang(string pGroupCode, List<int> ItemMenuIdList, int Kind)
        {
            NpgsqlCommand strSqlQuery;
            PosGreService PGS = new PosGreService();
            bool Trans = false;
            string IdList = "";
            int count1 = 0;

            string strSqlQuery1 = "";
            IdList = "OneItemMenuMasterID IN (";
            count1 = 0;
            // Commas go only between ids: the list [4, 9] gives OneItemMenuMasterID IN (4,9). An
            // empty list gives IN (), which PostgreSQL rejects, so the call returns false.
            foreach (int wk1 in ItemMenuIdList)
            {
                if (count1 == 0)
                {
                    IdList += wk1;
                }
                else
                {
                    IdList += "," + wk1;
                }
                count1++;
            }
            IdList += ")";
            // The group filter leaves rows of other groups untouched even if their ids are in the
            // list.
            strSqlQuery1 = "UPDATE OneItemMenuMaster SET FoodKindCode = " + Kind + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " + IdList;
            try
            {
                Trans = DBService.BeginTrans();
                using (strSqlQuery = PGS.GetCommand(strSqlQuery1))
                {
                    strSqlQuery.ExecuteNonQuery();
                }
                if (Trans) { DBService.CommitTrans(); }
                return true;
            }
            catch (Exception)
            {
                if (Trans) { DBService.RollbackTrans(); }
                return false;
            }

        }

        /// <summary>
        /// Returns the highest id among visible items with this exact name, so with duplicates the
        /// highest-numbered item is returned; -1 on failure.
        /// </summary>
        public int GetIdByMenuName(string pGroupCode, string strMenuName)
        {
            string strSqlQuery;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();
            int intMenuId = 0;

            strSqlQuery = "SELECT MAX(OneItemMenuMasterID) AS MealId ";
            strSqlQuery += " FROM  OneItemMenuMaster";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSqlQuery += " AND DisplayFlag = true";
            try
            {
                using (dtrRecord = PGS.GetCommand(strSqlQuery).ExecuteReader())
                {
                    if (dtrRecord.Read())
                    {
                        // MAX returns one row even when nothing matches, holding NULL there; -1 is
                        // the fallback passed to GetInt for it, and intMenuId stays 0 only if no
                        // row is read.
                        intMenuId = DBService.GetInt("MealId", -1, dtrRecord);
                    }
                    dtrRecord.Close();
                }
                return intMenuId;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Counts visible items in the group with exactly this name; -1 on failure, so callers must
        /// not treat a negative result as zero.
        /// </summary>
        public int GetCountByMenuName(string pGroupCode, string strMenuName)
        {
            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();

            string strSqlQuery;

            strSqlQuery = "SELECT Count(*) FROM  OneItemMenuMaster";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSqlQuery += " AND DisplayFlag = true";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    // COUNT returns one value in every case, and NMService.ConvertToInt parses it
                    // from its text form.
                    return NMService.ConvertToInt(pcmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }
        /// <summary>
        /// Returns the id of the first visible item found with this exact name, or -1 when none
        /// matches or the query fails. There is no ORDER BY, so with duplicates the row chosen is
        /// not fixed.
        /// </summary>
        public int GetCodeByMenuName(string pGroupCode, string strMenuName)
        {
            NpgsqlCommand pcmd;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();

            string strSqlQuery;
            int intResult = -1;

            strSqlQuery = "SELECT OneItemMenuMasterID ";
            strSqlQuery += " FROM  OneItemMenuMaster";
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSqlQuery += " AND DisplayFlag = true";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    using (dtrRecord = pcmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intResult = DBService.GetInt("OneItemMenuMasterID", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return intResult;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }
        /// <summary>
        /// Counts other visible items of the same food kind that have this name, leaving out the
        /// item with Id. For example, when item 12 is renamed, a result of 0 means no other item of
        /// that kind uses the new name. Returns -1 on failure.
        /// </summary>
        public int GetCountByMenuName(string pGroupCode, int Id, string strMenuName, int kind)
        {

            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();
            string strSqlQuery;

            strSqlQuery = "SELECT Count(*) FROM  OneItemMenuMaster";
            // OneItemMenuMasterID <> Id leaves out the item being edited, so it does not count
            // against its own name.
            strSqlQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND OneItemMenuMasterID <> " + Id;
            strSqlQuery += " AND DisplayFlag = true AND OneItemMenuMaster.FoodKindCode = " + kind;
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    return NMService.ConvertToInt(pcmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }

        /// <summary>
        /// Returns the Recipe text of one item in the group, or an empty string.
        /// </summary>
        public string GetRecipe(string pGroupCode, int intOneItemMenuMasterID)
        {
            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();
            string strSqlQuery;

            strSqlQuery = "SELECT Recipe FROM  OneItemMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + intOneItemMenuMasterID ?? "";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    // ExecuteScalar yields null when no row matches, so ToString throws and the
                    // catch block logs it and returns an empty string; a NULL recipe comes back as
                    // DBNull, whose ToString is also empty.
                    return pcmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return "";
            }
        }

        /// <summary>
        /// Returns the Pretreatment text of one item; missing rows and NULL values come back empty
        /// in the same way as in GetRecipe.
        /// </summary>
        public string GetPretreatment(string pGroupCode, int intOneItemMenuMasterID)
        {
            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();
            string strSqlQuery;

            strSqlQuery = "SELECT Pretreatment FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + intOneItemMenuMasterID ?? "";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    return pcmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return "";
            }
        }
        /// <summary>
        /// Counts items in the group whose stored ImageFileName equals this file name after the
        /// PathService.ImageFileName conversion that Save and Update apply when they register a
        /// photo; -1 on failure.
        /// </summary>
        public int GetCountByImage(string pGroupCode, string strImageFileName)
        {
            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();

            string strSqlQuery;
            string wkStr;

            // The conversion must match the one used when the name was stored, or no row would
            // compare equal.
            wkStr = PathService.ImageFileName(strImageFileName);
            strSqlQuery = "SELECT Count(*) FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  ImageFileName = '" + StringService.SQLInjection(wkStr) + "'";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    return NMService.ConvertToInt(pcmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }
        /// <summary>
        /// Returns the id of an item with this name and creation date in the group, hidden items
        /// included. wMenuDate is already text and is passed as it is to DBService.GetSqlDate.
        /// </summary>
        public int SearchOneItemMenuDataByName(string pGroupCode, string OneItemMenuName,string wMenuDate)
        {
            NpgsqlCommand pcmd;
            PosGreService PGS = new PosGreService();

            string strSqlQuery;

            strSqlQuery = "SELECT OneItemMenuMasterID FROM  OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(OneItemMenuName) + "' AND ItemCreationDate = " + DBService.GetSqlDate(wMenuDate);
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    // With no match, ExecuteScalar returns null and ToString throws, so the catch
                    // block logs it and returns -1; -1 therefore means either not found or failed.
                    // With several matches, the first row's id is returned.
                    return NMService.ConvertToInt(pcmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }

        /// <summary>
        /// 選択品名の基準コードを取得
        /// </summary>
        public int GetKijyunCode(string pGroupCode, List<int> pMenuIdList,ref int FoodKbnGroupID, ref int BalanceTargetCode)
        {
            // Finds whether the selected items share one FoodKbnGroupID and one BalanceTargetCode:
            // each ref output is set to the shared value, or left at -1 when the items differ. The
            // return value is 0 when the query runs and -1 on failure.
            NpgsqlCommand pcmd;
            NpgsqlDataReader dtrRecord = null;
            PosGreService PGS = new PosGreService();

            int result = 0;

            string strSqlQuery;
            string StrQuery;
            StrQuery = "";
            int c = 0;
            int fMin = -1;
            int fMax = -1;
            int bMin = -1;
            int bMax = -1;
            // Both outputs are reset first, so a failing call leaves them at -1.
            FoodKbnGroupID = -1;
            BalanceTargetCode = -1;

            // Builds the opening of the IN list, and the SQL below adds the closing parenthesis:
            // [3, 7] gives (3, 7 here and in (3, 7) in the query. An empty list leaves StrQuery
            // empty, the SQL ends in "in )", and the call returns -1.
            foreach (int wkMenuIn in pMenuIdList)
            {
                if (c == 0)
                {
                    StrQuery = "(" + wkMenuIn;
                }
                else
                {
                    StrQuery += ", " + wkMenuIn;
                }
                c++;
            }
            // One aggregate row comes back, holding the minimum and maximum of each code across
            // the selected items; Min and Max skip NULL values, so an item without a code does not
            // count as different.
            strSqlQuery = "SELECT Min(FoodKbnGroupID) AS MinFoodKbnGroupID, Max(FoodKbnGroupID) AS MaxFoodKbnGroupID, Min(BalanceTargetCode) AS MinBalanceTargetCode, Max(BalanceTargetCode) AS MaxBalanceTargetCode";
            strSqlQuery += " FROM OneItemMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID in " + StrQuery + ")";
            try
            {
                using (pcmd = PGS.GetCommand(strSqlQuery))
                {
                    using (dtrRecord = pcmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            fMin = DBService.GetInt("MinFoodKbnGroupID", -1, dtrRecord);
                            fMax = DBService.GetInt("MaxFoodKbnGroupID", -1, dtrRecord);
                            bMin = DBService.GetInt("MinBalanceTargetCode", -1, dtrRecord);
                            bMax = DBService.GetInt("MaxBalanceTargetCode", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                // An equal minimum and maximum means every selected item has the same code: codes
                // 2, 2 and 2 set FoodKbnGroupID to 2, while codes 2 and 5 leave it at -1. If none
                // of the ids exists, both values come from the same NULL read with the same
                // fallback, so they compare equal and that fallback is copied out.
                if (fMin == fMax)
                {
                    FoodKbnGroupID = fMin;
                }
                if (bMin == bMax)
                {
                    BalanceTargetCode = bMin;
                }
                return result;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;
            }
        }


        /// <summary>
        /// Releases the Component and suppresses the finalizer, which would otherwise call
        /// Dispose(false) later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose and false when called from the finalizer;
        /// only the first case touches the managed Component, because during finalization it may
        /// already have been finalized itself.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called; it passes false, so managed members are left
        /// alone.
        /// </summary>
        ~OneItemMenuMasterDL()
        {
            Dispose(false);
        }
    }
}
