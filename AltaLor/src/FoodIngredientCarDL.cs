/*
 * Reads and writes one row of component values per food, keyed by FoodId, in an OleDb database,
 * and does in-place arithmetic on the FoodIngredientCar objects it loads. Each database method
 * creates a new MdbService, maps productType 8 or 9 to one of two tables, runs a single statement
 * through a command in a using block, and returns a count or a filled object. Exists and
 * GetFoodIngredientCar catch errors, show them in a message box and log them. Insert, Update and
 * Delete let exceptions reach the caller. CalculateByWeight and Sum change the object passed in
 * rather than returning a new one, and each ends by calling Calc on it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using AltaLor.Classes;
using AltaLor.Forms;
using Npgsql;

namespace AltaLor
{
    /// <summary>
    /// Data-access helper that keeps no state between calls, so its methods can be called on one
    /// instance in any order. It implements the dispose pattern only for the Component it owns.
    /// </summary>
    class FoodIngredientCarDL : IDisposable
    {
        /// <summary>
        /// Owned by this instance and released only by Dispose(); none of the other methods use it.
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Set after the first real dispose, so later calls to Dispose, including one from the
        /// finalizer, do nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FoodIngredientCarDL()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodIngredientCarDL()
        {
            // Passes false so the finalizer leaves the managed Component alone, since that object
            // may already have been finalized by the time this runs.
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is suppressed because the cleanup it would perform has just been done
            // on the explicit path.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposingフラグ</param>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Managed objects are released only when Dispose is called from code, never from
                // the finalizer thread.
                if (disposing)
                {
                    this.component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="foodId">基本食品Id</param>
        /// <returns>存在チェック</returns>
        public bool Exists(int productType, int foodId)
        {
            // A new service for each call. The command it hands back is disposed by the using
            // block below, so no connection state is shared between methods.
            MdbService foodSevice = new MdbService();
            OleDbCommand command;
            OleDbDataReader dr;
            int recCount = 0;

            string table = "";
            // Only 8 and 9 choose a table; any other productType leaves table empty, so the
            // statement names no table. The same mapping is repeated in all five database methods,
            // and a new product type has to be added to each of them.
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartCar";
                    break;
                case 9:
                    table = "FoodAdditiveChartCar";
                    break;
                default:
                    break;
            }

            string sql = "";
            sql += "SELECT COUNT(*) AS RECNUM";
            sql += "  FROM " + table;
            // The table name is concatenated into the text because SQL identifiers cannot be
            // parameters; the food id itself is bound through @FoodId.
            sql += " WHERE FoodId = @FoodId";

            try
            {
                using (command = foodSevice.GetCommand(sql))
                {
                    command.Parameters.AddWithValue("@FoodId", foodId);

                    // The reader and the command are both closed by their using blocks, even when
                    // ExecuteReader or Read throws.
                    using (dr = command.ExecuteReader())
                    {

                        // COUNT(*) returns one row even when nothing matches. If Read still finds
                        // no row, recCount keeps its starting value of 0.
                        if (dr.Read())
                        {
                            // 0 is passed to DBService as the fallback for the RECNUM read.
                            recCount = DBService.GetInt("RECNUM", 0, dr);
                        }

                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and logged with code 990, this class's full name
                // and the method name, then swallowed. A failed query therefore makes Exists
                // return false, exactly as if the food were absent.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            // Example: two rows with FoodId 42 give RECNUM 2 and true; no rows give 0 and false.
            return recCount > 0;
        }

        /// <summary>
        ///挿入処理
        /// </summary>
        /// <param name="foodIngredientCar">登録するレコード</param>
        /// <returns>処理結果</returns>
        public int Insert(int productType, FoodIngredientCar foodIngredientCar)
        {
            MdbService foodSevice = new MdbService();
            OleDbCommand command;
            int result = 0;
            string table = "";
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartCar";
                    break;
                case 9:
                    table = "FoodAdditiveChartCar";
                    break;
                default:
                    break;
            }
            string sql = "";
            //SQL作成
            sql += "INSERT";
            sql += "  INTO " + table;
            // The column list here and the VALUES list below must stay in the same order. OleDb
            // binds parameters by position, not by their @names, so the order matters more than
            // the names.
            sql += "(";
            sql += "    FoodId";
            sql += "  , FoodNumber";
            sql += "  , Water";
            sql += "  , Choavlm";
            sql += "  , Starch";
            sql += "  , Glus";
            sql += "  , Frus";
            sql += "  , Gals";
            sql += "  , Sucs";
            sql += "  , Mals";
            sql += "  , Lacs";
            sql += "  , Tres";
            sql += "  , ChoavlTotal";
            sql += "  , Sortl";
            sql += "  , Mantl";
            sql += "  , Forac";
            sql += "  , Aceac";
            sql += "  , Glyclac";
            sql += "  , Lacac";
            sql += "  , Glucac";
            sql += "  , Oxalac";
            sql += "  , Malonicac";
            sql += "  , Sucac";
            sql += "  , Fumac";
            sql += "  , Malac";
            sql += "  , Tarac";
            sql += "  , Gluakac";
            sql += "  , Citac";
            sql += "  , Salac";
            sql += "  , Pchouac";
            sql += "  , Caffac";
            sql += "  , Ferac";
            sql += "  , Chlrac";
            sql += "  , Quinac";
            sql += "  , Orotic";
            //2013-08-12 有機酸の追加
            sql += "  , OaTotal";
            //2016-12-09 ピログルタミン酸追加
            sql += "  , Pirogurutamin";
            //2016-12-09 プロピオン酸追加
            sql += "  , Puropion";
            sql += "  , Suiyousei";
            sql += "  , DietaryFiberInsolubility";
            sql += "  , HighDietaryFiberWaterSolubility";
            sql += "  , LowDietaryFiberWaterSolubility";
            sql += "  , Nansyoukasei";
            sql += "  , DietaryFiberGross";
            // AddDate and AddUser are filled from the clock and the signed-in user id, not from
            // the passed object.
            sql += "  , AddDate";
            sql += "  , AddUser";
            sql += ")";
            // Each placeholder matches the column at the same position above; the list ends with
            // the two audit values.
            sql += "VALUES";
            sql += "(";
            sql += "    @FoodId";
            sql += "  , @FoodNumber";
            sql += "  , @Water";
            sql += "  , @Choavlm";
            sql += "  , @Starch";
            sql += "  , @Glus";
            sql += "  , @Frus";
            sql += "  , @Gals";
            sql += "  , @Sucs";
            sql += "  , @Mals";
            sql += "  , @Lacs";
            sql += "  , @Tres";
            sql += "  , @ChoavlTotal";
            sql += "  , @Sortl";
            sql += "  , @Mantl";
            sql += "  , @Forac";
            sql += "  , @Aceac";
            sql += "  , @Glyclac";
            sql += "  , @Lacac";
            sql += "  , @Glucac";
            sql += "  , @Oxalac";
            sql += "  , @Malonicac";
            sql += "  , @Sucac";
            sql += "  , @Fumac";
            sql += "  , @Malac";
            sql += "  , @Tarac";
            sql += "  , @Gluakac";
            sql += "  , @Citac";
            sql += "  , @Salac";
            sql += "  , @Pchouac";
            sql += "  , @Caffac";
            sql += "  , @Ferac";
            sql += "  , @Chlrac";
            sql += "  , @Quinac";
            sql += "  , @Orotic";
            //2013-08-12 有機酸の追加
            sql += "  , @OaTotal";
            //2016-12-09 ピログルタミン酸追加
            sql += "  , @Pirogurutamin";
            //2016-12-09 プロピオン酸追加
            sql += "  , @Puropion";
            sql += "  , @Suiyousei";
            sql += "  , @DietaryFiberInsolubility";
            sql += "  , @HighDietaryFiberWaterSolubility";
            sql += "  , @LowDietaryFiberWaterSolubility";
            sql += "  , @Nansyoukasei";
            sql += "  , @DietaryFiberGross";
            sql += "  , @AddDate";
            sql += "  , @AddUser";
            sql += ")";

            try
            {
                using (command = foodSevice.GetCommand(sql))
                {
                    // Parameters are added in exactly the order their placeholders appear in the
                    // SQL. A new column needs its parameter inserted at the matching position, or
                    // every later value is bound to the wrong column.
                    command.Parameters.AddWithValue("@FoodId", foodIngredientCar.FoodId);
                    command.Parameters.AddWithValue("@FoodNumber", foodIngredientCar.FoodNumber);
                    command.Parameters.AddWithValue("@Water", foodIngredientCar.Water);
                    command.Parameters.AddWithValue("@Choavlm", foodIngredientCar.Choavlm);
                    command.Parameters.AddWithValue("@Starch", foodIngredientCar.Starch);
                    command.Parameters.AddWithValue("@Glus", foodIngredientCar.Glus);
                    command.Parameters.AddWithValue("@Frus", foodIngredientCar.Frus);
                    command.Parameters.AddWithValue("@Gals", foodIngredientCar.Gals);
                    command.Parameters.AddWithValue("@Sucs", foodIngredientCar.Sucs);
                    command.Parameters.AddWithValue("@Mals", foodIngredientCar.Mals);
                    command.Parameters.AddWithValue("@Lacs", foodIngredientCar.Lacs);
                    command.Parameters.AddWithValue("@Tres", foodIngredientCar.Tres);
                    command.Parameters.AddWithValue("@ChoavlTotal", foodIngredientCar.ChoavlTotal);
                    command.Parameters.AddWithValue("@Sortl", foodIngredientCar.Sortl);
                    command.Parameters.AddWithValue("@Mantl", foodIngredientCar.Mantl);
                    command.Parameters.AddWithValue("@Forac", foodIngredientCar.Forac);
                    command.Parameters.AddWithValue("@Aceac", foodIngredientCar.Aceac);
                    command.Parameters.AddWithValue("@Glyclac", foodIngredientCar.Glyclac);
                    command.Parameters.AddWithValue("@Lacac", foodIngredientCar.Lacac);
                    command.Parameters.AddWithValue("@Glucac", foodIngredientCar.Glucac);
                    command.Parameters.AddWithValue("@Oxalac", foodIngredientCar.Oxalac);
                    command.Parameters.AddWithValue("@Malonicac", foodIngredientCar.Malonicac);
                    command.Parameters.AddWithValue("@Sucac", foodIngredientCar.Sucac);
                    command.Parameters.AddWithValue("@Fumac", foodIngredientCar.Fumac);
                    command.Parameters.AddWithValue("@Malac", foodIngredientCar.Malac);
                    command.Parameters.AddWithValue("@Tarac", foodIngredientCar.Tarac);
                    command.Parameters.AddWithValue("@Gluakac", foodIngredientCar.Gluakac);
                    command.Parameters.AddWithValue("@Citac", foodIngredientCar.Citac);
                    command.Parameters.AddWithValue("@Salac", foodIngredientCar.Salac);
                    command.Parameters.AddWithValue("@Pchouac", foodIngredientCar.Pchouac);
                    command.Parameters.AddWithValue("@Caffac", foodIngredientCar.Caffac);
                    command.Parameters.AddWithValue("@Ferac", foodIngredientCar.Ferac);
                    command.Parameters.AddWithValue("@Chlrac", foodIngredientCar.Chlrac);
                    command.Parameters.AddWithValue("@Quinac", foodIngredientCar.Quinac);
                    command.Parameters.AddWithValue("@Orotic", foodIngredientCar.Orotic);
                    //2013-08-12 有機酸の追加
                    command.Parameters.AddWithValue("@OaTotal", foodIngredientCar.OaTotal);
                    //2016-12-09 ピログルタミン酸追加
                    command.Parameters.AddWithValue("@Pirogurutamin", foodIngredientCar.Pirogurutamin);
                    //2016-12-09 プロピオン酸追加
                    command.Parameters.AddWithValue("@Puropion", foodIngredientCar.Puropion);
                    command.Parameters.AddWithValue("@Suiyousei", foodIngredientCar.Suiyousei);
                    command.Parameters.AddWithValue("@DietaryFiberInsolubility", foodIngredientCar.DietaryFiberInsolubility);
                    command.Parameters.AddWithValue("@HighDietaryFiberWaterSolubility", foodIngredientCar.HighDietaryFiberWaterSolubility);
                    command.Parameters.AddWithValue("@LowDietaryFiberWaterSolubility", foodIngredientCar.LowDietaryFiberWaterSolubility);
                    command.Parameters.AddWithValue("@Nansyoukasei", foodIngredientCar.Nansyoukasei);
                    command.Parameters.AddWithValue("@DietaryFiberGross", foodIngredientCar.DietaryFiberGross);
                    // Truncate is an extension on DateTime; the stored value is whatever it
                    // returns for the current local time.
                    command.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    // The user id is read from NMService when the statement runs, so it reflects
                    // whoever is signed in at that moment.
                    command.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                    // ExecuteNonQuery returns the number of rows inserted, and that count is
                    // returned to the caller.
                    result = command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Rethrows with the original stack trace, leaving display and logging to the
                // caller. Exists and GetFoodIngredientCar handle their errors themselves instead.
                throw;
            }

            return result;
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="foodIngredientCar">更新するレコード</param>
        /// <returns>処理結果</returns>
        public int Update(int productType, FoodIngredientCar foodIngredientCar)
        {
            MdbService foodSevice = new MdbService();
            OleDbCommand command;
            int result = 0;
            string table = "";
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartCar";
                    break;
                case 9:
                    table = "FoodAdditiveChartCar";
                    break;
                default:
                    break;
            }
            string sql = "";
            // FoodId is not in the SET list, so Update never changes a row's key; the key only
            // selects which row is rewritten.
            sql += "UPDATE " + table;
            sql += "   SET FoodNumber  = @FoodNumber";
            sql += "     , Water       = @Water";
            sql += "     , Choavlm     = @Choavlm";
            sql += "     , Starch      = @Starch";
            sql += "     , Glus        = @Glus";
            sql += "     , Frus        = @Frus";
            sql += "     , Gals        = @Gals";
            sql += "     , Sucs        = @Sucs";
            sql += "     , Mals        = @Mals";
            sql += "     , Lacs        = @Lacs";
            sql += "     , Tres        = @Tres";
            sql += "     , ChoavlTotal = @ChoavlTotal";
            sql += "     , Sortl       = @Sortl";
            sql += "     , Mantl       = @Mantl";
            sql += "     , Forac       = @Forac";
            sql += "     , Aceac       = @Aceac";
            sql += "     , Glyclac     = @Glyclac";
            sql += "     , Lacac       = @Lacac";
            sql += "     , Glucac      = @Glucac";
            sql += "     , Oxalac      = @Oxalac";
            sql += "     , Malonicac   = @Malonicac";
            sql += "     , Sucac       = @Sucac";
            sql += "     , Fumac       = @Fumac";
            sql += "     , Malac       = @Malac";
            sql += "     , Tarac       = @Tarac";
            sql += "     , Gluakac     = @Gluakac";
            sql += "     , Citac       = @Citac";
            sql += "     , Salac       = @Salac";
            sql += "     , Pchouac     = @Pchouac";
            sql += "     , Caffac      = @Caffac";
            sql += "     , Ferac       = @Ferac";
            sql += "     , Chlrac      = @Chlrac";
            sql += "     , Quinac      = @Quinac";
            sql += "     , Orotic      = @Orotic";
            //2013-08-12 有機酸の追加
            sql += "     , OaTotal\t\t\t                = @OaTotal";
            //2015-06-10 ピログルタミン酸の追加
            sql += "     , Pirogurutamin                   = @Pirogurutamin";
            //2016-12-09 プロピオン酸
            sql += "     , Puropion                        = @Puropion";
            sql += "     , Suiyousei                       = @Suiyousei";
            sql += "     , DietaryFiberInsolubility        = @DietaryFiberInsolubility";
            sql += "     , HighDietaryFiberWaterSolubility = @HighDietaryFiberWaterSolubility";
            sql += "     , LowDietaryFiberWaterSolubility  = @LowDietaryFiberWaterSolubility";
            sql += "     , Nansyoukasei                    = @Nansyoukasei";
            sql += "     , DietaryFiberGross               = @DietaryFiberGross";
            // UpdateDate and UpdateUser stamp the change, while the AddDate and AddUser values
            // written by Insert stay as they were.
            sql += "     , UpdateDate  = @UpdateDate";
            sql += "     , UpdateUser  = @UpdateUser";
            sql += " WHERE FoodId      = @FoodId";

            try
            {
                using (command = foodSevice.GetCommand(sql))
                {
                    // Values are added in SET-clause order, and @FoodId is added last because it
                    // is the last placeholder in the text. Moving it earlier would shift every
                    // bound value by one column.
                    command.Parameters.AddWithValue("@FoodNumber", foodIngredientCar.FoodNumber);
                    command.Parameters.AddWithValue("@Water", foodIngredientCar.Water);
                    command.Parameters.AddWithValue("@Choavlm", foodIngredientCar.Choavlm);
                    command.Parameters.AddWithValue("@Starch", foodIngredientCar.Starch);
                    command.Parameters.AddWithValue("@Glus", foodIngredientCar.Glus);
                    command.Parameters.AddWithValue("@Frus", foodIngredientCar.Frus);
                    command.Parameters.AddWithValue("@Gals", foodIngredientCar.Gals);
                    command.Parameters.AddWithValue("@Sucs", foodIngredientCar.Sucs);
                    command.Parameters.AddWithValue("@Mals", foodIngredientCar.Mals);
                    command.Parameters.AddWithValue("@Lacs", foodIngredientCar.Lacs);
                    command.Parameters.AddWithValue("@Tres", foodIngredientCar.Tres);
                    command.Parameters.AddWithValue("@ChoavlTotal", foodIngredientCar.ChoavlTotal);
                    command.Parameters.AddWithValue("@Sortl", foodIngredientCar.Sortl);
                    command.Parameters.AddWithValue("@Mantl", foodIngredientCar.Mantl);
                    command.Parameters.AddWithValue("@Forac", foodIngredientCar.Forac);
                    command.Parameters.AddWithValue("@Aceac", foodIngredientCar.Aceac);
                    command.Parameters.AddWithValue("@Glyclac", foodIngredientCar.Glyclac);
                    command.Parameters.AddWithValue("@Lacac", foodIngredientCar.Lacac);
                    command.Parameters.AddWithValue("@Glucac", foodIngredientCar.Glucac);
                    command.Parameters.AddWithValue("@Oxalac", foodIngredientCar.Oxalac);
                    command.Parameters.AddWithValue("@Malonicac", foodIngredientCar.Malonicac);
                    command.Parameters.AddWithValue("@Sucac", foodIngredientCar.Sucac);
                    command.Parameters.AddWithValue("@Fumac", foodIngredientCar.Fumac);
                    command.Parameters.AddWithValue("@Malac", foodIngredientCar.Malac);
                    command.Parameters.AddWithValue("@Tarac", foodIngredientCar.Tarac);
                    command.Parameters.AddWithValue("@Gluakac", foodIngredientCar.Gluakac);
                    command.Parameters.AddWithValue("@Citac", foodIngredientCar.Citac);
                    command.Parameters.AddWithValue("@Salac", foodIngredientCar.Salac);
                    command.Parameters.AddWithValue("@Pchouac", foodIngredientCar.Pchouac);
                    command.Parameters.AddWithValue("@Caffac", foodIngredientCar.Caffac);
                    command.Parameters.AddWithValue("@Ferac", foodIngredientCar.Ferac);
                    command.Parameters.AddWithValue("@Chlrac", foodIngredientCar.Chlrac);
                    command.Parameters.AddWithValue("@Quinac", foodIngredientCar.Quinac);
                    command.Parameters.AddWithValue("@Orotic", foodIngredientCar.Orotic);
                    //2013-08-12 有機酸の追加
                    command.Parameters.AddWithValue("@OaTotal", foodIngredientCar.OaTotal);
                    //2015-06-10 ピログルタミン酸の追加
                    command.Parameters.AddWithValue("@Pirogurutamin", foodIngredientCar.Pirogurutamin);
                    //2016-12-09 プロピオン酸
                    command.Parameters.AddWithValue("@Puropion", foodIngredientCar.Puropion);
                    command.Parameters.AddWithValue("@Suiyousei", foodIngredientCar.Suiyousei);
                    command.Parameters.AddWithValue("@DietaryFiberInsolubility", foodIngredientCar.DietaryFiberInsolubility);
                    command.Parameters.AddWithValue("@HighDietaryFiberWaterSolubility", foodIngredientCar.HighDietaryFiberWaterSolubility);
                    command.Parameters.AddWithValue("@LowDietaryFiberWaterSolubility", foodIngredientCar.LowDietaryFiberWaterSolubility);
                    command.Parameters.AddWithValue("@Nansyoukasei", foodIngredientCar.Nansyoukasei);
                    command.Parameters.AddWithValue("@DietaryFiberGross", foodIngredientCar.DietaryFiberGross);
                    command.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    command.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);

                    // キー
                    command.Parameters.AddWithValue("@FoodId", foodIngredientCar.FoodId);

                    // Returns the number of rows changed. It is 0 when no row has this FoodId, so
                    // a caller can tell a real update from a missing record.
                    result = command.ExecuteNonQuery();
                }
            }
            catch
            {
                // As in Insert, failures propagate unchanged to the caller.
                throw;
            }

            return result;
        }

        /// <summary>
        /// 削除処理 ※指定したKeyの食材を削除する
        /// </summary>
        /// <param name="foodId">食品Id</param>
        /// <returns>処理結果</returns>
        public int Delete(int productType, int foodId)
        {
            // Uses the same per-call service and the same table mapping as the other database
            // methods.
            MdbService foodSevice = new MdbService();
            OleDbCommand command;
            int result = 0;
            string table = "";
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartCar";
                    break;
                case 9:
                    table = "FoodAdditiveChartCar";
                    break;
                default:
                    break;
            }
            string sql = "";
            sql += "DELETE";
            sql += "  FROM " + table;
            // Removes every row with this FoodId in the chosen table. The returned count is 0 when
            // there was nothing to delete.
            sql += " WHERE FoodId = @FoodId";

            try
            {
                using (command = foodSevice.GetCommand(sql))
                {
                    command.Parameters.AddWithValue("@FoodId", foodId);
                    result = command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// 炭水化物・有機酸・食物繊維の成分値を取得する
        /// </summary>
        /// <param name="foodId">食品Id</param>
        /// <returns>成分値</returns>
        public FoodIngredientCar GetFoodIngredientCar(int productType, int foodId)
        {
            MdbService foodSevice = new MdbService();
            OleDbCommand command;
            OleDbDataReader dr;
            string table = "";
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartCar";
                    break;
                case 9:
                    table = "FoodAdditiveChartCar";
                    break;
                default:
                    break;
            }

            string sql = "";
            sql += "SELECT *";
            sql += "  FROM " + table;
            // Unlike the other methods, the id is written into the SQL text rather than bound as a
            // parameter. Because it is an int, the text is always a plain integer.
            sql += " WHERE FoodId = " + foodId;

            // Created before the query, so the method returns an object in every case. With no
            // matching row, or after an error, its properties keep whatever the FoodIngredientCar
            // constructor sets.
            FoodIngredientCar result = new FoodIngredientCar();

            try
            {
                using (command = foodSevice.GetCommand(sql))
                {
                    using (dr = command.ExecuteReader())
                    {
                        // Only the first row is read, even if several rows share this FoodId.
                        if (dr.Read())
                        {

                            // Each column is read with a fallback, an empty string or 0, passed to
                            // DBService. The column names must match the table exactly.
                            result.FoodNumber = DBService.GetString("FoodNumber", "", dr);
                            result.FoodId = DBService.GetInt("FoodId", 0, dr);
                            result.Water = DBService.GetDouble("Water", 0, dr);
                            result.Choavlm = DBService.GetDouble("Choavlm", 0, dr);
                            result.Starch = DBService.GetDouble("Starch", 0, dr);
                            result.Glus = DBService.GetDouble("Glus", 0, dr);
                            result.Frus = DBService.GetDouble("Frus", 0, dr);
                            result.Gals = DBService.GetDouble("Gals", 0, dr);
                            result.Sucs = DBService.GetDouble("Sucs", 0, dr);
                            result.Mals = DBService.GetDouble("Mals", 0, dr);
                            result.Lacs = DBService.GetDouble("Lacs", 0, dr);
                            result.Tres = DBService.GetDouble("Tres", 0, dr);
                            result.ChoavlTotal = DBService.GetDouble("ChoavlTotal", 0, dr);
                            result.Sortl = DBService.GetDouble("Sortl", 0, dr);
                            result.Mantl = DBService.GetDouble("Mantl", 0, dr);
                            result.Forac = DBService.GetDouble("Forac", 0, dr);
                            result.Aceac = DBService.GetDouble("Aceac", 0, dr);
                            result.Glyclac = DBService.GetDouble("Glyclac", 0, dr);
                            result.Lacac = DBService.GetDouble("Lacac", 0, dr);
                            result.Glucac = DBService.GetDouble("Glucac", 0, dr);
                            result.Oxalac = DBService.GetDouble("Oxalac", 0, dr);
                            result.Malonicac = DBService.GetDouble("Malonicac", 0, dr);
                            result.Sucac = DBService.GetDouble("Sucac", 0, dr);
                            result.Fumac = DBService.GetDouble("Fumac", 0, dr);
                            result.Malac = DBService.GetDouble("Malac", 0, dr);
                            result.Tarac = DBService.GetDouble("Tarac", 0, dr);
                            result.Gluakac = DBService.GetDouble("Gluakac", 0, dr);
                            result.Citac = DBService.GetDouble("Citac", 0, dr);
                            result.Salac = DBService.GetDouble("Salac", 0, dr);
                            result.Pchouac = DBService.GetDouble("Pchouac", 0, dr);
                            result.Caffac = DBService.GetDouble("Caffac", 0, dr);
                            result.Ferac = DBService.GetDouble("Ferac", 0, dr);
                            result.Chlrac = DBService.GetDouble("Chlrac", 0, dr);
                            result.Quinac = DBService.GetDouble("Quinac", 0, dr);
                            result.Orotic = DBService.GetDouble("Orotic", 0, dr);
                            // OaTotal, Pirogurutamin and Puropion are read like the other columns,
                            // so both tables need these columns for the read to succeed.
                            result.OaTotal = DBService.GetDouble("OaTotal", 0, dr);
                            result.Pirogurutamin = DBService.GetDouble("Pirogurutamin", 0, dr);
                            result.Puropion = DBService.GetDouble("Puropion", 0, dr);
                            result.Suiyousei = DBService.GetDouble("Suiyousei", 0, dr);
                            result.DietaryFiberInsolubility = DBService.GetDouble("DietaryFiberInsolubility", 0, dr);
                            result.HighDietaryFiberWaterSolubility = DBService.GetDouble("HighDietaryFiberWaterSolubility", 0, dr);
                            result.LowDietaryFiberWaterSolubility = DBService.GetDouble("LowDietaryFiberWaterSolubility", 0, dr);
                            result.Nansyoukasei = DBService.GetDouble("Nansyoukasei", 0, dr);
                            result.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0, dr);

                            // Calc runs only when a row was found. An unfound food is returned
                            // without it.
                            result.Calc("");
                        }

                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported and logged in the same way as in Exists. The result is still returned,
                // partly filled if the error happened between column reads.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 重量を変更した場合にプロパティを再計算する
        /// </summary>
        /// <param name="weight"></param>
        public void CalculateByWeight(FoodIngredientCar car, double weight)
        {
            //元データは100グラムあたりで登録されているのでそれを指定の重量に変更する

            car.Water *= weight / 100;
            // Every component is multiplied by weight / 100. For example, weight 250 gives a
            // factor of 2.5 and turns Starch 12 into 30. The object is changed in place, so a
            // second call scales the already-scaled values again, and weight 0 sets every
            // component to 0. FoodId and FoodNumber are left unchanged.
            car.Choavlm *= weight / 100;
            car.Starch *= weight / 100;
            car.Glus *= weight / 100;
            car.Frus *= weight / 100;
            car.Gals *= weight / 100;
            car.Sucs *= weight / 100;
            car.Mals *= weight / 100;
            car.Lacs *= weight / 100;
            car.Tres *= weight / 100;
            car.ChoavlTotal *= weight / 100;
            car.Sortl *= weight / 100;
            car.Mantl *= weight / 100;
            car.Forac *= weight / 100;
            car.Aceac *= weight / 100;
            car.Glyclac *= weight / 100;
            car.Lacac *= weight / 100;
            car.Glucac *= weight / 100;
            car.Oxalac *= weight / 100;
            car.Malonicac *= weight / 100;
            car.Sucac *= weight / 100;
            car.Fumac *= weight / 100;
            car.Malac *= weight / 100;
            car.Tarac *= weight / 100;
            car.Gluakac *= weight / 100;
            car.Citac *= weight / 100;
            car.Salac *= weight / 100;
            car.Pchouac *= weight / 100;
            car.Caffac *= weight / 100;
            car.Ferac *= weight / 100;
            car.Chlrac *= weight / 100;
            car.Quinac *= weight / 100;
            car.Orotic *= weight / 100;
            car.OaTotal *= weight / 100;
            car.Pirogurutamin *= weight / 100;
            car.Puropion *= weight / 100;
            car.Suiyousei *= weight / 100;
            car.DietaryFiberInsolubility *= weight / 100;
            car.HighDietaryFiberWaterSolubility *= weight / 100;
            car.LowDietaryFiberWaterSolubility *= weight / 100;
            car.Nansyoukasei *= weight / 100;
            car.DietaryFiberGross *= weight / 100;

            // Calc is called once after all components are scaled, so it works on the new amounts.
            car.Calc("");
        }

        /// <summary>
        /// 炭水化物・有機酸・食物繊維の成分値を加算する
        /// </summary>
        /// <param name="car2"></param>
        public void Sum(FoodIngredientCar car, FoodIngredientCar car2)
        {
            // Adds each component of car2 into car, one field at a time; car2 is only read. For
            // example, car.Glus 1.5 plus car2.Glus 0.7 gives 2.2. FoodId and FoodNumber are not
            // combined, so car keeps its own identity.
            car.Water += car2.Water;
            car.Choavlm += car2.Choavlm;
            car.Starch += car2.Starch;
            car.Glus += car2.Glus;
            car.Frus += car2.Frus;
            car.Gals += car2.Gals;
            car.Sucs += car2.Sucs;
            car.Mals += car2.Mals;
            car.Lacs += car2.Lacs;
            car.Tres += car2.Tres;
            car.ChoavlTotal += car2.ChoavlTotal;
            car.Sortl += car2.Sortl;
            car.Mantl += car2.Mantl;
            car.Forac += car2.Forac;
            car.Aceac += car2.Aceac;
            car.Glyclac += car2.Glyclac;
            car.Lacac += car2.Lacac;
            car.Glucac += car2.Glucac;
            car.Oxalac += car2.Oxalac;
            car.Malonicac += car2.Malonicac;
            car.Sucac += car2.Sucac;
            car.Fumac += car2.Fumac;
            car.Malac += car2.Malac;
            car.Tarac += car2.Tarac;
            car.Gluakac += car2.Gluakac;
            car.Citac += car2.Citac;
            car.Salac += car2.Salac;
            car.Pchouac += car2.Pchouac;
            car.Caffac += car2.Caffac;
            car.Ferac += car2.Ferac;
            car.Chlrac += car2.Chlrac;
            car.Quinac += car2.Quinac;
            car.Orotic += car2.Orotic;
            car.OaTotal += car2.OaTotal;
            car.Pirogurutamin += car2.Pirogurutamin;
            car.Puropion += car2.Puropion;
            car.Suiyousei += car2.Suiyousei;
            car.DietaryFiberInsolubility += car2.DietaryFiberInsolubility;
            car.HighDietaryFiberWaterSolubility += car2.HighDietaryFiberWaterSolubility;
            car.LowDietaryFiberWaterSolubility += car2.LowDietaryFiberWaterSolubility;
            car.Nansyoukasei += car2.Nansyoukasei;
            car.DietaryFiberGross += car2.DietaryFiberGross;

            // Calc runs once, after all the additions. Repeated Sum calls keep accumulating, so
            // summing into a fresh FoodIngredientCar starts from whatever its constructor sets.
            car.Calc("");
        }
    }
}
