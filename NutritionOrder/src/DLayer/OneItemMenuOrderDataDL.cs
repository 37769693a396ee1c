/*
 * Stores item menu records in OrItemMenuInfo and turns the ones not yet ordered into supplier
 * order lines in OrFoodHatuInfo, using SQL text sent through PosGreService commands. Save inserts
 * or updates one menu row. Order reads the pending order lines through GetHatuList, which maps
 * each reader row with FillDataHistorySearch, inserts one OrFoodHatuInfo row per entry and then
 * sets HatuKbn on the menus it drew from. Every query that picks pending rows requires HatuDate to
 * be null, so once SetDate stamps a group's rows, GetHatuList, Order and DeleteTempMenu no longer
 * touch them. On failure most methods ask DBService to roll back and return -1, false or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Npgsql;
namespace NutritionOrder.DLayer
{
  /// <summary>
  /// Each method creates its own PosGreService, so no connection or command is kept as instance
  /// state; the only fields belong to the IDisposable pattern at the bottom.
  /// </summary>
  public class OneItemMenuOrderDataDL : IDisposable
    {
        /// <summary>
        /// Returns the item menu id that was written, or -1 when the input is null or the write did
        /// not affect exactly one row.
        /// </summary>
        public int Save(string pGroupCode,NutritionOrder.BObject.OneItemMenuOrderData oneItemMenuData)
        {
            NutritionService.Classes.PosGreService clsDB = new NutritionService.Classes.PosGreService();

            int retCont = 0;
            // A null record returns -1 before any query runs, so nothing is rolled back in that
            // case.
            if (oneItemMenuData == null) return -1;
            bool updateFlag = false;
            System.Text.StringBuilder strSQL = new StringBuilder();
            // Insert or update is decided by counting rows with this group code and 一品献立ID, so the
            // record's own id is trusted as the lookup key.
            string SQL = "SELECT COUNT(*) FROM OrItemMenuInfo WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuId = " + oneItemMenuData.一品献立ID.ToString();
            NpgsqlCommand cmd= clsDB.GetCommand(SQL);
            // The scalar is turned into a string and then into an int through ConvertToInt.
            int ret = NutritionService.Classes.NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();
            // A count of 0 takes the insert branch; any other count, including more than one,
            // takes the update branch.
            if (ret == 0)
            {///新規
                // A new record does not keep its 一品献立ID; it gets the next number from
                // ContlorManager for OrItemMenuInfo.ItemMenuId, and that number is what Save
                // returns.
                retCont = NutritionService.BLogic.ContlorManager.GetContolor(pGroupCode, "OrItemMenuInfo", "ItemMenuId");

                // The INSERT has no column list, so the values must follow the table's column
                // order exactly: group code, id, date, name, furigana, and so on.
                strSQL.Append("INSERT INTO OrItemMenuInfo VALUES('" + NutritionService.Classes.StringService.SQLInjection(pGroupCode) + "',");
                strSQL.Append(retCont.ToString() + ",'");
                strSQL.Append(oneItemMenuData.年月日.ToString() + "','");
                strSQL.Append(NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.一品献立名) + "','");
                strSQL.Append(NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.ふりがな) + "','");
                // 廃棄率 is turned into text with + "" and written as a quoted string into
                // ScrappageFlag.
                strSQL.Append(NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.廃棄率 + "") + "',");
                strSQL.Append(oneItemMenuData.献立選択.ToString() + ",");
                strSQL.Append(oneItemMenuData.発注済.ToString() + ",");
                strSQL.Append(oneItemMenuData.削除選択.ToString() + ",");
                strSQL.Append(oneItemMenuData.食数.ToString() + ",");
                strSQL.Append(oneItemMenuData.食数予備.ToString() + ",");
                // DateTime.MinValue means no order date and is written as SQL null; any other date
                // is written quoted as yyyy/MM/dd.
                strSQL.Append(oneItemMenuData.発注日 == DateTime.MinValue ? "null," : "'" + oneItemMenuData.発注日.ToString("yyyy/MM/dd") + "',");
                strSQL.Append(oneItemMenuData.一食献立ID.ToString() + ",");
                // GetSqlInsertAdd adds its own trailing values before the closing parenthesis, so
                // it must stay inside the VALUES list.
                strSQL.Append(oneItemMenuData.インポート.ToString() + NutritionService.Classes.DBService.GetSqlInsertAdd() + ")");
                updateFlag = true;
            }
            else
            {//修正
                // The update writes every column except the group code and the id, which only
                // appear in the WHERE clause.
                strSQL.Append("UPDATE OrItemMenuInfo SET ");
                strSQL.Append("ItemDate = '" + oneItemMenuData.年月日.ToString() + "',");
                strSQL.Append("ItemMenuName = '" + NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.一品献立名) + "',");
                strSQL.Append("Furigana = '" + NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.ふりがな) + "',");
                strSQL.Append("ScrappageFlag = '" + NutritionService.Classes.StringService.SQLInjection(oneItemMenuData.廃棄率 + "") + "',");
                strSQL.Append("MenuKbn = " + oneItemMenuData.献立選択.ToString() + ",");
                strSQL.Append("HatuKbn = " + oneItemMenuData.発注済.ToString() + ",");
                strSQL.Append("DeleteKbn = " + oneItemMenuData.削除選択.ToString() + ",");
                strSQL.Append("Num = " + oneItemMenuData.食数.ToString() + ",");
                strSQL.Append("NumYobi = " + oneItemMenuData.食数予備.ToString() + ",");
                strSQL.Append("HatuDate = " + (oneItemMenuData.発注日 == DateTime.MinValue ? "null," : "'" + oneItemMenuData.発注日.ToString("yyyy/MM/dd") + "',"));
                strSQL.Append("MealMenuId = " + oneItemMenuData.一食献立ID.ToString() + ",");
                strSQL.Append("InportKbn = " + oneItemMenuData.インポート.ToString() + NutritionService.Classes.DBService.GetSqlUpdateAdd());
                // The WHERE uses the same group code and id as the count query above, so it
                // targets the row that was counted.
                strSQL.Append(" WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND ItemMenuId = " + oneItemMenuData.一品献立ID);        }
            cmd = clsDB.GetCommand(strSQL.ToString());

            ret = cmd.ExecuteNonQuery();
            cmd.Dispose();
            // Exactly one affected row counts as success; zero rows or several rows both lead to
            // rollback and -1.
            if (ret == 1)
            {
                // updateFlag is true only on the insert path. For example, if the count was 0 and
                // ContlorManager gave 57, Save returns 57; if the count was 1 for id 12, it
                // returns 12.
                if (updateFlag) {
                    ret = retCont;
                } else {
                    ret = oneItemMenuData.一品献立ID;
                }
                return ret;
            }else{
                // RollbackTrans is a DBService call and does not use clsDB, so it acts on whatever
                // transaction DBService is holding.
                NutritionService.Classes.DBService.RollbackTrans();
                return -1;
            }

        }
        /// <summary>
        /// Returns true after inserting the order lines and flagging their menus, or false after
        /// rollback when reading or writing fails.
        /// </summary>
        public bool Order(string pGroupCode,DateTime OrderDate)
        {
            NutritionService.Classes.PosGreService clsDB = new NutritionService.Classes.PosGreService();
            List<NutritionOrder.BObject.HatuData> HatuList = new List<NutritionOrder.BObject.HatuData>();

            int retCont = 0;
            int controlNo = 0;
            string SQL = "";
            int tax = 0;

            // The tax value is looked up once for OrderDate and written unchanged into every
            // inserted line.
            tax = NutritionService.Classes.NMService.GetTax(OrderDate);
            
            // GetHatuList reports its own errors in a dialog and returns null; only here is the
            // rollback done for that case.
            HatuList = GetHatuList(pGroupCode);
            // An empty list is not a failure: no lines are inserted, but the HatuKbn update below
            // still runs.
            if (HatuList == null)
            {
                NutritionService.Classes.DBService.RollbackTrans();
                return false;
            }
            try
            {
                // Line ids come from one ContlorManager call and then go up by one per row. For
                // example, if it returns 100 and there are three entries, the ids are 100, 101 and
                // 102.
                retCont = NutritionService.BLogic.ContlorManager.GetContolor(pGroupCode, "OrFoodHatuInfo", "FoodHatuId");
                controlNo = retCont;
                // Entries from both GetHatuList queries are inserted, so a food that appears in
                // both gets two lines.
                foreach (NutritionOrder.BObject.HatuData row in HatuList)
                {
                    // The column names here must line up one to one with the values added below,
                    // including the extra names from GetSqlGroupCodeName and GetSqlInsertName.
                    SQL = "INSERT INTO OrFoodHatuInfo (" + NutritionService.Classes.DBService.GetSqlGroupCodeName() + "FoodHatuId, ShireId, ShireName, ShireFoodName, ShireTani, Kikaku, Tanka, Tax, HatuNum, HatuKbn, YoteiDate, HatuDate, NouhinDate, MakerName, FoodCode";
                    SQL = SQL + ", MakerKikaku, ZaikoKbn, FoodId, ShireKbn, CalcKbn" + NutritionService.Classes.DBService.GetSqlInsertName() + " )";

                    SQL = SQL + " VALUES('" + NutritionService.Classes.StringService.SQLInjection(pGroupCode) + "'," + controlNo.ToString();
                    SQL = SQL + "," + row.ShireId.ToString();
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.ShireName) + "'";
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.ShireFoodName) + "'";
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.ShireTani) + "'";
                    SQL = SQL + "," + row.Kikaku.ToString();
                    SQL = SQL + "," + row.Tanka.ToString();
                    SQL = SQL + "," + tax.ToString();
                    SQL = SQL + "," + row.HatuNum.ToString();
                    SQL = SQL + "," + row.HatuKbn.ToString();

                    // YoteiDate and NouhinDate are always written as null; only HatuDate can carry
                    // a value.
                    SQL = SQL + ",null";
                    if (row.HatuDate != DateTime.MinValue)
                    {
                        SQL = SQL + "," + NutritionService.Classes.DBService.GetSqlDate(row.HatuDate);
                    }
                    else
                    {
                        SQL = SQL + ",null";
                    }
                    SQL = SQL + ",null";

                    // An empty maker name or maker spec is stored as SQL null rather than as an
                    // empty string. FillDataHistorySearch sets "" for missing values, so Length is
                    // not read on null for list entries.
                    if (row.MeakerName.Length > 0)
                    {
                        SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.MeakerName) + "'";
                    }
                    else
                    {
                        SQL = SQL + ",null";
                    }
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.FoodCode) + "'";

                    if (row.MakerKikaku.Length > 0)
                    {
                        SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.MakerKikaku) + "'";
                    }
                    else
                    {
                        SQL = SQL + ",null";
                    }
                    SQL = SQL + "," + row.ZaikoKbn.ToString();
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.FoodId) + "'";
                    // ShireKbn gets the food group name from the FoodGroup join, not the numeric
                    // ShireKbn that the join matched on.
                    SQL = SQL + ",'" + NutritionService.Classes.StringService.SQLInjection(row.FoodGroupName) + "'";
                    // CalcKbn comes from the shared NMService.TaxCalcKbn setting, not from the
                    // row.
                    SQL = SQL + "," + NutritionService.Classes.NMService.TaxCalcKbn;
                    SQL = SQL + NutritionService.Classes.DBService.GetSqlInsertAdd();
                    SQL = SQL + ")";

                    NpgsqlCommand cmd = clsDB.GetCommand(SQL);
                    cmd.ExecuteNonQuery();
                    // The id goes up only after ExecuteNonQuery returns; an exception jumps to the
                    // catch block, which rolls back and stops the loop.
                    controlNo = controlNo + 1;

                    cmd.Dispose();
                }
                // The filter matches the menu rows GetHatuList read (not ordered, selected, no
                // HatuDate), so a second Order call will not find those menus again.
                SQL = "UPDATE OrItemMenuInfo SET HatuKbn = True" + NutritionService.Classes.DBService.GetSqlUpdateAdd();
                SQL = SQL + " WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND (((HatuKbn)=False) AND ((MenuKbn)=True) AND ((HatuDate) Is Null))";
                NpgsqlCommand cmd1 = clsDB.GetCommand(SQL);
                cmd1.ExecuteNonQuery();
                cmd1.Dispose();
            }
            catch (Exception err)
            {
                // Any failure from the inserts or the update is shown to the user with its message
                // before rolling back.
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, " ", NutritionService.Enums.MessageType.エラー, err.Message);
                NutritionService.Classes.DBService.RollbackTrans();
                return false;
            }
            return true;

        }
        /// <summary>
        /// Returns the pending order lines for the group, or null after showing an error dialog; no
        /// rollback happens here.
        /// </summary>
        public List<NutritionOrder.BObject.HatuData> GetHatuList(string pGroupCode)
        {
            List<NutritionOrder.BObject.HatuData> tmpHatuList = new List<NutritionOrder.BObject.HatuData>();
            NutritionService.Classes.PosGreService clsDB = new NutritionService.Classes.PosGreService();

            string strSQL = "";
            // strGroup ends with " AND " so it can be placed in front of the remaining conditions.
            // Each of the four tables gets its own group code filter.
            string strGroup = NutritionService.Classes.DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + NutritionService.Classes.DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + NutritionService.Classes.DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + NutritionService.Classes.DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) + " AND ";
            // HatuNum adds (Num + NumYobi) * Usa over all matching menu rows in each group. For
            // example, menus with 10+2 and 20+0 servings at Usa 0.05 give 0.6 + 1.0 = 1.6.
            strSQL = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum((Num+NumYobi)*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, '' AS YoteiDate, OrItemMenuInfo.HatuDate, '' AS NouhinDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
            strSQL = strSQL + " FROM (OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId";
            // The first query takes foods flagged HatuTaisyouKbn; the second takes foods flagged
            // ZaikoKbn. Both only count menus that are selected and not yet ordered.
            strSQL = strSQL + " WHERE (" + strGroup + "((OrItemMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.HatuTaisyouKbn)=True) AND ((OrItemMenuInfo.MenuKbn)=True))";
            strSQL = strSQL + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrItemMenuInfo.HatuDate, YoteiDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
            // HatuDate is in the GROUP BY, so the HAVING filter removes whole groups of menus that
            // already carry an order date.
            strSQL = strSQL + " HAVING (((OrItemMenuInfo.HatuDate) Is Null))";
            try
            {
                using (NpgsqlCommand cmd = clsDB.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // Rows are added in the order the reader returns them; the queries
                                // have no ORDER BY.
                                tmpHatuList.Add(FillDataHistorySearch(dr));
                            }
                        }
                        dr.Close();
                    }
                }
                // This second query is the same as the first except for the ZaikoKbn condition and
                // NouhinDate in the GROUP BY, and its rows are added after the first query's rows.
                strSQL = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum((Num+NumYobi)*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, '' AS YoteiDate, OrItemMenuInfo.HatuDate, '' AS NouhinDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
                strSQL = strSQL + " FROM (OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId";
                strSQL = strSQL + " WHERE (" + strGroup + "((OrItemMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.ZaikoKbn)=True) AND ((OrItemMenuInfo.MenuKbn)=True))";
                strSQL = strSQL + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrItemMenuInfo.HatuDate, NouhinDate, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
                strSQL = strSQL + " HAVING (((OrItemMenuInfo.HatuDate) Is Null))";
                using (NpgsqlCommand cmd = clsDB.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                tmpHatuList.Add(FillDataHistorySearch(dr));
                            }
                        }
                        dr.Close();
                    }
                }
                // The list may be empty but is never null on this path; null means an exception
                // was raised.
                return tmpHatuList;
            }
            catch (Exception err)
            {
                // The dialog shows the exception message, and the caller only sees null.
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, " ", NutritionService.Enums.MessageType.エラー, err.Message);
                return null;
            }

        }
        /// <summary>
        /// Maps one reader row to a HatuData by column name. Missing values become -1 for ShireId
        /// and Tanka, 0 for the two numbers, "" for strings, and DateTime.MinValue for HatuDate.
        /// </summary>
        private NutritionOrder.BObject.HatuData FillDataHistorySearch(NpgsqlDataReader dataRecord)
        {
            NutritionOrder.BObject.HatuData tmpData = new NutritionOrder.BObject.HatuData();
            tmpData.ShireId = NutritionService.Classes.DBService.GetInt("ShireId", -1, dataRecord);
            tmpData.ShireName = NutritionService.Classes.DBService.GetString("ShireName", "", dataRecord);
            tmpData.ShireFoodName = NutritionService.Classes.DBService.GetString("ShireFoodName", "", dataRecord);
            tmpData.ShireTani = NutritionService.Classes.DBService.GetString("ShireTani", "", dataRecord);
            tmpData.Kikaku = NutritionService.Classes.DBService.GetDouble("Kikaku", 0, dataRecord);
            // Tanka is read as an int and Kikaku as a double, and Order writes them back through
            // ToString in the same way.
            tmpData.Tanka = NutritionService.Classes.DBService.GetInt("Tanka", -1, dataRecord);
            tmpData.HatuNum = NutritionService.Classes.DBService.GetDouble("HatuNum", 0, dataRecord);
            tmpData.HatuKbn = NutritionService.Classes.DBService.GetBool("HatuKbn", false, dataRecord);
            tmpData.HatuDate = NutritionService.Classes.DBService.GetDateTime("HatuDate", DateTime.MinValue, dataRecord);
            tmpData.MeakerName = NutritionService.Classes.DBService.GetString("MeakerName", "", dataRecord);
            tmpData.FoodCode = NutritionService.Classes.DBService.GetString("FoodCode", "", dataRecord);
            tmpData.MakerKikaku = NutritionService.Classes.DBService.GetString("MakerKikaku", "", dataRecord);
            tmpData.ZaikoKbn = NutritionService.Classes.DBService.GetBool("ZaikoKbn", false, dataRecord);
            tmpData.FoodId = NutritionService.Classes.DBService.GetString("FoodId", "", dataRecord);
            tmpData.FoodGroupName = NutritionService.Classes.DBService.GetString("FoodGroupName", "", dataRecord);

            return tmpData;
        }
        /// <summary>
        /// Removes every item menu in the group that has no HatuDate yet, ordered or not, and
        /// leaves stamped rows alone.
        /// </summary>
        public bool DeleteTempMenu(string pGroupCode)
        {      
            NutritionService.Classes.PosGreService clsDB = new NutritionService.Classes.PosGreService();
            string SQL = "";

            SQL = "delete  from OrItemMenuInfo";
            SQL = SQL + " WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND HatuDate Is Null";
            try
            {
                using (NpgsqlCommand cmd = clsDB.GetCommand(SQL))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // The exception is not shown; the caller only gets false after the rollback.
                NutritionService.Classes.DBService.RollbackTrans();
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes rDate as HatuDate on every row of the group that does not have one yet, so those
        /// rows drop out of the pending queries above.
        /// </summary>
        public bool SetDate(string pGroupCode, DateTime rDate)
        {
            NutritionService.Classes.PosGreService clsDB = new NutritionService.Classes.PosGreService();
            string SQL = "";

            SQL = "UPDATE OrItemMenuInfo SET ";
            // Only the date part goes into the SQL, through GetSqlDate's formatting of the
            // yyyy/MM/dd string, so any time of day in rDate is ignored.
            SQL = SQL + " HatuDate = " + NutritionService.Classes.DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            SQL = SQL + NutritionService.Classes.DBService.GetSqlUpdateAdd();
            // This method filters on the groupcode column by name with a bound parameter, not
            // through SetWhereGroupCode like the others.
            SQL = SQL + " WHERE groupcode = @GroupCode AND HatuDate Is Null";
            try
            {
                using (NpgsqlCommand cmd = clsDB.GetCommand(SQL))
                {
                    // A null group code is bound as an empty string, so it matches only rows whose
                    // groupcode is "".
                    cmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                NutritionService.Classes.DBService.RollbackTrans();
                return false;
            }

            return true;
        }
 #region IDisposable
        /// <summary>
        /// The component is the only resource this class disposes; database commands are disposed
        /// inside each method.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// The flag makes a second Dispose, or the finalizer running after Dispose, do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// コンポーネントに関連付けられているすべてのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize runs after the resources are released, so the finalizer does not
            // repeat the work.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// コンポーネントによって使用されているリソースを解放します。
        /// </summary>
        private void Dispose(bool disposing)
        {
            // With disposing false (from the finalizer), the component is not touched, because it
            // may already have been finalized; only the flag is set.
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
        /// デストラクタ
        /// </summary>
        ~OneItemMenuOrderDataDL()
        {
            // The finalizer passes false, so it does not dispose the component.
            Dispose(false);
        }
        #endregion
    }
}
