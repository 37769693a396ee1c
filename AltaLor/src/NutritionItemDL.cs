/*
 * Reads and updates the NutritionItem table, which holds per-item settings such as type, code,
 * unit, decimal digits, grid row and column, style, display order and two flags.
 * GetNutritionItemList loads every row sorted by ItemType and then DispOrder. Update writes all
 * those settings back to the row with a matching ItemId. Both methods get a command from a new
 * MdbService on each call, show failures in a dialog and log them with Kbn 990. Only Update
 * rethrows. The disposal members release just the component field.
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
    /// 【DB依存】栄養成分テーブルクラス
    /// </summary>
    public class NutritionItemDL : IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// リソースの解放
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// True once Dispose(bool) has run; prevents the cleanup from repeating.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~NutritionItemDL()
        {
            // Called by the garbage collector when Dispose was never called; passes false so
            // managed members are skipped.
            this.Dispose(false);
        }

        /// <summary>
        /// オブジェクトの破棄処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the garbage collector the finalizer has nothing left to do.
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
                    // Safe only on the explicit path, where the component is known to still be
                    // alive.
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        #endregion


        /// <summary>
        /// Overwrites every column except ItemId for the row with that id, including ItemCode, and
        /// returns the number of rows affected. A result of 0 means no row had that ItemId.
        /// </summary>
        public int Update(NutritionItem nutritionItemData)
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;

            int Li_Count = 0;

            #region SQL
            string Ls_Sql = "";
            Ls_Sql += "UPDATE NutritionItem";
            Ls_Sql += "   SET ItemType         = @ItemType";
            Ls_Sql += "     , ItemCode         = @ItemCode";
            Ls_Sql += "     , ItemName         = @ItemName";
            Ls_Sql += "     , DispName         = @DispName";
            Ls_Sql += "     , Unit             = @Unit";
            Ls_Sql += "     , DecimalDigit     = @DecimalDigit";
            Ls_Sql += "     , DispRow          = @DispRow";
            Ls_Sql += "     , DispCol          = @DispCol";
            Ls_Sql += "     , DispStyle        = @DispStyle";
            Ls_Sql += "     , DispOrderDefault = @DispOrderDefault";
            Ls_Sql += "     , DispOrder        = @DispOrder";
            Ls_Sql += "     , IsEditable       = @IsEditable";
            Ls_Sql += "     , IsShowLabel      = @IsShowLabel";
            Ls_Sql += " WHERE ItemId           = @ItemId";
            #endregion

            try
            {
                // OleDb ignores the @ names and binds by position, so the fourteen AddWithValue
                // calls must stay in the same order as the placeholders: the thirteen SET columns
                // in sequence, then ItemId last. Adding a column means adding its placeholder and
                // its parameter at matching positions.
                using (Dw_Cmd = C_MD.GetCommand(Ls_Sql))
                {
                    Dw_Cmd.Parameters.AddWithValue("@ItemType", nutritionItemData.ItemType);
                    Dw_Cmd.Parameters.AddWithValue("@ItemCode", nutritionItemData.ItemCode);
                    Dw_Cmd.Parameters.AddWithValue("@ItemName", nutritionItemData.ItemName);
                    Dw_Cmd.Parameters.AddWithValue("@DispName", nutritionItemData.DispName);
                    Dw_Cmd.Parameters.AddWithValue("@Unit", nutritionItemData.Unit);
                    Dw_Cmd.Parameters.AddWithValue("@DecimalDigit", nutritionItemData.DecimalDigit);
                    Dw_Cmd.Parameters.AddWithValue("@DispRow", nutritionItemData.DispRow);
                    Dw_Cmd.Parameters.AddWithValue("@DispCol", nutritionItemData.DispCol);
                    Dw_Cmd.Parameters.AddWithValue("@DispStyle", nutritionItemData.DispStyle);
                    Dw_Cmd.Parameters.AddWithValue("@DispOrderDefault", nutritionItemData.DispOrderDefault);
                    Dw_Cmd.Parameters.AddWithValue("@DispOrder", nutritionItemData.DispOrder);
                    Dw_Cmd.Parameters.AddWithValue("@IsEditable", nutritionItemData.IsEditable);
                    Dw_Cmd.Parameters.AddWithValue("@IsShowLabel", nutritionItemData.IsShowLabel);
                    Dw_Cmd.Parameters.AddWithValue("@ItemId", nutritionItemData.ItemId);

                    // ExecuteNonQuery returns the row count that becomes this method's result.
                    Li_Count = Dw_Cmd.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);

                // Rethrowing after the dialog and log means the caller must handle the exception
                // as well, and the user sees the error once here and possibly again wherever it is
                // caught.
                throw;
            }

            return Li_Count;
        }


        /// <summary>
        /// Returns all rows grouped by ItemType and, within each type, in DispOrder order. For
        /// example, rows (type 2, order 1), (type 1, order 2) and (type 1, order 1) come back as
        /// (1,1), (1,2), (2,1).
        /// </summary>
        public List<NutritionItem> GetNutritionItemList()
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;
            OleDbDataReader Dw_Dr;

            #region SQL
            string Ls_Sql = "";
            Ls_Sql += "SELECT ItemId";
            Ls_Sql += "     , ItemType";
            Ls_Sql += "     , ItemCode";
            Ls_Sql += "     , ItemName";
            Ls_Sql += "     , DispName";
            Ls_Sql += "     , Unit";
            Ls_Sql += "     , DecimalDigit";
            Ls_Sql += "     , DispRow";
            Ls_Sql += "     , DispCol";
            Ls_Sql += "     , DispStyle";
            // DispOrder and DispOrderDefault are selected in the opposite order to Update's SET
            // list. Each field is fetched by its column name below, so this order does not affect
            // the mapping.
            Ls_Sql += "     , DispOrder";
            Ls_Sql += "     , DispOrderDefault";
            Ls_Sql += "     , IsEditable";
            Ls_Sql += "     , IsShowLabel";
            Ls_Sql += "  FROM NutritionItem";
            Ls_Sql += " ORDER BY";
            Ls_Sql += "       ItemType";
            Ls_Sql += "     , DispOrder";
            #endregion

            List<NutritionItem> lst = new List<NutritionItem>();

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
                                NutritionItem ni = new NutritionItem();
                                // Numbers default to 0, text to an empty string and the two flags
                                // to false through the DBService helpers.
                                ni.ItemId = DBService.GetInt("ItemId", 0, Dw_Dr);
                                ni.ItemType = DBService.GetInt("ItemType", 0, Dw_Dr);
                                ni.ItemCode = DBService.GetString("ItemCode", "", Dw_Dr);
                                ni.ItemName = DBService.GetString("ItemName", "", Dw_Dr);
                                ni.DispName = DBService.GetString("DispName", "", Dw_Dr);
                                ni.Unit = DBService.GetString("Unit", "", Dw_Dr);
                                ni.DecimalDigit = DBService.GetInt("DecimalDigit", 0, Dw_Dr);
                                ni.DispRow = DBService.GetInt("DispRow", 0, Dw_Dr);
                                ni.DispCol = DBService.GetInt("DispCol", 0, Dw_Dr);
                                ni.DispStyle = DBService.GetInt("DispStyle", 0, Dw_Dr);
                                ni.DispOrder = DBService.GetInt("DispOrder", 0, Dw_Dr);
                                ni.DispOrderDefault = DBService.GetInt("DispOrderDefault", 0, Dw_Dr);
                                ni.IsEditable = DBService.GetBool("IsEditable", false, Dw_Dr);
                                ni.IsShowLabel = DBService.GetBool("IsShowLabel", false, Dw_Dr);
                                lst.Add(ni);
                            }
                        }
                        Dw_Dr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error is not rethrown. The caller receives the rows read before the failure,
                // possibly none, and cannot tell this from an empty table.
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);
            }

            return lst;
        }
    }
}
