/*
 * Reads and writes food supply rows in the PostgreSQL tables OrFoodShireInfo and
 * OrFoodShireHistory through Npgsql, scoping every query with the group condition that
 * DBService.SetWhereGroupCode builds from pGroupCode. Read methods open a command on a new
 * PosGreService, walk a data reader, and map each row through FillDataRecord into FoodStockData,
 * GenkaRecord into FoodGenkaData, or FillDataRecordDT into a DataTable shaped by GetOrderTable.
 * Save counts rows with the given ShireInfoId to choose INSERT or UPDATE, taking the next id from
 * GetNewID for inserts. Save and InsertHistory both bind their text values through
 * SetTextParameters, which must add exactly the placeholders the built SQL contains. Write methods
 * catch failures, call DBService.RollbackTrans and return false or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 仕入情報データレイヤ
    /// </summary>
    public class FoodStockDataDL : IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so its release step runs at most once, whether reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Per-instance Component released only on the explicit Dispose path; none of the query
        /// methods below touch it.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// 単価取得
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="FoodId">食品番号</param>
        /// <returns>単価情報リスト</returns>
        public List<FoodGenkaData> GetGenka(string pGroupCode, string FoodId)
        {
            NpgsqlCommand cmd;
            NpgsqlDataReader dtr;
            // Each method creates its own PosGreService and asks it for commands, so no connection
            // or command object is kept on the instance between calls.
            PosGreService dal = new PosGreService();
            List<FoodGenkaData> results = new List<FoodGenkaData>();

            string sql = "";
            // Kikaku and Tanka feed the per-unit figure in GenkaRecord, HatuTaisyouKbn becomes the
            // order flag, and ScrappageRate is the column GetSettingListDT reads from
            // FoodIngredientChart.
            sql = "SELECT FoodNumber, Kikaku, Tanka, HatuTaisyouKbn, ScrappageRate";
            sql += " FROM OrFoodShireInfo INNER JOIN FoodIngredientChart ON OrFoodShireInfo.FoodId = FoodIngredientChart.FoodNumber";
            // Uses the table-qualified overload of the group condition so it applies to
            // OrFoodShireInfo inside the join; the food id is a bound parameter, not concatenated
            // text.
            sql += " WHERE " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + " OrFoodShireInfo.FoodId = @FoodId";
            try
            {
                using (cmd = dal.GetCommand(sql))
                {
                    // A null FoodId is sent as an empty string.
                    cmd.Parameters.AddWithValue("@FoodId", FoodId ?? "");
                    using (dtr = cmd.ExecuteReader())
                    {
                        if (dtr.HasRows)
                        {
                            while (dtr.Read())
                            {
                                // One FoodGenkaData is added per joined row, so a food with
                                // several supply rows yields several entries in the list.
                                results.Add(GenkaRecord(dtr));
                            }
                        }
                        dtr.Close();
                    }
                }
                return results;
            }
            catch (Exception err)
            {
                // Any exception is logged under the class's full name with its message, and the
                // caller receives whatever rows were read before the failure, often an empty list,
                // with no exception.
                string functionName = this.GetType().FullName + ",";
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, functionName, err.Message);
                return results;
            }
        }

        /// <summary>
        /// 仕入情報取得
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rFoodStockID">仕入情報ID</param>
        /// <returns>仕入情報クラス</returns>
        public NutritionOrder.BObject.FoodStockData GetItem(string pGroupCode, int rFoodStockID)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            NpgsqlDataReader dtr;
            NutritionOrder.BObject.FoodStockData record = null;

            // The id is an int, so its text form can go directly into the SQL; unlike GetGenka
            // there is no try block, so database errors reach the caller.
            string sql = "SELECT * FROM OrFoodShireInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireInfoId = " + rFoodStockID.ToString();
            using (cmd = dal.GetCommand(sql))
            {
                using (dtr = cmd.ExecuteReader())
                {
                    // Only the first matching row is mapped; when no row matches the method
                    // returns null.
                    if (dtr.Read())
                    {
                        record = FillDataRecord(dtr);
                    }
                    dtr.Close();
                }
            }
            return record;
        }

        /// <summary>
        /// 仕入情報配列取得（全レコード取得）
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <returns>仕入情報リスト</returns>
        public List<FoodStockData> GetList(string pGroupCode)
        {
            // Empty strings and zeros switch off every optional filter in the full overload, so
            // this returns all supply rows for the group.
            return GetList(pGroupCode, "", "", 0, 0, "");
        }

        /// <summary>
        /// 仕入情報（履歴を含む）配列取得（-3年以内）
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <returns>仕入情報リスト</returns>
        public List<FoodStockData> GetHistoryList(string pGroupCode)
        {
            NpgsqlCommand cmd;
            NpgsqlDataReader dtr;

            PosGreService dal = new PosGreService();
            DateTime dtNow = DateTime.Now;
            // The cutoff is three years before the current local time; rows ending earlier are
            // left out of both queries below.
            DateTime dtBefore = dtNow.AddYears(-3);

            List<FoodStockData> results = new List<FoodStockData>();
            string sql = "select * from OrFoodShireInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            // EndDate must be on or after the cutoff; the cutoff is formatted as yyyy/MM/dd, where
            // .NET replaces the slash with the current culture's date separator, before
            // DBService.GetSqlDate wraps it.
            sql = sql + " AND EndDate >= " + DBService.GetSqlDate(dtBefore.ToString("yyyy/MM/dd"));
            cmd = dal.GetCommand(sql);
            using (dtr = cmd.ExecuteReader())
            {
                if (dtr.HasRows)
                {
                    while (dtr.Read())
                    {
                        // Current rows are added first; history rows from the second query are
                        // appended after them.
                        results.Add(FillDataRecord(dtr));
                    }
                }
                dtr.Close();
            }
            cmd.Dispose();

            // Same group and cutoff conditions against the history table; because both tables map
            // through FillDataRecord, the returned list carries no marker of which table each
            // entry came from.
            sql = "SELECT * FROM OrFoodShireHistory WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            sql = sql + " AND EndDate >= " + DBService.GetSqlDate(dtBefore.ToString("yyyy/MM/dd"));
            cmd = dal.GetCommand(sql);
            using (dtr = cmd.ExecuteReader())
            {
                if (dtr.HasRows)
                {
                    while (dtr.Read())
                    {
                        results.Add(FillDataRecord(dtr));
                    }
                }
                dtr.Close();
            }
            cmd.Dispose();

            return results;
        }

        /// <summary>
        /// 仕入情報配列取得 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rFoodNumber">条件：食品番号</param>
        /// <param name="rFoodName">条件：食品名</param>
        /// <param name="rCompanyID">条件：仕入先ID(0はすべて)</param>
        /// <param name="rFoodGroupID">条件：食品群ID(0はすべて)</param>
        /// <param name="rFoodStockName">条件：仕入食品名</param>
        /// <returns>仕入情報リスト</returns>
        public List<FoodStockData> GetList(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            NpgsqlDataReader dtr;

            List<FoodStockData> results = new List<FoodStockData>();
            // Base query for the group; each filter below adds an AND clause only when its
            // argument is non-empty or positive.
            string sql = "select * from OrFoodShireInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            // The food-number filter uses LIKE with the pattern exactly as
            // StringService.SearchString returns it, with no trailing % added, unlike the
            // supply-name filter.
            if (rFoodNumber != "")
            {
                string strTable = " And FoodId LIKE @FoodId ";
                sql = sql + strTable;
            }

            // A company id of zero or less means every supplier.
            if (rCompanyID > 0)
            {
                string strTable = " And ShireId = " + rCompanyID + " ";
                sql = sql + strTable;
            }

            if (rFoodGroupID > 0)
            {
                // The food group is the integer value of FoodId's first two characters; for
                // example FoodId "01001" gives 1 and matches rFoodGroupID 1.
                string strTable = " And CAST(LEFT(FoodId, 2) AS INTEGER) = " + rFoodGroupID + " ";
                sql = sql + strTable;
            }

            if (rFoodStockName != "")
            {
                string strTable = " And ShireFoodName LIKE @ShireFoodName ";
                sql = sql + strTable;
            }

            // Parameters are added under the same conditions that added their placeholders, so
            // every placeholder in the SQL gets a value.
            using (cmd = dal.GetCommand(sql))
            {
                if (rFoodNumber != "")
                {
                    cmd.Parameters.AddWithValue("@FoodId", StringService.SearchString(rFoodNumber));
                }
                if (rFoodStockName != "")
                {
                    // Appending % turns the supply-name filter into a prefix match: rows whose
                    // ShireFoodName begins with the search text.
                    cmd.Parameters.AddWithValue("@ShireFoodName", StringService.SearchString(rFoodStockName) + "%");
                }
                using (dtr = cmd.ExecuteReader())
                {
                    if (dtr.HasRows)
                    {
                        while (dtr.Read())
                        {
                            results.Add(FillDataRecord(dtr));
                        }
                    }
                    dtr.Close();
                }
            }
            return results;
        }

        /// <summary>
        /// 発注設定　仕入情報配列取得 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rFoodNumber">条件：食品番号</param>
        /// <param name="rFoodName">条件：食品名</param>
        /// <param name="rCompanyID">条件：仕入先ID(0はすべて)</param>
        /// <param name="rFoodGroupID">条件：食品群ID(0はすべて)</param>
        /// <param name="rFoodStockName">条件：仕入食品名</param>
        /// <returns>発注設定リスト</returns>
        public List<OrderSettingData> GetSettingList(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {
            List<FoodInfoData> foodRes;
            List<FoodStockData> stockRes;
            // The food list comes from FoodInfoDataDL, filtered by number, name and group; every
            // later step works through these foods one at a time.
            using (FoodInfoDataDL foodInfoDataDL = new FoodInfoDataDL()) { foodRes = foodInfoDataDL.GetList(rFoodNumber, rFoodName, rFoodGroupID); }

            List<OrderSettingData> records = new List<OrderSettingData>();

            foreach (FoodInfoData food in foodRes)
            {
                // One supply query runs per food, using that food's exact number as the number
                // filter together with the caller's company, group and supply-name filters.
                using (FoodStockDataDL foodStockDataDL = new FoodStockDataDL()) { stockRes = foodStockDataDL.GetList(pGroupCode, food.食品番号, rFoodName, rCompanyID, rFoodGroupID, rFoodStockName); }

                // A food with no supply rows still yields one record, marked with 仕入情報ID -1 and
                // holding only food fields, so every food returned by FoodInfoDataDL appears at
                // least once.
                if (stockRes.Count == 0)
                {
                    OrderSettingData record = new OrderSettingData();
                    record.仕入情報ID = -1;
                    record.食品番号 = food.食品番号;
                    record.食品名 = food.食品名;
                    record.ふりがな = food.ふりがな;
                    record.成分表での名称 = food.成分表での名称;
                    record.食品群番号 = food.食品群番号;
                    record.食品群名 = food.食品群名;
                    record.廃棄率 = food.廃棄率;
                    record.在庫食品 = food.在庫食品;
                    record.適正在庫量 = food.適正在庫量;
                    record.在庫量 = food.在庫量;
                    record.削除選択 = food.削除選択;
                    records.Add(record);
                }
                else
                {
                    // Otherwise one record per supply row combines the supply fields with the
                    // food's descriptive fields; 廃棄率 and the stock fields 在庫食品, 適正在庫量, 在庫量 and
                    // 削除選択 are taken from the food, not from the supply row.
                    foreach (FoodStockData stock in stockRes)
                    {
                        OrderSettingData record = new OrderSettingData();
                        record.仕入情報ID = stock.仕入情報ID;
                        record.食品番号 = food.食品番号;
                        record.ShireId = stock.ShireId;
                        record.仕入食品名 = stock.仕入食品名;
                        record.仕入単位 = stock.仕入単位;
                        record.仕入食品規格g = stock.仕入食品規格g;
                        record.単価 = stock.単価;
                        record.発注の有無 = stock.発注の有無;
                        record.予定日 = stock.予定日;
                        record.発注日 = stock.発注日;
                        record.納品日 = stock.納品日;
                        record.発注量 = stock.発注量;
                        record.発注対象 = stock.発注対象;
                        record.仕入区分ID = stock.仕入区分ID;
                        record.メーカー名 = stock.メーカー名;
                        record.食品コード = stock.食品コード;
                        record.規格 = stock.規格;
                        record.食品名 = food.食品名;
                        record.ふりがな = food.ふりがな;
                        record.成分表での名称 = food.成分表での名称;
                        record.食品群番号 = food.食品群番号;
                        record.食品群名 = food.食品群名;
                        record.廃棄率 = food.廃棄率;
                        record.在庫食品 = food.在庫食品;
                        record.適正在庫量 = food.適正在庫量;
                        record.在庫量 = food.在庫量;
                        record.削除選択 = food.削除選択;
                        records.Add(record);
                    }
                }

                stockRes.Clear();
            }

            return records;
        }

        /// <summary>
        /// 仕入情報配列取得 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rFoodNumber">条件：食品番号</param>
        /// <param name="rFoodName">条件：食品名</param>
        /// <param name="rCompanyID">条件：仕入先ID(0はすべて)</param>
        /// <param name="rFoodGroupID">条件：食品群ID(0はすべて)</param>
        /// <param name="rFoodStockName">条件：仕入食品名</param>
        /// <returns>仕入情報テーブル</returns>
        public DataTable GetSettingListDT(string pGroupCode, string rFoodNumber, string rFoodName, int rCompanyID, int rFoodGroupID, string rFoodStockName)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            NpgsqlDataReader dtr;

            // Starting from the empty GetOrderTable schema means the caller gets the full column
            // set even when the query returns no rows.
            DataTable results = GetOrderTable();

            string sql = "SELECT FoodIngredientChart.FoodID, FoodIngredientChart.FoodNumber, FoodIngredientChart.FoodName, FoodIngredientChart.IngredientName, FoodIngredientChart.Furigana, FoodIngredientChart.ScrappageRate, FoodIngredientChart.FoodGroupID, FoodGroup.FoodGroupName, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.TekiZaiko, OrFoodShireInfo.Zaiko,";
            sql += " OrFoodShireInfo.DeleteKbn, OrFoodShireInfo.ShireInfoId, OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.YoteiDate, OrFoodShireInfo.HatuDate, OrFoodShireInfo.NouhinDate, OrFoodShireInfo.HatuNum, OrFoodShireInfo.HatuTaisyouKbn, OrFoodShireInfo.ShireKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.StartDate, OrFoodShireInfo.EndDate";
            // FoodGroup is inner-joined to FoodIngredientChart and supply rows are left-joined;
            // the company and supply-name filters sit inside this ON clause, so they limit which
            // supply rows attach without removing foods that have no match.
            sql += " FROM ((FoodGroup INNER JOIN FoodIngredientChart ON FoodGroup.FoodGroupID = FoodIngredientChart.FoodGroupID) LEFT JOIN OrFoodShireInfo ON FoodIngredientChart.FoodNumber = OrFoodShireInfo.FoodId AND (" + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + ")";
            if (rCompanyID > 0)
            {
                sql += " AND OrFoodShireInfo.ShireId = " + rCompanyID;
            }
            if (rFoodStockName != "")
            {
                sql += " AND OrFoodShireInfo.ShireFoodName LIKE @ShireFoodName";
            }
            // The supplier master is left-joined on ShireId within the group, so a supply row
            // without a matching supplier, or a food without supply, gets an empty ShireName.
            sql += ") LEFT JOIN OrShireMst ON OrFoodShireInfo.ShireId = OrShireMst.ShireId AND " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode);
            sql += " WHERE  ((FoodIngredientChart.FoodNumber) Is Not Null)";
            // The food number, food name and food group filters go in WHERE, so unlike the ON
            // filters they remove foods from the result.
            if (rFoodNumber != "")
            {
                sql += " AND FoodIngredientChart.FoodNumber LIKE @FoodId";
            }
            if (rFoodName != "")
            {
                sql += " AND FoodIngredientChart.FoodName LIKE @FoodName";
            }
            if (rFoodGroupID > 0)
            {
                sql += " AND FoodIngredientChart.FoodGroupID = " + rFoodGroupID;
            }
            // Orders rows by food number, then supply id; foods with no supply row have a null
            // ShireInfoId, which PostgreSQL sorts last in ascending order.
            sql += " ORDER BY FoodIngredientChart.FoodNumber, OrFoodShireInfo.ShireInfoId";

            using (cmd = dal.GetCommand(sql))
            {
                // Npgsql binds these @-named parameters by name, so the order they are added in
                // need not follow the order of the placeholders in the SQL.
                if (rFoodStockName != "")
                {
                    cmd.Parameters.AddWithValue("@ShireFoodName", StringService.SearchString(rFoodStockName) + "%");
                }
                if (rFoodNumber != "")
                {
                    cmd.Parameters.AddWithValue("@FoodId", StringService.SearchString(rFoodNumber));
                }
                if (rFoodName != "")
                {
                    cmd.Parameters.AddWithValue("@FoodName", StringService.SearchString(rFoodName) + "%");
                }
                using (dtr = cmd.ExecuteReader())
                {
                    if (dtr.HasRows)
                    {
                        // FillDataRecordDT advances the reader itself; when there are no rows the
                        // empty schema table from GetOrderTable is kept.
                        results = FillDataRecordDT(dtr);
                    }
                    dtr.Close();
                }
            }
            return results;
        }

        /// <summary>
        /// レコード数を取得する
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <returns>指定の仕入情報ID以外で食品番号・仕入先が一致するレコード数</returns>
        public Int32 GetCount(string pGroupCode, Int32 r仕入情報ID, string r食品番号, Int32 rShireId)
        {
            NpgsqlCommand cmd;

            PosGreService dal = new PosGreService();
            int cnt = 0;

            string sql = "SELECT Count(*) FROM OrFoodShireInfo";
            // Counts rows in the group that share the food id and supplier but have a different
            // ShireInfoId; for example, checking id 5 when id 9 has the same food and supplier
            // returns 1.
            sql = sql + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireInfoId <>" + r仕入情報ID;
            sql = sql + " AND FoodId=@FoodId";
            sql = sql + " AND ShireId=" + rShireId;
            using (cmd = dal.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@FoodId", r食品番号 ?? "");
                // Count(*) always yields one value, which is converted through its string form by
                // NMService.ConvertToInt.
                cnt = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            return cnt;
        }

        /// <summary>
        /// 仕入情報削除 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rData">仕入情報クラス</param>
        /// <returns>正常（true）、異常（false）</returns>
        public bool Delete(string pGroupCode, NutritionOrder.BObject.FoodStockData rData)
        {
            NpgsqlCommand cmd;

            PosGreService dal = new PosGreService();
            string sql = "";
            // Deletes by ShireInfoId within the group.
            sql = "DELETE  from OrFoodShireInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND "
                + " ShireInfoId=" + rData.仕入情報ID.ToString() ?? "";
            try
            {
                using (cmd = dal.GetCommand(sql))
                {
                    // The affected-row count is not checked, so deleting an id that has no row
                    // still returns true.
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch
            {
                // On error DBService is asked to roll back its current transaction and the method
                // reports false.
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// 仕入情報ID取得 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rFoodNo">食品番号</param>
        /// <param name="rCompanyID">仕入先ID</param>
        /// <returns>仕入情報ID（該当なしは1）</returns>
        public Int32 GetID(string pGroupCode, string rFoodNo, int rCompanyID)
        {
            NpgsqlCommand cmd;

            PosGreService dal = new PosGreService();
            // 1 is the result when no row matches the food and supplier.
            int idS = 1;
            string sql = "SELECT ShireInfoId FROM OrFoodShireInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND "
                + " FoodId = @FoodId AND "
                + " ShireId = " + rCompanyID + "";
            using (cmd = dal.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@FoodId", rFoodNo ?? "");
                // ExecuteScalar returns null when no row matches; otherwise the first row's
                // ShireInfoId is converted to an int.
                if (cmd.ExecuteScalar() != null)
                {
                    idS = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
            }
            return idS;
        }

        /// <summary>
        /// 新しい仕入情報ID取得 
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <returns>新しいID</returns>
        public Int32 GetNewID(string pGroupCode)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            int id = 0;

            // Ids are counted per group: the new id is the group's highest ShireInfoId plus one,
            // for example 41 gives 42.
            string sql = "SELECT MAX(ShireInfoId) FROM OrFoodShireInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode);
            using (cmd = dal.GetCommand(sql))
            {
                id = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            return id + 1;
        }

        /// <summary>
        /// 仕入情報保存
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rData">仕入情報クラス（登録する場合はnull）</param>
        /// <returns>正常（新しい仕入情報）、異常（null）</returns>
        public NutritionOrder.BObject.FoodStockData Save(string pGroupCode, NutritionOrder.BObject.FoodStockData rData)
        {
            PosGreService dal = new PosGreService();

            // A null argument becomes a new FoodStockData, whose 仕入情報ID then drives the existence
            // check below.
            if (rData == null)
            {
                rData = new NutritionOrder.BObject.FoodStockData();
            }

            StringBuilder sb = new StringBuilder();

            // 入力IDのデータ有無チェック
            string sql = "select count(*) from OrFoodShireInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND "
                + " ShireInfoId = " + rData.仕入情報ID;
            // Counts rows with this id in the group to find whether a row already exists.
            NpgsqlCommand cmd = dal.GetCommand(sql);
            int cnt = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            cmd.Dispose();

            // Zero rows means insert; any existing row means update of that id.
            bool isInsert = (cnt == 0);

            // SQL文作成Insert,Update
            if (isInsert)
            {
                // The new id is written back into rData so the returned object carries the id it
                // was stored under.
                rData.仕入情報ID = GetNewID(pGroupCode);

                // Insert

                sb.Append("INSERT INTO OrFoodShireInfo VALUES(@GroupCode,");
                // VALUES is positional, so every appended value must follow the column order of
                // OrFoodShireInfo: group code, ShireInfoId, FoodId, ShireId, then the rest as
                // listed below.
                sb.Append(rData.仕入情報ID + ",");
                sb.Append("@FoodId,");
                sb.Append(rData.ShireId + ",");
                // An empty text field becomes SQL null with no placeholder; SetTextParameters
                // applies the same Length tests, so placeholders and parameters stay paired, and
                // these strings must be non-null because Length is read directly.
                sb.Append(rData.仕入食品名.Length == 0 ? "null," : "@ShireFoodName,");
                sb.Append(rData.仕入単位.Length == 0 ? "null," : "@ShireTani,");
                // Numbers are appended in their default .NET string form.
                sb.Append(rData.仕入食品規格g + ",");
                sb.Append(rData.単価 + ",");
                sb.Append(rData.発注の有無.ToString() + ",");
                // DateTime.MinValue marks an unset date and is stored as null; FillDataRecord
                // passes MinValue back as the fallback for these columns when reading.
                sb.Append(rData.予定日 == DateTime.MinValue ? "null," : "'" + rData.予定日 + "',");
                sb.Append(rData.発注日 == DateTime.MinValue ? "null," : "'" + rData.発注日 + "',");
                sb.Append(rData.納品日 == DateTime.MinValue ? "null," : "'" + rData.納品日 + "',");
                sb.Append(rData.発注量 + ",");
                sb.Append(rData.発注対象.ToString() + ",");
                sb.Append(rData.仕入区分ID + ",");
                sb.Append(rData.メーカー名.Length == 0 ? "null," : "@MeakerName,");
                sb.Append(rData.食品コード.Length == 0 ? "null," : "@FoodCode,");
                sb.Append((rData.規格.Length == 0 ? "null" : "@MakerKikaku") + ",");
                // The start and end dates have no MinValue test and are always written as quoted
                // text.
                sb.Append("'" + rData.開始日 + "',");
                sb.Append("'" + rData.終了日 + "',");
                sb.Append(rData.廃棄率 + ",");
                sb.Append(rData.在庫食品.ToString() + ",");
                sb.Append(rData.適正在庫量 + ",");
                sb.Append(rData.在庫量 + ",");
                // DBService.GetSqlInsertAdd supplies the trailing part of the value list before
                // the closing parenthesis.
                sb.Append(rData.削除選択.ToString() + DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // The update rewrites every column from rData, not only the changed ones.
                sb.Append("UPDATE OrFoodShireInfo SET ");

                sb.Append("FoodId=@FoodId,");
                sb.Append("ShireId=" + rData.ShireId + ",");
                sb.Append("ShireFoodName=" + (rData.仕入食品名.Length == 0 ? "null," : "@ShireFoodName,"));
                sb.Append("ShireTani=" + (rData.仕入単位.Length == 0 ? "null," : "@ShireTani,"));
                sb.Append("Kikaku=" + rData.仕入食品規格g + ",");
                sb.Append("Tanka=" + rData.単価 + ",");
                sb.Append("HatuKbn=" + rData.発注の有無.ToString() + ",");
                sb.Append("YoteiDate=" + (rData.予定日 == DateTime.MinValue ? "null," : "'" + rData.予定日 + "',"));
                sb.Append("HatuDate=" + (rData.発注日 == DateTime.MinValue ? "null," : "'" + rData.発注日 + "',"));
                sb.Append("NouhinDate=" + (rData.納品日 == DateTime.MinValue ? "null," : "'" + rData.納品日 + "',"));
                sb.Append("HatuNum=" + rData.発注量 + ",");
                sb.Append("HatuTaisyouKbn=" + rData.発注対象.ToString() + ",");
                sb.Append("ShireKbn=" + rData.仕入区分ID + ",");
                sb.Append("MeakerName=" + (rData.メーカー名.Length == 0 ? "null," : "@MeakerName,"));
                sb.Append("FoodCode=" + (rData.食品コード.Length == 0 ? "null," : "@FoodCode,"));
                sb.Append("MakerKikaku=" + (rData.規格.Length == 0 ? "null," : "@MakerKikaku,"));
                sb.Append("StartDate='" + rData.開始日 + "',");
                sb.Append("EndDate='" + rData.終了日 + "',");
                // ScrappageFlag receives 廃棄率, the same column FillDataRecord reads back into 廃棄率.
                sb.Append("ScrappageFlag=" + rData.廃棄率 + ",");
                sb.Append("ZaikoKbn=" + rData.在庫食品.ToString() + ",");
                sb.Append("TekiZaiko=" + rData.適正在庫量 + ",");
                sb.Append("Zaiko=" + rData.在庫量 + ",");
                sb.Append("DeleteKbn=" + rData.削除選択.ToString());
                // DBService.GetSqlUpdateAdd adds its part after the last assignment and before
                // WHERE.
                sb.Append(DBService.GetSqlUpdateAdd());
                // The row to update is found by group and ShireInfoId.
                sb.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireInfoId = " + rData.仕入情報ID ?? "");
            }


            try
            {
                // Only the INSERT text holds @GroupCode, so that parameter is added only for
                // inserts; the UPDATE scopes the group through SetWhereGroupCode.
                cmd = dal.GetCommand(sb.ToString());
                if (isInsert)
                {
                    cmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                }
                SetTextParameters(cmd, rData);
                // Exactly one affected row counts as success; zero or several rows lead to a
                // rollback and a null result.
                cnt = cmd.ExecuteNonQuery();
                cmd.Dispose();

                if (cnt == 1)
                {
                    return rData;
                }
                else
                {
                    DBService.RollbackTrans();
                    return null;
                }
            }
            catch
            {
                // Any exception is turned into a rollback and a null result.
                DBService.RollbackTrans();
                return null;
            }
        }

        /// <summary>
        /// 食品仕入情報の更新
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="Id">食品番号</param>
        /// <param name="FoodName">食品成分表名称</param>
        /// <returns>正常（true）、異常（false）</returns>
        public bool FoodStockUpdate(string pGroupCode, string Id, string FoodName)
        {
            PosGreService dal = new PosGreService();

            StringBuilder sb = new StringBuilder();


            // Sets ShireFoodName on every row in the group with this FoodId, so all suppliers of
            // the food receive the same name.
            sb.Append("UPDATE OrFoodShireInfo SET ");

            sb.Append("ShireFoodName=@ShireFoodName");
            sb.Append(DBService.GetSqlUpdateAdd());

            sb.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodId = @FoodId");

            try
            {
                NpgsqlCommand cmd = dal.GetCommand(sb.ToString());
                cmd.Parameters.AddWithValue("@ShireFoodName", FoodName ?? "");
                cmd.Parameters.AddWithValue("@FoodId", Id ?? "");
                // The affected-row count is not checked; the method returns true even when no row
                // matched.
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                return true;
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// 履歴IDを取得する
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <returns>新しい履歴ID</returns>
        public int GetNewIDHistory(string pGroupCode)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            int id = 0;

            // Same maximum-plus-one scheme as GetNewID, applied to the history table.
            string sql = "SELECT MAX(ShireInfoId) FROM OrFoodShireHistory WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            using (cmd = dal.GetCommand(sql))
            {
                id = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
            }
            return id + 1;
        }

        /// <summary>
        /// 単価変更履歴日付リストを取得する
        /// </summary>
        /// <param name="pGroupCode">DBパス</param>
        /// <param name="rMaxCount">取得する日付の最大数</param>
        /// <param name="dt">現在の仕入情報テーブル</param>
        /// <param name="rFoodNumberList">対象の食品番号リスト</param>
        /// <returns>単価変更日付リスト</returns>
        public List<DateTime> GetHistoryDateList(string pGroupCode, int rMaxCount, DataTable dt, List<string> rFoodNumberList)
        {
            NpgsqlCommand cmd = null;
            NpgsqlDataReader dtr;
            PosGreService dal = new PosGreService();
            List<DateTime> results = new List<DateTime>();
            FoodStockData record = new NutritionOrder.BObject.FoodStockData();
            int findColF = 1;
            int findColP = 6;
            int[] iPrevNumber = null;
            DateTime[] dtPrevDate = null;

            string strSQL;
            int intP = 0;

            // Holds one Tanka per entry of rFoodNumberList, indexed by list position, so the list
            // is limited to 300 entries; dtPrevDate is a 300-slot ring of recently recorded end
            // dates.
            iPrevNumber = new int[300];
            dtPrevDate = new DateTime[300];
            // The real column positions are looked up by name, replacing the initial values 1 and
            // 6, so dt must have 食品番号 and 単価 columns as GetOrderTable creates them.
            findColF = dt.Columns["食品番号"].Ordinal;
            findColP = dt.Columns["単価"].Ordinal;

            // For each requested food number, the 単価 of the first dt row with that number becomes
            // the starting price; a food with no row in dt keeps 0.
            for (int iTerms = 0; iTerms < rFoodNumberList.Count; iTerms++)
            {
                for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                {
                    if (rFoodNumberList[iTerms] == dt.Rows[iRow].ItemArray[findColF].ToString())
                    {
                        iPrevNumber[iTerms] = NMService.ConvertToInt(dt.Rows[iRow].ItemArray[findColP].ToString());
                        break;
                    }
                }
            }

            // All history rows for the group, newest EndDate first, so the scan walks backwards
            // through price periods.
            strSQL = "SELECT * FROM OrFoodShireHistory WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " ORDER BY EndDate DESC";
            using (cmd = dal.GetCommand(strSQL))
            {
                using (dtr = cmd.ExecuteReader())
                {
                    while (dtr.Read())
                    {
                        record = FillDataRecord(dtr);
                        // A row is examined only when its EndDate differs from the most recently
                        // recorded date; at the start slot 0 holds default(DateTime), so the first
                        // row is examined unless its EndDate is MinValue.
                        if (dtPrevDate[intP] != record.終了日)
                        {
                            for (int i = 0; i < rFoodNumberList.Count; i++)
                            {
                                if (record.食品番号 == rFoodNumberList[i])
                                {
                                    // A date is collected when the food's price differs from the
                                    // last price seen for it; for example with a current price of
                                    // 120 and history rows ending D2 at 120 and D1 at 100, D2 is
                                    // skipped and D1 is added.
                                    if (record.単価 != iPrevNumber[i])
                                    {
                                        results.Add(record.終了日);
                                        // Stops once rMaxCount dates are collected; with rMaxCount
                                        // zero or less the first collected date already meets the
                                        // limit, so one date is returned.
                                        if (results.Count >= rMaxCount)
                                        {
                                            dtr.Close();
                                            return results;
                                        }
                                    }
                                    // The food's last-seen price moves to this row's, and its
                                    // EndDate goes into the next ring slot, wrapping from 299 back
                                    // to 0, so later rows sharing that date are skipped by the
                                    // check above.
                                    iPrevNumber[i] = record.単価;
                                    intP = (intP + 1) % dtPrevDate.Length;
                                    dtPrevDate[intP] = record.終了日;
                                }
                            }

                        }
                    }
                    dtr.Close();

                }
            }

            return results;
        }

        /// <summary>
        /// 履歴への登録
        /// </summary>
        /// <returns>真：正常終了、偽：エラー</returns>
        public bool InsertHistory(string pGroupCode, NutritionOrder.BObject.FoodStockData rData)
        {
            PosGreService dal = new PosGreService();
            NpgsqlCommand cmd;
            // The history id comes from ContlorManager.GetContolor with the table and column
            // names, not from GetNewIDHistory.
            int no = ContlorManager.GetContolor(pGroupCode, "OrFoodShireHistory", "ShireInfoId");
            StringBuilder sb = new StringBuilder();

            // Insert
            sb.Append("INSERT INTO OrFoodShireHistory VALUES(@GroupCode,");
            // Values are positional and follow OrFoodShireHistory's column order, which differs
            // from Save's after EndDate.
            sb.Append(no + ",");
            sb.Append("@FoodId,");
            sb.Append(rData.ShireId + ",");
            sb.Append(rData.仕入食品名.Length == 0 ? "null," : "@ShireFoodName,");
            sb.Append(rData.仕入単位.Length == 0 ? "null," : "@ShireTani,");
            sb.Append(rData.仕入食品規格g + ",");
            sb.Append(rData.単価 + ",");
            sb.Append(rData.発注の有無.ToString() + ",");
            // These three dates are always written as quoted text, even when they hold MinValue,
            // unlike Save, which writes null for MinValue.
            sb.Append("'" + rData.予定日 + "',");
            sb.Append("'" + rData.発注日 + "',");
            sb.Append("'" + rData.納品日 + "',");
            sb.Append(rData.発注量 + ",");
            sb.Append(rData.発注対象.ToString() + ",");
            sb.Append(rData.仕入区分ID + ",");
            sb.Append(rData.メーカー名.Length == 0 ? "null," : "@MeakerName,");
            sb.Append(rData.食品コード.Length == 0 ? "null," : "@FoodCode,");
            sb.Append((rData.規格.Length == 0 ? "null" : "@MakerKikaku") + ",");
            sb.Append("'" + rData.開始日 + "',");
            sb.Append("'" + rData.終了日 + "',");
            // Three literal zeros fill the next three positions, followed by 在庫食品 and 削除選択.
            sb.Append("0,");
            sb.Append("0,");
            sb.Append("0,");
            sb.Append(rData.在庫食品.ToString() + ",");
            sb.Append(rData.削除選択.ToString() + DBService.GetSqlInsertAdd() + ")");

            try
            {
                int cnt = 0;
                using (cmd = dal.GetCommand(sb.ToString()))
                {
                    // GroupCode is bound here and SetTextParameters binds FoodId and the optional
                    // text values, matching the placeholders chosen above.
                    cmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    SetTextParameters(cmd, rData);
                    cnt = cmd.ExecuteNonQuery();
                }
                // Success requires exactly one inserted row; anything else triggers a rollback and
                // false.
                if (cnt == 1)
                {
                    return true;
                }
                else
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// 仕入情報の文字列項目をコマンドのパラメータに設定する
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="rData">仕入情報クラス</param>
        private void SetTextParameters(NpgsqlCommand cmd, NutritionOrder.BObject.FoodStockData rData)
        {
            // FoodId is bound every time because both INSERT statements and the UPDATE always
            // contain @FoodId; null is sent as an empty string.
            cmd.Parameters.AddWithValue("@FoodId", rData.食品番号 ?? "");
            // Each optional value is bound only when non-empty, mirroring the null-or-placeholder
            // choice in Save and InsertHistory; the two sides must keep identical tests so
            // placeholders and parameters stay paired.
            if (rData.仕入食品名.Length != 0)
            {
                cmd.Parameters.AddWithValue("@ShireFoodName", rData.仕入食品名);
            }
            if (rData.仕入単位.Length != 0)
            {
                cmd.Parameters.AddWithValue("@ShireTani", rData.仕入単位);
            }
            if (rData.メーカー名.Length != 0)
            {
                cmd.Parameters.AddWithValue("@MeakerName", rData.メーカー名);
            }
            if (rData.食品コード.Length != 0)
            {
                cmd.Parameters.AddWithValue("@FoodCode", rData.食品コード);
            }
            if (rData.規格.Length != 0)
            {
                cmd.Parameters.AddWithValue("@MakerKikaku", rData.規格);
            }
        }

        /// <summary>
        /// 単価取得情報セット
        /// </summary>
        /// <param name="r_dtrRecord">レコード</param>
        /// <returns>指定のレコード値のデータクラス</returns>
        private NutritionOrder.BObject.FoodGenkaData GenkaRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodGenkaData recFoodGenka = new FoodGenkaData();
            // Genka is Tanka divided by Kikaku, for example Tanka 300 over Kikaku 1000 gives 0.3;
            // Tanka is read as an int but held in a double so the division keeps fractions.
            double dbKi = DBService.GetDouble("Kikaku", 0, r_dtrRecord);
            double dbTa = DBService.GetInt("Tanka", 0, r_dtrRecord);
            // A zero Kikaku gives a Genka of 0 instead of a division by zero.
            if (dbKi != 0)
            {
                recFoodGenka.Genka = dbTa / dbKi;
            }
            else
            {
                recFoodGenka.Genka = 0;
            }
            recFoodGenka.HatutyuKbn = DBService.GetBool("HatuTaisyouKbn", false, r_dtrRecord);
            recFoodGenka.ScrappageRate = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord);
            return recFoodGenka;
        }

        /// <summary>
        /// データベースのリードレコードから仕入情報データクラスへ格納する
        /// </summary>
        /// <param name="r_dtrRecord">レコード</param>
        /// <returns>指定のレコード値のデータクラス</returns>
        private NutritionOrder.BObject.FoodStockData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Maps a row from either OrFoodShireInfo or OrFoodShireHistory; each DBService getter
            // is given a fallback of 0, empty string, false or MinValue, and EndDate alone gets
            // DateTime.MaxValue.
            FoodStockData record = new FoodStockData();

            //レコード セット
            record.仕入情報ID = DBService.GetInt("ShireInfoId", 0, r_dtrRecord);
            record.食品番号 = DBService.GetString("FoodId", "", r_dtrRecord);
            record.ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord);
            record.仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord);
            record.仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord);
            record.仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord);
            record.単価 = DBService.GetInt("Tanka", 0, r_dtrRecord);
            record.発注の有無 = DBService.GetBool("HatuKbn", false, r_dtrRecord);
            record.予定日 = DBService.GetDateTime("YoteiDate", DateTime.MinValue, r_dtrRecord);
            record.発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord);
            record.納品日 = DBService.GetDateTime("NouhinDate", DateTime.MinValue, r_dtrRecord);
            record.発注量 = DBService.GetDouble("HatuNum", 0, r_dtrRecord);
            record.発注対象 = DBService.GetBool("HatuTaisyouKbn", false, r_dtrRecord);
            record.仕入区分ID = DBService.GetInt("ShireKbn", 0, r_dtrRecord);
            record.メーカー名 = DBService.GetString("MeakerName", "", r_dtrRecord);
            record.食品コード = DBService.GetString("FoodCode", "", r_dtrRecord);
            record.規格 = DBService.GetString("MakerKikaku", "", r_dtrRecord);
            record.開始日 = DBService.GetDateTime("StartDate", DateTime.MinValue, r_dtrRecord);
            record.終了日 = DBService.GetDateTime("EndDate", DateTime.MaxValue, r_dtrRecord);
            // ScrappageFlag fills 廃棄率, the reverse of the assignment in Save.
            record.廃棄率 = DBService.GetDouble("ScrappageFlag", 0, r_dtrRecord);
            record.在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord);
            record.適正在庫量 = DBService.GetDouble("TekiZaiko", 0, r_dtrRecord);
            record.在庫量 = DBService.GetDouble("Zaiko", 0, r_dtrRecord);
            record.削除選択 = DBService.GetBool("DeleteKbn", false, r_dtrRecord);

            return record;
        }

        /// <summary>
        /// データベースのリードレコードからデータテーブルデータクラスへ格納する
        /// </summary>
        /// <param name="dataRecord">レコード</param>
        /// <returns>指定のレコード値のデータテーブル</returns>
        public DataTable FillDataRecordDT(NpgsqlDataReader dataRecord)
        {
            // Advances the reader itself, so the caller must not have read any row first; all rows
            // go into a new table with the GetOrderTable columns.
            DataTable results = GetOrderTable();
            while (dataRecord.Read())
            {
                DataRow row = results.NewRow();

                row["仕入情報ID"] = DBService.GetInt("ShireInfoId", 0, dataRecord);
                // The food number comes from FoodIngredientChart.FoodNumber in the join, so it is
                // filled even for foods with no supply row.
                row["食品番号"] = DBService.GetString("FoodNumber", "", dataRecord);
                row["食品名"] = DBService.GetString("FoodName", "", dataRecord);
                int iShireId;
                iShireId = DBService.GetInt("ShireId", 0, dataRecord);
                // ShireId, and likewise 単価, 仕入食品規格g, 適正在庫量 and 在庫量 below, are written only when
                // positive; otherwise the cell stays DBNull and shows blank instead of 0.
                if (iShireId > 0)
                {
                    row["ShireId"] = iShireId;
                }
                row["業者"] = DBService.GetString("ShireName", "", dataRecord);
                row["仕入食品名"] = DBService.GetString("ShireFoodName", "", dataRecord);
                int iTanka;
                iTanka = DBService.GetInt("Tanka", 0, dataRecord);
                if (iTanka > 0)
                {
                    row["単価"] = iTanka;
                }
                row["仕入単位"] = DBService.GetString("ShireTani", "", dataRecord);
                double dbShiiKi;
                dbShiiKi = DBService.GetDouble("Kikaku", 0, dataRecord);
                if (dbShiiKi > 0)
                {
                    row["仕入食品規格g"] = dbShiiKi;
                }
                row["メーカー名"] = DBService.GetString("MeakerName", "", dataRecord);
                // 仕入情報のない分の初期設定
                if (row["仕入情報ID"].ToString() == "0")
                {
                    // A ShireInfoId read as 0 marks a food with no joined supply row; such rows
                    // start with 発注対象 true and 在庫食品 false instead of the database values.
                    row["発注対象"] = true;
                    row["在庫食品"] = false;
                }
                else
                {
                    row["発注対象"] = DBService.GetBool("HatuTaisyouKbn", false, dataRecord);
                    row["在庫食品"] = DBService.GetBool("ZaikoKbn", false, dataRecord);
                }
                double dbTaishou;
                dbTaishou = DBService.GetDouble("TekiZaiko", 0, dataRecord);
                if (dbTaishou > 0)
                {
                    row["適正在庫量"] = dbTaishou;
                }
                row["発注の有無"] = DBService.GetBool("HatuKbn", false, dataRecord);
                row["予定日"] = DBService.GetDateTime("YoteiDate", DateTime.MinValue, dataRecord);
                row["発注日"] = DBService.GetDateTime("HatuDate", DateTime.MinValue, dataRecord);
                double dbTouroku;
                dbTouroku = DBService.GetDouble("Zaiko", 0, dataRecord);
                if (dbTouroku > 0)
                {
                    row["在庫量"] = dbTouroku;
                }
                row["納品日"] = DBService.GetDateTime("NouhinDate", DateTime.MinValue, dataRecord);
                row["発注量"] = DBService.GetDouble("HatuNum", 0, dataRecord);
                // The fallback for 仕入区分ID is the integer of the food number's first two
                // characters, for example "04012" gives 4; the food number must be at least two
                // characters long or Substring throws.
                row["仕入区分ID"] = DBService.GetInt("ShireKbn", NMService.ConvertToInt(row["食品番号"].ToString().Substring(0, 2)), dataRecord);
                row["食品コード"] = DBService.GetString("FoodCode", "", dataRecord);
                row["規格"] = DBService.GetString("MakerKikaku", "", dataRecord);
                row["ふりがな"] = DBService.GetString("Furigana", "", dataRecord);
                row["成分表での名称"] = DBService.GetString("IngredientName", "", dataRecord);
                row["食品群番号"] = DBService.GetInt("FoodGroupID", 0, dataRecord);
                row["食品群名"] = DBService.GetString("FoodGroupName", "", dataRecord);
                row["廃棄率"] = DBService.GetDouble("ScrappageRate", 0, dataRecord);
                // Every row starts with 更新フラグ false.
                row["更新フラグ"] = false;
                row["削除選択"] = DBService.GetBool("DeleteKbn", false, dataRecord);
                row["開始日"] = DBService.GetDateTime("StartDate", DateTime.MinValue, dataRecord);
                row["終了日"] = DBService.GetDateTime("EndDate", DateTime.MaxValue, dataRecord);
                // An empty supply name shows the food name instead, and an empty food code shows
                // the food number, for example "01001".
                if (row["仕入食品名"].ToString() == "")
                {
                    row["仕入食品名"] = row["食品名"];
                }
                if (row["食品コード"].ToString() == "")
                {
                    row["食品コード"] = row["食品番号"];
                }
                results.Rows.Add(row);
            }
            return results;
        }

        /// <summary>
        /// テーブルデータを作成する
        /// </summary>
        /// <returns>発注設定用の空のデータテーブル</returns>
        public DataTable GetOrderTable()
        {
            // テーブル名
            DataTable dtable = new DataTable();
            //column
            DataColumn dcol01 = new DataColumn("仕入情報ID", System.Type.GetType("System.Int32"));
            // Column names here are the keys used by FillDataRecordDT and by GetHistoryDateList
            // for 食品番号 and 単価, so renaming one requires matching changes there.
            dtable.Columns.Add(dcol01);

            DataColumn dcol02 = new DataColumn("食品番号", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol02);

            DataColumn dcol03 = new DataColumn("食品名", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol03);

            DataColumn dcol04 = new DataColumn("ShireId", System.Type.GetType("System.Int32"));
            dtable.Columns.Add(dcol04);

            DataColumn dcol05 = new DataColumn("業者", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol05);

            DataColumn dcol06 = new DataColumn("仕入食品名", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol06);

            // 単価 is an Int32 column, matching the int read by DBService.GetInt in
            // FillDataRecordDT.
            DataColumn dcol07 = new DataColumn("単価", System.Type.GetType("System.Int32"));
            dtable.Columns.Add(dcol07);

            DataColumn dcol08 = new DataColumn("仕入単位", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol08);

            DataColumn dcol09 = new DataColumn("仕入食品規格g", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol09);

            DataColumn dcol10 = new DataColumn("メーカー名", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol10);

            DataColumn dcol11 = new DataColumn("発注対象", System.Type.GetType("System.Boolean"));
            dtable.Columns.Add(dcol11);

            DataColumn dcol12 = new DataColumn("在庫食品", System.Type.GetType("System.Boolean"));
            dtable.Columns.Add(dcol12);

            DataColumn dcol13 = new DataColumn("適正在庫量", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol13);

            DataColumn dcol14 = new DataColumn("発注の有無", System.Type.GetType("System.Boolean"));
            dtable.Columns.Add(dcol14);

            DataColumn dcol15 = new DataColumn("予定日", System.Type.GetType("System.DateTime"));
            dtable.Columns.Add(dcol15);

            DataColumn dcol16 = new DataColumn("発注日", System.Type.GetType("System.DateTime"));
            dtable.Columns.Add(dcol16);

            DataColumn dcol17 = new DataColumn("在庫量", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol17);

            DataColumn dcol18 = new DataColumn("納品日", System.Type.GetType("System.DateTime"));
            dtable.Columns.Add(dcol18);

            DataColumn dcol19 = new DataColumn("発注量", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol19);

            DataColumn dcol20 = new DataColumn("仕入区分ID", System.Type.GetType("System.Int32"));
            dtable.Columns.Add(dcol20);

            DataColumn dcol21 = new DataColumn("食品コード", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol21);

            DataColumn dcol22 = new DataColumn("規格", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol22);

            DataColumn dcol23 = new DataColumn("ふりがな", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol23);

            DataColumn dcol24 = new DataColumn("成分表での名称", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol24);

            DataColumn dcol25 = new DataColumn("食品群番号", System.Type.GetType("System.Int32"));
            dtable.Columns.Add(dcol25);

            DataColumn dcol26 = new DataColumn("食品群名", System.Type.GetType("System.String"));
            dtable.Columns.Add(dcol26);

            DataColumn dcol27 = new DataColumn("廃棄率", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol27);

            DataColumn dcol28 = new DataColumn("更新フラグ", System.Type.GetType("System.Double"));
            dtable.Columns.Add(dcol28);

            DataColumn dcol29 = new DataColumn("削除選択", System.Type.GetType("System.Boolean"));
            dtable.Columns.Add(dcol29);

            DataColumn dcol30 = new DataColumn("開始日", System.Type.GetType("System.DateTime"));
            dtable.Columns.Add(dcol30);

            DataColumn dcol31 = new DataColumn("終了日", System.Type.GetType("System.DateTime"));
            dtable.Columns.Add(dcol31);

            // The table is returned empty; callers add rows themselves or receive it filled
            // through FillDataRecordDT.
            return dtable;
        }

        #region IDisposable メンバ

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            // Runs the managed release path and then stops the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// アンマネージ リソースを解放するために使用されます。
        /// </summary>
        /// <param name="disposing">マネージ リソースを解放する場合はtrue、アンマネージ リソースのみを解放する場合はfalse。</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing.
            if (!disposed)
            {
                // The component is released only on the explicit Dispose path; on the finalizer
                // path other managed objects may already be finalized, so it is skipped.
                if (disposing)
                {
                    // 管理されているリソースを解放する
                    component.Dispose();
                }
                // 破棄完了
                disposed = true;
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodStockDataDL()
        {
            // リソースを破棄する
            Dispose(false);
        }
        #endregion
    }
}
