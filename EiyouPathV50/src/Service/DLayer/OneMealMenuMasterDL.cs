/*
 * Reads and writes OneMealMenuMaster rows (one row per meal menu) and the OneMealMenuData and
 * OneItemMenuData link tables that attach meals to one-day menus and to item menus. Every
 * OleDbCommand built here runs on DBService.conMeister inside DBService.trnMeister, so all reads
 * and writes share one connection and whatever transaction that field holds. Query results become
 * objects through three private fill methods: FillDataRecord needs the full column set,
 * FillDataSearchMealRecord only the search columns, and FillAllergyDataRecord the columns joined
 * from FoodKindMaster. New IDs come from ContlorManager.GetContolor rather than from the table.
 * Most methods swallow exceptions and signal failure through null, 0 or -1, so callers must check
 * the return value.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.Classes;

namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// Callers create this in a using block; disposing releases only the private component field,
    /// since the connection and transaction are held by DBService and are not owned here.
    /// </summary>
    public class OneMealMenuMasterDL : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool) so a second Dispose call, or the finalizer after an explicit
        /// Dispose, does nothing.
        /// </summary>
        private bool disposed = false;

        #region 検索されて取得した self.allergyItemId
        /// <summary>
        /// Collects the OneItemMenuMasterID of every OneItemMenuData row linked to the given meal,
        /// in whatever order the database returns them. Unlike GetList, it returns an empty list,
        /// not null, when nothing matches or the query throws.
        /// </summary>
        public List<int> GetAllergyItemId(int rOneMealMenuMasterID)
        {
            List<int> list = new List<int>();
            try
            {
                string strSQL = "SELECT OneItemMenuData.MealMenuMasterID, OneItemMenuData.OneItemMenuMasterID";
                strSQL += " FROM OneItemMenuData  WHERE MealMenuMasterID = " + rOneMealMenuMasterID ;

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            while (dtrRecord.Read())
                            {
                                // A NULL item ID is read with a 0 default, so a link row without
                                // an item can put 0 into the list.
                                list.Add(DBService.GetInt("OneItemMenuMasterID", 0, dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return list;
        }
        #endregion

        #region 検索されて取得した self.allergyObject
        /// <summary>
        /// Returns a summary built from the meal row plus its food kind name, or null when there is
        /// no match or the query fails. Because of the INNER JOIN, a meal whose FoodKindCode has no
        /// FoodKindMaster row also gives null, even though the meal exists.
        /// </summary>
        public OneMealMenuAllergy GetAllergyItem(int rOneMealMenuMasterID)
        {
            OneMealMenuAllergy allergy = null;
            try
            {
                string strSQL = "SELECT OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindName ";
                strSQL += " FROM FoodKindMaster INNER JOIN OneMealMenuMaster ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode ";
                strSQL += " WHERE MealMenuMasterID = " + rOneMealMenuMasterID;

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        // Only the first row is used; the ID is expected to match at most one
                        // meal.
                        if (dtrRecord.Read())
                        {
                            allergy = FillAllergyDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return allergy;
        }

        #endregion

        #region 指定された献立を返す
        /// <summary>
        /// 指定された献立を返す
        /// [引　数] rOneMealMenuMasterID：献立マスタID
        /// [返り値] 献立
        /// [作成日] 2008/04/17
        /// </summary>
        public OneMealMenuMaster GetItem(int rOneMealMenuMasterID)
        {
            // Looks up one meal by ID and returns null when none is found or the query throws.
            // SELECT * is needed because FillDataRecord reads all fifteen menu columns by name.
            OneMealMenuMaster mealMenuMaster = null;
            try
            {
                string strSQL = "SELECT * FROM OneMealMenuMaster";
                strSQL = strSQL + " WHERE MealMenuMasterID = " + rOneMealMenuMasterID;

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister,DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            // FillDataRecord supplies defaults for missing or NULL columns, such
                            // as today's date for MenuDate and 1 for NoOfPersons.
                            mealMenuMaster = FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return mealMenuMaster;
        }
        #endregion

        #region 指定された献立を返す["頭脳2.0版"]
        /// <summary>
        /// 指定された献立を返す["頭脳2.0版"]
        /// [引　数] rMenuName：献立名
        /// [返り値] 献立
        /// [作成日] 2012/07/07
        /// </summary>
        public OneMealMenuMaster GetItem(string rMenuName)
        {
            // Looks up a meal by exact name. If several rows share the name, only the first one
            // the reader returns is used, and the query sets no order, so which one comes back is
            // not fixed.
            OneMealMenuMaster mealMenuMaster = null;
            try
            {
                string strSQL = "SELECT * FROM OneMealMenuMaster";
                strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(rMenuName) + "'";

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            mealMenuMaster = FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return mealMenuMaster;
        }
        #endregion

        #region 最大コードを取得する
        /// <summary>
        /// 最大コードを取得する
        /// [引　数] 
        /// [返り値] 献立マスタIDの最大値
        /// [作成日] 2008/05/01
        /// </summary>
        public int GetMaxId()
        {
            // Returns the largest MealMenuMasterID. retInt stays 0 when no row is read or the
            // query throws, so callers cannot tell an empty table from a failure.
            int retInt = 0;

            try
            {
                string strSQL = "";
                strSQL = "SELECT MAX(MealMenuMasterID) AS ID FROM OneMealMenuMaster ";

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            retInt = DBService.GetInt("ID", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }

                return retInt;
            }
            catch
            {
                return retInt;
            }
        }
        #endregion

        #region 献立一覧を取得する
        /// <summary>
        /// 献立一覧を取得する
        /// </summary>
        /// <returns>献立</returns>
        public List<OneMealMenuMaster> GetList()
        {
            // Returns null, not an empty list, when the table has no rows or the query fails, so
            // callers must null-check before iterating.
            List<OneMealMenuMaster> list = null;
            try
            {
                string strSQL = "SELECT * FROM OneMealMenuMaster";

                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            list = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                list.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// 献立一覧を取得する
        /// </summary>
        /// <param name="OneDayMenuID">献立ID</param>
        /// <returns>献立</returns>
        public List<OneMealMenuMaster> GetList(int OneDayMenuID)
        {
            // Returns the meals attached to one one-day menu through OneMealMenuData. There is no
            // DISTINCT, so a meal linked twice to the same day (for example, to two time zones)
            // appears twice in the list.
            List<OneMealMenuMaster> list = null;
            // The explicit column list holds exactly the columns FillDataRecord reads. A column
            // dropped from here makes FillDataRecord fall back to its default for that field.
            string strSQL = "SELECT";
            strSQL += " OneMealMenuMaster.MealMenuMasterID,";
            strSQL += " OneMealMenuMaster.MenuDate,";
            strSQL += " OneMealMenuMaster.FoodKindCode,";
            strSQL += " OneMealMenuMaster.MenuName,";
            strSQL += " OneMealMenuMaster.Furigana,";
            strSQL += " OneMealMenuMaster.ScrappageFlag,";
            strSQL += " OneMealMenuMaster.Remarks,";
            strSQL += " OneMealMenuMaster.ImageFilePath,";
            strSQL += " OneMealMenuMaster.Displayflag,";
            strSQL += " OneMealMenuMaster.CalorieTargetRate,";
            strSQL += " OneMealMenuMaster.ProteinTargetRate,";
            strSQL += " OneMealMenuMaster.FatTargetRate,";
            strSQL += " OneMealMenuMaster.SugarTargetRate,";
            strSQL += " OneMealMenuMaster.SaltTargetRate,";
            strSQL += " OneMealMenuMaster.NoOfPersons";
            strSQL += " FROM OneMealMenuData";
            strSQL += " INNER JOIN OneMealMenuMaster";
            strSQL += " ON OneMealMenuData.MealMenuMasterID = OneMealMenuMaster.MealMenuMasterID";
            strSQL += " WHERE OneMealMenuData.OneDayMenuID=" + System.Convert.ToString(OneDayMenuID);

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            list = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                list.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return list;
        }
        #endregion

        #region リストを取得日で返す["頭脳2.0"]
        /// <summary>
        /// 指定された日のリストを返す
        /// </summary>
        /// <param name="sDate">開始日</param>
        /// <param name="eDate">終了日</param>
        /// <returns></returns>
        public List<OneMealMenuMaster> GetList(DateTime sDate, DateTime eDate)
        {
            // Shorthand for a date-range search: -1 and "" turn off the food-kind and name
            // filters, and sort mode 1 orders by date, name and time zone ascending.
            return GetListDetail(sDate, eDate, -1, "", 1);
        }
        #endregion

        #region リストを取得日で返す
        /// <summary>
        /// Builds a filtered search over displayed meals. FoodKindId -1 and an empty MenuName
        /// disable those filters, and SortByDate selects one of three orderings. The list holds
        /// lightweight objects from FillDataSearchMealRecord, and is null when nothing matches or
        /// the query fails.
        /// </summary>
        public List<OneMealMenuMaster> GetListDetail(DateTime rDate1, DateTime rDate2, int FoodKindId, string MenuName, int SortByDate)
        {
            List<OneMealMenuMaster> list = null;

            // DISTINCT applies to the whole selected row, and TimeZoneID is part of that row. For
            // example, a meal linked to both time zone 1 and time zone 2 yields two entries with
            // the same MealMenuMasterID. Through the LEFT JOIN, a meal with no OneMealMenuData row
            // still appears once with a NULL TimeZoneID.
            string strSQL = "SELECT distinct OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuDate, OneMealMenuMaster.MenuName, ";
            strSQL += " OneMealMenuMaster.FoodKindCode, FoodKindMaster.FoodKindName, OneMealMenuData.TimeZoneID ";
            strSQL += " FROM (OneMealMenuMaster INNER JOIN FoodKindMaster ON OneMealMenuMaster.FoodKindCode = FoodKindMaster.FoodKindCode) ";
            strSQL += " LEFT JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID ";
            // Only rows with Displayflag true are searched. The INNER JOIN also drops meals whose
            // FoodKindCode is missing from FoodKindMaster.
            strSQL += " WHERE OneMealMenuMaster.Displayflag=true ";

            // Converting a DateTime to a string never yields "", so both the lower and upper
            // bounds are always appended. Each date is written in its default string form between
            // # marks, which Access reads as a date literal.
            if (System.Convert.ToString(rDate1) != "")
            {
                string str1 = " And OneMealMenuMaster.MenuDate >=#" + System.Convert .ToDateTime(rDate1 )+ "# ";
                strSQL += str1;
            }
            if (System.Convert.ToString(rDate2) != "")
            {
                string str2 = " And OneMealMenuMaster.MenuDate <=#" + System.Convert.ToDateTime(rDate2) + "# ";
                strSQL += str2;
            }
            // The subquery turns a FoodKindId into the FoodKindCode values that carry it, and only
            // meals with those codes are kept.
            if (FoodKindId != -1)
            {
                string str3 = " And FoodKindMaster.FoodKindCode IN(SELECT FoodKindCode FROM FoodKindMaster Where FoodKindId=" + FoodKindId + ") ";
                strSQL += str3;
            }
            if (MenuName != "")
            {
                // The name is wrapped in % on both sides after StringService.SearchString, so it
                // matches anywhere in MenuName. For example, "rice" matches "fried rice".
                string str4 = " And OneMealMenuMaster.MenuName LIKE '%" + StringService.SearchString(MenuName) + "%' ";
                strSQL += str4;
            }
            // Mode 1 sorts by date ascending, 2 by date descending, and 3 by date ascending
            // without TimeZoneID. Any other value appends no ORDER BY, so rows come back in
            // database order.
            if (SortByDate == 1)
            {
                string str5 = " ORDER BY MenuDate ASC, MenuName ASC , TimeZoneID ASC ";
                strSQL += str5;
            }
            else if (SortByDate == 2)
            {
                string str6 = " ORDER BY MenuDate DESC, MenuName ASC, TimeZoneID ASC ";
                strSQL += str6;
            }
            else if (SortByDate == 3)
            {
                string str7 = " ORDER BY MenuDate ASC, MenuName ASC ";
                strSQL += str7;
            }
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            list = new List<OneMealMenuMaster>();
                            while (dtrRecord.Read())
                            {
                                // FillDataSearchMealRecord reads only the columns this SELECT
                                // provides, so FillDataRecord cannot be used here.
                                list.Add(FillDataSearchMealRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return list;
        }
        #endregion

        #region OneMealMenuMaster[献立マスタ]テーブル更新
        /// <summary>
        /// OneMealMenuMaster[献立マスタ]テーブル更新
        /// [引　数] oneMealMenuMaster
        /// [戻り値] 更新
        /// [作成日] 
        /// </summary>
        public int Update(OneMealMenuMaster oneMealMenuMaster,int id)
        {
            // Overwrites every editable column of the row whose MealMenuMasterID equals id. It
            // returns id when exactly one row changed, and -1 when no row matched or the command
            // threw.
            StringBuilder sb = new StringBuilder();

            string strSQL = "";
            
            OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);

            sb.Append("UPDATE OneMealMenuMaster SET ");
            sb.Append("MenuDate = '" + oneMealMenuMaster.MenuDate + "',");
            sb.Append("FoodKindCode = " + oneMealMenuMaster.FoodKindCode + ",");
            sb.Append("MenuName = '" + StringService.SQLInjection(oneMealMenuMaster.MenuName) + "',");
            sb.Append("Furigana = '" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
            sb.Append("ScrappageFlag = " + oneMealMenuMaster.ScrappageFlag + ",");
            sb.Append("Remarks = '" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
            sb.Append("ImageFilePath = '" + StringService.SQLInjection(oneMealMenuMaster.ImageFilePath) + "',");
            sb.Append("Displayflag = " + oneMealMenuMaster.Displayflag + ",");
            sb.Append("CalorieTargetRate = " + oneMealMenuMaster.CalorieTargetRate + ",");
            sb.Append("ProteinTargetRate = " + oneMealMenuMaster.ProteinTargetRate + ",");
            sb.Append("FatTargetRate = " + oneMealMenuMaster.FatTargetRate + ",");
            sb.Append("SugarTargetRate = " + oneMealMenuMaster.SugarTargetRate + ",");
            sb.Append("SaltTargetRate = " + oneMealMenuMaster.SaltTargetRate + ",");
            sb.Append("NoOfPersons = " + oneMealMenuMaster.NoOfPersons );
            // Whatever GetSqlUpdateAdd returns is placed right after the NoOfPersons assignment
            // and before the WHERE clause.
            sb.Append(DBService.GetSqlUpdateAdd());
            sb.Append(" WHERE MealMenuMasterID = " + id + ";");

            try
            {
                cmdCommand = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);

                int intCnt = cmdCommand.ExecuteNonQuery();
                cmdCommand.Dispose();
                // Zero affected rows, meaning id does not exist, is reported as -1 just like an
                // exception.
                if (intCnt == 1)
                {
                    return id;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                cmdCommand.Dispose();
            }
        }
        #endregion

        #region OneMealMenuMaster[献立マスタ]テーブル登録
        /// <summary>
        /// OneMealMenuMaster[献立マスタ]テーブル登録
        /// [引　数] oneMealMenuMaster
        /// [戻り値] 作成したコード
        /// [作成日] 
        /// </summary>
        public int Save(OneMealMenuMaster oneMealMenuMaster)
        {
            // Inserts the object as a new row under a code taken from ContlorManager, and returns
            // a MealMenuMasterID, or -1 when the insert fails.
            StringBuilder sb = new StringBuilder();

            string strSQL = "";

            OleDbCommand cmdCommand;

            // This lookup runs before the try block, so an error here is thrown to the caller
            // instead of becoming -1.
            strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
            cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
            int intCode = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
            cmdCommand.Dispose();

            //コード
            intCode = ContlorManager.GetContolor("MealMenuMasterID");

            // VALUES has no column list, so the values are matched by position. Their order must
            // follow the table's column order, with GetSqlGroupCode's output first and
            // GetSqlInsertAdd's output last.
            sb.Append("INSERT INTO OneMealMenuMaster VALUES(" + DBService.GetSqlGroupCode());
            sb.Append(intCode + ",'");
            sb.Append(oneMealMenuMaster.MenuDate + "',");
            sb.Append(oneMealMenuMaster.FoodKindCode + ",'");
            sb.Append(StringService.SQLInjection(oneMealMenuMaster.MenuName) + "','");
            sb.Append(StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
            sb.Append(oneMealMenuMaster.ScrappageFlag + ",'");
            sb.Append(StringService.SQLInjection(oneMealMenuMaster.Remarks) + "','");
            sb.Append(StringService.SQLInjection(oneMealMenuMaster.ImageFilePath) + "',");
            sb.Append(oneMealMenuMaster.Displayflag + ",");
            sb.Append( oneMealMenuMaster.CalorieTargetRate + ",");
            sb.Append(oneMealMenuMaster.ProteinTargetRate + ",");
            sb.Append( oneMealMenuMaster.FatTargetRate + ",");
            sb.Append( oneMealMenuMaster.SugarTargetRate + ",");
            sb.Append( oneMealMenuMaster.SaltTargetRate + ",");
            sb.Append(oneMealMenuMaster.NoOfPersons + DBService.GetSqlInsertAdd() + ");");

            try
            {
                cmdCommand = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);

                int intCnt = cmdCommand.ExecuteNonQuery();
                cmdCommand.Dispose();
                // The value returned is the largest MealMenuMasterID in the table after the
                // insert. It equals intCode only when the new code is the highest in the table.
                if (intCnt == 1)
                {
                    strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
                    cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
                    intCnt = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    return intCnt;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                cmdCommand.Dispose();
            }
        }
        #endregion

        #region OneMealMenuMaster[献立マスタ]テーブル複写
        /// <summary>
        /// OneMealMenuMaster[献立マスタ]テーブル複写
        /// [引　数] Id：一日献立ID
        /// 　　　　 Sa：献立マスタIDに加える差分
        /// 　　　　 MenuDate：喫食日
        /// [戻り値] 複写した件数
        /// [作成日] 
        /// [修正日] 2008/04/26
        /// </summary>
        public int CopySave2(int Id, int Sa, DateTime MenuDate)
        {
            // Duplicates every meal linked to one-day menu Id, giving each copy the ID old ID plus
            // Sa and the date MenuDate. All other columns are carried over unchanged.
            StringBuilder sb = new StringBuilder();
            OleDbCommand cmdCommand = null;

            sb.Append("INSERT INTO OneMealMenuMaster (");
            sb.Append(DBService.GetSqlGroupCodeName());
            sb.Append(" MealMenuMasterID , MenuDate, FoodKindCode, MenuName, Furigana, ScrappageFlag, Remarks, ImageFilePath, Displayflag, CalorieTargetRate, ProteinTargetRate, FatTargetRate, SugarTargetRate, SaltTargetRate, NoOfPersons");
            sb.Append(DBService.GetSqlInsertName());
            sb.Append(" ) ");
            sb.Append(" SELECT ");
            sb.Append(DBService.GetSqlGroupCode());
            // For example, with Sa = 100, meal 7 becomes 107 and meal 12 becomes 112. Each shifted
            // ID must not already exist in the table, or the INSERT fails and the method returns
            // -1.
            sb.Append(" OneMealMenuMaster.MealMenuMasterID + " + Sa + " AS ID, #" + MenuDate + "#, OneMealMenuMaster.FoodKindCode, OneMealMenuMaster.MenuName, OneMealMenuMaster.Furigana, OneMealMenuMaster.ScrappageFlag, OneMealMenuMaster.Remarks, OneMealMenuMaster.ImageFilePath, OneMealMenuMaster.Displayflag, OneMealMenuMaster.CalorieTargetRate, OneMealMenuMaster.ProteinTargetRate, OneMealMenuMaster.FatTargetRate, OneMealMenuMaster.SugarTargetRate, OneMealMenuMaster.SaltTargetRate, OneMealMenuMaster.NoOfPersons" + DBService.GetSqlInsertAdd());
            sb.Append(" FROM OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID");
            sb.Append(" WHERE (((OneMealMenuData.OneDayMenuID)=" + Id + "))");

            try
            {
                cmdCommand = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);
                int intRec = cmdCommand.ExecuteNonQuery();
                cmdCommand.Dispose();
                // This is the number of rows inserted, which is 0 when the one-day menu has no
                // meals.
                return intRec;

            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Copies the OneMealMenuData link rows of one-day menu OneDayMenuID onto one-day menu Id,
        /// giving each copy a new MealMenuDataID and keeping its TimeZoneID and MealMenuMasterID.
        /// It returns the table's largest MealMenuMasterID when at least one row was copied, and -1
        /// otherwise.
        /// </summary>
        public int CopySave(int Id, int OneDayMenuID)
        {
            StringBuilder sb = new StringBuilder();

            string strSQL = "";

            OleDbCommand cmdCommand;

            // This lookup runs before the try block, so a failure here is thrown to the caller
            // rather than returned as -1.
            strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
            cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
            int MealId = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
            cmdCommand.Dispose();

            List<int[]> srcRows = new List<int[]>();
            // Rows are read ordered by MealMenuDataID, so the copies are inserted, and get their
            // new IDs, in the same order as the source rows.
            strSQL = "SELECT TimeZoneID, MealMenuMasterID FROM OneMealMenuData WHERE OneDayMenuID = ? ORDER BY MealMenuDataID";
            cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
            cmdCommand.Parameters.AddWithValue("@OneDayMenuID", OneDayMenuID);
            // All source rows are read into srcRows and the reader is closed before any INSERT
            // runs, so no reader is open on the shared connection during the inserts.
            using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
            {
                while (dtrRecord.Read())
                {
                    srcRows.Add(new int[] { DBService.GetInt("TimeZoneID", 0, dtrRecord), DBService.GetInt("MealMenuMasterID", 0, dtrRecord) });
                }
            }
            cmdCommand.Dispose();

            try
            {
                int intCnt = 0;
                foreach (int[] srcRow in srcRows)
                {
                    //ID
                    MealId = ContlorManager.GetContolor("MealMenuDataID");
                    sb = new StringBuilder();
                    sb.Append("INSERT INTO OneMealMenuData (");
                    sb.Append(DBService.GetSqlGroupCodeName());
                    sb.Append("MealMenuDataID, OneDayMenuID, TimeZoneID, MealMenuMasterID");
                    sb.Append(DBService.GetSqlInsertName());
                    sb.Append(" ) ");
                    sb.Append("VALUES (");
                    sb.Append(DBService.GetSqlGroupCode());
                    // OleDb binds ? placeholders by position and ignores parameter names, so the
                    // four AddWithValue calls must stay in this order.
                    sb.Append("?, ?, ?, ?");
                    sb.Append(DBService.GetSqlInsertAdd());
                    sb.Append(")");

                    cmdCommand = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);
                    cmdCommand.Parameters.AddWithValue("@MealMenuDataID", MealId);
                    cmdCommand.Parameters.AddWithValue("@OneDayMenuID", Id);
                    cmdCommand.Parameters.AddWithValue("@TimeZoneID", srcRow[0]);
                    cmdCommand.Parameters.AddWithValue("@MealMenuMasterID", srcRow[1]);

                    intCnt += cmdCommand.ExecuteNonQuery();
                    cmdCommand.Dispose();
                }
                // A source menu with no link rows leaves intCnt at 0, so copying an empty day
                // returns -1 just like a failure.
                if (intCnt >= 1)
                {
                    strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
                    cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
                    intCnt = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    return intCnt;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                cmdCommand.Dispose();
            }
        }
        #endregion

        #region OneMealMenuMaster[献立マスタ]テーブル登録・更新
        /// <summary>
        /// OneMealMenuMaster[献立マスタ]テーブル登録・更新
        /// [引　数] oneMealMenuMaster
        /// [戻り値] 作成したコード
        /// [作成日] 
        /// </summary>
        public int Save(OneMealMenuMaster oneMealMenuMaster, int dayType)
        {
            // Decides between inserting a new row and updating the existing one. It updates only
            // when a row with the object's MealMenuMasterID exists and the object's
            // ObjOneItemMenuData has as many entries as that meal has OneItemMenuData rows. In
            // every other case the object is inserted as a new meal.
            bool CheckNew = false;
            StringBuilder sb = new StringBuilder();
            
            // intCnt starts as the number of rows with this ID, 0 or 1, and is reset to 0 below
            // whenever an insert is needed.
            string strSQL = "select count(*) from OneMealMenuMaster where MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID; 
            OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
            int intCnt = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
            cmdCommand.Dispose();

            int CODE = 0;
            strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
            cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
            // Both lookups run outside the try block, so their failures are thrown to the caller.
            CODE= NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
            cmdCommand.Dispose();

            //コード
            CODE = ContlorManager.GetContolor("MealMenuMasterID");

            int Cnt=0;
            // The link-row count is taken only for an existing meal. For a new meal Cnt stays 0,
            // and intCnt is already 0 anyway.
            if (intCnt > 0)
            {
                strSQL = "select count(*) from OneItemMenuData where MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID; ;
                using (OleDbCommand Command = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    Cnt = NMService.ConvertToInt(Command.ExecuteScalar().ToString());
                }
            }

            // A null item list always leads to an insert, even when the meal already exists.
            if (oneMealMenuMaster.ObjOneItemMenuData == null)
            {
                intCnt = 0;
            }
            else
            {
                // Example: the stored meal has 3 linked items. If the object carries 3 items, the
                // row is updated in place. If it carries 4, a new meal row is inserted under the
                // new CODE and the old row is left as it was.
                if (Cnt != oneMealMenuMaster.ObjOneItemMenuData.Count)
                {
                    intCnt = 0;
                }
            }

            if (intCnt == 0)
            {
                //新規登録
                sb.Append("INSERT INTO OneMealMenuMaster VALUES(" + DBService.GetSqlGroupCode());
                // The values are positional, as in the one-argument Save, so their order must
                // follow the table's columns.
                sb.Append(CODE + ",'");
                sb.Append(oneMealMenuMaster.MenuDate + "',");
                sb.Append(oneMealMenuMaster.FoodKindCode + ",'");
                sb.Append(StringService.SQLInjection(oneMealMenuMaster.MenuName) + "','");
                sb.Append(StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                sb.Append(oneMealMenuMaster.ScrappageFlag + ",'");
                sb.Append(StringService.SQLInjection(oneMealMenuMaster.Remarks) + "','");
                sb.Append(StringService.SQLInjection(oneMealMenuMaster.ImageFilePath) + "',");
                sb.Append(oneMealMenuMaster.Displayflag + ",");
                sb.Append(oneMealMenuMaster.CalorieTargetRate + ",");
                sb.Append(oneMealMenuMaster.ProteinTargetRate + ",");
                sb.Append(oneMealMenuMaster.FatTargetRate + ",");
                sb.Append(oneMealMenuMaster.SugarTargetRate + ",");
                sb.Append(oneMealMenuMaster.SaltTargetRate + ",");
                sb.Append(oneMealMenuMaster.NoOfPersons + DBService.GetSqlInsertAdd() +")");
                CheckNew = true;
            }
            else
            {
                //UpDate 
                sb.Append("UPDATE OneMealMenuMaster SET ");
                sb.Append("MenuDate = '" + oneMealMenuMaster.MenuDate + "',");
                sb.Append("FoodKindCode = " + oneMealMenuMaster.FoodKindCode + ",");
                sb.Append("MenuName = '" + StringService.SQLInjection(oneMealMenuMaster.MenuName ) + "',");
                sb.Append("Furigana = '" + StringService.SQLInjection(oneMealMenuMaster.Furigana) + "',");
                sb.Append("ScrappageFlag = " + oneMealMenuMaster.ScrappageFlag + ",");
                sb.Append("Remarks = '" + StringService.SQLInjection(oneMealMenuMaster.Remarks) + "',");
                sb.Append("ImageFilePath = '" + StringService.SQLInjection(oneMealMenuMaster.ImageFilePath) + "',");
                sb.Append("Displayflag = " + oneMealMenuMaster.Displayflag + ",");
                sb.Append("CalorieTargetRate = " + oneMealMenuMaster.CalorieTargetRate + ",");
                sb.Append("ProteinTargetRate = " + oneMealMenuMaster.ProteinTargetRate + ",");
                sb.Append("FatTargetRate = " + oneMealMenuMaster.FatTargetRate + ",");
                sb.Append("SugarTargetRate = " + oneMealMenuMaster.SugarTargetRate + ",");
                sb.Append("SaltTargetRate = " + oneMealMenuMaster.SaltTargetRate + ",");
                sb.Append("NoOfPersons = " + oneMealMenuMaster.NoOfPersons + DBService.GetSqlUpdateAdd());
                // The update is keyed by the object's own ID, not by CODE, so the code fetched
                // above goes unused on this path.
                sb.Append(" WHERE MealMenuMasterID = " + oneMealMenuMaster.MealMenuMasterID );
            }
            
            try
            {
                cmdCommand = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);

                intCnt = cmdCommand.ExecuteNonQuery();
                cmdCommand.Dispose();
                if (intCnt == 1)
                {
                    // A new row reports the table's largest MealMenuMasterID, while an update
                    // reports the ID it was keyed on. -1 means the command did not affect exactly
                    // one row or it threw.
                    if (CheckNew)
                    {
                        strSQL = "SELECT MAX(MealMenuMasterID) FROM OneMealMenuMaster";
                        cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
                        intCnt = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    }
                    else
                    {
                        intCnt = oneMealMenuMaster.MealMenuMasterID;
                    }
                    return intCnt;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
            finally
            {
                cmdCommand.Dispose();
            }
        }
        #endregion

        #region OneMealMenuMaster[献立マスタ]テーブル存在チェック
        /// <summary>
        /// OneMealMenuMaster[献立マスタ]テーブル存在チェック
        /// [引　数] menuDate：喫食日
        /// 　　　　 foodKindCode：食事区分
        /// 　　　　 menuName：献立名
        /// 　　　　 displayFlag：表示対象FLAG
        /// [戻り値] 献立マスタID
        /// [作成日] 2008/04/13
        /// </summary>
        public int SearchOneMealMenuMaster(string menuDate, int foodKindCode, string menuName, bool displayFlag)
        {
            // Returns the ID of a meal matching name, food kind, date and display flag, or 0 when
            // none matches or the query throws.
            int OneMealMenuMasterID = 0;

            //食事日が同じで、調理名、食事区分が同じ、かつ、表示フラグが同じレコードを探す
            string strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster";
            strSQL += " WHERE MenuName = '" + StringService.SQLInjection(menuName) + "'";
            strSQL += " AND FoodKindCode = " + foodKindCode;
            // The date is passed as a string parameter and converted by Access's CDate, so
            // menuDate must be in a form CDate can parse.
            strSQL += " AND MenuDate = CDate(?)";
            strSQL += " AND DisplayFlag = " + displayFlag;
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    cmdCommand.Parameters.AddWithValue("?", menuDate);
                    //_idがNothing→0、それ以外→整数にして、返す
                    if (cmdCommand.ExecuteScalar() == null)
                    {
                        OneMealMenuMasterID = 0;
                    }
                    else
                    {
                        OneMealMenuMasterID = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    }
                }
            }
            catch
            {
            }
            return OneMealMenuMasterID;
        }
        #endregion

        #region 食事区分コードが使われているか？
        /// <summary>
        /// 食事区分コードが使われているか？
        /// </summary>
        public bool SearchFoodKindCode(int FoodKindCode)
        {
            //食べてるSQL
            string strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE FoodKindCode=" + FoodKindCode ;
            // Reports whether any meal uses the given food kind code.
            int _id = 0;
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    //_idがNothing→0、それ以外→整数にして、返す
                    if (cmdCommand.ExecuteScalar() == null)
                    {
                        _id = 0;
                    }
                    else
                    {
                        _id = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    }
                }
            }
            catch
            {
            }
            // Only the first matching row's ID is checked, so the result is true when that ID is
            // positive. A failed query leaves _id at 0 and reports false.
            if (_id > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 献立を削除する
        /// <summary>
        /// 献立を削除する
        /// </summary>
        public bool Delete(int MealMenuMasterID)
        {
            //トランザクション開始
            bool tFlg = DBService.BeginTrans();

            //Delete文作成
            string strDel = "";
            // Removes a meal, its OneItemMenuData links, and any linked item menus that are not
            // marked for display. This all happens in one transaction when BeginTrans returned
            // true.
            strDel = "delete * from OneMealMenuMaster where MealMenuMasterID=" + MealMenuMasterID.ToString();

            string strDel1 = "";
            strDel1 = "delete * from OneItemMenuData where MealMenuMasterID=" + MealMenuMasterID.ToString();

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strDel, DBService.conMeister, DBService.trnMeister))
                {
                    cmdCommand.ExecuteNonQuery();
                }

                //OneItemMenuDataから削除
                List<OneItemMenuMaster> list;
                // The linked item menus are read before strDel1 removes the link rows for this
                // meal.
                using (OneItemMenuMasterDL dlOneItemMenuMaster = new OneItemMenuMasterDL())
                {
                    list = dlOneItemMenuMaster.GetList(MealMenuMasterID);
                }

                using (OleDbCommand cmdCommand = new OleDbCommand(strDel1, DBService.conMeister, DBService.trnMeister))
                {
                    cmdCommand.ExecuteNonQuery();
                }

                //OneItemMenuMaster削除
                if (list != null)
                {
                    foreach (OneItemMenuMaster itemMenuMaster in list)
                    {
                        // Only item menus with DisplayFlag false are deleted; displayed item menus
                        // stay in place.
                        if (itemMenuMaster.DisplayFlag == false)
                        {
                            using (OneItemMenuMasterDL dlOneItemMenuMaster = new OneItemMenuMasterDL())
                            {
                                // If any item deletion fails, the method returns false, and the
                                // meal and link deletes already run are undone only when tFlg is
                                // true.
                                if (dlOneItemMenuMaster.Delete(itemMenuMaster.OneItemMasterID) == false)
                                {
                                    if (tFlg)
                                    {
                                        DBService.RollbackTrans();
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }

                //献立はOneDayMenuとOneItemMenuで使っているのでここでは削除できない
                //喫食人員の更新はDataaccessで処理
                //トランザクション終了
                if (tFlg)
                {
                    // Commit and rollback both depend on tFlg, so when BeginTrans returned false,
                    // this method neither commits nor rolls back.
                    DBService.CommitTrans();
                }
                return true;
            }
            catch
            {
                if (tFlg)
                {
                    DBService.RollbackTrans();
                }
                return false;
            }
        }
        #endregion

        #region 献立一覧の登録献立で使われている数を返す
        /// <summary>
        /// 献立一覧の数を返す
        /// [引　数] ID：一品献立マスタID
        /// [返り値] 献立一覧の数
        /// [作成日] 2008/04/21
        /// </summary>
        public int SearchOneMealMenuCount(int ID)
        {
            // Counts the OneItemMenuData rows that link item menu ID to an existing meal. It
            // returns 0 when there are none and -1 when the query fails.
            int retInt = 0;

            string strSQL = "";
            strSQL = "SELECT COUNT(*) AS REC";
            strSQL +=" FROM OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID ";
            strSQL += " WHERE (((OneItemMenuData.OneItemMenuMasterID)=" + ID + "))";

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            retInt = DBService.GetInt("REC", 0, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return retInt;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 同一献立が登録済か調査する。["頭脳2.0"]
        //献立名で取得数取得
        public int GetCountByMenuName(string strMenuName, string dt)
        {
            // Counts displayed meals with exactly this name, limited to one date unless dt is "".
            // It returns -1 on failure, so the result can be told apart from 0 matches.
            string strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                // The date goes in as a string parameter for Access's CDate. The parameter is
                // added only when this clause is added, so the ? count and the parameter count
                // stay equal.
                strSQL = strSQL + " AND MenuDate = CDate(?)";
            }

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    if (dt != "")
                    {
                        cmdCommand.Parameters.AddWithValue("?", dt);
                    }
                    return NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                }
            }
            catch
            {
                return -1;
            }
        }

        //献立名でＩＤ取得
        public int GetIdByMenuName(string strMenuName, string dt)
        {
            // Returns the largest ID among displayed meals with this name, optionally on one date,
            // or -1 when the query fails. MAX yields one row even with no matches, so that case
            // depends on how GetInt treats a NULL with its -1 default.
            int ret = 0;

            string strSQL = "";
            strSQL = "SELECT MAX(MealMenuMasterID) AS MealId FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += "AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = CDate(?)";
            }

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    if (dt != "")
                    {
                        cmdCommand.Parameters.AddWithValue("?", dt);
                    }
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            ret = DBService.GetInt("MealId", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return ret;
            }
            catch
            {
                return -1;
            }
        }

        //献立名でコード取得
        public int GetCodeByMenuName(string strMenuName, string dt)
        {
            // Returns the ID of the first displayed meal the reader gives for this name and
            // optional date. It returns 0 when no row matches and -1 when the query fails.
            int ret = 0;

            string strSQL = "";
            strSQL = "SELECT MealMenuMasterID FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = CDate(?)";
            }

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    if (dt != "")
                    {
                        cmdCommand.Parameters.AddWithValue("?", dt);
                    }
                    using (OleDbDataReader dtrRecord = cmdCommand.ExecuteReader())
                    {
                        if (dtrRecord.Read())
                        {
                            ret = DBService.GetInt("MealMenuMasterID", -1, dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return ret;
            }
            catch
            {
                return -1;
            }
        }

        //献立名で取得数取得
        public int GetCountByMenu(int id, string strMenuName, DateTime menudate)
        {
            // Counts rows matching this exact ID, name and date, so the result is normally 0 or 1.
            // There is no DisplayFlag filter here, and the date is written into the SQL by
            // DBService.GetSqlDate instead of being passed as a parameter.
            string strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'" + " AND MealMenuMasterID = " + id;
            strSQL = strSQL + " AND menudate = " + DBService.GetSqlDate(menudate);
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    return NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                }
            }
            catch
            {
                return -1;
            }
        }

        //献立名で取得数取得
        public int GetCountByMenuName(int id, string strMenuName, string dt)
        {
            // Counts other displayed meals sharing the name, excluding the row with the given ID.
            // For example, when meal 12 named "curry" is being edited and displayed meal 15 is
            // also named "curry", the result is 1.
            string strSQL = "";
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster";
            strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'" + " AND MealMenuMasterID <> " + id;
            strSQL += " AND DisplayFlag = true";
            if (dt != "")
            {
                strSQL = strSQL + " AND MenuDate = CDate(?)";
            }

            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    if (dt != "")
                    {
                        cmdCommand.Parameters.AddWithValue("?", dt);
                    }
                    return NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                }
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 同一画像が登録済か調査する。["頭脳2.0"]
        /// <summary>
        /// Counts meals using an image, or returns -1 on failure. The argument is first turned into
        /// the stored path form by PathService.ImageFileName, so the comparison is made against
        /// ImageFilePath as it is saved.
        /// </summary>
        public int GetCountByImage(string strImageFileName)
        {
            string strSQL = "";
            string strPath = PathService.ImageFileName(strImageFileName);
            strSQL = "SELECT Count(*) FROM  OneMealMenuMaster WHERE ImageFilePath = '" + StringService.SQLInjection(strPath) + "'";
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    return NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                }
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 指定された献立を返す
        /// <summary>
        /// Finds a meal ID by name, food kind and date regardless of its display flag. It returns 0
        /// when none matches or the query fails.
        /// </summary>
        public int SearchOneMealMenuDataByName(string MealName, int FoodKindCode, string MenuDate)
        {
            string strSQL = "SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE MenuName = '" + StringService.SQLInjection(MealName) + "'"
                                   + " AND FoodKindCode = " + FoodKindCode.ToString()
                                   + " AND MenuDate = CDate(?)";

            int intMealMenuMasterID = 0;
            try
            {
                using (OleDbCommand cmdCommand = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
                {
                    cmdCommand.Parameters.AddWithValue("?", MenuDate);
                    // On a match the query runs a second time to read the ID; a null result means
                    // no row.
                    if (cmdCommand.ExecuteScalar() == null)
                    {
                        intMealMenuMasterID = 0;
                    }
                    else
                    {
                        intMealMenuMasterID = NMService.ConvertToInt(cmdCommand.ExecuteScalar().ToString());
                    }
                }
            }
            catch
            {
            }
            return intMealMenuMasterID;
        }
        #endregion

        #region データレコードを作る
        /// <summary>
        /// データレコードを作る
        /// [引　数] r_DR：データレコード
        /// [返り値] 献立アレルギーオブジェクト
        /// [作成日] 2009/09/07
        /// </summary>
        private OneMealMenuAllergy FillAllergyDataRecord(IDataRecord r_dtrRecord)
        {
            // Builds the allergy summary only from the four columns GetAllergyItem selects.
            // Today's date and empty strings fill in for missing values.
            OneMealMenuAllergy allergy = new OneMealMenuAllergy();

            allergy.OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            allergy.MealDate = DBService.GetDateTime("MenuDate", System.DateTime.Today, r_dtrRecord);
            allergy.MealMenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            allergy.KindName = DBService.GetString("FoodKindName", "", r_dtrRecord);

            return allergy;
        }
        #endregion

        #region データレコードを作る
        /// <summary>
        /// データレコードを作る
        /// [引　数] r_DR
        /// [返り値] 献立マスタオブジェクト
        /// [作成日] 2009/09/07
        /// </summary>
        private OneMealMenuMaster FillDataRecord(IDataRecord r_dtrRecord)
        {
            // Maps a full OneMealMenuMaster row by column name, so any query passed here must
            // select all fifteen columns. Missing values fall back to today's date, 0, "" or
            // false, except where noted below.
            OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();

            objOneMealMenuMaster.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            objOneMealMenuMaster.MenuDate = DBService.GetDateTime("MenuDate", System.DateTime.Today, r_dtrRecord);
            objOneMealMenuMaster.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            objOneMealMenuMaster.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            objOneMealMenuMaster.Furigana = DBService.GetString("Furigana", "", r_dtrRecord);
            // ScrappageFlag falls back to 2 rather than 0, and the int is cast to Byte, so a
            // stored value above 255 would wrap.
            objOneMealMenuMaster.ScrappageFlag  = (Byte)DBService.GetInt("ScrappageFlag" ,2, r_dtrRecord);
            objOneMealMenuMaster.Remarks = DBService.GetString("Remarks", "", r_dtrRecord);
            objOneMealMenuMaster.ImageFilePath = DBService.GetString("ImageFilePath", "", r_dtrRecord);
            objOneMealMenuMaster.Displayflag = DBService.GetBool("Displayflag", false, r_dtrRecord);
            objOneMealMenuMaster.CalorieTargetRate = DBService.GetDouble("CalorieTargetRate", 0, r_dtrRecord);
            objOneMealMenuMaster.ProteinTargetRate = DBService.GetDouble("ProteinTargetRate", 0, r_dtrRecord);
            objOneMealMenuMaster.FatTargetRate = DBService.GetDouble("FatTargetRate", 0, r_dtrRecord);
            objOneMealMenuMaster.SugarTargetRate = DBService.GetDouble("SugarTargetRate", 0, r_dtrRecord);
            objOneMealMenuMaster.SaltTargetRate = DBService.GetDouble("SaltTargetRate", 0, r_dtrRecord);
            // NoOfPersons falls back to 1, not 0.
            objOneMealMenuMaster.NoOfPersons = DBService.GetInt("NoOfPersons", 1, r_dtrRecord);

            return objOneMealMenuMaster;
        }
        #endregion

        #region データレコードを作る 
        /// <summary>
		/// データレコードを作る
		/// [引　数] r_DR
		/// [返り値] 献立マスタオブジェクト
		/// [作成日] 2008/04/17
		/// </summary>
		private OneMealMenuMaster FillDataSearchMealRecord(IDataRecord r_dtrRecord)
		{
			// Fills only the ID, date, food kind code, food kind name and menu name selected by
			// GetListDetail. Every other property keeps the value OneMealMenuMaster gives it at
			// construction.
			OneMealMenuMaster objOneMealMenuMaster = new OneMealMenuMaster();

            objOneMealMenuMaster.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            objOneMealMenuMaster.MenuDate = DBService.GetDateTime("MenuDate", System.DateTime.Today, r_dtrRecord);
            objOneMealMenuMaster.FoodKindCode = DBService.GetInt("FoodKindCode", 0, r_dtrRecord);
            // This writes into the FoodKind object the new OneMealMenuMaster holds, so that object
            // must already exist after construction.
            objOneMealMenuMaster.FoodKind.FoodKindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            objOneMealMenuMaster.MenuName = DBService.GetString("MenuName", "", r_dtrRecord);

			return objOneMealMenuMaster;
		}
        #endregion

        #region Dispose
        /// <summary>
        /// This is the only resource Dispose(true) releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OneMealMenuMasterDL()
        {
        }

        /// <summary>
        /// Suppresses finalization because the managed cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is false when called from the finalizer, and then the component
        /// is not touched.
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
        /// The finalizer runs only if Dispose was never called, and it releases nothing beyond
        /// setting the flag.
        /// </summary>
        ~OneMealMenuMasterDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
