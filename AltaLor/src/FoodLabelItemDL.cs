/*
 * Reads and updates rows of the FoodLabelItem table for the rest of the application. Each method
 * builds its SQL, gets a command from a fresh MdbService, and maps between table columns and
 * FoodLabelItem objects. GetFoodLabelItemList returns every row in DispOrder order. Update writes
 * one row back, matched by ItemCode. Both show an error dialog and write a log entry on failure,
 * but only Update rethrows. The IDisposable members release nothing beyond the component field.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    /// <summary>
    /// 【DB依存】食品表示項目テーブルクラス
    /// </summary>
    public class FoodLabelItemDL : IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// リソースの解放
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Set by the first Dispose(bool) call, so any later call, including the one from the
        /// finalizer, does nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodLabelItemDL()
        {
            // Runs on the finalizer thread with false, so the component field, which may already
            // have been finalized, is left alone.
            this.Dispose(false);
        }

        /// <summary>
        /// オブジェクトの破棄処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Explicit disposal has already done the cleanup, so the finalizer is not needed and
            // is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">Disposeの呼出の有無</param>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Managed objects are disposed only on the explicit Dispose path; the
                    // finalizer path just sets the flag.
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        #endregion


        /// <summary>
        /// Writes the editable columns of the one row identified by ItemCode and returns the
        /// affected row count, which is 0 when no row has that code. ItemCode itself is never
        /// changed here.
        /// </summary>
        public int Update(FoodLabelItem foodLabelItemData)
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;

            int Li_Count = 0;

            #region SQL
            string Ls_Sql = "";
            Ls_Sql += "UPDATE FoodLabelItem";
            Ls_Sql += "   SET ItemName         = @ItemName";
            Ls_Sql += "     , DispName         = @DispName";
            Ls_Sql += "     , DispOrder        = @DispOrder";
            Ls_Sql += "     , DispOrderDefault = @DispOrderDefault";
            Ls_Sql += "     , LabelShow        = @LabelShow";
            Ls_Sql += " WHERE ItemCode         = @ItemCode";
            #endregion

            try
            {
                // OleDb binds parameters by position, not by name, so the AddWithValue calls below
                // must follow the order in which the placeholders appear in the SQL: the five SET
                // columns first, then ItemCode last.
                using (Dw_Cmd = C_MD.GetCommand(Ls_Sql))
                {
                    Dw_Cmd.Parameters.AddWithValue("@ItemName", foodLabelItemData.ItemName);
                    Dw_Cmd.Parameters.AddWithValue("@DispName", foodLabelItemData.DispName);
                    Dw_Cmd.Parameters.AddWithValue("@DispOrder", foodLabelItemData.DispOrder);
                    Dw_Cmd.Parameters.AddWithValue("@DispOrderDefault", foodLabelItemData.DispOrderDefault);
                    Dw_Cmd.Parameters.AddWithValue("@LabelShow", foodLabelItemData.LabelShow);
                    Dw_Cmd.Parameters.AddWithValue("@ItemCode", foodLabelItemData.ItemCode);

                    Li_Count = Dw_Cmd.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                // The log entry is written after the user has dismissed the dialog.
                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);

                // After the dialog and the log entry the exception is rethrown, so callers still
                // see the failure and Li_Count is not returned.
                throw;
            }

            return Li_Count;
        }


        /// <summary>
        /// Returns every FoodLabelItem row as an object, ordered by DispOrder. On an error it
        /// returns the rows read before the failure, so an empty list can mean either an empty
        /// table or a failed query.
        /// </summary>
        public List<FoodLabelItem> GetFoodLabelItemList()
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;
            OleDbDataReader Dw_Dr;

            #region SQL
            string Ls_Sql = "";
            Ls_Sql += "SELECT FoodLabelItem.ItemCode";
            Ls_Sql += "     , FoodLabelItem.ItemName";
            Ls_Sql += "     , FoodLabelItem.DispName";
            Ls_Sql += "     , FoodLabelItem.DispOrderDefault";
            Ls_Sql += "     , FoodLabelItem.DispOrder";
            Ls_Sql += "     , FoodLabelItem.LabelShow";
            Ls_Sql += "  FROM FoodLabelItem";
            Ls_Sql += " ORDER BY";
            Ls_Sql += "       FoodLabelItem.DispOrder";
            #endregion

            List<FoodLabelItem> lst = new List<FoodLabelItem>();

            try
            {
                using (Dw_Cmd = C_MD.GetCommand(Ls_Sql))
                {
                    using (Dw_Dr = Dw_Cmd.ExecuteReader())
                    {
                        if (Dw_Dr.HasRows)
                        {
                            while (Dw_Dr.Read())
                            {
                                FoodLabelItem fli = new FoodLabelItem();
                                // Each column is read through DBService by its name with a default
                                // of matching type: an empty string, 0 or false.
                                fli.ItemCode = DBService.GetString("ItemCode", "", Dw_Dr);
                                fli.ItemName = DBService.GetString("ItemName", "", Dw_Dr);
                                fli.DispName = DBService.GetString("DispName", "", Dw_Dr);
                                fli.DispOrderDefault = DBService.GetInt("DispOrderDefault", 0, Dw_Dr);
                                fli.DispOrder = DBService.GetInt("DispOrder", 0, Dw_Dr);
                                fli.LabelShow = DBService.GetBool("LabelShow", false, Dw_Dr);
                                lst.Add(fli);
                            }
                        }
                        Dw_Dr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error is not rethrown, so execution continues to the return below with the
                // partly filled list.
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);
            }

            return lst;
        }
    }
}
