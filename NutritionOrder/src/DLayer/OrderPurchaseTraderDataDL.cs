/*
 * Reads the order summary by supplier. GetList totals HatuTani and HatuNum per supplier item for
 * one order date and group, and GetDateList lists the dates that have such orders, newest first.
 * Each method builds its query as text, runs it through a command from a new PosGreService and
 * maps the rows with FillDataRecord or FillDate.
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
    /// 業者別発注集計に関するデータベースへのアクセスを行います。
    /// </summary>
    public class OrderPurchaseTraderDataDL : System.IDisposable
    {
        // 破棄済みかどうか
        private bool disposed;

        #region メソッド

        public List<OrderPurchaseTrader> GetList(string pGroupCode, DateTime rDate)
        {
            PosGreService objPos = new PosGreService();
            string query = "";

            List<OrderPurchaseTrader> aryReturn = new List<OrderPurchaseTrader>();

            // HatuGou sums HatuTani and HatuNum sums HatuNum over rows that share every other
            // selected column, so the same item with two prices, tax rates or delivery dates comes
            // out as separate rows.
            query = "SELECT OrShireMst.ShireName, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, Sum(OrFoodHatuInfo.HatuTani) AS HatuGou, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, OrFoodHatuInfo.ZaikoKbn, Sum(OrFoodHatuInfo.HatuNum) AS HatuNum";
            // The join matches both ShireId and GroupCode, so only order rows of the supplier's
            // own group are included.
            query = query + " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // Only the supplier table gets the SetWhereGroupCode condition, and HatuKbn must be
            // true and HatuTani above zero, while stock and non-stock items both pass. The
            // single-date BETWEEN matches only rows whose HatuDate equals rDate as produced by
            // DBService.GetSqlDate.
            query = query + " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND OrFoodHatuInfo.HatuKbn=true and OrFoodHatuInfo.HatuTani > 0 AND HatuDate BETWEEN " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + "  AND " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            query = query + " GROUP BY OrShireMst.ShireName, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, OrFoodHatuInfo.ZaikoKbn";
            // Sorting by ShireId keeps each supplier's items together, then by order date and
            // scheduled date.
            query = query + " ORDER BY OrFoodHatuInfo.ShireId, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.YoteiDate";           
           
            using (NpgsqlCommand listCommand = objPos.GetCommand(query))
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
        /// Returns the order dates for the group that have rows with HatuTani above zero and
        /// HatuKbn true, newest first.
        /// </summary>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            PosGreService objPos = new PosGreService();
            string query = "";

            List<DateTime> aryReturn = new List<DateTime>();

            query = "SELECT OrFoodHatuInfo.HatuDate";
            query = query + " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            query = query + " WHERE ( " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND ((OrFoodHatuInfo.HatuTani)>0))";
            // HatuKbn is a grouping column so that the HAVING below can test it; once HAVING keeps
            // only the true groups, each date is left once.
            query = query + " GROUP BY OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.HatuDate";
            query = query + " HAVING (((OrFoodHatuInfo.HatuKbn)=True))";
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
        /// Maps one row by the aliases of GetList; Tanka is read with GetInt and Tax with
        /// GetDouble, each with a default of 0, and the dates default to DateTime.MinValue.
        /// </summary>
        private OrderPurchaseTrader FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            return new OrderPurchaseTrader()
            {
                ShireName = DBService.GetString("ShireName", "", r_dtrRecord),
                ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord),
                仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord),
                仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord),
                仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord),
                単価 = DBService.GetInt("Tanka", 0, r_dtrRecord),
                Tax = DBService.GetDouble("Tax", 0, r_dtrRecord),
                発注量単位当の合計 = DBService.GetDouble("HatuGou", 0, r_dtrRecord),
                発注の有無 = DBService.GetBool("HatuKbn", false, r_dtrRecord),
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),
                予定日 = DBService.GetDateTime("YoteiDate", DateTime.MinValue, r_dtrRecord),
                納品日 = DBService.GetDateTime("NouhinDate", DateTime.MinValue, r_dtrRecord),
                メーカー名 = DBService.GetString("MakerName", "", r_dtrRecord),
                食品コード = DBService.GetString("FoodCode", "", r_dtrRecord),
                規格 = DBService.GetDouble("MakerKikaku", 0, r_dtrRecord),
                発注量 = DBService.GetDouble("HatuNum", 0, r_dtrRecord)
            };
        }
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // DateTime.Today is passed as the default here, not DateTime.MinValue.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }
        #endregion

        // 内部コンポーネント
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OrderPurchaseTraderDataDL()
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
            // Once the flag is set, later calls do nothing, and the Component is disposed only on
            // the Dispose() path.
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
        ~OrderPurchaseTraderDataDL()
        {
            // Runs only when Dispose() was never called; false skips the Component.
            Dispose(false);
        }
        #endregion

    }
}
