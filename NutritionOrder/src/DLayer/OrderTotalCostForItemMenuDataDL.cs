/*
 * Reads per-dish cost totals and a list of dates for one group from PostgreSQL. GetList looks up
 * the cost-calculation method in the group's company settings. It then runs one aggregate query
 * whose quantity weighting depends on NMService.isScrappage, and hands each row, with that method,
 * to FillDataRecord, which keeps only the matching cost column. GetDateList runs a separate query
 * that yields each qualifying HatuDate once, newest first, converted by FillDate. Each query opens
 * its own PosGreService command and reader; the instance itself holds only a disposal flag, the
 * group code and a Component released by Dispose.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using Npgsql;
using NutritionOrder.BObject;
using NutritionOrder.BLogic;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 一品献立別原価DataLayar
    /// </summary>
    public class OrderTotalCostForItemMenuDataDL : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Captured once from NMService.isGroupId when the instance is created; GetList uses this
        /// value, not its pGroupCode argument, to look up the cost-calculation method, so the two
        /// can refer to different groups.
        /// </summary>
        private string GroupCode = NMService.isGroupId;

        /// <summary>
        /// 指定日付の一品献立別原価Listを作成して返す。
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns>一品献立別原価List</returns>
        public List<OrderTotalCostForItemMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            // CostCalc decides which of the four summed cost columns FillDataRecord keeps; a value
            // outside 0 to 3 matches no case, so no cost column is read into the record.
            int GenkaKeisan = NutritionOrder.BLogic.OwnCompanyDataManager.GetItem(this.GroupCode).CostCalc;//施設情報取得(原価計算方式の取得)
            // All four cost sums are computed in one statement: when NMService.isScrappage is 1
            // each food's cost is weighted by Usa, otherwise by ScrappageNoUsage, and the rest of
            // the statement is shared. For example, two foods with GenkaAverage 10 and 4 and
            // weights 0.5 and 2 give GenkaAverage = 10*0.5 + 4*2 = 13 for that dish.
            string sSql;

            //チェックOFF　廃棄・使用なしで集計
            if (NMService.isScrappage == 1) 
            {
                //給食料理名リストSQL作成
                sSql = "SELECT OrItemMenuInfo.HatuDate, OrItemMenuInfo.ItemMenuId, OrItemMenuInfo.ItemMenuName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.Usa) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.Usa) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.Usa) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh* OrMenuFoodInfo.Usa) AS GenkaHigh　, OrItemMenuInfo.ItemDate";
            }
            //チェックON 廃棄・使用なしを除いて集計
            else
            {
                //給食料理名リストSQL作成
                sSql = "SELECT OrItemMenuInfo.HatuDate, OrItemMenuInfo.ItemMenuId, OrItemMenuInfo.ItemMenuName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaHigh　, OrItemMenuInfo.ItemDate";
            }

            // Matching on GroupCode as well as ItemMenuId keeps foods of another group that share
            // a menu ID out of the sums.
            sSql += " FROM OrItemMenuInfo INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId AND OrItemMenuInfo.GroupCode = OrMenuFoodInfo.GroupCode";
            sSql += " WHERE " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode);
            // Both bounds are formatted to the date only, so any time of day in sDate or eDate is
            // dropped and BETWEEN includes both end dates.
            sSql += " AND OrItemMenuInfo.HatuDate Between " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
            // Only food rows with MenuKbn 3 are summed; because that value is fixed here, keeping
            // MenuKbn in the GROUP BY splits no group, and each output row is one dish for one
            // HatuDate and ItemDate.
            sSql += " AND OrMenuFoodInfo.MenuKbn =3";
            sSql += " GROUP BY OrItemMenuInfo.HatuDate, OrItemMenuInfo.ItemMenuId, OrItemMenuInfo.ItemMenuName, OrItemMenuInfo.ItemDate, OrMenuFoodInfo.MenuKbn";

            PosGreService oDb = new PosGreService();
            using (NpgsqlCommand cmdTarget = oDb.GetCommand(sSql))
            using (NpgsqlDataReader dtrRecord = cmdTarget.ExecuteReader())
            {
                // Created before reading, so a query with no rows returns an empty list rather
                // than null.
                List<OrderTotalCostForItemMenu> lstCost = new List<OrderTotalCostForItemMenu>();
                if (dtrRecord.HasRows)
                {
                    //一品献立別原価Listを生成
                    while (dtrRecord.Read())
                    {
                        //給食サービスレコードからオブジェクトを取得
                        lstCost.Add(FillDataRecord(dtrRecord,GenkaKeisan));
                    }
                }
                dtrRecord.Close();
                return lstCost;
            }
        }

        /// <summary>
        /// 日付リストを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns>日付リスト</returns>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            List<DateTime> ltlReport = new List<DateTime>();
            string strSql="";

            strSql = "SELECT OrItemMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn";
            strSql += " FROM OrItemMenuInfo INNER JOIN (OrMenuFoodInfo INNER JOIN OrFoodShireInfo ON OrMenuFoodInfo.FoodId = OrFoodShireInfo.FoodId) ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId";
            strSql += " WHERE OrFoodShireInfo.HatuTaisyouKbn=True";
            strSql += " GROUP BY OrItemMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn";
            strSql += " ORDER BY OrItemMenuInfo.HatuDate DESC";

            // This query returns each HatuDate that has at least one MenuKbn 3 food whose
            // OrFoodShireInfo row has HatuTaisyouKbn true, with both menu tables filtered to
            // pGroupCode. HatuTaisyouKbn and MenuKbn are fixed by the WHERE clause, so grouping
            // leaves one row per date, newest first.
            strSql = "SELECT OrItemMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn, OrMenuFoodInfo.MenuKbn";
            // OrFoodShireInfo is joined on GroupCode as well as FoodId, so the flag is read from
            // the same group's food row.
            strSql += " FROM OrItemMenuInfo INNER JOIN (OrMenuFoodInfo INNER JOIN OrFoodShireInfo ON OrMenuFoodInfo.FoodId = OrFoodShireInfo.FoodId AND OrMenuFoodInfo.GroupCode = OrFoodShireInfo.GroupCode) ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId";
            strSql += " WHERE " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND OrMenuFoodInfo.MenuKbn = 3 AND OrFoodShireInfo.HatuTaisyouKbn=True";
            strSql += " GROUP BY OrItemMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn, OrMenuFoodInfo.MenuKbn";
            strSql += " ORDER BY OrItemMenuInfo.HatuDate DESC";

            PosGreService oDb = new PosGreService();
            using (NpgsqlCommand cmdTarget = oDb.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmdTarget.ExecuteReader())
            {
                //給食サービスDBオブジェクトを生成
                if (dtrRecord.HasRows)
                {
                    // No date range applies here; every qualifying date of the group is added in
                    // the query's descending order.
                    while (dtrRecord.Read())
                    {
                        //DBより１行を取得
                        ltlReport.Add(FillDate(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            return ltlReport;
        }

        /// <summary>
        /// 一品献立別原価オブジェクト作成
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <param name="GenkaKeisan"></param>
        /// <returns>一品献立別原価</returns>
        private OrderTotalCostForItemMenu FillDataRecord(NpgsqlDataReader r_dtrRecord,int GenkaKeisan)
        {
            // Only the cost column chosen by GenkaKeisan is copied into 一人当原価; the other three
            // sums from the query are not used for this record.
            OrderTotalCostForItemMenu krhSource = new OrderTotalCostForItemMenu();
            // DateTime.MinValue is the fallback passed for HatuDate here, whereas FillDate passes
            // DateTime.Today.
            krhSource.年月日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord);
            krhSource.一食献立ID = DBService.GetInt("ItemMenuId", 0, r_dtrRecord);
            krhSource.一品献立名 = DBService.GetString("ItemMenuName", "", r_dtrRecord);

            switch (GenkaKeisan)
            {
                case 0://実食数原価法
                    krhSource.一人当原価 = DBService.GetDouble("GenkaChk", 0.0, r_dtrRecord);
                    break;
                case 1://平均原価法
                    krhSource.一人当原価 = DBService.GetDouble("GenkaAverage", 0.0, r_dtrRecord);
                    break;
                case 2://最安値原価法
                    krhSource.一人当原価 = DBService.GetDouble("GenkaLow", 0.0, r_dtrRecord);
                    break;
                case 3://最高値原価法
                    krhSource.一人当原価 = DBService.GetDouble("GenkaHigh", 0.0, r_dtrRecord);
                    break;
            }

            krhSource.人数 = DBService.GetDouble("Nizu", 0.0, r_dtrRecord);
            return krhSource;
        }

        /// <summary>
        /// 日付ListのValueを作成
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // Reads HatuDate, passing DateTime.Today as the fallback value.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Runs the managed-release branch and suppresses finalization; the only resource this
        /// class releases is its Component field.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag turns every call after the first into a no-op.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Release managed resources.
                    component.Dispose();
                }

                // Track whether Dispose has been called.
                this.disposed = true;
            }
        }

        /// <summary>
        /// OrderTotalCostForItemMenuDataDLクラスのデストラクタ
        /// </summary>
        ~OrderTotalCostForItemMenuDataDL()
        {
            // Passing false skips the Component, leaving it to its own finalization.
            Dispose(false);
        }
    }
}
