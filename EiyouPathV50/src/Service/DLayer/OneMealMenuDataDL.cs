/*
 * Reads and writes the OneMealMenuData table, which ties a one-day menu and a time zone to a meal
 * menu master, through OleDb on the shared DBService.conMeister connection. Almost every command
 * also enlists DBService.trnMeister, so these calls run inside whatever transaction DBService
 * holds. Single rows are mapped by FillDataRecord, and GetList(int) also attaches each row's
 * master through OneMealMenuMasterManager. Save chooses between insert and update by counting
 * existing rows. Delete opens its own transaction through DBService and also removes hidden
 * masters. Most reads swallow exceptions and return null, 0 or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EiyouPathV50.Service.Classes;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.ComponentModel;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.BLogic;
using System.Windows.Forms;

namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// Holds no connection of its own; the only resource released by Dispose is the private
    /// Component field.
    /// </summary>
    public class OneMealMenuDataDL : IDisposable
    {
        #region "時間帯献立データ集計"
         
        //'日毎集計
        
        //'２）（仮）日毎　献立名関連
        public int GetMealMenuName(string menuName, DateTime MealDate, ref int MealMenuID, ref int OneMealMenuMasterID)
        {
            //'--------------------------------------
            //'献立名取得
            //'[IN]menuName, MealDate
            //'[OUT]MealMenuID, OneMealMenuMasterID
            //'[RET]正常：件数、異常：0
            //'--------------------------------------

            int ret = 0;
            // Returns the number of matching rows and writes the ref outputs from the last row
            // read. With no rows it returns 0 and leaves both refs unchanged.
            string strSql = "";
            
            //'---MOD　2012/12/28 ADD START
          
            strSql = "SELECT OneMealMenuData.MealMenuDataID, OneMealMenuMaster.MealMenuMasterID " ;
        
            // The inner join keeps only masters that have at least one OneMealMenuData row, so a
            // master with no data rows is never counted.
            strSql += " FROM OneMealMenuMaster INNER JOIN " +
                      "OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID ";
            
                      // The menu name is bound through the positional ? placeholder, while the
                      // date is inlined as text built by DBService.GetSqlDate. Only masters with
                      // DisplayFlag true qualify.
                      strSql += " WHERE OneMealMenuMaster.MenuName = ?" +
                      " AND MenuDate = " + DBService.GetSqlDate(MealDate.ToString("yyyy/MM/dd")) + 
                      "  AND DisplayFlag = true";
                      //'---MOD　2012/12/28 ADD END
 
            strSql += " ORDER BY OneMealMenuData.MealMenuDataID" ;

                // The command uses the shared connection and transaction, so the caller must have
                // DBService's connection open.
                using (OleDbCommand cmd = new OleDbCommand(strSql, DBService.conMeister, DBService.trnMeister))
                {
                    // A null name is bound as an empty string, which matches only masters whose
                    // name is empty.
                    cmd.Parameters.AddWithValue("@MenuName", menuName ?? "");
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        //'件数チェック
                        if (dr.HasRows)
                        {
                            //データ取得
                            while (dr.Read())
                            {
                                // Each row overwrites both outputs, so after the loop they hold
                                // the row with the highest MealMenuDataID because of the ORDER BY.
                                // For example, rows with IDs 10, 12 and 15 leave MealMenuID at 15
                                // and return 3.
                                MealMenuID = DBService.GetInt("MealMenuDataID", 0, dr);
                                OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, dr);
                                ret += 1;
                            }
                        }
                        dr.Close();
                    }
                }
                
            return ret;
        }

        public int GetIdByMenuName(string menuName,string MealDate,int Kind)
        {
            //'--------------------------------------
            //'献立名からマスターIDを取得する
            //'--------------------------------------
            int ret = 0;
            // Holds the master ID from the last row read. It stays 0 when nothing matches, and
            // that value is what the method returns.
            int mID = 0;
            string strSql = "";
            
            // Matches on name, date, food kind code and DisplayFlag true.
            strSql = "SELECT MealMenuMasterID";

            strSql += " FROM OneMealMenuMaster ";
            //'---ADD 2008/12/13 ﾏｽﾀ検索追加
            strSql += " WHERE OneMealMenuMaster.MenuName = ?" +
                        " AND MenuDate = ?" +
                        "  AND FoodKindCode = " + Kind +
                        " AND DisplayFlag = true";
        

            // OleDb binds ? placeholders by position, not by name. The name parameter must be
            // added before the date parameter to match their order in the WHERE clause.
            using (OleDbCommand cmd = new OleDbCommand(strSql, DBService.conMeister, DBService.trnMeister))
            {
                cmd.Parameters.AddWithValue("@MenuName", menuName ?? "");
                // The date string is parsed with the invariant culture. An unparseable string
                // throws a FormatException, and this method does not catch it.
                cmd.Parameters.Add("@MenuDate", OleDbType.Date).Value = DateTime.Parse(MealDate, CultureInfo.InvariantCulture);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    //'件数チェック
                    if (dr.HasRows)
                    {
                        //データ取得
                        while (dr.Read())
                        {
                            mID = DBService.GetInt("MealMenuMasterID", 0, dr);
                            ret += 1;
                        }
                    }
                    dr.Close();
                }
            }
            return mID;
        }

        
        /// <summary>
        /// IDの組み替えをする
        /// </summary>
        /// <param name="NewId"></param>
        /// <param name="OldId"></param>
        /// <returns></returns>
        public int DataUpdate(int NewId,int OldId)
        {    
            //'データベースアクセスM-MenuDataテーブルのデータを置き換える用
            OleDbCommand cmd;
            // Receives the number of OneMealMenuData rows moved from OldId to NewId. There is no
            // try block, so database errors reach the caller.
            int ret = 0;

            //'SQL文の編集
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("UPDATE OneMealMenuData SET ");
            // DBService.GetSqlUpdateAdd output is appended right after this SET item and before
            // the WHERE clause.
            sb.Append("MealMenuMasterID = " + NewId);
            //'--ADD 2012/12/28
            sb.Append(DBService.GetSqlUpdateAdd());

            // Every data row pointing at OldId is repointed, across all days and time zones, not
            // just one.
            sb.Append(" WHERE MealMenuMasterID = " + OldId);

            //'更新処理の実行
            cmd = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);
            ret = cmd.ExecuteNonQuery();

            //'後始末
            cmd.Dispose();

            // Returns 0 when no row referenced OldId.
            return ret;
        }

        /// <summary>
        /// Despite sitting among the data-row methods, this deletes the master row itself from
        /// OneMealMenuMaster. It returns the affected row count, or 0 on any exception.
        /// </summary>
        public int DataDelete(int OldId)
        {
            //'データベースアクセスM-MenuDataテーブルのデータを消す用
            OleDbCommand cmd;

            int ret = 0;

            //'SQL文の編集
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            try
            {
                // "DELETE *" is Access/Jet syntax; the shared connection is expected to accept it.
                sb.Append("DELETE * FROM OneMealMenuMaster ");
                sb.Append(" WHERE MealMenuMasterID = " + OldId);

                //'更新処理の実行
                cmd = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);
                ret = cmd.ExecuteNonQuery();

                //'後始末
                cmd.Dispose();
            }
            catch
            {
                ret = 0;
            }

            return ret;
        }


        /// <summary>
        /// 指定された時間帯献立IDのレコードを戻す。
        /// </summary>
        /// <param name="mealMenuDataID"></param>
        /// <returns></returns>
        public OneMealMenuData GetItem(int mealMenuDataID)
        {
            // Stays null when no row has the ID or when the query throws, so callers must check
            // for null.
            OneMealMenuData item = null;
            try
            {
                string sql = "SELECT * FROM OneMealMenuData WHERE MealMenuDataID = " + mealMenuDataID;
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        // Only the first row is read; MealMenuDataID is expected to identify a
                        // single row.
                        if (rdr.Read())
                        {
                            item = FillDataRecord(rdr);
                        }
                        rdr.Close();
                    }
                }
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// 指定された時間帯献立IDより献立きざみ材料名、きざみ材料、アレルギー食材を取得する
        /// </summary>
        /// <param name="rOneMealMenuMasterID"></param>
        /// <returns></returns>
        public List<OneMealMenuAllergy> GetAllergyItem(int rOneMealMenuMasterID)
        {
            // Created up front, so the method returns an empty list, never null, both when nothing
            // matches and when the query fails.
            List<OneMealMenuAllergy> item = new List<OneMealMenuAllergy>();

            try
            {
                string sql = "SELECT " +
                              "OneMealMenuMaster.MealMenuMasterID, " +
                              "OneMealMenuMaster.MenuDate, " +
                              "OneMealMenuMaster.MenuName, " +
                              "FoodKindMaster.FoodKindName, " +
                              "OneItemMenuMaster.MenuName AS ItemName, " +
                              "OneItemMenuMaterialMaster.OneItemMenuMasterID, " +
                              "FoodIngredientChart.FoodID, " +
                              "FoodIngredientChart.FoodName, " +
                              "OneItemMenuMaterialMaster.QuantityConsumed, " +
                              "FoodIngredientChart.Allergy, " +
                              "FoodAllergyData.AllergyCategory, " +
                              "AllergyMaster.AllergyKbn ";
                // Jet SQL needs each extra join wrapped in parentheses. The inner joins drop
                // masters that have no item data or items with no materials. The two left joins
                // keep foods that have no allergy entry, and such rows come back with
                // AllergyCategory "" and AllergyKbn 0 through the defaults in
                // FillAllergyDataRecord.
                sql += " FROM (OneItemMenuMaster INNER JOIN" +
                        " (FoodKindMaster INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID" +
                        ") ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode" +
                        ") ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID)" +
                        " INNER JOIN (((OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber)" +
                        " LEFT JOIN FoodAllergyData ON FoodIngredientChart.FoodID = FoodAllergyData.FoodID)" +
                        " LEFT JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory)" +
                        " ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID";

                // The master ID is inlined as an integer literal.
                sql += " WHERE (((OneMealMenuMaster.MealMenuMasterID)=" + rOneMealMenuMasterID + "))";
                // Groups rows by item menu, then lists each item's materials in their OrderNo
                // order, with the material's own ID breaking ties.
                sql += " ORDER BY OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";

					using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
					{
						using (OleDbDataReader rdr = cmd.ExecuteReader())
						{
							if (rdr.HasRows)
							{
								while (rdr.Read())
								{
									// One OneMealMenuAllergy is added per material and allergy
									// pair, so a food with two allergy categories produces two
									// entries.
									item.Add(FillAllergyDataRecord(rdr));
								}
							}
							rdr.Close();
						}
					}
            }
            catch
            {
            }

            return item;
        }

        /// <summary>
        /// レコードから集計用献立クラスオブジェクトにﾃﾞｰﾀを埋める
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OneMealMenuAllergy FillAllergyDataRecord(IDataRecord r_dtrRecord)
        {
            // Copies one joined row of the GetAllergyItem query. Each DBService getter is given a
            // fallback value for the column.
            OneMealMenuAllergy info = new OneMealMenuAllergy();     //'献立のクラスオブジェクト

            info.OneMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            // DateTime.Today is passed as the fallback for MenuDate, so an entry may carry the
            // current date rather than a stored one.
            info.MealDate = DBService.GetDateTime("MenuDate", DateTime.Today,r_dtrRecord);
            info.KindName = DBService.GetString("FoodKindName", "", r_dtrRecord);
            // Reads the meal master's name. The item menu's name is selected under the alias
            // ItemName so the two MenuName columns do not collide.
            info.MealMenuName = DBService.GetString("MenuName", "", r_dtrRecord);
            info.ItemMenuName = DBService.GetString("ItemName", "", r_dtrRecord);
            info.FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord);
            info.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            info.Quantity = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            info.AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord);
            info.AllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            return info;
        }

        /// <summary>
        /// 指定された時間帯献立名のレコードを戻す。
        /// </summary>
        /// <param name="rMenuName"></param>
        /// <returns></returns>
        public OneMealMenuData GetItem(string rMenuName)
        {
            // Stays null when no master has the name, when that master has no data rows, or when
            // the query fails.
            OneMealMenuData item = null;
            try
            {
                // The name is passed through StringService.SQLInjection before it is quoted into
                // the SQL. If several masters share the name, the subquery returns more than one
                // row and Jet raises an error, which the empty catch turns into a null result.
                string sql = "SELECT * FROM OneMealMenuData WHERE MealMenuMasterID=(SELECT MealMenuMasterID FROM OneMealMenuMaster WHERE MenuName='" + StringService.SQLInjection(rMenuName) + "')";
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        // Only the first data row of that master is returned, even if it is used
                        // on several days.
                        if (rdr.Read())
                        {
                            item = FillDataRecord(rdr);
                        }
                        rdr.Close();
                    }
                }
            }
            catch
            {
            }
            return item;
        }

        /// <summary>
        /// 時間帯献立データテーブルからを取得してリストを戻す。
        /// </summary>
        /// <returns></returns>
        public List<OneMealMenuData> GetList()
        {
            // Stays null, not an empty list, when the table is empty or the query fails, so
            // callers must check for null before iterating.
            List<OneMealMenuData> list = null;
            try
            {
                string sql = "SELECT * FROM OneMealMenuData";
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            // The list is created only after HasRows confirms there is data to
                            // add.
                            list = new List<OneMealMenuData>();
                            while (rdr.Read())
                            {
                                list.Add(FillDataRecord(rdr));
                            }
                        }
                        rdr.Close();
                    }
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// 指定された一日献立IDのレコードを戻す。
        /// </summary>
        /// <param name="oneDayMenuID"></param>
        /// <returns></returns>
        public List<OneMealMenuData> GetList(int oneDayMenuID)
        {
            // Null when the day has no rows or the query fails, in the same way as GetList().
            List<OneMealMenuData> item = null;
            try
            {
                string sql = "SELECT * FROM OneMealMenuData WHERE OneDayMenuID = " + oneDayMenuID;
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.HasRows)
                        {
                            item = new List<OneMealMenuData>();
                            while (rdr.Read())
                            {
                                OneMealMenuData data = FillDataRecord(rdr);
                                // Runs one extra master lookup per data row through
                                // OneMealMenuMasterManager.GetItem with true as its second
                                // argument. Because an exception there is caught by the outer
                                // catch, a failure in any lookup discards the whole list and
                                // returns null.
                                data.ObjOneMealMenuMaster = OneMealMenuMasterManager.GetItem(data.MealMenuMasterID, true);

                                item.Add(data);
                            }
                        }
                        rdr.Close();
                    }
                }
            }
            catch
            {
            }
            return item;
        }


        
        

        /// <summary>
        /// 指定された献立グループの時間帯献立データを一覧表示用データテーブル
        /// </summary>
        /// <param name="dateFrom">日付（開始）</param>
        /// <param name="dateTo">日付（終了）</param>
        /// <param name="foodKindCode">献立群コード</param>
        /// <param name="menuName">時間帯献立名</param>
        /// <returns></returns>
        public DataTable GetTable(string dateFrom, string dateTo, int foodKindCode, string menuName)
        {
            // Defaults to newest-first ordering. " DESC " passes the whitelist in the overload
            // below after Trim and upper-casing.
            return GetTable(dateFrom,dateTo,foodKindCode,menuName," DESC ");
        }
        /// <summary>
        /// 指定された献立グループの時間帯献立データを一覧表示用データテーブル
        /// </summary>
        /// <param name="dateFrom">日付（開始）</param>
        /// <param name="dateTo">日付（終了）</param>
        /// <param name="foodKindCode">献立群コード</param>
        /// <param name="menuName">時間帯献立名</param>
        /// <param name="SortOrder">ソートオーダー</param>
        /// <returns></returns>
        public DataTable GetTable(string dateFrom, string dateTo, int foodKindCode, string menuName,string SortOrder)
        {
            // Filled by the adapter. On failure the method returns null instead of this table.
            DataTable dt = new DataTable();
            string sql = "";
            sql = "SELECT";
            sql += " OneMealMenuData.*,";
            sql += " OneMealMenuMaster.*,";
            sql += " OneItemMenuData.*,";
            sql += " OneItemMenuMaster.*,";
            sql += " OneItemMenuMaterialMaster.*,";
            sql += " FoodKindMaster.* ";
            sql += " FROM";
            sql += " (";
            sql += " (";
            sql += " (";
            sql += " (OneMealMenuData";
            sql += " INNER JOIN OneMealMenuMaster";
            sql += " ON OneMealMenuData.MealMenuMasterID=OneMealMenuMaster.MealMenuMasterID";
            sql += " ) INNER JOIN OneItemMenuData";
            sql += " ON OneMealMenuMaster.MealMenuMasterID=OneItemMenuData.MealMenuMasterID";
            sql += " ) INNER JOIN OneItemMenuMaster";
            sql += " ON OneItemMenuData.OneItemMenuMasterID=OneItemMenuMaster.OneItemMenuMasterID";
            sql += " ) INNER JOIN OneItemMenuMaterialMaster";
            sql += " ON OneItemMenuMaster.OneItemMenuMasterID=OneItemMenuMaterialMaster.OneItemMenuMasterID";
            sql += " ) INNER JOIN FoodKindMaster";
            sql += " ON OneMealMenuMaster.FoodKindCode=FoodKindMaster.FoodKindCode";
            // This base condition lets each optional filter below be appended with a leading AND.
            sql += " WHERE OneMealMenuData.MealMenuDataID <> 0 ";

            // An empty string means no lower bound. Only this clause and the next use
            // placeholders, and their parameters are added further down in the same order.
            if (dateFrom != "")
            {
                sql += " AND OneMealMenuMaster.MenuDate >= ?";
            }

            if (dateTo != "")
            {
                sql += " AND OneMealMenuMaster.MenuDate <= ?";
            }

            // 0 means every food kind.
            if (foodKindCode != 0)
            {
                sql += " AND OneMealMenuMaster.FoodKindCode = " + foodKindCode;
            }

            if (menuName != "")
            {
                // Jet uses * as its LIKE wildcard, so the name matches anywhere in MenuName. The
                // text goes through StringService.SearchString before it is quoted in.
                sql += " AND OneMealMenuMaster.MenuName Like '*" + StringService.SearchString(menuName) + "*'";
            }

            // Only ASC or DESC, in any case or padding, get into the SQL; any other value becomes
            // an empty string, which sorts ascending. For example, " desc " becomes "DESC", while
            // "DESC;x" becomes "".
            string order = (SortOrder ?? "").Trim().ToUpperInvariant();
            if (order != "ASC" && order != "DESC")
            {
                order = "";
            }

            // The sort direction applies only to MenuDate. The remaining keys, which are name,
            // food kind, time zone and item OrderNo, always sort ascending.
            sql += " ORDER BY OneMealMenuMaster.MenuDate " + order + " , OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindCode, OneMealMenuData.TimeZoneID, OneItemMenuData.OrderNo";

            try
            {
                // Unlike the other queries, this command is created without DBService.trnMeister.
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister))
                {
                    // Parameters are added in placeholder order, From before To. Adding them in a
                    // different order would swap the two bounds, because OleDb binds by position.
                    if (dateFrom != "")
                    {
                        // A date string DateTime.Parse cannot read, or a null one, throws inside
                        // the try, so the method returns null.
                        cmd.Parameters.Add("@DateFrom", OleDbType.Date).Value = DateTime.Parse(dateFrom, CultureInfo.InvariantCulture);
                    }

                    if (dateTo != "")
                    {
                        cmd.Parameters.Add("@DateTo", OleDbType.Date).Value = DateTime.Parse(dateTo, CultureInfo.InvariantCulture);
                    }

                    using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    {
                        da.Fill(dt);
                    }
                }
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 時間帯献立データテーブルにデータが存在するかをチェックする
        /// </summary>
        /// <returns></returns>
        public int SearchOneMealMenuData(int OneDayMenuID, int TimeZoneID, int mealMenuMasterID)
        {
            // All three IDs are inlined as integers. The result is the MealMenuDataID of the first
            // matching row, or 0.
            string sql = "SELECT MealMenuDataID FROM OneMealMenuData WHERE OneDayMenuID = " + OneDayMenuID
                        + " AND TimeZoneID = " + TimeZoneID
                        + " AND MealMenuMasterID = " + mealMenuMasterID;
            int id = 0;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    // ExecuteScalar returns null when there is no row. The else branch runs the
                    // query a second time to read the value.
                    if (cmd.ExecuteScalar() == null)
                    {
                        id = 0;
                    }
                    else
                    {
                        // NMService.ConvertToInt turns the scalar's text form into the returned
                        // ID.
                        id = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch
            {
            }
            return id;
        }

        /// <summary>
        /// 時間帯献立データテーブルにデータが存在するかをチェックする
        /// </summary>
        /// <param name="mealMenuMasterID"></param>
        /// <returns></returns>
        public int SearchOneMealMenuDataWithMealMenuMasterID(int mealMenuMasterID)
        {
            // Same lookup keyed only by master ID. With several matching rows, the ID comes from
            // whichever row the database returns first.
            string sql = "SELECT MealMenuDataID FROM OneMealMenuData WHERE MealMenuMasterID = " + mealMenuMasterID;
            int id = 0;
            try
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    // As above, 0 means no row was found, or that the query failed and the empty
                    // catch absorbed the error.
                    if (cmd.ExecuteScalar() == null)
                    {
                        id = 0;
                    }
                    else
                    {
                        id = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                    }
                }
            }
            catch
            {
            }
            return id;
        }



        /// <summary>
        /// 指定されたレコードMealMenuDataIDの値により、該当するレコードのデータを更新するか追加するかを決めて
        /// 最後に更新したIDを戻す。
        /// </summary>
        /// <param name="oneMealMenuData"></param>
        /// <returns></returns>
        public int Save(OneMealMenuData oneMealMenuData)
        {
            // Remembers which branch ran so a successful write knows whether to look up the new
            // ID.
            bool isInsert = false;//'追加フラグ
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // This count decides between insert and update. Any MealMenuDataID not yet in the
            // table, for example 0, takes the insert path.
            string sql = "select count(*) from OneMealMenuData where MealMenuDataID = "
                        + oneMealMenuData.MealMenuDataID;
            OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister);
            //'該当データの件数を取得
            int dbCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();
            int Id = 0;
            // Fetched before the branch even on the update path, but only the insert uses it, as
            // the new row's MealMenuDataID.
            Id = ContlorManager.GetContolor("MealMenuDataID");
            if (dbCount == 0)
            {
                //'新規登録
                sb.Append("INSERT INTO OneMealMenuData VALUES(" + DBService.GetSqlGroupCode());
                //'--MOD　2012/12/28 　MAX値をｺﾝﾄﾛｰﾙから取る
                sb.Append(Id.ToString() + ",");
                // Values are given without a column list, so their order must match the table's
                // column order: DBService.GetSqlGroupCode text, the ID, OneDayMenuID, TimeZoneID,
                // MealMenuMasterID, then DBService.GetSqlInsertAdd text.
                sb.Append(oneMealMenuData.DayMenuDataID + ",");
                sb.Append(oneMealMenuData.TimeZoneID + ",");
                sb.Append(oneMealMenuData.MealMenuMasterID + DBService.GetSqlInsertAdd() + ")");//'--MOD　2012/12/28 
                isInsert = true;
            }
            else
            {
                //'既存のレコード編集
                sb.Append("UPDATE OneMealMenuData SET ");
                // The object's DayMenuDataID property is written to the OneDayMenuID column;
                // FillDataRecord maps it back the same way.
                sb.Append("OneDayMenuID = " + oneMealMenuData.DayMenuDataID + ",");
                sb.Append("TimeZoneID = " + oneMealMenuData.TimeZoneID + ",");
                sb.Append("MealMenuMasterID = " + oneMealMenuData.MealMenuMasterID + DBService.GetSqlUpdateAdd());//'--MOD　2012/12/28 
                sb.Append("WHERE MealMenuDataID = " + oneMealMenuData.MealMenuDataID);
            }
            try
            {
                cmd = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);
                // Reused to hold the affected row count. An exception sets it to 0, which leads to
                // the -1 return.
                dbCount = cmd.ExecuteNonQuery();
            }
            catch
            {
                dbCount = 0;
            }

            cmd.Dispose();

            // Success means exactly one row was written. Any other count, including 0 from a
            // failed command, returns -1.
            if (dbCount == 1)
            {
                //'新規登録の場合はIDを取得し直す
                if (isInsert)
                {
                    // Returns the table's largest MealMenuDataID, not the Id value that was
                    // inserted. For example, an insert with Id 42 reports 42 only when no larger
                    // ID exists.
                    sql = "SELECT MAX(MealMenuDataID) FROM OneMealMenuData";
                    cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister);
                    // This follow-up query is not inside a try, so an error here reaches the
                    // caller after the insert has already run.
                    dbCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
                else
                {
                    // On an update the ID does not change, so the caller's own value is returned.
                    dbCount = oneMealMenuData.MealMenuDataID;
                }

                cmd.Dispose();

                return dbCount;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 指定された時間帯献立の最初の時間帯にﾏｯﾁするﾏｽﾀ献立IDを取得する
        /// </summary>
        /// <param name="OneDayMenuID"></param>
        /// <returns></returns>
        public int GetMealMenuMasterID(int OneDayMenuID)
        {
            int mealMenuMasterID = 0;
            try
            {
                // Takes the smallest MealMenuMasterID among the day's rows; it does not look at
                // TimeZoneID.
                string sql = "SELECT MIN(MealMenuMasterID) AS ID FROM OneMealMenuData WHERE OneDayMenuID = " + OneDayMenuID;
                using (OleDbCommand cmd = new OleDbCommand(sql, DBService.conMeister, DBService.trnMeister))
                {
                    using (OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            // MIN over no rows returns a single NULL row, which is read through
                            // DBService.GetInt with 0 as the fallback.
                            mealMenuMasterID = DBService.GetInt("ID", 0, rdr);
                        }
                        rdr.Close();
                    }
                }
            }
            catch
            {
            }
            return mealMenuMasterID;
        }

        /// <summary>
        /// Runs the same repointing UPDATE as DataUpdate but returns -1 on failure instead of
        /// throwing, and disposes the command in the finally block.
        /// </summary>
        public int IdChg(int NewId, int OldId)
        {
            //'ベース献立の献立Idを切り替える

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string strSql = "";

            // Starts as a placeholder with empty text; the command actually executed is created
            // inside the try.
            OleDbCommand cmd = new OleDbCommand(strSql, DBService.conMeister, DBService.trnMeister);

            // Every OneMealMenuData row pointing at OldId is moved to NewId. The
            // DBService.GetSqlUpdateAdd text sits between the SET item and the WHERE clause.
            sb.Append("UPDATE OneMealMenuData SET MealMenuMasterID = " + NewId + DBService.GetSqlUpdateAdd() + " WHERE MealMenuMasterID = " + OldId); //'--MOD　2012/12/28 
            try
            {
                cmd = new OleDbCommand(sb.ToString(), DBService.conMeister, DBService.trnMeister);

                int iRet;

                iRet = cmd.ExecuteNonQuery();

                return iRet;
            }
            //'エラー処理
            catch
            {
                return -1;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }


        /// <summary>
        /// 指定された一日献立IDの時間帯献立データを削除する。
        /// </summary>
        /// <param name="DayMenuID"></param>
        /// <returns></returns>
        public bool Delete(int DayMenuID)
        {
            // Commit and rollback below happen only when this call returns true.
            bool blnTran = DBService.BeginTrans();

            string strsql = "";

            //'SQL文の編集
            //'時間帯献立データ削除
            strsql = "delete * from OneMealMenuData where OneDayMenuID=" + DayMenuID.ToString();

            try
            {
                //'満たせない指摘のある献立を削除
                List<OneMealMenuMaster> listMaster;
                // The day's masters are collected before the data rows are deleted, and the loop
                // below works from this list.
                using (OneMealMenuMasterDL master = new OneMealMenuMasterDL())
                {
                    listMaster = master.GetList(DayMenuID);
                }

                //'削除実行
                using (OleDbCommand cmd = new OleDbCommand(strsql, DBService.conMeister, DBService.trnMeister))
                {
                    // Removes every time-zone row of the day in one statement; the affected count
                    // is not checked.
                    cmd.ExecuteNonQuery();
                }

                foreach (OneMealMenuMaster item in listMaster)
                {
                    // Only masters with Displayflag false are deleted. Displayed masters stay and
                    // can be reused by other days.
                    if (item.Displayflag == false)
                    {
                        using (OneMealMenuMasterDL dl = new OneMealMenuMasterDL())
                        {
                            // The first master that fails to delete stops the loop. It rolls back,
                            // when this method began the transaction, and returns false, so the
                            // data-row delete is undone along with it.
                            if (dl.Delete(item.MealMenuMasterID) == false)
                            {
                                if (blnTran)
                                {
                                    DBService.RollbackTrans();
                                }
                                return false;
                            }
                        }
                    }
                }

                // Reached only when every hidden master was deleted.
                if (blnTran)
                {
                    DBService.CommitTrans();
                }
                return true;
            }
            catch
            {
                // Any exception, including one from the master lookup, rolls back when owned and
                // reports false instead of throwing.
                if (blnTran)
                {
                    DBService.RollbackTrans();
                }
                return false;
            }
        }



        #endregion

        #region "メンバ関数"

        /// <summary>
        /// Maps the four OneMealMenuData columns, with 0 as the fallback for each. GetItem and both
        /// GetList overloads use it on SELECT * rows.
        /// </summary>
        private OneMealMenuData FillDataRecord(IDataRecord r_dtrRecord)
        {
            OneMealMenuData info = new OneMealMenuData();

            info.MealMenuDataID = DBService.GetInt("MealMenuDataID", 0, r_dtrRecord);
            info.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            info.TimeZoneID = DBService.GetInt("TimeZoneID", 0, r_dtrRecord);
            // The OneDayMenuID column lands in the DayMenuDataID property, mirroring Save.
            info.DayMenuDataID = DBService.GetInt("OneDayMenuID", 0, r_dtrRecord);

            return info;
        }

        /// <summary>
        /// MenuDataクラスにﾃﾞｰﾀをセットする
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OneMealMenuMaster FillMenuDataRecord(IDataRecord r_dtrRecord)
        {
            // Builds a master from a row using lowercase column names. Allergy and Registration
            // are not read, so they keep the class defaults.
            OneMealMenuMaster menuData = new OneMealMenuMaster();
            menuData.MealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, r_dtrRecord);
            menuData.MenuDate = DBService.GetDateTime("menudate", DateTime.Today, r_dtrRecord);
            menuData.FoodKindCode = DBService.GetInt("foodkindcode", 0, r_dtrRecord);
            menuData.MenuName = DBService.GetString("menuname", "", r_dtrRecord);
            menuData.Furigana = DBService.GetString("furigana", "", r_dtrRecord);
            // The integer is narrowed to a byte. In C#'s default unchecked context, a value above
            // 255 wraps, for example 256 becomes 0.
            menuData.ScrappageFlag = (byte)DBService.GetInt("scrappageflag", 0, r_dtrRecord);
            menuData.Remarks = DBService.GetString("remarks", "", r_dtrRecord);
            menuData.ImageFilePath = DBService.GetString("imagefilepath", "", r_dtrRecord);
            menuData.Displayflag = DBService.GetBool("displayflag", false, r_dtrRecord);

            //'2016.9.21 追加～（献立設定対応）
            menuData.CalorieTargetRate = DBService.GetDouble("calorietargetrate", 0, r_dtrRecord);
            menuData.ProteinTargetRate = DBService.GetDouble("proteintargetrate", 0, r_dtrRecord);
            menuData.FatTargetRate = DBService.GetDouble("fattargetrate", 0, r_dtrRecord);
            menuData.SugarTargetRate = DBService.GetDouble("sugartargetrate", 0, r_dtrRecord);
            menuData.SaltTargetRate = DBService.GetDouble("salttargetrate", 0, r_dtrRecord);
            menuData.NoOfPersons = DBService.GetInt("noofpersons", 0, r_dtrRecord);

            return menuData;
        }
        #endregion


        #region "IDisposable 実装"

        /// <summary>
        /// The only object this class releases in Dispose.
        /// </summary>
        private Component component = new Component();

        //[システム生成] Disposable パターン 1.1 インプリメンテーション
        //個々のクラスでインプリメンテーションを変えてください。
        // 重複する呼び出しを検出するには
        private bool disposed;

        //'**************************************************
        //'メソッド名 Disposeパターン
        //'
        //'処理概要  Disposeパターンの定型処理
        //'転記先    Disposableパターンを実装してクラス
        //'
        //'引数  なし
        //'
        //'戻り値 なし
        //'**************************************************

        //[システム生成] Disposable パターン 1.1 インプリメンテーション
        //個々のクラスでインプリメンテーションを変えてください。
        public void Dispose()
        {
            // Runs the managed cleanup, then tells the GC to skip the finalizer, since nothing is
            // left for it to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Guards against a repeated Dispose call disposing the component twice.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            // Set even when called from the finalizer, so a later explicit Dispose does nothing.
            this.disposed = true;
        }

        //デストラクタ
        ~OneMealMenuDataDL()
        {
            // Passes false so the finalizer does not touch the component, which may already have
            // been collected.
            Dispose(false);
        }
            #endregion
    }



}
