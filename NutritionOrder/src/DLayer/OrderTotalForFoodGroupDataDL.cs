/*
 * Produces monthly order totals for the non-stock foods of a group, split by ShireKbn and order
 * date, with consumption tax added to each row. It also lists the months that have such orders.
 * GetDateList returns the first day of each such month, newest first. GetList takes one of those
 * months as rDate and uses only its year and month. FillDataRecord takes each row's summed base
 * price and adds the tax that NMService.TaxCalc gives for that row's order date.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    public class OrderTotalForFoodGroupDataDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// 発注量の指定日[発注対象食品群別]データを返す
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rDate">指定発注年月</param>
        /// <returns></returns>
        public List<OrderTotalForFoodGroup> GetList(string pGroupCode, DateTime rDate)
        {
            NpgsqlDataReader dtrRecord;
            List<OrderTotalForFoodGroup> dcList = new List<OrderTotalForFoodGroup>();
            PosGreService pgsRecord = new PosGreService();

            string strSQL = "";
            // Kakaku is the sum of HatuTani times Tanka within a group; for instance, 3 units at
            // 200 plus 2 units at 150 give 900. Hatuyymm is the year-month text of HatuDate.
            strSQL = "SELECT OrFoodHatuInfo.ShireKbn, OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm') AS Hatuyymm, Sum(HatuTani*Tanka) AS Kakaku, Sum((HatuTani*Tanka)+((HatuTani*Tanka))) AS Kin";
            strSQL += " FROM OrShireMst INNER JOIN OrFoodHatuInfo ON OrShireMst.ShireId = OrFoodHatuInfo.ShireId AND OrShireMst.GroupCode = OrFoodHatuInfo.GroupCode";
            // The month filter compares PostgreSQL's 'yyyymm' text of HatuDate with rDate
            // formatted as yyyyMM. Both are six digits, so every day of rDate's month matches,
            // whatever day rDate holds. ZaikoKbn false restricts the totals to non-stock foods,
            // the opposite of the stock-food queries.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND to_char(HatuDate,'yyyymm') = '" + rDate.ToString("yyyyMM") + "' AND (OrFoodHatuInfo.HatuKbn=True) AND (OrFoodHatuInfo.ZaikoKbn=False) AND (OrFoodHatuInfo.HatuTani > 0)";
            // HatuDate is part of the grouping, so a month yields one row per ShireKbn and order
            // date rather than one monthly total. No ORDER BY is set.
            strSQL += " GROUP BY OrFoodHatuInfo.ShireKbn, OrFoodHatuInfo.HatuDate, to_char(HatuDate,'yyyymm') ";
            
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
        /// 発注食品群一覧表を返す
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
            // The join and filters match GetList apart from the month, so each listed month is one
            // for which GetList returns rows.
            strSQL += " WHERE  " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND (((OrFoodHatuInfo.HatuKbn)=True) AND ((OrFoodHatuInfo.ZaikoKbn)=False) AND ((OrFoodHatuInfo.HatuTani)>0))";
            strSQL += " GROUP BY to_char(HatuDate,'yyyymm')";
            // The 'yyyymm' text sorts the same way as the dates, so DESC gives the newest month
            // first.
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
            // Today is returned when the year-month column comes back empty.
            DateTime dateHatu = DateTime.Today;
            string str発注日年月 = "";

            //発注年月
            str発注日年月 = DBService.GetString("Hatuyymm", "", r_dtrRecord);
            if (str発注日年月.Length == 0)
            {
                return dateHatu;
            }
            // The year-month text is split into its first four characters and the next two, then
            // parsed as the first day of that month. Convert.ToDateTime parses with the current
            // culture, and text shorter than six characters makes Substring throw.
            dateHatu = Convert.ToDateTime(str発注日年月.Substring(0, 4) + "/" + str発注日年月.Substring(4, 2) + "/01");

            return dateHatu;
        }

        /// <summary>
        /// 発注食品群一覧表のデータを返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private OrderTotalForFoodGroup FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OrderTotalForFoodGroup clsOrderTotalForFoodGroup = new OrderTotalForFoodGroup()
            {
                //仕入区分
                仕入区分 = DBService.GetString("ShireKbn", "", r_dtrRecord),

                //発注日
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),

                //発注日年月
                発注日年月 = DBService.GetString("Hatuyymm", "", r_dtrRecord),

                //本体価格
                本体価格 = DBService.GetDouble("Kakaku", 0, r_dtrRecord)
            };
            // The tax is worked out against the row's own HatuDate, not against rDate.
            DateTime rHatuDate = clsOrderTotalForFoodGroup.発注日;
            //消費税は定義書から消費税を取得する
            double dbl消費税額 = NMService.TaxCalc(clsOrderTotalForFoodGroup.本体価格, rHatuDate);

            //発注額
            clsOrderTotalForFoodGroup.発注額 = DBService.GetDouble("Kakaku", 0, r_dtrRecord) + dbl消費税額;

            //消費税額
            clsOrderTotalForFoodGroup.消費税額 = dbl消費税額;

            return clsOrderTotalForFoodGroup;
        }

        /// <summary>
        /// This component is the only resource the dispose pattern below releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OrderTotalForFoodGroupDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing. The finalizer reaches this with disposing
            // false and so leaves the component alone.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~OrderTotalForFoodGroupDataDL()
        {
            Dispose(false);
        }
    }
}
