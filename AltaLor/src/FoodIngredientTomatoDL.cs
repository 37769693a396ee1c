/*
 * Stores and loads the nutrient record of one food in an OleDb database, and does arithmetic on
 * such records in memory. Each database method first maps the product type to one of two tables: 8
 * selects the ingredient chart and 9 the additive chart. It then builds its SQL, gets a command
 * from a new MdbService and binds values in the order their placeholders appear. Exists and
 * GetFoodIngredientTomato catch errors, show them, log them and return a default, while Insert,
 * Update and Delete rethrow. CalculateByWeight and Sum change the record passed in and then call
 * its Calc method.
 */
using System;
using System.Reflection;
using System.Data.OleDb;
using AltaLor.Classes;
using AltaLor.Forms;

using System.Windows.Forms;


namespace AltaLor
{
    /// <summary>
    /// Data-access class for FoodIngredientTomato records. It keeps no database state between
    /// calls, because each method makes its own MdbService and command. One instance can therefore
    /// serve any number of calls in any order. Its IDisposable implementation releases only the
    /// component field.
    /// </summary>
    class FoodIngredientTomatoDL : IDisposable
    {
        /// <summary>
        /// Released by Dispose(true). The finalizer path leaves it alone because it is a managed
        /// object that may already have been finalized.
        /// </summary>
        System.ComponentModel.Component component = new System.ComponentModel.Component();
        /// <summary>
        /// Set once the first disposal finishes, so later Dispose calls, or the finalizer, do
        /// nothing more.
        /// </summary>
        private bool disposed = false;

        public FoodIngredientTomatoDL()
        {
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It
        /// passes false so that managed members such as component are not touched while the object
        /// is being finalized.
        /// </summary>
        ~FoodIngredientTomatoDL()
        {
            Dispose(false);
        }

        /// <summary>
        /// Explicit disposal path: releases the component, then tells the GC not to run the
        /// finalizer, which would otherwise repeat the work with disposing set to false.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppression comes after Dispose(true), so if that call throws, the finalizer is
            // still left registered.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Shared body of both disposal paths. Because of the disposed check, a second Dispose call
        /// or a finalizer run after Dispose changes nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Managed members are released only on the explicit path. From a finalizer, their
                // own finalizers may already have run.
                if (disposing)
                {
                    this.component.Dispose();
                }

                // Set outside the disposing branch, so the finalizer path also marks the object as
                // disposed.
                disposed = true;
            }
        }

        /// <summary>
        /// Returns true when at least one row in the chosen table has the given FoodId. Errors are
        /// shown to the user and logged, and the method then returns false. To the caller, a failed
        /// query therefore looks the same as a missing row.
        /// </summary>
        public bool Exists(int productType, int foodId)
        {
            MdbService mdbService = new MdbService();
            OleDbCommand cmd;
            OleDbDataReader reader;

            // Stays 0 unless a count is read. That is why both an empty reader and a caught
            // exception end in false.
            int recNum = 0;
            string table = "";

            // Only product types 8 and 9 choose a table. The same switch is repeated in each
            // database method below, so a new product type has to be added to every copy.
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartTomato";
                    break;
                case 9:
                    table = "FoodAdditiveChartTomato";
                    break;
            }

            string sql = "";
            // COUNT(*) is aliased to RECNUM so it can be read by name below. The query returns one
            // row even when no record matches, and the count in that row is 0.
            sql = sql + "SELECT COUNT(*) AS RECNUM";
            sql = sql + "  FROM " + table;
            sql = sql + " WHERE FoodId = @FoodId";

