/*
 * Reads the stock-managed foods of one group from PostgreSQL and turns each row into a
 * FoodStockList for the appropriate-stock report. GetList builds the SQL text and runs it through
 * a PosGreService command. It passes every row to FillDataRecord, which maps columns to properties
 * by name. The class follows the dispose pattern around a single Component, so callers can wrap it
 * in a using block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using NutritionService.Classes;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    public class FoodStockListDataDL : IDisposable
    {
        private bool disposed = false;

        public List<FoodStockList> GetList(string pGroupCode)
        {
            NpgsqlDataReader dtrRecord;
            List<FoodStockList> dcList = new List<FoodStockList>();
            PosGreService pgsRecord = new PosGreService();

            // The supplier name comes from OrShireMst and the food name from FoodIngredientChart.
            // Because both joins are inner joins, a stock row with no matching supplier or chart
            // entry is left out of the result.
            string strSQL = "SELECT OrFoodShireInfo.ZaikoKbn, OrFoodShireInfo.HatuTaisyouKbn, OrFoodShireInfo.FoodId, FoodIngredientChart.FoodName, OrFoodShireInfo.Zaiko, OrFoodShireInfo.TekiZaiko, OrFoodShireInfo.Kikaku, OrFoodShireInfo.ShireTani, OrFoodShireInfo.Tanka, OrFoodShireInfo.ShireFoodName, OrShireMst.ShireName";
            strSQL += " FROM (OrShireMst INNER JOIN OrFoodShireInfo ON OrShireMst.ShireId = OrFoodShireInfo.ShireId AND OrShireMst.GroupCode = OrFoodShireInfo.GroupCode) INNER JOIN FoodIngredientChart ON OrFoodShireInfo.FoodId = FoodIngredientChart.FoodNumber";
            // The group-code condition is applied to both supplier tables. Only rows whose
            // ZaikoKbn is true are kept, so 在庫食品 is true in every returned item.
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OrShireMst", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrFoodShireInfo", pGroupCode) + " AND (((OrFoodShireInfo.ZaikoKbn)=True))";
            strSQL += " ORDER BY OrFoodShireInfo.FoodId";

            using (NpgsqlCommand dcmRecord = pgsRecord.GetCommand(strSQL))
            {
                using (dtrRecord = dcmRecord.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        // On an empty result Read returns false at once, so no rows gives an empty
                        // list, never null.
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
        /// 発注適正在庫管理表のデータを返す
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodStockList FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by the aliases in the GetList SELECT, so renaming a selected column
            // needs the matching name here. Tanka is read as int, while Zaiko, TekiZaiko and
            // Kikaku are read as double.
            FoodStockList clsFoodStockList = new FoodStockList()
            {
                //在庫食品
                在庫食品 = DBService.GetBool("ZaikoKbn", false, r_dtrRecord)

                //発注対象食品
                ,発注対象 = DBService.GetBool("HatuTaisyouKbn",false, r_dtrRecord)

                //食品番号
                ,食品番号 = DBService.GetString("FoodId", "", r_dtrRecord)

                //食品名
                ,食品名 = DBService.GetString("FoodName", "", r_dtrRecord)

                //在庫量
                ,在庫量 = DBService.GetDouble("Zaiko", 0, r_dtrRecord)

                //適正在庫量
                ,適正在庫量 = DBService.GetDouble("TekiZaiko", 0, r_dtrRecord)

                //仕入規格
                ,仕入食品規格g = DBService.GetDouble("Kikaku", 0, r_dtrRecord)

                //仕入単位
                ,仕入単位 = DBService.GetString("ShireTani", "", r_dtrRecord)

                //単価
                ,単価 = DBService.GetInt("Tanka", 0, r_dtrRecord)

                //仕入食品名
                ,仕入食品名 = DBService.GetString("ShireFoodName", "", r_dtrRecord)

                //仕入先名
                ,ShireName = DBService.GetString("ShireName", "", r_dtrRecord) 
            };

            return clsFoodStockList;
        }

        /// <summary>
        /// This component is the only resource the dispose pattern below releases.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public FoodStockListDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from running Dispose(false) after
            // cleanup has already happened.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The component is released only on an
        /// explicit Dispose, not from the finalizer, which passes false.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~FoodStockListDataDL()
        {
            Dispose(false);
        }
    }
}
