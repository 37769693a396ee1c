/*
 * Saves one menu food row into OrMenuFoodInfo for a group, inserting it under a new ID or updating
 * the row that already has its ID. Save first counts rows with the object's ID to pick the path.
 * It then derives average, lowest, highest and current cost from the food's cost list and writes
 * them back onto the passed object before building the SQL. The food number and name go in as
 * command parameters. On success Save returns the row's ID; otherwise it calls
 * DBService.RollbackTrans and returns -1. Disposal only releases an internal Component.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionOrder.BObject;
using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 献立食品データアクセスクラス
    /// </summary>
    public class MenuFoodDataDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// データの登録
        /// </summary>
        public int Save(string pGroupCode, int MenuKbn, MenuFoodData menuFoodData)
        {
            PosGreService pPosGreService = new PosGreService();
            int iResNum = 0;
            // These are sentinels: dHato keeps -99999999 unless an entry has HatutyuKbn set, and
            // min and max start at opposite extremes so the first cost replaces both. If several
            // entries are flagged, the last one wins.
            double dHato = -99999999;
            double dMin = 99999999;
            double dMax = -99999999;
            double dSumGenka = 0;
            bool Ins = false;
            int iChoicesNo = 0;
            StringBuilder sbSql = new StringBuilder();
            // A count of zero sends Save down the insert path; any other count means update.
            String sql = "SELECT COUNT(*) FROM OrMenuFoodInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuFoodId = " + menuFoodData.献立食品ID;

            using (NpgsqlCommand cmdSelect = pPosGreService.GetCommand(sql))
            {
                // iChoicesNo is reused three times: first for this count, then for the
                // affected-row count, then for the returned ID.
                iChoicesNo = NMService.ConvertToInt(cmdSelect.ExecuteScalar().ToString());
            }

            //原価取得
            List<FoodGenkaData> foodGenkaList = new List<FoodGenkaData>();
            foodGenkaList = NutritionOrder.BLogic.FoodStockDataManager.GetGenka(pGroupCode, menuFoodData.食品番号);
            int i = 0;
            foreach (FoodGenkaData foodGenkaData in foodGenkaList)
            {
                if (foodGenkaData.HatutyuKbn == true)
                {
                    dHato = foodGenkaData.Genka;
                }
                dSumGenka = dSumGenka + foodGenkaData.Genka;
                if (dMin > foodGenkaData.Genka)
                    dMin = foodGenkaData.Genka;
                if (dMax < foodGenkaData.Genka)
                    dMax = foodGenkaData.Genka;
                i++;
            }

            // Example: costs 100, 120 and 140 with 120 flagged give average 120, low 100, high 140
            // and current 120; with none flagged, current takes the average. For an empty list the
            // four cost fields keep whatever the caller set.
            if (i > 0)
            {
                menuFoodData.原価平均 = dSumGenka / i;
                menuFoodData.原価安い = dMin;
                menuFoodData.原価高い = dMax;
                if (dHato == -99999999)
                    menuFoodData.原価既存 = menuFoodData.原価平均;
                else
                    menuFoodData.原価既存 = dHato;
            }

            if (iChoicesNo == 0) // 新規登録
            {
                // The new ID comes from ContlorManager.GetContolor for this table and column, and
                // it is the value returned when the insert succeeds.
                iResNum = NutritionService.BLogic.ContlorManager.GetContolor(pGroupCode, "OrMenuFoodInfo", "MenuFoodId");

                // The insert is positional: text from GetSqlGroupCode comes first and
                // GetSqlInsertAdd is appended last, so the values between them must stay in the
                // table's column order.
                sbSql.Append("INSERT INTO OrMenuFoodInfo VALUES(" + DBService.GetSqlGroupCode());
                sbSql.Append(iResNum + ",");
                sbSql.Append(MenuKbn + ",");
                sbSql.Append(menuFoodData.一品献立ID + ",");
                sbSql.Append("@FoodId,");
                sbSql.Append("@FoodName,");
                sbSql.Append(menuFoodData.番号 + ",");
                sbSql.Append(menuFoodData.使用量 + ",");
                sbSql.Append(menuFoodData.有使用量 + ",");
                sbSql.Append(menuFoodData.無使用量 + ",");
                sbSql.Append(menuFoodData.原価既存 + ",");
                sbSql.Append(menuFoodData.原価平均 + ",");
                sbSql.Append(menuFoodData.原価安い + ",");
                sbSql.Append(menuFoodData.原価高い);
                sbSql.Append(DBService.GetSqlInsertAdd() + ")");
                Ins = true;
            }
            else // 更新
            {
                iResNum = menuFoodData.献立食品ID;

                sbSql.Append("UPDATE OrMenuFoodInfo SET ItemMenuId = '" + menuFoodData.一品献立ID + "',");
                sbSql.Append("MenuKbn = " + MenuKbn + ",");
                sbSql.Append("FoodId = @FoodId,");
                sbSql.Append("FoodName = @FoodName,");
                sbSql.Append("SortId = " + menuFoodData.番号 + ",");
                sbSql.Append("Usa = " + menuFoodData.使用量 + ",");
                sbSql.Append("ScrappageYesUsage = " + menuFoodData.有使用量 + ",");
                sbSql.Append("ScrappageNoUsage = " + menuFoodData.無使用量 + ",");
                sbSql.Append("GenkaChk = " + menuFoodData.原価既存 + ",");
                sbSql.Append("GenkaAverage = " + menuFoodData.原価平均 + ",");
                sbSql.Append("GenkaLow = " + menuFoodData.原価安い + ",");
                sbSql.Append("GenkaHigh = " + menuFoodData.原価高い + "");
                sbSql.Append(DBService.GetSqlUpdateAdd() + "");
                // The row is matched by its existing ID and group, so MenuFoodId itself never
                // changes on update.
                sbSql.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND MenuFoodId = " + menuFoodData.献立食品ID);
            }

            using (NpgsqlCommand cmdUpdate = pPosGreService.GetCommand(sbSql.ToString()))
            {
                // The ?? supplies an empty string whenever the conversion yields null.
                cmdUpdate.Parameters.AddWithValue("@FoodId", Convert.ToString(menuFoodData.食品番号) ?? "");
                cmdUpdate.Parameters.AddWithValue("@FoodName", Convert.ToString(menuFoodData.食品名) ?? "");
                iChoicesNo = cmdUpdate.ExecuteNonQuery();
            }

            // Exactly one affected row counts as success; the insert path returns the new ID, and
            // the update path returns the object's existing ID.
            if (iChoicesNo == 1)
            {
                if (Ins == true)
                {
                    iChoicesNo = iResNum;
                }
                else
                {
                    iChoicesNo = menuFoodData.献立食品ID;
                }

                return iChoicesNo;
            }
            else
            {
                // Save never calls BeginTrans itself, so this rollback acts on whatever
                // transaction DBService currently holds.
                DBService.RollbackTrans();
                return -1;
            }
        }

        #region IDisposable メンバ及びデストラクタ

        System.ComponentModel.Component component = new System.ComponentModel.Component();

        public MenuFoodDataDL()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed becomes true on both paths, but the component is released only when called from
        /// Dispose, not from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }
        ~MenuFoodDataDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
