/*
 * Totals the non-stock-food orders of a group for one month, one row per order date, and lists the
 * months that have such orders. Unlike the other order queries, it reads OrFoodHatuInfo alone,
 * with no supplier join. GetDateList returns the first day of each month, newest first, and a
 * caller can pass one back as rDate to GetList. FillDataRecord adds the tax that NMService.TaxCalc
 * gives for each row's order date to the summed base price. Disposal follows the standard pattern
 * over one Component.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    public class OrderTotalForMonthDataDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// 指定年月の発注状況[月別]データを返す
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rDate">指定年月</param>
        /// <returns>[月別]リスト</returns>
        public List<OrderTotalForMonth> GetList(string pGroupCode, DateTime rDate)
        {
            NpgsqlDataReader dtrRecord;
            List<OrderTotalForMonth> dcList = new List<OrderTotalForMonth>();
            PosGreService pgsRecord = new PosGreService();
            string strSQL = "";

            // The alias Hatuyymmdd holds only the 'yyyymm' text of HatuDate. Kakaku sums HatuTani
            // times Tanka; for example, 4 units at 250 give 1000.
            strSQL = "SELECT OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm') AS Hatuyymmdd, Sum(HatuTani*Tanka) AS Kakaku, Sum((HatuTani*Tanka)+((HatuTani*Tanka))) AS HatuKin";
            strSQL += " FROM OrFoodHatuInfo ";
            // Here the group code is applied to OrFoodHatuInfo itself. Unlike the food-group and
            // trader queries there is no HatuTani > 0 condition, so zero-quantity rows still
            // produce a date row. The month is matched by comparing six-digit year-month text.
            strSQL += " WHERE (" + DBService.SetWhereGroupCode("OrFoodHatuInfo", pGroupCode) + " AND ((to_char(HatuDate,'yyyymm'))='" + rDate.ToString("yyyyMM") + "') AND (OrFoodHatuInfo.HatuKbn=True) AND (OrFoodHatuInfo.ZaikoKbn=False))";
            // Grouping by HatuDate gives one row per distinct order date within the month. No
            // ORDER BY is set.
            strSQL += " GROUP BY OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm')";
            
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
        /// 指定年月の発注状況[月別]データを返す
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns></returns>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            PosGreService pgsRecord = new PosGreService();
            NpgsqlDataReader dtrRecord;
            List<DateTime> dtrList = new List<DateTime>();

            string strSQL = "";
            strSQL = "SELECT to_char(HatuDate,'yyyymm') AS Hatuyymmdd, OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.ZaikoKbn";
            strSQL += " FROM OrFoodHatuInfo";
            strSQL += " WHERE  " + DBService.SetWhereGroupCode("OrFoodHatuInfo", pGroupCode) + " AND (OrFoodHatuInfo.HatuKbn=True) AND (OrFoodHatuInfo.ZaikoKbn=False)";
            // HatuKbn and ZaikoKbn are fixed by the WHERE clause, so grouping on them still leaves
            // one row per month.
            strSQL += " GROUP BY to_char(HatuDate,'yyyymm'), OrFoodHatuInfo.HatuKbn, OrFoodHatuInfo.ZaikoKbn";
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
            // Today is the result when Hatuyymmdd comes back empty.
            DateTime dateHatu = DateTime.Today;
            string str発注日年月 = "";

            //発注年月
            str発注日年月 = DBService.GetString("Hatuyymmdd", "", r_dtrRecord);
            if (str発注日年月.Length == 0)
            {
                return dateHatu;
            }
            // The first four characters become the year and the next two the month, parsed as the
            // first of that month. Text shorter than six characters makes Substring throw.
            dateHatu = Convert.ToDateTime(str発注日年月.Substring(0, 4) + "/" + str発注日年月.Substring(4, 2) +  "/01");

            return dateHatu;
        }
        /// <summary>
        /// 指定年月の発注状況[月別]データを返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OrderTotalForMonth FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OrderTotalForMonth clsOrderTotalForDate = new OrderTotalForMonth()
            {
                //発注日
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),

                //発注日年月
                発注日年月 = DBService.GetString("Hatuyymmdd", "", r_dtrRecord),

                //本体価格
                本体価格 = DBService.GetDouble("Kakaku", 0, r_dtrRecord)
            };
            // The tax uses the row's own order date, not the month passed to GetList.
            DateTime rHatuDate = clsOrderTotalForDate.発注日;
            //消費税は定義書から消費税を取得する
            double dbl消費税額 = NMService.TaxCalc(clsOrderTotalForDate.本体価格, rHatuDate);

            //発注額
            clsOrderTotalForDate.発注額 = DBService.GetDouble("Kakaku", 0, r_dtrRecord) + dbl消費税額;

            //消費税額
            clsOrderTotalForDate.消費税額 = dbl消費税額;

            return clsOrderTotalForDate;
        }

        /// <summary>
        /// This component is the only resource the dispose pattern below releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OrderTotalForMonthDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing once the flag is set. The component is disposed only on
            // the explicit path, not from the finalizer.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~OrderTotalForMonthDataDL()
        {
            Dispose(false);
        }
    }
}
