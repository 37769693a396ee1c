/*
 * Totals a group's non-stock-food orders for one month per supplier and order date, adding
 * consumption tax to each row. It also lists the months that have such orders. GetDateList returns
 * the first day of each month, newest first, and GetList takes one of those as rDate, using only
 * its year and month. FillDataRecord maps each row to an OrderTotalForTrader and adds the tax that
 * NMService.TaxCalc gives for the row's order date. Disposal follows the standard pattern over one
 * Component.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    public class OrderTotalForTraderDataDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        ///  [仕入れ先別]の発注合計のデータを返す
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rDate">指定日</param>
        /// <returns></returns>
        public List<OrderTotalForTrader> GetList(string pGroupCode, DateTime rDate)
        {
            NpgsqlDataReader dtrRecord;
            List<OrderTotalForTrader> dcList = new List<OrderTotalForTrader>();
            PosGreService pgsRecord = new PosGreService();

            string strSQL = "";
            // ShireId and ShireName come from OrShireMst. Kakaku sums HatuTani times Tanka per
            // group; for example, 5 units at 120 plus 1 unit at 400 give 1000.
            strSQL = "SELECT OrShireMst.ShireId, OrShireMst.ShireName, OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm') AS Hatuyymm, Sum(OrFoodHatuInfo.HatuTani*Tanka) AS Kakaku,  Sum((HatuTani*Tanka)+(HatuTani*Tanka)) AS Kin";
            strSQL += " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // The month filter compares six-digit year-month text, so any day of rDate's month
            // matches. ZaikoKbn false keeps only non-stock foods, and HatuTani > 0 drops lines
            // with no quantity.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND to_char(HatuDate,'yyyymm') = '" + rDate.ToString("yyyyMM") + "' AND (OrFoodHatuInfo.HatuKbn=True) AND (OrFoodHatuInfo.ZaikoKbn=False) AND (OrFoodHatuInfo.HatuTani > 0)";
            // The grouping includes HatuDate, so each supplier gets one row per order date in the
            // month, not one monthly row. No ORDER BY is set.
            strSQL += " GROUP BY OrShireMst.ShireId, OrShireMst.ShireName, OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm')";
            
            using (NpgsqlCommand dcmRecord = pgsRecord.GetCommand(strSQL))
            {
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
        /// 発注一覧表IIを返す
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public List<DateTime> GetDateList(string pGroupCode)
        {

            PosGreService pgsRecord = new PosGreService();
            NpgsqlDataReader dtrRecord;
            List<DateTime> dtrList = new List<DateTime>();

            string strSQL = "";
            strSQL = "SELECT to_char(HatuDate,'yyyymm') AS Hatuyymm";
            strSQL += " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // The filters equal those of GetList apart from the month, so each listed month has
            // rows there.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND (((OrFoodHatuInfo.HatuKbn)=True) AND ((OrFoodHatuInfo.ZaikoKbn)=False) AND ((OrFoodHatuInfo.HatuTani)>0))";
            strSQL += " GROUP BY to_char(HatuDate,'yyyymm')";
            strSQL += " ORDER BY to_char(HatuDate,'yyyymm') DESC";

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
        /// 発注年月を返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // Today is returned when Hatuyymm is empty.
            DateTime dateHatu = DateTime.Today;
            string str発注日年月 = "";

            //発注年月
            str発注日年月 = DBService.GetString("Hatuyymm", "", r_dtrRecord);
            if (str発注日年月.Length == 0)
            {
                return dateHatu;
            }
            // The first four characters are the year and the next two the month, parsed as the
            // first day of that month with the current culture. Text shorter than six characters
            // makes Substring throw.
            dateHatu = Convert.ToDateTime(str発注日年月.Substring(0, 4) + "/" + str発注日年月.Substring(4, 2) + "/01");

            return dateHatu;
        }
        /// <summary>
        /// [仕入れ先別]発注合計のデータを発注先一覧に返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OrderTotalForTrader FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by the aliases of the GetList query. ShireId falls back to 0 and
            // HatuDate to DateTime.MinValue.
            OrderTotalForTrader clsOrderTotalForTrader = new OrderTotalForTrader()
            {
                //仕入先番号
                ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord),

                //仕入先名
                ShireName = DBService.GetString("ShireName", "", r_dtrRecord),

                //発注日
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),

                //発注日年月
                発注日年月 = DBService.GetString("Hatuyymm", "", r_dtrRecord),

                //本体価格
                本体価格の合計 = DBService.GetDouble("Kakaku", 0, r_dtrRecord)
            };
            // The tax is computed against the row's own HatuDate, so it follows each order date
            // rather than rDate.
            DateTime rHatuDate = clsOrderTotalForTrader.発注日;
            //消費税は定義書から消費税を取得する
            double dbl消費税額 = NMService.TaxCalc(clsOrderTotalForTrader.本体価格の合計, rHatuDate);

            //発注額 
            clsOrderTotalForTrader.発注額の合計 = DBService.GetDouble("Kakaku", 0, r_dtrRecord) + dbl消費税額;

            //消費税額
            clsOrderTotalForTrader.消費税額の合計 = dbl消費税額;

            return clsOrderTotalForTrader;
        }

        /// <summary>
        /// This component is the only resource the dispose pattern below releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OrderTotalForTraderDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag keeps a second call from disposing the component again. The finalizer
            // passes false and skips it.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~OrderTotalForTraderDataDL()
        {
            Dispose(false);
        }
     }
}
