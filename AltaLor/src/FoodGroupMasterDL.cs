/*
 * Reads food group rows from the FoodGroupMaster table through OLE DB and maps each row onto a
 * FoodGroupMaster object. It can read one row picked by its major and minor group IDs, or every
 * row in ID order. Each read method builds its own MdbService, gets a command from it, runs a data
 * reader and copies the columns with the DBService helpers. A failure is shown in a message box,
 * logged and then swallowed, so callers get an object or a list back rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace AltaLor
{
    /// <summary>
    /// 食品群を扱うクラス
    /// </summary>
    public class FoodGroupMasterDL : IDisposable
    {
        /// <summary>
        /// This is the only disposable resource the instance holds; it is released in Dispose(true)
        /// and left alone on the finalizer path.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Set by the first Dispose pass, so later Dispose calls and the finalizer do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodGroupMasterDL()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodGroupMasterDL()
        {
            // Passes false so the finalizer does not dispose the managed component, which the
            // runtime may already have finalized.
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so the runtime is
            // told to skip it.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Managed members are disposed only on the explicit path; on the finalizer path
                // only the flag is set.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        #region 食品群データ取得処理

        /// <summary>
        /// 食品群データ取得処理
        /// </summary>
        /// <param name="majorGroupId">大分類ID</param>
        /// <param name="minorGroupId">小分類ID</param>
        /// <returns>食品群データ</returns>
        public FoodGroupMaster GetFoodGroupMasterData(int majorGroupId, int minorGroupId)
        {
            var dbService = new Classes.MdbService();
            string strSql = "";

            #region SQL

            strSql += "SELECT MajorGroupId";
            strSql += "     , MajorGroupName";
            strSql += "     , MinorGroupId";
            strSql += "     , MinorGroupName";
            strSql += "     , GroupName";
            strSql += "     , IsAnimal";
            strSql += "     , IsCereals";
            strSql += "  FROM FoodGroupMaster";       
            // Both IDs are bound as parameters rather than spliced into the text. OLE DB binds
            // them by position, so the AddWithValue calls below must keep this order.
            strSql += " WHERE MajorGroupId = @MajorGroupId";
            strSql += "   AND MinorGroupId = @MinorGroupId";

            #endregion

            // Created before the query, so a missing row or a failed read still returns an object,
            // holding whatever values the FoodGroupMaster constructor leaves.
            var foodGroupMasterData = new FoodGroupMaster();

            try
            {
                using (OleDbCommand oleGroupCommand = dbService.GetCommand(strSql))
                {
                    oleGroupCommand.Parameters.AddWithValue("@MajorGroupId", majorGroupId);
                    oleGroupCommand.Parameters.AddWithValue("@MinorGroupId", minorGroupId);
                    using (OleDbDataReader oleGroupDataReader = oleGroupCommand.ExecuteReader())
                    {
                        // When no row matches the ID pair the object comes back untouched, and
                        // only the first row is read even if several share the pair.
                        if (oleGroupDataReader.HasRows)
                        {
                            if (oleGroupDataReader.Read())
                            {
                                // Each helper receives the column name, a fallback value (0, "" or
                                // false) and the reader positioned on the current row.
                                foodGroupMasterData.MajorGroupId = Classes.DBService.GetInt("MajorGroupId", 0, oleGroupDataReader);
                                foodGroupMasterData.MajorGroupName = Classes.DBService.GetString("MajorGroupName", "", oleGroupDataReader);
                                foodGroupMasterData.MinorGroupId = Classes.DBService.GetInt("MinorGroupId", 0, oleGroupDataReader);
                                foodGroupMasterData.MinorGroupName = Classes.DBService.GetString("MinorGroupName", "", oleGroupDataReader);
                                foodGroupMasterData.GroupName = Classes.DBService.GetString("GroupName", "", oleGroupDataReader);
                                foodGroupMasterData.IsAnimal = Classes.DBService.GetBool("IsAnimal", false, oleGroupDataReader);
                                foodGroupMasterData.IsCereals = Classes.DBService.GetBool("IsCereals", false, oleGroupDataReader);
                            }
                            oleGroupDataReader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is reported and logged but not rethrown, so the caller cannot tell a
                // failed read from a missing row.
                Forms.MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The log entry joins the runtime class name and this method's name, found by
                // reflection, with the exception message.
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return foodGroupMasterData;

        }

        /// <summary>
        /// 食品群データリスト取得処理 
        /// </summary>
        /// <returns>食品群データリスト</returns>
        public List<FoodGroupMaster> GetFoodGroupMasterList()
        {

            var dbService = new Classes.MdbService();
            string strSql = "";

            #region SQL

            strSql += "SELECT MajorGroupId";
            strSql += "     , MajorGroupName";
            strSql += "     , MinorGroupId";
            strSql += "     , MinorGroupName";
            strSql += "     , GroupName";
            strSql += "     , IsAnimal";
            strSql += "     , IsCereals";
            strSql += "  FROM FoodGroupMaster";
            // Sorting by MajorGroupId, then MinorGroupId, returns pairs in the order (1,1), (1,2),
            // (2,1).
            strSql += " ORDER BY";
            strSql += "       MajorGroupId";
            strSql += "     , MinorGroupId";

            #endregion

            // If the query fails, the list is returned with whatever rows were added before the
            // failure, so callers never get null.
            var foodGroupMasterList = new List<FoodGroupMaster>();

            try
            {
                using (OleDbCommand oleGroupCommand = dbService.GetCommand(strSql))
                {

                    using (OleDbDataReader oleGroupDataReader = oleGroupCommand.ExecuteReader())
                    {
                        if (oleGroupDataReader.HasRows)
                        {
                            while (oleGroupDataReader.Read())
                            {
                                var foodGroupMasterData = new FoodGroupMaster();
                                foodGroupMasterData.MajorGroupId = Classes.DBService.GetInt("MajorGroupId", 0, oleGroupDataReader);
                                foodGroupMasterData.MajorGroupName = Classes.DBService.GetString("MajorGroupName", "", oleGroupDataReader);
                                foodGroupMasterData.MinorGroupId = Classes.DBService.GetInt("MinorGroupId", 0, oleGroupDataReader);
                                foodGroupMasterData.MinorGroupName = Classes.DBService.GetString("MinorGroupName", "", oleGroupDataReader);
                                foodGroupMasterData.GroupName = Classes.DBService.GetString("GroupName", "", oleGroupDataReader);
                                foodGroupMasterData.IsAnimal = Classes.DBService.GetBool("IsAnimal", false, oleGroupDataReader);
                                foodGroupMasterData.IsCereals = Classes.DBService.GetBool("IsCereals", false, oleGroupDataReader);
                                foodGroupMasterList.Add(foodGroupMasterData);
                            }
                        }
                        oleGroupDataReader.Close();
                    }

                }

            }
            catch (Exception ex)
            {
                // As in GetFoodGroupMasterData, the error is shown and logged but swallowed, so a
                // failed read looks like an empty or shorter list.
                Forms.MessageBoxEx.Show(ex.Message,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," +
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);

            }

            return foodGroupMasterList;

        }
        #endregion  

    }
}
