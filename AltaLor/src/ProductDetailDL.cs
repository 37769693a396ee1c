/*
 * Reads and writes rows of the ProductDetail table in the Access database through MdbService
 * commands, and every statement is limited to the group code held in NMService.isGroupId. Each
 * method builds its SQL text, creates a fresh MdbService and command, binds values in placeholder
 * order and runs the statement, so no connection or command is kept between calls. Exists, Insert,
 * Update and Delete rethrow any failure unchanged to the caller. The two read methods catch every
 * exception, show it in a message box, log it through LogTblManager with code 990, and return an
 * empty list or a default object. Update writes AddDate and AddUser back from the object it
 * receives, so that object should carry the values read by GetProductDetailData.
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
    /// 製品構成マスタ データアクセスレイヤクラス
    /// </summary>
    public class ProductDetailDL : IDisposable
    {
        /// <summary>
        /// Owned Component, released only when Dispose(true) runs; each method creates its own
        /// MdbService and command, so the class holds no other resource between calls.
        /// </summary>
        Component component = new Component();
        /// <summary>
        /// Set by the first dispose so that a later Dispose call, or the finalizer, does nothing
        /// more.
        /// </summary>
        private bool disposed = false;

        public ProductDetailDL()
        {
        }

        ~ProductDetailDL()
        {
            // Finalizer path: passes false so the managed component is not touched, because it may
            // already have been finalized on this thread.
            Dispose(false);
        }

        public void Dispose()
        {
            // Releases the component, then suppresses finalization so Dispose(false) never runs
            // afterwards for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Guard makes repeated Dispose calls harmless.
            if (!disposed)
            {
                // Only true on an explicit Dispose call, never on the finalizer thread.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// 製品構成マスタテーブルに登録されているか確認する
        /// </summary>
        /// <param name="productDetailData"> 製品構成マスタデータ </param>
        /// <returns> true：登録済、false：未登録 </returns>
        public bool Exists(ProductDetail productDetailData)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            int count = 0;

            string sql = "";
            sql += "SELECT COUNT(*)";
            sql += "  FROM ProductDetail";
            sql += " WHERE ProductId = @ProductId";
            sql += "   AND DetailNo  = @DetailNo";
            // Lower-case groupcode still names the GroupCode column, because Access column names
            // are case-insensitive.
            sql += "   AND groupcode = @GroupCode";


            try
            {
                // OleDb binds parameters by position, not by name, so the AddWithValue calls must
                // follow the order of the placeholders in the SQL: ProductId, DetailNo, then
                // GroupCode.
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ProductId", productDetailData.ProductId);
                    command.Parameters.AddWithValue("@DetailNo", productDetailData.DetailNo);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    // The unboxing cast expects COUNT(*) to come back as a 32-bit integer; any
                    // count above zero means a row with this ProductId and DetailNo already exists
                    // in the current group.
                    count = (int)command.ExecuteScalar();
                }
            }
            catch
            {
                // Rethrows with the original stack trace, so database errors reach the caller
                // without any message box or log entry from this class.
                throw;
            }

            return count > 0;
        }

        /// <summary>
        /// 製品構成マスタデータをISRテーブルへ登録
        /// </summary>
        /// <param name="productDetailData"> 製品構成マスタデータ </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Insert(ProductDetail productDetailData)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            sql += "INSERT";
            sql += "  INTO ProductDetail";
            sql += "(";
            sql += "  GroupCode";
            sql += ", ProductId";
            sql += ", DetailNo";
            sql += ", ChildProductType";
            sql += ", ChildProductId";
            sql += ", FoodId";
            sql += ", FoodNumber";
            sql += ", Weight";
            sql += ", Origin";
            sql += ", UsageName";
            sql += ", Gmo";
            sql += ", DispOrder";
            sql += ", UpdateDate";
            sql += ", UpdateUser";
            sql += ", AddDate";
            sql += ", AddUser";
            sql += ")";
            sql += "VALUES";
            sql += "(";
            sql += " @GroupCode";
            sql += ",@ProductId";
            sql += ",@DetailNo";
            sql += ",@ChildProductType";
            sql += ",@ChildProductId";
            sql += ",@FoodId";
            sql += ",@FoodNumber";
            sql += ",@Weight";
            sql += ",@Origin";
            sql += ",@UsageName";
            sql += ",@Gmo";
            sql += ",@DispOrder";
            sql += ",@UpdateDate";
            sql += ",@UpdateUser";
            sql += ",@AddDate";
            sql += ",@AddUser";
            sql += ")";

            try
            {
                // The sixteen parameters below follow the column list and VALUES list in the same
                // order; because OleDb binds by position, inserting or moving one line shifts
                // every later value into the wrong column.
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    command.Parameters.AddWithValue("@ProductId", productDetailData.ProductId);
                    command.Parameters.AddWithValue("@DetailNo", productDetailData.DetailNo);
                    command.Parameters.AddWithValue("@ChildProductType", productDetailData.ChildProductType);
                    command.Parameters.AddWithValue("@ChildProductId", productDetailData.ChildProductId);
                    command.Parameters.AddWithValue("@FoodId", productDetailData.FoodId);
                    command.Parameters.AddWithValue("@FoodNumber", productDetailData.FoodNumber);
                    command.Parameters.AddWithValue("@Weight", productDetailData.Weight);
                    command.Parameters.AddWithValue("@Origin", productDetailData.Origin);
                    command.Parameters.AddWithValue("@UsageName", productDetailData.UsageName);
                    command.Parameters.AddWithValue("@Gmo", productDetailData.Gmo);
                    command.Parameters.AddWithValue("@DispOrder", productDetailData.DispOrder);
                    command.Parameters.AddWithValue("@UpdateDate", DBNull.Value); // 登録前は未入力
                    command.Parameters.AddWithValue("@UpdateUser", DBNull.Value); // 登録前は未入力

                    // Date型は精度が違うため必ず下3ケタを0時する
                    command.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());

                    // AddUser comes from the current user in NMService and AddDate from the clock,
                    // so any AddDate or AddUser set on productDetailData is ignored on insert.
                    command.Parameters.AddWithValue("@AddUser", NMService.isUserId);

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            // Number of rows ExecuteNonQuery reports as affected, 1 when the single-row insert
            // succeeds.
            return rowCount;
        }

        /// <summary>
        /// 製品構成マスタデータをISRテーブルから更新
        /// </summary>
        /// <param name="productDetailData"> 製品構成マスタデータ </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Update(ProductDetail productDetailData)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            // Overwrites every non-key column, including AddDate and AddUser, of the row
            // identified by ProductId, DetailNo and the current group code; the key columns
            // themselves are never changed.
            sql += "UPDATE ProductDetail";
            sql += "   SET ChildProductType = @ChildProductType";
            sql += "     , ChildProductId   = @ChildProductId";
            sql += "     , FoodId           = @FoodId";
            sql += "     , FoodNumber       = @FoodNumber";
            sql += "     , Weight           = @Weight";
            sql += "     , Origin           = @Origin";
            sql += "     , UsageName        = @UsageName";
            sql += "     , Gmo              = @Gmo";
            sql += "     , DispOrder        = @DispOrder";
            sql += "     , UpdateDate       = @UpdateDate";
            sql += "     , UpdateUser       = @UpdateUser";
            sql += "     , AddDate          = @AddDate";
            sql += "     , AddUser          = @AddUser";
            sql += " WHERE ProductId        = @ProductId";
            sql += "   AND DetailNo         = @DetailNo";
            sql += "   AND groupcode        = @GroupCode";

            try
            {
                // Parameters follow the placeholder order of the SQL: the nine SET values, the
                // update stamp, the add stamp, then the three WHERE keys last; adding the keys
                // earlier would bind them to SET columns.
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ChildProductType", productDetailData.ChildProductType);
                    command.Parameters.AddWithValue("@ChildProductId", productDetailData.ChildProductId);
                    command.Parameters.AddWithValue("@FoodId", productDetailData.FoodId);
                    command.Parameters.AddWithValue("@FoodNumber", productDetailData.FoodNumber);
                    command.Parameters.AddWithValue("@Weight", productDetailData.Weight);
                    command.Parameters.AddWithValue("@Origin", productDetailData.Origin);
                    command.Parameters.AddWithValue("@UsageName", productDetailData.UsageName);
                    command.Parameters.AddWithValue("@Gmo", productDetailData.Gmo);
                    command.Parameters.AddWithValue("@DispOrder", productDetailData.DispOrder);

                    // Date型は精度が違うため必ず下3ケタを0時する
                    command.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());

                    command.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    // AddDate and AddUser are written back from the object, so a ProductDetail
                    // built without them replaces the stored creation stamp; loading the row
                    // through GetProductDetailData first carries the stored values over.
                    command.Parameters.AddWithValue("@AddDate", productDetailData.AddDate.ToObject());
                    command.Parameters.AddWithValue("@AddUser", productDetailData.AddUser);
                    command.Parameters.AddWithValue("@ProductId", productDetailData.ProductId);
                    command.Parameters.AddWithValue("@DetailNo", productDetailData.DetailNo);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            // 0 means no row matched the key in this group; this method never inserts in that
            // case.
            return rowCount;
        }

        /// <summary>
        /// 製品構成マスタをISRテーブルから削除
        /// </summary>
        /// <param name="productId"> 製品ID </param>
        /// <returns> 影響を受けた行数 </returns>
        public int Delete(int productId)
        {
            // Removes every detail row of the product in the current group, not a single DetailNo,
            // so the returned count is the number of rows the product had.
            MdbService accessDb = new MdbService();
            OleDbCommand command;

            int rowCount = 0;

            string sql = "";
            sql += "DELETE";
            sql += "  FROM ProductDetail";
            sql += " WHERE ProductId = @ProductId";
            sql += " AND groupcode = @GroupCode";
            
            try
            {
                // ProductId is added before GroupCode, matching their order in the WHERE clause.
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ProductId", productId);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    // DML文発行
                    rowCount = command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return rowCount;
        }    

        /// <summary>
        /// ISRテーブルから製品構成マスタデータのリストを取得
        /// </summary>
        /// <param name="productId"> 製品ID </param> 
        /// <returns> 製品構成マスタデータのリスト </returns>
        /// <remarks>
        ///     指定した製品IDの情報を表示順序、製品種類、構成番号の順に並び替える。
        /// </remarks>
        public List<ProductDetail> GetProductDetailList(int productId)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            OleDbDataReader reader;

            string sql = "";
            sql += "SELECT ProductId";
            sql += "     , DetailNo";
            sql += "     , ChildProductType";
            sql += "     , ChildProductId";
            sql += "     , FoodId";
            sql += "     , FoodNumber";
            sql += "     , Weight";
            sql += "     , Origin";
            sql += "     , UsageName";
            sql += "     , Gmo";
            sql += "     , DispOrder";
            sql += "     , UpdateDate";
            sql += "     , UpdateUser";
            sql += "     , AddDate";
            sql += "     , AddUser";
            // AnbunKbn and AnbunOya are read here, but Insert and Update in this class never write
            // them.
            sql += "     , AnbunKbn";
            sql += "     , AnbunOya";
            sql += "  FROM ProductDetail";
            sql += " WHERE ProductId = @ProductId";
            sql += " AND   groupcode = @GroupCode";
            // Sorted by DispOrder, then ChildProductType, then DetailNo; for example rows
            // (DispOrder, type, DetailNo) of (1,2,5), (1,1,9) and (0,3,2) come back as (0,3,2),
            // (1,1,9), (1,2,5).
            sql += " ORDER BY";
            sql += "       DispOrder";
            sql += "     , ChildProductType";
            sql += "     , DetailNo";

            // Created before the try block, so a list and never null is returned when there are no
            // rows or the query fails.
            List<ProductDetail> list = new List<ProductDetail>();

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ProductId", productId);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    // The nested using blocks dispose the reader before its command.
                    using (reader = command.ExecuteReader())
                    {
                        // データを読み込む
                        while (reader.Read())
                        {
                            ProductDetail data = new ProductDetail();

                            data.ProductId = DBService.GetInt("ProductId", 0, reader);
                            data.DetailNo = DBService.GetInt("DetailNo", 0, reader);
                            data.ChildProductType = DBService.GetInt("ChildProductType", 0, reader);
                            data.ChildProductId = DBService.GetInt("ChildProductId", 0, reader);
                            data.FoodId = DBService.GetInt("FoodId", 0, reader);
                            data.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                            data.Weight = DBService.GetDouble("Weight", 0.0, reader);
                            data.Origin = DBService.GetString("Origin", "",reader);
                            data.UsageName = DBService.GetString("UsageName", "", reader);
                            data.Gmo = DBService.GetInt("Gmo", 0, reader);
                            data.DispOrder = DBService.GetInt("DispOrder", 0, reader);
                            data.UpdateUser = DBService.GetString("UpdateUser", "", reader);
                            data.AddDate = DBService.GetDateTime("AddDate", null, reader);
                            data.AddUser = DBService.GetString("AddUser", "", reader);
                            data.AnbunKbn = DBService.GetBool("AnbunKbn", false, reader);
                            data.AnbunOya = DBService.GetInt("AnbunOya", 0, reader);

                            list.Add(data);
                        }

                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is shown and logged, then swallowed: the caller receives the rows read
                // before the failure, or an empty list, and cannot tell a failure from a product
                // without details.
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                // Log entry records the class's full name and this method's name joined by a
                // comma, together with the exception message.
                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return list;
        }


        /// <summary>
        /// ISRテーブルから製品構成マスタデータを取得
        /// </summary>
        /// <param name="productId"> 製品ID </param> 
        /// <param name="detailNo"> 製品構成番号 </param>
        /// <returns>製品構成マスタデータ </returns>
        public ProductDetail GetProductDetailData(int productId, int detailNo)
        {
            MdbService accessDb = new MdbService();
            OleDbCommand command;
            OleDbDataReader reader;

            string sql = "";
            sql += "SELECT ProductId";
            sql += "     , DetailNo";
            sql += "     , ChildProductType";
            sql += "     , ChildProductId";
            sql += "     , FoodId";
            sql += "     , FoodNumber";
            sql += "     , Weight";
            sql += "     , Origin";
            sql += "     , UsageName";
            sql += "     , Gmo";
            sql += "     , DispOrder";
            sql += "     , UpdateDate";
            sql += "     , UpdateUser";
            sql += "     , AddDate";
            sql += "     , AddUser";
            sql += "     , AnbunKbn";
            sql += "     , AnbunOya";
            sql += "  FROM ProductDetail";
            sql += " WHERE ProductId = @ProductId";
            sql += "   AND DetailNo  = @DetailNo";
            sql += "   AND groupcode = @GroupCode";

            // Allocated up front so the method never returns null; when no row matches or the
            // query fails, the caller receives this object with only its constructor values.
            ProductDetail data = new ProductDetail();

            try
            {
                using (command = accessDb.GetCommand(sql))
                {
                    // パラメータを追加する
                    command.Parameters.AddWithValue("@ProductId", productId);
                    command.Parameters.AddWithValue("@DetailNo", detailNo);
                    command.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);

                    using (reader = command.ExecuteReader())
                    {
                        // データを読み込む
                        if (reader.HasRows)
                        {
                            // Only the first row is read, and any further rows are ignored.
                            if (reader.Read())
                            {
                                data.ProductId = DBService.GetInt("ProductId", 0, reader);
                                data.DetailNo = DBService.GetInt("DetailNo", 0, reader);
                                data.ChildProductType = DBService.GetInt("ChildProductType", 0, reader);
                                data.ChildProductId = DBService.GetInt("ChildProductId", 0, reader);
                                data.FoodId = DBService.GetInt("FoodId", 0, reader);
                                data.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                                data.Weight = DBService.GetDouble("Weight", 0.0, reader);
                                data.Origin = DBService.GetString("Origin", "", reader);
                                data.UsageName = DBService.GetString("UsageName", "", reader);
                                data.Gmo = DBService.GetInt("Gmo", 0, reader);
                                data.DispOrder = DBService.GetInt("DispOrder", 0, reader);
                                // Unlike GetProductDetailList, this path also fills UpdateDate.
                                data.UpdateDate = DBService.GetDateTime("UpdateDate", null, reader);
                                data.UpdateUser = DBService.GetString("UpdateUser", "", reader);
                                data.AddDate = DBService.GetDateTime("AddDate", null, reader);
                                data.AddUser = DBService.GetString("AddUser", "", reader);
                                data.AnbunKbn = DBService.GetBool("AnbunKbn", false, reader);
                                data.AnbunOya = DBService.GetInt("AnbunOya", 0, reader);
                            }
                        }

                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Same handling as the list method: message box and log, then the possibly
                // unfilled object is returned instead of an exception.
                MessageBoxEx.Show(e.Message,
                                  System.Windows.Forms.MessageBoxButtons.OK,
                                  System.Windows.Forms.MessageBoxIcon.Error,
                                  System.Windows.Forms.MessageBoxDefaultButton.Button1);

                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return data;
        }     
    }
}
