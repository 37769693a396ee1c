/*
 * Reads the order summary split by meal category. GetList returns one row per ordered item for a
 * single order date and group, with quantities spread over five category columns chosen by
 * OrKindKbnInfo.SortId. GetDateList returns each order date available for a group, newest first.
 * Both build SQL text, run it through a command from a new PosGreService and turn each reader row
 * into a result with FillDataRecord or FillDate, whose column names must match the aliases in the
 * SELECT. In both queries only rows with ZaikoKbn false and HatuKbn true are counted.
 */
using System;
using System.ComponentModel;
using System.Data;
using Npgsql;
using System.Collections.Generic;

using NutritionOrder.BObject;
using NutritionService.Classes;
using NutritionService.Forms;


namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 食種別発注集計表に関するデータベースへのアクセスを行います。
    /// </summary>
    public class OrderPurchaseDivisionDataDL : System.IDisposable
    {
        // 破棄済みかどうか
        private bool disposed;

        #region メソッド
        /// <summary>
        ///  食種別発注集計表
        /// </summary>
        public List<OrderPurchaseDivision> GetList(string pGroupCode, DateTime rDate)
        {
            PosGreService objPos = new PosGreService();
            string query = "";

            // Stays empty when no row matches.
            List<OrderPurchaseDivision> aryReturn = new List<OrderPurchaseDivision>();

            // These columns identify one ordered item on one date; every SUM below adds up the
            // joined OrFoodHatuInfo rows that share these values.
            query = "SELECT OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.ZaikoKbn, OrFoodHatuInfo.HatuKbn, OrShireMst.ShireId, OrShireMst.ShireName, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.FoodId, OrFoodHatuInfo.YoteiDate,";
            // Each name comes from a scalar subquery over the group's categories, so the group must
            // hold at most one row per SortId or PostgreSQL raises an error. A missing SortId gives a
            // null name.
            query = query + " (select KindKbnName From OrKindKbnInfo Where SortId = 1 AND groupcode = @GroupCode) AS KindKbnName1, SUM(CASE OrKindKbnInfo.SortId WHEN 1 then OrFoodHatuInfo.HatuNum else 0 END) AS KindKbnNum1, ";
            query = query + " sum( CASE OrKindKbnInfo.SortId WHEN 1 then HatuTani else 0 end) AS KindKbnNumTani1, ";
            query = query + "  (select KindKbnName From OrKindKbnInfo Where SortId = 2 AND groupcode = @GroupCode) AS KindKbnName2, Sum(CASE OrKindKbnInfo.SortId WHEN 2 then OrFoodHatuInfo.HatuNum else 0 END) AS KindKbnNum2,";
            query = query + " Sum(CASE OrKindKbnInfo.SortId WHEN 2 then HatuTani else 0 end) AS KindKbnNumTani2,";
            query = query + "  (select KindKbnName From OrKindKbnInfo Where SortId = 3 AND groupcode = @GroupCode) AS KindKbnName3, Sum(CASE OrKindKbnInfo.SortId WHEN 3 then OrFoodHatuInfo.HatuNum else 0 END) AS KindKbnNum3,";
            query = query + " Sum(CASE OrKindKbnInfo.SortId WHEN 3 then HatuTani else 0 end) AS KindKbnNumTani3,";
            query = query + "  (select KindKbnName From OrKindKbnInfo Where SortId = 4 AND groupcode = @GroupCode) AS KindKbnName4, Sum(CASE OrKindKbnInfo.SortId WHEN 4 then OrFoodHatuInfo.HatuNum else 0 END) AS KindKbnNum4,";
            query = query + " Sum(CASE OrKindKbnInfo.SortId WHEN 4 then HatuTani else 0 end) AS KindKbnNumTani4,";
            query = query + "  (select KindKbnName From OrKindKbnInfo Where SortId = 5 AND groupcode = @GroupCode) AS KindKbnName5, Sum(CASE OrKindKbnInfo.SortId WHEN 5 then OrFoodHatuInfo.HatuNum else 0 END) AS KindKbnNum5,";
            query = query + " Sum(CASE OrKindKbnInfo.SortId WHEN 5 then HatuTani else 0 end) AS KindKbnNumTani5,";
            // The totals cover every joined row, including categories whose SortId is outside 1 to
            // 5. For example, rows with SortId 1 HatuNum 2, SortId 3 HatuNum 5 and SortId 7
            // HatuNum 1 give KindKbnNum1 2, KindKbnNum3 5, the other three 0, and HatuTotal 8.
            query = query + "  Sum(OrFoodHatuInfo.HatuNum) AS HatuTotal, Sum(OrFoodHatuInfo.HatuTani) AS HatuTanTotal";
            // The inner joins drop order rows whose KindId has no OrKindKbnInfo row or whose
            // ShireId has no OrShireMst row; the joins do not compare GroupCode, which is left to
            // the WHERE conditions.
            query = query + "  FROM OrShireMst INNER JOIN (OrFoodHatuInfo INNER JOIN OrKindKbnInfo ON OrFoodHatuInfo.KindId = OrKindKbnInfo.KindKbnId) ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId";
            // Each of the three tables gets its group condition from DBService.SetWhereGroupCode.
            // Stock items and rows with HatuKbn false are excluded. Both BETWEEN bounds are the
            // same date, formatted as yyyy/MM/dd and passed through DBService.GetSqlDate, so only
            // rows whose HatuDate equals that value are summed.
            query = query + "  WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodHatuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindKbnInfo", pGroupCode) + " AND (OrFoodHatuInfo.ZaikoKbn=False) AND (OrFoodHatuInfo.HatuKbn=True) AND OrFoodHatuInfo.HatuDate BETWEEN " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + "  AND " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + " ";
            // Every non-aggregated column of the SELECT appears here, as PostgreSQL requires; a
            // plain column added to the SELECT must be added here too.
            query = query + "  GROUP BY OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.ZaikoKbn, OrFoodHatuInfo.HatuKbn, OrShireMst.ShireId, OrShireMst.ShireName, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.FoodId, OrFoodHatuInfo.YoteiDate";

            NpgsqlCommand listCommand = objPos.GetCommand(query);
            // @GroupCode is bound as a parameter and used only by the five scalar subqueries; the
            // WHERE clause gets its group filter as SQL text instead.
            listCommand.Parameters.AddWithValue("@GroupCode", pGroupCode);
            // The command is created before the using block so the parameter can be added first;
            // the using still disposes it along with the reader.
            using (listCommand)
            using (NpgsqlDataReader dtrRecord = listCommand.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        aryReturn.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }

            return aryReturn;
        }

        /// <summary>
        /// Returns each HatuDate that has non-stock ordered rows for the group, once per date and
        /// newest first.
        /// </summary>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            PosGreService objPos = new PosGreService();
            string query = "";

            List<DateTime> aryReturn = new List<DateTime>();

            query = "SELECT OrFoodHatuInfo.HatuDate";
            // Unlike GetList, these joins also require matching GroupCode, so the order rows
            // belong to the same group as the supplier and category rows filtered below.
            query = query + " FROM OrShireMst INNER JOIN (OrFoodHatuInfo INNER JOIN OrKindKbnInfo ON OrFoodHatuInfo.KindId = OrKindKbnInfo.KindKbnId AND OrFoodHatuInfo.GroupCode = OrKindKbnInfo.GroupCode) ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            query = query + " WHERE (" + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindKbnInfo", pGroupCode) + " AND ((OrFoodHatuInfo.ZaikoKbn)=False) AND ((OrFoodHatuInfo.HatuKbn)=True))";
            query = query + " GROUP BY OrFoodHatuInfo.HatuDate";
            query = query + " ORDER BY OrFoodHatuInfo.HatuDate DESC";

            using (NpgsqlCommand listCommand = objPos.GetCommand(query))
            using (NpgsqlDataReader dtrRecord = listCommand.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        aryReturn.Add(FillDate(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return aryReturn;
        }

        /// <summary>
        /// Builds one OrderPurchaseDivision from the current row. Each DBService getter reads a
        /// column by the alias used in GetList and is passed a default of DateTime.MinValue, false,
        /// 0 or an empty string, so renaming an alias in the query needs the same change here.
        /// </summary>
        private OrderPurchaseDivision FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new OrderPurchaseDivision()
            {
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),
                在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord),
                発注の有無 = DBService.GetBool("HatuKbn", false, r_dtrRecord),
                ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord),
                ShireName = DBService.GetString("ShireName", "", r_dtrRecord),
                仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord),
                仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord),
                仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord),
                食品番号 = DBService.GetString("FoodId", "", r_dtrRecord),
                予定日 = DBService.GetDateTime("YoteiDate", DateTime.MinValue, r_dtrRecord),
                食種区分名1 = DBService.GetString("KindKbnName1", "", r_dtrRecord),
                食種区分1発注量 = DBService.GetDouble("KindKbnNum1", 0, r_dtrRecord),
                食種区分1発注量単位当 = DBService.GetDouble("KindKbnNumTani1", 0, r_dtrRecord),
                食種区分名2 = DBService.GetString("KindKbnName2", "", r_dtrRecord),
                食種区分2発注量 = DBService.GetDouble("KindKbnNum2", 0, r_dtrRecord),
                食種区分2発注量単位当 = DBService.GetDouble("KindKbnNumTani2", 0, r_dtrRecord),
                食種区分名3 = DBService.GetString("KindKbnName3", "", r_dtrRecord),
                食種区分3発注量 = DBService.GetDouble("KindKbnNum3", 0, r_dtrRecord),
                食種区分3発注量単位当 = DBService.GetDouble("KindKbnNumTani3", 0, r_dtrRecord),
                食種区分名4 = DBService.GetString("KindKbnName4", "", r_dtrRecord),
                食種区分4発注量 = DBService.GetDouble("KindKbnNum4", 0, r_dtrRecord),
                食種区分4発注量単位当 = DBService.GetDouble("KindKbnNumTani4", 0, r_dtrRecord),
                食種区分名5 = DBService.GetString("KindKbnName5", "", r_dtrRecord),
                食種区分5発注量 = DBService.GetDouble("KindKbnNum5", 0, r_dtrRecord),
                食種区分5発注量単位当 = DBService.GetDouble("KindKbnNumTani5", 0, r_dtrRecord),
                発注量の合計 = DBService.GetDouble("HatuTotal", 0, r_dtrRecord),
                発注量単位当の合計 = DBService.GetDouble("HatuTanTotal", 0, r_dtrRecord)
            };
        }
        /// <summary>
        /// Passes DateTime.Today as the default, where FillDataRecord uses DateTime.MinValue for
        /// its dates.
        /// </summary>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }
        #endregion

        // 内部コンポーネント
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OrderPurchaseDivisionDataDL()
        {
        }

        #region IDisposable メンバ

        /// <summary>
        /// オブジェクトのリソースを解釈するのに使用されます。
        /// </summary>
        public void Dispose()
        {
            // ガベージ コレクションにより、このオブジェクトのファイナライザから Dispose() が呼び出されないようにします。
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトのリソースを解釈します。
        /// </summary>
        /// <param name="disposing">Dispose() メソッドからリソースを解釈する場合に true。ファイナライザからリソースを解釈する場合は false。</param>
        private void Dispose(bool disposing)
        {
            // A second Dispose call or a later finalizer run does nothing once the flag is set,
            // and the Component is disposed only when called from Dispose().
            if (!this.disposed)
            {
                // 内部の子 Component をディスポーズします。
                if (disposing)
                {
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// ガベージ コレクションから Dispose() が呼び出されない場合に、オブジェクトのリソースを解釈します。
        /// </summary>
        ~OrderPurchaseDivisionDataDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
