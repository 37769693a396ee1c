/*
 * Maintains the ProductGroupMaster table of named groups per product type, always within the group
 * code held in NMService.isGroupId. GetGroupId computes one past the largest GroupId stored for a
 * product type. Update and Delete address rows by ProductType and GroupId, and the two readers
 * return one row or every row of the current group code. GetGroupId and the three write methods
 * show any exception in a message box, log it with code 990, then rethrow it. The readers log the
 * exception, swallow it, and return a default object or an empty list. Each call builds its own
 * MdbService and command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    /// <summary>
    /// 製品グループマスタ データアクセスレイヤクラス
    /// </summary>
    public class ProductGroupMasterDL : IDisposable
    {
        /// <summary>
        /// Owned Component, released only by Dispose(true); every method creates its own MdbService
        /// and command.
        /// </summary>
        Component component = new Component();
        /// <summary>
        /// Set by the first dispose so that later Dispose calls and the finalizer do nothing more.
        /// </summary>
        private bool disposed = false;

        public ProductGroupMasterDL()
        {
        }

        ~ProductGroupMasterDL()
        {
            // Finalizer path: false keeps the managed component from being touched.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer is suppressed, so Dispose(false) never
            // follows.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Reached only from the public Dispose, never from the finalizer.
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// グループIDを取得する
        /// </summary>
        /// <param name="productType"> 製品種類 </param>
        /// <returns> グループID </returns>
        public int GetGroupId(int productType)
        {
            // Returns MAX(GroupId) of the given product type within the current group, plus one.
            // An aggregate without GROUP BY always yields exactly one row, so Read succeeds even
            // when no group of this type exists. The result in that case depends on how
            // DBService.GetInt treats the NULL MAX.
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            OleDbDataReader reader;
            int groupId = 0;

            string sql = "";
            // The alias is MinGroupId although it holds a maximum; the GetInt call below must use
            // this alias name.
            sql += "SELECT MAX(GroupId) AS MinGroupId";
            sql += "  FROM ProductGroupMaster";
            // productType is written into the text as its decimal digits, while the group code is
            // bound, so @GroupCode is the only placeholder in this statement.
            sql += " WHERE ProductType = " + productType;
            sql += " AND groupcode = @GroupCode";

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    using (reader = command.ExecuteReader())
                    {
                        // データを読み込む
                        if (reader.Read())
                        {
                            groupId = DBService.GetInt("MinGroupId", 0, reader);
                            // For example, a largest stored GroupId of 7 gives 8.
                            groupId++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

                // After the message box and the log entry, the exception is rethrown, so the
                // caller never receives a groupId from a failed query.
                throw;
            }

            return groupId;
        }

        /// <summary>
        /// 製品グループマスタデータをISRテーブルへ登録
        /// </summary>
        /// <param name="productGroupData"> 製品グループマスタデータ </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Insert(ProductGroupMaster productGroupData)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            sql += "INSERT";
            sql += "  INTO ProductGroupMaster";
            sql += "(";
            // Only the creation stamp is supplied; UpdateDate and UpdateUser are not in the column
            // list, and Update sets them later.
            sql += "   groupcode";
            sql += " , ProductType";
            sql += " , GroupId";
            sql += " , GroupName";
            sql += " , DispOrder";
            sql += " , AddDate";
            sql += " , AddUser";
            sql += ")";
            sql += "VALUES";
            sql += "(";
            sql += "   @GroupCode";
            sql += " , @ProductType";
            sql += " , @GroupId";
            sql += " , @GroupName";
            sql += " , @DispOrder";
            sql += " , @AddDate";
            sql += " , @AddUser";
            sql += ")";

            try
            {
                // Parameters follow the column order exactly, because OleDb binds them by position
                // rather than by name.
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    command.Parameters.AddWithValue("@ProductType", productGroupData.ProductType);
                    // GroupId is stored as given; this method does not call GetGroupId itself.
                    command.Parameters.AddWithValue("@GroupId", productGroupData.GroupId);
                    command.Parameters.AddWithValue("@GroupName", productGroupData.GroupName);
                    command.Parameters.AddWithValue("@DispOrder", productGroupData.DispOrder);

                    // Date型は精度が違うため必ず下3ケタを0時する
                    command.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());

                    // AddUser and the group code come from NMService, not from productGroupData.
                    command.Parameters.AddWithValue("@AddUser", NMService.isUserId);

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

                // Rethrown after the message box and log, so a failed insert reaches both the user
                // here and the caller.
                throw;
            }

            return rowCount;
        }       

        /// <summary>
        /// 製品グループデータをISRテーブルへ更新
        /// </summary>
        /// <param name="productGroupData"> 製品グループデータ </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Update(ProductGroupMaster productGroupData)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            // ProductType and GroupId identify the row and are never changed; only GroupName,
            // DispOrder and the update stamp are written.
            sql += "UPDATE ProductGroupMaster";
            sql += "   SET GroupName   = @GroupName";
            sql += "     , DispOrder   = @DispOrder";
            sql += "     , UpdateDate  = @UpdateDate";
            sql += "     , UpdateUser  = @UpdateUser";
            sql += " WHERE ProductType = @ProductType";
            sql += "   AND GroupId     = @GroupId";
            sql += "   AND groupcode    =@GroupCode";

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@GroupName", productGroupData.GroupName);
                    command.Parameters.AddWithValue("@DispOrder", productGroupData.DispOrder);

                    // Date型は精度が違うため必ず下3ケタを0時する
                    command.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());

                    command.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);

                    // Key parameters come after the SET values, matching their position in the SQL
                    // text.
                    command.Parameters.AddWithValue("@ProductType", productGroupData.ProductType);
                    command.Parameters.AddWithValue("@GroupId", productGroupData.GroupId);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

                throw;
            }

            return rowCount;
        }       

        /// <summary>
        /// 製品グループマスタをISRテーブルから削除
        /// </summary>
        /// <param name="productType"> 製品種類 </param>
        /// <param name="groupId"> グループID </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Delete(int productType, int groupId)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            sql += "DELETE";
            sql += "  FROM ProductGroupMaster";
            // When productType is 0 or less, no condition is appended, so the statement has no
            // WHERE clause and removes every row of ProductGroupMaster across all group codes.
            // With a positive productType and a groupId of 0 or less, every group of that type in
            // the current group code is removed.
            if (productType > 0)
            {
                sql += " WHERE ProductType = @ProductType";
            }
            if (productType > 0 && groupId > 0)
            {
                sql += "   AND GroupId     = @GroupId";
            }
            if (productType > 0)
            {
                sql += "   AND groupcode   = @GroupCode";
            }


            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    if (productType > 0)
                    {
                        command.Parameters.AddWithValue("@ProductType", productType);
                    }
                    if (productType > 0 && groupId > 0)
                    {
                        command.Parameters.AddWithValue("@GroupId", groupId);
                    }
                    if (productType > 0)
                    {
                        command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    }

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

                throw;
            }

            return rowCount;
        }

        /// <summary>
        /// ISRテーブルから製品グループマスタデータを取得
        /// </summary>
        /// <param name="productType"> 製品タイプ </param> 
        /// <param name="groupId"> グループID </param>
        /// <returns> 製品グループマスタデータ </returns>
        public ProductGroupMaster GetProductGroupMasterData(int productType, int groupId)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            OleDbDataReader reader;

            string sql = "";
            sql += "SELECT ProductType";
            sql += "     , GroupId";
            sql += "     , GroupName";
            sql += "     , DispOrder";
            sql += "  FROM ProductGroupMaster";
            sql += " WHERE ProductType = @ProductType";
            sql += "   AND GroupId     = @GroupId";
            sql += "   AND groupcode   = @GroupCode";

            // Never null; its fields keep their constructor values when nothing matches or the
            // query fails, because the catch below does not rethrow.
            ProductGroupMaster data = new ProductGroupMaster();

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ProductType", productType);
                    command.Parameters.AddWithValue("@GroupId", groupId);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    using (reader = command.ExecuteReader())
                    {
                        // データを読み込む
                        if (reader.Read())
                        {
                            data.ProductType = DBService.GetInt("ProductType", 0, reader);
                            data.GroupId = DBService.GetInt("GroupId", 0, reader);
                            data.GroupName = DBService.GetString("GroupName", "", reader);
                            data.DispOrder = DBService.GetInt("DispOrder", 0, reader);
                             command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                        }

                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

            }

            return data;
        }

        /// <summary>
        /// ISRテーブルから製品グループマスタデータを取得
        /// </summary>
        /// <returns> 製品グループマスタリスト </returns>
        public List<ProductGroupMaster> GetProductGroupMasterList()
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            OleDbDataReader reader;

            string sql = "";
            sql += "SELECT ProductType";
            sql += "     , GroupId";
            sql += "     , GroupName";
            sql += "     , DispOrder";
            sql += "  FROM ProductGroupMaster";
            // There is no ORDER BY, so this query does not fix the row order; a caller that needs
            // DispOrder order must sort the list itself.
            sql += " WHERE groupcode = @GroupCode";

            // An empty list, never null, is returned when there are no rows or when an exception
            // is swallowed.
            List<ProductGroupMaster> list = new List<ProductGroupMaster>();

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    using (reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ProductGroupMaster data = new ProductGroupMaster();

                            data.ProductType = DBService.GetInt("ProductType", 0, reader);
                            data.GroupId = DBService.GetInt("GroupId", 0, reader);
                            data.GroupName = DBService.GetString("GroupName", "", reader);
                            data.DispOrder = DBService.GetInt("DispOrder", 0, reader);

                            list.Add(data);
                        }

                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                // Unlike GetGroupId and the write methods, the readers do not rethrow after
                // logging.
                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);

            }

            return list;
        }

        /// <summary>
        /// 郵便番号にハイフンをつける
        /// </summary>
        /// <param name="postNo"> 郵便番号 </param>
        /// <returns> Return Value。フォーマット後の郵便番号 </returns>
        private string FormatPostNo(string postNo)
        {
            // Only a string of exactly seven characters gets a hyphen after the third one, so
            // 1234567 becomes 123-4567; any other length comes back unchanged, and a null postNo
            // throws on the Length access.
            if (postNo.Length == 7)
            {
                return postNo.Substring(0, 3) + "-" + postNo.Substring(3);
            }
            else
            {
                return postNo;
            }
        }
    }
}
