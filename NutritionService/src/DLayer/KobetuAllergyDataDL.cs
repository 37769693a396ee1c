/*
 * Reads and writes KobetuAllergyData rows, keyed by MenuKbn, MenuId and FoodID, and builds food
 * lists in which each food is marked with a symbol string. MenuKbn 1, 2 and 3 decide which table's
 * id is matched with MenuId: OneMealMenuData.OneDayMenuID, OneItemMenuData.MealMenuMasterID or
 * OneItemMenuMaterialMaster.OneItemMenuMasterID. Save opens a DBService transaction and runs
 * Delete inside it. Save, DeleteAll, InsertAll and Insert end in CommitTrans or RollbackTrans,
 * while Delete does so only when its own BeginTrans call returned true. InsertAll first asks
 * GetKobetuMenuId which menus use the food, and each public reader logs an exception through
 * LogTblManager and returns the list built so far.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionService.DLayer
{
    ///----------------------------------------------------------------------
    /// <className>
    /// KobetuAllergyDataDL
    /// </className>
    /// <summary>
    /// 所属アレルギーデータL
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    ///----------------------------------------------------------------------
    internal class KobetuAllergyDataDL : IDisposable
    {
        #region 保存、削除処理

        /// <summary>
        /// 所属アレルギーデータの新規登録
        /// </summary>
        /// <param name="Kobetu"></param>
        /// <returns></returns>
        public bool Save(List<KobetuAllergyData> Kobetu)
        {
            var pgs = new PosGreService();
            string sql;
            var count = 0;
            // Replaces the flag rows of one menu with the list. Only the first element's MenuKbn
            // and MenuId are cleared, so the elements are expected to share them; an element for
            // another menu is inserted beside whatever rows that menu already has. An empty list
            // runs no statement and commits the empty transaction. Example: three elements for
            // MenuKbn 2, MenuId 15 clear every row of that menu, then insert three rows.
            DBService.BeginTrans();
            try
            {
                foreach (var data in Kobetu)
                {
                    if (count == 0)
                    {
                        // FoodId -1 fails the FoodId > 0 test in Delete, so every food of the menu
                        // is removed. Delete returns false when the menu had no rows; that result
                        // is not used here, so a menu saved for the first time still gets its
                        // inserts. Delete runs inside this transaction and leaves its commit or
                        // rollback to this method, so a failed insert restores the deleted flags.
                        Delete(data.MenuKbn, data.MenuId, -1);
                    }

                    using (var cmd = pgs.GetCommand(""))
                    {
                        sql = "";
                        sql += "INSERT INTO KobetuAllergyData VALUES (";
                        sql += data.MenuKbn + ",";
                        sql += data.MenuId + ",";
                        sql += data.FoodID;
                        // GetSqlInsertAdd supplies the remaining text before the closing
                        // parenthesis, so the values are positional: the table's first three
                        // columns must be MenuKbn, MenuId and FoodID in that order.
                        sql += DBService.GetSqlInsertAdd();
                        sql += ")";
                        cmd.CommandText = sql;
                        
                        cmd.ExecuteNonQuery();
                    }
                    count++;
                }
            }
            catch
            {
                // An exception from any insert stops the loop, rolls back the rows inserted for
                // earlier elements as well and returns false.
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// 所属アレルギーデータ一括削除処理
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="FoodId"></param>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public bool DeleteAll(int MenuKbn, int FoodId, List<int> MenuId)
        {
            // Removes the single FoodId flag from each menu in MenuId under MenuKbn, reusing one
            // command for every statement. A menu without that row is not an error, since the row
            // count is not read. An empty MenuId runs nothing and still reaches CommitTrans and
            // returns true.
            var pgs = new PosGreService();
            var sql = "";
            try
            {
                using (var cmd = pgs.GetCommand(""))
                {
                    foreach (var id in MenuId)
                    {
                        sql = "";
                        sql += "DELETE  FROM KobetuAllergyData WHERE ";
                        sql += "MenuKbn = " + MenuKbn + " AND ";
                        sql += "MenuId = " + id + " AND ";
                        sql += "FoodId = " + FoodId;
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                // The first statement that throws ends the loop, so ids after it are not visited
                // before RollbackTrans.
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// 所属アレルギーデータ一機登録処理
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="FoodId"></param>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public bool InsertAll(int MenuKbn, int FoodId, List<int> MenuId)
        {
            var pgs = new PosGreService();
            var sql = "";
            var MenuIdList = new List<int>();
            // MenuIdList holds the menus under MenuKbn whose ingredients include FoodId, flagged
            // or not. If that lookup fails it logs and returns what it had read, so an empty
            // result makes the loop write nothing while this method still commits and returns
            // true.
            MenuIdList = GetKobetuMenuId(MenuKbn, FoodId);
            try
            {
                using (var cmd = pgs.GetCommand(""))
                {
                    foreach (var id in MenuId)
                    {
                        // Ids of MenuId that do not use the food are skipped. Deleting before
                        // inserting keeps one row per menu and food however often this runs.
                        // Example: MenuId [5, 7] with MenuIdList [7, 9] rewrites menu 7 only; 5 is
                        // skipped and 9 is left as it is.
                        if (GetId(MenuIdList, id))
                        {
                            //Delete
                            sql = "";
                            sql += "DELETE FROM KobetuAllergyData WHERE ";
                            sql += "MenuKbn = " + MenuKbn + " AND ";
                            sql += "MenuId = " + id + " AND ";
                            sql += "FoodId = " + FoodId;
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();

                            //Insert
                            sql = "";
                            sql += "INSERT INTO KobetuAllergyData VALUES (";
                            sql += MenuKbn + ",";
                            sql += id + ",";
                            sql += FoodId;
                            sql += DBService.GetSqlInsertAdd();
                            sql += ")";
                            cmd.CommandText = sql;
                            // An insert that reports no row ends the loop, calls RollbackTrans and
                            // returns false, leaving later ids unprocessed.
                            if (cmd.ExecuteNonQuery() <= 0)
                            {
                                DBService.RollbackTrans();
                                return false;
                            }
                        }
                    }
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// Linear membership test over MenuList: true at the first element equal to id, false for
        /// an empty list or no match.
        /// </summary>
        private bool GetId(List<int> MenuList, int id)
        {
            foreach (var menu in MenuList)
            {
                if (menu == id)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// 所属アレルギーデータの　追加登録のみ
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="MenuId"></param>
        /// <param name="FoodId"></param>
        /// <returns></returns>
        public bool Insert(int MenuKbn, int MenuId, int FoodId)
        {
            // Adds one flag row without deleting first, so a second call with the same MenuKbn,
            // MenuId and FoodId adds another row unless the table itself rejects it. A zero row
            // count or an exception calls RollbackTrans and returns false; otherwise CommitTrans
            // runs.
            var pgs = new PosGreService();

            string sql;

            try
            {
                using (var cmd = pgs.GetCommand(""))
                {
                    sql = "";
                    sql += "INSERT INTO KobetuAllergyData VALUES (";
                    sql += MenuKbn + ",";
                    sql += MenuId + ",";
                    sql += FoodId;
                    sql += DBService.GetSqlInsertAdd();
                    sql += ")";
                    cmd.CommandText = sql;
                 if (cmd.ExecuteNonQuery() <= 0)
                    {
                        DBService.RollbackTrans();
                        return false;
                    }
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// 所属アレルギーデータの　削除のみ
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="MenuId"></param>
        /// <param name="FoodId"></param>
        /// <returns></returns>
        public bool Delete(int MenuKbn, int MenuId, int FoodId)
        {
            // FoodId above zero removes that one food; zero or below removes every food flag of
            // the menu, as Save does with -1. No matching row counts as failure: it rolls back and
            // returns false. Inside a caller's transaction (Save's) the caller commits or rolls back.
            var pgs = new PosGreService();
            var sql = "";
            // isTrans holds what BeginTrans returned, and every CommitTrans and RollbackTrans
            // below is guarded by it.
            var isTrans = DBService.BeginTrans();
            try
            {
                using (var cmd = pgs.GetCommand(""))
                {
                    sql = "DELETE FROM KobetuAllergyData WHERE MenuKbn=" + MenuKbn +
                              " AND  MenuId=" + MenuId;
                    // Example: MenuKbn 1, MenuId 15, FoodId 12 deletes only the row with FoodID
                    // 12. FoodId 0 or -1 sends the statement without a FoodID test and clears all
                    // foods of menu 15 under MenuKbn 1.
                    if (FoodId > 0)
                    {
                        sql += " AND FoodID=" + FoodId;
                    }
                    cmd.CommandText = sql;
                    if (cmd.ExecuteNonQuery() <= 0)
                    {
                        if (isTrans) DBService.RollbackTrans();
                        return false;
                    }
                }
            }
            catch
            {
                if (isTrans) DBService.RollbackTrans();
                return false;
            }

            if (isTrans) DBService.CommitTrans();
            return true;
        }

        #endregion

        #region 取得

        /// <summary>
        /// 所属アレルギー取得
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public List<KobetuAllergyData> GetKobetuAllergyFood(int MenuKbn, int MenuId)
        {
            var pgs = new PosGreService();
            var list = new List<KobetuAllergyData>();
            var sql = "";
            var KobetuId = 0;
            // Each case matches MenuId against its own table's id and joins that same id to
            // KobetuAllergyData.MenuId. For any MenuKbn other than 1, 2 or 3 no case runs and sql
            // stays empty.
            switch (MenuKbn)
            {
                case 1:
                    sql = "SELECT FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.FoodGroupID, FoodIngredientChart.Allergy, KobetuAllergyData.MenuKbn, KobetuAllergyData.MenuId, KobetuAllergyData.FoodID AS KobetuFoodID ";
                    // The LEFT JOIN to KobetuAllergyData takes this menu's flag row for each food, so a
                    // food is listed once however many foods of the menu are flagged.
                    sql += " FROM (OneMealMenuData INNER JOIN (OneItemMenuData INNER JOIN (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) ON OneMealMenuData.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) LEFT JOIN KobetuAllergyData ON OneMealMenuData.OneDayMenuID = KobetuAllergyData.MenuId AND KobetuAllergyData.MenuKbn = @MenuKbn AND KobetuAllergyData.FoodID = FoodIngredientChart.FoodID ";
                    sql += " WHERE (((OneMealMenuData.OneDayMenuID)=" + MenuId + "))";
                    sql += " ORDER BY FoodIngredientChart.FoodID";
                    break;
                case 2:
                    sql = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.FoodGroupID, FoodIngredientChart.Allergy, KobetuAllergyData.MenuKbn, KobetuAllergyData.MenuId, KobetuAllergyData.FoodID AS KobetuFoodID ";
                    sql += " FROM (OneItemMenuData INNER JOIN (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) LEFT JOIN KobetuAllergyData ON OneItemMenuData.MealMenuMasterID = KobetuAllergyData.MenuId AND KobetuAllergyData.MenuKbn = @MenuKbn AND KobetuAllergyData.FoodID = FoodIngredientChart.FoodID ";
                    sql += " WHERE (((OneItemMenuData.MealMenuMasterID)=" + MenuId + "))";
                    sql += " ORDER BY  FoodIngredientChart.FoodID";
                    break;
                case 3:
                    sql = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.FoodGroupID, FoodIngredientChart.Allergy, KobetuAllergyData.MenuKbn, KobetuAllergyData.MenuId, KobetuAllergyData.FoodID AS KobetuFoodID ";
                    sql += " FROM (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN KobetuAllergyData ON OneItemMenuMaterialMaster.OneItemMenuMasterID = KobetuAllergyData.MenuId AND KobetuAllergyData.MenuKbn = @MenuKbn AND KobetuAllergyData.FoodID = FoodIngredientChart.FoodID ";
                    sql += " WHERE (((OneItemMenuMaterialMaster.OneItemMenuMasterID)=" + MenuId + "))";
                    sql += " ORDER BY  FoodIngredientChart.FoodID";
                    break;
            }

            try
            {
                using (var cmd = pgs.GetCommand(sql))
                {
                    // Binds the @MenuKbn placed inside the LEFT JOIN condition, so flag rows
                    // stored under another MenuKbn for the same MenuId never join. MenuId itself
                    // is written into the WHERE text.
                    cmd.Parameters.AddWithValue("MenuKbn", MenuKbn);
                    using (var r_dtrRecord = cmd.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            //-- レコード取得
                            while (r_dtrRecord.Read())
                            {
                                var kob = new KobetuAllergyData();
                                // MenuKbn and MenuId come from the arguments, not the row, so
                                // every entry carries the same values, including foods with no
                                // flag row.
                                kob.MenuKbn = MenuKbn;
                                kob.MenuId = MenuId;
                                kob.FoodID = DBService.GetInt("FoodId", 0, r_dtrRecord);
                                kob.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
                                kob.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
                                kob.Allergy = "";
                                // For a food without a flag row the KobetuAllergyData columns of
                                // the joined row are null, and they are read here with the default
                                // 0.
                                int MenuKbn2 = DBService.GetInt("MenuKbn", 0, r_dtrRecord);
                                KobetuId = DBService.GetInt("KobetuFoodID", 0, r_dtrRecord);
                                // The flag test comes first, so a food flagged for this menu shows
                                // '○' even when its FoodIngredientChart Allergy value is positive.
                                // '●' marks an unflagged food with Allergy above 0, and any other
                                // food keeps the empty string. Example: FoodID 8 with KobetuFoodID
                                // 8 shows '○'; with no flag row and Allergy 1 it shows '●'.
                                if (MenuKbn2 == MenuKbn && KobetuId == kob.FoodID)
                                {
                                    kob.Allergy = "○";
                                }

                                else if (DBService.GetInt("Allergy", 0, r_dtrRecord) > 0)
                                {
                                    kob.Allergy = "●";
                                }

                                kob.GroupId = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
                                list.Add(kob);
                            }
                        }

                        r_dtrRecord.Close();
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than thrown. The caller gets the rows read before the
                // failure, possibly none, and cannot tell a failed read from a menu without foods.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message);
                return list;
            }
        }

        /// <summary>
        /// 所属メニューId取得
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="FoodId"></param>
        /// <returns></returns>
        public List<int> GetKobetuMenuId(int MenuKbn, int FoodId)
        {
            var pgs = new PosGreService();
            var list = new List<int>();
            var sql = "";
            // Lists, under MenuKbn's table, the ids of menus whose ingredients include FoodId,
            // whether or not they are flagged; KobetuAllergyData is not read. Grouping by menu id
            // and FoodID collapses a food used in several items of one menu to one id, and HAVING
            // keeps only FoodId. Example: menu 4 using FoodId 12 in two items yields the joined
            // row (4, 12) twice, which groups to a single 4. Any other MenuKbn leaves sql empty.
            switch (MenuKbn)
            {
                case 1:
                    sql = "SELECT OneMealMenuData.OneDayMenuID AS OenMenuId";
                    sql += " FROM OneMealMenuData INNER JOIN (OneItemMenuData INNER JOIN (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) ON OneMealMenuData.MealMenuMasterID = OneItemMenuData.MealMenuMasterID ";
                    sql += " GROUP BY OneMealMenuData.OneDayMenuID, FoodIngredientChart.FoodID ";
                    sql += " HAVING (((FoodIngredientChart.FoodID)=" + FoodId + ")) ";
                    sql += " ORDER BY OneMealMenuData.OneDayMenuID";
                    break;
                case 2:
                    sql = "SELECT OneItemMenuData.MealMenuMasterID  AS OenMenuId";
                    sql += " FROM OneItemMenuData INNER JOIN (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) ON OneItemMenuData.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID ";
                    sql += " GROUP BY OneItemMenuData.MealMenuMasterID, FoodIngredientChart.FoodID ";
                    sql += " HAVING (((FoodIngredientChart.FoodID)=" + FoodId + ")) ";
                    sql += " ORDER BY OneItemMenuData.MealMenuMasterID";
                    break;
                case 3:
                    sql = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID  AS OenMenuId";
                    sql += " FROM OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
                    sql += " GROUP BY OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID ";
                    sql += " HAVING (((FoodIngredientChart.FoodID)=" + FoodId + "))";
                    sql += " ORDER BY OneItemMenuMaterialMaster.OneItemMenuMasterID";
                    break;
            }

            try
            {
                var MenuId = 0;
                using (var cmd = pgs.GetCommand(sql))
                using (var r_dtrRecord = cmd.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        //-- レコード取得
                        while (r_dtrRecord.Read())
                        {
                            MenuId = 0;
                            // Read by the alias OenMenuId, which every case gives its id column,
                            // so the alias must stay the same in all three queries.
                            MenuId = DBService.GetInt("OenMenuId", 0, r_dtrRecord);
                            list.Add(MenuId);
                        }
                    }

                    r_dtrRecord.Close();
                }

                return list;
            }
            catch (Exception ex)
            {
                // A failure returns the ids read so far, and InsertAll then treats that shorter
                // list as the full set of menus using the food.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message);
                return list;
            }
        }

        /// <summary>
        /// 個別アレルギー取得
        /// </summary>
        /// <param name="MenuKbn"></param>
        /// <param name="MenuId"></param>
        /// <returns></returns>
        public List<KobetuAllergyData> GetAllKobetuAllergy(int MenuKbn, int MenuId)
        {
            var pgs = new PosGreService();
            var list = new List<KobetuAllergyData>();
            // Returns one entry per flag row of the given menu. Because there is no ORDER BY, the
            // entries come in whatever order the database returns. The LEFT JOIN keeps a flag
            // whose FoodID has no FoodIngredientChart row; its food columns are null and are read
            // with the defaults 0 and an empty string. Unlike GetKobetuAllergyFood, Allergy is not
            // set.
            var sql =
                "SELECT FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, FoodIngredientChart.FoodGroupID, KobetuAllergyData.MenuKbn, KobetuAllergyData.MenuId";
            sql += " FROM KobetuAllergyData LEFT JOIN FoodIngredientChart ON KobetuAllergyData.FoodID = FoodIngredientChart.FoodID";
            sql += " WHERE (KobetuAllergyData.MenuKbn=" + MenuKbn + " AND KobetuAllergyData.MenuId=" + MenuId + ")";

            try
            {
                using (var cmd = pgs.GetCommand(sql))
                using (var r_dtrRecord = cmd.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        //-- レコード取得
                        while (r_dtrRecord.Read())
                        {
                            var kob = new KobetuAllergyData();
                            kob.MenuKbn = MenuKbn;
                            kob.MenuId = MenuId;
                            kob.FoodID = DBService.GetInt("FoodId", 0, r_dtrRecord);
                            kob.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
                            kob.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
                            kob.GroupId = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
                            list.Add(kob);
                        }
                    }

                    r_dtrRecord.Close();
                }

                return list;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message);
                return list;
            }
        }

        /// <summary>
        /// 所属アレルギー取得
        /// </summary>
        /// <returns></returns>
        public List<KobetuAllergyData> GetAllKobetuAllergy()
        {
            var pgs = new PosGreService();
            var list = new List<KobetuAllergyData>();
            var sql = "";
            // Lists every FoodIngredientChart food once, ordered by FoodID. The RIGHT JOIN keeps
            // foods no menu has flagged. Max(MenuId) collapses any number of flag rows, of every
            // MenuKbn, into one value that FillKobetuAllergyReader uses only as a test for a flag
            // somewhere. Example: food 3 flagged in menus 2 and 9 gives KobetuAllergy 9, and a
            // food with no flag row gives null.
            sql = "SELECT FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.Allergy, Max(KobetuAllergyData.MenuId) AS KobetuAllergy";
            sql += " FROM KobetuAllergyData RIGHT JOIN FoodIngredientChart ON KobetuAllergyData.FoodID = FoodIngredientChart.FoodID";
            sql += " GROUP BY FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.Allergy";
            sql += " ORDER BY FoodIngredientChart.FoodID";

            try
            {
                using (var cmd = pgs.GetCommand(sql))
                using (var r_dtrRecord = cmd.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        //-- レコード取得
                        while (r_dtrRecord.Read())
                        {
                            list.Add(FillKobetuAllergyReader(r_dtrRecord));
                        }
                    }

                    r_dtrRecord.Close();
                }

                return list;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message);
                return list;
            }
        }

        /// <summary>
        /// データレコードへ設定
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        /// <returns>所属アレルギーデータ</returns>
        private KobetuAllergyData FillKobetuAllergyReader(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            var KobetuAllergy = 0;
            var f = new KobetuAllergyData();
            f.FoodID = DBService.GetInt("FoodId", 0, r_dtrRecord);
            f.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            f.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
            var Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord);
            KobetuAllergy = DBService.GetInt("KobetuAllergy", 0, r_dtrRecord);
            // Here the FoodIngredientChart Allergy value wins, the reverse of
            // GetKobetuAllergyFood. A positive Allergy gives '●' even when the food is flagged,
            // '▲' marks a food that is only flagged, and a food with neither leaves Allergy
            // unassigned. Because KobetuAllergy is a MenuId maximum, flags whose MenuIds are all 0
            // or below do not count. Example: Allergy 0 with KobetuAllergy 9 gives '▲'; Allergy 1
            // with KobetuAllergy 9 gives '●'.
            if (Allergy > 0)
            {
                f.Allergy = "●";
            }
            else if (KobetuAllergy > 0)
            {
                f.Allergy = "▲";
            }

            return f;
        }

        #endregion
        #region インスタンス
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Initializes a new instance of the <see cref="KobetuAllergyDataDL"/> class.
        /// </summary>
        public KobetuAllergyDataDL()
        {
        }
        #endregion

        #region リソース解放
        /// <summary>
        /// 重複する呼び出しを検出するには
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases component, and SuppressFinalize then stops the finalizer from
            // running for an object already released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        /// <param name="disposing">显式回收标志</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag turns every call after the first into a no-op.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Only the explicit path touches component; from the finalizer, disposing is
                    // false and component is left to the garbage collector.
                    component.Dispose();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~KobetuAllergyDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
