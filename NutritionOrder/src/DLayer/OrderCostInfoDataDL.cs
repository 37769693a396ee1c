/*
 * Runs a complete SQL string supplied by the caller and maps each result row into an
 * OrderCostInfoData, reading columns by name. The names mix English and Japanese aliases (for
 * example Tanka, 仕入先食品名, 在庫 and 選択), so the caller's SELECT must produce exactly these column
 * names. Disposal only releases an internal Component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 原価管理情報の取得
    /// </summary>
    internal class OrderCostInfoDataDL : IDisposable
    {
        /// <summary>
        /// 原価管理のListを取得
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public List<OrderCostInfoData> GetList(string strSql)
        {
            // Executes strSql unchanged and has no try/catch, so a database error reaches the
            // caller. An empty result gives an empty list.
            PosGreService _posGre = new PosGreService();

            string _strSql = strSql;
            List<OrderCostInfoData> _List = new List<OrderCostInfoData>();

            using (NpgsqlCommand _command = _posGre.GetCommand(_strSql))
            using (NpgsqlDataReader _dReader = _command.ExecuteReader())
            {
                if (_dReader.HasRows)       //データがあった場合の処理
                {
                    while (_dReader.Read())
                    {
                        OrderCostInfoData costInfo = new OrderCostInfoData();

                        // The second argument of each DBService getter is the fallback value: ""
                        // for text, 0 for numbers and false for 選択.
                        costInfo.食品番号 = DBService.GetString("FoodId", "", _dReader);
                        costInfo.食品名 = DBService.GetString("IngredientName", "", _dReader);
                        costInfo.ShireId = DBService.GetInt("ShireId", 0, _dReader);
                        costInfo.ShireName = DBService.GetString("ShireName", "", _dReader);
                        costInfo.仕入先食品名 = DBService.GetString("仕入先食品名", "", _dReader);
                        // 単価 is read as a double here, from the same Tanka column name.
                        costInfo.単価 = DBService.GetDouble("Tanka", 0, _dReader);
                        costInfo.仕入単位 = DBService.GetString("ShireTani", "", _dReader);
                        costInfo.食品規格 = DBService.GetDouble("Kikaku", 0, _dReader);
                        costInfo.メーカー名 = DBService.GetString("MeakerName", "", _dReader);
                        costInfo.発注CHK = DBService.GetString("発注CHK", "", _dReader);
                        costInfo.食品CHK = DBService.GetString("食品CHK", "", _dReader);
                        costInfo.適正在庫量 = DBService.GetDouble("TekiZaiko", 0, _dReader);
                        costInfo.在庫 = DBService.GetDouble("在庫", 0, _dReader);
                        costInfo.選択 = DBService.GetBool("選択", false, _dReader);

                        _List.Add(costInfo);
                    }
                }

                _dReader.Close();

                return _List;
            }
        }

        #region <--Dispose-->
        /// <summary>
        /// No database objects are held by the instance; each GetList call creates its own
        /// PosGreService.
        /// </summary>
        private bool disposed;
        private Component component = new Component();

        public OrderCostInfoDataDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~OrderCostInfoDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