            // Query errors stop in the catch below and are not passed on to the caller.
            try
            {
                using (cmd = mdbService.GetCommand(sql))
                {
                    // The id is bound as a parameter rather than written into the SQL text. OleDb
                    // binds parameters by position, and this query has only one placeholder.
                    cmd.Parameters.AddWithValue("@FoodId", foodId);
                    using (reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Reads RECNUM with 0 as the default. Example: two rows with FoodId 12
                            // give RECNUM 2, and the method returns true.
                            recNum = DBService.GetInt("RECNUM", 0, reader);
                        }
                        reader.Close();    // データリーダを閉じる
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the error text in a message box with an OK button and an error icon.
                // Execution then falls through to the return below.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Logs under code 990, using the full class name and the method name joined by a
                // comma as the source, together with the exception message.
                LogTblManager.Save(990, GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
            }

            // Any positive count counts as existing, so several rows for one FoodId still give
            // true.
            return (recNum > 0);
        }

        /// <summary>
        /// Inserts a new row for the record into the table chosen by product type and returns the
        /// affected-row count from ExecuteNonQuery. FoodId comes from the record, and this method
        /// does not look for an existing row first. Whether a repeated FoodId fails depends on the
        /// table itself. Exists can be called beforehand to choose between Insert and Update.
        /// </summary>
        public int Insert(int productType, FoodIngredientTomato foodIngredientTomato)
        {
            MdbService mdbService = new MdbService();
            OleDbCommand cmd;

            int ret = 0;
            string table = "";

            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartTomato";
                    break;
                case 9:
                    table = "FoodAdditiveChartTomato";
                    break;
            }

            // The column list and the VALUES list must keep the same order and length. The n-th
            // column receives the n-th placeholder, and placeholders receive parameters in the
            // order they are added below.
            string sql = "";
            sql += "INSERT";
            sql += "  INTO " + table;
            sql += " (";
            sql += "   FoodId";
            sql += " , FoodNumber";
            sql += " , Calorie";
            sql += " , CalorieKJ";
            sql += " , Moisture";
            sql += " , Protein";
            sql += " , Fat";
            sql += " , CarboHydrate";
            sql += " , Ash";
            sql += " , Sodium";
            sql += " , Potassium";
            sql += " , Calcium";
            sql += " , Magnesium";
            sql += " , Phosphorus";
            sql += " , Iron";
            sql += " , Zinc";
            sql += " , Copper";
            sql += " , Retinol";
            sql += " , Carotin";
            sql += " , RetinolEquivalance";
            sql += " , VitaminD";
            sql += " , VitaminK";
            sql += " , VitaminB1";
            sql += " , VitaminB2";
            sql += " , Niacin";
            sql += " , NiacinEquivalent";
            sql += " , VitaminB6";
            sql += " , VitaminB12";
            sql += " , FolicAcid";
            sql += " , PantothenicAcid";
            sql += " , VitaminC";
            sql += " , FattyAcidSaturation";
            // This column carries a zz prefix while its placeholder and the property do not. The
            // mismatch has no effect, because OleDb fills this slot by position, not by name.
            sql += " , zzFattyAcidMonobalency";
            sql += " , zzFattyAcidPolyvalence";
            sql += " , Cholestrol";
            sql += " , DietaryFiberGross";
            sql += " , SaltSuitableQuantity";
            sql += " , Manganese";
            sql += " , GreenAndYellowVegetableFlag";
            sql += " , Flag1";
            sql += " , Flag2";
            sql += " , Flag3";
            sql += " , Flag4";
            sql += " , Flag5";
            sql += " , Comment1";
            sql += " , Comment2";
            sql += " , CarotinAlpha";
            sql += " , CarotinBeta";
            sql += " , Criptokisantin";
            sql += " , BetaCarotinEquivalence";
            sql += " , TocopherolAlpha";
            sql += " , TocopherolBeta";
            sql += " , TocopherolGamma";
            sql += " , TocopherolDelta";
            sql += " , AminoAcidProtein";
            sql += " , Triacylglycerol";
            sql += " , Iodine";
            sql += " , Selenium";
            sql += " , Chromium";
            sql += " , Moriputen";
            sql += " , Piochin";
            sql += " , Choavlm";
            sql += " , Alc";
            sql += " , Nitra";
            sql += " , Thebrn";
            sql += " , Caffn";
            sql += " , Tan";
            sql += " , Polyphent";
            sql += " , Aceac";
            sql += " , CookingOil";
            sql += " , Oa";
            sql += " , WeightChange";
            sql += " , Situryoutansui";
            sql += " , Sasihikitansui";
            sql += " , Toualc";
            sql += " , Tousitu";
            // AddDate and AddUser are filled by this method rather than taken from the record.
            sql += " , AddDate";
            sql += " , AddUser";
            sql += " )";
            sql += " VALUES";
            sql += " (";
            sql += "   @FoodId";
            sql += " , @FoodNumber";
            sql += " , @Calorie";
            sql += " , @CalorieKJ";
            sql += " , @Moisture";
            sql += " , @Protein";
            sql += " , @Fat";
            sql += " , @CarboHydrate";
            sql += " , @Ash";
            sql += " , @Sodium";
            sql += " , @Potassium";
            sql += " , @Calcium";
            sql += " , @Magnesium";
            sql += " , @Phosphorus";
            sql += " , @Iron";
            sql += " , @Zinc";
            sql += " , @Copper";
            sql += " , @Retinol";
            sql += " , @Carotin";
            sql += " , @RetinolEquivalance";
            sql += " , @VitaminD";
            sql += " , @VitaminK";
            sql += " , @VitaminB1";
            sql += " , @VitaminB2";
            sql += " , @Niacin";
            sql += " , @NiacinEquivalent";
            sql += " , @VitaminB6";
            sql += " , @VitaminB12";
            sql += " , @FolicAcid";
            sql += " , @PantothenicAcid";
            sql += " , @VitaminC";
            sql += " , @FattyAcidSaturation";
            sql += " , @FattyAcidMonobalency";
            sql += " , @FattyAcidPolyvalence";
            sql += " , @Cholestrol";
            sql += " , @DietaryFiberGross";
            sql += " , @SaltSuitableQuantity";
            sql += " , @Manganese";
            sql += " , @GreenAndYellowVegetableFlag";
            sql += " , @Flag1";
            sql += " , @Flag2";
            sql += " , @Flag3";
            sql += " , @Flag4";
            sql += " , @Flag5";
            sql += " , @Comment1";
            sql += " , @Comment2";
            sql += " , @CarotinAlpha";
            sql += " , @CarotinBeta";
            sql += " , @Criptokisantin";
            sql += " , @BetaCarotinEquivalence";
            sql += " , @TocopherolAlpha";
            sql += " , @TocopherolBeta";
            sql += " , @TocopherolGamma";
            sql += " , @TocopherolDelta";
            sql += " , @AminoAcidProtein";
            sql += " , @Triacylglycerol";
            sql += " , @Iodine";
            sql += " , @Selenium";
            sql += " , @Chromium";
            sql += " , @Moriputen";
            sql += " , @Piochin";
            sql += " , @Choavlm";
            sql += " , @Alc";
            sql += " , @Nitra";
            sql += " , @Thebrn";
            sql += " , @Caffn";
            sql += " , @Tan";
            sql += " , @Polyphent";
            sql += " , @Aceac";
            sql += " , @CookingOil";
            sql += " , @Oa";
            sql += " , @WeightChange";
            sql += " , @Situryoutansui";
            sql += " , @Sasihikitansui";
            sql += " , @Toualc";
            sql += " , @Tousitu";
            sql += " , @AddDate";
            sql += " , @AddUser";
            sql += " )";

            try
            {
                using (cmd = mdbService.GetCommand(sql))
                {
                    // Parameters are added in exactly the column order above. Moving, adding or
                    // removing one line here without the same change in both SQL lists shifts
                    // every later value into the wrong column, or leaves a placeholder without a
                    // value.
                    cmd.Parameters.AddWithValue("@FoodId", foodIngredientTomato.FoodId);
                    cmd.Parameters.AddWithValue("@FoodNumber", foodIngredientTomato.FoodNumber);
                    cmd.Parameters.AddWithValue("@Calorie", foodIngredientTomato.Calorie);
                    cmd.Parameters.AddWithValue("@CalorieKJ", foodIngredientTomato.CalorieKJ);
                    cmd.Parameters.AddWithValue("@Moisture", foodIngredientTomato.Moisture);
                    cmd.Parameters.AddWithValue("@Protein", foodIngredientTomato.Protein);
                    cmd.Parameters.AddWithValue("@Fat", foodIngredientTomato.Fat);
                    cmd.Parameters.AddWithValue("@CarboHydrate", foodIngredientTomato.CarboHydrate);
                    cmd.Parameters.AddWithValue("@Ash", foodIngredientTomato.Ash);
                    cmd.Parameters.AddWithValue("@Sodium", foodIngredientTomato.Sodium);
                    cmd.Parameters.AddWithValue("@Potassium", foodIngredientTomato.Potassium);
                    cmd.Parameters.AddWithValue("@Calcium", foodIngredientTomato.Calcium);
                    cmd.Parameters.AddWithValue("@Magnesium", foodIngredientTomato.Magnesium);
                    cmd.Parameters.AddWithValue("@Phosphorus", foodIngredientTomato.Phosphorus);
                    cmd.Parameters.AddWithValue("@Iron", foodIngredientTomato.Iron);
                    cmd.Parameters.AddWithValue("@Zinc", foodIngredientTomato.Zinc);
                    cmd.Parameters.AddWithValue("@Copper", foodIngredientTomato.Copper);
                    cmd.Parameters.AddWithValue("@Retinol", foodIngredientTomato.Retinol);
                    cmd.Parameters.AddWithValue("@Carotin", foodIngredientTomato.Carotin);
                    cmd.Parameters.AddWithValue("@RetinolEquivalance", foodIngredientTomato.RetinolEquivalance);
                    cmd.Parameters.AddWithValue("@VitaminD", foodIngredientTomato.VitaminD);
                    cmd.Parameters.AddWithValue("@VitaminK", foodIngredientTomato.VitaminK);
                    cmd.Parameters.AddWithValue("@VitaminB1", foodIngredientTomato.VitaminB1);
                    cmd.Parameters.AddWithValue("@VitaminB2", foodIngredientTomato.VitaminB2);
                    cmd.Parameters.AddWithValue("@Niacin", foodIngredientTomato.Niacin);
                    cmd.Parameters.AddWithValue("@NiacinEquivalent", foodIngredientTomato.NiacinEquivalent);
                    cmd.Parameters.AddWithValue("@VitaminB6", foodIngredientTomato.VitaminB6);
                    cmd.Parameters.AddWithValue("@VitaminB12", foodIngredientTomato.VitaminB12);
                    cmd.Parameters.AddWithValue("@FolicAcid", foodIngredientTomato.FolicAcid);
                    cmd.Parameters.AddWithValue("@PantothenicAcid", foodIngredientTomato.PantothenicAcid);
                    cmd.Parameters.AddWithValue("@VitaminC", foodIngredientTomato.VitaminC);
                    cmd.Parameters.AddWithValue("@FattyAcidSaturation", foodIngredientTomato.FattyAcidSaturation);
                    cmd.Parameters.AddWithValue("@FattyAcidMonobalency", foodIngredientTomato.FattyAcidMonobalency);
                    cmd.Parameters.AddWithValue("@FattyAcidPolyvalence", foodIngredientTomato.FattyAcidPolyvalence);
                    cmd.Parameters.AddWithValue("@Cholestrol", foodIngredientTomato.Cholestrol);
                    cmd.Parameters.AddWithValue("@DietaryFiberGross", foodIngredientTomato.DietaryFiberGross);
                    cmd.Parameters.AddWithValue("@SaltSuitableQuantity", foodIngredientTomato.SaltSuitableQuantity);
                    cmd.Parameters.AddWithValue("@Manganese", foodIngredientTomato.Manganese);
                    cmd.Parameters.AddWithValue("@GreenAndYellowVegetableFlag", foodIngredientTomato.GreenAndYellowVegetableFlag);
                    cmd.Parameters.AddWithValue("@Flag1", foodIngredientTomato.Flag1);
                    cmd.Parameters.AddWithValue("@Flag2", foodIngredientTomato.Flag2);
                    cmd.Parameters.AddWithValue("@Flag3", foodIngredientTomato.Flag3);
                    cmd.Parameters.AddWithValue("@Flag4", foodIngredientTomato.Flag4);
                    cmd.Parameters.AddWithValue("@Flag5", foodIngredientTomato.Flag5);
                    cmd.Parameters.AddWithValue("@Comment1", foodIngredientTomato.Comment1);
                    cmd.Parameters.AddWithValue("@Comment2", foodIngredientTomato.Comment2);
                    cmd.Parameters.AddWithValue("@CarotinAlpha", foodIngredientTomato.CarotinAlpha);
                    cmd.Parameters.AddWithValue("@CarotinBeta", foodIngredientTomato.CarotinBeta);
                    cmd.Parameters.AddWithValue("@Criptokisantin", foodIngredientTomato.Criptokisantin);
                    cmd.Parameters.AddWithValue("@BetaCarotinEquivalence", foodIngredientTomato.BetaCarotinEquivalence);
                    cmd.Parameters.AddWithValue("@TocopherolAlpha", foodIngredientTomato.TocopherolAlpha);
                    cmd.Parameters.AddWithValue("@TocopherolBeta", foodIngredientTomato.TocopherolBeta);
                    cmd.Parameters.AddWithValue("@TocopherolGamma", foodIngredientTomato.TocopherolGamma);
                    cmd.Parameters.AddWithValue("@TocopherolDelta", foodIngredientTomato.TocopherolDelta);
                    cmd.Parameters.AddWithValue("@AminoAcidProtein", foodIngredientTomato.AminoAcidProtein);
                    cmd.Parameters.AddWithValue("@Triacylglycerol", foodIngredientTomato.Triacylglycerol);
                    cmd.Parameters.AddWithValue("@Iodine", foodIngredientTomato.Iodine);
                    cmd.Parameters.AddWithValue("@Selenium", foodIngredientTomato.Selenium);
                    cmd.Parameters.AddWithValue("@Chromium", foodIngredientTomato.Chromium);
                    cmd.Parameters.AddWithValue("@Moriputen", foodIngredientTomato.Moriputen);
                    cmd.Parameters.AddWithValue("@Piochin", foodIngredientTomato.Piochin);
                    cmd.Parameters.AddWithValue("@Choavlm", foodIngredientTomato.Choavlm);
                    cmd.Parameters.AddWithValue("@Alc", foodIngredientTomato.Alc);
                    cmd.Parameters.AddWithValue("@Nitra", foodIngredientTomato.Nitra);
                    cmd.Parameters.AddWithValue("@Thebrn", foodIngredientTomato.Thebrn);
                    cmd.Parameters.AddWithValue("@Caffn", foodIngredientTomato.Caffn);
                    cmd.Parameters.AddWithValue("@Tan", foodIngredientTomato.Tan);
                    cmd.Parameters.AddWithValue("@Polyphent", foodIngredientTomato.Polyphent);
                    cmd.Parameters.AddWithValue("@Aceac", foodIngredientTomato.Aceac);
                    cmd.Parameters.AddWithValue("@CookingOil", foodIngredientTomato.CookingOil);
                    cmd.Parameters.AddWithValue("@Oa", foodIngredientTomato.Oa);
                    cmd.Parameters.AddWithValue("@WeightChange", foodIngredientTomato.WeightChange);
                    cmd.Parameters.AddWithValue("@Situryoutansui", foodIngredientTomato.Situryoutansui);
                    cmd.Parameters.AddWithValue("@Sasihikitansui", foodIngredientTomato.Sasihikitansui);
                    // The value comes from the lower-case toualc member. GetFoodIngredientTomato
                    // fills that same member from the Toualc column, so the value survives a save
                    // and reload.
                    cmd.Parameters.AddWithValue("@Toualc", foodIngredientTomato.toualc);
                    cmd.Parameters.AddWithValue("@Tousitu", foodIngredientTomato.Tousitu);
                    // The stored timestamp is the current local time after passing through
                    // Extensions.Truncate.
                    cmd.Parameters.AddWithValue("@AddDate", Extensions.Truncate(DateTime.Now));
                    // The user id is whatever NMService.isUserId holds at the moment of the call.
                    cmd.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                    // Runs the insert and keeps the affected-row count, which is 1 when one row is
                    // inserted.
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // The bare throw keeps the original stack trace and leaves error reporting to the
                // caller. On failure nothing is returned, unlike Exists and
                // GetFoodIngredientTomato, which report errors themselves.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Overwrites every stored nutrient, flag and comment column of the row that has the
        /// record's FoodId, and stamps UpdateDate and UpdateUser. It returns the number of rows
        /// changed. A result of 0 means no row had that FoodId and nothing was written, because
        /// this method never inserts. Errors are rethrown.
        /// </summary>
        public int Update(int productType, FoodIngredientTomato foodIngredientTomato)
        {
            MdbService mdbService = new MdbService();
            OleDbCommand cmd;

            int ret = 0;
            string table = "";

            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartTomato";
                    break;
                case 9:
                    table = "FoodAdditiveChartTomato";
                    break;
            }

            string sql = "";
            // No space is needed before SET because each following fragment starts with spaces.
            // The alignment padding inside the strings has no effect on the SQL.
            sql = sql + "UPDATE " + table;
            sql += "   SET FoodNumber                      = @FoodNumber";
            sql += "     , Calorie                         = @Calorie";
            sql += "     , CalorieKJ                       = @CalorieKJ";
            sql += "     , Moisture                        = @Moisture";
            sql += "     , Protein                         = @Protein";
            sql += "     , Fat                             = @Fat";
            sql += "     , CarboHydrate                    = @CarboHydrate";
            sql += "     , Ash                             = @Ash";
            sql += "     , Sodium                          = @Sodium";
            sql += "     , Potassium                       = @Potassium";
            sql += "     , Calcium                         = @Calcium";
            sql += "     , Magnesium                       = @Magnesium";
            sql += "     , Phosphorus                      = @Phosphorus";
            sql += "     , Iron                            = @Iron";
            sql += "     , Zinc                            = @Zinc";
            sql += "     , Copper                          = @Copper";
            sql += "     , Retinol                         = @Retinol";
            sql += "     , Carotin                         = @Carotin";
            sql += "     , RetinolEquivalance              = @RetinolEquivalance";
            sql += "     , VitaminD                        = @VitaminD";
            sql += "     , VitaminK                        = @VitaminK";
            sql += "     , VitaminB1                       = @VitaminB1";
            sql += "     , VitaminB2                       = @VitaminB2";
            sql += "     , Niacin                          = @Niacin";
            sql += "     , NiacinEquivalent                = @NiacinEquivalent";
            sql += "     , VitaminB6                       = @VitaminB6";
            sql += "     , VitaminB12                      = @VitaminB12";
            sql += "     , FolicAcid                       = @FolicAcid";
            sql += "     , PantothenicAcid                 = @PantothenicAcid";
            sql += "     , VitaminC                        = @VitaminC";
            sql += "     , FattyAcidSaturation             = @FattyAcidSaturation";
            // Here the placeholder names keep the zz prefix, while in Insert they do not. Either
            // form works, because OleDb looks only at the order of the parameters.
            sql += "     , zzFattyAcidMonobalency            = @zzFattyAcidMonobalency";
            sql += "     , zzFattyAcidPolyvalence            = @zzFattyAcidPolyvalence";
            sql += "     , Cholestrol                      = @Cholestrol";
            sql += "     , DietaryFiberGross               = @DietaryFiberGross";
            sql += "     , SaltSuitableQuantity            = @SaltSuitableQuantity";
            sql += "     , Manganese                       = @Manganese";
            sql += "     , GreenAndYellowVegetableFlag     = @GreenAndYellowVegetableFlag";
            sql += "     , Flag1                           = @Flag1";
            sql += "     , Flag2                           = @Flag2";
            sql += "     , Flag3                           = @Flag3";
            sql += "     , Flag4                           = @Flag4";
            sql += "     , Flag5                           = @Flag5";
            sql += "     , Comment1                        = @Comment1";
            sql += "     , Comment2                        = @Comment2";
            sql += "     , CarotinAlpha                    = @CarotinAlpha";
            sql += "     , CarotinBeta                     = @CarotinBeta";
            sql += "     , Criptokisantin                  = @Criptokisantin";
            sql += "     , BetaCarotinEquivalence          = @BetaCarotinEquivalence";
            sql += "     , TocopherolAlpha                 = @TocopherolAlpha";
            sql += "     , TocopherolBeta                  = @TocopherolBeta";
            sql += "     , TocopherolGamma                 = @TocopherolGamma";
            sql += "     , TocopherolDelta                 = @TocopherolDelta";
            sql += "     , AminoAcidProtein                = @AminoAcidProtein";
            sql += "     , Triacylglycerol                 = @Triacylglycerol";
            sql += "     , Iodine                          = @Iodine";
            sql += "     , Selenium                        = @Selenium";
            sql += "     , Chromium                        = @Chromium";
            sql += "     , Moriputen                       = @Moriputen";
            sql += "     , Piochin                         = @Piochin";
            sql += "     , Choavlm                         = @Choavlm";
            sql += "     , Alc                             = @Alc";
            sql += "     , Nitra                           = @Nitra";
            sql += "     , Thebrn                          = @Thebrn";
            sql += "     , Caffn                           = @Caffn";
            sql += "     , Tan                             = @Tan";
            sql += "     , Polyphent                       = @Polyphent";
            sql += "     , Aceac                           = @Aceac";
            sql += "     , CookingOil                      = @CookingOil";
            sql += "     , Oa                              = @Oa";
            sql += "     , WeightChange                    = @WeightChange";
            sql += "     , Situryoutansui                   = @Situryoutansui";
            sql += "     , Sasihikitansui                   = @Sasihikitansui";
            sql += "     , Toualc                           = @Toualc";
            sql += "     , Tousitu                          = @Tousitu";
            // Only the update stamps are set, so AddDate and AddUser keep the values written at
            // insert time.
            sql += "     , UpdateDate                      = @UpdateDate";
            sql += "     , UpdateUser                      = @UpdateUser";
            // FoodId appears only in the WHERE clause, so an update never changes it. Its
            // placeholder is the last one in the statement.
            sql += " WHERE FoodId                          = @FoodId";
            try
            {
                using (cmd = mdbService.GetCommand(sql))
                {
                    // Parameters follow the SET list order exactly, with FoodId left until last to
                    // match the WHERE placeholder. Example: adding FoodId first would bind its
                    // value to FoodNumber and shift every other value one column along.
                    cmd.Parameters.AddWithValue("@FoodNumber", foodIngredientTomato.FoodNumber);
                    cmd.Parameters.AddWithValue("@Calorie", foodIngredientTomato.Calorie);
                    cmd.Parameters.AddWithValue("@CalorieKJ", foodIngredientTomato.CalorieKJ);
                    cmd.Parameters.AddWithValue("@Moisture", foodIngredientTomato.Moisture);
                    cmd.Parameters.AddWithValue("@Protein", foodIngredientTomato.Protein);
                    cmd.Parameters.AddWithValue("@Fat", foodIngredientTomato.Fat);
                    cmd.Parameters.AddWithValue("@CarboHydrate", foodIngredientTomato.CarboHydrate);
                    cmd.Parameters.AddWithValue("@Ash", foodIngredientTomato.Ash);
                    cmd.Parameters.AddWithValue("@Sodium", foodIngredientTomato.Sodium);
                    cmd.Parameters.AddWithValue("@Potassium", foodIngredientTomato.Potassium);
                    cmd.Parameters.AddWithValue("@Calcium", foodIngredientTomato.Calcium);
                    cmd.Parameters.AddWithValue("@Magnesium", foodIngredientTomato.Magnesium);
                    cmd.Parameters.AddWithValue("@Phosphorus", foodIngredientTomato.Phosphorus);
                    cmd.Parameters.AddWithValue("@Iron", foodIngredientTomato.Iron);
                    cmd.Parameters.AddWithValue("@Zinc", foodIngredientTomato.Zinc);
                    cmd.Parameters.AddWithValue("@Copper", foodIngredientTomato.Copper);
                    cmd.Parameters.AddWithValue("@Retinol", foodIngredientTomato.Retinol);
                    cmd.Parameters.AddWithValue("@Carotin", foodIngredientTomato.Carotin);
                    cmd.Parameters.AddWithValue("@RetinolEquivalance", foodIngredientTomato.RetinolEquivalance);
                    cmd.Parameters.AddWithValue("@VitaminD", foodIngredientTomato.VitaminD);
                    cmd.Parameters.AddWithValue("@VitaminK", foodIngredientTomato.VitaminK);
                    cmd.Parameters.AddWithValue("@VitaminB1", foodIngredientTomato.VitaminB1);
                    cmd.Parameters.AddWithValue("@VitaminB2", foodIngredientTomato.VitaminB2);
                    cmd.Parameters.AddWithValue("@Niacin", foodIngredientTomato.Niacin);
                    cmd.Parameters.AddWithValue("@NiacinEquivalent", foodIngredientTomato.NiacinEquivalent);
                    cmd.Parameters.AddWithValue("@VitaminB6", foodIngredientTomato.VitaminB6);
                    cmd.Parameters.AddWithValue("@VitaminB12", foodIngredientTomato.VitaminB12);
                    cmd.Parameters.AddWithValue("@FolicAcid", foodIngredientTomato.FolicAcid);
                    cmd.Parameters.AddWithValue("@PantothenicAcid", foodIngredientTomato.PantothenicAcid);
                    cmd.Parameters.AddWithValue("@VitaminC", foodIngredientTomato.VitaminC);
                    cmd.Parameters.AddWithValue("@FattyAcidSaturation", foodIngredientTomato.FattyAcidSaturation);
                    // The zz-prefixed placeholders are filled from the unprefixed properties. The
                    // name difference does not matter here, only the position.
                    cmd.Parameters.AddWithValue("@zzFattyAcidMonobalency", foodIngredientTomato.FattyAcidMonobalency);
                    cmd.Parameters.AddWithValue("@zzFattyAcidPolyvalence", foodIngredientTomato.FattyAcidPolyvalence);
                    cmd.Parameters.AddWithValue("@Cholestrol", foodIngredientTomato.Cholestrol);
                    cmd.Parameters.AddWithValue("@DietaryFiberGross", foodIngredientTomato.DietaryFiberGross);
                    cmd.Parameters.AddWithValue("@SaltSuitableQuantity", foodIngredientTomato.SaltSuitableQuantity);
                    cmd.Parameters.AddWithValue("@Manganese", foodIngredientTomato.Manganese);
                    cmd.Parameters.AddWithValue("@GreenAndYellowVegetableFlag", foodIngredientTomato.GreenAndYellowVegetableFlag);
                    cmd.Parameters.AddWithValue("@Flag1", foodIngredientTomato.Flag1);
                    cmd.Parameters.AddWithValue("@Flag2", foodIngredientTomato.Flag2);
                    cmd.Parameters.AddWithValue("@Flag3", foodIngredientTomato.Flag3);
                    cmd.Parameters.AddWithValue("@Flag4", foodIngredientTomato.Flag4);
                    cmd.Parameters.AddWithValue("@Flag5", foodIngredientTomato.Flag5);
                    cmd.Parameters.AddWithValue("@Comment1", foodIngredientTomato.Comment1);
                    cmd.Parameters.AddWithValue("@Comment2", foodIngredientTomato.Comment2);
                    cmd.Parameters.AddWithValue("@CarotinAlpha", foodIngredientTomato.CarotinAlpha);
                    cmd.Parameters.AddWithValue("@CarotinBeta", foodIngredientTomato.CarotinBeta);
                    cmd.Parameters.AddWithValue("@Criptokisantin", foodIngredientTomato.Criptokisantin);
                    cmd.Parameters.AddWithValue("@BetaCarotinEquivalence", foodIngredientTomato.BetaCarotinEquivalence);
                    cmd.Parameters.AddWithValue("@TocopherolAlpha", foodIngredientTomato.TocopherolAlpha);
                    cmd.Parameters.AddWithValue("@TocopherolBeta", foodIngredientTomato.TocopherolBeta);
                    cmd.Parameters.AddWithValue("@TocopherolGamma", foodIngredientTomato.TocopherolGamma);
                    cmd.Parameters.AddWithValue("@TocopherolDelta", foodIngredientTomato.TocopherolDelta);
                    cmd.Parameters.AddWithValue("@AminoAcidProtein", foodIngredientTomato.AminoAcidProtein);
                    cmd.Parameters.AddWithValue("@Triacylglycerol", foodIngredientTomato.Triacylglycerol);
                    cmd.Parameters.AddWithValue("@Iodine", foodIngredientTomato.Iodine);
                    cmd.Parameters.AddWithValue("@Selenium", foodIngredientTomato.Selenium);
                    cmd.Parameters.AddWithValue("@Chromium", foodIngredientTomato.Chromium);
                    cmd.Parameters.AddWithValue("@Moriputen", foodIngredientTomato.Moriputen);
                    cmd.Parameters.AddWithValue("@Piochin", foodIngredientTomato.Piochin);
                    cmd.Parameters.AddWithValue("@Choavlm", foodIngredientTomato.Choavlm);
                    cmd.Parameters.AddWithValue("@Alc", foodIngredientTomato.Alc);
                    cmd.Parameters.AddWithValue("@Nitra", foodIngredientTomato.Nitra);
                    cmd.Parameters.AddWithValue("@Thebrn", foodIngredientTomato.Thebrn);
                    cmd.Parameters.AddWithValue("@Caffn", foodIngredientTomato.Caffn);
                    cmd.Parameters.AddWithValue("@Tan", foodIngredientTomato.Tan);
                    cmd.Parameters.AddWithValue("@Polyphent", foodIngredientTomato.Polyphent);
                    cmd.Parameters.AddWithValue("@Aceac", foodIngredientTomato.Aceac);
                    cmd.Parameters.AddWithValue("@CookingOil", foodIngredientTomato.CookingOil);
                    cmd.Parameters.AddWithValue("@Oa", foodIngredientTomato.Oa);
                    cmd.Parameters.AddWithValue("@WeightChange", foodIngredientTomato.WeightChange);
                    cmd.Parameters.AddWithValue("@Situryoutansui", foodIngredientTomato.Situryoutansui);
                    cmd.Parameters.AddWithValue("@Sasihikitansui", foodIngredientTomato.Sasihikitansui);
                    cmd.Parameters.AddWithValue("@Toualc", foodIngredientTomato.toualc);
                    cmd.Parameters.AddWithValue("@Tousitu", foodIngredientTomato.Tousitu);
                    cmd.Parameters.AddWithValue("@UpdateDate", Extensions.Truncate(DateTime.Now));
                    cmd.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    // Added last because the WHERE placeholder is the final one in the SQL text.
                    cmd.Parameters.AddWithValue("@FoodId", foodIngredientTomato.FoodId);
                    // The affected-row count is 1 when the FoodId row exists and 0 when it does
                    // not. It is higher if the table holds several rows with that FoodId.
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            // Reached only when the command ran without throwing.
            return ret;
        }

        /// <summary>
        /// Removes every row with the given FoodId from the chosen table and returns how many were
        /// removed. A result of 0 means no row matched, which is not treated as an error. Errors
        /// are rethrown to the caller.
        /// </summary>
        public int Delete(int productType, int foodId)
        {
            MdbService mdbService = new MdbService();
            OleDbCommand cmd;

            int ret = 0;
            string table = "";

            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartTomato";
                    break;
                case 9:
                    table = "FoodAdditiveChartTomato";
                    break;
            }

            string sql = "";
            sql += "DELETE";
            sql = sql + "  FROM " + table;
            // The id is bound as the only parameter, so the position rule is trivially met.
            sql += " WHERE FoodId = @FoodId";

            try
            {
                using (cmd = mdbService.GetCommand(sql))
                {
                    cmd.Parameters.AddWithValue("@FoodId", foodId);

                    // ExecuteNonQuery reports the number of deleted rows.
                    ret = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// マスタ取得
        /// </summary>
        /// <returns></returns>
        public FoodIngredientTomato GetFoodIngredientTomato(int productType, int foodId)
        {
            // Loads one record by FoodId, derives the cereal calorie and animal protein values
            // from it, and then calls Calc. If no row matches, or if the query fails after the
            // error is shown and logged, a newly constructed FoodIngredientTomato is returned.
            // Because the result is never null, callers cannot use null to detect a missing
            // record.
            MdbService mdbService = new MdbService();
            OleDbCommand cmd;
            OleDbDataReader reader;

            string table = "";
            switch (productType)
            {
                case 8:
                    table = "FoodIngredientChartTomato";
                    break;
                case 9:
                    table = "FoodAdditiveChartTomato";
                    break;
            }

            string sql = "";
            // Selects all columns of the chosen table. The columns are then read by name, so their
            // order in the table does not matter.
            sql = sql + "SELECT " + table + ".* ";
            sql = sql + "  FROM " + table;
            // Unlike the other methods, this one writes the id into the SQL text instead of
            // binding it as a parameter. Because foodId is an int, ToString yields only digits and
            // an optional minus sign. For example, 42 produces WHERE
            // FoodIngredientChartTomato.FoodId = 42.
            sql = sql + " WHERE " + table + ".FoodId = " + foodId.ToString();

            // Created before the query, so the same object is returned whether or not a row is
            // found and whether or not an error occurs.
            FoodIngredientTomato foodIngredientTomato = new FoodIngredientTomato();

            try
            {
                using (cmd = mdbService.GetCommand(sql))
                {
                    using (reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read, so if several rows share the FoodId the
                        // others are ignored.
                        if (reader.Read())
                        {
                            // Each DBService getter takes a column name, a default value and the
                            // reader. The defaults used here are 0 for numbers and empty text for
                            // strings.
                            foodIngredientTomato.FoodId = DBService.GetInt("FoodId", 0, reader);
                            foodIngredientTomato.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                            foodIngredientTomato.Calorie = DBService.GetDouble("Calorie", 0, reader);
                            foodIngredientTomato.CalorieKJ = DBService.GetDouble("CalorieKJ", 0, reader);
                            foodIngredientTomato.Moisture = DBService.GetDouble("Moisture", 0, reader);
                            foodIngredientTomato.Protein = DBService.GetDouble("Protein", 0, reader);
                            foodIngredientTomato.Fat = DBService.GetDouble("Fat", 0, reader);
                            foodIngredientTomato.CarboHydrate = DBService.GetDouble("CarboHydrate", 0, reader);
                            foodIngredientTomato.Ash = DBService.GetDouble("Ash", 0, reader);
                            foodIngredientTomato.Sodium = DBService.GetDouble("Sodium", 0, reader);
                            foodIngredientTomato.Potassium = DBService.GetDouble("Potassium", 0, reader);
                            foodIngredientTomato.Calcium = DBService.GetDouble("Calcium", 0, reader);
                            foodIngredientTomato.Magnesium = DBService.GetDouble("Magnesium", 0, reader);
                            foodIngredientTomato.Phosphorus = DBService.GetDouble("Phosphorus", 0, reader);
                            foodIngredientTomato.Iron = DBService.GetDouble("Iron", 0, reader);
                            foodIngredientTomato.Zinc = DBService.GetDouble("Zinc", 0, reader);
                            foodIngredientTomato.Copper = DBService.GetDouble("Copper", 0, reader);
                            foodIngredientTomato.Retinol = DBService.GetDouble("Retinol", 0, reader);
                            foodIngredientTomato.Carotin = DBService.GetDouble("Carotin", 0, reader);
                            foodIngredientTomato.RetinolEquivalance = DBService.GetDouble("RetinolEquivalance", 0, reader);
                            foodIngredientTomato.VitaminD = DBService.GetDouble("VitaminD", 0, reader);
                            foodIngredientTomato.VitaminK = DBService.GetDouble("VitaminK", 0, reader);
                            foodIngredientTomato.VitaminB1 = DBService.GetDouble("VitaminB1", 0, reader);
                            foodIngredientTomato.VitaminB2 = DBService.GetDouble("VitaminB2", 0, reader);
                            foodIngredientTomato.Niacin = DBService.GetDouble("Niacin", 0, reader);
                            foodIngredientTomato.NiacinEquivalent = DBService.GetDouble("NiacinEquivalent", 0, reader);
                            foodIngredientTomato.VitaminB6 = DBService.GetDouble("VitaminB6", 0, reader);
                            foodIngredientTomato.VitaminB12 = DBService.GetDouble("VitaminB12", 0, reader);
                            foodIngredientTomato.FolicAcid = DBService.GetDouble("FolicAcid", 0, reader);
                            foodIngredientTomato.PantothenicAcid = DBService.GetDouble("PantothenicAcid", 0, reader);
                            foodIngredientTomato.VitaminC = DBService.GetDouble("VitaminC", 0, reader);
                            foodIngredientTomato.FattyAcidSaturation = DBService.GetDouble("FattyAcidSaturation", 0, reader);
                            // Both fatty acid values are read from the zz-prefixed columns, the
                            // same columns that Insert and Update write.
                            foodIngredientTomato.FattyAcidMonobalency = DBService.GetDouble("zzFattyAcidMonobalency", 0, reader);
                            foodIngredientTomato.FattyAcidPolyvalence = DBService.GetDouble("zzFattyAcidPolyvalence", 0, reader);
                            foodIngredientTomato.Cholestrol = DBService.GetDouble("Cholestrol", 0, reader);
                            foodIngredientTomato.DietaryFiberGross = DBService.GetDouble("DietaryFiberGross", 0, reader);
                            foodIngredientTomato.SaltSuitableQuantity = DBService.GetDouble("SaltSuitableQuantity", 0, reader);
                            foodIngredientTomato.Manganese = DBService.GetDouble("Manganese", 0, reader);
                            foodIngredientTomato.GreenAndYellowVegetableFlag = DBService.GetInt("GreenAndYellowVegetableFlag", 0, reader);
                            foodIngredientTomato.Flag1 = DBService.GetInt("Flag1", 0, reader);
                            foodIngredientTomato.Flag2 = DBService.GetInt("Flag2", 0, reader);
                            foodIngredientTomato.Flag3 = DBService.GetInt("Flag3", 0, reader);
                            foodIngredientTomato.Flag4 = DBService.GetInt("Flag4", 0, reader);
                            foodIngredientTomato.Flag5 = DBService.GetInt("Flag5", 0, reader);
                            foodIngredientTomato.Comment1 = DBService.GetString("Comment1", "", reader);
                            foodIngredientTomato.Comment2 = DBService.GetString("Comment2", "", reader);
                            foodIngredientTomato.CarotinAlpha = DBService.GetDouble("CarotinAlpha", 0, reader);
                            foodIngredientTomato.CarotinBeta = DBService.GetInt("CarotinBeta", 0, reader);
                            foodIngredientTomato.Criptokisantin = DBService.GetDouble("Criptokisantin", 0, reader);
                            foodIngredientTomato.BetaCarotinEquivalence = DBService.GetDouble("BetaCarotinEquivalence", 0, reader); ;
                            foodIngredientTomato.TocopherolAlpha = DBService.GetDouble("TocopherolAlpha", 0, reader);
                            foodIngredientTomato.TocopherolBeta = DBService.GetDouble("TocopherolBeta", 0, reader);
                            foodIngredientTomato.TocopherolGamma = DBService.GetDouble("TocopherolGamma", 0, reader);
                            foodIngredientTomato.TocopherolDelta = DBService.GetDouble("TocopherolDelta", 0, reader);
                            foodIngredientTomato.AminoAcidProtein = DBService.GetDouble("AminoAcidProtein", 0, reader);
                            foodIngredientTomato.Triacylglycerol = DBService.GetDouble("Triacylglycerol", 0, reader); ;
                            foodIngredientTomato.Iodine = DBService.GetDouble("Iodine", 0, reader); ;
                            foodIngredientTomato.Selenium = DBService.GetDouble("Selenium", 0, reader);
                            foodIngredientTomato.Chromium = DBService.GetDouble("Chromium", 0, reader);
                            foodIngredientTomato.Moriputen = DBService.GetDouble("Moriputen", 0, reader);
                            foodIngredientTomato.Piochin = DBService.GetDouble("Piochin", 0, reader);
                            foodIngredientTomato.Choavlm = DBService.GetDouble("Choavlm", 0, reader);
                            foodIngredientTomato.Alc = DBService.GetDouble("Alc", 0, reader);
                            foodIngredientTomato.Nitra = DBService.GetDouble("Nitra", 0, reader);
                            foodIngredientTomato.Thebrn = DBService.GetDouble("Thebrn", 0, reader);
                            foodIngredientTomato.Caffn = DBService.GetDouble("Caffn", 0, reader);
                            foodIngredientTomato.Tan = DBService.GetDouble("Tan", 0, reader);
                            foodIngredientTomato.Polyphent = DBService.GetDouble("Polyphent", 0, reader);
                            foodIngredientTomato.Aceac = DBService.GetDouble("Aceac", 0, reader);
                            foodIngredientTomato.CookingOil = DBService.GetDouble("CookingOil", 0, reader);
                            foodIngredientTomato.Oa = DBService.GetDouble("Oa", 0, reader);
                            foodIngredientTomato.Sasihikitansui = DBService.GetDouble("Sasihikitansui", 0, reader);
                            foodIngredientTomato.Situryoutansui = DBService.GetDouble("Situryoutansui", 0, reader);
                            // The Toualc column goes into the lower-case toualc member, which
                            // Insert and Update also read from.
                            foodIngredientTomato.toualc = DBService.GetDouble("Toualc", 0, reader);
                            // Both tousitu and Tousitu are filled from the same tousitu column, so
                            // they hold the same value after loading. CalculateByWeight and Sum
                            // change both in the same way, so they stay equal if they start equal.
                            foodIngredientTomato.tousitu = DBService.GetDouble("tousitu", 0, reader);
                            foodIngredientTomato.Tousitu = DBService.GetDouble("tousitu", 0, reader);

                            // Derived after loading: CerealsCalorie takes the full Calorie when
                            // IsCereals is true and 0 otherwise. Example: Calorie 350 gives 350
                            // when IsCereals is true and 0 when it is false.
                            foodIngredientTomato.CerealsCalorie = foodIngredientTomato.IsCereals ? foodIngredientTomato.Calorie : 0;
                            // The same rule applies to protein: AnimalProtein equals Protein only
                            // when IsAnimal is true.
                            foodIngredientTomato.AnimalProtein = foodIngredientTomato.IsAnimal ? foodIngredientTomato.Protein : 0;

                            // Calc is called last, after every loaded field and both derived
                            // values are set, and only when a row was found.
                            foodIngredientTomato.Calc("");
                        }
                        reader.Close();    // データリーダを閉じる
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged the same way as in Exists and are not rethrown. The
                // object created above is returned as it is.
                MessageBoxEx.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodInfo.GetCurrentMethod().Name, ex.Message);
            }
            // Holds the loaded values, or the constructor defaults when nothing was read.
            return foodIngredientTomato;
        }


        /// <summary>循環器管理図・腎臓病管理図用重量按分</summary>
        /// <param name="tomato"></param>
        /// <param name="weight"></param>
        public void CalculateByWeight(FoodIngredientTomato tomato, double weight)
        {
            // Scales the record in place to a given weight by treating each stored value as the
            // amount for 100 units and multiplying it by weight / 100. Example: Calorie 40 and
            // weight 250 give a factor of 2.5 and Calorie 100, while weight 0 sets every scaled
            // value to 0. Because weight is a double, weight 5 gives a factor of 0.05, not 0.
            // Calls compound, so weight 50 applied twice leaves a quarter of the original. FoodId,
            // FoodNumber, the flags, the comments and WeightChange are not scaled.
            tomato.Calorie *= weight / 100;
            tomato.CalorieKJ *= weight / 100;
            tomato.Moisture *= weight / 100;
            tomato.Protein *= weight / 100;
            tomato.Fat *= weight / 100;
            tomato.CarboHydrate *= weight / 100;
            tomato.Ash *= weight / 100;
            tomato.Sodium *= weight / 100;
            tomato.Potassium *= weight / 100;
            tomato.Calcium *= weight / 100;
            tomato.Magnesium *= weight / 100;
            tomato.Phosphorus *= weight / 100;
            tomato.Iron *= weight / 100;
            tomato.Zinc *= weight / 100;
            tomato.Copper *= weight / 100;
            tomato.Retinol *= weight / 100;
            tomato.Carotin *= weight / 100;
            tomato.RetinolEquivalance *= weight / 100;
            tomato.VitaminD *= weight / 100;
            tomato.VitaminK *= weight / 100;
            tomato.VitaminB1 *= weight / 100;
            tomato.VitaminB2 *= weight / 100;
            tomato.Niacin *= weight / 100;
            tomato.NiacinEquivalent *= weight / 100;
            tomato.VitaminB6 *= weight / 100;
            tomato.VitaminB12 *= weight / 100;
            tomato.FolicAcid *= weight / 100;
            tomato.PantothenicAcid *= weight / 100;
            tomato.VitaminC *= weight / 100;
            tomato.FattyAcidSaturation *= weight / 100;
            tomato.FattyAcidMonobalency *= weight / 100;
            tomato.FattyAcidPolyvalence *= weight / 100;
            tomato.Cholestrol *= weight / 100;
            tomato.SaltSuitableQuantity *= weight / 100;
            tomato.Manganese *= weight / 100;
            tomato.CarotinAlpha *= weight / 100;
            tomato.CarotinBeta *= weight / 100;
            tomato.Criptokisantin *= weight / 100;
            tomato.BetaCarotinEquivalence *= weight / 100;
            tomato.TocopherolAlpha *= weight / 100;
            tomato.TocopherolBeta *= weight / 100;
            tomato.TocopherolGamma *= weight / 100;
            tomato.TocopherolDelta *= weight / 100;
            tomato.AminoAcidProtein *= weight / 100;
            tomato.Triacylglycerol *= weight / 100;
            tomato.Iodine *= weight / 100;
            tomato.Selenium *= weight / 100;
            tomato.Chromium *= weight / 100;
            tomato.Moriputen *= weight / 100;
            tomato.Piochin *= weight / 100;
            tomato.Choavlm *= weight / 100;
            tomato.Alc *= weight / 100;
            tomato.Nitra *= weight / 100;
            tomato.Thebrn *= weight / 100;
            tomato.Caffn *= weight / 100;
            tomato.Tan *= weight / 100;
            tomato.Polyphent *= weight / 100;
            tomato.Aceac *= weight / 100;
            tomato.CookingOil *= weight / 100;
            tomato.Oa *= weight / 100;
            tomato.Situryoutansui *= weight / 100;
            tomato.Sasihikitansui *= weight / 100;
            // The toualc, tousitu and Tousitu members are scaled like the rest.
            tomato.toualc *= weight / 100;
            tomato.tousitu *= weight / 100;
            tomato.Tousitu *= weight / 100;
            // Fiber and the derived CerealsCalorie and AnimalProtein are scaled too.
            // CerealsCalorie therefore still equals Calorie, or 0, after scaling, and the same
            // holds for AnimalProtein and Protein.
            tomato.DietaryFiberGross *= weight / 100;
            tomato.CerealsCalorie *= weight / 100;
            tomato.AnimalProtein *= weight / 100;

            // Calc runs after every value is scaled, so it works on the new amounts.
            tomato.Calc("");
        }

        /// <summary>
        /// Adds each nutrient value of tomato2 into tomato, changing tomato in place while tomato2
        /// is only read. Repeated calls build up a running total in tomato. Example: Calorie 100
        /// plus Calorie 60 leaves 160 in tomato. Flags, comments, identifiers and WeightChange are
        /// not combined and keep tomato's values. Passing the same object as both arguments doubles
        /// it.
        /// </summary>
        public void Sum(FoodIngredientTomato tomato, FoodIngredientTomato tomato2)
        {
            tomato.Calorie = tomato.Calorie + tomato2.Calorie;
            tomato.CalorieKJ = tomato.CalorieKJ + tomato2.CalorieKJ;
            tomato.Moisture = tomato.Moisture + tomato2.Moisture;
            tomato.Protein = tomato.Protein + tomato2.Protein;
            tomato.Fat = tomato.Fat + tomato2.Fat;
            tomato.CarboHydrate = tomato.CarboHydrate + tomato2.CarboHydrate;
            tomato.Ash = tomato.Ash + tomato2.Ash;
            tomato.Sodium = tomato.Sodium + tomato2.Sodium;
            tomato.Potassium = tomato.Potassium + tomato2.Potassium;
            tomato.Calcium = tomato.Calcium + tomato2.Calcium;
            tomato.Magnesium = tomato.Magnesium + tomato2.Magnesium;
            tomato.Phosphorus = tomato.Phosphorus + tomato2.Phosphorus;
            tomato.Iron = tomato.Iron + tomato2.Iron;
            tomato.Zinc = tomato.Zinc + tomato2.Zinc;
            tomato.Copper = tomato.Copper + tomato2.Copper;
            tomato.Retinol = tomato.Retinol + tomato2.Retinol;
            tomato.Carotin = tomato.Carotin + tomato2.Carotin;
            tomato.RetinolEquivalance = tomato.RetinolEquivalance + tomato2.RetinolEquivalance;
            tomato.VitaminD = tomato.VitaminD + tomato2.VitaminD;
            tomato.VitaminK = tomato.VitaminK + tomato2.VitaminK;
            tomato.VitaminB1 = tomato.VitaminB1 + tomato2.VitaminB1;
            tomato.VitaminB2 = tomato.VitaminB2 + tomato2.VitaminB2;
            tomato.Niacin = tomato.Niacin + tomato2.Niacin;
            tomato.NiacinEquivalent = tomato.NiacinEquivalent + tomato2.NiacinEquivalent;
            tomato.VitaminB6 = tomato.VitaminB6 + tomato2.VitaminB6;
            tomato.VitaminB12 = tomato.VitaminB12 + tomato2.VitaminB12;
            tomato.FolicAcid = tomato.FolicAcid + tomato2.FolicAcid;
            tomato.PantothenicAcid = tomato.PantothenicAcid + tomato2.PantothenicAcid;
            tomato.VitaminC = tomato.VitaminC + tomato2.VitaminC;
            tomato.FattyAcidSaturation = tomato.FattyAcidSaturation + tomato2.FattyAcidSaturation;
            // The summed fatty acid values are the same properties that were loaded from the
            // zz-prefixed columns.
            tomato.FattyAcidMonobalency = tomato.FattyAcidMonobalency + tomato2.FattyAcidMonobalency;
            tomato.FattyAcidPolyvalence = tomato.FattyAcidPolyvalence + tomato2.FattyAcidPolyvalence;
            tomato.Cholestrol = tomato.Cholestrol + tomato2.Cholestrol;
            tomato.SaltSuitableQuantity = tomato.SaltSuitableQuantity + tomato2.SaltSuitableQuantity;
            tomato.Manganese = tomato.Manganese + tomato2.Manganese;
            tomato.CarotinAlpha = tomato.CarotinAlpha + tomato2.CarotinAlpha;
            tomato.CarotinBeta = tomato.CarotinBeta + tomato2.CarotinBeta;
            tomato.Criptokisantin = tomato.Criptokisantin + tomato2.Criptokisantin;
            tomato.BetaCarotinEquivalence = tomato.BetaCarotinEquivalence + tomato2.BetaCarotinEquivalence;
            tomato.TocopherolAlpha = tomato.TocopherolAlpha + tomato2.TocopherolAlpha;
            tomato.TocopherolBeta = tomato.TocopherolBeta + tomato2.TocopherolBeta;
            tomato.TocopherolGamma = tomato.TocopherolGamma + tomato2.TocopherolGamma;
            tomato.TocopherolDelta = tomato.TocopherolDelta + tomato2.TocopherolDelta;
            tomato.AminoAcidProtein = tomato.AminoAcidProtein + tomato2.AminoAcidProtein;
            tomato.Triacylglycerol = tomato.Triacylglycerol + tomato2.Triacylglycerol;
            tomato.Iodine = tomato.Iodine + tomato2.Iodine;
            tomato.Selenium = tomato.Selenium + tomato2.Selenium;
            tomato.Chromium = tomato.Chromium + tomato2.Chromium;
            tomato.Moriputen = tomato.Moriputen + tomato2.Moriputen;
            tomato.Piochin = tomato.Piochin + tomato2.Piochin;
            tomato.Choavlm = tomato.Choavlm + tomato2.Choavlm;
            tomato.Alc = tomato.Alc + tomato2.Alc;
            tomato.Nitra = tomato.Nitra + tomato2.Nitra;
            tomato.Thebrn = tomato.Thebrn + tomato2.Thebrn;
            tomato.Caffn = tomato.Caffn + tomato2.Caffn;
            tomato.Tan = tomato.Tan + tomato2.Tan;
            tomato.Polyphent = tomato.Polyphent + tomato2.Polyphent;
            tomato.Aceac = tomato.Aceac + tomato2.Aceac;
            tomato.CookingOil = tomato.CookingOil + tomato2.CookingOil;
            tomato.Oa = tomato.Oa + tomato2.Oa;
            tomato.Sasihikitansui = tomato.Sasihikitansui + tomato2.Sasihikitansui;
            tomato.Situryoutansui = tomato.Situryoutansui + tomato2.Situryoutansui;
            // The lower-case toualc and tousitu members are summed alongside Tousitu, so all three
            // follow the same arithmetic as in CalculateByWeight.
            tomato.toualc = tomato.toualc + tomato2.toualc;
            tomato.tousitu = tomato.tousitu + tomato2.tousitu;
            tomato.Tousitu = tomato.Tousitu + tomato2.Tousitu;
            // Fiber and the derived cereal calorie and animal protein values are added as well.
            // The total therefore carries the cereal and animal portions of each food added to it.
            tomato.DietaryFiberGross = tomato.DietaryFiberGross + tomato2.DietaryFiberGross;
            tomato.CerealsCalorie = tomato.CerealsCalorie + tomato2.CerealsCalorie;
            tomato.AnimalProtein = tomato.AnimalProtein + tomato2.AnimalProtein;

            // Calc is called once, after every field has been added, so it sees the combined
            // values.
            tomato.Calc("");
        }
    }
}
