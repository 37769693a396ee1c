/*
 * Reads day-menu cost totals from PostgreSQL for order summaries, and lists the order dates that
 * have order-target foods. GetList builds one SQL string joining day menus, meal menus, item
 * menus, foods and TimeZoneMaster. It filters on the given group code, a HatuDate range and
 * MenuKbn 1, and sums cost times usage for each day menu and time zone. FillDataRecord maps each
 * row into an OrderTotalCostForDayMenu and keeps one of the four cost sums, chosen by the
 * company's CostCalc setting. GetDateList returns each matching HatuDate once, newest first,
 * through FillDate. Dispose releases only the internal Component field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 注文集計 一日献立用原価データ
    /// </summary>
    public class OrderTotalCostForDayMenuDataDL : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool), so a second Dispose call or the finalizer does not dispose
        /// component again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Read from NMService.isGroupId when the instance is created and used only to look up the
        /// cost setting; the queries filter on the pGroupCode argument instead, so the two codes
        /// can differ.
        /// </summary>
        string GroupCode = NMService.isGroupId;

        /// <summary>
        /// 注文集計 一日献立用原価データを取得
        /// </summary>
        /// <returns>List</returns>
        public List<BObject.OrderTotalCostForDayMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            PosGreService pgRegistry = new PosGreService();
            List<BObject.OrderTotalCostForDayMenu> rList = new List<BObject.OrderTotalCostForDayMenu>();
            // Selects which summed column FillDataRecord copies into 一人当原価: 0 GenkaChk, 1
            // GenkaAverage, 2 GenkaLow, 3 GenkaHigh; any other value leaves 一人当原価 at its default.
            int GenkaKeisan = BLogic.OwnCompanyDataManager.GetItem(GroupCode).CostCalc;
            string sSQL = "";

            // Every cost alias is Sum(per-food cost × a usage column). The two branches differ
            // only in whether Usa or ScrappageNoUsage multiplies each cost, and the aliases stay
            // the same so FillDataRecord reads either result. Example: foods with GenkaAverage 50
            // and 30 and multipliers 0.1 and 0.2 give 50×0.1 + 30×0.2 = 11.
            if (NMService.isScrappage == 1)
            {
                sSQL = "SELECT OrDayMenuInfo.HatuDate, OrDayMenuInfo.DayMenuId, OrDayMenuInfo.Kind, OrDayMenuInfo.DayMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.Usa) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaHigh";
            }
            else
            {
                sSQL = "SELECT OrDayMenuInfo.HatuDate, OrDayMenuInfo.DayMenuId, OrDayMenuInfo.Kind, OrDayMenuInfo.DayMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.Usa) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.Usa) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh*Usa) AS GenkaHigh";
            }
            // Inner joins run from day menu to meal menus, item menus and foods, and
            // TimeZoneMaster supplies TimeName; a day menu with no food rows, or whose meal
            // TimeZone has no master row, yields nothing.
            sSQL = sSQL + " FROM (TimeZoneMaster INNER JOIN ((OrDayMenuInfo INNER JOIN OrMealMenuInfo ON OrDayMenuInfo.DayMenuId = OrMealMenuInfo.DayMenuId) INNER JOIN OrItemMenuInfo ON OrMealMenuInfo.MealMenuId = OrItemMenuInfo.MealMenuId) ON TimeZoneMaster.TimeID = OrMealMenuInfo.TimeZone) INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId";
            // Each of the four tables gets its own group-code condition. Dates are formatted as
            // yyyy/MM/dd before GetSqlDate, and BETWEEN includes both sDate and eDate. Only food
            // rows with MenuKbn 1 are summed.
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode)
                                  + " AND OrDayMenuInfo.HatuDate  BETWEEN " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + " AND OrMenuFoodInfo.MenuKbn =1";
            // The result is one row per date, day menu and time zone, so a day menu with meals in
            // three time zones gives three rows; MenuKbn is fixed by the WHERE and splits nothing.
            sSQL = sSQL + " GROUP BY OrDayMenuInfo.HatuDate, OrDayMenuInfo.DayMenuId, OrDayMenuInfo.Kind, OrDayMenuInfo.DayMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, OrMenuFoodInfo.MenuKbn";

            // The using blocks dispose the reader and command even if reading throws; there is no
            // ORDER BY, so rows arrive in database order.
            using (Npgsql.NpgsqlCommand dbCommand = pgRegistry.GetCommand(sSQL))
            using (Npgsql.NpgsqlDataReader dtrRecord = dbCommand.ExecuteReader())
            {
                // レコードが取得できる場合
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        // GenkaKeisan is looked up once per GetList call and passed in, not read
                        // again for each row.
                        rList.Add(FillDataRecord(dtrRecord, GenkaKeisan));
                    }
                }
                dtrRecord.Close();
            }

            // Empty when no rows match the range.
            return rList;
        }

        /// <summary>
        /// 発注日の一覧を取得
        /// </summary>
        /// <returns>List</returns>
        public List<DateTime> GetDateList(string pGroupCode)
        {
            PosGreService pgRegistry = new PosGreService();
            List<DateTime> rList = new List<DateTime>();

            // HatuTaisyouKbn is selected only so the HAVING clause below can test it.
            string sSQL = "SELECT OrDayMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn";
            // The same join chain as GetList, plus OrFoodShireInfo matched by FoodId to get each
            // food's order-target flag.
            sSQL = sSQL + " FROM (TimeZoneMaster INNER JOIN ((OrDayMenuInfo INNER JOIN OrMealMenuInfo ON OrDayMenuInfo.DayMenuId = OrMealMenuInfo.DayMenuId) INNER JOIN OrItemMenuInfo ON OrMealMenuInfo.MealMenuId = OrItemMenuInfo.MealMenuId) ON TimeZoneMaster.TimeID = OrMealMenuInfo.TimeZone) INNER JOIN (OrMenuFoodInfo INNER JOIN OrFoodShireInfo ON OrMenuFoodInfo.FoodId = OrFoodShireInfo.FoodId) ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId";
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OrDayMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
            sSQL = sSQL + " GROUP BY OrDayMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn";
            // Keeps only dates that have at least one food flagged true; grouping on date and flag
            // makes each such date appear once.
            sSQL = sSQL + " HAVING (((OrFoodShireInfo.HatuTaisyouKbn)=True))";
            // Newest dates come first.
            sSQL = sSQL + " ORDER BY OrDayMenuInfo.HatuDate DESC";

            using (Npgsql.NpgsqlCommand dbCommand = pgRegistry.GetCommand(sSQL))
            using (Npgsql.NpgsqlDataReader dtrRecord = dbCommand.ExecuteReader())
            {
                // レコードが取得できる場合
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        rList.Add(FillDate(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }

            return rList;
        }

        /// <summary>
        /// データレコードを埋める
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>一日献立用原価データ</returns>
        private BObject.OrderTotalCostForDayMenu FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord, int GenkaKeisan)
        {
            BObject.OrderTotalCostForDayMenu rData = new BObject.OrderTotalCostForDayMenu();
            
            // Column names here must match the aliases in GetList's SELECT.
            rData.年月日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord);          // 年月日
            rData.一日献立ID = DBService.GetInt("DayMenuId", 0, r_dtrRecord);                          // 一日献立ID
            rData.順番 = DBService.GetInt("SortId", 0, r_dtrRecord);                                  // SortID
            rData.食種名 = DBService.GetString("Kind", "", r_dtrRecord);                               // 食種１
            rData.一日献立名 = DBService.GetString("DayMenuName", "", r_dtrRecord);                     // 一日献立名
            rData.朝昼夕間区分 = DBService.GetInt("TimeZone", 0, r_dtrRecord);                          // 朝昼夕間区分
            rData.名称 = DBService.GetString("TimeName", "", r_dtrRecord);                              // 名称
            // Copies only the one cost the company setting asks for into 一人当原価; the other three
            // summed columns are ignored.
            switch (GenkaKeisan) 
            {
                case 0:
                    rData.一人当原価 = DBService.GetDouble("GenkaChk", 0, r_dtrRecord);                // 一人当原価
                    break;
                case 1:
                    rData.一人当原価 = DBService.GetDouble("GenkaAverage", 0, r_dtrRecord);             // 一人当原価
                    break;
                case 2:
                    rData.一人当原価 = DBService.GetDouble("GenkaLow", 0, r_dtrRecord);                 // 一人当原価
                    break;
                case 3:
                    rData.一人当原価 = DBService.GetDouble("GenkaHigh", 0, r_dtrRecord);                // 一人当原価
                    break;
            }
            rData.人数 = DBService.GetDouble("Nizu", 0, r_dtrRecord);                                  // 人数

            return rData;
        }

        /// <summary>
        /// 発注日を取得
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>発注日</returns>
        private DateTime FillDate(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Falls back to DateTime.Today, whereas FillDataRecord falls back to DateTime.MinValue
            // for the same column.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }

        #region Dispose処理
        /// <summary>
        /// The only resource this class holds beyond a single call; database objects live only
        /// inside each query method.
        /// </summary>
        private Component component = new System.ComponentModel.Component();

        public OrderTotalCostForDayMenuDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // False when called from the finalizer, where component is not touched because it
                // may already have been collected.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }

        ~OrderTotalCostForDayMenuDataDL()
        {
            // Runs only if Dispose was never called.
            Dispose(false);
        }
        #endregion
    }
}
