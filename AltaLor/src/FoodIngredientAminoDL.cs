/*
 * Reads and writes per-food amino acid rows in one of two database tables, chosen by a product
 * type code, and does arithmetic on the resulting FoodIngredientAmino objects. Each data method
 * creates its own MdbService, maps productType 8 or 9 to a table name with the same switch, builds
 * SQL text and binds values through OleDbCommand parameters. Exists and GetFoodIngredientAmino
 * catch errors, show them in a message box and log them, then return a default value. Insert,
 * Update and Delete let exceptions reach the caller. CalculateByWeight and Sum change the object
 * passed in and then call its Calc. Apart from the Component and the dispose flag, the class keeps
 * no state, so its methods do not depend on call order.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AltaLor.Classes;
using AltaLor.Forms;


namespace AltaLor
{
    /// <summary>
    /// 商品別アミノ酸のDL
    /// </summary>
    class FoodIngredientAminoDL : IDisposable
    {

        #region IDisposable

        // ディスポーザブル パターンの実装
        private Component component = new Component();
        /// <summary>
        /// Set once by Dispose(bool). Later calls skip the release step, so the component is
        /// disposed at most once even if Dispose is called again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodIngredientAminoDL()
        {
        }

        /// <summary>
        /// デストラクタ : ファイナライザ
        /// </summary>
        ~FoodIngredientAminoDL()
        {
            // Passes false because, during finalization, managed objects such as the component may
            // already have been collected. This path only sets the flag.
            Dispose(false);
        }

        /// <summary>
        /// Dispose メソッドはクライアントから呼び出して、
        /// アンマネージ リソースの解放処理をする。
        /// </summary>
        public void Dispose()
        {
            // Releases managed resources first. Suppressing finalization afterwards stops the
            // finalizer from running this cleanup a second time.
            Dispose(true);
            // 継承先クラスのために、Dispose を非公開関数として作っておくと良い。

            // Finalize() メソッドで、ファイナライザ呼出しを抑止
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// （Dispose メソッド）
        /// </summary>
        /// <param name="disposing">
        /// Disposeメソッドからの呼び出しの場合、trueが渡される。
        /// ファイナライザからの呼び出しの場合は、falseが渡される。
        /// </param>
        private void Dispose(bool disposing)
        {
            // A repeated call finds disposed already true and does nothing, which makes Dispose
            // safe to call more than once.
            if (!this.disposed)
            {
                // Only the explicit Dispose path touches the component, since it is a managed
                // object.
                if (disposing)
                {
                    // マネージ リソースを解放する
                    component.Dispose();
                }

                // Set on both the Dispose and the finalizer path, so neither path repeats the
                // work.
                disposed = true;
            }
        }

        #endregion

        #region 存在チェック

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="productType"></param>
        /// <param name="foodId"></param>
        /// <returns></returns>
        public bool Exists(int productType, int foodId)
        {
            // Each call creates its own MdbService instance. Nothing from it is kept in a field
            // between calls.
            MdbService mdbService = new MdbService();
            // Stays 0 when the query throws or returns no row, and then the method returns false.
            int recordCount = 0;
            string tableName = "";
            // Product type 8 selects the ingredient table and 9 the additive table. Any other
            // value leaves tableName empty, so callers are expected to pass 8 or 9. The same
            // switch is repeated in every data method.
            switch (productType)
            {
                case 8:
                    tableName = "FoodIngredientChartAmino";
                    break;
                case 9:
                    tableName = "FoodAdditiveChartAmino";
                    break;
            }
            string commandText = "";
            // COUNT(*) is aliased RECNUM so the reader below can fetch it by column name.
            commandText += "SELECT COUNT(*) AS RECNUM";
            // The table name is concatenated rather than parameterized because SQL parameters can
            // stand only for values, not identifiers. Here it comes only from the two literals in
            // the switch.
            commandText += "  FROM " + tableName;
            commandText += " WHERE FoodId = @FoodId";

            try
            {
                // Command
                using (OleDbCommand command = mdbService.GetCommand(commandText))
                {
                    // Parameter
                    command.Parameters.AddWithValue("@FoodId", foodId);

                    // Execute
                    using (OleDbDataReader dr = command.ExecuteReader())
                    {
                        // データ取得
                        if (dr.Read())
                        {
                            // COUNT(*) yields exactly one row, so Read normally succeeds. For
                            // example, two stored rows with this FoodId give 2 and the method
                            // returns true.
                            recordCount = DBService.GetInt("RECNUM", 0, dr);
                        }

                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged, not rethrown. A caller therefore sees false both
                // for a missing row and for a failed query.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // Any count above zero counts as existing, so duplicate rows also give true.
            return (recordCount > 0);
        }

        #endregion

        #region 登録

        /// <summary>
        /// Adds one row for the food to the table chosen by productType and returns
        /// ExecuteNonQuery's affected-row count, which is 1 on success. Nothing here checks for an
        /// existing row with the same FoodId, so choosing between Insert and Update, for example
        /// with Exists, is left to the caller.
        /// </summary>
        public int Insert(int productType, FoodIngredientAmino foodIngredientAmino)
        {
            MdbService mdbService = new MdbService();
            int retVal = 0;
            string tableName = "";
            switch (productType)
            {
                case 8:
                    tableName = "FoodIngredientChartAmino";
                    break;
                case 9:
                    tableName = "FoodAdditiveChartAmino";
                    break;
            }
            string commandText = "";

            // Insert
            commandText += "INSERT";
            commandText += "  INTO " + tableName;
            // The column order here must match the VALUES placeholders below and the order in
            // which parameters are added.
            commandText += "(";
            commandText += "    FoodId";
            commandText += "  , FoodNumber";
            commandText += "  , Protein";
            commandText += "  , Isoleucine";
            commandText += "  , Leucine";
            commandText += "  , Lysine";
            commandText += "  , Methionine";
            commandText += "  , Cysteine";
            commandText += "  , SulfurAminoAcidTotal";
            commandText += "  , Phenylalanine";
            commandText += "  , Thyrosin";
            commandText += "  , AromaticAminoAcidTotal";
            commandText += "  , Threonine";
            commandText += "  , Triptophan";
            commandText += "  , Valine";
            commandText += "  , Histidine";
            commandText += "  , Arginine";
            commandText += "  , Alanine";
            commandText += "  , AsparticAcid";
            commandText += "  , GlutamicAcid";
            commandText += "  , Glycine";
            commandText += "  , Proline";
            commandText += "  , Ceric";
            commandText += "  , Moisture";
            commandText += "  , AminoAcidProtein";
            commandText += "  , AminoAcidTotal";
            commandText += "  , Ammonia";
            commandText += "  , SurplusAmmonia";
            commandText += "  , Hydroxyproline";
            commandText += "  , AddDate";
            commandText += "  , AddUser";
            commandText += ")";

            // The placeholders follow the column list exactly. OleDb binds parameters by their
            // position, not their name, so this order and the AddWithValue sequence must stay in
            // step.
            commandText += "VALUES";
            commandText += "(";
            commandText += "    @FoodId";
            commandText += "  , @FoodNumber";
            commandText += "  , @Protein";
            commandText += "  , @Isoleucine";
            commandText += "  , @Leucine";
            commandText += "  , @Lysine";
            commandText += "  , @Methionine";
            commandText += "  , @Cysteine";
            commandText += "  , @SulfurAminoAcidTotal";
            commandText += "  , @Phenylalanine";
            commandText += "  , @Thyrosin";
            commandText += "  , @AromaticAminoAcidTotal";
            commandText += "  , @Threonine";
            commandText += "  , @Triptophan";
            commandText += "  , @Valine";
            commandText += "  , @Histidine";
            commandText += "  , @Arginine";
            commandText += "  , @Alanine";
            commandText += "  , @AsparticAcid";
            commandText += "  , @GlutamicAcid";
            commandText += "  , @Glycine";
            commandText += "  , @Proline";
            commandText += "  , @Ceric";
            commandText += "  , @Moisture";
            commandText += "  , @AminoAcidProtein";
            commandText += "  , @AminoAcidTotal";
            commandText += "  , @Ammonia";
            commandText += "  , @SurplusAmmonia";
            commandText += "  , @Hydroxyproline";
            commandText += "  , @AddDate";
            commandText += "  , @AddUser";
            commandText += ")";
            try
            {
                // Command
                using (OleDbCommand command = mdbService.GetCommand(commandText))
                {
                    // パラメータ
                    command.Parameters.AddWithValue("@FoodId", foodIngredientAmino.FoodId);
                    // Each value is added in the same position as its placeholder. A new column
                    // has to go into the column list, the VALUES list and this sequence at the
                    // same place, or later values shift onto the wrong columns.
                    command.Parameters.AddWithValue("@FoodNumber", foodIngredientAmino.FoodNumber);
                    command.Parameters.AddWithValue("@Protein", foodIngredientAmino.Protein);
                    command.Parameters.AddWithValue("@Isoleucine", foodIngredientAmino.Isoleucine);
                    command.Parameters.AddWithValue("@Leucine", foodIngredientAmino.Leucine);
                    command.Parameters.AddWithValue("@Lysine", foodIngredientAmino.Lysine);
                    command.Parameters.AddWithValue("@Methionine", foodIngredientAmino.Methionine);
                    command.Parameters.AddWithValue("@Cysteine", foodIngredientAmino.Cysteine);
                    command.Parameters.AddWithValue("@SulfurAminoAcidTotal", foodIngredientAmino.SulfurAminoAcidTotal);
                    command.Parameters.AddWithValue("@Phenylalanine", foodIngredientAmino.Phenylalanine);
                    command.Parameters.AddWithValue("@Thyrosin", foodIngredientAmino.Thyrosin);
                    command.Parameters.AddWithValue("@AromaticAminoAcidTotal", foodIngredientAmino.AromaticAminoAcidTotal);
                    command.Parameters.AddWithValue("@Threonine", foodIngredientAmino.Threonine);
                    command.Parameters.AddWithValue("@Triptophan", foodIngredientAmino.Triptophan);
                    command.Parameters.AddWithValue("@Valine", foodIngredientAmino.Valine);
                    command.Parameters.AddWithValue("@Histidine", foodIngredientAmino.Histidine);
                    command.Parameters.AddWithValue("@Arginine", foodIngredientAmino.Arginine);
                    command.Parameters.AddWithValue("@Alanine", foodIngredientAmino.Alanine);
                    command.Parameters.AddWithValue("@AsparticAcid", foodIngredientAmino.AsparticAcid);
                    command.Parameters.AddWithValue("@GlutamicAcid", foodIngredientAmino.GlutamicAcid);
                    command.Parameters.AddWithValue("@Glycine", foodIngredientAmino.Glycine);
                    command.Parameters.AddWithValue("@Proline", foodIngredientAmino.Proline);
                    command.Parameters.AddWithValue("@Ceric", foodIngredientAmino.Ceric);
                    command.Parameters.AddWithValue("@Moisture", foodIngredientAmino.Moisture);
                    command.Parameters.AddWithValue("@AminoAcidProtein", foodIngredientAmino.AminoAcidProtein);
                    command.Parameters.AddWithValue("@AminoAcidTotal", foodIngredientAmino.AminoAcidTotal);
                    command.Parameters.AddWithValue("@Ammonia", foodIngredientAmino.Ammonia);
                    command.Parameters.AddWithValue("@SurplusAmmonia", foodIngredientAmino.SurplusAmmonia);
                    command.Parameters.AddWithValue("@Hydroxyproline", foodIngredientAmino.Hydroxyproline);
                    // The audit fields take the current time, passed through Truncate, and the
                    // current user id. UpdateDate and UpdateUser are not set on insert.
                    command.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    command.Parameters.AddWithValue("@AddUser", NMService.isUserId);

                    // Execute
                    retVal = command.ExecuteNonQuery();
                }
            }
            catch
            {
                // The exception is rethrown unchanged with its original stack trace. Unlike
                // Exists, database errors here reach the caller, who must handle them.
                throw;
            }

            // The number of rows inserted, as reported by ExecuteNonQuery.
            return retVal;
        }
        #endregion

        #region 更新

        /// <summary>
        /// Overwrites every amino acid column of the rows whose FoodId matches and stamps
        /// UpdateDate and UpdateUser. AddDate and AddUser keep their inserted values. It returns
        /// the affected-row count, so 0 means no row had that FoodId, and in that case no row is
        /// created.
        /// </summary>
        public int Update(int productType, FoodIngredientAmino foodIngredientAmino)
        {
            MdbService mdbService = new MdbService();
            int retVal = 0;
            string tableName = "";
            switch (productType)
            {
                case 8:
                    tableName = "FoodIngredientChartAmino";
                    break;
                case 9:
                    tableName = "FoodAdditiveChartAmino";
                    break;
            }
            string commandText = "";

            // Update
            commandText += "UPDATE " + tableName;
            // FoodId is not in the SET list. It only identifies the row in the WHERE clause, so
            // this method cannot change a row's FoodId.
            commandText += "   SET FoodNumber             = @FoodNumber";
            commandText += "     , Protein                = @Protein";
            commandText += "     , Isoleucine             = @Isoleucine";
            commandText += "     , Leucine                = @Leucine";
            commandText += "     , Lysine                 = @Lysine";
            commandText += "     , Methionine             = @Methionine";
            commandText += "     , Cysteine               = @Cysteine";
            commandText += "     , SulfurAminoAcidTotal   = @SulfurAminoAcidTotal";
            commandText += "     , Phenylalanine          = @Phenylalanine";
            commandText += "     , Thyrosin               = @Thyrosin";
            commandText += "     , AromaticAminoAcidTotal = @AromaticAminoAcidTotal";
            commandText += "     , Threonine              = @Threonine";
            commandText += "     , Triptophan             = @Triptophan";
            commandText += "     , Valine                 = @Valine";
            commandText += "     , Histidine              = @Histidine";
            commandText += "     , Arginine               = @Arginine";
            commandText += "     , Alanine                = @Alanine";
            commandText += "     , AsparticAcid           = @AsparticAcid";
            commandText += "     , GlutamicAcid           = @GlutamicAcid";
            commandText += "     , Glycine                = @Glycine";
            commandText += "     , Proline                = @Proline";
            commandText += "     , Ceric                  = @Ceric";
            commandText += "     , Moisture               = @Moisture";
            commandText += "     , AminoAcidProtein       = @AminoAcidProtein";
            commandText += "     , AminoAcidTotal         = @AminoAcidTotal";
            commandText += "     , Ammonia                = @Ammonia";
            commandText += "     , SurplusAmmonia         = @SurplusAmmonia";
            commandText += "     , Hydroxyproline         = @Hydroxyproline";
            commandText += "     , UpdateDate             = @UpdateDate";
            commandText += "     , UpdateUser             = @UpdateUser";
            // The WHERE placeholder is the last one in the text, so its parameter must also be
            // added last.
            commandText += " WHERE FoodId                 = @FoodId";

            try
            {
                // Command
                using (OleDbCommand command = mdbService.GetCommand(commandText))
                {
                    // パラメータ
                    command.Parameters.AddWithValue("@FoodNumber", foodIngredientAmino.FoodNumber);
                    command.Parameters.AddWithValue("@Protein", foodIngredientAmino.Protein);
                    command.Parameters.AddWithValue("@Isoleucine", foodIngredientAmino.Isoleucine);
                    command.Parameters.AddWithValue("@Leucine", foodIngredientAmino.Leucine);
                    command.Parameters.AddWithValue("@Lysine", foodIngredientAmino.Lysine);
                    command.Parameters.AddWithValue("@Methionine", foodIngredientAmino.Methionine);
                    command.Parameters.AddWithValue("@Cysteine", foodIngredientAmino.Cysteine);
                    command.Parameters.AddWithValue("@SulfurAminoAcidTotal", foodIngredientAmino.SulfurAminoAcidTotal);
                    command.Parameters.AddWithValue("@Phenylalanine", foodIngredientAmino.Phenylalanine);
                    command.Parameters.AddWithValue("@Thyrosin", foodIngredientAmino.Thyrosin);
                    command.Parameters.AddWithValue("@AromaticAminoAcidTotal", foodIngredientAmino.AromaticAminoAcidTotal);
                    command.Parameters.AddWithValue("@Threonine", foodIngredientAmino.Threonine);
                    command.Parameters.AddWithValue("@Triptophan", foodIngredientAmino.Triptophan);
                    command.Parameters.AddWithValue("@Valine", foodIngredientAmino.Valine);
                    command.Parameters.AddWithValue("@Histidine", foodIngredientAmino.Histidine);
                    command.Parameters.AddWithValue("@Arginine", foodIngredientAmino.Arginine);
                    command.Parameters.AddWithValue("@Alanine", foodIngredientAmino.Alanine);
                    command.Parameters.AddWithValue("@AsparticAcid", foodIngredientAmino.AsparticAcid);
                    command.Parameters.AddWithValue("@GlutamicAcid", foodIngredientAmino.GlutamicAcid);
                    command.Parameters.AddWithValue("@Glycine", foodIngredientAmino.Glycine);
                    command.Parameters.AddWithValue("@Proline", foodIngredientAmino.Proline);
                    command.Parameters.AddWithValue("@Ceric", foodIngredientAmino.Ceric);
                    command.Parameters.AddWithValue("@Moisture", foodIngredientAmino.Moisture);
                    command.Parameters.AddWithValue("@AminoAcidProtein", foodIngredientAmino.AminoAcidProtein);
                    command.Parameters.AddWithValue("@AminoAcidTotal", foodIngredientAmino.AminoAcidTotal);
                    command.Parameters.AddWithValue("@Ammonia", foodIngredientAmino.Ammonia);
                    command.Parameters.AddWithValue("@SurplusAmmonia", foodIngredientAmino.SurplusAmmonia);
                    command.Parameters.AddWithValue("@Hydroxyproline", foodIngredientAmino.Hydroxyproline);
                    // The update stamp uses the same Truncate call on the current time and the
                    // same user id as the insert stamp.
                    command.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    command.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    // FoodId is added after all the SET values, not first as in Insert, because
                    // @FoodId is the final placeholder and OleDb binds by position. Moving this
                    // line up would feed every value into the wrong column.
                    command.Parameters.AddWithValue("@FoodId", foodIngredientAmino.FoodId);

                    // Execute
                    retVal = command.ExecuteNonQuery();
                }
            }
            catch
            {
                // The exception is rethrown unchanged, so the caller handles failures, as with
                // Insert.
                throw;
            }

            // For example, this is 1 when one row matched and 0 when none did.
            return retVal;
        }
        #endregion

        #region 削除

        /// <summary>
        /// Removes every row with the given FoodId from the chosen table and returns how many were
        /// deleted. A result of 0 means none matched, and that is not treated as an error.
        /// </summary>
        public int Delete(int productType, int foodId)
        {
            MdbService mdbService = new MdbService();
            int retVal = 0;
            string tableName = "";
            switch (productType)
            {
                case 8:
                    tableName = "FoodIngredientChartAmino";
                    break;
                case 9:
                    tableName = "FoodAdditiveChartAmino";
                    break;
            }
            string commandText = "";

            // Delete
            commandText += "DELETE";
            commandText += "  FROM " + tableName;
            // The filter is by FoodId only, so duplicate rows for one food are all removed
            // together.
            commandText += " WHERE FoodId = @FoodId";

            try
            {
                // Command
                using (OleDbCommand command = mdbService.GetCommand(commandText))
                {
                    // パラメータ
                    command.Parameters.AddWithValue("@FoodId", foodId);

                    // Execute
                    retVal = command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Delete failures reach the caller, as with Insert and Update.
                throw;
            }

            // The number of rows deleted, as reported by ExecuteNonQuery.
            return retVal;
        }
        #endregion

        #region 表示・値取得

        /// <summary>
        /// Returns a FoodIngredientAmino filled from the first row with this FoodId. It never
        /// returns null. When no row matches or the query throws, the caller gets the object
        /// exactly as its constructor left it and must tell that case apart by its field values.
        /// </summary>
        public FoodIngredientAmino GetFoodIngredientAmino(int productType, int foodId)
        {
            MdbService mdbService = new MdbService();
            string tableName = "";
            switch (productType)
            {
                case 8:
                    tableName = "FoodIngredientChartAmino";
                    break;
                case 9:
                    tableName = "FoodAdditiveChartAmino";
                    break;
            }
            string commandText = "";

            // SELECT * is safe against column order here because each value below is looked up by
            // column name.
            commandText += "SELECT *";
            commandText += "  FROM " + tableName;
            commandText += " WHERE FoodId = @FoodId";
            // Created before the try block so the method has something to return even after an
            // exception.
            FoodIngredientAmino foodIngredientAmino = new FoodIngredientAmino();

            try
            {
                // Command
                using (OleDbCommand command = mdbService.GetCommand(commandText))
                {
                    // Parameter
                    command.Parameters.AddWithValue("@FoodId", foodId);

                    // Execute
                    using (OleDbDataReader dr = command.ExecuteReader())
                    {
                        // データ取得
                        if (dr.Read())
                        {
                            // Each column is read by name through a DBService helper, with 0, 0.0
                            // or an empty string passed as the fallback argument. If more than one
                            // row matches, only the first is used.
                            foodIngredientAmino.FoodId = DBService.GetInt("FoodId", 0, dr);
                            foodIngredientAmino.FoodNumber = DBService.GetString("FoodNumber", "", dr);
                            foodIngredientAmino.Moisture = DBService.GetDouble("Moisture", 0.0, dr);
                            foodIngredientAmino.Protein = DBService.GetDouble("Protein", 0.0, dr);
                            foodIngredientAmino.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0.0, dr);
                            foodIngredientAmino.Isoleucine = DBService.GetDouble("Isoleucine", 0.0, dr);
                            foodIngredientAmino.Leucine = DBService.GetDouble("Leucine", 0.0, dr);
                            foodIngredientAmino.Lysine = DBService.GetDouble("Lysine", 0.0, dr);
                            foodIngredientAmino.Methionine = DBService.GetDouble("Methionine", 0.0, dr);
                            foodIngredientAmino.Cysteine = DBService.GetDouble("Cysteine", 0.0, dr);
                            foodIngredientAmino.Phenylalanine = DBService.GetDouble("Phenylalanine", 0.0, dr);
                            foodIngredientAmino.Thyrosin = DBService.GetDouble("Thyrosin", 0.0, dr);
                            foodIngredientAmino.Threonine = DBService.GetDouble("Threonine", 0.0, dr);
                            foodIngredientAmino.Triptophan = DBService.GetDouble("Triptophan", 0.0, dr);
                            foodIngredientAmino.Valine = DBService.GetDouble("Valine", 0.0, dr);
                            foodIngredientAmino.Histidine = DBService.GetDouble("Histidine", 0.0, dr);
                            foodIngredientAmino.Arginine = DBService.GetDouble("Arginine", 0.0, dr);
                            foodIngredientAmino.Alanine = DBService.GetDouble("Alanine", 0.0, dr);
                            foodIngredientAmino.AsparticAcid = DBService.GetDouble("AsparticAcid", 0.0, dr);
                            foodIngredientAmino.GlutamicAcid = DBService.GetDouble("GlutamicAcid", 0.0, dr);
                            foodIngredientAmino.Glycine = DBService.GetDouble("Glycine", 0.0, dr);
                            foodIngredientAmino.Proline = DBService.GetDouble("Proline", 0.0, dr);
                            foodIngredientAmino.Ceric = DBService.GetDouble("Ceric", 0.0, dr);
                            foodIngredientAmino.Hydroxyproline = DBService.GetDouble("Hydroxyproline", 0.0, dr);
                            // The stored totals are copied as they are, not recomputed from the
                            // individual amino acids.
                            foodIngredientAmino.AromaticAminoAcidTotal = DBService.GetDouble("AromaticAminoAcidTotal", 0.0, dr);
                            foodIngredientAmino.SulfurAminoAcidTotal = DBService.GetDouble("SulfurAminoAcidTotal", 0.0, dr);
                            foodIngredientAmino.AminoAcidTotal = DBService.GetDouble("AminoAcidTotal", 0.0, dr);
                            foodIngredientAmino.Ammonia = DBService.GetDouble("Ammonia", 0.0, dr);
                            foodIngredientAmino.SurplusAmmonia = DBService.GetDouble("SurplusAmmonia", 0.0, dr);

                            // Calc runs only after every field is loaded, so it sees the stored
                            // values. It does not run when no row was found.
                            foodIngredientAmino.Calc("");
                        }

                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Same handling as Exists: the error is shown and logged, and the partly filled or
                // unfilled object is still returned.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // This is the same instance in every case: filled, partly filled after a mid-read
            // failure, or untouched.
            return foodIngredientAmino;
        }
        #endregion

        #region 計算
        /// <summary>
        /// 分量による計算
        /// </summary>
        public void CalculateByWeight(FoodIngredientAmino amino, double weight)
        {
            // Scales each value in place by weight/100, so stored figures act as amounts per 100
            // units of weight. For example, Protein 20.0 with weight 50 becomes 20.0 × 0.5 = 10.0,
            // and weight 100 leaves every value unchanged. weight is a double, so weight / 100 is
            // floating-point division with no truncation. Calling this twice on one object
            // compounds the factor, and weight 0 zeroes everything.
            amino.Moisture *= weight / 100;
            amino.Protein *= weight / 100;
            amino.AminoAcidProtein *= weight / 100;

            amino.Isoleucine *= weight / 100;
            amino.Leucine *= weight / 100;
            amino.Lysine *= weight / 100;
            amino.Methionine *= weight / 100;
            amino.Cysteine *= weight / 100;
            amino.Phenylalanine *= weight / 100;
            amino.Thyrosin *= weight / 100;
            amino.Threonine *= weight / 100;
            amino.Triptophan *= weight / 100;
            amino.Valine *= weight / 100;
            amino.Histidine *= weight / 100;
            amino.Arginine *= weight / 100;
            amino.Alanine *= weight / 100;
            amino.AsparticAcid *= weight / 100;
            amino.GlutamicAcid *= weight / 100;
            amino.Glycine *= weight / 100;
            amino.Proline *= weight / 100;
            amino.Ceric *= weight / 100;
            amino.Hydroxyproline *= weight / 100;

            //--------------------------------------------------
            amino.AromaticAminoAcidTotal *= weight / 100;
            // The totals are scaled by the same factor instead of being rebuilt from the scaled
            // acids. Scaling a sum equals summing the scaled parts, so totals that matched their
            // parts before still match.
            amino.SulfurAminoAcidTotal *= weight / 100;
            amino.AminoAcidTotal *= weight / 100;
            amino.Ammonia *= weight / 100;
            // FoodId and FoodNumber are left alone, so the object keeps its identity after
            // scaling.
            amino.SurplusAmmonia *= weight / 100;

            // Calc is called last so that whatever it reads sees the fully scaled values.
            amino.Calc("");
        }
        #endregion

        #region 和算
        /// <summary>
        /// 和算
        /// </summary>
        public void Sum(FoodIngredientAmino amino, FoodIngredientAmino amino2)
        {
            // Adds each field of amino2 into amino in place; amino2 is only read. For example,
            // Protein 3.2 plus 1.8 leaves amino.Protein at 5.0. Scaling several objects with
            // CalculateByWeight and summing them into one object yields weight-adjusted totals.
            amino.Moisture += amino2.Moisture;
            amino.Protein += amino2.Protein;
            amino.AminoAcidProtein += amino2.AminoAcidProtein;

            amino.Isoleucine += amino2.Isoleucine;
            amino.Leucine += amino2.Leucine;
            amino.Lysine += amino2.Lysine;
            amino.Methionine += amino2.Methionine;
            amino.Cysteine += amino2.Cysteine;
            amino.Phenylalanine += amino2.Phenylalanine;
            amino.Thyrosin += amino2.Thyrosin;
            amino.Threonine += amino2.Threonine;
            amino.Triptophan += amino2.Triptophan;
            amino.Valine += amino2.Valine;
            amino.Histidine += amino2.Histidine;
            amino.Arginine += amino2.Arginine;
            amino.Alanine += amino2.Alanine;
            amino.AsparticAcid += amino2.AsparticAcid;
            amino.GlutamicAcid += amino2.GlutamicAcid;
            amino.Glycine += amino2.Glycine;
            amino.Proline += amino2.Proline;
            amino.Ceric += amino2.Ceric;
            // FoodId and FoodNumber are not summed, so the accumulator keeps its own identity
            // fields.
            amino.Hydroxyproline += amino2.Hydroxyproline;

            //--------------------------------------------------
            amino.AromaticAminoAcidTotal += amino2.AromaticAminoAcidTotal;
            // Totals are added field by field rather than recomputed, which keeps them consistent
            // with the summed parts when both inputs were consistent.
            amino.SulfurAminoAcidTotal += amino2.SulfurAminoAcidTotal;
            amino.AminoAcidTotal += amino2.AminoAcidTotal;
            amino.Ammonia += amino2.Ammonia;
            amino.SurplusAmmonia += amino2.SurplusAmmonia;

            // Calc runs once after all additions, so it reads the combined values rather than a
            // half-summed state.
            amino.Calc("");
        }
        #endregion
    }

}
