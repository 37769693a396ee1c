/*
 * Reads and writes one-meal menu rows (OneMealMenuMaster) in PostgreSQL through Npgsql, together
 * with the link tables OneMealMenuData and OneItemMenuData that tie meals to day menus and to dish
 * items. Each public method builds its SQL text by string concatenation and limits it to a group
 * with DBService.SetWhereGroupCode. It then gets a command from a new PosGreService and either
 * maps reader rows to objects through the private Fill methods or runs a scalar or non-query
 * command. Most failures are caught, logged through LogTblManager.Save and turned into a return
 * value such as null, 0, -1 or false. New IDs come from ContlorNewManageer.GetContolor and are
 * written back with SetContolor only after the insert reports one affected row, so that pair must
 * keep its order around the insert.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Npgsql;

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Keeps no connection or query state between calls: every method creates its own PosGreService
    /// and command, and the only fields are the disposal flag and Component at the end of the
    /// class.
    /// </summary>
    public class OneMealMenuMasterDL : IDisposable
    {

        #region Get元_献立テーブルのアレルギー情報列挙
        /// <summary>
        /// 献立テーブルのアレルギー情報列挙を取得してくる
        /// </summary>
        /// <param name="pGroupCode">取得されたグループコード</param>
        /// <param name="rOneMealMenuMasterID">取得する献立ID</param>
        /// <returns>献立テーブルのアレルギー情報列挙を返す。</returns>
        public List<int> GetAllergyItemId(string pGroupCode, int rOneMealMenuMasterID)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            // A fresh PosGreService per call supplies the command; nothing is shared with the
            // other methods of this class.
            PosGreService posGreService = new PosGreService();
            // Created before the try, so the method returns an empty list rather than null when
            // the meal has no links or the query throws; rows read before a failure stay in it.
            List<int> itemList = new List<int>();

            try
            {
				// Reads the OneItemMenuData link rows of one meal; each row ties the meal, by
				// MealMenuMasterID, to one dish item, and the item IDs are what the caller gets
				// back.
				strSQL = "SELECT OneItemMenuData.MealMenuMasterID, OneItemMenuData.OneItemMenuMasterID";
				// rOneMealMenuMasterID is an int, so concatenating it gives a plain numeric
				// literal; the group condition text comes from DBService.SetWhereGroupCode with
				// the caller's pGroupCode.
				strSQL = strSQL + " FROM OneItemMenuData "
				   + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + rOneMealMenuMasterID;

                // The using blocks dispose the command and the reader even when ExecuteReader or
                // Read throws, before control reaches the catch.
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        // HasRows guards the loop; with no rows the list is left empty instead of
                        // being replaced.
                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                // Item IDs are appended in reader order; there is no ORDER BY, so
                                // the order is whatever PostgreSQL returns, and an item linked
                                // twice to the same meal appears twice.
                                itemList.Add(DBService.GetInt("OneItemMenuMasterID", 0, dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry carries the class's full name and the current method name joined
                // by a comma, plus the exception message; the exception is not rethrown, so
                // callers only see a possibly shorter list.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return itemList;
        }
        #endregion

        #region Get元_A_OneMealMenuMaster詳細情報
        /// <summary>
        ///A_OneMealMenuMasterの詳細情報を取得する
        /// </summary>
        /// <param name="pGroupCode">取得するグループコード</param>
        /// <param name="rOneMealMenuMasterID">取得する献立ID</param>
        /// <returns>OneMealMenuMaster詳細情報を取得する</returns>
        public OneMealMenuMaster GetItem(string pGroupCode, int rOneMealMenuMasterID)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Stays null when no row matches or the query fails, so callers must test for null
            // before using the result.
            OneMealMenuMaster oneMealMenuMaster = null;
            strSQL = "";

            try
            {
                // SELECT * lets FillDataRecord find every column it reads by name. The group
                // condition here is built from NMService.isGroupId.
                strSQL = "SELECT * FROM OneMealMenuMaster WHERE  " + DBService.SetWhereGroupCode(NMService.isGroupId) + " AND MealMenuMasterID = " + rOneMealMenuMasterID;
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        // Only the first row is mapped; any further rows are ignored.
                        if (dtrRecord.Read())
                        {
                            oneMealMenuMaster = FillDataRecord(dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the null set above is what the caller receives.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return oneMealMenuMaster;
        }
        #endregion

        #region 献立テーブルのアレルギー詳細情報
        /// <summary>
        /// 献立テーブルのアレルギー詳細情報を取得する
        /// </summary>
        /// <param name="pGroupCode">取得するグループコード</param>
        /// <returns>献立テーブルのアレルギー詳細情報を取得する</returns>
        public OneMealMenuAllergy GetAllergyItem(string pGroupCode, int rOneMealMenuMasterID)
        {
			string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Null unless a row is found, as in GetItem.
            OneMealMenuAllergy itemList = null;
            strSQL = "";

            try
            {
				// Only the four columns FillAllergyDataRecord maps are selected; the food kind
				// name is taken from FoodKindMaster.
				strSQL = "SELECT OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindName ";
                // With an INNER JOIN, a meal whose FoodKindCode has no FoodKindMaster row is not
                // returned, and the method gives null just as it does for an unknown ID.
                strSQL += " FROM FoodKindMaster INNER JOIN OneMealMenuMaster ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode ";
                // The two-argument SetWhereGroupCode is given the table name for the group
                // condition, the form this class uses wherever a query joins tables.
                strSQL += " WHERE " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND MealMenuMasterID = " + rOneMealMenuMasterID;

                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // FillAllergyDataRecord fills an OneMealMenuAllergy from the single
                            // row read here.
                            itemList = FillAllergyDataRecord(dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller gets null for a failed query as well as for a
                // missing meal.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return itemList;
        }
        #endregion

        #region A_OneMealMenuMaster詳細情報
        /// <summary>
        ///A_OneMealMenuMasterの詳細情報を取得する
        /// </summary>
        /// <param name="pGroupCode">取得するグループコード</param>
        /// <param name="rMenuName">取得する献立名</param>
        /// <returns>OneMealMenuMaster詳細情報を取得する</returns>
        public OneMealMenuMaster GetItem(string pGroupCode, string rMenuName)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            OneMealMenuMaster oneMealMenuMaster = null;

            try
            {
                strSQL = "SELECT * FROM OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
                // The name is passed through StringService.SQLInjection and wrapped in single
                // quotes, and it must equal MenuName exactly; no Displayflag condition applies, so
                // hidden menus are found too.
                strSQL = strSQL + " AND MenuName = '" + StringService.SQLInjection(rMenuName) + "'";

                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        // Without ORDER BY, when several menus in the group share the name, which
                        // one is returned is not fixed.
                        if (dtrRecord.Read())
                        {
                            oneMealMenuMaster = FillDataRecord(dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; null reaches the caller.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return oneMealMenuMaster;
        }
        #endregion

        #region 献立テーブル主キーのMAX値を取得する
        /// <summary>
        /// 献立テーブル主キーのMAX値を取得する
        /// </summary>
        /// <param name="pGroupCode">取得するグループコード</param>
        /// <returns>献立テーブル主キーのMAX値を返す</returns>
        public int GetMaxId(string pGroupCode)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Returned unchanged when the query fails, so 0 doubles as the error result.
            int maxId = 0;

            try
            {
                // MAX over no rows still yields one row whose ID is NULL, so Read succeeds even
                // for an empty group and the value comes from GetInt with 0 as its fallback
                // argument.
                strSQL = "SELECT MAX(MealMenuMasterID) AS ID FROM OneMealMenuMaster ";
                strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode);

                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // The column is read by the alias ID given in the SELECT.
                            maxId = DBService.GetInt("ID", 0, dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch { }

            // A caller cannot tell an empty group from a failed query: both give 0, and the empty
            // catch above leaves no log entry.
            return maxId;
        }
        #endregion

        #region 献立テーブル一覧
        /// <summary>
        /// A_OneDayMenuMasterの一覧を取得する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <returns>献立テーブル一覧を返す。</returns>
        public List<OneMealMenuMaster> GetList(string pGroupCode)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Null, not an empty list, when the group has no menus or the query fails; it is
            // created only once HasRows is true.
            List<OneMealMenuMaster> itemList = null;

            try
            {
                // Selects every column of every menu in the group, whatever its Displayflag, in no
                // fixed order.
                strSQL = "SELECT * FROM OneMealMenuMaster ";
                strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode);

                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            itemList = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                // FillDataRecord builds a new object per row, so list entries
                                // share no state.
                                itemList.Add(FillDataRecord(dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged; whatever itemList held at that point, null or a partly
                // filled list, is returned.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return itemList;
        }
        #endregion

        #region A_OneMealMenuMasterの一覧を取得する
        /// <summary>
        /// A_OneDayMenuMasterの一覧を取得する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="OneDayMenuID">　一日献立NO</param>
        /// <returns>A_OneMealMenuMasterの一覧を返す。</returns>
        public List<OneMealMenuMaster> GetList(string pGroupCode, int OneDayMenuID)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Null when the day menu has no linked meals or the query fails, as in the
            // one-argument GetList.
            List<OneMealMenuMaster> itemList = null;

			// The column list names the same nineteen columns FillDataRecord reads, so a column
			// added to the mapper must be added here too; the mapper looks columns up by name, so
			// their order here does not matter.
			strSQL = "SELECT";
            strSQL += " OneMealMenuMaster.MealMenuMasterID,";
            strSQL += " OneMealMenuMaster.MenuDate,";
            strSQL += " OneMealMenuMaster.FoodKindCode,";
            strSQL += " OneMealMenuMaster.MenuName,";
            strSQL += " OneMealMenuMaster.Furigana,";
            strSQL += " OneMealMenuMaster.ScrappageFlag,";
            strSQL += " OneMealMenuMaster.Remarks,";
            strSQL += " OneMealMenuMaster.ImageFileName,";
            strSQL += " OneMealMenuMaster.PhotoId,";
            strSQL += " OneMealMenuMaster.Displayflag,";
            strSQL += " OneMealMenuMaster.CalorieTargetRate,";
            strSQL += " OneMealMenuMaster.ProteinTargetRate,";
            strSQL += " OneMealMenuMaster.FatTargetRate,";
            strSQL += " OneMealMenuMaster.SugarTargetRate,";
            strSQL += " OneMealMenuMaster.SaltTargetRate,";
            strSQL += " OneMealMenuMaster.NoOfPersons,";
            strSQL += " OneMealMenuMaster.WeightchangeFlag, ";
            strSQL += " OneMealMenuMaster.BalanceTargetCode, ";
            strSQL += " OneMealMenuMaster.FoodKbnGroupID";
            // Starting from OneMealMenuData keeps only meals linked to the given day menu; a meal
            // linked to it more than once comes back once per link, since there is no DISTINCT.
            strSQL += " FROM OneMealMenuData";
            strSQL += " INNER JOIN OneMealMenuMaster";
            strSQL += " ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID";
            // The group condition is placed on OneMealMenuData through the table-qualified
            // overload, and OneDayMenuID picks the day menu.
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode) + " AND OneMealMenuData.OneDayMenuID=" + OneDayMenuID;

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            itemList = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                // Each row becomes a full OneMealMenuMaster, including target
                                // rates and person count.
                                itemList.Add(FillDataRecord(dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller gets null or the rows read before the failure.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return itemList;
        }
        #endregion

        #region 献立テーブルを一覧を取得する
        /// <summary>
        /// 献立テーブルを一覧を取得する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="sDate">日付1</param>
        /// <param name="eDate">日付2</param>
        /// <returns>献立テーブルを一覧を取得する</returns>
        public List<OneMealMenuMaster> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            // Delegates with FoodKindId -1 and an empty MenuName, which switch off the kind and
            // name filters, and SortByDate 1, which orders by date, then name, then time zone,
            // each ascending.
            return GetListDetail(pGroupCode, sDate, eDate, -1, "", 1);
        }
        #endregion

        #region 献立テーブルを一覧を取得する
        /// <summary>
        /// 献立テーブルを一覧詳細を取得する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="rDate1">日付1</param>
        /// <param name="rDate2">日付2</param>
        /// <param name="FoodKindId">料理種類NO</param>
        /// <param name="MenuName">献立名</param>
        /// <param name="SortByDate">日付の並べ替え</param>
        /// <returns>献立テーブルを一覧を取得する</returns>
        public List<OneMealMenuMaster> GetListDetail(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int SortByDate)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            // Null when nothing matches or the query fails; otherwise filled with one entry per
            // result row.
            List<OneMealMenuMaster> itemList = null;

            // DISTINCT works on all six selected columns, including OneMealMenuData.TimeZoneID, so
            // a meal used under two time zones still yields two rows while repeated links in the
            // same time zone collapse into one.
            strSQL = "SELECT distinct OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, ";
            strSQL += " OneMealMenuMaster.FoodKindCode, FoodKindMaster.FoodKindName, OneMealMenuData.TimeZoneID ";
            strSQL += " FROM (OneMealMenuMaster INNER JOIN FoodKindMaster ON OneMealMenuMaster.FoodKindCode = FoodKindMaster.FoodKindCode) ";
            // LEFT JOIN keeps meals that have no OneMealMenuData link, with TimeZoneID NULL for
            // them; the join matches both the meal ID and GroupCode.
            strSQL += " LEFT JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneMealMenuData.GroupCode ";
            // Only menus with Displayflag true are listed; the count in GetListDetailCount uses
            // the same condition.
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND  OneMealMenuMaster.Displayflag=true ";
            if (Convert.ToString(rDate1) != "")
            {
                // Both date bounds are inclusive and formatted by DBService.GetSqlDate; rDate1 is
                // the lower bound and rDate2 the upper one.
                string sSqlDate = " And OneMealMenuMaster.MenuDate >=" + DBService.GetSqlDate(rDate1);
                strSQL += sSqlDate;
            }
            if (Convert.ToString(rDate2) != "")
            {
                string sSqlDate = " And OneMealMenuMaster.MenuDate <=" + DBService.GetSqlDate(rDate2);
                strSQL += sSqlDate;
            }
            if (FoodKindId != -1)
            {
                // FoodKindId -1 means no kind filter; any other value is turned into the
                // FoodKindCode values that FoodKindMaster lists under that FoodKindId.
                string kindSql = " And FoodKindMaster.FoodKindCode IN(SELECT FoodKindCode FROM FoodKindMaster  WHERE  FoodKindId=" + FoodKindId + ") ";
                strSQL += kindSql;
            }
            if (MenuName != "")
            {
                // An empty MenuName skips the filter; otherwise the text goes through
                // StringService.SearchString and is matched anywhere inside MenuName with LIKE
                // '%...%'.
                string nameSql = " And OneMealMenuMaster.MenuName LIKE '%" + StringService.SearchString(MenuName) + "%' ";
                strSQL += nameSql;
            }
            // SortByDate 1 and 2 order by date ascending or descending, each then by name and time
            // zone; 3 orders by date and name only; any other value adds no ORDER BY, so row order
            // is not fixed.
            if (SortByDate == 1)
            {
                string sort = " ORDER BY MenuDate ASC, MenuName ASC , TimeZoneID ASC ";
                strSQL += sort;
            }
            else if (SortByDate == 2)
            {
                string sort = " ORDER BY MenuDate DESC, MenuName ASC, TimeZoneID ASC ";
                strSQL += sort;
            }
            else if (SortByDate == 3)
            {
                string sort = " ORDER BY MenuDate ASC, MenuName ASC ";
                strSQL += sort;
            }

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            itemList = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                // FillDataSearchMealRecord keeps only ID, date, kind code, kind
                                // name and menu name; TimeZoneID is dropped, so a meal DISTINCT
                                // returned for two time zones becomes two entries that look alike.
                                itemList.Add(FillDataSearchMealRecord(dtrRecord));
                            }
                        }

                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; null or a partly filled list is returned.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return itemList;
        }
        #endregion

        #region 保存（CSVインポート）
        /// <summary>
        /// 献立テーブル保存を編集する
        /// </summary>
        /// <param name="pGroupCode">登録するグループコード</param>
        /// <param name="oneMealMenuMaster">献立情報</param>
        /// <returns>取得用献立テーブルId値リターン</returns>
        public int SaveCSVMealMaster(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
			PosGreService posGreService = new PosGreService();
            // result first holds the existence count, then the affected row count, and finally the
            // ID to return.
            int result = 0;
            bool isSave = false;
            StringBuilder stringBuilder = new StringBuilder();

            // The existence check matches MealMenuMasterID alone, with no group condition, and
            // runs before the try, so a failure here propagates to the caller instead of being
            // logged.
            string strSQL1 = "SELECT count(*) FROM OneMealMenuMaster WHERE MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID;
            NpgsqlCommand cmd1 = posGreService.GetCommand(strSQL1);
            result = NMService.ConvertToInt(cmd1.ExecuteScalar().ToString());
            cmd1.Dispose();

            int controlID = 0;
            // When no row has the incoming ID, a new menu is inserted under a fresh controller ID,
            // so the incoming MealMenuMasterID is not stored; otherwise the row with that ID is
            // updated in place.
            if (result == 0)
            {
                // The controller value is read now but stored with SetContolor only after the
                // insert succeeds; a failed insert leaves the controller as it was.
                controlID = ContlorNewManageer.GetContolor("controlMealMenuMasterId");
                // Explicit columns: this path writes no target rates or NoOfPersons, leaving them
                // to whatever the table supplies for omitted columns. GetSqlGroupCodeName and
                // GetSqlInsertName add leading and trailing column names that GetSqlInsertAdd
                // matches in VALUES.
                stringBuilder.Append("INSERT INTO OneMealMenuMaster(" + DBService.GetSqlGroupCodeName());
                stringBuilder.Append(" MealMenuMasterID, MenuDate,");
                stringBuilder.Append(" FoodKindCode,");
                stringBuilder.Append(" MenuName,Furigana,");
                stringBuilder.Append(" ScrappageFlag,");
                stringBuilder.Append(" Remarks,");
                stringBuilder.Append(" ImageFileName,");
                stringBuilder.Append(" PhotoId,");
                stringBuilder.Append(" Displayflag,");
                stringBuilder.Append(" WeightchangeFlag,");
                stringBuilder.Append(" FoodKbnGroupID,");
                stringBuilder.Append(" BalanceTargetCode" + DBService.GetSqlInsertName());
                // VALUES must follow the column list one for one: group code, controller ID, date,
                // kind, name, furigana, scrappage flag, remarks, image, photo, display flag,
                // weight-change flag, kind group, balance target.
                stringBuilder.Append(" ) VALUES('" + pGroupCode + "'," + controlID + ",");
                // MenuDate is concatenated inside quotes through DateTime's default ToString, so
                // the literal follows the current culture's date format.
                stringBuilder.Append("'" + oneMealMenuMaster.MenuDate + "',");
                stringBuilder.Append(oneMealMenuMaster.FoodKindCode + ",");
                stringBuilder.Append("'" + StringService.SQLInjection(oneMealMenuMaster.MenuName) + "',");
                stringBuilder.Append("'" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                stringBuilder.Append(oneMealMenuMaster.ScrappageFlag + ",");
                stringBuilder.Append("'" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
                stringBuilder.Append("'" + StringService.SQLInjection(oneMealMenuMaster.ImageFileName) + "',");
                stringBuilder.Append(oneMealMenuMaster.PhotoId + ",");
                // bool.ToString gives True or False, which PostgreSQL reads as boolean keywords
                // regardless of case.
                stringBuilder.Append(oneMealMenuMaster.Displayflag.ToString() + ",");
                stringBuilder.Append(oneMealMenuMaster.WeightchangeFlag + ",");
                stringBuilder.Append(oneMealMenuMaster.FoodKbnGroupID + ",");
                stringBuilder.Append(oneMealMenuMaster.BalanceTargetCode + DBService.GetSqlInsertAdd() + ")");

                isSave = true;
            }
            else
            {
                // The update path likewise leaves the target rates and NoOfPersons untouched.
                stringBuilder.Append("UPDATE OneMealMenuMaster SET MenuDate = '" + oneMealMenuMaster.MenuDate + "',");
                stringBuilder.Append("FoodKindCode = " + oneMealMenuMaster.FoodKindCode + ",");
                stringBuilder.Append("MenuName = '" + StringService.SQLInjection(oneMealMenuMaster.MenuName) + "',");
                stringBuilder.Append("Furigana = '" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                stringBuilder.Append("ScrappageFlag = " + oneMealMenuMaster.ScrappageFlag + ",");
                stringBuilder.Append("Remarks = '" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
                stringBuilder.Append("ImageFileName = '" + StringService.SQLInjection(oneMealMenuMaster.ImageFileName) + "',");
                stringBuilder.Append("PhotoId = " + oneMealMenuMaster.PhotoId + ",");
                stringBuilder.Append("Displayflag = " + oneMealMenuMaster.Displayflag.ToString() + ",");
                stringBuilder.Append("WeightchangeFlag = " + oneMealMenuMaster.WeightchangeFlag + ",");
                stringBuilder.Append("FoodKbnGroupID = " + oneMealMenuMaster.FoodKbnGroupID + ",");
                stringBuilder.Append("BalanceTargetCode = " + oneMealMenuMaster.BalanceTargetCode + DBService.GetSqlUpdateAdd());
                // The UPDATE is limited to pGroupCode; if the ID found by the group-free check
                // belongs to another group, no row changes and the method returns -1.
                stringBuilder.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID);
            }

            try
            {
                NpgsqlCommand cmd = posGreService.GetCommand(stringBuilder.ToString());
                result = cmd.ExecuteNonQuery();
                cmd.Dispose();
                // Exactly one affected row counts as success; zero rows, or more than one, return
                // -1.
                if (result == 1)
                {
                    if (isSave)
                    {
                        // Records the consumed controller ID before the new key is read back.
                        ContlorNewManageer.SetContolor("controlMealMenuMasterId", controlID);
                        // After an insert, the result is the group's largest MealMenuMasterID read
                        // back from the table, not controlID itself.
                        strSQL1 = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
                        NpgsqlCommand cmd2 = posGreService.GetCommand(strSQL1);

                        result = NMService.ConvertToInt(cmd2.ExecuteScalar().ToString());
                        cmd2.Dispose();
                    }
                    else
                    {
                        // After an update, the caller's own ID is returned.
                        result = oneMealMenuMaster.MealMenuMasterID;
                    }

                    return result;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Failures of the write or of the read-back are logged and reported as -1, the
                // same value as a zero-row update.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立テーブルのーを編集する
        /// <summary>
        /// 献立テーブルのーを編集する
        /// </summary>
        /// <param name="pGroupCode">登録するグループコード</param>
        /// <param name="oneMealMenuMaster">献立情報</param>
        /// <param name="id">MenuID</param>
        /// <returns>取得用献立テーブルId値リターン</returns>
        public int Update(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, int id)
        {
            PosGreService posGreService = new PosGreService();

            string strFileName;
            StringBuilder stringBuilder = new StringBuilder();
            int result;

            //When Registering Image
            strFileName = oneMealMenuMaster.ImageFileName;
            // An image name with no PhotoId yet is registered first: PathService.ImageFileName
            // gives the name to store, PhotoMasterManager.Save is called with 20, that name and
            // the original name, and the new photo ID goes into the SQL and back into the caller's
            // object. With a PhotoId already set, the name is stored as given.
            int oldphotoID = 0;
            oldphotoID = oneMealMenuMaster.PhotoId;
            if (oneMealMenuMaster.ImageFileName != null && oldphotoID == 0 && oneMealMenuMaster.ImageFileName.Length > 0)
            {
                strFileName = PathService.ImageFileName(oneMealMenuMaster.ImageFileName);
                oldphotoID = PhotoMasterManager.Save(20, strFileName, oneMealMenuMaster.ImageFileName);
                oneMealMenuMaster.PhotoId = oldphotoID;
            }

            // Every editable column is rewritten, including the five target rates and NoOfPersons
            // that the CSV path leaves alone.
            stringBuilder.Append("UPDATE OneMealMenuMaster SET ");
            stringBuilder.Append("MenuDate = '" + oneMealMenuMaster.MenuDate + "',");
            stringBuilder.Append("FoodKindCode = " + oneMealMenuMaster.FoodKindCode + ",");
            stringBuilder.Append("MenuName = '" + StringService.SQLInjection(oneMealMenuMaster.MenuName) + "',");
            stringBuilder.Append("Furigana = '" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
            stringBuilder.Append("ScrappageFlag = " + oneMealMenuMaster.ScrappageFlag + ",");
            stringBuilder.Append("Remarks = '" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
            stringBuilder.Append("imagefilename = '" + StringService.SQLInjection(strFileName) + "',");
            stringBuilder.Append("PhotoId = " + oldphotoID + ",");
            stringBuilder.Append("Displayflag = " + oneMealMenuMaster.Displayflag.ToString() + ",");
            stringBuilder.Append("CalorieTargetRate = " + oneMealMenuMaster.CalorieTargetRate + ",");
            stringBuilder.Append("ProteinTargetRate = " + oneMealMenuMaster.ProteinTargetRate + ",");
            stringBuilder.Append("FatTargetRate = " + oneMealMenuMaster.FatTargetRate + ",");
            stringBuilder.Append("SugarTargetRate = " + oneMealMenuMaster.SugarTargetRate + ",");
            stringBuilder.Append("SaltTargetRate = " + oneMealMenuMaster.SaltTargetRate + ",");
            stringBuilder.Append("NoOfPersons = " + oneMealMenuMaster.NoOfPersons + ",");
            stringBuilder.Append("WeightchangeFlag = " + oneMealMenuMaster.WeightchangeFlag + ",");
            stringBuilder.Append("FoodKbnGroupID = " + oneMealMenuMaster.FoodKbnGroupID + ",");
            stringBuilder.Append("BalanceTargetCode = " + oneMealMenuMaster.BalanceTargetCode);
            stringBuilder.Append(DBService.GetSqlUpdateAdd());
            // The row is chosen by the id parameter together with the group, not by
            // oneMealMenuMaster.MealMenuMasterID.
            stringBuilder.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + id + ";");

            try
            {
                NpgsqlCommand cmd = posGreService.GetCommand(stringBuilder.ToString());
                result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                // Returns id when exactly one row changed and -1 otherwise, including when id does
                // not exist in the group.
                if (result == 1)
                {
                    return id;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // A photo registered above is not removed when the update then fails; only the log
                // entry and -1 result remain.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立テーブルを保存
        /// <summary>
        /// 献立テーブル保存を編集する
        /// </summary>
        /// <param name="pGroupCode">登録するグループコード</param>
        /// <param name="oneMealMenuMaster">献立情報</param>
        /// <returns>取得用献立テーブルId値リターン</returns>
        public int Save(string pGroupCode, OneMealMenuMaster oneMealMenuMaster)
        {
            PosGreService posGreService = new PosGreService();
            StringBuilder stringBuilder = new StringBuilder();
            int result;
            string strFileName;

            //When Registering Image
            strFileName = oneMealMenuMaster.ImageFileName;
            // Same image step as Update: a name without a PhotoId is registered through
            // PhotoMasterManager.Save with 20, and the new ID is written back into the caller's
            // object.
            int intPhotoId = 0;
            intPhotoId = oneMealMenuMaster.PhotoId;
            if (oneMealMenuMaster.ImageFileName != null && intPhotoId == 0 && oneMealMenuMaster.ImageFileName.Length > 0)
            {
                strFileName = PathService.ImageFileName(oneMealMenuMaster.ImageFileName);
                intPhotoId = PhotoMasterManager.Save(20, strFileName, oneMealMenuMaster.ImageFileName);
                oneMealMenuMaster.PhotoId = intPhotoId;
            }


            int controlID = 0;
            // Read before the SQL is built because the new row's key is controlID; SetContolor
            // stores it only after the insert succeeds.
            controlID = ContlorNewManageer.GetContolor("controlMealMenuMasterId");

            // No column list: values are matched to table columns by position, so their order here
            // must stay the table's physical column order, with GetSqlInsertAdd supplying any
            // trailing values.
            stringBuilder.Append("INSERT INTO OneMealMenuMaster VALUES('" + pGroupCode + "',");
            stringBuilder.Append(controlID + ",'");
            // MenuDate goes into the quoted literal through DateTime's default ToString.
            stringBuilder.Append(oneMealMenuMaster.MenuDate + "',");
            stringBuilder.Append(oneMealMenuMaster.FoodKindCode + ",'");
            stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.MenuName) + "','");
            stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
            stringBuilder.Append(oneMealMenuMaster.ScrappageFlag + ",'");
            stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.Remarks) + "','");
            stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.ImageFileName) + "',");
            stringBuilder.Append(intPhotoId + ",");
            stringBuilder.Append(oneMealMenuMaster.Displayflag.ToString() + ",");
            stringBuilder.Append(oneMealMenuMaster.CalorieTargetRate + ",");
            stringBuilder.Append(oneMealMenuMaster.ProteinTargetRate + ",");
            stringBuilder.Append(oneMealMenuMaster.FatTargetRate + ",");
            stringBuilder.Append(oneMealMenuMaster.SugarTargetRate + ",");
            stringBuilder.Append(oneMealMenuMaster.SaltTargetRate + ",");
            stringBuilder.Append(oneMealMenuMaster.NoOfPersons + ",");
            stringBuilder.Append(oneMealMenuMaster.WeightchangeFlag + ",");
            stringBuilder.Append(oneMealMenuMaster.FoodKbnGroupID + ",");
            stringBuilder.Append(oneMealMenuMaster.BalanceTargetCode + DBService.GetSqlInsertAdd() + ");");

            try
            {
                NpgsqlCommand cmd = posGreService.GetCommand(stringBuilder.ToString());
                result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                // On one affected row the controller is advanced to controlID and controlID is
                // returned as the new key; anything else returns -1 and the controller is left
                // unchanged.
                if (result == 1)
                {
                    ContlorNewManageer.SetContolor("controlMealMenuMasterId", controlID);
                    return controlID;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Logged and reported as -1; the controller is not touched on this path.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }


        }
        #endregion

        #region 利用者詳細情報をコピーする
        /// <summary>
        /// 利用者詳細情報に保存する
        /// </summary>
        /// <param name="pGroupCode">保存するグループコード</param>
        /// <param name="Id">一日献立No</param>
        /// <param name="Sa">取得した差値</param>
        /// <param name="MenuDate">日付</param>
        /// <returns>コピーの取得した件数を返す</returns>
        public int CopySave2(string pGroupCode, int Id, int Sa, DateTime MenuDate)
        {
            PosGreService posGreService = new PosGreService();
            StringBuilder stringBuilder = new StringBuilder();

            // Copies the meals linked to day menu Id into new OneMealMenuMaster rows with a single
            // INSERT ... SELECT; the SELECT's expressions must stay in the order of this column
            // list.
            stringBuilder.Append("INSERT INTO OneMealMenuMaster (" + DBService.GetSqlGroupCodeName() + " MealMenuMasterID , MenuDate, FoodKindCode, MenuName, Furigana, ScrappageFlag, Remarks, ImageFileName, PhotoId, Displayflag, CalorieTargetRate, ProteinTargetRate, FatTargetRate, SugarTargetRate, SaltTargetRate, NoOfPersons, WeightchangeFlag, FoodKbnGroupID, BalanceTargetCode " + DBService.GetSqlInsertName() + " ) ");
            // New key is the old key plus Sa, so with Sa 100 meal 12 becomes 112; no check against
            // existing IDs is made here. MenuDate is replaced by the given date, pGroupCode
            // becomes the new rows' group, and all other columns are copied as they are.
            stringBuilder.Append(" SELECT '" + pGroupCode + "', OneMealMenuMaster.MealMenuMasterID + " + Sa + " AS ID,"
                + DBService.GetSqlDate(MenuDate)
                + ", OneMealMenuMaster.FoodKindCode, OneMealMenuMaster.MenuName, OneMealMenuMaster.Furigana, OneMealMenuMaster.ScrappageFlag, OneMealMenuMaster.Remarks, OneMealMenuMaster.ImageFileName, OneMealMenuMaster.PhotoId, OneMealMenuMaster.Displayflag, OneMealMenuMaster.CalorieTargetRate, OneMealMenuMaster.ProteinTargetRate, OneMealMenuMaster.FatTargetRate, OneMealMenuMaster.SugarTargetRate, OneMealMenuMaster.SaltTargetRate, OneMealMenuMaster.NoOfPersons, OneMealMenuMaster.WeightchangeFlag, OneMealMenuMaster.FoodKbnGroupID, OneMealMenuMaster.BalanceTargetCode" + DBService.GetSqlInsertAdd());
            // The join on both meal ID and GroupCode selects the meals that the day menu's
            // OneMealMenuData links point to.
            stringBuilder.Append(" FROM OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneMealMenuData.GroupCode");
            // Source rows are limited by DBService.GetWhereGroupCode on OneMealMenuMaster and by
            // OneDayMenuID equal to Id.
            stringBuilder.Append(" WHERE (" + DBService.GetWhereGroupCode("OneMealMenuMaster") + " AND ((OneMealMenuData.OneDayMenuID)=" + Id + "))");

            try
            {
                NpgsqlCommand cmd = posGreService.GetCommand(stringBuilder.ToString());
                // ExecuteNonQuery gives the number of rows inserted, 0 when the day menu has no
                // linked meals.
                int result = cmd.ExecuteNonQuery();

                cmd.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // No transaction is begun in this method; on failure it asks DBService to roll
                // back before returning -1.
                DBService.RollbackTrans();
                return -1;
            }
        }
        #endregion

        #region 利用者詳細情報をコピーする
        /// <summary>
        /// 利用者詳細情報をコピーする
        /// </summary>
        /// <param name="pGroupCode">保存するグループコード</param>
        /// <param name="Id">コピー先の一日献立No</param>
        /// <param name="OneDayMenuID">コピー元の一日献立No</param>
        /// <returns>コピーの取得した件数を返す</returns>
        public int CopySave(string pGroupCode, int Id, int OneDayMenuID)
        {
            PosGreService posGreService = new PosGreService();
            StringBuilder stringBuilder = new StringBuilder();

            string strSQL = "";
            int result;
            int controlID = 0;

            strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
            NpgsqlCommand cmd2 = posGreService.GetCommand(strSQL);
            cmd2.Dispose();

            // Reads the OneMealMenuData controller; the copied links take consecutive IDs starting
            // at this value.
            controlID = ContlorNewManageer.GetContolor("controlMealMenuDataId");

            stringBuilder.Append("INSERT INTO OneMealMenuData (" + DBService.GetSqlGroupCodeName() + "MealMenuDataID, OneDayMenuID, TimeZoneID, MealMenuMasterID" + DBService.GetSqlInsertName() + " ) ");
            // Each copied link gets MealMenuDataID = controlID - 1 + ROW_NUMBER over the source
            // rows ordered by MealMenuDataID; with controlID 50 and three source rows the new IDs
            // are 50, 51 and 52. The new rows point to day menu Id but keep the source TimeZoneID
            // and MealMenuMasterID, so both day menus share the same meal rows.
            stringBuilder.Append("SELECT '" + pGroupCode + "'," + controlID + " - 1 + ROW_NUMBER() OVER (ORDER BY OneMealMenuData.MealMenuDataID)," + Id + " AS ID, OneMealMenuData.TimeZoneID, OneMealMenuData.MealMenuMasterID " + DBService.GetSqlInsertAdd());
            stringBuilder.Append("FROM OneMealMenuData ");
            // Source links are chosen by OneDayMenuID alone, with no group condition.
            stringBuilder.Append("WHERE (((OneMealMenuData.[OneDayMenuID])=" + OneDayMenuID + ")) ");
            stringBuilder.Append("ORDER BY MealMenuDataID");

            try
            {
                NpgsqlCommand cmd = posGreService.GetCommand(stringBuilder.ToString());
                result = cmd.ExecuteNonQuery();

                cmd.Dispose();

                // Stores the last ID used: for the example above 50 + max(3 - 1, 0) = 52. With
                // zero rows copied, Math.Max keeps the stored value at controlID.
                ContlorNewManageer.SetContolor("controlMealMenuDataId", controlID + Math.Max(result - 1, 0));

                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // As in CopySave2, failure triggers a DBService rollback and -1; the controller is
                // not advanced.
                DBService.RollbackTrans();
                return -1;
            }
        }
        #endregion

        #region A_OneMealMenuMasterを編集する
        /// <summary>
        /// A_OneMealMenuMasterを編集する
        /// </summary>
        /// <param name="pGroupCode">登録するグループコード</param>
        /// <param name="oneMealMenuMaster">献立情報</param>
        /// <param name="dayType">献立区分</param>
        /// <returns>取得用献立テーブルId値リターン</returns>
        public int Save(string pGroupCode, OneMealMenuMaster oneMealMenuMaster, int dayType)
        {
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            int result = 0;
            bool isSave = false;
            StringBuilder stringBuilder = new StringBuilder();

            // Existence check for the incoming ID within the group; it runs outside the try, so
            // its failures reach the caller.
            string strSQL1 = "SELECT count(*) from OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID;
            cmd = posGreService.GetCommand(strSQL1);
            result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();

            int controlID = 0;
            // The controller is read for both paths, but only an insert uses and stores it.
            controlID = ContlorNewManageer.GetContolor("controlMealMenuMasterId");

            int controlID2 = 0;

            // For an existing meal, counts its OneItemMenuData links so the stored dish
            // composition can be compared with the object's.
            if (result > 0)
            {
                string strSQL2 = "SELECT count(*) FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID;
                using (cmd = posGreService.GetCommand(strSQL2))
                {
                    controlID2 = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
            }

            // The update turns into an insert when the object carries no item list or its item
            // count differs from the stored link count. Example: 3 stored links and 4 listed items
            // give a new row under controlID; 3 and 3 update the existing row.
            if (oneMealMenuMaster.ObjOneItemMenuData == null)
            {
                result = 0;
            }
            else if (controlID2 != oneMealMenuMaster.ObjOneItemMenuData.Count)
            {
                result = 0;
            }

            int PhotoId = 0;
            PhotoId = oneMealMenuMaster.PhotoId;
            // A name with no PhotoId is registered through PhotoMasterManager.Save with 20 and the
            // name passed twice; the new photo ID is used in the SQL but, unlike in Update and
            // Save, not written back to the object.
            if (oneMealMenuMaster.ImageFileName != null && PhotoId == 0 && oneMealMenuMaster.ImageFileName.Length > 0)
            {
                PhotoId = PhotoMasterManager.Save(20, oneMealMenuMaster.ImageFileName, oneMealMenuMaster.ImageFileName);
            }

            if (result == 0)
            {
                // Positional INSERT as in the two-argument Save, so the value order must follow
                // the table's column order.
                stringBuilder.Append("INSERT INTO OneMealMenuMaster VALUES('" + pGroupCode + "',");
                stringBuilder.Append(controlID + ",'");
                stringBuilder.Append(oneMealMenuMaster.MenuDate + "',");
                stringBuilder.Append(oneMealMenuMaster.FoodKindCode + ",'");
                stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.MenuName) + "','");
                stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                stringBuilder.Append(oneMealMenuMaster.ScrappageFlag + ",'");
                stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.Remarks) + "','");
                stringBuilder.Append(StringService.SQLInjection(oneMealMenuMaster.ImageFileName) + "',");
                stringBuilder.Append(PhotoId + ",");
                stringBuilder.Append(oneMealMenuMaster.Displayflag.ToString() + ",");
                stringBuilder.Append(oneMealMenuMaster.CalorieTargetRate + ",");
                stringBuilder.Append(oneMealMenuMaster.ProteinTargetRate + ",");
                stringBuilder.Append(oneMealMenuMaster.FatTargetRate + ",");
                stringBuilder.Append(oneMealMenuMaster.SugarTargetRate + ",");
                stringBuilder.Append(oneMealMenuMaster.SaltTargetRate + ",");
                stringBuilder.Append(oneMealMenuMaster.NoOfPersons + ",");
                stringBuilder.Append(oneMealMenuMaster.WeightchangeFlag + ",");
                stringBuilder.Append(oneMealMenuMaster.FoodKbnGroupID + ",");
                stringBuilder.Append(oneMealMenuMaster.BalanceTargetCode + DBService.GetSqlInsertAdd() + ")");
                isSave = true;
            }
            else
            {
                // The update path rewrites all editable columns, target rates and NoOfPersons
                // included, for the row matched by group and incoming ID.
                stringBuilder.Append("UPDATE OneMealMenuMaster SET MenuDate = '" + oneMealMenuMaster.MenuDate + "',");
                stringBuilder.Append("FoodKindCode = " + oneMealMenuMaster.FoodKindCode + ",");
                stringBuilder.Append("MenuName = '" + StringService.SQLInjection(oneMealMenuMaster.MenuName) + "',");
                stringBuilder.Append("Furigana = '" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                stringBuilder.Append("ScrappageFlag = " + oneMealMenuMaster.ScrappageFlag + ",");
                stringBuilder.Append("Remarks = '" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
                stringBuilder.Append("ImageFileName = '" + StringService.SQLInjection(oneMealMenuMaster.ImageFileName) + "',");
                stringBuilder.Append("PhotoId = " + PhotoId + ",");
                stringBuilder.Append("Displayflag = " + oneMealMenuMaster.Displayflag.ToString() + ",");
                stringBuilder.Append("CalorieTargetRate = " + oneMealMenuMaster.CalorieTargetRate + ",");
                stringBuilder.Append("ProteinTargetRate = " + oneMealMenuMaster.ProteinTargetRate + ",");
                stringBuilder.Append("FatTargetRate = " + oneMealMenuMaster.FatTargetRate + ",");
                stringBuilder.Append("SugarTargetRate = " + oneMealMenuMaster.SugarTargetRate + ",");
                stringBuilder.Append("SaltTargetRate = " + oneMealMenuMaster.SaltTargetRate + ",");
                stringBuilder.Append("NoOfPersons = " + oneMealMenuMaster.NoOfPersons + ",");
                stringBuilder.Append("WeightchangeFlag = " + oneMealMenuMaster.WeightchangeFlag + ",");
                stringBuilder.Append("FoodKbnGroupID = " + oneMealMenuMaster.FoodKbnGroupID + ",");
                stringBuilder.Append("BalanceTargetCode = " + oneMealMenuMaster.BalanceTargetCode + DBService.GetSqlUpdateAdd());
                stringBuilder.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID);
            }

            try
            {
                cmd = posGreService.GetCommand(stringBuilder.ToString());
                result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                // An insert returns controlID after advancing the controller, an update returns
                // the incoming ID, and any other row count gives -1.
                if (result == 1)
                {
                    if (isSave)
                    {
                        ContlorNewManageer.SetContolor("controlMealMenuMasterId", controlID);
                        result = controlID;
                    }
                    else
                    {
                        result = oneMealMenuMaster.MealMenuMasterID;
                    }
                    return result;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // Failures of the write are logged and reported as -1; the controller stays
                // unchanged.
                return -1;
            }
        }
        #endregion

        #region 献立テーブルの情報を送る
        /// <summary>
        /// 献立テーブルを保存を設定する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="menuDate">日付</param>
        /// <param name="foodKindCode">料理種類コード</param>
        /// <param name="menuName">メニュー名称</param>
        /// <param name="displayFlag">自動計算OK?</param>
        /// <returns>献立テーブルIdを返す</returns>
        public int SearchOneMealMenuMaster(string pGroupCode, string menuDate, int foodKindCode, string menuName, bool displayFlag)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            int result = 0;

            // All conditions must match exactly: name, food kind, date (menuDate text formatted by
            // DBService.GetSqlDate) and Displayflag.
            strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(menuName) + "' AND FoodKindCode = " + foodKindCode + " AND MenuDate = " + DBService.GetSqlDate(menuDate) + " AND DisplayFlag = " + displayFlag.ToString();

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    // ExecuteScalar returns null when no row matches, otherwise the first column
                    // of the first row, so with several matches one of them is returned in no
                    // fixed order; the query then runs a second time to read that value.
                    if (cmd.ExecuteScalar() == null)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // 0 means not found or failed; the two cases are told apart only by the log.
            return result;
        }
        #endregion

        #region 検査テーブルの情報を送る
        /// <summary>
        /// 料理種類コードを使う献立の有無を確認する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="FoodKindCode">料理種類コード</param>
        /// <returns>該当する献立があればtrueを返す</returns>
        public bool SearchFoodKindCode(string pGroupCode, int FoodKindCode)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            // Looks for any menu of the group that uses this food kind, whatever its Displayflag.
            strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKindCode=" + FoodKindCode;

            int result = 0;

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    if (cmd.ExecuteScalar() == null)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // true when the first matching MealMenuMasterID is above 0; no match and a failed
            // query both give false.
            if (result > 0) return true;
            return false;
        }
        #endregion

        #region 献立テーブルを一覧を取得数量
        /// <summary>
        /// 献立テーブルを一覧を取得数量
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="rDate1">日付1</param>
        /// <param name="rDate2">日付2</param>
        /// <param name="FoodKindId">料理種類NO</param>
        /// <param name="MenuName">献立名</param>
        /// <returns>より数量を返す</returns>
        public int GetListDetailCount(string pGroupCode, DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            int result = 0;

			// Counts OneMealMenuMaster rows with the same group, Displayflag, date, kind and name
			// filters as GetListDetail, but without its joins or DISTINCT, so the count is per
			// meal while GetListDetail can return one row per time zone; the two can differ.
			strSQL = "SELECT count(*)";
            strSQL += " FROM OneMealMenuMaster ";            
			strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND  OneMealMenuMaster.Displayflag=true ";
            if (Convert.ToString(rDate1) != "")
            {
				string sSqlDate = " And OneMealMenuMaster.MenuDate >=" + DBService.GetSqlDate(rDate1);
                strSQL += sSqlDate;
            }
            if (Convert.ToString(rDate2) != "")
            {
				string sSqlDate = " And OneMealMenuMaster.MenuDate <=" + DBService.GetSqlDate(rDate2);
                strSQL += sSqlDate;
            }
            if (FoodKindId != -1)
            {
                // Here the kind filter applies to OneMealMenuMaster.FoodKindCode, since
                // FoodKindMaster is not joined.
                string kindSql = " And OneMealMenuMaster.FoodKindCode IN(SELECT FoodKindCode FROM FoodKindMaster  WHERE FoodKindId=" + FoodKindId + ") ";
                strSQL += kindSql;
            }
            if (MenuName != "")
            {
                string nameSql = " And OneMealMenuMaster.MenuName LIKE '%" + StringService.SearchString(MenuName) + "%' ";
                strSQL += nameSql;
            }

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    // count(*) always returns one row, so ExecuteScalar is not null on success.
                    result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // On failure result is still 0, so an error reads as an empty count.
                return result;
            }
        }
        #endregion

        #region 献立テーブルを削除する
        /// <summary>
        /// 献立テーブルを削除する
        /// </summary>
        /// <param name="pGroupCode">使用されるグループコード</param>
        /// <param name="MealMenuMasterID">削除用タイトルテーブル用Id値取得</param>
        /// <returns>削除結果を返す</returns>
        public bool Delete(string pGroupCode, int MealMenuMasterID)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            bool isTrans = false;

            // BeginTrans's result decides whether this method commits or rolls back; when it
            // returns false the statements still run, and this method ends no transaction.
            isTrans = DBService.BeginTrans();
            strSQL = "";
            // Both deletes are scoped to the group; the master row goes first, then its
            // OneItemMenuData links.
            strSQL = "DELETE FROM OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID=" + MealMenuMasterID.ToString();

            string strSQL2 = "";
            strSQL2 = "DELETE FROM OneItemMenuData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MealMenuMasterID=" + MealMenuMasterID.ToString();

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    cmd.ExecuteNonQuery();
                }

                List<OneItemMenuMaster> OneItemMenuMasterList;
                // The meal's dish item list is fetched between the two deletes, before the links
                // are removed by strSQL2.
                using (OneItemMenuMasterDL oneItemMenuMasterDL = new OneItemMenuMasterDL())
                {
                    OneItemMenuMasterList = oneItemMenuMasterDL.GetList(pGroupCode, MealMenuMasterID);
                }

                using (cmd = posGreService.GetCommand(strSQL2))
                {
                    cmd.ExecuteNonQuery();
                }

                if (OneItemMenuMasterList != null)
                {
                    foreach (OneItemMenuMaster oneItemMenuMaster in OneItemMenuMasterList)
                    {
                        // Only items whose DisplayFlag is false are deleted with the meal;
                        // displayed items are kept.
                        if (!oneItemMenuMaster.DisplayFlag)
                        {
                            using (OneItemMenuMasterDL oneItemMenuMasterDL = new OneItemMenuMasterDL())
                            {
                                // One failed item delete rolls back what this call has done, when
                                // it opened the transaction, and returns false.
                                if (!oneItemMenuMasterDL.Delete(pGroupCode, oneItemMenuMaster.OneItemMasterID))
                                {
                                    if (isTrans) DBService.RollbackTrans();
                                    return false;
                                }
                            }
                        }
                    }
                }

                // Commits only when this method began the transaction.
                if (isTrans) DBService.CommitTrans();

                return true;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

                // Any exception from either delete or the item lookup is logged, the transaction
                // this method opened is rolled back, and false is returned.
                if (isTrans) DBService.RollbackTrans();
                return false;
            }
        }
        #endregion

        #region Get OneItemMenuMaster数量
        /// <summary>
        /// OneItemMenuMasterの取得数
        /// </summary>
        /// <param name="pGroupCode">コードを返すことで取得されます </param>
        /// <param name="ID">グループ取得アイテムのID </param>
        /// <returns>OneItemMenuMasterのレコード数を取得 </returns>
        public int SearchOneMealMenuCount(string pGroupCode, int ID)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            int dataCounts = 0;

            strSQL = "";
            // Counts OneItemMenuData links that point to item ID within the group's meals; the
            // join on meal ID and GroupCode means links to meals that no longer exist in
            // OneMealMenuMaster are not counted.
            strSQL = "SELECT COUNT(*) AS REC";
            strSQL += " FROM OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID AND OneMealMenuMaster.GroupCode = OneItemMenuData.GroupCode";
            strSQL = strSQL + " WHERE (" + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode) + " AND ((OneItemMenuData.OneItemMenuMasterID)=" + ID + "))";

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            dataCounts = DBService.GetInt("REC", 0, dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }

                return dataCounts;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                // -1 marks a failed query so it can be told apart from an item used by no meal.
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        /// <summary>
        /// Counts displayed menus in the group with exactly this name; an empty dt skips the date
        /// condition, any other value is formatted by DBService.GetSqlDate. Returns -1 on failure.
        /// </summary>
        public int GetCountByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（ID）を取得
        public int GetIdByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            int intID = 0;

            strSQL = "";
            // MAX picks the highest matching ID when several menus share the name and date; with
            // no match the single result row holds NULL and is read with -1 as GetInt's fallback
            // argument, so not found and failure both give -1.
            strSQL = "SELECT MAX(MealMenuMasterID) AS MealId FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += "AND DisplayFlag = true";
            // As in the other name lookups, an empty dt leaves the date out of the match.
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intID = DBService.GetInt("MealId", -1, dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
                
                return intID;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 料理名を使って（コード）を取得
        public int GetCodeByMenuName(string pGroupCode, string strMenuName, string dt)
        {
            string strSQL;
            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;
            PosGreService posGreService = new PosGreService();
            
            int intID = 0;

            strSQL = "";
            // Returns the first matching ID without ORDER BY, so with several matches which one
            // comes back is not fixed. Unlike GetIdByMenuName, no match leaves intID at 0, while
            // -1 marks a failure.
            strSQL = "SELECT MealMenuMasterID FROM  OneMealMenuMaster";
           strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) +" AND MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            intID = DBService.GetInt("MealMenuMasterID", -1, dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }
                return intID;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        public int GetCountByMenu(string pGroupCode, int id, string strMenuName, DateTime menudate)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            // Counts rows that have this ID and this exact name and date in the group, without a
            // DisplayFlag condition: 0 means the stored row no longer has that name or date, and
            // -1 means the query failed.
            strSQL = strSQL + " WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND MealMenuMasterID = " + id + " AND menudate = " + DBService.GetSqlDate(menudate);

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        public int GetCountByMenu(string pGroupCode, int id, string strMenuName, string dt)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            // Same check with the date given as text; an empty dt drops the date condition so only
            // ID and name are compared.
            strSQL = strSQL + " WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND MealMenuMasterID = " + id;
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        public int GetCountByMenu(string pGroupCode,int id, string strMenuName, DateTime menudate, int foodKindCode)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            // Adds the food kind code to the ID, name and date conditions of the DateTime
            // overload.
            strSQL = strSQL + " WHERE  FoodKindCode = " + foodKindCode;
            strSQL = strSQL + " AND " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND MealMenuMasterID = " + id + " AND menudate = " + DBService.GetSqlDate(menudate);

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        public int GetCountByMenuName(string pGroupCode, int id, string strMenuName, string dt)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            // Counts other displayed menus with the same name, leaving out the one being edited:
            // editing meal 7 whose name two other displayed menus share gives 2, while a name no
            // other menu uses gives 0.
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND MealMenuMasterID <> " + id;
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立名を使って（カウント）を取得
        public int GetCountByMenuName(string pGroupCode, int id, string strMenuName, string dt, int kind)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(strMenuName) + "' AND MealMenuMasterID <> " + id;
            // Restricts that duplicate count further to menus of the same food kind, so the same
            // name under another kind is not counted.
            strSQL += " AND DisplayFlag = true AND foodkindcode = " + kind;
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = " + DBService.GetSqlDate(dt);
            }

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 一日画像を使って（カウント）を取得
        public int GetCountByImage(string pGroupCode, string strImageFileName)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();

            strSQL = "";
            // The name goes through PathService.ImageFileName first, the same step Update applies
            // before storing a newly registered image, so the stored and searched names are formed
            // alike.
            string strFileName = PathService.ImageFileName(strImageFileName);

            // Counts all menus of the group using this image, whatever their Displayflag; -1 on
            // failure.
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  ImageFileName = '" + StringService.SQLInjection(strFileName) + "'";

            try
            {
                cmd = posGreService.GetCommand(strSQL);
                return NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }
        #endregion

        #region 献立テーブルの情報を送る
        /// <summary>
        /// 献立テーブルを保存を設定する
        /// </summary>
        /// <param name="pGroupCode">取得したグループコード</param>
        /// <param name="MealName">食事名称</param>
        /// <param name="FoodKindCode">料理種類コード</param>
        /// <param name="MenuDate">日付</param>
        /// <returns>献立テーブルIdを返す</returns>
        public int SearchOneMealMenuDataByName(string pGroupCode, string MealName, int FoodKindCode, string MenuDate)
        {
            string strSQL;
            NpgsqlCommand cmd;
            PosGreService posGreService = new PosGreService();
            // Same lookup as SearchOneMealMenuMaster but without the Displayflag condition, so
            // hidden menus are found too; 0 means none found or failure.
            strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND  MenuName = '" + StringService.SQLInjection(MealName) + "' AND FoodKindCode = " + FoodKindCode.ToString() + " AND MenuDate = " + DBService.GetSqlDate(MenuDate);

            int result = 0;

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    if (cmd.ExecuteScalar() == null)
                    {
                        result = 0;
                    }
                    else
                    {
                        result = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return result;
        }
        #endregion

        #region アレルギー情報の詳細情報をデータベースに入力
        /// <summary>
        /// アレルギー情報の詳細情報をデータベースに入力する
        /// </summary>
        /// <param name="r_dtrRecord">アレルギー情報の詳細情報</param>
        /// <returns>アレルギー情報の詳細情報を返す</returns>
        private OneMealMenuAllergy FillAllergyDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Maps the four columns GetAllergyItem selects; the fallback values passed are
            // DateTime.Today for the date and empty strings for the texts.
            OneMealMenuAllergy oneMealMenuMaster = new OneMealMenuAllergy();

            oneMealMenuMaster.OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            oneMealMenuMaster.MealDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            oneMealMenuMaster.MealMenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            oneMealMenuMaster.KindName = DBService.GetString("FoodKindName", "", r_dtrRecord);

            return oneMealMenuMaster;
        }
        #endregion

        #region 利用者の詳細情報をデータベースに入力する
        /// <summary>
        /// 利用者の詳細情報をデータベースに入力する
        /// </summary>
        /// <param name="r_dtrRecord">利用者の詳細情報</param>
        /// <returns>利用者の詳細情報を返す</returns>
        private OneMealMenuMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Shared mapper for GetItem and both one- and two-argument GetList; the reader's
            // current row must carry the columns named below, which the SELECT * and the explicit
            // column list supply.
            OneMealMenuMaster oneMealMenuMaster = new OneMealMenuMaster();

            oneMealMenuMaster.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            oneMealMenuMaster.MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            oneMealMenuMaster.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            oneMealMenuMaster.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            oneMealMenuMaster.Furigana = DBService.GetString("Furigana", "", r_dtrRecord);
            // ScrappageFlag and WeightchangeFlag are read as int and narrowed to byte; the
            // fallback for ScrappageFlag is 2 and for NoOfPersons 1, not 0.
            oneMealMenuMaster.ScrappageFlag = (byte)DBService.GetInt("ScrappageFlag", 2, r_dtrRecord);
            oneMealMenuMaster.Remarks = DBService.GetString("Remarks", "", r_dtrRecord);
            oneMealMenuMaster.ImageFileName = DBService.GetString("ImageFileName", "", r_dtrRecord);
            oneMealMenuMaster.PhotoId = DBService.GetInt("PhotoId", 0, r_dtrRecord);
            oneMealMenuMaster.Displayflag = DBService.GetBool("Displayflag", false, r_dtrRecord);
            oneMealMenuMaster.CalorieTargetRate = DBService.GetDouble("CalorieTargetRate", 0d, r_dtrRecord);
            oneMealMenuMaster.ProteinTargetRate = DBService.GetDouble("ProteinTargetRate", 0d, r_dtrRecord);
            oneMealMenuMaster.FatTargetRate = DBService.GetDouble("FatTargetRate", 0d, r_dtrRecord);
            oneMealMenuMaster.SugarTargetRate = DBService.GetDouble("SugarTargetRate", 0d, r_dtrRecord);
            oneMealMenuMaster.SaltTargetRate = DBService.GetDouble("SaltTargetRate", 0d, r_dtrRecord);
            oneMealMenuMaster.NoOfPersons = DBService.GetInt("NoOfPersons", 1, r_dtrRecord);
            oneMealMenuMaster.WeightchangeFlag = (byte)DBService.GetInt("WeightchangeFlag", 0, r_dtrRecord);
            oneMealMenuMaster.BalanceTargetCode = DBService.GetInt("BalanceTargetCode", 0, r_dtrRecord);
            oneMealMenuMaster.FoodKbnGroupID = DBService.GetInt("FoodKbnGroupID", 0, r_dtrRecord);
            return oneMealMenuMaster;
        }
        #endregion

        #region 検索献立テーブルの詳細情報をデータベースに入力する
        /// <summary>
        /// 検索献立テーブルの詳細情報をデータベースに入力する
        /// </summary>
        /// <param name="r_dtrRecord">検索献立テーブルの詳細情報</param>
        /// <returns>検索献立テーブルの詳細情報を返す</returns>
        private OneMealMenuMaster FillDataSearchMealRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Used only for GetListDetail rows, which carry just the columns read here.
            OneMealMenuMaster oneMealMenuMaster = new OneMealMenuMaster();

            oneMealMenuMaster.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            oneMealMenuMaster.MenuDate = DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
            oneMealMenuMaster.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            // Writes into FoodKind, so it depends on a new OneMealMenuMaster already holding a
            // FoodKind object.
            oneMealMenuMaster.FoodKind.FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            oneMealMenuMaster.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            return oneMealMenuMaster;
        }
        #endregion

        /// <summary>
        /// IMealMenu基準コード情報を取得する
        /// </summary>
        public int GetKijyunCode(string pGroupCode, List<int> pMenuIdList, ref int FoodKbnGroupID, ref int BalanceTargetCode)
        {

            string strSQL;
            string strWhere;

            NpgsqlCommand cmd;
            NpgsqlDataReader dtrRecord;

            PosGreService posGreService = new PosGreService();
            int result = 0;

            strWhere = "";
            int wCount = 0;

            // -1 stays in both ref outputs unless every selected menu agrees on one value.
            int MinFoodKbnGroupID = -1;
            int MaxFoodKbnGroupID = -1;
            int MinBalanceTargetCode = -1;
            int MaxBalanceTargetCode = -1;

            // The ref outputs are reset before the query so a failure leaves them at -1.
            FoodKbnGroupID = -1;
            BalanceTargetCode = -1;

            // Builds the opening of an IN list: for IDs 3, 5 and 8 strWhere becomes "(3, 5, 8",
            // and the closing parenthesis is appended in the SQL below.
            foreach (int rMenuID in pMenuIdList)
            {
                if (wCount == 0)
                {
                    strWhere = "(" + rMenuID;
                }
                else
                {
                    strWhere = strWhere + ", " + rMenuID;
                }
                wCount++;
            }

            strSQL = "SELECT Min(FoodKbnGroupID) AS MinFoodKbnGroupID, Max(FoodKbnGroupID) AS MaxFoodKbnGroupID, Min(BalanceTargetCode) AS MinBalanceTargetCode, Max(BalanceTargetCode) AS MaxBalanceTargetCode";
            // MIN and MAX of both columns are taken over the selected menus of the group in one
            // query.
            strSQL = strSQL + " FROM OneMealMenuMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MealMenuMasterID in " + strWhere + ")";

            try
            {
                using (cmd = posGreService.GetCommand(strSQL))
                {
                    using (dtrRecord = cmd.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // MIN and MAX skip NULL values; with no matching rows they return
                            // NULL, read here with -1 as the fallback.
                            MinFoodKbnGroupID = DBService.GetInt("MinFoodKbnGroupID", -1, dtrRecord);
                            MaxFoodKbnGroupID = DBService.GetInt("MaxFoodKbnGroupID", -1, dtrRecord);
                            MinBalanceTargetCode = DBService.GetInt("MinBalanceTargetCode", -1, dtrRecord);
                            MaxBalanceTargetCode = DBService.GetInt("MaxBalanceTargetCode", -1, dtrRecord);
                        }

                        dtrRecord.Close();
                    }
                }

                // Equal min and max means all selected menus share one FoodKbnGroupID: values 2,
                // 2, 2 report 2, while 2 and 3 leave -1. When no menu matched, both sides read -1
                // and the output is -1.
                if (MinFoodKbnGroupID == MaxFoodKbnGroupID)
                {
                    FoodKbnGroupID = MinFoodKbnGroupID;
                }

                // The same rule decides BalanceTargetCode, independently of the kind group result.
                if (MinBalanceTargetCode == MaxBalanceTargetCode)
                {
                    BalanceTargetCode = MinBalanceTargetCode;
                }

                // Returns 0 on success and -1 on failure; the useful results are the ref
                // parameters.
                return result;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
                return -1;
            }
        }

        #region IDispose
        /// <summary>
        /// Set on the first Dispose call, so later calls do nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// The only resource this class owns; it is released in Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public void Dispose()
        {
            // Releases managed resources, then tells the GC the finalizer need not run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer, which must not touch
        /// other managed objects such as component.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.component.Dispose();
                }

                this.disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, and then skips the component.
        /// </summary>
        ~OneMealMenuMasterDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
