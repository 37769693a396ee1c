/*
 * Reads every row of the PrLoadAverageMaster table through a PosGreService command. The rows are
 * returned either appended to a DataTable the caller supplies or as a new list of
 * PersonalWeightedAverageData objects. Both read methods send the same unfiltered SELECT and map
 * the same thirteen columns, each through a DBService getter that is passed a default of 0 or
 * false. The read methods share no state, so they can be called in any order. Dispose and the
 * finalizer both go through one private Dispose(bool) that releases the held Component at most
 * once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Npgsql;
using NutritionPersonalInf.DLayer;
using NutritionService.Classes;
using NutritionPersonalInf.BObject;

///--------------------------------------------------------------------
/// <summary>
///     荷重平均マスタ情報取得のデータアクセスレイヤクラス</summary>
///--------------------------------------------------------------------
namespace NutritionPersonalInf.DLayer
{
    /// <summary>荷重平均マスタ情報取得</summary>
    class PersonalWeightedAverageDataDL : IDisposable
    {
        #region プライベート変数

        /// <summary>
        /// Component owned by this instance; it is released only on an explicit Dispose call, never
        /// from the finalizer.
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Set after the first cleanup so that repeated Dispose calls do not dispose the component
        /// again.
        /// </summary>
        private bool disposed = false;
        #endregion

        /// <summary>
        /// 荷重平均マスタ情報取得
        /// </summary>
        /// <param name="rDt"></param>
        /// <returns></returns>
        public bool GetData(ref DataTable rDt)
        {
            //--利用データ宣言
            PosGreService wPosGreService = new PosGreService();
            // There is no WHERE or ORDER BY, so every master row comes back in whatever order the
            // database returns it.
            string wStrSql = "";
            wStrSql = "SELECT ";
            wStrSql += "* ";
            wStrSql += "FROM ";
            wStrSql += "PrLoadAverageMaster ";

            PersonalWeightedAverageData wPersonalWeightedAverageData = new PersonalWeightedAverageData();
            using (NpgsqlCommand cmd = wPosGreService.GetCommand(wStrSql))
            {
                using (NpgsqlDataReader rDr = cmd.ExecuteReader())
                {
                    //--入力データチェック
                    if (rDr.HasRows)
                    {
                        // Each reader row becomes one new DataRow appended to rDt. Rows already in
                        // the table are kept, so calling this twice on the same table duplicates
                        // the master rows.
                        while (rDr.Read())
                        {
                            DataRow rDrIn;
                            //--データ取得
                            rDrIn = rDt.NewRow();
                            // rDt must already define columns with exactly these names, or the
                            // indexer throws; this method does not build the schema.
                            rDrIn["荷重平均マスタID"] = DBService.GetInt("LoadAverageId", (int)0, rDr);
                            rDrIn["分類区分"] = DBService.GetByte("BunKbn", (byte)0, rDr);
                            rDrIn["エネルギー"] = DBService.GetInt("Calorie", (int)0, rDr);
                            // In each DBService getter the first argument is the database column,
                            // the second is the default passed for it (0 here) and the third is
                            // the open reader.
                            rDrIn["たんぱく質"] = DBService.GetDouble("Protein", 0, rDr);
                            rDrIn["脂質"] = DBService.GetDouble("Fat", 0, rDr);
                            rDrIn["炭水化物"] = DBService.GetDouble("CarboHydrate", 0, rDr);
                            rDrIn["カルシウム"] = DBService.GetDouble("Potassium", 0, rDr);
                            rDrIn["鉄"] = DBService.GetDouble("Iron", 0, rDr);
                            rDrIn["レチノール当量"] = DBService.GetDouble("RetinolEquivalance", 0, rDr);
                            rDrIn["ビタミンB1"] = DBService.GetDouble("VitaminB1", 0, rDr);
                            rDrIn["ビタミンB2"] = DBService.GetDouble("VitaminB2", 0, rDr);
                            rDrIn["ビタミンC"] = DBService.GetDouble("VitaminC", 0, rDr);
                            rDrIn["入荷時フラグ"] = DBService.GetBool("NyukaFlg", false, rDr);
                            // 新規行を挿入
                            // 値が格納された行を末尾に追加
                            rDt.Rows.Add(rDrIn);
                        }
                    }
                    // データリーダを閉じます。
                    rDr.Close();
                }
            }

            // Only true is ever returned; with no catch here, any exception from the command or
            // reader propagates to the caller instead.
            return true;
        }

        /// <summary>
        /// 荷重平均マスタ情報取得
        /// </summary>
        /// <returns></returns>
        public List<PersonalWeightedAverageData> GetListData()
        {
            //--利用データ宣言
            PosGreService wPosGreService = new PosGreService();
            // The list starts empty and is returned even when the table has no rows, so callers
            // get an empty list rather than null.
            List<PersonalWeightedAverageData> wList = new List<PersonalWeightedAverageData>();
            string wStrSql = "";
            wStrSql = "SELECT ";
            wStrSql += "* ";
            wStrSql += "FROM ";
            wStrSql += "PrLoadAverageMaster ";

            using (NpgsqlCommand cmd = wPosGreService.GetCommand(wStrSql))
            {
                using (NpgsqlDataReader rDr = cmd.ExecuteReader())
                {
                    //--入力データチェック
                    if (rDr.HasRows)
                    {
                        while (rDr.Read())
                        {
                            // A new object is created per row so that each list entry holds its
                            // own values.
                            PersonalWeightedAverageData wPersonalWeightedAverageData = new PersonalWeightedAverageData();
                            //--データ取得
                            wPersonalWeightedAverageData.荷重平均マスタID = DBService.GetInt("LoadAverageId", (int)0, rDr);
                            wPersonalWeightedAverageData.分類区分 = DBService.GetByte("BunKbn", (byte)0, rDr);
                            wPersonalWeightedAverageData.エネルギー = DBService.GetInt("Calorie", (int)0, rDr);
                            wPersonalWeightedAverageData.たんぱく質 = DBService.GetDouble("Protein", 0, rDr);
                            wPersonalWeightedAverageData.脂質 = DBService.GetDouble("Fat", 0, rDr);
                            wPersonalWeightedAverageData.炭水化物 = DBService.GetDouble("CarboHydrate", 0, rDr);
                            wPersonalWeightedAverageData.カルシウム = DBService.GetDouble("Potassium", 0, rDr);
                            wPersonalWeightedAverageData.鉄 = DBService.GetDouble("Iron", 0, rDr);
                            wPersonalWeightedAverageData.レチノール当量 = DBService.GetDouble("RetinolEquivalance", 0, rDr);
                            wPersonalWeightedAverageData.ビタミンB1 = DBService.GetDouble("VitaminB1", 0, rDr);
                            wPersonalWeightedAverageData.ビタミンB2 = DBService.GetDouble("VitaminB2", 0, rDr);
                            wPersonalWeightedAverageData.ビタミンC = DBService.GetDouble("VitaminC", 0, rDr);
                            wPersonalWeightedAverageData.入荷時フラグ = DBService.GetBool("NyukaFlg", false, rDr);
                            wList.Add(wPersonalWeightedAverageData);
                        }
                    }
                    // データリーダを閉じます。
                    rDr.Close();
                }
            }
            return wList;
        }

        /// <summary>
        /// Runs the managed cleanup, then suppresses finalization because the finalizer would have
        /// nothing left to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A true argument means the call came from Dispose, where the component can still be
        /// disposed. A false argument means it came from the finalizer, where only the flag is set.
        /// </summary>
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

        /// <summary>
        /// Runs only if Dispose was never called. It passes false, so the component is left to its
        /// own finalization.
        /// </summary>
        ~PersonalWeightedAverageDataDL()
        {
            Dispose(false);
        }
    }
}
