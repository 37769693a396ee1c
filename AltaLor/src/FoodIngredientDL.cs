/*
 * Reads and writes food master records in an OleDb database, choosing between the
 * FoodIngredientMaster and FoodAdditiveMaster tables (and their allergy tables) from a product
 * type argument. Each public method creates its own MdbService, builds its SQL text by
 * concatenation, binds values with AddWithValue, and where it reads rows maps the columns through
 * DBService helpers into FoodIngredient, FoodIngredientAllergy or FoodAdditiveUsage objects.
 * Insert depends on GetFoodId(productType) to allocate the next id as the current maximum plus
 * one, while Update and Delete locate rows by FoodId. Methods ending in a bare rethrow pass
 * database errors to the caller; Used and the list and lookup readers instead show the error in a
 * message box, log it with code 990 and return their default value. The instance holds no state
 * beyond a Component released through the standard dispose pattern.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;

using AltaLor.Classes;
using AltaLor.Forms;

namespace AltaLor
{
    /// <summary>
    /// Holds no database connection of its own, because every query method builds a fresh
    /// MdbService. None of the query methods checks the disposed flag, so they keep working after
    /// Dispose.
    /// </summary>
    class FoodIngredientDL : IDisposable
    {
        /// <summary>
        /// The only managed resource released by Dispose(true); nothing in the shown code adds
        /// anything to it.
        /// </summary>
        private Component component = new Component();
        /// <summary>
        /// Becomes true on the first Dispose run, so later calls through Dispose() or the finalizer
        /// skip the clean-up.
        /// </summary>
        private bool disposed = false;

        public FoodIngredientDL() { }

        ~FoodIngredientDL()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    component.Dispose();
                }
                // Set on both paths, from Dispose() and from the finalizer, so this object
                // disposes the component at most once.
                this.disposed = true;
            }
        }

        #region == 追加 ==

        /// <summary>
		/// 最大ID取得
		/// </summary>
		/// <returns>GetFoodId</returns>
		public int GetFoodId(int productType)
        {
            // Returns the next id for the table chosen by productType as MAX(FoodId) plus one.
            // Insert calls this and overwrites whatever FoodId it was given, so ids for new rows
            // come only from here.
            MdbService mdbService = new MdbService();
            // Stays 0 only if the reader yields no row; if GetInt falls back to its default 0 for
            // the maximum, the result is 1.
            int foodId = 0;
            string foodMaster = "";
            // Only the two listed product types pick a table name; for any other value foodMaster
            // stays empty and the FROM clause below names no table. The same switch is repeated in
            // most methods of this class.
            switch (productType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            // An aggregate without GROUP BY yields exactly one row, so reader.Read() succeeds even
            // when the table is empty.
            sqlstr += "SELECT MAX(FoodId) AS FoodMax";
            sqlstr += "  FROM " + foodMaster;
			try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
				{
					using (OleDbDataReader reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
                            foodId = DBService.GetInt("FoodMax", 0, reader);
							// For example, with ids 1, 2 and 41 in the table, MAX gives 41 and the
							// method returns 42; gaps below the maximum left by deleted rows are
							// not reused.
							foodId++;
						}
					}
				}
			}
			catch
			{
				// A bare throw rethrows the same exception with its original stack trace, so a
				// failed query reaches the caller instead of producing 0.
				throw;
			}
			return foodId;
		}

        /// <summary>
		/// 食品記号からID取得
		/// </summary>
		/// <returns>GetFoodId</returns>
		public int GetFoodId(int productType, string foodNumber)
		{
			// Looks up the FoodId of the record whose FoodNumber equals foodNumber, in the table
			// chosen by productType.
			MdbService mdbService = new MdbService();

            string foodMaster = "";
            switch (productType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            int foodId = 0;
			string sqlstr = "";
            sqlstr += "SELECT FoodId";
            sqlstr += "  FROM " + foodMaster;
			// The number is bound as a parameter and compared with =, so it must match exactly,
			// unlike the LIKE patterns used in GetFoodIngredientList.
			sqlstr += " WHERE FoodNumber = @FoodNumber";
			try
			{
				using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
				{
					cmd.Parameters.AddWithValue("@FoodNumber", foodNumber);
					// ExecuteScalar returns null when no row matches, which gives 0. With several
					// matching rows, only the first row's FoodId is returned.
					foodId = Convert.ToInt32(cmd.ExecuteScalar());
				}
			}
			catch
			{
				throw;
			}
			return foodId;
		}

        /// <summary>
        /// レコード存在チェック
        /// </summary>
        /// <returns>Exists</returns>
        public bool Exists(int productType, int foodId)
        {
            // Reports whether a row with the given FoodId exists in the chosen table, by counting
            // matches rather than loading the row.
            MdbService mdbService = new MdbService();
            int count = 0;
            string foodMaster = "";
            switch (productType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            sqlstr += "SELECT COUNT(*) AS RECNUM";
            sqlstr += "  FROM " + foodMaster;
            sqlstr += " WHERE FoodId = @FoodId";
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    cmd.Parameters.AddWithValue("@FoodId", foodId);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // RECNUM is the COUNT(*) alias from the SQL above; the default 0 is
                            // used only if the column value cannot be read.
                            count = DBService.GetInt("RECNUM", 0, reader);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            // Any count of 1 or more gives true; if no row was read the count stays 0 and the
            // result is false.
            return count > 0;
        }

        /// <summary>
        /// 食品記号存在チェック
        /// </summary>
        /// <returns>Exists</returns>
        public bool ExistsFoodNumber(int productType, string foodNumber, int withoutFoodId)
        {
            // Checks whether a FoodNumber is already taken in the chosen table. A withoutFoodId
            // above 0 excludes that record, so a record being edited is not counted against its
            // own number; 0 or less checks every row.
            MdbService mdbService = new MdbService();
            int count = 0;

            string foodMaster = "";
            switch (productType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            sqlstr += "SELECT COUNT(*) AS RECNUM";
            sqlstr += "  FROM " + foodMaster;
            sqlstr += " WHERE FoodNumber = @FoodNumber";
            // Worked example: if "A01" is held only by id 5, withoutFoodId 5 gives a count of 0
            // and false, while withoutFoodId 0 gives a count of 1 and true.
            if (withoutFoodId > 0)
            {
                sqlstr += "   AND FoodId    <> @FoodId";
            }
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    cmd.Parameters.AddWithValue("@FoodNumber", foodNumber);
                    // Added under the same condition as the extra SQL clause; OleDb binds
                    // parameters by position, so the clause and this parameter must stay in step
                    // and come after @FoodNumber.
                    if (withoutFoodId > 0)
                    {
                        cmd.Parameters.AddWithValue("@FoodId", withoutFoodId);
                    }
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            count = DBService.GetInt("RECNUM", 0, reader);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            return count > 0;
        }

        /// <summary>
        /// 食品使用済みチェック
        /// </summary>
        /// <returns>Exists</returns>
        public bool Used(int productType, int foodId, string foodNumber)
        {
            // Reports whether the food appears as a child in any ProductDetail row of the given
            // product type, matching either the id or the number, so a row that stores only one of
            // the two still counts.
            MdbService mdbService = new MdbService();
            int count = 0;

            string sqlstr = "";
            sqlstr += "SELECT COUNT(*) AS NUMREC";
            sqlstr += "  FROM ProductDetail";
            sqlstr += " WHERE ChildProductType = @ChildProductType";
            sqlstr += "   AND (";
            sqlstr += "       FoodId           = @FoodId";
            sqlstr += "    OR FoodNumber       = @FoodNumber";
            sqlstr += "       )";
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    // OleDb fills parameters by position, not by name, so these three must be
                    // added in the order their placeholders appear in the SQL text.
                    cmd.Parameters.AddWithValue("@ChildProductType", productType);
                    cmd.Parameters.AddWithValue("@FoodId", foodId);
                    cmd.Parameters.AddWithValue("@FoodNumber", foodNumber);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // A COUNT without GROUP BY returns one row, so this check passes whenever
                        // the query itself runs.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                count = DBService.GetInt("NUMREC", 0, reader);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the lookup methods above, a failure here is shown to the user and logged
                // with code 990 rather than rethrown, and the method then returns false.
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return count > 0;
        }

        /// <summary>
        /// レコードの追加
        /// </summary>
        /// <returns>Insert</returns>
        public int Insert(int productType, FoodIngredient foodIngredient)
        {
            // Inserts a new row into the chosen table and returns the count that ExecuteNonQuery
            // reports, 1 for this single-row VALUES insert. The FoodId on the passed object is
            // replaced before the insert, so after the call the caller's object carries the stored
            // id.
            MdbService mdbService = new MdbService();
            int count = 0;
            string foodMaster = "";
            switch (productType)
            {
                // Same table choice as in GetFoodId; GetFoodId is called below with the same
                // productType, so the id is allocated from the table being inserted into.
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            sqlstr += "INSERT";
            sqlstr += "  INTO " + foodMaster;
            sqlstr += "(";
            sqlstr += "   FoodId";
            sqlstr += " , FoodNumber";
            sqlstr += " , FoodName";
            sqlstr += " , FoodDisp";
            sqlstr += " , IngredientName";
            sqlstr += " , Furigana";
            sqlstr += " , Origin";
            sqlstr += " , MajorClassificationId";
            sqlstr += " , MinorClassificationId";
            sqlstr += " , ScrappageRate";
            sqlstr += " , WeightChangeRate";
            sqlstr += " , Weight";
            sqlstr += " , Cost";
            sqlstr += " , Gmo";
            sqlstr += " , Bikou";
            sqlstr += " , Source";
            sqlstr += " , NotUse";
            sqlstr += " , AddDate";
            sqlstr += " , AddUser";
            sqlstr += ")";
            sqlstr += "VALUES";
            sqlstr += "(";
            sqlstr += "   @FoodId";
            sqlstr += " , @FoodNumber";
            sqlstr += " , @FoodName";
            sqlstr += " , @FoodDisp";
            sqlstr += " , @IngredientName";
            sqlstr += " , @Furigana";
            sqlstr += " , @Origin";
            sqlstr += " , @MajorClassificationId";
            sqlstr += " , @MinorClassificationId";
            sqlstr += " , @ScrappageRate";
            sqlstr += " , @WeightChangeRate";
            sqlstr += " , @Weight";
            sqlstr += " , @Cost";
            sqlstr += " , @Gmo";
            sqlstr += " , @Bikou";
            sqlstr += " , @Source";
            sqlstr += " , @NotUse";
            sqlstr += " , @AddDate";
            sqlstr += " , @AddUser";
            sqlstr += ")";
            try
            {
                // Runs first so that @FoodId below binds the new value. Reading the maximum and
                // inserting are two separate commands, and an exception from GetFoodId propagates
                // through the rethrow before any insert is attempted.
                foodIngredient.FoodId = GetFoodId(productType);
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    // Parameters are added in the same order as the column and VALUES lists
                    // because OleDb matches them by position; the @ names only make the pairing
                    // readable.
                    cmd.Parameters.AddWithValue("@FoodId", foodIngredient.FoodId);
                    cmd.Parameters.AddWithValue("@FoodNumber", foodIngredient.FoodNumber);
                    cmd.Parameters.AddWithValue("@FoodName", foodIngredient.FoodName);
                    cmd.Parameters.AddWithValue("@FoodDisp", foodIngredient.FoodDisp);
                    cmd.Parameters.AddWithValue("@IngredientName", foodIngredient.IngredientName);
                    cmd.Parameters.AddWithValue("@Furigana", foodIngredient.Furigana);
                    cmd.Parameters.AddWithValue("@Origin", foodIngredient.Origin);
                    cmd.Parameters.AddWithValue("@MajorClassificationId", foodIngredient.MajorClassificationId);
                    cmd.Parameters.AddWithValue("@MinorClassificationId", foodIngredient.MinorClassificationId);
                    cmd.Parameters.AddWithValue("@ScrappageRate", foodIngredient.ScrappageRate);
                    cmd.Parameters.AddWithValue("@WeightChangeRate", foodIngredient.WeightChangeRate);
                    cmd.Parameters.AddWithValue("@Weight", foodIngredient.Weight);
                    cmd.Parameters.AddWithValue("@Cost", foodIngredient.Cost);
                    cmd.Parameters.AddWithValue("@Gmo", foodIngredient.Gmo);
                    cmd.Parameters.AddWithValue("@Bikou", foodIngredient.Bikou);
                    cmd.Parameters.AddWithValue("@Source", foodIngredient.Source);
                    cmd.Parameters.AddWithValue("@NotUse", foodIngredient.NotUse);
                    // The audit columns AddDate and AddUser come from the clock and
                    // NMService.isUserId rather than from foodIngredient.
                    cmd.Parameters.AddWithValue("@AddDate", DateTime.Now.Truncate());
                    cmd.Parameters.AddWithValue("@AddUser", NMService.isUserId);
                    // Returns the affected row count; a constraint violation such as a duplicate
                    // key raises an exception that the rethrow passes to the caller.
                    count = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            return count;
        }

        /// <summary>
        /// レコードの更新
        /// </summary>
        /// <returns>Update</returns>
        public int Update(int productType, FoodIngredient foodIngredient)
        {
            // Overwrites every editable column of the row whose FoodId matches
            // foodIngredient.FoodId and returns the affected row count, so 0 means no row had that
            // id. AddDate and AddUser are left untouched; UpdateDate and UpdateUser are stamped
            // instead.
            MdbService mdbService = new MdbService();
            int count = 0;
            string foodMaster = "";
            switch (productType)
            {
                // The table must be the one the record was read from, because FoodId alone is
                // matched and the two master tables allocate ids independently.
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            sqlstr += "UPDATE " + foodMaster;
            sqlstr += "   SET FoodNumber            = @FoodNumber";
            sqlstr += "     , FoodName              = @FoodName";
            sqlstr += "     , FoodDisp              = @FoodDisp";
            sqlstr += "     , IngredientName        = @IngredientName";
            sqlstr += "     , Furigana              = @Furigana";
            sqlstr += "     , Origin                = @Origin";
            sqlstr += "     , MajorClassificationId = @MajorClassificationId";
            sqlstr += "     , MinorClassificationId = @MinorClassificationId";
            sqlstr += "     , ScrappageRate         = @ScrappageRate";
            sqlstr += "     , WeightChangeRate      = @WeightChangeRate";
            sqlstr += "     , Weight                = @Weight";
            sqlstr += "     , Cost                  = @Cost";
            sqlstr += "     , Gmo                   = @Gmo";
            sqlstr += "     , Bikou                 = @Bikou";
            sqlstr += "     , Source                = @Source";
            sqlstr += "     , NotUse                = @NotUse";
            sqlstr += "     , UpdateDate            = @UpdateDate";
            sqlstr += "     , UpdateUser            = @UpdateUser";
            sqlstr += " WHERE FoodId                = @FoodId";
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    cmd.Parameters.AddWithValue("@FoodNumber", foodIngredient.FoodNumber);
                    cmd.Parameters.AddWithValue("@FoodName", foodIngredient.FoodName);
                    cmd.Parameters.AddWithValue("@FoodDisp", foodIngredient.FoodDisp);
                    cmd.Parameters.AddWithValue("@IngredientName", foodIngredient.IngredientName);
                    cmd.Parameters.AddWithValue("@Furigana", foodIngredient.Furigana);
                    cmd.Parameters.AddWithValue("@Origin", foodIngredient.Origin);
                    cmd.Parameters.AddWithValue("@MajorClassificationId", foodIngredient.MajorClassificationId);
                    cmd.Parameters.AddWithValue("@MinorClassificationId", foodIngredient.MinorClassificationId);
                    cmd.Parameters.AddWithValue("@ScrappageRate", foodIngredient.ScrappageRate);
                    cmd.Parameters.AddWithValue("@WeightChangeRate", foodIngredient.WeightChangeRate);
                    cmd.Parameters.AddWithValue("@Weight", foodIngredient.Weight);
                    cmd.Parameters.AddWithValue("@Cost", foodIngredient.Cost);
                    cmd.Parameters.AddWithValue("@Gmo", foodIngredient.Gmo);
                    cmd.Parameters.AddWithValue("@Bikou", foodIngredient.Bikou);
                    cmd.Parameters.AddWithValue("@Source", foodIngredient.Source);
                    cmd.Parameters.AddWithValue("@NotUse", foodIngredient.NotUse);
                    cmd.Parameters.AddWithValue("@UpdateDate", DateTime.Now.Truncate());
                    cmd.Parameters.AddWithValue("@UpdateUser", NMService.isUserId);
                    // Added last because @FoodId is the last placeholder in the text, inside the
                    // WHERE clause; OleDb binds by position, so moving this line above the others
                    // would shift every value into the wrong column.
                    cmd.Parameters.AddWithValue("@FoodId", foodIngredient.FoodId);
                    count = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            return count;
        }

        /// <summary>
        /// レコードの削除
        /// </summary>
        /// <returns>Delete</returns>
        public int Delete(int productType, int foodId)
        {
            // Deletes the row with the given FoodId from the chosen table and returns the number
            // removed, 0 if none matched. It does not consult ProductDetail; Used is the method
            // that reports whether a food is referenced there.
            MdbService mdbService = new MdbService();
            int count = 0;
            string foodMaster = "";
            switch (productType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    break;
            }

            string sqlstr = "";
            sqlstr += "DELETE";
            sqlstr += "  FROM " + foodMaster;
            sqlstr += " WHERE FoodId                = @FoodId";
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    cmd.Parameters.AddWithValue("@FoodId", foodId);
                    count = cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            return count;
        }

        /// <summary>
        ///　原材料データ取得
        /// </summary>
        /// <returns>原材料情報</returns>
        public FoodIngredient GetFoodIngredientData(int productType, int foodId, string foodNumber = null)
        {
            // Loads one record by FoodId when foodId is above 0, otherwise by foodNumber, and also
            // counts its rows in the matching allergy table into Allergy.
            MdbService mdbService = new MdbService();
            // Returned without its fields filled when no row matches or the query fails, since
            // they are assigned only inside the Read branch below.
            FoodIngredient result = new FoodIngredient();
            string foodMaster = "";
            string allergyMaster = "";
            switch (productType)
            {
                // The allergy table is chosen alongside the master table so the Allergy count
                // comes from the same product family.
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    allergyMaster = "FoodIngredientAllergy";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    allergyMaster = "FoodAdditiveAllergy";
                    break;
            }

            string sqlstr = "";
            sqlstr += "SELECT FM.FoodId";
            sqlstr += "     , FM.FoodNumber";
            sqlstr += "     , FM.FoodName";
            sqlstr += "     , FM.FoodDisp";
            sqlstr += "     , FM.IngredientName";
            sqlstr += "     , FM.Furigana";
            sqlstr += "     , FM.Origin";
            sqlstr += "     , FM.MajorClassificationId";
            sqlstr += "     , FM.MinorClassificationId";
            sqlstr += "     , FM.ScrappageRate";
            sqlstr += "     , FM.WeightChangeRate";
            sqlstr += "     , FM.Weight";
            sqlstr += "     , FM.Cost";
            sqlstr += "     , FM.Gmo";
            sqlstr += "     , FM.Bikou";
            sqlstr += "     , FM.Source";
            sqlstr += "     , FM.NotUse";
            // Correlated subquery: for each FM row it counts that food's rows in the allergy
            // table, so a food with three allergy rows gets Allergy 3 and one with none gets 0.
            sqlstr += "     , (";
            sqlstr += "       SELECT COUNT(FoodId)";
            sqlstr += "         FROM " + allergyMaster;
            sqlstr += "        WHERE FoodId = FM.FoodId";
            sqlstr += "       ) AS Allergy";
            sqlstr += "  FROM " + foodMaster + " FM";
            // foodId takes priority; foodNumber is used only when foodId is 0 or negative.
            if (foodId > 0)
            {
                sqlstr += " WHERE FoodId     = @FoodId";
            }
            else
            {
                sqlstr += " WHERE FoodNumber = @FoodNumber";
            }
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    // Mirrors the WHERE choice above so exactly one parameter is bound for the
                    // single placeholder.
                    if (foodId > 0)
                    {
                        cmd.Parameters.AddWithValue("@FoodId", foodId);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@FoodNumber", foodNumber);
                    }
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            // Only the first row is read; if several rows share the FoodNumber,
                            // the rest are ignored.
                            if (reader.Read())
                            {
                                // ProductType is not a column; it is copied from the argument so
                                // the object records which table it was read from.
                                result.ProductType = productType;
                                result.FoodId = DBService.GetInt("FoodId", 0, reader);
                                result.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                                result.FoodName = DBService.GetString("FoodName", "", reader);
                                result.FoodDisp = DBService.GetString("FoodDisp", "", reader);
                                result.IngredientName = DBService.GetString("IngredientName", "", reader);
                                result.Furigana = DBService.GetString("Furigana", "", reader);
                                result.Origin = DBService.GetString("Origin", "", reader);
                                result.MajorClassificationId = DBService.GetInt("MajorClassificationId", 0, reader);
                                result.MinorClassificationId = DBService.GetInt("MinorClassificationId", 0, reader);
                                result.ScrappageRate = DBService.GetDouble("ScrappageRate", 0, reader);
                                result.WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0, reader);
                                result.Weight = DBService.GetDouble("Weight", 0, reader);
                                result.Cost = DBService.GetDouble("Cost", 0, reader);
                                result.Gmo = DBService.GetInt("Gmo", 0, reader);
                                result.Bikou = DBService.GetString("Bikou", "", reader);
                                result.Source = DBService.GetString("Source", "", reader);
                                result.NotUse = DBService.GetBool("NotUse", false, reader);
                                result.Allergy = DBService.GetInt("Allergy", 0, reader);
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and logged with code 990 instead of rethrown, so the caller
                // receives the unfilled result.
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return result;
        }

        /// <summary>
        ///　原材料データ取得
        /// </summary>
        /// <returns>原材料情報リスト</returns>
        public List<FoodIngredient> GetFoodIngredientList(FoodIngredientSearch searchCondition)
        {
            // Builds a filtered search over the table chosen by searchCondition.ProductType,
            // joined to FoodGroupMaster for the group name, and returns matches sorted by
            // FoodNumber. Each criterion adds a WHERE clause only when set, and the same tests
            // decide later which parameters are bound.
            MdbService mdbService = new MdbService();
            string foodMaster = "";
            string allergyMaster = "";
            switch (searchCondition.ProductType)
            {
                case ((int)AltaLor.ProductList.原材料):  // 8 
                    foodMaster = "FoodIngredientMaster";
                    allergyMaster = "FoodIngredientAllergy";
                    break;
                case ((int)AltaLor.ProductList.食添):    // 9
                    foodMaster = "FoodAdditiveMaster";
                    allergyMaster = "FoodAdditiveAllergy";
                    break;
            }
            

            string sqlstr = "";
            sqlstr += "SELECT FM.FoodId";
            sqlstr += "     , FM.FoodNumber";
            sqlstr += "     , FM.FoodName";
            sqlstr += "     , FM.FoodDisp";
            sqlstr += "     , FM.IngredientName";
            sqlstr += "     , FM.Furigana";
            sqlstr += "     , FM.Origin";
            sqlstr += "     , FM.MajorClassificationId";
            sqlstr += "     , FM.MinorClassificationId";
            sqlstr += "     , FM.ScrappageRate";
            sqlstr += "     , FM.WeightChangeRate";
            sqlstr += "     , FM.Weight";
            sqlstr += "     , FM.Cost";
            sqlstr += "     , FM.Gmo";
            sqlstr += "     , FM.Bikou";
            sqlstr += "     , FM.Source";
            sqlstr += "     , FM.NotUse";
            sqlstr += "     , FoodGroupMaster.MinorGroupName";

            // With no usage filter, a constant 1 stands in for FoodUsageCount, so every row passes
            // the foodUsage check in the read loop.
            if (searchCondition.Usage.Length == 0)
            {
                sqlstr += "     ,1 AS FoodUsageCount";
            }
            else
            {
                sqlstr += "     , FoodUsage AS FoodUsageCount";
                // The usage name is written into the SQL text with each single quote doubled, as
                // SQL string literals need, so O'X becomes 'O''X'. The count of matching
                // FoodAdditiveUsage rows is exposed as FoodUsage and read through FoodUsageCount;
                // this subquery reads FoodAdditiveUsage whatever the product type.
                sqlstr += "     , (SELECT COUNT(UsageName)  FROM FoodAdditiveUsage WHERE UsageName = '" + searchCondition.Usage.Replace("'", "''") + "' AND FoodId = FM.FoodId )  AS FoodUsage";
            }
            
            sqlstr += "     , (";
            sqlstr += "       SELECT COUNT(FoodId)";
            sqlstr += "         FROM " + allergyMaster;
            sqlstr += "        WHERE FoodId = FM.FoodId";
            sqlstr += "       ) AS Allergy";
            sqlstr += "  FROM " + foodMaster + " FM";
            // INNER JOIN drops any food whose MinorClassificationId has no row in FoodGroupMaster,
            // so such foods never appear in search results.
            sqlstr += " INNER JOIN FoodGroupMaster ON FM.MinorClassificationId  = FoodGroupMaster.MinorGroupId "; 
           
            // An always-true start lets each optional filter below begin with AND.
            sqlstr += " WHERE 1 = 1";
            if (searchCondition.FoodNumber.Length > 0)
            {
                sqlstr += "   AND FM.FoodNumber LIKE @FoodNumber";
            }
            if (searchCondition.FoodName.Length > 0)
            {
                // One search text is matched against three columns; each LIKE has its own
                // placeholder, so the same value is bound three times below.
                sqlstr += "   AND (";
                sqlstr += "       FM.FoodName   LIKE @FoodName";
                sqlstr += "    OR FM.FoodDisp   LIKE @FoodDisp";
                sqlstr += "    OR FM.Furigana   LIKE @Furigana";
                sqlstr += "       )";
            }
            if (searchCondition.MajorGroup > 0)
            {
                sqlstr += "   AND FM.MajorClassificationId = @MajorGroup";
            }
            if (searchCondition.FoodGroup > 0)
            {
                sqlstr += "   AND FM.MinorClassificationId = @FoodGroup";
            }
            if (searchCondition.Origin.Length > 0)
            {
                sqlstr += "   AND FM.Origin = @Origin";
            }
            // NoAllergy is a reserved value: it keeps only foods with no row at all in the allergy
            // table, while any other non-empty value keeps foods having a row with that
            // AllergyCategory.
            if (searchCondition.AllergyCategory.Length > 0 && searchCondition.AllergyCategory.Equals("NoAllergy"))
            {
                sqlstr += "   AND FM.FoodId NOT IN";
                sqlstr += "       (";
                sqlstr += "       SELECT FoodId";
                sqlstr += "         FROM " + allergyMaster;
                sqlstr += "       )";
            }
            if (searchCondition.AllergyCategory.Length > 0 && !searchCondition.AllergyCategory.Equals("NoAllergy"))
            {
                sqlstr += "   AND FM.FoodId IN";
                sqlstr += "       (";
                sqlstr += "       SELECT FoodId";
                sqlstr += "         FROM " + allergyMaster;
                sqlstr += "        WHERE AllergyCategory = @Allergy";
                sqlstr += "       )";
            }
            // A Gmo of 0 or less means no filter; any positive value must match the column
            // exactly.
            if (searchCondition.Gmo > 0)
            {
                sqlstr += "   AND FM.Gmo = @Gmo";
            }
            // NotUse works as a three-way choice: 0 means no filter, 1 binds false and 2 binds
            // true in the parameter section below.
            if (searchCondition.NotUse > 0)
            {
                sqlstr += "   AND FM.NotUse = @NotUse";
            }
            sqlstr += " ORDER BY";
            sqlstr += "       FM.FoodNumber";

            List<FoodIngredient> resultList = new List<FoodIngredient>();

            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    // Parameters are added in the same order as their placeholders in the WHERE
                    // clause, because OleDb binds by position.
                    if (searchCondition.FoodNumber.Length > 0)
                    {
                        // FoodNumber is a prefix match: the input passes through
                        // StringService.SearchString and gets a trailing %, so a search that
                        // SearchString leaves as "A1" finds both "A1" and "A10".
                        cmd.Parameters.AddWithValue("@FoodNumber", StringService.SearchString(searchCondition.FoodNumber) + "%");
                    }
                    if (searchCondition.FoodName.Length > 0)
                    {
                        // Name searches match anywhere in the text, with % on both sides.
                        cmd.Parameters.AddWithValue("@FoodName", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                        cmd.Parameters.AddWithValue("@FoodDisp", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                        cmd.Parameters.AddWithValue("@Furigana", "%" + StringService.SearchString(searchCondition.FoodName) + "%");
                    }
                    if (searchCondition.MajorGroup > 0)
                    {
                        cmd.Parameters.AddWithValue("@MajorGroup", searchCondition.MajorGroup);
                    }
                    if (searchCondition.FoodGroup > 0)
                    {
                        cmd.Parameters.AddWithValue("@FoodGroup", searchCondition.FoodGroup);
                    }
                    if (searchCondition.Origin.Length > 0)
                    {
                        cmd.Parameters.AddWithValue("@Origin", searchCondition.Origin);
                    }
                    // Nothing is bound for NoAllergy, since that branch of the SQL has no
                    // placeholder.
                    if (searchCondition.AllergyCategory.Length > 0 && !searchCondition.AllergyCategory.Equals("NoAllergy"))
                    {
                        cmd.Parameters.AddWithValue("@Allergy", searchCondition.AllergyCategory);
                    }
                    if (searchCondition.Gmo > 0)
                    {
                        cmd.Parameters.AddWithValue("@Gmo", searchCondition.Gmo);
                    }
                    if (searchCondition.NotUse == 1)
                    {
                        cmd.Parameters.AddWithValue("@NotUse", false);
                    }
                    if (searchCondition.NotUse == 2)
                    {
                        cmd.Parameters.AddWithValue("@NotUse", true);
                    }
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                FoodIngredient work = new FoodIngredient();
                                
                                // Read before anything else because a 0 here means the usage
                                // filter found no usage of that name for this food; such rows are
                                // skipped in code rather than in the SQL.
                                int foodUsage = DBService.GetInt("FoodUsageCount", 0, reader); 
                                if (foodUsage > 0)
                                {
                                    work.ProductType = searchCondition.ProductType;
                                    work.FoodId = DBService.GetInt("FoodId", 0, reader);
                                    work.FoodNumber = DBService.GetString("FoodNumber", "", reader);
                                    work.FoodName = DBService.GetString("FoodName", "", reader);
                                    work.FoodDisp = DBService.GetString("FoodDisp", "", reader);
                                    work.IngredientName = DBService.GetString("IngredientName", "", reader);
                                    work.Furigana = DBService.GetString("Furigana", "", reader);
                                    work.Origin = DBService.GetString("Origin", "", reader);
                                    work.MajorClassificationId = DBService.GetInt("MajorClassificationId", 0, reader);
                                    work.MinorClassificationId = DBService.GetInt("MinorClassificationId", 0, reader);
                                    work.ScrappageRate = DBService.GetDouble("ScrappageRate", 0, reader);
                                    work.WeightChangeRate = DBService.GetDouble("WeightChangeRate", 0, reader);
                                    work.Weight = DBService.GetDouble("Weight", 0, reader);
                                    work.Cost = DBService.GetDouble("Cost", 0, reader);
                                    work.Gmo = DBService.GetInt("Gmo", 0, reader);
                                    work.Bikou = DBService.GetString("Bikou", "", reader);
                                    work.Source = DBService.GetString("Source", "", reader);
                                    work.NotUse = DBService.GetBool("NotUse", false, reader);
                                    work.Allergy = DBService.GetInt("Allergy", 0, reader);
                                    // The value stored in MajorClassifiName is the MinorGroupName
                                    // of the FoodGroupMaster row joined on MinorClassificationId.
                                    work.MajorClassifiName = DBService.GetString("MinorGroupName", "", reader);
                                    resultList.Add(work);
                                }
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown and logged rather than rethrown, so the caller gets whatever
                // rows were added before the failure, possibly none.
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return resultList;
        }

        /// <summary>
        ///　食品原産国データ取得
        /// </summary>
        /// <returns>食品原産国リスト</returns>
        public List<string> GetFoodIngredientOriginList()
        {
            // Collects the distinct Origin values across both master tables for a selection list.
            // GROUP BY removes repeats within each table and UNION removes values present in both,
            // so each origin appears once; there is no ORDER BY.
            MdbService mdbService = new MdbService();
            string sqlstr = "";
            sqlstr += "SELECT Origin";
            sqlstr += "  FROM FoodIngredientMaster";
            sqlstr += " GROUP BY";
            sqlstr += "       Origin";
            sqlstr += " UNION ";
            sqlstr += "SELECT Origin";
            sqlstr += "  FROM FoodAdditiveMaster";
            sqlstr += " GROUP BY";
            sqlstr += "       Origin";

            List<string> resultList = new List<string>();
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // An Origin that DBService cannot read as text is added as the
                                // default empty string.
                                resultList.Add(DBService.GetString("Origin", "", reader));
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }
            return resultList;
        }


        /// <summary>
        /// Returns one entry per allergy row, pairing a FoodId with the allergy's ShortName from
        /// AllergyMaster, ordered by food and then allergy category. SelectedFoodType 2 reads the
        /// additive allergy table; any other value reads the ingredient table.
        /// </summary>
        public List<FoodIngredientAllergy> GetFoodAllergy(int SelectedFoodType, string foodList)
        {
            List<FoodIngredientAllergy> resultList = new List<FoodIngredientAllergy>();
            MdbService mdbService = new MdbService();

            //FoodId, AllergyMasterから該当アレルギー情報名称をリストへ登録

            string sqlstr = "";
            if (SelectedFoodType != 2)
            {
                sqlstr = "SELECT FoodIngredientAllergy.FoodId, AllergyMaster.ShortName FROM FoodIngredientAllergy INNER JOIN AllergyMaster ON FoodIngredientAllergy.AllergyCategory = AllergyMaster.AllergyCategory ";
                // An empty foodList means no filter and returns rows for every food; otherwise the
                // list is reduced to integers by SafeIdList before it is placed inside the IN
                // clause.
                if (foodList != "")
                {
                    sqlstr += " WHERE FoodId In(" + SafeIdList(foodList) + ") ORDER BY FoodIngredientAllergy.FoodId, AllergyMaster.AllergyCategory";
                }
                else
                {
                    sqlstr += "  ORDER BY FoodIngredientAllergy.FoodId, AllergyMaster.AllergyCategory";
                }
            }
            else
            {
                sqlstr = "SELECT FoodAdditiveAllergy.FoodId, AllergyMaster.ShortName FROM FoodAdditiveAllergy INNER JOIN AllergyMaster ON FoodAdditiveAllergy.AllergyCategory = AllergyMaster.AllergyCategory ";
                if (foodList != "")
                {
                    sqlstr += " WHERE FoodId In(" + SafeIdList(foodList) + ") ORDER BY FoodAdditiveAllergy.FoodId, AllergyMaster.AllergyCategory";
                }
                else
                {
                    sqlstr += " ORDER BY FoodAdditiveAllergy.FoodId, AllergyMaster.AllergyCategory";
                }
            }
            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // A food with several allergies yields several entries with the
                                // same FoodId, one per allergy.
                                FoodIngredientAllergy work = new FoodIngredientAllergy();
                                work.FoodId = DBService.GetInt("FoodId", 0, reader);
                                work.AllergyName = DBService.GetString("ShortName", "", reader);

                                resultList.Add(work);
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Same error handling as the other readers: shown, logged with code 990, and the
                // rows collected so far are returned.
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return resultList;


        }

        /// <summary>
        ///　食品添加物の用途情報の取得
        /// </summary>
        /// <returns>食品添加物用途リスト</returns>
        public List<FoodAdditiveUsage> GetUsage(string foodList)
        {
            // Returns additive usage names as FoodId and UsageName pairs, ordered by FoodId then
            // UsageNo, optionally limited to the ids in foodList. It always reads
            // FoodAdditiveUsage and takes no product type.
            List<FoodAdditiveUsage> resultList = new List<FoodAdditiveUsage>();
            MdbService mdbService = new MdbService();

            string sqlstr = "";

            sqlstr = "SELECT FoodId, UsageName  FROM FoodAdditiveUsage";
            // As in GetFoodAllergy, an empty string means every food, and any other value is
            // reduced by SafeIdList before being placed in the IN clause.
            if (foodList != "")
            {
                sqlstr += " WHERE FoodId In(" + SafeIdList(foodList) + ") ORDER BY FoodAdditiveUsage.FoodId, FoodAdditiveUsage.UsageNo";
            }
            else
            {
                sqlstr += " ORDER BY FoodAdditiveUsage.FoodId, FoodAdditiveUsage.UsageNo";
            }

            try
            {
                using (OleDbCommand cmd = mdbService.GetCommand(sqlstr))
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                FoodAdditiveUsage work = new FoodAdditiveUsage();
                                work.FoodId = DBService.GetInt("FoodId", 0, reader);
                                work.UsageName = DBService.GetString("UsageName", "", reader);

                                resultList.Add(work);
                            }
                        }
                        reader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                LogTblManager.Save(990, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, e.Message);
            }

            return resultList;


        }

        /// <summary>
        ///　カンマ区切りIDリストから数値のみを抽出
        /// </summary>
        /// <returns>IDリスト</returns>
        private static string SafeIdList(string foodList)
        {
            // Keeps only the comma-separated entries that parse as an int after trimming and
            // writes each back from the parsed number. For example " 3, x,007" becomes "3,7";
            // null, or input with no valid entries, gives an empty string.
            List<string> ids = new List<string>();
            if (foodList != null)
            {
                foreach (string item in foodList.Split(','))
                {
                    int id;
                    // Entries that are not whole numbers or are out of int range, such as "x" or
                    // "9999999999", are dropped.
                    if (int.TryParse(item.Trim(), out id))
                    {
                        // What goes into the SQL text is produced from the parsed number rather
                        // than copied from the input, so leading zeros and surrounding spaces
                        // disappear.
                        ids.Add(id.ToString());
                    }
                }
            }
            // Joined with commas and no spaces; duplicate ids are kept in their original order.
            return string.Join(",", ids);
        }

        #endregion
    }
}
