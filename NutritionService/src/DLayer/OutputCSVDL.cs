/*
 * Reads and updates rows of OutputCSVMaster, which are keyed by MenuKind and MasterID. GetList
 * loads every row of one MenuKind in MasterID order, turning each row into an object with
 * FillDataOutputCSVMasterRecord. Save writes back only the OutputFlag of one row, using the UPDATE
 * text that GetUpdateQuery builds from the same key pair.
 */
using System;
using System.Collections.Generic;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Enums;
using NutritionService.BObject;
using NutritionService.Forms;
using Npgsql;
using System.Reflection;

namespace NutritionService.DLayer
{
    internal class OutputCSVDL : IDisposable
    {
        private bool disposed;

        #region < 更新処理 >

        /// <summary>
        /// CSV対象マスター情報の保存を行う
        /// </summary>
        /// <param name="r_ctrOutputCSVMaster">BObject.OutputCSVMaster</param>
        /// <returns>BObject.OutputCSVMaster</returns>
        public OutputCSVMaster Save(OutputCSVMaster r_ctrOutputCSVMaster)
        {
            PosGreService service = new PosGreService();

            try
            {
                // Only OutputFlag and the audit columns from GetSqlUpdateAdd change; InitialFlag
                // keeps its stored value. The row count is not checked, so a key that matches no
                // row still returns the object. On error it is logged and null is returned, with
                // no dialog.
                using (NpgsqlCommand cmd = service.GetCommand(this.GetUpdateQuery(r_ctrOutputCSVMaster)))
                {
                    cmd.ExecuteNonQuery();
                }
                //出力フラグのみでは監視できないのでAddLogは書かない
                return r_ctrOutputCSVMaster;
            }
            catch (Exception ex)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, (this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name), ex.Message);
                return null;
            }
        }

        #endregion

        #region < 抽出処理 >

        /// <summary>
        /// Specified List of the CSVOutput Master information to be extracted
        /// 
        /// </summary>
        /// <param name="r_intMenuKind">メニュー区分</param>
        /// <returns>List of BObject.OutputCSVMaster</returns>
        public List<OutputCSVMaster> GetList(int r_intMenuKind)
        {
            // Stays null when no rows match or the query fails, so callers must test for null
            // rather than for an empty list.
            List<OutputCSVMaster> ctrResult = null;
            PosGreService service = new PosGreService();

            string sqlText = "";
            sqlText += "SELECT *";
            sqlText += " FROM OutputCSVMaster";
            sqlText += " WHERE MenuKind = " + r_intMenuKind.ToString();
            sqlText += " ORDER BY MasterID";

            // Errors are swallowed with no log or dialog. If reading fails partway, the rows added
            // so far are still returned.
            try
            {
                using (NpgsqlCommand cmd = service.GetCommand(sqlText))
                {
                    using (NpgsqlDataReader rs = cmd.ExecuteReader())
                    {
                        if (rs.HasRows)
                        {
                            ctrResult = new List<OutputCSVMaster>();
                            while (rs.Read())
                            {
                                ctrResult.Add(this.FillDataOutputCSVMasterRecord(rs));
                            }
                        }
                        rs.Close();
                    }
                }
            }
            catch
            {
            }
            return ctrResult;
        }

        #endregion

        #region < Queryの作成 >

        private string GetUpdateQuery(OutputCSVMaster r_ctrOutputCSVMaster)
        {
            string sqlText = "";
            sqlText += "UPDATE OutputCSVMaster SET";
            // GetSqlUpdateAdd appends further SET items, so it has to come after OutputFlag and
            // before the WHERE clause.
            sqlText += " OutputFlag = " + r_ctrOutputCSVMaster.OutputFlag.ToString();
            sqlText += DBService.GetSqlUpdateAdd();
            sqlText += " WHERE MenuKind = " + r_ctrOutputCSVMaster.MenuKind.ToString();
            sqlText += " AND   MasterID = " + r_ctrOutputCSVMaster.MasterID.ToString();

            return sqlText;
        }

        #endregion

        #region < データの格納 >

        /// <summary>
        /// OutputCSVMasterRecordデータ情報の格納
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        private OutputCSVMaster FillDataOutputCSVMasterRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Reads only the reader's current row, so the caller must already have called Read.
            return new OutputCSVMaster
            {
                MenuKind = DBService.GetInt("MenuKind", 0, r_dtrRecord),
                MasterID = DBService.GetInt("MasterID", 0, r_dtrRecord),
                OutputFlag = DBService.GetBool("OutputFlag", false, r_dtrRecord),
                InitialFlag = DBService.GetBool("InitialFlag", false, r_dtrRecord),
            };
        }
        #endregion

        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public OutputCSVDL()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is false only when called from the finalizer, and in that case component is
        /// left alone.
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

        ~OutputCSVDL()
        {
            Dispose(false);
        }
    }
}
