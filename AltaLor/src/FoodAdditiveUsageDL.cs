/*
 * Reads and writes rows of the FoodAdditiveUsage table through OleDb commands taken from a new
 * MdbService on each call. Insert adds one row stamped with the current time and user. Delete
 * removes every row for a food ID. GetFoodAdditiveUsageList joins the table to FoodUsageMaster by
 * usage name to build ordered records. Each method shows an error box and logs any failure; the
 * two writers then rethrow, while the reader returns whatever it collected. No query state is
 * shared between calls, so they can run in any order, and disposing only releases the held
 * Component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AltaLor.Forms;
using AltaLor.Classes;

namespace AltaLor
{
    ///<summary>
    ///The templated CRUD class for the 'FoodAdditiveUsage' table.
    ///</summary>
    internal class FoodAdditiveUsageDL : IDisposable
    {
        /// <summary>
        /// Owned by this instance and released only by an explicit Dispose, never from the
        /// finalizer.
        /// </summary>
        private Component component = new Component();
        private bool disposed = false;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FoodAdditiveUsageDL()
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="FoodAdditiveUsageDL"/> class.
        /// </summary>
        ~FoodAdditiveUsageDL()
        {
            // Passes false so the finalizer leaves the managed Component alone, since it may
            // already have been finalized.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The Component has already been released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Makes a second Dispose call a no-op.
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
        /// 'FoodAdditiveUsage'テーブルにレコードを挿入する。
        /// </summary>
        /// <param name="foodIngredient">挿入するレコード</param>
        /// <returns>処理した行数</returns>
        public int Insert(FoodAdditiveUsage foodIngredient)
        {
            MdbService db = new MdbService();
            OleDbCommand cmd;
            int retVal = 0;

            // OleDb binds parameters by position rather than by name, so these placeholders must
            // stay in the same order as the AddWithValue calls below.
            string strSql = "";
            strSql += "INSERT";
            strSql += "  INTO FoodAdditiveUsage";
            strSql += "(";
            strSql += "   FoodId";
            strSql += " , UsageNo";
            strSql += " , UsageName";
            strSql += " , AddDate";
            strSql += " , AddUser";
            strSql += ")";
            strSql += "VALUES";
            strSql += "(";
            strSql += "   @FoodId";
            strSql += " , @UsageNo";
            strSql += " , @UsageName";
            strSql += " , @AddDate";
            strSql += " , @AddUser";
            strSql += ")";

            try
            {
                using (cmd = db.GetCommand(strSql))
                {
                    // Added in placeholder order: FoodId, UsageNo, UsageName, AddDate, AddUser.
                    // Reordering these calls would put values into the wrong columns.
                    cmd.Parameters.AddWithValue("@FoodId", foodIngredient.FoodId);
                    cmd.Parameters.AddWithValue("@UsageNo", foodIngredient.UsageNo);
                    cmd.Parameters.AddWithValue("@UsageName", foodIngredient.UsageName);
                    // The two audit columns come from the clock and the session, not from the
                    // passed record.
                    cmd.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    cmd.Parameters.AddWithValue("@AddUser", NMService.isUserId);

                    // Gives the number of affected rows, which is 1 when the single row is
                    // inserted.
                    retVal = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990
                                   , this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name
                                   , ex.Message);
                // Rethrows after the message and the log entry, so the caller still sees the
                // failure and retVal is never returned.
                throw;
            }

            return retVal;
        }
        /// <summary>
        /// 'FoodAdditiveUsage'テーブルからレコードを削除する。
        /// </summary>
        /// <param name="foodId">食品ID</param>
        /// <returns>処理した行数</returns>
        public int Delete(int foodId)
        {
            MdbService db = new MdbService();
            OleDbCommand cmd;
            int retVal = 0;

            string strSql = "";
            strSql += "DELETE";
            strSql += "  FROM FoodAdditiveUsage";
            // Matches every usage row of the food, so a food with three usages returns 3 and a
            // food with none returns 0 without error.
            strSql += " WHERE FoodId = @FoodId";

            try
            {
                using (cmd = db.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@FoodId", foodId);

                    retVal = cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990
                                   , this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name
                                   , ex.Message);
                // As in Insert, the failure reaches the caller after being shown and logged.
                throw;
            }


            return retVal;
        }

        /// <summary>
        /// 添加物用途リストの取得
        /// </summary>
        /// <param name="foodId">食品ID</param>
        /// <returns>添加物用途リスト</returns>
        public List<FoodAdditiveUsage> GetFoodAdditiveUsageList(int foodId)
        {
            MdbService db = new MdbService();
            OleDbCommand cmd;
            OleDbDataReader reader;
            string strSql = "";

            strSql += "SELECT FoodAdditiveUsage.FoodId";
            strSql += "     , FoodAdditiveUsage.UsageNo";
            strSql += "     , FoodUsageMaster.UsageId";
            strSql += "     , FoodUsageMaster.UsageName";
            strSql += "     , FoodUsageMaster.DispType";
            strSql += "  FROM FoodAdditiveUsage";
            strSql += " INNER";
            strSql += "  JOIN FoodUsageMaster";
            // Because the join uses the name and not an ID, a usage whose name is absent from
            // FoodUsageMaster is left out of the list. A name that appears twice in the master
            // yields two records for one usage.
            strSql += "    ON FoodUsageMaster.UsageName = FoodAdditiveUsage.UsageName";
            strSql += " WHERE FoodAdditiveUsage.FoodId = @FoodId";
            strSql += " ORDER BY";
            // Keeps the list in the stored usage order, so index 0 holds the lowest UsageNo.
            strSql += "       FoodAdditiveUsage.UsageNo";

            var ingredientList = new List<FoodAdditiveUsage>();

            try
            {
                using (cmd = db.GetCommand(strSql))
                {
                    cmd.Parameters.AddWithValue("@FoodId", foodId);

                    using (reader = cmd.ExecuteReader())
                    {
                        // When no rows match, the loop is skipped and an empty list is returned.
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                var foodIng = new FoodAdditiveUsage();
                                // Each column is read through a DBService helper that is passed a
                                // default of 0, or an empty string for the name.
                                foodIng.FoodId = DBService.GetInt("FoodId", 0, reader);
                                foodIng.UsageNo = DBService.GetInt("UsageNo", 0, reader);
                                foodIng.UsageId = DBService.GetInt("UsageId", 0, reader);
                                foodIng.UsageName = DBService.GetString("UsageName", "", reader);
                                foodIng.DispType = DBService.GetInt("DispType", 0, reader);

                                ingredientList.Add(foodIng);
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike Insert and Delete, this method does not rethrow. The caller receives the
                // rows read before the error, possibly none, and cannot tell this from an ordinary
                // empty result.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990
                                   , this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name
                                   , ex.Message);
            }

            return ingredientList;
        }

    }
}
