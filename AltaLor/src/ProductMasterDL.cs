/*
 * Reads and writes product records in an OLE DB database: ProductMaster holds one row per product,
 * ProductDetail holds its component lines, and allergy categories are reached through those detail
 * lines. Each query method creates its own MdbService, builds a SQL string, binds values with
 * AddWithValue in the same order the placeholders appear, and then runs one command or reader.
 * Most statements filter on the current group from NMService.isGroupId, and writes stamp
 * NMService.isUserId. Insert takes its new id from GetProductId() before writing. The existence
 * and usage checks turn a COUNT(*) into a boolean. Some read methods show and log errors
 * themselves, while the write methods pass exceptions back to the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GrapeCity.Win.Editors;
using AltaLor.Classes;
using AltaLor.Forms;
using AltaLor.Enums;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Reflection;

namespace AltaLor
{
    /// <summary>
    /// 製品データを操作するクラス
    /// </summary>
    public class ProductMasterDL : IDisposable
    {

        /// <summary>
        /// IContainerのコンテナ名
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // Track whether Dispose has been called.
        private bool disposed = false;
        // Use C# destructor syntax for finalization code.
        ~ProductMasterDL()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool disposing) を呼んで、
            // マネージ リソースとアンマネージ リソースを解放します。
            Dispose(true);
            // After Dispose(true) has released the component, the finalizer has nothing left to
            // do, so the object is taken off the finalization queue. Without this, it would
            // survive an extra collection only to run Dispose(false), which would then do nothing.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Shared by Dispose() and the finalizer. disposing is true only when called from
        /// Dispose(), so the managed component is released only on that path. On the finalizer path
        /// it is left alone, because it may already have been finalized in the same collection.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes every call after the first a no-op. Calling Dispose twice,
            // or Dispose followed by finalization, therefore releases the component only once.
            if (!disposed)
            {
                if (disposing)
                {
                    // マネージ リソースを解放します。
                    component.Dispose();
                }
                // アンマネージ リソースを解放します (残念ながらありませんが)。
                disposed = true;
            }
        }

        /// <summary>
        /// 新しい製品コードを取得
        /// </summary>
        /// <returns>新しい製品コード</returns>
        public int GetProductId()
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            // The next product id is the current maximum plus one. The maximum is taken over the
            // whole ProductMaster table with no group filter, so all groups draw from one number
            // sequence. Example: if the highest stored id is 41, this returns 42.
            OleDbCommand sc;
            OleDbDataReader dr;

            // An ungrouped aggregate query returns exactly one row, so Read succeeds and the
            // increment below runs. This initial 0 is returned only if no row comes back.
            int productId = 0;

            // 発行製品コードを取得
            string query = "";
            query = "SELECT MAX(productid) AS maxid FROM productmaster";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    using (dr = sc.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // MAX is NULL on an empty table. 0 is passed as the fallback for
                            // maxid; if the fallback applies there, the first id issued is 0 + 1 =
                            // 1.
                            productId = DBService.GetInt("maxid", 0, dr);
                            productId++;
                        }
                        dr.Close();
                    }
                }
            }
            catch
            {
                // Rethrows with the original stack trace. This method reports nothing itself, so
                // Insert and any other caller receive the database error directly.
                throw;
            }

            return productId;

        }

        /// <summary>
        /// 製品に紐づく新しい製品コードを取得
        /// </summary>
        /// <param name="productCode">製品に紐づく新しい製品コード</param>
        /// <returns>新しい製品コード</returns>
        public int GetProductId(string productCode)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;

            // Looks up the id of the product with the given code in the current group and returns
            // 0 when there is none.
            int productId = 0;

            // 発行製品コードを取得
            string query = "";
            query += "SELECT ProductId";
            query += "  FROM ProductMaster";
            query += " WHERE ProductCode = @ProductCode";
            query += " AND   groupcode   = @GroupCode";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    // The OLE DB provider binds parameters by position, not by name. Values must
                    // therefore be added in the order their placeholders occur in the SQL, here
                    // code first and group second.
                    sc.Parameters.AddWithValue("@ProductCode", productCode);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    // ExecuteScalar returns the first column of the first row, or null when
                    // nothing matches, and Convert.ToInt32(null) yields 0. So 0 means not found.
                    // If several rows in the group share the code, only the first row returned is
                    // used.
                    productId = Convert.ToInt32(sc.ExecuteScalar());
                }
            }
            catch
            {
                throw;
            }

            return productId;

        }

        /// <summary>
        /// 製品使用チェック
        /// </summary>
        /// <param name="productType">製品タイプ(先頭で使用していないタイプを指定)</param>
        /// <param name="productId">製品コード</param>
        /// <returns>True : 使用中, False : 未使用</returns>
        public bool Used(int productType, int productId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;

            // Counts the ProductDetail lines in the current group whose ChildProductId is
            // productId, that is, how many detail lines of any product reference this product as a
            // child. Any count above zero means the product is in use.
            int recNum = 0;

            // クエリー
            string query = "";
            query = "";
            query += "SELECT COUNT(*) AS RECNUM";
            query += "  FROM ProductDetail";
            query += " WHERE ChildProductId   = @ChildProductId";
            query += "   AND groupcode        = @GroupCode";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ChildProductId", productId);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    // A COUNT(*) query without GROUP BY always yields one row, so Read succeeds
                    // whenever the command itself runs.
                    using (dr = sc.ExecuteReader())
                    {
                        // データの取得
                        if (dr.Read())
                        {
                            recNum = DBService.GetInt("RECNUM", 0, dr);
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is shown to the user and logged under code 990, together with the
                // class and method name. It is not rethrown, so recNum is still 0 and the method
                // returns false, the same answer as for an unreferenced product.
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
            }

            // Example: three detail lines naming this product as child give recNum 3 and the
            // result true; no such lines give false.
            return (recNum > 0);

        }

        /// <summary>
        /// 製品コード存在チェック
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="productCode">製品コード</param>
        /// <param name="withoutProductId">除外する製品ID</param>
        /// <returns>True : 使用中, False : 未使用</returns>
        public bool ExistsProductCode(int productType, string productCode, int withoutProductId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;

            // Counts products in the current group that already carry productCode, optionally
            // leaving one product out of the count.
            int recNum = 0;

            // クエリー
            string query = "";
            query += "SELECT COUNT(*) AS RECNUM";
            query += "  FROM ProductMaster";
            query += " WHERE ProductCode = @ProductCode";
            query += " AND   groupcode = @GroupCode";
            // A positive withoutProductId excludes that product, so a product being edited is not
            // reported as a duplicate of itself. With 0 or a negative value the code is checked
            // against every product in the group. Example: editing product 12 whose code is A01
            // counts only the other rows with A01.
            if (withoutProductId > 0)
            {
                query += "   AND ProductId  <> @ProductId";
            }

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductCode", productCode);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    // This parameter is added under the same condition as the clause above, so the
                    // number of placeholders and values stays equal. A mismatch would shift the
                    // positional binding or make the command fail.
                    if (withoutProductId > 0)
                    {
                        sc.Parameters.AddWithValue("@ProductId", withoutProductId);
                    }
                    using (dr = sc.ExecuteReader())
                    {
                        // データの取得
                        if (dr.Read())
                        {
                            recNum = DBService.GetInt("RECNUM", 0, dr);
                        }
                        dr.Close();
                    }
                }
            }
            catch
            {
                // Errors go to the caller unchanged; nothing is shown or logged here.
                throw;
            }

            // True when at least one other product in the group has this code.
            return (recNum > 0);

        }

        /// <summary>
        /// 製品コード,製品名存在チェック
        /// </summary>
        /// <param name="productType">製品タイプ</param>
        /// <param name="productCode">製品コード</param>
        /// <param name="productName">製品名</param>
        /// <param name="withoutProductId">除外する製品ID</param>
        /// <returns>True : 使用中, False : 未使用</returns>
        public bool ExistsProductCodeName(int productType, string productCode, string productName, int withoutProductId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;

            // Counts products in the current group whose code or whose name equals the input, with
            // the same optional exclusion as ExistsProductCode.
            int recNum = 0;

            // クエリー
            string query = "";
            query += "SELECT COUNT(*) AS RECNUM";
            query += "  FROM ProductMaster";
            // Because of the OR, true means the code or the name is already taken; the result does
            // not say which one. The parentheses make the group and exclusion conditions apply to
            // both alternatives. Without them AND would bind tighter than OR, and a matching code
            // in another group would be counted.
            query += " WHERE ( ProductCode =  @ProductCode OR ProductName = @productName";
            query += ") AND groupcode =  @GroupCode";
            if (withoutProductId > 0)
            {
                query += "   AND ProductId  <> @ProductId";
            }

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductCode", productCode);
                    // The placeholder is spelled @productName in the SQL, but binding is by
                    // position. This second value fills the second placeholder regardless of how
                    // the name is capitalised.
                    sc.Parameters.AddWithValue("@ProductName", productName);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    if (withoutProductId > 0)
                    {
                        sc.Parameters.AddWithValue("@ProductId", withoutProductId);
                    }
                    // Values are added as code, name, group, then the optional id, matching the
                    // placeholder order built above.
                    using (dr = sc.ExecuteReader())
                    {
                        // データの取得
                        if (dr.Read())
                        {
                            recNum = DBService.GetInt("RECNUM", 0, dr);
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is shown and logged with code 990, as in Used.
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
                // Unlike Used, this method also rethrows, so the caller still receives the
                // exception after it has been reported.
                throw;
            }

            return (recNum > 0);

        }

        /// <summary>
        /// レシピ用　製品詳細追加
        /// </summary>
        /// <param name="productDetailList">製品詳細リスト</param>
        /// <param name="type">製品タイプ</param>
        /// <returns>処理した件数</returns>
        public int DetailInsert(List<ProductDetail> productDetailList,int type)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            // Inserts detail lines one by one and filters some of them first. The filtering
            // depends on type: 1 applies the recipe rule based on ProductLevel; any other value
            // drops repeated (ProductId, DetailNo) keys.
            OleDbCommand sc;

            // クエリー
            string query = "";

            // Parallel lists. Entry i of productIdList and entry i of detailNoList together form
            // the (ProductId, DetailNo) key of the i-th row inserted in this call. Only the
            // non-recipe branch reads them.
            List<int> productIdList = new List<int>(); // 製品コードを保持
            List<int> detailNoList = new List<int>(); // 明細番号を保持
            bool isAdd = true;

            // Overwritten by each insert instead of being summed. The return value is therefore
            // the affected-row count of the last INSERT that ran, or 0 when the list was empty or
            // every row was skipped.
            int addCount = 0;

            // Recipe state carried from one row to the next. It is true while the most recent
            // level-0 row is an AnbunOya-type child, and only then are the nested rows after it
            // kept. It starts false, so nested rows before the first level-0 row are skipped.
            bool detailTitleCheck = false;

            foreach (ProductDetail record in productDetailList)
            {

                // Each record starts as an insert; only the filters below can turn it off.
                isAdd = true;


                // レシピの場合
                if (type == 1)
                {
                    //製品タイトル行
                    if (record.ChildProductType == ProductTypes.AnbunOya && record.ProductLevel == 0)
                    {
                        detailTitleCheck = true;
                    }
                    else
                    {
                        // A level-0 row of any other type closes the previous group. Rows with
                        // level above 0 leave the flag unchanged, so they inherit the state of the
                        // nearest preceding level-0 row.
                        if (record.ProductLevel == 0)
                        {
                            detailTitleCheck = false;
                        }
                    }

                    // 製品タイトル行を「残して」表示する
                    if (!detailTitleCheck && record.ProductLevel > 0)
                    {
                        // Only nested rows are dropped; level-0 rows are always inserted. Example
                        // with rows L0(AnbunOya), L1, L1, L0(other type), L1: the flag reads true,
                        // true, true, false, false, so the first four rows are inserted and the
                        // last L1 is skipped.
                        isAdd = false;
                    }
                }
                // レシピ以外の場合
                else
                {
                    // 行の情報をチェック
                    if (record.AnbunOya == 0)
                    {
                        // Linear scan of the keys inserted so far. Only rows with AnbunOya 0 are
                        // checked; rows with a nonzero AnbunOya are always inserted. Example: two
                        // records with ProductId 5 and DetailNo 3, both with AnbunOya 0. The first
                        // is inserted and recorded, the second matches it and is skipped.
                        for (int i = 0; i < productIdList.Count; i++)
                        {
                            if (record.ProductId == productIdList[i]
                                && record.DetailNo == detailNoList[i])
                            {
                                isAdd = false;
                                break;
                            }
                        }
                    }
                }

                if (isAdd)
                {

                    // The SQL text is identical for every row but is rebuilt, and a new command
                    // created, for each record. The column list and the VALUES placeholders must
                    // stay in matching order.
                    query = "";
                    query += "INSERT";
                    query += "  INTO ProductDetail";
                    query += "(";
                    query += "  groupcode";
                    query += ", ProductId";
                    query += ", DetailNo";
                    query += ", ChildProductType";
                    query += ", ChildProductId";
                    query += ", FoodId";
                    query += ", FoodNumber";
                    query += ", Weight";
                    query += ", Origin";
                    query += ", UsageName";
                    query += ", Gmo";
                    query += ", DispOrder";
                    query += ", UpdateDate";
                    query += ", UpdateUser";
                    query += ", AddDate";
                    query += ", AddUser";
                    query += ", AnbunKbn";
                    query += ", AnbunOya";
                    query += ")";
                    query += "VALUES";
                    query += "(";
                    query += "  @GroupCode";
                    query += ", @ProductId";
                    query += ", @DetailNo";
                    query += ", @ChildProductType";
                    query += ", @ChildProductId";
                    query += ", @FoodId";
                    query += ", @FoodNumber";
                    query += ", @Weight";
                    query += ", @Origin";
                    query += ", @UsageName";
                    query += ", @Gmo";
                    query += ", @DispOrder";
                    query += ", @UpdateDate";
                    query += ", @UpdateUser";
                    query += ", @AddDate";
                    query += ", @AddUser";
                    query += ", @AnbunKbn";
                    query += ", @AnbunOya";
                    query += ")";

                    try
                    {
                        // Each row runs as its own command. If one fails, rows inserted before it
                        // are not removed by this method.
                        using (sc = db.GetCommand(query))
                        {
                            // Values are added in exactly the order of the VALUES placeholders,
                            // because binding is positional.
                            sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                            sc.Parameters.AddWithValue("@ProductId", record.ProductId);
                            sc.Parameters.AddWithValue("@DetailNo", record.DetailNo);
                            sc.Parameters.AddWithValue("@ChildProductType", record.ChildProductType);
                            sc.Parameters.AddWithValue("@ChildProductId", record.ChildProductId);
                            sc.Parameters.AddWithValue("@FoodId", record.FoodId);
                            sc.Parameters.AddWithValue("@FoodNumber", record.FoodNumber);
                            sc.Parameters.AddWithValue("@Weight", record.Weight);
                            sc.Parameters.AddWithValue("@Origin", record.Origin);
                            sc.Parameters.AddWithValue("@UsageName", record.UsageName);
                            sc.Parameters.AddWithValue("@Gmo", record.Gmo);
                            sc.Parameters.AddWithValue("@DispOrder", record.DispOrder);
                            sc.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                            // The current user from NMService.isUserId is recorded as both the
                            // updater and the creator of the new line.
                            sc.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                            sc.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                            sc.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                            sc.Parameters.AddWithValue("@AnbunKbn", record.AnbunKbn);
                            sc.Parameters.AddWithValue("@AnbunOya", record.AnbunOya);
                            addCount = sc.ExecuteNonQuery();
                            // The key is recorded only after ExecuteNonQuery returns, so the lists
                            // hold only rows that were actually written.
                            productIdList.Add(record.ProductId);
                            detailNoList.Add(record.DetailNo);
                        }
                    }
                    catch
                    {
                        // Any failure ends the whole loop and propagates to the caller. The
                        // running addCount is then not returned.
                        throw;
                    }
                }
            }
            return addCount;
        }

        /// <summary>
        /// 製品マスタ追加
        /// </summary>
        /// <param name="productMaster">追加データ</param>
        /// <returns>実行行数</returns>
        public int Insert(ProductMaster productMaster)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;

            // Writes one new ProductMaster row under the current group and returns the
            // affected-row count, normally 1.
            int retVal = 0;

            // クエリー
            string query = "";
            query += "INSERT";
            query += "  INTO ProductMaster";
            query += "(";
            query += "  groupcode";
            query += ", ProductId";
            query += ", ProductType";
            query += ", ProductCode";
            query += ", ProductName";
            query += ", ProductDisp";
            query += ", ProductKana";
            query += ", ProductGroup";
            query += ", CreationDate";
            query += ", ExpirationType";
            query += ", ExpirationDate";
            query += ", ExpirationText";
            query += ", CapacityValue";
            query += ", CapacityUnit";
            query += ", ContaminationShow";
            query += ", ContaminationText";
            query += ", StorageProcedure";
            query += ", LabelWeightText";
            query += ", LabelWeightValue";
            query += ", SellerId";
            query += ", ProcessorId";
            query += ", ImporterId";
            query += ", ManufacturerId";
            query += ", Label";
            query += ", Recipe";
            query += ", Remarks";
            query += ", AddDate";
            query += ", AddUser";
            query += ", Assortment";
            query += ", NutritionLabelIndx";
            query += ")";
            query += "VALUES";
            query += "(";
            query += "  @GroupCode";
            query += ", @ProductId";
            query += ", @ProductType";
            query += ", @ProductCode";
            query += ", @ProductName";
            query += ", @ProductDisp";
            query += ", @ProductKana";
            query += ", @ProductGroup";
            query += ", @CreationDate";
            query += ", @ExpirationType";
            query += ", @ExpirationDate";
            query += ", @ExpirationText";
            query += ", @CapacityValue";
            query += ", @CapacityUnit";
            query += ", @ContaminationShow";
            query += ", @ContaminationText";
            query += ", @StorageProcedure";
            query += ", @LabelWeightText";
            query += ", @LabelWeightValue";
            query += ", @SellerId";
            query += ", @ProcessorId";
            query += ", @ImporterId";
            query += ", @ManufacturerId";
            query += ", @Label";
            query += ", @Recipe";
            query += ", @Remarks";
            query += ", @AddDate";
            query += ", @AddUser";
            query += ", @Assortment";
            query += ", @NutritionLabelIndx";
            query += ")";

            // The new id is stored back into the caller's productMaster before the INSERT, so
            // after a successful return the caller's object carries the id that was saved. Because
            // GetProductId runs inside this try, a failure of its MAX query also reaches the
            // caller.
            try
            {
                // 製品IDを取得
                productMaster.ProductId = this.GetProductId();

                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    // The parameters follow the column list one for one. Adding or removing a
                    // column means changing the column list, the VALUES list and this sequence
                    // together.
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    sc.Parameters.AddWithValue("@ProductId", productMaster.ProductId);
                    sc.Parameters.AddWithValue("@ProductType", productMaster.ProductType);
                    sc.Parameters.AddWithValue("@ProductCode", productMaster.ProductCode);
                    sc.Parameters.AddWithValue("@ProductName", productMaster.ProductName);
                    sc.Parameters.AddWithValue("@ProductDisp", productMaster.ProductDisp);
                    sc.Parameters.AddWithValue("@ProductKana", productMaster.ProductKana);
                    sc.Parameters.AddWithValue("@ProductGroup", productMaster.ProductGroup);
                    sc.Parameters.AddWithValue("@CreationDate", productMaster.CreationDate.ToObject());
                    sc.Parameters.AddWithValue("@ExpirationType", productMaster.ExpirationType);
                    sc.Parameters.AddWithValue("@ExpirationDate", productMaster.ExpirationDate.ToObject());
                    sc.Parameters.AddWithValue("@ExpirationText", productMaster.ExpirationText);
                    sc.Parameters.AddWithValue("@CapacityValue", productMaster.CapacityValue);
                    sc.Parameters.AddWithValue("@CapacityUnit", productMaster.CapacityUnit);
                    sc.Parameters.AddWithValue("@ContaminationShow", productMaster.ContaminationShow);
                    sc.Parameters.AddWithValue("@ContaminationText", productMaster.ContaminationText);
                    sc.Parameters.AddWithValue("@StorageProcedure", productMaster.StorageProcedure);
                    sc.Parameters.AddWithValue("@LabelWeightText", productMaster.LabelWeightText);
                    sc.Parameters.AddWithValue("@LabelWeightValue", productMaster.LabelWeightValue);
                    sc.Parameters.AddWithValue("@SellerId", productMaster.SellerId);
                    sc.Parameters.AddWithValue("@ProcessorId", productMaster.ProcessorId);
                    sc.Parameters.AddWithValue("@ImporterId", productMaster.ImporterId);
                    sc.Parameters.AddWithValue("@ManufacturerId", productMaster.ManufacturerId);
                    sc.Parameters.AddWithValue("@Label", productMaster.Label);
                    sc.Parameters.AddWithValue("@Recipe", productMaster.Recipe);
                    sc.Parameters.AddWithValue("@Remarks", productMaster.Remarks);
                    // Only AddDate and AddUser are stamped here. UpdateDate and UpdateUser are not
                    // part of this INSERT.
                    sc.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    sc.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                    sc.Parameters.AddWithValue("@Assortment", productMaster.Assortment);
                    sc.Parameters.AddWithValue("@NutritionLabelIndx", productMaster.NutritionLabelIndx);
                    // Returns 1 when the row is written; any failure is rethrown below instead of
                    // returning 0.
                    retVal = sc.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return retVal;

        }

        /// <summary>
        /// 製品マスタ変更
        /// </summary>
        /// <param name="productMaster">追加データ</param>
        /// <returns>実行行数</returns>
        public int Update(ProductMaster productMaster)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;

            // Rewrites every editable column of the row selected by ProductId alone. The WHERE
            // clause has no group condition, and groupcode itself is set to the current group.
            int retVal = 0;

            // クエリー
            string query = "";
            query += "UPDATE ProductMaster";
            query += "   SET groupcode         = @GroupCode";
            query += "     , ProductType       = @ProductType";
            query += "     , ProductCode       = @ProductCode";
            query += "     , ProductName       = @ProductName";
            query += "     , ProductDisp       = @ProductDisp";
            query += "     , ProductKana       = @ProductKana";
            query += "     , ProductGroup      = @ProductGroup";
            query += "     , CreationDate      = @CreationDate";
            query += "     , ExpirationType    = @ExpirationType";
            query += "     , ExpirationDate    = @ExpirationDate";
            query += "     , ExpirationText    = @ExpirationText";
            query += "     , CapacityValue     = @CapacityValue";
            query += "     , CapacityUnit      = @CapacityUnit";
            query += "     , ContaminationShow = @ContaminationShow";
            query += "     , ContaminationText = @ContaminationText";
            query += "     , StorageProcedure  = @StorageProcedure";
            query += "     , LabelWeightText   = @LabelWeightText";
            query += "     , LabelWeightValue  = @LabelWeightValue";
            query += "     , SellerId          = @SellerId";
            query += "     , ProcessorId       = @ProcessorId";
            query += "     , ImporterId        = @ImporterId";
            query += "     , ManufacturerId    = @ManufacturerId";
            query += "     , Label             = @Label";
            query += "     , Recipe            = @Recipe";
            query += "     , Remarks           = @Remarks";
            query += "     , UpdateDate        = @UpdateDate";
            query += "     , UpdateUser        = @UpdateUser";
            query += "     , Assortment        = @Assortment";
            query += "     , NutritionLabelIndx= @NutritionLabelIndx";
            query += " WHERE ProductId         = @ProductId";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    // Values follow the SET list in order. @ProductId comes last because its
                    // placeholder sits in the trailing WHERE clause; moving it earlier would shift
                    // every positional binding.
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    sc.Parameters.AddWithValue("@ProductType", productMaster.ProductType);
                    sc.Parameters.AddWithValue("@ProductCode", productMaster.ProductCode);
                    sc.Parameters.AddWithValue("@ProductName", productMaster.ProductName);
                    sc.Parameters.AddWithValue("@ProductDisp", productMaster.ProductDisp);
                    sc.Parameters.AddWithValue("@ProductKana", productMaster.ProductKana);
                    sc.Parameters.AddWithValue("@ProductGroup", productMaster.ProductGroup);
                    sc.Parameters.AddWithValue("@CreationDate", productMaster.CreationDate.ToObject());
                    sc.Parameters.AddWithValue("@ExpirationType", productMaster.ExpirationType);
                    sc.Parameters.AddWithValue("@ExpirationDate", productMaster.ExpirationDate.ToObject());
                    sc.Parameters.AddWithValue("@ExpirationText", productMaster.ExpirationText);
                    sc.Parameters.AddWithValue("@CapacityValue", productMaster.CapacityValue);
                    sc.Parameters.AddWithValue("@CapacityUnit", productMaster.CapacityUnit);
                    sc.Parameters.AddWithValue("@ContaminationShow", productMaster.ContaminationShow);
                    sc.Parameters.AddWithValue("@ContaminationText", productMaster.ContaminationText);
                    sc.Parameters.AddWithValue("@StorageProcedure", productMaster.StorageProcedure);
                    sc.Parameters.AddWithValue("@LabelWeightText", productMaster.LabelWeightText);
                    sc.Parameters.AddWithValue("@LabelWeightValue", productMaster.LabelWeightValue);
                    sc.Parameters.AddWithValue("@SellerId", productMaster.SellerId);
                    sc.Parameters.AddWithValue("@ProcessorId", productMaster.ProcessorId);
                    sc.Parameters.AddWithValue("@ImporterId", productMaster.ImporterId);
                    sc.Parameters.AddWithValue("@ManufacturerId", productMaster.ManufacturerId);
                    sc.Parameters.AddWithValue("@Label", productMaster.Label);
                    sc.Parameters.AddWithValue("@Recipe", productMaster.Recipe);
                    sc.Parameters.AddWithValue("@Remarks", productMaster.Remarks);
                    // Only UpdateDate and UpdateUser are stamped; AddDate and AddUser are not in
                    // the SET list and keep their stored values.
                    sc.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    sc.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    sc.Parameters.AddWithValue("@Assortment", productMaster.Assortment);
                    sc.Parameters.AddWithValue("@NutritionLabelIndx", productMaster.NutritionLabelIndx);
                    sc.Parameters.AddWithValue("@ProductId", productMaster.ProductId);
                    retVal = sc.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            // Rows changed: 1 normally, or 0 when no row has that ProductId.
            return retVal;

        }

        /// <summary>
        /// 製品マスタ削除
        /// </summary>
        /// <param name="productId">削除対象データの製品ID</param>
        /// <returns>実行行数</returns>
        public int Delete(int productId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;

            // Removes the ProductMaster row by id alone, with no group filter. The product's
            // ProductDetail lines are not touched here; DeleteDetail removes those.
            int retVal = 0;

            // クエリー
            string query = "";
            query = "";
            query += "DELETE";
            query += "  FROM ProductMaster";
            query += " WHERE ProductId = @ProductId";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductId", productId);
                    retVal = sc.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
                // The error is shown and logged, then rethrown, so the caller still sees the
                // failure.
                throw;
            }
            return retVal;

        }

        /// <summary>
        /// 製品詳細マスタ削除
        /// </summary>
        /// <param name="productId">削除対象データの製品ID</param>
        /// <returns>実行行数</returns>
        public int DeleteDetail(int productId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;

            // Removes every detail line of the product in the current group and returns how many
            // were deleted, which is 0 for a product with no lines. Calling this and then
            // DetailInsert replaces a product's detail set.
            int retVal = 0;

            // クエリー
            string query = "";
            query = "";
            query += "DELETE";
            query += "  FROM ProductDetail";
            query += " WHERE ProductId = @ProductId";
            query += " AND groupcode = @GroupCode";

            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductId", productId);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    retVal = sc.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
                // Reported and then rethrown, as in Delete.
                throw;
            }
            return retVal;

        }

        /// <summary>
        /// 製品マスタリストを取得
        /// </summary>
        /// <param name="searchCondition">検索条件</param>
        /// <returns>製品マスタリスト</returns>
        public List<ProductMaster> GetProductMasterList(ProductMasterSearch searchCondition)
        {
            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;

            // 製品マスター検索のクエリーを発行
            string query = "";
            // Builds the search query piece by piece. The base columns are always selected; the
            // join, the summed weight, the grouping and the optional filters depend on
            // searchCondition.
            query += "SELECT ProductMaster.ProductId";
            query += "     , ProductMaster.ProductType";
            query += "     , ProductMaster.ProductCode";
            query += "     , ProductMaster.ProductName";
            query += "     , ProductMaster.ProductDisp";
            query += "     , ProductMaster.ProductKana";
            query += "     , ProductMaster.CreationDate";
            // For Shikomihin the query joins ProductDetail and adds the summed Weight of the
            // detail lines. Because the join is INNER, a Shikomihin product with no detail lines
            // in the group does not appear in the result.
            if (searchCondition.ProductType == ProductTypes.Shikomihin)
            {
                query += "     , SUM(ProductDetail.Weight) AS SumWeight";
                query += "  FROM ProductMaster  INNER JOIN ProductDetail ON ProductMaster.ProductId = ProductDetail.ProductId";
            }
            else
            {
                query += "  FROM ProductMaster";
            }
            query += " WHERE ProductMaster.ProductType = @ProductType";
            query += " AND ProductMaster.groupcode = @GroupCode";
            if (searchCondition.ProductType == ProductTypes.Shikomihin)
            {
                query += " AND ProductDetail.groupcode = @GroupCode";
            }
            // Each optional filter is appended only when it is set. The matching parameter is
            // added further down under the same condition, in the same order, so placeholders and
            // positional values stay aligned.
            if (searchCondition.CreationDateF != null)
            {
                query += "   AND ProductMaster.CreationDate >= @CreationDateF";
            }
            if (searchCondition.CreationDateT != null)
            {
                query += "   AND ProductMaster.CreationDate <= @CreationDateT";
            }
            if (searchCondition.ProductGroup > 0)
            {
                query += "   AND ProductMaster.ProductGroup  = @ProductGroup";
            }
            // ProductCode and ProductName must not be null. Their Length is read here, before the
            // try block, so a null would throw straight to the caller instead of being shown and
            // logged.
            if (searchCondition.ProductCode.Length > 0)
            {
                // Prefix match: the value gets a trailing %, so AB finds AB01 and ABC but not XAB.
                query += "   AND ProductMaster.ProductCode LIKE @ProductCode";
            }
            if (searchCondition.ProductName.Length > 0)
            {
                // Contains match on any of the three name columns. Three separately named
                // parameters carry the same value because each placeholder is filled by its own
                // positional value.
                query += "   AND (";
                query += "       ProductMaster.ProductName LIKE @ProductName1";
                query += "    OR ProductMaster.ProductDisp LIKE @ProductName2";
                query += "    OR ProductMaster.ProductKana LIKE @ProductName3";
                query += "       )";
            }
            if (searchCondition.ProductType == ProductTypes.Shikomihin)
            {
                // For the SUM, every selected column that is not aggregated must appear in GROUP
                // BY. A column added to the SELECT in this mode must also be added here.
                query += "  GROUP BY ProductMaster.ProductId, ProductMaster.ProductType, ProductMaster.ProductCode, ProductMaster.ProductName, ProductMaster.ProductDisp, ProductMaster.ProductKana, ProductMaster.CreationDate  ";
            }
            query += " ORDER BY";
            query += "       ProductMaster.ProductName";

            List<ProductMaster> niList = new List<ProductMaster>();
            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductType", searchCondition.ProductType);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    if (searchCondition.ProductType == ProductTypes.Shikomihin)
                    {
                        // A second @GroupCode value for the ProductDetail.groupcode placeholder.
                        // With positional binding, each occurrence needs its own entry even though
                        // the name repeats.
                        sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    }                    
                    if (searchCondition.CreationDateF != null)
                    {
                        sc.Parameters.AddWithValue("@CreationDateF", searchCondition.CreationDateF);
                    }
                    if (searchCondition.CreationDateT != null)
                    {
                        sc.Parameters.AddWithValue("@CreationDateT", searchCondition.CreationDateT);
                    }
                    if (searchCondition.ProductGroup > 0)
                    {
                        sc.Parameters.AddWithValue("@ProductGroup", searchCondition.ProductGroup);
                    }
                    if (searchCondition.ProductCode.Length > 0)
                    {
                        // Example: searching for AB binds AB%.
                        sc.Parameters.AddWithValue("@ProductCode", searchCondition.ProductCode + "%");
                    }
                    if (searchCondition.ProductName.Length > 0)
                    {
                        // Example: searching for rice binds %rice% to all three name placeholders.
                        sc.Parameters.AddWithValue("@ProductName1", "%" + searchCondition.ProductName + "%");
                        sc.Parameters.AddWithValue("@ProductName2", "%" + searchCondition.ProductName + "%");
                        sc.Parameters.AddWithValue("@ProductName3", "%" + searchCondition.ProductName + "%");
                    }
                    using (dr = sc.ExecuteReader())
                    {
                        // 帳票データリストを作成
                        while (dr.Read())
                        {
                            ProductMaster productMaster = new ProductMaster();
                            productMaster.ProductId = DBService.GetInt("ProductId", 0, dr);
                            productMaster.ProductType = DBService.GetInt("ProductType", 0, dr);
                            productMaster.ProductCode = DBService.GetString("ProductCode", "", dr);
                            productMaster.ProductName = DBService.GetString("ProductName", "", dr);
                            productMaster.ProductDisp = DBService.GetString("ProductDisp", "", dr);
                            productMaster.ProductKana = DBService.GetString("ProductKana", "", dr);
                            productMaster.CreationDate = DBService.GetDateTime("CreationDate", null, dr);
                            // SumWeight is selected only in Shikomihin mode, with 0 passed as its
                            // fallback. The value is stored on SumWeith.
                            productMaster.SumWeith = DBService.GetDouble("SumWeight", 0, dr);
                            niList.Add(productMaster);
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and logged but not rethrown. The returned list then holds
                // whatever rows were read before the failure, possibly none.
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
            }
            return niList;
        }
        /// <summary>
        /// 製品マスタデータを取得
        /// </summary>
        /// <param name="productId">製品ID</param>
        /// <returns>製品マスタデータ</returns>
        public ProductMaster GetProductMasterData(int productId)
        {
            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;
            // クエリー
            string query = "";
            query += "SELECT ProductId";
            query += "     , ProductType";
            query += "     , ProductCode";
            query += "     , ProductName";
            query += "     , ProductDisp";
            query += "     , ProductKana";
            query += "     , ProductGroup";
            query += "     , CreationDate";
            query += "     , ExpirationType";
            query += "     , ExpirationDate";
            query += "     , ExpirationText";
            query += "     , CapacityValue";
            query += "     , CapacityUnit";
            query += "     , ContaminationShow";
            query += "     , ContaminationText";
            query += "     , StorageProcedure";
            query += "     , LabelWeightText";
            query += "     , LabelWeightValue";
            query += "     , SellerId";
            query += "     , ProcessorId";
            query += "     , ImporterId";
            query += "     , ManufacturerId";
            query += "     , Label";
            query += "     , Recipe";
            query += "     , Remarks";
            query += "     , Assortment";
            query += "     , NutritionLabelIndx";
            query += "  FROM ProductMaster";
            query += " WHERE ProductId = @ProductId";
            query += " AND groupcode = @GroupCode";

            // Created before the query, so a missing product or an error still produces a non-null
            // object. In those cases its fields keep the values set by the ProductMaster
            // constructor, and callers must check its contents rather than test for null.
            ProductMaster productMaster = new ProductMaster();
            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    sc.Parameters.AddWithValue("@ProductId", productId);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    using (dr = sc.ExecuteReader())
                    {
                        // データの取得
                        if (dr.Read())
                        {
                            // Each column is read with an explicit fallback: 0 for numbers, an
                            // empty string for text, null for dates and false for flags.
                            productMaster.ProductId = DBService.GetInt("ProductId", 0, dr);
                            productMaster.ProductType = DBService.GetInt("ProductType", 0, dr);
                            productMaster.ProductCode = DBService.GetString("ProductCode", "", dr);
                            productMaster.ProductName = DBService.GetString("ProductName", "", dr);
                            productMaster.ProductDisp = DBService.GetString("ProductDisp", "", dr);
                            productMaster.ProductKana = DBService.GetString("ProductKana", "", dr);
                            productMaster.ProductGroup = DBService.GetInt("ProductGroup", 0, dr);
                            productMaster.CreationDate = DBService.GetDateTime("CreationDate", null, dr);
                            productMaster.ExpirationType = DBService.GetInt("ExpirationType", 0, dr);
                            productMaster.ExpirationDate = DBService.GetDateTime("ExpirationDate", null, dr);
                            productMaster.ExpirationText = DBService.GetString("ExpirationText", "", dr);
                            productMaster.CapacityValue = DBService.GetDouble("CapacityValue", 0, dr);
                            productMaster.CapacityUnit = DBService.GetString("CapacityUnit", "", dr);
                            productMaster.ContaminationShow = DBService.GetBool("ContaminationShow", false, dr);
                            productMaster.ContaminationText = DBService.GetString("ContaminationText", "", dr);
                            productMaster.StorageProcedure = DBService.GetString("StorageProcedure", "", dr);
                            productMaster.LabelWeightText = DBService.GetString("LabelWeightText", "", dr);
                            productMaster.LabelWeightValue = DBService.GetDouble("LabelWeightValue", 0, dr);
                            productMaster.SellerId = DBService.GetInt("SellerId", 0, dr);
                            productMaster.ProcessorId = DBService.GetInt("ProcessorId", 0, dr);
                            productMaster.ImporterId = DBService.GetInt("ImporterId", 0, dr);
                            productMaster.ManufacturerId = DBService.GetInt("ManufacturerId", 0, dr);
                            productMaster.Label = DBService.GetString("Label", "", dr);
                            productMaster.Recipe = DBService.GetString("Recipe", "", dr);
                            productMaster.Remarks = DBService.GetString("Remarks", "", dr);
                            productMaster.Assortment = DBService.GetBool("Assortment", false, dr);
                            productMaster.NutritionLabelIndx = DBService.GetInt("NutritionLabelIndx", 0, dr);
                            // The display names are cleared first, so each stays empty when its id
                            // is 0 or less and no lookup runs.
                            productMaster.ProductGroupName = "";
                            productMaster.SellerName = "";
                            productMaster.ProcessorName = "";
                            productMaster.ImporterName = "";
                            productMaster.ManufacturerName = "";
                            if (productMaster.ProductGroup > 0)
                            {
                                // The group name is looked up by both the product type and the
                                // group number.
                                ProductGroupMaster productGroupMaster = ProductGroupMasterManager.GetProductGroupMasterData(productMaster.ProductType, productMaster.ProductGroup);
                                productMaster.ProductGroupName = productGroupMaster.GroupName;
                            }
                            if (productMaster.SellerId > 0)
                            {
                                // Each of the four company roles is resolved with its own
                                // CompanyMasterManager call, so up to four extra lookups run while
                                // this reader is still open.
                                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.SellerId);
                                productMaster.SellerName = companyMaster.CompanyName;
                            }
                            if (productMaster.ProcessorId > 0)
                            {
                                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ProcessorId);
                                productMaster.ProcessorName = companyMaster.CompanyName;
                            }
                            if (productMaster.ImporterId > 0)
                            {
                                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ImporterId);
                                productMaster.ImporterName = companyMaster.CompanyName;
                            }
                            if (productMaster.ManufacturerId > 0)
                            {
                                CompanyMaster companyMaster = CompanyMasterManager.GetCompanyMasterData(productMaster.ManufacturerId);
                                productMaster.ManufacturerName = companyMaster.CompanyName;
                            }
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and logged, not rethrown, so the caller receives the partly or
                // wholly unfilled object.
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
            }
            return productMaster;
        }

        /// <summary>
        /// Collects a product's allergy categories from its detail lines. FoodIds of lines with
        /// ChildProductType 8 are looked up in FoodIngredientAllergy, and those of lines with type
        /// 9 in FoodAdditiveAllergy. UNION merges the two results and drops duplicates, so each
        /// category appears at most once, and the query does not fix the order of the list.
        /// </summary>
        public List<string> GetProductAllergyList(int productId)
        {

            // データベース操作用オブジェクトのインスタンスを作成
            MdbService db = new MdbService();
            OleDbCommand sc;
            OleDbDataReader dr;

            // クエリー
            string query = "";
            query += "SELECT AllergyCategory";
            query += "  FROM FoodIngredientAllergy";
            query += " WHERE FoodId IN";
            query += "       (";
            query += "SELECT FoodId";
            query += "  FROM ProductDetail";
            // The type numbers are written directly into the SQL text; only the product id and the
            // group are parameters.
            query += " WHERE ChildProductType = " + Convert.ToString(8);
            query += "   AND ProductId        = @ProductId";
            query += "   AND groupcode        = @GroupCode";
            query += "       )";
            query += " UNION ";
            query += "SELECT AllergyCategory";
            query += "  FROM FoodAdditiveAllergy";
            query += " WHERE FoodId IN";
            query += "       (";
            query += "SELECT FoodId";
            query += "  FROM ProductDetail";
            query += " WHERE ChildProductType = " + Convert.ToString(9);
            query += "   AND ProductId        = @ProductId";
            query += "   AND groupcode        = @GroupCode";
            query += "       )";

            List<string> rstList = new List<string>();
            try
            {
                // クエリー実行
                using (sc = db.GetCommand(query))
                {
                    // The query has four placeholders: @ProductId and @GroupCode in each half of
                    // the UNION. Positional binding needs all four values in this order, even
                    // though the names repeat.
                    sc.Parameters.AddWithValue("@ProductId", productId);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    sc.Parameters.AddWithValue("@ProductId", productId);
                    sc.Parameters.AddWithValue("@GroupCode", NMService.isGroupId);
                    using (dr = sc.ExecuteReader())
                    {
                        // 結果リストを作成
                        while (dr.Read())
                        {
                            rstList.Add(DBService.GetString("AllergyCategory", "", dr));
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // On error the message is shown and logged, and an empty or partial list is
                // returned.
                MessageBoxEx.Show(
                    e.Message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);

                // ログ出力
                LogTblManager.Save(
                    990,
                    this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name,
                    e.Message);
            }

            return rstList;

        }

    }
}
