/*
 * Builds cost totals per meal menu over a date range, and lists the menu dates those totals can be
 * built for, by reading PostgreSQL through PosGreService and DBService. GetList first collects the
 * food IDs used by the group's menus in the range, then calls Genka.GetGenka once per food to get
 * a MenuFoodData price set. A second query then returns one row per meal menu and material,
 * ordered so rows of the same menu are adjacent. These rows are folded into one
 * OrderTotalCostForOldMealMenu per menu by multiplying each price by the consumed quantity.
 * GetDateList applies the same group and Kikaku filters without a date range.
 */
using NutritionOrder.BObject;
using NutritionService.Classes;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// Data access class for the cost report. It holds no query state between calls, and each
    /// method opens its own PosGreService, so calls can be made in any order.
    /// </summary>
    public class OrderTotalCostForOldMealMenuDataDL : IDisposable
    {
        /// <summary>
        /// 廃盤食品原価集計表データを取得する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFlg">献立のみ</param>
        /// <param name="sDate">開始日付</param>
        /// <param name="eDate">終了日付</param>
        /// <returns></returns>
        public List<OrderTotalCostForOldMealMenu> GetList(string pGroupCode, Boolean rFlg, DateTime sDate, DateTime eDate)
        {
            PosGreService DB = new PosGreService();
            NpgsqlDataReader dr;
            List<OrderTotalCostForOldMealMenu> rList = new List<OrderTotalCostForOldMealMenu>();
            string strSql = "";
            //
            List<string> wkFoodCodeList = new List<string>();
            //
            strSql = " SELECT  ";
            // First pass: only the distinct FoodId values are needed here, so that prices can be
            // fetched once per food rather than once per menu row.
            strSql += "    OrFoodShireInfo.FoodId  ";
            strSql += "    FROM ((OneItemMenuMaster ";
            strSql += "    INNER JOIN (OrFoodShireInfo ";
            strSql += "      INNER JOIN OneItemMenuMaterialMaster  ";
            strSql += "     ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber)  ";
            strSql += "     ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) ";
            strSql += "     INNER JOIN((FoodKindMaster ";
            strSql += "     INNER JOIN OneMealMenuMaster ";
            strSql += "     ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode) ";
            strSql += "     INNER JOIN OneItemMenuData ";
            strSql += "     ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID)  ";
            strSql += "     ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID)";
            // The group code condition is repeated for each of the five joined tables, so rows
            // belonging to other groups cannot be joined in through any single table.
            strSql += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
            // BETWEEN includes both ends, so menus dated exactly sDate or eDate are counted. Both
            // dates are formatted as yyyy/MM/dd before DBService.GetSqlDate turns them into SQL
            // literals.
            strSql += " AND  (((OrFoodShireInfo.Kikaku)>0) AND OneMealMenuMaster.MenuDate BETWEEN " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd")) + ") ";
            // Grouping by FoodId alone removes duplicates, so a food used by many menus appears
            // once in wkFoodCodeList.
            strSql += " GROUP BY OrFoodShireInfo.FoodId";
            using (var cmd = DB.GetCommand(strSql))
            using (dr = cmd.ExecuteReader())
            {
                //Check whether the table has some rows
                if (dr.HasRows)
                {
                    //Read all entries
                    while (dr.Read())
                    {
                        // An empty string is stored when FoodId has no value.
                        wkFoodCodeList.Add(DBService.GetString("FoodId", "", dr));
                    }
                }

                dr.Close();
            }
            //食材リスト取得
            List<MenuFoodData> rList2 = new List<MenuFoodData>();
            new MenuFoodData();
            foreach (string strTmp in wkFoodCodeList)
            {
                Genka gGen = new Genka();
                // One MenuFoodData is added per food ID, in the same order as wkFoodCodeList; the
                // loop below finds entries by 食品番号 rather than by position.
                rList2.Add(gGen.GetGenka(pGroupCode, strTmp));
                //既存食品の原価取得
            }
            //
            strSql = "SELECT OneMealMenuMaster.MenuDate, OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneMealMenuMaster.NoOfPersons, Avg(OneItemMenuMaterialMaster.QuantityConsumed) AS QuantityConsumedTotal";
            strSql += " FROM (OneItemMenuMaster INNER JOIN (FoodKindMaster INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON FoodKindMaster.FoodKindCode = OneMealMenuMaster.FoodKindCode) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID";

            strSql += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);

            strSql += " AND ((OrFoodShireInfo.Kikaku)>0) AND (OneMealMenuMaster.MenuDate) Between " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd")) + " AND " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
            // Displayflag is added to GROUP BY only so that the HAVING clause below can filter on
            // it.
            strSql += " GROUP BY OneMealMenuMaster.MenuDate, OneMealMenuMaster.MealMenuMasterID, OneMealMenuMaster.MenuName, FoodKindMaster.FoodKindName, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OrFoodShireInfo.FoodId, OneMealMenuMaster.NoOfPersons, OneMealMenuMaster.Displayflag";
            strSql += " HAVING (((OneMealMenuMaster.Displayflag)=True))";
            // This ordering keeps all rows of one MenuDate and MealMenuMasterID together. The
            // control break in the read loop depends on that and would split a menu into several
            // results if the order changed.
            strSql += " ORDER BY OneMealMenuMaster.MenuDate, OneMealMenuMaster.MealMenuMasterID";
            //
            using (var cmd = DB.GetCommand(strSql))
            using (dr = cmd.ExecuteReader())
            {
                //Check whether the table has some rows
                int rCnt = 0;
                // Running state for the current menu group. Its starting values, DateTime.MinValue
                // and 0, only matter for the first row, and rCnt stops them from being emitted.
                DateTime nMenuDate = DateTime.MinValue;
                string nMenuName = "";
                int nMealMenuMasterID = 0;
                string nFoodKindName = "";
                int nNoOfPersons = 0;
                string nFoodNo = "";
                double nGenkaChk = 0;
                double nAvg = 0;
                double nMin = 0;
                double nMax = 0;
                //Read all entries
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Control break: a change in either MenuDate or MealMenuMasterID means the
                        // previous group is complete. The check must come before the fields below
                        // are overwritten, because the flushed object is built from the previous
                        // row's values.
                        if (DBService.GetDateTime("MenuDate", DateTime.MinValue, dr) != nMenuDate || DBService.GetInt("MealMenuMasterID", 0, dr) != nMealMenuMasterID)
                        {
                            // On the first row rCnt is 0, so the initial empty state is not
                            // emitted even though its key always differs.
                            if (rCnt > 0)
                            {
                                OrderTotalCostForOldMealMenu orderTotalCostForOldMealMenu = new OrderTotalCostForOldMealMenu();
                                orderTotalCostForOldMealMenu.MenuDate = nMenuDate;
                                orderTotalCostForOldMealMenu.一食献立ID = nMealMenuMasterID;
                                orderTotalCostForOldMealMenu.食種名 = nFoodKindName;
                                orderTotalCostForOldMealMenu.一食献立名 = nMenuName;
                                orderTotalCostForOldMealMenu.人数 = nNoOfPersons;
                                orderTotalCostForOldMealMenu.GenkaChk = nGenkaChk;
                                orderTotalCostForOldMealMenu.Avg = nAvg;
                                orderTotalCostForOldMealMenu.Min = nMin;
                                orderTotalCostForOldMealMenu.Max = nMax;
                                rList.Add(orderTotalCostForOldMealMenu);
                                // Only the four totals are reset here. The name, kind and person
                                // fields are overwritten from the current row just below.
                                nGenkaChk = 0;
                                nAvg = 0;
                                nMin = 0;
                                nMax = 0;
                            }
                        }
                        // The descriptive fields are copied on every row, so each result carries
                        // the values of its group's last row.
                        nMenuDate = DBService.GetDateTime("MenuDate", DateTime.MinValue, dr);
                        nMealMenuMasterID = DBService.GetInt("MealMenuMasterID", 0, dr);
                        nFoodKindName = DBService.GetString("FoodKindName", "", dr);
                        nMenuName = DBService.GetString("MenuName", "", dr);
                        nNoOfPersons = DBService.GetInt("NoOfPersons", 0, dr);
                        nFoodNo = DBService.GetString("FoodId", "", dr);
                        // Each material adds its cost once, at the first price entry with a
                        // matching 食品番号. A material whose food has no entry adds nothing. Example:
                        // in menu 5, food A with quantity 2 and 原価平均 100 adds 200 to nAvg. Food B
                        // with quantity 3 and 原価平均 50 adds 150, making 350. The first row of menu
                        // 6 then emits menu 5 with Avg 350.
                        foreach (MenuFoodData oData in rList2)
                        {
                            if(oData.食品番号 == nFoodNo)
                            {
                                nGenkaChk += oData.原価既存 * DBService.GetDouble("QuantityConsumedTotal", 0, dr);
                                nAvg += oData.原価平均 * DBService.GetDouble("QuantityConsumedTotal", 0, dr);
                                nMin += oData.原価安い * DBService.GetDouble("QuantityConsumedTotal", 0, dr);
                                nMax += oData.原価高い * DBService.GetDouble("QuantityConsumedTotal", 0, dr);

                                break;
                            }
                        }

                        rCnt++;
                    }
                    //Where条件の都合で、最後貯めているﾃﾞｰﾀの追加処理を記述する
                    //ｺﾝﾄﾛｰﾙが最後に来るなら最終行をList列に格納する
                    if (rCnt > 0)
                    {
                        OrderTotalCostForOldMealMenu orderTotalCostForOldMealMenu = new OrderTotalCostForOldMealMenu();
                        orderTotalCostForOldMealMenu.MenuDate = nMenuDate;
                        orderTotalCostForOldMealMenu.一食献立ID = nMealMenuMasterID;
                        orderTotalCostForOldMealMenu.食種名 = nFoodKindName;
                        orderTotalCostForOldMealMenu.一食献立名 = nMenuName;
                        orderTotalCostForOldMealMenu.人数 = nNoOfPersons;
                        orderTotalCostForOldMealMenu.GenkaChk = nGenkaChk;
                        orderTotalCostForOldMealMenu.Avg = nAvg;
                        orderTotalCostForOldMealMenu.Min = nMin;
                        orderTotalCostForOldMealMenu.Max = nMax;
                        rList.Add(orderTotalCostForOldMealMenu);
                    }
                }

                dr.Close();
            }

            // The list is empty when the second query returns no rows.
            return rList;
        }

        /// <summary>
        /// 献立の日付を取得する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFlg">献立のみ</param>
        /// <returns></returns>
        public List<DateTime> GetDateList(string pGroupCode, Boolean rFlg)
        {
            PosGreService DB = new PosGreService();
            NpgsqlDataReader dr;
            List<DateTime> rList = new List<DateTime>();
            string strSql = "";

            //
            strSql = "SELECT OneMealMenuMaster.MenuDate";
            // Uses the same joins as GetList apart from FoodKindMaster, which is not needed for a
            // date list.
            strSql += " FROM (OneItemMenuMaster INNER JOIN (OneMealMenuMaster INNER JOIN OneItemMenuData ON OneMealMenuMaster.MealMenuMasterID = OneItemMenuData.MealMenuMasterID) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN (OrFoodShireInfo INNER JOIN OneItemMenuMaterialMaster ON OrFoodShireInfo.FoodId = OneItemMenuMaterialMaster.FoodNumber) ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID";

            strSql += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuData", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OneMealMenuMaster", pGroupCode);
            strSql += " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode);
            // No date range is applied, so every date with a matching displayed menu is returned.
            strSql += " AND OrFoodShireInfo.Kikaku>0";
            // Grouping by MenuDate and Displayflag, then keeping only True, returns each
            // qualifying date once.
            strSql += " GROUP BY OneMealMenuMaster.MenuDate, OneMealMenuMaster.Displayflag";
            strSql += " HAVING (((OneMealMenuMaster.Displayflag)=True))";
            // Newest dates come first.
            strSql += " ORDER BY OneMealMenuMaster.MenuDate DESC";

            //
            using (var cmd = DB.GetCommand(strSql))
            using (dr = cmd.ExecuteReader())
            {
                //Check whether the table has some rows
                if (dr.HasRows)
                {
                    //Read all entries
                    while (dr.Read())
                    {
                        rList.Add(FillDate(dr));
                    }
                }

                dr.Close();
            }

            return rList;
        }

        /// <summary>
        /// データ行から献立日付を返す
        /// </summary>
        /// <param name="r_dtrRecord">対象のデータ行</param>
        /// <returns></returns>
        private DateTime FillDate(NpgsqlDataReader r_dtrRecord)
        {
            // DateTime.Today is passed as the fallback value when MenuDate cannot be read.
            return DBService.GetDateTime("MenuDate", DateTime.Today, r_dtrRecord);
        }

        #region Dispose処理

        /// <summary>
        /// Owned by this instance and released in Dispose(true).
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>Constructor
        /// </summary>
        public OrderTotalCostForOldMealMenuDataDL()
        {
        }

        /// <summary>Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is not needed, so it is removed from the
            // finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Makes further Dispose calls skip the release step after the first one.
        /// </summary>
        private bool disposed = false;

        /// <summary>Dispose
        /// </summary>
        private void Dispose(bool disposing)
        {
            //
            if (!this.disposed)
            {
                // The component is released only on the explicit Dispose path. When called from
                // the finalizer, disposing is false and managed objects are left alone.
                if (disposing)
                {
                    //マネージリソースの解放はここにかく
                    component.Dispose();
                }
                //アンマネージリソースの解放はここにかく
            }
            disposed = true;
        }

        /// <summary>destractor
        /// </summary>
        ~OrderTotalCostForOldMealMenuDataDL()
        {
            // Passing false keeps the finalizer path away from the managed component.
            Dispose(false);
        }
        #endregion
    }
}
