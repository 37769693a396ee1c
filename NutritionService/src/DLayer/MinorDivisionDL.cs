/*
 * Reads the MinorDivision rows that belong to one major division, in Ranking order, and maps each
 * row to a MinorDivision object. GetList opens a command through PosGreService and passes the
 * reader through FillDataRecord row by row. On any exception it logs the error through
 * LogTblManager and returns the rows collected up to that point. The class holds a Component that
 * the Dispose pattern releases.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;
using Npgsql;

namespace NutritionService.DLayer
{
    public class MinorDivisionDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// 一覧を取得します
        /// </summary>
        /// <returns>一覧情報</returns>
        public  List<MinorDivision> GetList(int majorDivisionId)
        {
            NpgsqlCommand r_cmdCommand;
            NpgsqlDataReader r_dtrRecord;
            PosGreService objPos = new PosGreService();       //インスタンス

            // The ID is an int concatenated into the SQL text, so no quoting is involved. An ID
            // with no matching rows yields an empty list, not null.
            string strSql = "SELECT * FROM MinorDivision WHERE MajorDivisionID = " + majorDivisionId + " ORDER BY Ranking";
            List<MinorDivision> lst = new List<MinorDivision>();

            try
            {
                using (r_cmdCommand = objPos.GetCommand(strSql))
                {
                    using (r_dtrRecord = r_cmdCommand.ExecuteReader())
                    {
                        if (r_dtrRecord.HasRows)
                        {
                            while (r_dtrRecord.Read())
                            {
                                // Rows are added in the order the query returns them, so the list
                                // keeps the Ranking order set by the ORDER BY.
                                lst.Add(FillDataRecord(r_dtrRecord));
                            }
                        }
                        r_dtrRecord.Close();
                    }
                }
                return lst;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The caller receives the partial or empty list
                // built so far, which looks the same as a real result with fewer rows.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return lst;
            }
        }


        /// <summary>
        /// DBから取得した情報をオブジェクトにセットします
        /// </summary>
        /// <param name="r_dtrRecord">取得情報</param>
        /// <returns>小区分情報</returns>
        private MinorDivision FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Only the two IDs and the name are copied. Ranking drives the ORDER BY but is not
            // kept on the object.
            return new MinorDivision()
            {
                MinorDivisionID = DBService.GetInt("MinorDivisionID", 0, r_dtrRecord),
                MajorDivisionID = DBService.GetInt("MajorDivisionID", 0, r_dtrRecord),
                MinorDivisionName = DBService.GetString("MinorDivisionName", "", r_dtrRecord),
            };
        }

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        #region コンストラクタ

        public MinorDivisionDL() { }

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {    // デストラクタによって確定化が行われないようにする。
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {    // 一度だけ処理を実行する。
            if (!disposed)
            {
                if (disposing)
                {    // マネージリソースを開放する。
                    this.component.Dispose();
                }
                disposed = true;
            }
        }
        ~MinorDivisionDL()
        {    // ファイナライザによって確定化が行われる場合、アンマネージリソースだけを開放する。
            Dispose(false);
        }
        #endregion //IDisposable メンバ

    }
}
