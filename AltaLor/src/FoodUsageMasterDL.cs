/*
 * Reads the FoodUsageMaster table into FoodUsageMaster objects, either all rows in DispOrder order
 * or a single row by UsageId. Both read paths cast the stored integer DispType to UsageDispTypes
 * and store a fixed Japanese label for it in DispTypeName. They use identical switch statements
 * that must be changed together. Errors are shown in a dialog and logged with Kbn 990 but not
 * rethrown, so callers always get a list or an object back. Disposal handles only the component
 * field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

using System.Reflection;

namespace AltaLor
{
    /// <summary>
    /// 食品用途テーブルクラス
    /// </summary>
    public class FoodUsageMasterDL : IDisposable
    {
        #region IDisposable メンバ

        /// <summary>
        /// リソースの解放
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Guards Dispose(bool) so its body runs at most once per instance.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodUsageMasterDL()
        {
            // Finalizer path: passes false so the component field is not touched during
            // finalization.
            this.Dispose(false);
        }

        /// <summary>
        /// オブジェクトの破棄処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running again after an explicit Dispose has already done
            // the cleanup.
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
                    // Reached only from the public Dispose, never from the finalizer.
                    this.component.Dispose();
                }
                this.disposed = true;
            }
        }

        #endregion


        /// <summary>
        /// Returns all usages ordered by DispOrder. If a failure occurs part way, the rows read so
        /// far stay in the list and nothing signals the error to the caller.
        /// </summary>
        public List<FoodUsageMaster> GetFoodUsageMasterList()
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;
            OleDbDataReader Dw_Dr;

            string Ls_Sql = "";
            Ls_Sql += "SELECT UsageId";
            Ls_Sql += "     , UsageName";
            Ls_Sql += "     , DispType";
            Ls_Sql += "     , DispOrder";
            Ls_Sql += "  FROM FoodUsageMaster";
            Ls_Sql += " ORDER BY";
            Ls_Sql += "       DispOrder";

            List<FoodUsageMaster> lst = new List<FoodUsageMaster>();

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
                                FoodUsageMaster fum = new FoodUsageMaster();
                                // Integers default to 0 and the name to an empty string through
                                // the DBService helpers.
                                fum.UsageId = DBService.GetInt("UsageId", 0, Dw_Dr);
                                fum.UsageName = DBService.GetString("UsageName", "", Dw_Dr);
                                fum.DispType = DBService.GetInt("DispType", 0, Dw_Dr);
                                fum.DispOrder = DBService.GetInt("DispOrder", 0, Dw_Dr);

                                // DispType is cast to UsageDispTypes without a range check. A
                                // stored value that matches none of the four members falls to
                                // default and leaves DispTypeName unassigned.
                                switch ((UsageDispTypes)fum.DispType)
                                {
                                    case UsageDispTypes.WithUsage:
                                        fum.DispTypeName = "用途名併記";
                                        break;
                                    case UsageDispTypes.ShowUsage:
                                        fum.DispTypeName = "一括名表示";
                                        break;
                                    case UsageDispTypes.ShowFood:
                                        fum.DispTypeName = "物質名表示";
                                        break;
                                    case UsageDispTypes.Hidden:
                                        fum.DispTypeName = "非表示";
                                        break;
                                    default:
                                        break;
                                }
                                lst.Add(fum);
                            }
                        }
                        Dw_Dr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Not rethrown: the method still returns the list, possibly empty.
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);
            }

            return lst;
        }


        /// <summary>
        /// Looks up one usage by id. The result is never null. If no row matches or the query
        /// fails, the freshly constructed FoodUsageMaster is returned with whatever values its
        /// construction gives it.
        /// </summary>
        public FoodUsageMaster GetFoodUsageMasterData(int usageId)
        {
            MdbService C_MD = new MdbService();
            OleDbCommand Dw_Cmd;
            OleDbDataReader Dw_Dr;

            #region SQL
            string Ls_Sql = "";
            Ls_Sql += "SELECT UsageId";
            Ls_Sql += "     , UsageName";
            Ls_Sql += "     , DispType";
            Ls_Sql += "     , DispOrder";
            Ls_Sql += "  FROM FoodUsageMaster";
            // The id is written into the SQL text as an integer literal. For usageId 3 the clause
            // becomes WHERE UsageId =  3.
            Ls_Sql += " WHERE UsageId =  " + usageId.ToString() + "";
            #endregion


            FoodUsageMaster fum = new FoodUsageMaster();

            try
            {
                using (Dw_Cmd = C_MD.GetCommand(Ls_Sql))
                {
                    using (Dw_Dr = Dw_Cmd.ExecuteReader())
                    {
                        if (Dw_Dr.HasRows)
                        {
                            // Only the first row is read. If several rows share the id, the rest
                            // are ignored.
                            if (Dw_Dr.Read())
                            {
                                fum.UsageId = DBService.GetInt("UsageId", 0, Dw_Dr);
                                fum.UsageName = DBService.GetString("UsageName", "", Dw_Dr);
                                fum.DispType = DBService.GetInt("DispType", 0, Dw_Dr);
                                fum.DispOrder = DBService.GetInt("DispOrder", 0, Dw_Dr);

                                // Same mapping as in GetFoodUsageMasterList; keep the two switches
                                // in step when adding or renaming display types.
                                switch ((UsageDispTypes)fum.DispType)
                                {
                                    case UsageDispTypes.WithUsage:
                                        fum.DispTypeName = "用途名併記";
                                        break;
                                    case UsageDispTypes.ShowUsage:
                                        fum.DispTypeName = "一括名表示";
                                        break;
                                    case UsageDispTypes.ShowFood:
                                        fum.DispTypeName = "物質名表示";
                                        break;
                                    case UsageDispTypes.Hidden:
                                        fum.DispTypeName = "非表示";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        Dw_Dr.Close();
                    }
                }
            }
            catch (Exception Ex)
            {
                // After the dialog and log the partly or wholly unfilled object is still returned,
                // with no error indication.
                MessageBoxEx.Show(Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + ',' + MethodBase.GetCurrentMethod().Name, Ex.Message);
            }

            return fum;
        }
    }
}
