/*
 * Fetches confirmed stock-food orders for a group from PostgreSQL in two forms: per-supplier lines
 * for one order date, or the list of order dates that have such orders. GetDateList supplies the
 * dates, newest first, which a caller can pass back as rDate to GetList. GetList aggregates order
 * quantities and maps each row through FillDataRecord into an OrderPurchaseStock. Both queries
 * share the same supplier join and the filters HatuTani > 0, HatuKbn true and ZaikoKbn true.
 * Disposal follows the standard pattern over one Component.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    public class OrderPurchaseStockDataDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// 仕入先別発注確認データを返す
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rDate">指定日</param>
        /// <returns></returns>
        public List<OrderPurchaseStock> GetList(string pGroupCode, DateTime rDate)
        {
            NpgsqlDataReader dtrRecord;
            List<OrderPurchaseStock> dcList = new List<OrderPurchaseStock>();
            PosGreService pgsRecord = new PosGreService();

            string strSQL = "";
            // HatuTani is summed, and every other selected column is in the GROUP BY. Order rows
            // that differ only in quantity therefore collapse into one line, with HatuTotal as
            // their total. For example, rows of 2 and 3 units with the same supplier, food, price
            // and dates give one row with HatuTotal 5.
            strSQL = "SELECT OrShireMst.ShireName, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, Sum(OrFoodHatuInfo.HatuTani) AS HatuTotal, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, OrFoodHatuInfo.KindId, OrFoodHatuInfo.KindName, OrFoodHatuInfo.ZaikoKbn";
            strSQL += " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // Both ends of the BETWEEN are built from the same yyyy/MM/dd text of rDate, so the
            // range is that single day and any time part of rDate is dropped. Here the group-code
            // condition is applied only to OrShireMst; the join ties OrFoodHatuInfo to the same
            // group.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND OrFoodHatuInfo.HatuTani > 0 AND (OrFoodHatuInfo.HatuKbn=True) AND (OrFoodHatuInfo.ZaikoKbn=True) AND OrFoodHatuInfo.HatuDate Between " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            // The query has no ORDER BY, so the list comes back in whatever order the database
            // produces the groups.
            strSQL += " GROUP BY OrShireMst.ShireName, OrFoodHatuInfo.ShireId, OrFoodHatuInfo.ShireFoodName, OrFoodHatuInfo.ShireTani, OrFoodHatuInfo.Kikaku, OrFoodHatuInfo.Tanka, OrFoodHatuInfo.Tax, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.YoteiDate, OrFoodHatuInfo.HatuDate, OrFoodHatuInfo.NouhinDate, OrFoodHatuInfo.FoodName, OrFoodHatuInfo.MakerName, OrFoodHatuInfo.FoodCode, OrFoodHatuInfo.MakerKikaku, OrFoodHatuInfo.KindId, OrFoodHatuInfo.KindName, OrFoodHatuInfo.ZaikoKbn";

            using (NpgsqlCommand dcmRecord = pgsRecord.GetCommand(strSQL))
            {
                // The reader is scoped to this block, so it is released before the list is
                // returned, even if mapping a row throws.
                using (dtrRecord = dcmRecord.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            dcList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return dcList;
        }

        /// <summary>
        /// 発注日を返す
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            PosGreService pgsRecord = new PosGreService();
            NpgsqlDataReader dtrRecord;
            List<DateTime> dtrList = new List<DateTime>();

            string strSQL = "";
            strSQL = "SELECT OrFoodHatuInfo.HatuDate";
            strSQL += " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // The join and filters are the same as in GetList but without the date condition.
            // Grouping by HatuDate yields each order date once, and DESC puts the newest first.
            strSQL += " WHERE ( " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND ((OrFoodHatuInfo.HatuTani)>0) AND ((OrFoodHatuInfo.HatuKbn)=True) AND ((OrFoodHatuInfo.ZaikoKbn)=True))";
            strSQL += " GROUP BY OrFoodHatuInfo.HatuDate";
            strSQL += " ORDER BY OrFoodHatuInfo.HatuDate DESC";

            using (NpgsqlCommand dcmRecord = pgsRecord.GetCommand(strSQL))
            {
                using (dtrRecord = dcmRecord.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            dtrList.Add(FillDate(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return dtrList;
        }

        /// <summary>
        /// 仕入先別発注確認のデータを返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OrderPurchaseStock FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are matched by the aliases of the GetList query, including HatuTotal for the
            // summed quantity. DateTime.MinValue is passed as the fallback for the three date
            // fields, and 0 or an empty string for the numbers and texts.
            OrderPurchaseStock clsOrderPurchaseStock = new OrderPurchaseStock()
            {
                //仕入先名
                ShireName = DBService.GetString("ShireName", "", r_dtrRecord)

                //仕入先番号
                ,ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord)

                //仕入先食品名
                ,仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord)

                //仕入単位
                ,仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord)

                //仕入食品規格
                ,仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord)

                //単価
                ,単価 = DBService.GetInt("Tanka", 0, r_dtrRecord)

                //課税(外税)
                , Tax = DBService.GetDouble("Tax", 0, r_dtrRecord)

                //発注量(仕入単位等)の合計
                ,発注量単位当の合計 = DBService.GetDouble("HatuTotal", 0, r_dtrRecord)

                //発注した場合は1を確定データとして
                ,発注の有無 = DBService.GetBool("HatuKbn", false, r_dtrRecord)

                //発注日
                ,発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord)

                //予定日
                ,予定日 = DBService.GetDateTime("YoteiDate", DateTime.MinValue, r_dtrRecord)

                //納品日
                ,納品日 = DBService.GetDateTime("NouhinDate", DateTime.MinValue, r_dtrRecord)

                //メーカー名(発注書で必要)
                ,メーカー名 = DBService.GetString("MakerName", "", r_dtrRecord)

                //食品コード(発注書で必要)
                ,食品コード = DBService.GetString("FoodCode", "", r_dtrRecord)

                 //メーカー規格(発注書で必要)換算重量で必要
                ,規格 = DBService.GetDouble("MakerKikaku", 0, r_dtrRecord)

                //在庫食品？
                ,在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord)
            };

            return clsOrderPurchaseStock;
        }
        /// <summary>
        /// 発注日を返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // Unlike FillDataRecord, this passes DateTime.Today as the fallback rather than
            // DateTime.MinValue.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }

        /// <summary>
        /// This component is the only resource the dispose pattern below releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OrderPurchaseStockDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose do nothing. The component is released only
            // when disposing is true, that is, from Dispose() and not from the finalizer.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~OrderPurchaseStockDataDL()
        {
            Dispose(false);
        }
    }
}
