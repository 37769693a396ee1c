/*
 * Reads meal counts (食数) per kind name (食種) for one order date, and lists the dates that have
 * counts. GetList joins OneDayMenuData to OrDayNumDen on menu id and group code. It sums the
 * breakfast, lunch, dinner and snack counts for each KindName on the given date, and
 * FillDataRecord maps each row into an OrderTotalForFoodNumber. GetDateList returns each HatuDate
 * once, with no set order, through FillDate. Dispose releases only the internal Component field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 注文集計 食種ごとの食数データ
    /// </summary>
    public class OrderTotalForFoodNumberDataDL : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool), so later calls skip component.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 注文集計データを取得
        /// </summary>
        /// <returns>List</returns>
        public List<BObject.OrderTotalForFoodNumber> GetList(string pGroupCode, DateTime rDate)
        {
            PosGreService pgRegistry = new PosGreService();
            List<BObject.OrderTotalForFoodNumber> rList = new List<BObject.OrderTotalForFoodNumber>();

            // Each of the four sums adds up one meal column across every day menu of the kind.
            // Example: two day menus with BreakfastNum 12 and 8 for the same kind and date give
            // BreakfastSum 20.
            string sSQL = "SELECT OrDayNumDen.KindName, OrDayNumDen.HatuDate, Sum(BreakfastNum) AS BreakfastSum, Sum(LanchiNum) AS LanchiSum, Sum(DinnerNum) AS DinnerSum, Sum(SnackingNum) AS SnackingSum";
            // The join matches GroupCode as well as the menu id, so the single group-code filter
            // on OneDayMenuData also limits the OrDayNumDen rows.
            sSQL = sSQL + " FROM OneDayMenuData INNER JOIN OrDayNumDen ON OneDayMenuData.OneDayMenuID = OrDayNumDen.DayMenuId AND OneDayMenuData.GroupCode = OrDayNumDen.GroupCode";
            // BETWEEN uses the same date at both ends, so only rows for rDate are counted.
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND OrDayNumDen.HatuDate BETWEEN " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) +
                            " AND " + DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd"));
            // Gives one row per kind name; the order by KindName gives a stable row order.
            sSQL = sSQL + " GROUP BY OrDayNumDen.KindName, OrDayNumDen.HatuDate";
            sSQL = sSQL + " ORDER BY OrDayNumDen.KindName";

            // The using blocks dispose the reader and command even if reading fails.
            using (Npgsql.NpgsqlCommand dbCommand = pgRegistry.GetCommand(sSQL))
            using (Npgsql.NpgsqlDataReader dtrRecord = dbCommand.ExecuteReader())
            {
                // レコードが取得できる場合
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        rList.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }

            // Empty when no counts exist for rDate.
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

            string sSQL = "SELECT OrDayNumDen.HatuDate";
            sSQL = sSQL + " FROM OneDayMenuData INNER JOIN OrDayNumDen ON OneDayMenuData.OneDayMenuID = OrDayNumDen.DayMenuId AND OneDayMenuData.GroupCode = OrDayNumDen.GroupCode";
            sSQL = sSQL + " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode);
            // Grouping on HatuDate alone returns each date once; there is no ORDER BY, so date
            // order is whatever the database gives.
            sSQL = sSQL + " GROUP BY OrDayNumDen.HatuDate";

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
        /// <returns>食種ごとの食数データ</returns>
        private BObject.OrderTotalForFoodNumber FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // KindName fills both 食種区分名 and 食種名, so the two fields always hold the same value.
            BObject.OrderTotalForFoodNumber rData = new BObject.OrderTotalForFoodNumber()
            {
                食種区分名 = DBService.GetString("KindName", "", r_dtrRecord),               // 食種区分名
                発注日 = DBService.GetDateTime("HatuDate", DateTime.MinValue, r_dtrRecord),   // 発注日
                朝食食数の合計 = DBService.GetDouble("BreakfastSum", 0, r_dtrRecord),        // 朝食食数
                昼食食数の合計 = DBService.GetDouble("LanchiSum", 0, r_dtrRecord),           // 昼食食数
                夕食食数の合計 = DBService.GetDouble("DinnerSum", 0, r_dtrRecord),           // 夕食食数
                間食食数の合計 = DBService.GetDouble("SnackingSum", 0, r_dtrRecord),         // 間食食数
                食種名 = DBService.GetString("KindName", "", r_dtrRecord)                    // 食種名
            };

            return rData;
        }

        /// <summary>
        /// 発注日を取得
        /// </summary>
        /// <param name="r_dtrRecord">データリーダー</param>
        /// <returns>発注日</returns>
        private DateTime FillDate(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Falls back to DateTime.Today, while FillDataRecord falls back to DateTime.MinValue.
            return DBService.GetDateTime("HatuDate", DateTime.Today, r_dtrRecord);
        }

        #region Dispose処理
        /// <summary>
        /// The only member that Dispose releases.
        /// </summary>
        private Component component = new System.ComponentModel.Component();

        public OrderTotalForFoodNumberDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer is not needed.
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // False when called from the finalizer; component is then left for the garbage
                // collector.
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }

        ~OrderTotalForFoodNumberDataDL()
        {
            // Runs only if Dispose was never called.
            Dispose(false);
        }
        #endregion

    }
}
