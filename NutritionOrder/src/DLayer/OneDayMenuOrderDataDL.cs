/*
 * Reads and writes day-menu and food-ordering rows in PostgreSQL through PosGreService commands,
 * with each query limited to one group by WHERE fragments from DBService. Save inserts or updates
 * one OrDayMenuInfo row and returns its id, building the SQL as text and binding values through
 * AddTextParameter. Order first calls GetHatuList, which sums usage over the unordered menu lines
 * into HatuData entries through FillDataHistorySearch. It then inserts one OrFoodHatuInfo row per
 * entry with consecutive ids and flags those menu lines as ordered, so a later call does not pick
 * them up again. SetDate and DeleteTempMenu stamp or remove day menus in bulk, and the write
 * methods call DBService.RollbackTrans on the failures they detect.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;
using NutritionService.Enums;
using BObject = NutritionOrder.BObject;
using Npgsql;
using NpgsqlTypes;
using System.Collections.Generic;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// Keeps no database state between calls: each method opens its commands through a new
    /// PosGreService, and the only instance state is the Component and the disposed flag used by
    /// the dispose pattern at the end.
    /// </summary>
    public class OneDayMenuOrderDataDL : IDisposable
    {
        /// <summary>
        /// Set after the first Dispose(bool) run, so later calls, including the one from the
        /// finalizer, do nothing.
        /// </summary>
        private bool disposed = false;

        #region 一日献立の登録処理

        /// <summary>
        /// 一日献立情報を登録または更新する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="oneDayMenuData">一日献立データ</param>
        /// <returns>一日献立ID</returns>
        public int Save(string pGroupCode, BObject.OneDayMenuOrderData oneDayMenuData)
        {
            // The count query and the insert or update that follows are both created through this
            // one service instance.
            PosGreService posGreService = new PosGreService();
            int wContlor = 0;
            bool wFlag = false;
            StringBuilder wSql = new StringBuilder();
            List<NpgsqlParameter> wParams = new List<NpgsqlParameter>();
            // Number of rows for this group and id; zero selects the INSERT branch and any other
            // count selects the UPDATE branch.
            int wCount = 0;

            // 一日献立情報の登録件数を取得
            string wCountSql = "SELECT COUNT(*) FROM OrDayMenuInfo WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND DayMenuId = " + oneDayMenuData.一日献立ID;
            // The id is joined into the SQL as a number, while the group condition is the text
            // returned by DBService.SetWhereGroupCode.
            using (var countCmd = posGreService.GetCommand(wCountSql))
            {
                // COUNT(*) always returns one row, so ExecuteScalar yields a value, which is
                // converted to an int through its string form.
                wCount = NMService.ConvertToInt(countCmd.ExecuteScalar().ToString());
            }

            // 新規作成
            // 一日献立情報が未登録の場合
            if (wCount == 0)
            {
                // A new DayMenuId is taken from ContlorManager for this group; the id held in
                // oneDayMenuData is not used on this branch, and the new value is what the method
                // returns on success.
                wContlor = ContlorManager.GetContolor(pGroupCode,
                                            "OrDayMenuInfo",
                                            "DayMenuId");

                // 一日献立情報のINSERT文を作成
                wSql.Append("INSERT INTO OrDayMenuInfo VALUES(");
                // The INSERT names no columns, so the values must follow the table's column order,
                // which matches the order of the columns named in the UPDATE branch: group code
                // and id first, then Date, Kind, DayMenuName, ScrappageFlag, DeleteKbn,
                // InportFile, ExportFile, DenTaiou, InportKbn, Num and HatuDate.
                wSql.Append(AddTextParameter(wParams, pGroupCode) + ", ");
                // The id is an int and goes into the SQL text directly instead of through
                // AddTextParameter.
                wSql.Append(wContlor + ",");
                wSql.Append(AddTextParameter(wParams, oneDayMenuData.年月日) + ",");
                wSql.Append(AddTextParameter(wParams, oneDayMenuData.食種名) + ",");
                // An empty day menu name is stored as SQL null rather than an empty string; the
                // input and output file names below follow the same rule.
                if (oneDayMenuData.一日献立名.Length <= 0)
                    wSql.Append("null,");
                else
                    wSql.Append(AddTextParameter(wParams, oneDayMenuData.一日献立名) + ",");
                // AddTextParameter sends the value as its ToString() text with an unknown type, so
                // the server works out the column type from the statement.
                wSql.Append(AddTextParameter(wParams, oneDayMenuData.廃棄率) + ",");
                // 削除選択, 対応, インポート and 人数 are appended as their ToString() text, not bound, so each
                // must render as a literal the column accepts.
                wSql.Append(oneDayMenuData.削除選択 + ",");
                wSql.Append((oneDayMenuData.入力ファイル名.Length == 0 ? "null" : AddTextParameter(wParams, oneDayMenuData.入力ファイル名)) + ",");
                wSql.Append((oneDayMenuData.出力ファイル名.Length == 0 ? "null" : AddTextParameter(wParams, oneDayMenuData.出力ファイル名)) + ",");
                wSql.Append(oneDayMenuData.対応 + ",");
                wSql.Append(oneDayMenuData.インポート + ",");
                wSql.Append(oneDayMenuData.人数 + ",");
                // DateTime.MinValue marks a missing order date and becomes SQL null; any other
                // date becomes a quoted yyyy/MM/dd literal, where '/' in a .NET custom format is
                // the current culture's date separator.
                wSql.Append(oneDayMenuData.発注日 == DateTime.MinValue ? "null" : "'" + oneDayMenuData.発注日.ToString("yyyy/MM/dd") + "'");
                // Whatever DBService.GetSqlInsertAdd returns is placed right after the order date,
                // with no comma added here.
                wSql.Append(DBService.GetSqlInsertAdd() + ")");

                // Records that the INSERT branch ran, so that success returns the new id instead
                // of the caller's id.
                wFlag = true;
            }
            // 修正
            else
            {
                // 一日献立情報のUPDATE文を作成
                wSql.Append("UPDATE OrDayMenuInfo SET ");
                // Parameter names follow the count of the shared wParams list, so on this branch
                // Date gets @p0 and Kind gets @p1.
                wSql.Append("Date = " + AddTextParameter(wParams, oneDayMenuData.年月日) + ",");
                wSql.Append("Kind = " + AddTextParameter(wParams, oneDayMenuData.食種名) + ",");
                if (oneDayMenuData.一日献立名.Length <= 0)
                    wSql.Append("DayMenuName = null,");
                else
                    wSql.Append("DayMenuName = " + AddTextParameter(wParams, oneDayMenuData.一日献立名) + ",");
                wSql.Append("ScrappageFlag = " + AddTextParameter(wParams, oneDayMenuData.廃棄率) + ",");
                wSql.Append("DeleteKbn = " + oneDayMenuData.削除選択 + ",");
                wSql.Append("InportFile = " + (oneDayMenuData.入力ファイル名.Length == 0 ? "null" : AddTextParameter(wParams, oneDayMenuData.入力ファイル名)) + ",");
                wSql.Append("ExportFile = " + (oneDayMenuData.出力ファイル名.Length == 0 ? "null" : AddTextParameter(wParams, oneDayMenuData.出力ファイル名)) + ",");
                wSql.Append("DenTaiou = " + oneDayMenuData.対応 + ",");
                wSql.Append("InportKbn = " + oneDayMenuData.インポート + ",");
                wSql.Append("Num = " + oneDayMenuData.人数 + ",");
                // The last SET item has no trailing comma; the fragment from
                // DBService.GetSqlUpdateAdd is appended directly after it and before WHERE.
                wSql.Append("HatuDate = " + (oneDayMenuData.発注日 == DateTime.MinValue ? "null" : "'" + oneDayMenuData.発注日.ToString("yyyy/MM/dd") + "'"));
                wSql.Append(DBService.GetSqlUpdateAdd());
                // The row is found only by the group condition and the caller's 一日献立ID.
                wSql.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND DayMenuId = " + oneDayMenuData.一日献立ID);
            }

            // Parameters collected while building either statement are attached in creation order,
            // matching the @p0, @p1, ... names placed in the SQL.
            using (var cmd = posGreService.GetCommand(wSql.ToString()))
            {
                foreach (var wParam in wParams)
                    cmd.Parameters.Add(wParam);

                // Success means exactly one affected row; zero rows, or more than one matched by
                // the WHERE clause, counts as failure.
                var ret = cmd.ExecuteNonQuery();

                // 処理結果判断
                if (ret == 1)
                {
                    //新規登録かつ正常時の場合
                    if (wFlag)
                        ret = wContlor;
                    //修正かつ正常時の場合
                    else
                        ret = oneDayMenuData.一日献立ID;

                    // Example: a new menu for which ContlorManager returned 57 yields 57, and an
                    // update of menu 12 yields 12.
                    return ret;

                }
                else
                {
                    // A write that did not affect exactly one row is undone through
                    // DBService.RollbackTrans, and the caller receives -1.
                    DBService.RollbackTrans();

                    return -1;

                }
            }
        }

        /// <summary>
        /// 値をパラメータとして追加し、SQL内で使用するパラメータ名を返す
        /// </summary>
        private static string AddTextParameter(List<NpgsqlParameter> parameters, object value)
        {
            // Names come from the list length: with three parameters already in the list, the new
            // one is @p3, so names stay unique while one list serves one command.
            string name = "@p" + parameters.Count;
            // NpgsqlDbType.Unknown sends the value as untyped text, and the server casts it to the
            // type the statement needs; a null value becomes DBNull and so SQL null.
            parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Unknown)
            {
                Value = value == null ? (object)DBNull.Value : value.ToString()
            });
            // The caller splices the returned name into the SQL where the value belongs.
            return name;
        }
        #endregion

        #region 発注処理
        /// <summary>
        /// 発注
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="kind">選択されている食種</param>
        /// <param name="OrderDate">発注日</param>
        /// <returns>成功したか？</returns>
        public bool Order(string pGroupCode, string kind, DateTime OrderDate)
        {
            PosGreService posGreService = new PosGreService();
            string wSql = "";
            List<BObject.HatuData> list = new List<BObject.HatuData>();
            int wContlor = 0;
            int wContlor2 = 0;
            int wTax = 0;

            // One tax value, looked up for OrderDate, goes into the Tax column of every row
            // inserted below.
            wTax = NMService.GetTax(OrderDate);

            // The list is read before any insert, while the menus are still marked unordered.
            // A failed read has rolled back already and returns null.
            list = GetHatuList(pGroupCode);
            // Only null stops the order; an empty list carries on, inserts nothing, and still runs
            // the update that flags the menu lines as ordered.
            if (list == null)
                return false;

            try
            {
                // ContlorManager is asked once for the whole batch, and the value is used as the
                // first FoodHatuId.
                wContlor = ContlorManager.GetContolor(pGroupCode, "OrFoodHatuInfo", "FoodHatuId");

                // Each inserted row takes the next consecutive id: if ContlorManager returns 100
                // and the list holds three entries, the rows get 100, 101 and 102.
                wContlor2 = wContlor;

                // 食材発注情報テーブルにデータを挿入する
                foreach (var hatuData in list)
                {
                    // A new parameter list for each row restarts the names at @p0, because each
                    // row runs as its own command.
                    List<NpgsqlParameter> wParams = new List<NpgsqlParameter>();
                    // The VALUES list built below is positional and must stay aligned with these
                    // columns; FoodGroupName fills the ShireKbn column and KindKbnId fills KindId.
                    wSql = "INSERT INTO OrFoodHatuInfo (" + DBService.GetSqlGroupCodeName() + " FoodHatuId, ShireId, ShireName, ShireFoodName, ShireTani, Kikaku, Tanka, Tax, HatuNum, HatuKbn, YoteiDate, HatuDate, NouhinDate, MakerName, FoodCode";
                    wSql = wSql + ", MakerKikaku, KindId, ZaikoKbn, FoodId, ShireKbn, CalcKbn" + DBService.GetSqlInsertName() + " )";
                    // The group code is the first value, matching the column name that
                    // DBService.GetSqlGroupCodeName places at the head of the column list.
                    wSql = wSql + " VALUES(" + AddTextParameter(wParams, pGroupCode) + ", " + wContlor2;
                    // ShireId, Kikaku, Tanka, HatuNum, HatuKbn, KindKbnId and ZaikoKbn are joined
                    // in as their ToString() text, while text fields go through AddTextParameter.
                    wSql = wSql + "," + hatuData.ShireId;
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.ShireName);
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.ShireFoodName);
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.ShireTani);
                    wSql = wSql + "," + hatuData.Kikaku;
                    wSql = wSql + "," + hatuData.Tanka;
                    wSql = wSql + "," + wTax;
                    wSql = wSql + "," + hatuData.HatuNum;
                    wSql = wSql + "," + hatuData.HatuKbn + "";
                    // YoteiDate is null for every row, and so is NouhinDate further down.
                    wSql = wSql + ",null";	//予定日 
                    // HatuDate is written only when the entry holds a date other than
                    // DateTime.MinValue; otherwise the column is null.
                    if (hatuData.HatuDate != DateTime.MinValue)
                        wSql += "," + DBService.GetSqlDate(hatuData.HatuDate);
                    else
                        wSql += ",null";

                    wSql += ",null"; //納品日 
                    // An empty maker name or maker spec is stored as null, but FoodCode is always
                    // bound, even when it is empty.
                    if (hatuData.MeakerName.Length > 0)
                        wSql = wSql + "," + AddTextParameter(wParams, hatuData.MeakerName);
                    else
                        wSql += ",null";
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.FoodCode);
                    if (hatuData.MakerKikaku.Length > 0)
                        wSql = wSql + "," + AddTextParameter(wParams, hatuData.MakerKikaku);
                    else
                        wSql += ",null";
                    wSql = wSql + "," + hatuData.KindKbnId + "";
                    wSql = wSql + "," + hatuData.ZaikoKbn;
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.FoodId);
                    wSql = wSql + "," + AddTextParameter(wParams, hatuData.FoodGroupName);
                    // CalcKbn takes the current NMService.TaxCalcKbn setting for every row.
                    wSql += "," + NMService.TaxCalcKbn;
                    wSql += DBService.GetSqlInsertAdd();
                    wSql += ")";
                    using (var cmd = posGreService.GetCommand(wSql))
                    {
                        foreach (var wParam in wParams)
                            cmd.Parameters.Add(wParam);

                        // The INSERT runs through ExecuteReader and the reader is disposed at
                        // once; no affected-row count is checked, so only an exception counts as
                        // failure.
                        using (var dr = cmd.ExecuteReader())
                        { }
                    }
                    wContlor2 = wContlor2 + 1;
                }

                //大献立明細情報テーブル：発注フラグ列を更新する

                wSql = "UPDATE OrMealMenuInfo " +
                       " SET HatuKbn = True";
                wSql = wSql + DBService.GetSqlUpdateAdd();
                wSql = wSql + " FROM OrDayMenuInfo WHERE " +
                    " OrDayMenuInfo.DayMenuId = OrMealMenuInfo.DayMenuId AND OrDayMenuInfo.GroupCode = OrMealMenuInfo.GroupCode";
                // Flags every unordered line with MenuKbn set on a day menu of this group, the
                // same HatuKbn and MenuKbn filter that GetHatuList reads with. It does not check
                // the supplier-food flags, so lines whose foods produced no order row are flagged
                // too.
                wSql = wSql + " AND (" + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) + " AND ((OrMealMenuInfo.HatuKbn)=false) AND ((OrMealMenuInfo.MenuKbn)=true))";

                using (var cmd = posGreService.GetCommand(wSql))
                using (var dr = cmd.ExecuteReader())
                { }
            }
            catch (Exception)
            {
                // On any exception, the last SQL text built (an insert or the update) is shown in
                // an information dialog before the rollback.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Information, wSql);
                DBService.RollbackTrans();
                return false;
            }

            return true;

        }

        /// <summary>
        /// 食材発注情報に登録するデータを取得する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>食材発注情報テーブルの登録データ（読み込みに失敗した時はnull）</returns>
        private List<BObject.HatuData> GetHatuList(string pGroupCode)
        {
            // Rows from both queries below go into this one list, and the second query's rows are
            // appended after the first's.
            List<BObject.HatuData> wList = new List<BObject.HatuData>();
            PosGreService posGreService = new PosGreService();
            string wScrappage = "";
            string wSql = "";

            // NMService.Scrappage chooses the usage column summed into HatuNum: 0 selects
            // ScrappageNoUsage, and any other value selects Usa.
            if (NMService.Scrappage == 0)
                wScrappage = " Sum(OrDayMenuInfo.Num*ScrappageNoUsage) AS HatuNum";
            else
                wScrappage = " Sum(OrDayMenuInfo.Num*Usa) AS HatuNum";


            wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, " + wScrappage + ", OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
            wSql += " FROM (((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId";

            wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum(OrDayMenuInfo.Num*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.Kind, OrMealMenuInfo.KindKbnName, OrKindKbnInfo.KindKbnId";
            wSql += " FROM((((OrShireMst INNER JOIN(FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId) INNER JOIN OrKindKbnInfo ON (OrMealMenuInfo.GroupCode = OrKindKbnInfo.GroupCode) AND(OrMealMenuInfo.KindKbnName = OrKindKbnInfo.KindKbnName)";

            wSql = wSql + " WHERE (" + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("FoodGroup", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) +
                                " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.HatuTaisyouKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";

            wSql = wSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.HatuKbn, OrFoodShireInfo.HatuTaisyouKbn, OrMealMenuInfo.MenuKbn, OrMealMenuInfo.Kind, OrMealMenuInfo.KindKbnName, OrKindKbnInfo.KindKbnId";

            // 消費税対応（軽減税率）
            wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, " + wScrappage + ", OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, orkindkbninfo.kindkbnid , OrMealMenuInfo.KindKbnName";
            // The kind table is LEFT JOINed in this query, so a menu line whose KindKbnName has no
            // row in OrKindkbnInfo still gives a result row, with kindkbnid null.
            wSql += " FROM ((((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId) LEFT JOIN OrKindkbnInfo ON OrMealMenuInfo.GroupCode = OrKindkbnInfo.GroupCode AND OrMealMenuInfo.KindKbnName = OrKindkbnInfo.KindKbnName";

            // A line counts only while its meal menu is unordered and has MenuKbn set, and while
            // its supplier food has HatuTaisyouKbn set; FoodGroup is joined but not limited by
            // group code in this WHERE clause.
            wSql = wSql + " WHERE (" +
                            DBService.SetWhereGroupCode("OrShireMst", pGroupCode) +
                            " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) +
                            " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) +
                            " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) +
                            " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) +
                            " AND " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) +
                            " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.HatuTaisyouKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";

            // HatuNum is the sum of Num * Usa (ScrappageNoUsage when the scrappage setting is 0) over
            // all matching menus of one group-by key. Two day menus of 30 and 20 people with Usa 0.05
            // give 1.5 + 1.0 = 2.5.
            wSql = wSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, orkindkbninfo.kindkbnid, OrMealMenuInfo.KindKbnName, OrMealMenuInfo.HatuKbn, OrFoodShireInfo.HatuTaisyouKbn, OrMealMenuInfo.MenuKbn";

            try
            {
                // Each result row becomes a HatuData through FillDataHistorySearch, and an empty
                // result adds nothing.
                using (var cmd = posGreService.GetCommand(wSql))
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                                wList.Add(FillDataHistorySearch(dr));
                        }

                        dr.Close();
                    }
                }

                wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, " + wScrappage + ", OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName";
                wSql += " FROM (((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId";

                wSql = wSql + " WHERE (" +
                                DBService.SetWhereGroupCode("OrShireMst", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("FoodGroup", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) +
                                " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.ZaikoKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";

                wSql = wSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.HatuKbn, OrFoodShireInfo.HatuTaisyouKbn, OrMealMenuInfo.MenuKbn";

                wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, Sum(OrDayMenuInfo.Num*Usa) AS HatuNum, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.Kind, OrMealMenuInfo.KindKbnName, OrKindKbnInfo.KindKbnId";
                wSql += " FROM((((OrShireMst INNER JOIN(FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId) INNER JOIN OrKindKbnInfo ON (OrMealMenuInfo.GroupCode = OrKindKbnInfo.GroupCode) AND(OrMealMenuInfo.KindKbnName = OrKindKbnInfo.KindKbnName)";

                wSql = wSql + " WHERE (" + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("FoodGroup", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) +
                                    " AND " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) +
                                    " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.ZaikoKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";

                wSql = wSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, OrMealMenuInfo.HatuKbn, OrFoodShireInfo.HatuTaisyouKbn, OrMealMenuInfo.MenuKbn, OrMealMenuInfo.Kind, OrMealMenuInfo.KindKbnName, OrKindKbnInfo.KindKbnId";

                // 消費税対応（軽減税率）
                wSql = "SELECT OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, " + wScrappage + ", OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, orkindkbninfo.kindkbnid, OrMealMenuInfo.KindKbnName";
                // This second query uses an INNER JOIN to OrKindKbnInfo, so a line whose kind name
                // has no matching row is left out here.
                wSql += " FROM ((((OrShireMst INNER JOIN (FoodGroup INNER JOIN OrFoodShireInfo ON FoodGroup.FoodGroupID = OrFoodShireInfo.ShireKbn) ON OrShireMst.ShireId = OrFoodShireInfo.ShireId) INNER JOIN (OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrFoodShireInfo.FoodId = OrMenuFoodInfo.FoodId) INNER JOIN OrMealMenuInfo ON OrItemMenuInfo.MealMenuId = OrMealMenuInfo.MealMenuId) INNER JOIN OrDayMenuInfo ON OrMealMenuInfo.DayMenuId = OrDayMenuInfo.DayMenuId) INNER JOIN OrKindKbnInfo ON OrMealMenuInfo.GroupCode = OrKindKbnInfo.GroupCode AND OrMealMenuInfo.KindKbnName = OrKindKbnInfo.KindKbnName";

                // This query takes lines whose supplier food has ZaikoKbn set instead of
                // HatuTaisyouKbn, so a food with both flags set matches both queries and appears
                // in the list once from each.
                wSql = wSql + " WHERE (" +
                                DBService.SetWhereGroupCode("OrShireMst", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) +
                                " AND " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) +
                                " AND ((OrMealMenuInfo.HatuKbn)=False) AND ((OrFoodShireInfo.ZaikoKbn)=True) AND ((OrMealMenuInfo.MenuKbn)=True))";

                // Grouping also by kind id and kind name gives one row per kind: a food used under
                // two kinds yields two rows, each with its own HatuNum.
                wSql = wSql + " GROUP BY OrFoodShireInfo.ShireId, OrShireMst.ShireName, OrFoodShireInfo.ShireFoodName, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Kikaku, OrFoodShireInfo.Tanka, OrFoodShireInfo.HatuKbn, OrFoodShireInfo.MeakerName, OrFoodShireInfo.FoodCode, OrFoodShireInfo.MakerKikaku, OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.FoodId, FoodGroup.FoodGroupName, orkindkbninfo.kindkbnid, OrMealMenuInfo.KindKbnName, OrMealMenuInfo.HatuKbn, OrFoodShireInfo.HatuTaisyouKbn, OrMealMenuInfo.MenuKbn";

                using (var cmd = posGreService.GetCommand(wSql))
                {
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                                wList.Add(FillDataHistorySearch(dr));
                        }

                        dr.Close();
                    }
                }

                // The list is returned even when both queries found nothing, so the caller gets an
                // empty list, not null.
                return wList;

            }
            catch (Exception exp)
            {
                // Any read failure shows the exception message, rolls back and returns null, which
                // Order treats as failure.
                DisplayMessage.ShowDialogMessage(0, " ", MessageType.Information, exp.Message);
                DBService.RollbackTrans();
                return null;
            }
        }

        /// <summary>
        /// 食材発注情報登録用クラスに値を格納する
        /// </summary>
        /// <param name="dataRecord">データリーダーのレコード</param>
        /// <returns>食材発注情報登録用データクラス</returns>
        private BObject.HatuData FillDataHistorySearch(NpgsqlDataReader dataRecord)
        {
            // Each DBService getter is given a column name and a fallback value: -1 for ShireId
            // and Tanka, 0 for Kikaku, HatuNum and KindKbnId, false for the flags, an empty string
            // for text, and DateTime.MinValue for HatuDate, which Order writes as null.
            return new BObject.HatuData()
            {
                ShireId = DBService.GetInt("ShireId", -1, dataRecord),
                ShireName = DBService.GetString("ShireName", "", dataRecord),
                ShireFoodName = DBService.GetString("ShireFoodName", "", dataRecord),
                ShireTani = DBService.GetString("ShireTani", "", dataRecord),
                Kikaku = DBService.GetDouble("Kikaku", 0, dataRecord),
                Tanka = DBService.GetInt("Tanka", -1, dataRecord),
                HatuNum = DBService.GetDouble("HatuNum", 0, dataRecord),
                HatuKbn = DBService.GetBool("HatuKbn", false, dataRecord),
                HatuDate = DBService.GetDateTime("HatuDate", DateTime.MinValue, dataRecord),
                MeakerName = DBService.GetString("MeakerName", "", dataRecord),
                FoodCode = DBService.GetString("FoodCode", "", dataRecord),
                MakerKikaku = DBService.GetString("MakerKikaku", "", dataRecord),
                ZaikoKbn = DBService.GetBool("ZaikoKbn", false, dataRecord),
                FoodId = DBService.GetString("FoodId", "", dataRecord),
                FoodGroupName = DBService.GetString("FoodGroupName", "", dataRecord),
                KindKbnId = DBService.GetInt("KindKbnid", 0, dataRecord)
            };
        }

        /// <summary>
        /// 食種情報を取得する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="Kind">食種</param>
        /// <returns>食種ID</returns>
        private int GetKindInfo(string pGroupCode, string Kind)
        {
            PosGreService posGreService = new PosGreService();
            // 1 is the value returned when no row matches and when an exception is caught.
            int wResult = 1;
            string wSql = "";

            List<NpgsqlParameter> wParams = new List<NpgsqlParameter>();
            // The kind name is bound as a parameter, and the lookup is an exact match on
            // KindKbnName within the group.
            wSql = "SELECT KindKbnId FROM OrKindKbnInfo" +
                   " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND KindKbnName = " + AddTextParameter(wParams, Kind);

            try
            {
                using (var cmd = posGreService.GetCommand(wSql))
                {
                    foreach (var wParam in wParams)
                        cmd.Parameters.Add(wParam);

                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                            wResult = DBService.GetInt("KindKbnId", 1, dr);

                        dr.Close();
                    }
                }

                return wResult;
            }
            catch
            {
                // Errors are caught with no message and no rollback, and the caller just gets the
                // current wResult.
                return wResult;
            }
        }
        #endregion

        #region 発注データ作成処理
        /// <summary>
        /// 発注データ作成処理
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>成功したか？</returns>
        public bool CreateOrderedFoodsData(string pGroupCode)
        {
            // Does no database work and always reports success.
            return true;
        }
        #endregion

        #region 発注日付更新処理
        /// <summary>
        /// 発注日付更新処理
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rDate">注文日付</param>
        /// <returns>成功したか？</returns>
        public bool SetDate(string pGroupCode, DateTime rDate)
        {          
            PosGreService posGreService = new PosGreService();
            string wSql = "";

            wSql = "UPDATE OrDayMenuInfo SET ";
            // The date is formatted as yyyy/MM/dd text and passed to DBService.GetSqlDate, which
            // produces the SQL for the value.
            wSql = wSql + " HatuDate = " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            wSql += DBService.GetSqlUpdateAdd();
            // Only day menus of the group that have no order date yet are stamped; menus that
            // already have a date keep it, and updating no rows still counts as success.
            wSql = wSql + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND HatuDate Is Null";

            try
            {
                using (var cmd = posGreService.GetCommand(wSql))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                // Unlike the other failure paths, this one shows an error dialog with message id
                // I0001 before rolling back.
                DisplayMessage.ShowDialogMessage(0, "I0001", MessageType.Error, exp.Message);
                DBService.RollbackTrans();
                return false;
            }

            return true;
 
        }
        #endregion

        #region テンポラリメニュー削除
        /// <summary>
        /// テンポラリメニュー削除
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>成功したか？</returns>
        public bool DeleteTempMenu(string pGroupCode)
        {
            PosGreService posGreService = new PosGreService();
            string wSql = "";

            // 一日献立情報の削除SQLを作成
            wSql = "DELETE " +
                   " FROM OrDayMenuInfo";
            // Removes only the OrDayMenuInfo rows of the group whose DeleteKbn is true; this
            // statement touches no other table.
            wSql = wSql + " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND DeleteKbn = True";

            try
            {
                using (var cmd = posGreService.GetCommand(wSql))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // Failure rolls back and returns false without showing a message.
                DBService.RollbackTrans();
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Owned by this instance and released only through an explicit Dispose call.
        /// </summary>
        private Component component = new Component();

        public OneDayMenuOrderDataDL()
        {
        }

        /// <summary>
        /// Releases the component and suppresses the finalizer, so the finalizer then never runs
        /// for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer;
        /// only the true path touches the managed component, because the order in which objects are
        /// finalized is not defined.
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
        /// Runs only if Dispose was never called, and passes false so that the component is left to
        /// its own finalization.
        /// </summary>
        ~OneDayMenuOrderDataDL()
        {
            Dispose(false);
        }
    }
}
