/*
 * Loads every MajorDivision row ordered by Ranking and maps each to a MajorDivision through
 * FillDataRecord. On an exception GetList logs through LogTblManager and returns the rows mapped
 * so far. A caller therefore gets a possibly shorter or empty list rather than an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using System.Windows.Forms;

namespace NutritionService.DLayer
{
    ///----------------------------------------------------------------------
    /// <className>
    /// MajorDivisionDL
    /// </className>
    /// <summary>
    /// 大分類DL
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    ///----------------------------------------------------------------------
    internal class MajorDivisionDL : IDisposable
    {

        public List<MajorDivision> GetList()
        {
            var pgs = new PosGreService();
            // FillDataRecord reads by column name, so the column order that SELECT * returns does
            // not matter, and columns other than those three are not read.
            var sql = "SELECT * FROM MajorDivision ORDER BY Ranking";
            var list = new List<MajorDivision>();

            try
            {
                using (var cmd = pgs.GetCommand(sql))
                using (var r_dtrRecord = cmd.ExecuteReader())
                {
                    if (r_dtrRecord.HasRows)
                    {
                        while (r_dtrRecord.Read())
                        {
                            list.Add(FillDataRecord(r_dtrRecord));
                        }
                    }

                    r_dtrRecord.Close();
                }

                // ORDER BY Ranking sets the list order; rows with equal Ranking come in whatever
                // order the database returns.
                return list;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message);
                return list;
            }
        }

        private MajorDivision FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            var o_objData = new MajorDivision();
            // Each field is read by column name, with 0 or an empty string given as the default.
            o_objData.MajorDivisionID = DBService.GetInt("MajorDivisionID", 0, r_dtrRecord);
            o_objData.MajorDivisionName = DBService.GetString("MajorDivisionName", "", r_dtrRecord);
            o_objData.Ranking = DBService.GetInt("Ranking", 0, r_dtrRecord);
            return o_objData;
        }
        #region インスタンス
        /// <summary>
        /// コンポーネント デザイナ変数です。
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Initializes a new instance of the <see cref="MajorDivisionDL"/> class.
        /// </summary>
        public MajorDivisionDL()
        {
        }
        #endregion

        #region リソース解放
        /// <summary>
        /// 重複する呼び出しを検出するには
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases component, then SuppressFinalize keeps the finalizer from
            // running for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>アンマネージ リソースを解放するアンマネージ メソッド。</para>
        /// <para>必要に応じて、マネージ リソースを解放できます。</para>
        /// </summary>
        /// <param name="disposing">显式回收标志</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes a second call a no-op; component is disposed only on the
            // explicit path, never from the finalizer, which passes false.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~MajorDivisionDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
