/*
 * Builds per-meal cost totals for day menus in a date range, plus a list of menu dates, from
 * PostgreSQL for one group. GetList runs three stages in order. It queries the distinct food IDs
 * used by the menus in range, asks Genka for one cost record per food, then reads material rows
 * sorted by day menu and time zone. It folds those rows, each food's four costs multiplied by its
 * averaged consumed quantity, into one OrderTotalCostForOldDayMenu per day menu and time zone.
 * GetDateList returns each qualifying MenuDate, newest first, through FillDate. Each query opens
 * its own PosGreService command and reader.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using Npgsql;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 後入れ献立別原価DataLayar
    /// </summary>
    public class OrderTotalCostForOldDayMenuDataDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// 指定日付の後入れ献立別原価Listを作成して返す。
        /// </summary>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns>後入れ献立別原価List</returns>
        public List<OrderTotalCostForOldDayMenu> GetList(string pGroupCode, bool rFlg, DateTime sDate, DateTime eDate)
        {
            // Created up front, so a range with no matching rows returns an empty list rather than
            // null.
            List<OrderTotalCostForOldDayMenu> lstCost = new List<OrderTotalCostForOldDayMenu>();

            string strSql = "";
            // Filled by the first query; GROUP BY FoodId makes each ID appear once, so each food
            // gets a single cost lookup below.
            List<string> foodids= new List<string>();


            //食材リスト
            strSql = "SELECT OrFoodShireInfo.FoodId ";
            // The inner joins link materials to their item menus, item menus to meals, meals to
            // day menus and their food kind, and meals to the time zone master, so only foods
            // reachable from a day menu through every link are collected.
            strSql += " FROM ((OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN ((FoodKindMaster INNER JOIN OneDayMenuData ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode) INNER JOIN ((OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN TimeZoneMaster ON OneMealMenuData.TimeZoneID = TimeZoneMaster.TimeID";
            // Every joined table except FoodKindMaster and TimeZoneMaster is restricted to
            // pGroupCode.
            strSql += " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
            // The same Kikaku > 0 condition appears in the second query, where it keeps
            // Tanka/Kikaku from dividing by zero; the date range uses the date part only and
            // includes both ends.
            strSql += " AND  (((OrFoodShireInfo.Kikaku)>0) AND OneDayMenuData.MenuDate BETWEEN " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + ")";
            strSql += " GROUP BY OrFoodShireInfo.FoodId";

            // This reader is closed and disposed before the Genka lookups and the second query
            // start.
            PosGreService oDb1 = new PosGreService();
            using (NpgsqlCommand cmdTarget1 = oDb1.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord1 = cmdTarget1.ExecuteReader())
            {
                if (dtrRecord1.HasRows)
                {
                    //食品IDのリストを生成
                    while (dtrRecord1.Read())
                    {
                        foodids.Add(DBService.GetString("FoodId", "", dtrRecord1));
                    }
                }
                dtrRecord1.Close();
            }

            //原価データリスト作成
            List<MenuFoodData> genkaData = new List<MenuFoodData>();
            MenuFoodData newRow = new MenuFoodData();

            // One Genka lookup per distinct food, not per menu row; each returned MenuFoodData
            // supplies the four per-food costs summed in the loop below.
            foreach (string foodid in foodids)
            {
                //該当食品IDだけ作る。原価は登録日が最新のもの
                Genka ga = new Genka();
                genkaData.Add(ga.GetGenka(pGroupCode,foodid));
            }

            // Each result row is one material line of one meal in one day menu;
            // QuantityConsumedTotal is the average of QuantityConsumed over the joined rows in
            // that group.
            strSql = "SELECT OneDayMenuData.OneDayMenuID, OneDayMenuData.MenuDate, OneDayMenuData.MenuName, OneDayMenuData.FoodKindCode, FoodKindMaster.FoodKindName, OneMealMenuData.TimeZoneID, TimeZoneMaster.TimeName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneDayMenuData.NoOfPersons, Avg(OneItemMenuMaterialMaster.QuantityConsumed) AS QuantityConsumedTotal, Avg(Tanka/Kikaku) AS AvgTotal, Min(Tanka/Kikaku) AS MinTotal, Max(Tanka/Kikaku) AS MaxTotal";
            strSql += " FROM ((OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN ((FoodKindMaster INNER JOIN OneDayMenuData ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode) INNER JOIN ((OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN TimeZoneMaster ON OneMealMenuData.TimeZoneID = TimeZoneMaster.TimeID";
            strSql += " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
            strSql += " AND  (((OrFoodShireInfo.Kikaku)>0) AND OneDayMenuData.MenuDate BETWEEN " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + ")";
            strSql += " GROUP BY OneDayMenuData.OneDayMenuID, OneDayMenuData.MenuDate, OneDayMenuData.MenuName, OneDayMenuData.FoodKindCode, FoodKindMaster.FoodKindName, OneMealMenuData.TimeZoneID, TimeZoneMaster.TimeName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneDayMenuData.NoOfPersons";
            // This ordering keeps all rows of one OneDayMenuID and TimeZoneID next to each other,
            // since MenuDate comes from the same day-menu row; the control-break loop below relies
            // on it, and a different ORDER BY would split one meal into several records.
            strSql += " ORDER BY OneDayMenuData.MenuDate,  OneDayMenuData.OneDayMenuID, OneMealMenuData.TimeZoneID";

            //OneDayMenuID×TimeZoneID×（Tanka/Kikaku）＝GenkaChk　計算してリストに突っ込む
            PosGreService oDb = new PosGreService();
            using (NpgsqlCommand cmdTarget = oDb.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmdTarget.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    // Running state for the open group: read counts rows consumed, the header
                    // fields hold the latest row's values and the four sums collect cost times
                    // quantity. The read counter, not the zero starting keys, prevents an empty
                    // record before the first row.
                    int read = 0;
                    DateTime MenuDate = DateTime.MinValue;
                    string FoodId = "";
                    string MenuName = "";
                    int OneDayMenuID = 0;
                    string FoodKindName = "";
                    int TimeZoneId = 0;
                    string TimeName = "";
                    int Nizu = 0;
                    double GenkaChk = 0.0;
                    double Avg = 0.0;
                    double Min = 0.0;
                    double Max = 0.0;

                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            //rowのkeyが変わったら
                            if (DBService.GetInt("OneDayMenuID", 0, dtrRecord) != OneDayMenuID || DBService.GetInt("TimeZoneID", 0, dtrRecord) != TimeZoneId)
                            {
                                if (read > 0)
                                {
                                    //1行をできるだけここで作る。
                                    OrderTotalCostForOldDayMenu krhSource = new OrderTotalCostForOldDayMenu();
                                    // The header values still belong to the previous row, the last
                                    // one of the closing group, because they are overwritten only
                                    // after this block.
                                    krhSource.MenuDate = MenuDate;
                                    krhSource.一日献立ID = OneDayMenuID;
                                    krhSource.食種名 = FoodKindName;
                                    krhSource.一日献立名 = MenuName;
                                    krhSource.朝昼夕間区分 = TimeZoneId;
                                    krhSource.名称 = TimeName;
                                    krhSource.人数 = Nizu;
                                    krhSource.GenkaChk = GenkaChk;
                                    krhSource.Avg = Avg;
                                    krhSource.Min = Min;
                                    krhSource.Max = Max;
                                    lstCost.Add(krhSource);
                                    // Only the sums need resetting; the header fields are
                                    // overwritten from the current row right after.
                                    GenkaChk = 0.0;
                                    Avg = 0.0;
                                    Min = 0.0;
                                    Max = 0.0;

                                }
                            }

                            // Assigned on every row, so within a group the date, names and person
                            // count come from its last row, and after the loop they hold the final
                            // group's values.
                            MenuDate = DBService.GetDateTime("MenuDate", DateTime.MinValue, dtrRecord);
                            OneDayMenuID = DBService.GetInt("OneDayMenuID", 0, dtrRecord);
                            FoodKindName = DBService.GetString("FoodKindName", "", dtrRecord);
                            MenuName = DBService.GetString("MenuName", "", dtrRecord);
                            TimeZoneId = DBService.GetInt("TimeZoneID", 0, dtrRecord);
                            TimeName = DBService.GetString("TimeName", "", dtrRecord);
                            Nizu = DBService.GetInt("NoOfPersons", 0, dtrRecord);
                            FoodId = DBService.GetString("FoodId", "", dtrRecord);

                            //原価データのリストを探してGenkaChk等集計
                            foreach (MenuFoodData row in genkaData)
                            {
                                if (row.食品番号 == FoodId)
                                {
                                    GenkaChk += (row.原価既存 * DBService.GetDouble("QuantityConsumedTotal", 0.0, dtrRecord));
                                    Avg += (row.原価平均 * DBService.GetDouble("QuantityConsumedTotal", 0.0, dtrRecord));
                                    Min += (row.原価安い * DBService.GetDouble("QuantityConsumedTotal", 0.0, dtrRecord));
                                    Max += (row.原価高い * DBService.GetDouble("QuantityConsumedTotal", 0.0, dtrRecord));
                                    break;
                                }

                            }


                            // Counted per row, not per group; any value above zero means an open
                            // group exists to emit.
                            read++;
                        }

                        // The last group never sees a key change, so it is emitted here; when no
                        // row was read no record is added.
                        if (read > 0)
                        {
                            OrderTotalCostForOldDayMenu krhSource = new OrderTotalCostForOldDayMenu();
                            krhSource.MenuDate = MenuDate;
                            krhSource.一日献立ID = OneDayMenuID;
                            krhSource.食種名 = FoodKindName;
                            krhSource.一日献立名 = MenuName;
                            krhSource.朝昼夕間区分 = TimeZoneId;
                            krhSource.名称 = TimeName;
                            krhSource.人数 = Nizu;
                            krhSource.GenkaChk = GenkaChk;
                            krhSource.Avg = Avg;
                            krhSource.Min = Min;
                            krhSource.Max = Max;

                            lstCost.Add(krhSource);
                        }
                    }
                }
                dtrRecord.Close();
                // Returns an empty list when the query yields no rows.
                return lstCost;
            }
        }

        /// <summary>
        /// 日付Listを作成して返す。
        /// </summary>
        /// <returns>日付List</returns>
        public List<DateTime> GetDateList(string pGroupCode, bool rFlg)
        {
            List<DateTime> ltlReport = new List<DateTime>();
            string strSql = "";

            // Selects each MenuDate once, newest first, for day menus that reach a material whose
            // food has Kikaku > 0, with the same group filters as GetList but no date range and no
            // TimeZoneMaster join.
            strSql = "SELECT OneDayMenuData.MenuDate";

            //チェックオフ
            if (rFlg != true)
            {
                // Both branches append identical clauses, so the returned dates do not depend on
                // rFlg.
                strSql += " FROM (OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN ((FoodKindMaster INNER JOIN OneDayMenuData ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode) INNER JOIN ((OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID";
                strSql += " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
                strSql += " AND OrFoodShireInfo.Kikaku>0";
                strSql += " GROUP BY OneDayMenuData.MenuDate";
                strSql += " ORDER BY OneDayMenuData.MenuDate DESC";


            }
            //チェックオン
            else
            {
                strSql += " FROM (OneItemMenuMaster INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN ((FoodKindMaster INNER JOIN OneDayMenuData ON FoodKindMaster.FoodKindCode = OneDayMenuData.FoodKindCode) INNER JOIN ((OneMealMenuMaster INNER JOIN OneMealMenuData ON OneMealMenuMaster.MealMenuMasterID = OneMealMenuData.MealMenuMasterID) INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneDayMenuData.OneDayMenuID = OneMealMenuData.OneDayMenuID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID";
                strSql += " WHERE " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuData", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
                strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
                strSql += " AND OrFoodShireInfo.Kikaku>0";
                strSql += " GROUP BY OneDayMenuData.MenuDate";
                strSql += " ORDER BY OneDayMenuData.MenuDate DESC";
            }

            PosGreService oDb = new PosGreService();
            using (NpgsqlCommand cmdTarget = oDb.GetCommand(strSql))
            using (NpgsqlDataReader dtrRecord = cmdTarget.ExecuteReader())
            {
                //給食サービスDBオブジェクトを生成
                if (dtrRecord.HasRows)
                {

                    while (dtrRecord.Read())
                    {
                        //DBより１行を取得
                        ltlReport.Add(FillDate(dtrRecord));
                    }
                }
                dtrRecord.Close();
                // An empty result gives an empty list.
                return ltlReport;
            }
        }



        /// <summary>
        /// 日付Listオブジェクト作成
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns>日付リスト</returns>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // Reads MenuDate, passing DateTime.Today as the fallback value.
            return DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Releases the Component field and suppresses finalization; the PosGreService objects
        /// created by the query methods are not held by this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag turns later calls into no-ops.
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
        /// OrderTotalCostForOldDayMenuDataDLクラスのデストラクタ
        /// </summary>
        ~OrderTotalCostForOldDayMenuDataDL()
        {
            // Passing false skips the Component during finalization.
            Dispose(false);
        }
    }
}
