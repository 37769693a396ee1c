/*
 * Reads meal-menu cost totals from PostgreSQL for order summaries, and lists the order dates that
 * have order-target meal-menu foods. GetList joins meal menus, item menus and foods, takes the
 * time-zone name from TimeZoneMaster, and filters on group code, a HatuDate range and MenuKbn 2.
 * It sums cost times usage for each meal menu and date, and FillDataRecord keeps the one cost the
 * company's CostCalc setting names. GetDateList returns each qualifying HatuDate once, newest
 * first. Dispose releases only the internal Component field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.Classes;


namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 注文集計 一食献立用原価データ
    /// </summary>
    public class OrderTotalCostForMealMenuDataDL : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool), so repeated disposal skips component.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Taken from NMService.isGroupId at construction and used only for the cost-setting
        /// lookup; the SQL filters use the pGroupCode argument.
        /// </summary>
        string GroupCode = NMService.isGroupId;

        /// <summary>
        /// 注文集計 一食献立用原価データを取得
        /// </summary>
        /// <returns>List</returns>
        public List<BObject.OrderTotalCostForMealMenu> GetList(string pGroupCode, DateTime sDate, DateTime eDate)
        {
            PosGreService pgRegistry = new PosGreService();
            List<BObject.OrderTotalCostForMealMenu> rList = new List<BObject.OrderTotalCostForMealMenu>();
            // Chooses the cost column FillDataRecord reads: 0 GenkaChk, 1 GenkaAverage, 2
            // GenkaLow, 3 GenkaHigh; other values leave 一人当原価 unset.
            int GenkaKeisan = BLogic.OwnCompanyDataManager.GetItem(GroupCode).CostCalc;
            string sSQL = ""; 

            // With isScrappage 1, all four costs are multiplied by Usa; otherwise all four are
            // multiplied by ScrappageNoUsage. Example: GenkaLow 40 and 20 with usages 0.5 and 1
            // sum to 40×0.5 + 20×1 = 40. Aliases are the same in both branches.
            if (NMService.isScrappage == 1)
            {
                sSQL = "SELECT OrMealMenuInfo.MealMenuId, OrMealMenuInfo.Kind, OrMealMenuInfo.MealMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.Usa) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.Usa) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.Usa) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh*OrMenuFoodInfo.Usa) AS GenkaHigh　, OrMealMenuInfo.HatuDate";
            }
            else
            {
                sSQL = "SELECT OrMealMenuInfo.MealMenuId, OrMealMenuInfo.Kind, OrMealMenuInfo.MealMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, Sum(OrMenuFoodInfo.GenkaChk*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaChk, Sum(OrMenuFoodInfo.GenkaAverage*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaAverage, Sum(OrMenuFoodInfo.GenkaLow*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaLow, Sum(OrMenuFoodInfo.GenkaHigh*OrMenuFoodInfo.ScrappageNoUsage) AS GenkaHigh　, OrMealMenuInfo.HatuDate";
            }
            // The RIGHT JOIN keeps meal menus whose TimeZone has no TimeZoneMaster row, with
            // TimeName then null. The item and food joins also match GroupCode, so rows from
            // different groups that share an id do not combine.
            sSQL = sSQL + " FROM (TimeZoneMaster RIGHT JOIN (OrMealMenuInfo INNER JOIN OrItemMenuInfo ON OrMealMenuInfo.MealMenuId = OrItemMenuInfo.MealMenuId AND OrMealMenuInfo.GroupCode = OrItemMenuInfo.GroupCode)"
                                + " ON TimeZoneMaster.TimeID = OrMealMenuInfo.TimeZone) INNER JOIN OrMenuFoodInfo ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId AND OrItemMenuInfo.GroupCode = OrMenuFoodInfo.GroupCode";
            // Three group-code conditions, an inclusive HatuDate range built from yyyy/MM/dd
            // strings, and MenuKbn 2, which separates these food rows from the day-menu rows with
            // MenuKbn 1.
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode)
                                  + " AND OrMealMenuInfo.HatuDate Between " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + " AND OrMenuFoodInfo.MenuKbn =2";
            // Gives one row per meal menu and date; the HatuDate column is added last in the
            // SELECT, and MenuKbn is fixed by the WHERE.
            sSQL = sSQL + " GROUP BY OrMealMenuInfo.MealMenuId, OrMealMenuInfo.Kind, OrMealMenuInfo.MealMenuName, OrMealMenuInfo.TimeZone, TimeZoneMaster.TimeName, OrMealMenuInfo.HatuDate, OrMenuFoodInfo.MenuKbn";

            // The using blocks close the reader and command on every path; without an ORDER BY,
            // rows come in database order.
            using (Npgsql.NpgsqlCommand dbCommand = pgRegistry.GetCommand(sSQL))
            using (Npgsql.NpgsqlDataReader dtrRecord = dbCommand.ExecuteReader())
            {
                // レコードが取得できる場合
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        // The cost setting is passed in so it is looked up once per GetList call.
                        rList.Add(FillDataRecord(dtrRecord, GenkaKeisan));
                    }
                }
                dtrRecord.Close();
            }

            // Empty when nothing matches.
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

            string sSQL = "SELECT OrMealMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn, OrMenuFoodInfo.MenuKbn";
            // Inner join to OrKindInfo on FoodKindName = Kind, so only meal menus whose Kind
            // appears in OrKindInfo yield dates. OrFoodShireInfo supplies each food's order-target
            // flag.
            sSQL = sSQL + " FROM OrKindInfo INNER JOIN ((OrMealMenuInfo INNER JOIN OrItemMenuInfo ON OrMealMenuInfo.MealMenuId = OrItemMenuInfo.MealMenuId) INNER JOIN (OrMenuFoodInfo INNER JOIN OrFoodShireInfo ON OrMenuFoodInfo.FoodId = OrFoodShireInfo.FoodId) ON OrItemMenuInfo.ItemMenuId = OrMenuFoodInfo.ItemMenuId) ON OrKindInfo.FoodKindName = OrMealMenuInfo.Kind";
            // Every one of the five joined tables is limited to the same group code, because the
            // joins themselves do not match GroupCode.
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OrKindInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMealMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrItemMenuInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrMenuFoodInfo", pGroupCode);
            sSQL = sSQL + " GROUP BY OrMealMenuInfo.HatuDate, OrFoodShireInfo.HatuTaisyouKbn, OrMenuFoodInfo.MenuKbn";
            // Keeps dates that have at least one flagged food among MenuKbn 2 rows; with MenuKbn
            // fixed, each date appears once.
            sSQL = sSQL + " HAVING (((OrFoodShireInfo.HatuTaisyouKbn)=True) AND OrMenuFoodInfo.MenuKbn = 2)";
            // Newest dates come first.
            sSQL = sSQL + " ORDER BY OrMealMenuInfo.HatuDate DESC";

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
        /// <returns>一食献立用原価データ</returns>
        private BObject.OrderTotalCostForMealMenu FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord, int GenkaKeisan)
        {
            BObject.OrderTotalCostForMealMenu rData = new BObject.OrderTotalCostForMealMenu();

            // Field names here must match the aliases in GetList's SELECT.
            rData.年月日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord);          // 年月日          
            rData.一食献立ID = DBService.GetInt("MealMenuId", 0, r_dtrRecord);                          // 一食献立ID
            rData.順番 = DBService.GetInt("SortId", 0, r_dtrRecord);                                    // SortID
            rData.食種名 = DBService.GetString("Kind", "", r_dtrRecord);                               // 食種１
            rData.一食献立名 = DBService.GetString("MealMenuName", "", r_dtrRecord);                    // 一食献立名
            rData.朝昼夕間区分 = DBService.GetInt("TimeZone", 0, r_dtrRecord);                          // 朝昼夕間区分
            rData.発注対象 = DBService.GetBool("発注対象", false, r_dtrRecord);                         // 発注対象
            // Only the cost named by GenkaKeisan reaches 一人当原価; the other summed columns are
            // dropped.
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
                    rData.一人当原価 =DBService.GetDouble("GenkaHigh", 0, r_dtrRecord);                // 一人当原価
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
            // Falls back to today's date, unlike FillDataRecord, which falls back to
            // DateTime.MinValue.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }

        #region Dispose処理
        /// <summary>
        /// The only member that Dispose releases.
        /// </summary>
        private Component component = new System.ComponentModel.Component();

        public OrderTotalCostForMealMenuDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running again after an explicit Dispose.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // False on the finalizer path, where component is left alone because it may
                // already be finalized.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }

        ~OrderTotalCostForMealMenuDataDL()
        {
            // Reached only when Dispose was never called.
            Dispose(false);
        }
        #endregion

    }
}
