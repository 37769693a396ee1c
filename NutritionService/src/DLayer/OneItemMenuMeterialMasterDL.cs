/*
 * Reads and writes rows of the OneItemMenuMaterialMaster table, the ingredient lines of a one-item
 * menu, and works out scrappage-adjusted weights for foods. Every query is limited to one group
 * through the condition text from DBService.SetWhereGroupCode. Several reads join
 * FoodIngredientChart on FoodNumber to add allergy and rate columns. Every reader passes its rows
 * through FillDataRecord or FillDataAllergyRecord to build objects. Inserts take their new row id
 * from a control counter: ContlorNewManageer.GetContolor reads it before the INSERT, and
 * SetContolor writes it back only after the INSERT succeeds. Some methods log errors to
 * LogTblManager and return a fallback value, while others let exceptions reach the caller.
 */
using System;
using System.Data;
using Npgsql ;
using NutritionService.Classes;
using NutritionService.BObject;
using System.Collections.Generic ;
using NutritionService.DLayer;
using System.Text;
using System.Reflection;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Data-access class for the material rows of one-item menus. Each method builds its own
    /// PosGreService and command, so no query state is kept between calls. The only instance state
    /// is the disposal flag and the Component released by Dispose.
    /// </summary>
    public class OneItemMenuMeterialMasterDL: IDisposable
	{
		/// <summary>
		/// Set by Dispose(bool) so that a second Dispose call, or the finalizer running after an
		/// explicit Dispose, does nothing.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Disposed only on the explicit Dispose path, where disposing is true; the finalizer path
		/// leaves it alone.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();

		/// <summary>
		/// Returns the single row whose OneItemMenuMaterialMasterID equals foodId within the group,
		/// or null when no row matches. If the query throws, the error is logged and the null is
		/// returned, so callers cannot tell a failure from a missing row.
		/// </summary>
		public OneItemMenuMeterialMaster GetItem(string pGroupCode, int foodId)
        {
			PosGreService pos = new PosGreService();
            OneItemMenuMeterialMaster oneItemMenuMeterialMaster = null;
            // foodId is an int, so it is added to the SQL as its decimal text; the group condition
            // text comes from DBService.SetWhereGroupCode.
            string strSQL = "SELECT * FROM OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMaterialMasterID = " + foodId ;
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                    {
                        // Only the first row is mapped; any further rows with the same id are
                        // ignored.
                        if (dtrRecord.Read())
                        {
                            oneItemMenuMeterialMaster = this.FillDataRecord(dtrRecord);
                        }
                        dtrRecord.Close();
                    }
                }
                return oneItemMenuMeterialMaster;
            }
			catch(Exception err)
			{
				// The log entry names this class and method, followed by the exception message.
				LogTblManager.Save((int)MessageIndex.ERROR_MSG,this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name ,err.Message);
				return oneItemMenuMeterialMaster;
			}
		}

		/// <summary>
		/// Returns every material row of the group mapped by FillDataRecord, or null when the group
		/// has no rows. It selects from the material table alone, so the chart columns
		/// FillDataRecord asks for, such as Allergy and ScrappageRate, are not in this result set.
		/// </summary>
		public List<OneItemMenuMeterialMaster> GetList(string pGroupCode)
		{
			PosGreService pos = new PosGreService();
			List<OneItemMenuMeterialMaster> listOfItems = null;

			try
			{
				string strSQL = "SELECT * FROM OneItemMenuMaterialMaster WHERE "+DBService.SetWhereGroupCode(pGroupCode);
				using (NpgsqlCommand command = pos.GetCommand(strSQL))
				{
					using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
					{
						// The list is created only when rows exist, so an empty result returns
						// null rather than an empty list; callers must check for null.
						if (dtrRecord.HasRows)
						{
							listOfItems = new List<OneItemMenuMeterialMaster>();
							while (dtrRecord.Read())
							{
								listOfItems.Add(this.FillDataRecord(dtrRecord));
							}
						}
                        dtrRecord.Close();
					}
				}
				return listOfItems;
			}
			catch(Exception err)
			{
				LogTblManager.Save((int)MessageIndex.ERROR_MSG,this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name ,err.Message);
				return listOfItems;
			}
		}

        /// <summary>
        /// Returns the materials of one menu in OrderNo order, each joined to its
        /// FoodIngredientChart row for Allergy, FoodID and ScrappageRate. A material whose
        /// FoodNumber has no chart row is dropped by the inner join. Returns null when nothing
        /// matches or when the query throws.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetList(string pGroupCode, int oneItemMenuMasterId)
        {
            PosGreService pos = new PosGreService();
            List<OneItemMenuMeterialMaster> listOfItems = null;

            try
            {
                string strSQL = "SELECT OneItemMenuMaterialMaster.*, FoodIngredientChart.Allergy, FoodIngredientChart.FoodID, FoodIngredientChart.ScrappageRate";
                strSQL += " FROM OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
                // This overload of SetWhereGroupCode takes the table name, which keeps the group
                // condition tied to the material table now that the query involves two joined
                // tables.
                strSQL += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND OneItemMenuMaterialMaster.OneItemMenuMasterID = " + oneItemMenuMasterId + " ORDER BY OrderNo";
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            listOfItems = new List<OneItemMenuMeterialMaster>();
                            while (dtrRecord.Read())
                            {
                                listOfItems.Add(this.FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return listOfItems;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return listOfItems;
            }
        }

        /// <summary>
        /// Returns the highest FoodIngredientChart.Allergy value among the menu's materials,
        /// counting only values above 0. There is no try block, so database errors reach the
        /// caller.
        /// </summary>
        public int GetAllergyKbn(string pGroupCode, int oneItemMenuMasterId)
        {
            PosGreService pos = new PosGreService();
            int allergykbn = 0;
            // An aggregate without GROUP BY always yields one row. When no material has Allergy >
            // 0, that row holds NULL, and the result then depends on how DBService.GetInt handles
            // it; 0 is passed as its default.
            string strSQL = "SELECT Max(FoodIngredientChart.Allergy) AS Allergy FROM OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
            strSQL += " WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND OneItemMenuMaterialMaster.OneItemMenuMasterID = " + oneItemMenuMasterId
                + " AND FoodIngredientChart.Allergy > 0";
            using (NpgsqlCommand command = pos.GetCommand(strSQL))
            {
                using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                {
                    if (dtrRecord.Read())
                    {
                        // For example, materials with Allergy values 0, 2 and 1 leave only 2 and 1
                        // after the filter, so Max returns 2.
                        allergykbn = DBService.GetInt("Allergy", 0, dtrRecord);
                    }
                    dtrRecord.Close();
                }
            }
            return allergykbn;
        }

        /// <summary>
        /// Maps the current reader row to a new object by column name, passing a default for each
        /// field (0 for numbers, an empty string for text). The same mapper serves queries with
        /// different column lists. For a column that a query does not select, what happens depends
        /// on DBService's getters, which receive the defaults shown.
        /// </summary>
        public OneItemMenuMeterialMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            OneItemMenuMeterialMaster oneItemMenuMeterialMaster = new OneItemMenuMeterialMaster();
            oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID = DBService.GetInt("OneItemMenuMaterialMasterID", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.OrderNo = DBService.GetInt("OrderNo", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
            oneItemMenuMeterialMaster.IngredientName = DBService.GetString("IngredientName", "", r_dtrRecord);
            oneItemMenuMeterialMaster.QuantityConsumed = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord);
            oneItemMenuMeterialMaster.Parenthesis = DBService.GetString("Parenthesis", "", r_dtrRecord);
            oneItemMenuMeterialMaster.GroupName = DBService.GetString("GroupName", "", r_dtrRecord);
            oneItemMenuMeterialMaster.Allergy = DBService.GetInt("Allergy", 0, r_dtrRecord);
            // The chart column ScrappageRate is stored in the Scrappage property, so any query
            // that feeds this mapper must keep that column name.
            oneItemMenuMeterialMaster.Scrappage = DBService.GetDouble("ScrappageRate", 0, r_dtrRecord); 

            oneItemMenuMeterialMaster.WeightChange = DBService.GetDouble("WeightChangeRate", 0, r_dtrRecord);              
            // Only the repeated FoodID read is inside the try. An exception there is logged and
            // the object filled so far is returned. Exceptions from the reads above propagate to
            // the calling method, where some callers have their own catch.
            try
            {
                oneItemMenuMeterialMaster.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);                
                return oneItemMenuMeterialMaster;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return oneItemMenuMeterialMaster;
            }
        }

        /// <summary>
        /// Lists each material of a menu with its food name, quantity and any allergy data, ordered
        /// by FoodID. There is no try block, so errors propagate, and the method returns null when
        /// the menu has no materials.
        /// </summary>
        public List<OneItemFoodAllergy> GetAllergyList(string pGroupCode, int oneItemMenuMasterId)
        {
            PosGreService pos = new PosGreService();
            string strSQL = "";

            strSQL = "SELECT OneItemMenuMaterialMaster.OneItemMenuMasterID, FoodIngredientChart.FoodID, FoodIngredientChart.FoodName, OneItemMenuMaterialMaster.QuantityConsumed, AA.AllergyCategory, AA.AllergyKbn ";
            // The subquery AA pairs FoodAllergyData rows with AllergyMaster to get AllergyKbn. The
            // LEFT JOIN keeps foods with no allergy data, and for those the AllergyCategory and
            // AllergyKbn columns are NULL. A food with several allergy rows appears once per row.
            strSQL += " FROM (OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber) LEFT JOIN (SELECT FoodAllergyData.FoodID AS Food, FoodAllergyData.AllergyCategory, AllergyMaster.AllergyKbn, AllergyMaster.AllergyName, AllergyMaster.ShortName ";
            strSQL += " FROM FoodAllergyData INNER JOIN AllergyMaster ON FoodAllergyData.AllergyCategory = AllergyMaster.AllergyCategory )  AS AA ON FoodIngredientChart.FoodID = AA.Food ";
            // Both the group condition and the menu-id test apply to the material table, so
            // allergy rows from the subquery never narrow the set of materials.
            strSQL += " WHERE (" + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + ") AND  ((OneItemMenuMaterialMaster.OneItemMenuMasterID)= " + oneItemMenuMasterId + ")";
            strSQL += " ORDER BY FoodIngredientChart.FoodID";
            List<OneItemFoodAllergy> listOfItems = null;
            using (NpgsqlCommand command = pos.GetCommand(strSQL))
            {
                using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        listOfItems = new List<OneItemFoodAllergy>();
                        while (dtrRecord.Read())
                        {
                            listOfItems.Add(this.FillDataAllergyRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return listOfItems;
        }

        /// <summary>
        /// Builds one allergy item from the current row and turns AllergyKbn into at most one of
        /// three boolean flags.
        /// </summary>
        private OneItemFoodAllergy FillDataAllergyRecord(NpgsqlDataReader r_dtrRecord)
        {
            OneItemFoodAllergy oneItemMenuFoodAllergy = new OneItemFoodAllergy();
            int pAllergyKbn = 0;
            oneItemMenuFoodAllergy.FoodId = DBService.GetInt("FoodID", 0, r_dtrRecord);
            oneItemMenuFoodAllergy.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            oneItemMenuFoodAllergy.Quantity = DBService.GetDouble("QuantityConsumed", 0, r_dtrRecord);
            oneItemMenuFoodAllergy.AllergyCategory = DBService.GetString("AllergyCategory", "", r_dtrRecord);
            pAllergyKbn = DBService.GetInt("AllergyKbn", 0, r_dtrRecord);
            oneItemMenuFoodAllergy.AllergyKbn = pAllergyKbn;
            // The three tests do not overlap. A value of 1 sets only AllergyKbn1, 2 sets only
            // AllergyKbn2, and anything above 2, for example 5, sets only AllergyKbn3. A value of
            // 0 or below, including the 0 default used when the left join found no allergy row,
            // sets none of them.
            if (pAllergyKbn == 1)
            {
                oneItemMenuFoodAllergy.AllergyKbn1 = true;
            }
            if (pAllergyKbn == 2)
            {
                oneItemMenuFoodAllergy.AllergyKbn2 = true;
            }
            if (pAllergyKbn > 2)
            {
                oneItemMenuFoodAllergy.AllergyKbn3 = true;
            }              
            return oneItemMenuFoodAllergy;
        }

        /// <summary>
        /// Inserts one material row under a new id taken from the control counter and returns that
        /// id. IngredientName must not be null, because StartsWith is called on it before any null
        /// fallback applies. There is no try block: if the INSERT throws, the exception propagates
        /// and the counter is not written back.
        /// </summary>
        public int Save(string pGroupCode, OneItemMenuMeterialMaster oneItemMenuMeterialMaster) 
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            StringBuilder sb = new StringBuilder();
            string pItemName = "";
            // The control key is passed exactly as spelled here to both GetContolor and
            // SetContolor.
            pCode = ContlorNewManageer.GetContolor("controlitemmenumaterialmasterid");
            // A single leading "◆" is removed before saving, so "◆Salt" is stored as "Salt". Only
            // the first character is checked, so a name that starts with two markers keeps the
            // second one.
            if (oneItemMenuMeterialMaster.IngredientName.StartsWith("◆", StringComparison.Ordinal))
            {
                pItemName = oneItemMenuMeterialMaster.IngredientName.Substring(1);
            }
            else
            {
                pItemName = oneItemMenuMeterialMaster.IngredientName;
            }
            sb.Remove(0, sb.Length);
            // VALUES is positional, with no column list. The order must match the table:
            // GroupCode, material id, menu id, OrderNo, FoodNumber, IngredientName,
            // QuantityConsumed, Parenthesis, GroupName, StandardUnitID, and then whatever
            // DBService.GetSqlInsertAdd appends.
            sb.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (@GroupCode," + pCode + ",");
            sb.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
            sb.Append(oneItemMenuMeterialMaster.OrderNo + ",");
            sb.Append("@FoodNumber,");
            sb.Append("@IngredientName,");
            sb.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",");
            sb.Append("@Parenthesis,");
            sb.Append("@GroupName,");
            // The numeric fields are added as their ToString text, while text fields go in as
            // parameters.
            sb.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
            using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
            {
                command.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                command.Parameters.AddWithValue("@FoodNumber", oneItemMenuMeterialMaster.FoodNumber ?? "");
                command.Parameters.AddWithValue("@IngredientName", pItemName ?? "");
                command.Parameters.AddWithValue("@Parenthesis", oneItemMenuMeterialMaster.Parenthesis ?? "");
                command.Parameters.AddWithValue("@GroupName", oneItemMenuMeterialMaster.GroupName ?? "");
                // Null text fields are sent as empty strings through the ?? fallbacks.
                command.ExecuteNonQuery();
            }
            // The id is stored back only after ExecuteNonQuery returns, so a failed insert leaves
            // the counter as it was.
            ContlorNewManageer.SetContolor("controlitemmenumaterialmasterid", pCode);
            return pCode;

        }

        /// <summary>
        /// Same insert as the first Save, but the menu id comes from the Id argument instead of the
        /// object, and IngredientName is stored without removing a leading "◆". Exceptions
        /// propagate.
        /// </summary>
        public int Save(string pGroupCode, int Id , OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            StringBuilder sb = new StringBuilder();
            // The control key is passed here with this spelling to both GetContolor and
            // SetContolor.
            pCode = ContlorNewManageer.GetContolor("ControlItemMenuMaterialMasterid");
            sb.Remove(0, sb.Length);
            sb.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (@GroupCode," + pCode + ",");
            sb.Append(Id + ",");
            sb.Append(oneItemMenuMeterialMaster.OrderNo + ",");
            sb.Append("@FoodNumber,");
            sb.Append("@IngredientName,");
            sb.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",");
            sb.Append("@Parenthesis,");
            sb.Append("@GroupName,");
            sb.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
            using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
            {
                command.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                command.Parameters.AddWithValue("@FoodNumber", oneItemMenuMeterialMaster.FoodNumber ?? "");
                command.Parameters.AddWithValue("@IngredientName", oneItemMenuMeterialMaster.IngredientName ?? "");
                command.Parameters.AddWithValue("@Parenthesis", oneItemMenuMeterialMaster.Parenthesis ?? "");
                command.Parameters.AddWithValue("@GroupName", oneItemMenuMeterialMaster.GroupName ?? "");
                command.ExecuteNonQuery();
            }
            ContlorNewManageer.SetContolor("ControlItemMenuMaterialMasterid", pCode);
            return pCode;

        }

       /// <summary>
       /// Deletes every material row of the group whose OneItemMenuMasterID equals Id. Returns 0
       /// when the DELETE runs, including when it removes no rows, and returns -1 after logging an
       /// exception.
       /// </summary>
       public int delete(string pGroupCode, int Id)
        {
            PosGreService pos = new PosGreService();
            int reValue = 0;
            StringBuilder sb = new StringBuilder();
            sb.Remove(0, sb.Length);
            sb.Append("DELETE FROM OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + Id);
            try
            { 
    		 using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
            {
                command.ExecuteNonQuery();
            }
            reValue = 0;

            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                reValue = -1;
            }
          return reValue;
        }

        /// <summary>
        /// Despite its name, this method issues no UPDATE. It inserts a new row under a new
        /// control-counter id, in the same column order as Save. It returns the new id, or -1 after
        /// logging a failure.
        /// </summary>
        public int Update(string pGroupCode,OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            StringBuilder sb = new StringBuilder();
            pCode = ContlorNewManageer.GetContolor("ControlItemMenuMaterialMasterid");
            sb.Remove(0, sb.Length);
            // The SQL is built before the try, so only command creation, execution and the counter
            // write-back are covered by the catch.
            sb.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (@GroupCode," + pCode + ",");
            sb.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
            sb.Append(oneItemMenuMeterialMaster.OrderNo + ",");
            sb.Append("@FoodNumber,");
            sb.Append("@IngredientName,");
            sb.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",");
            sb.Append("@Parenthesis,");
            sb.Append("@GroupName,");
            sb.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
                {
                    command.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    command.Parameters.AddWithValue("@FoodNumber", oneItemMenuMeterialMaster.FoodNumber ?? "");
                    command.Parameters.AddWithValue("@IngredientName", oneItemMenuMeterialMaster.IngredientName ?? "");
                    command.Parameters.AddWithValue("@Parenthesis", oneItemMenuMeterialMaster.Parenthesis ?? "");
                    command.Parameters.AddWithValue("@GroupName", oneItemMenuMeterialMaster.GroupName ?? "");
                    command.ExecuteNonQuery();
                }

                // This is reached only when the INSERT succeeded; if SetContolor itself throws,
                // the catch still returns -1 even though the row was written.
                ContlorNewManageer.SetContolor("ControlItemMenuMaterialMasterid", pCode);
                return pCode;
            }
            catch (Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                pCode = -1;
            }

            return pCode;
        }

        /// <summary>
        /// Upserts a material row. It counts rows that match the group, the menu id and the
        /// material id, then inserts under a new control id when the count is 0 and updates
        /// otherwise. The dayMenu argument does not enter the SQL.
        /// </summary>
        public int Save(string pGroupCode, OneItemMenuMeterialMaster oneItemMenuMeterialMaster, int dayMenu)
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            bool ADDNEW = false;
            StringBuilder sb = new StringBuilder();
            // This count query runs outside the try, so a failure here propagates instead of
            // returning -1.
            string strSQL = "SELECT count(*) from OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMasterID + " AND OneItemMenuMaterialMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
            using (NpgsqlCommand command = pos.GetCommand(strSQL))
            {
                pCode = NMService.ConvertToInt(command.ExecuteScalar().ToString());
            }
            // pCode first holds the row count and is then reused for the new id. For example, a
            // count of 1 for material id 12 takes the UPDATE branch and the method returns 12.
            if (pCode == 0)
            {
                pCode = ContlorNewManageer.GetContolor("ControlItemMenuMaterialMasterid");
                sb.Remove(0, sb.Length);
                sb.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (@GroupCode," + pCode + ",");
                sb.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                sb.Append(oneItemMenuMeterialMaster.OrderNo + ",");
                sb.Append("@FoodNumber,");
                sb.Append("@IngredientName,");
                sb.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",");
                sb.Append("@Parenthesis,");
                sb.Append("@GroupName,");
                sb.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
                ADDNEW = true;
            }
            else
            {
                // The UPDATE locates the row by group and material id alone, so it can move the
                // row to another menu through the OneItemMenuMasterID it sets.
                sb.Remove(0, sb.Length);
                sb.Append("UPDATE OneItemMenuMaterialMaster SET ");
                sb.Append("OneItemMenuMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                sb.Append("OrderNo = " + oneItemMenuMeterialMaster.OrderNo + ",");
                sb.Append("FoodNumber = @FoodNumber,");
                sb.Append("IngredientName = @IngredientName,");  
                sb.Append("QuantityConsumed = " + oneItemMenuMeterialMaster.QuantityConsumed + ",");
                sb.Append("Parenthesis = @Parenthesis,");
                sb.Append("GroupName = @GroupName" + DBService.GetSqlUpdateAdd());
                // The text from DBService.GetSqlUpdateAdd is appended directly after the GroupName
                // assignment and before the WHERE clause.
                sb.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMaterialMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID);

            }
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
                {
                    // @GroupCode appears only in the INSERT text, so it is added only on that
                    // branch; the UPDATE puts the group into its WHERE clause through
                    // SetWhereGroupCode.
                    if (ADDNEW)
                    {
                        command.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                    }
                    command.Parameters.AddWithValue("@FoodNumber", oneItemMenuMeterialMaster.FoodNumber ?? "");
                    command.Parameters.AddWithValue("@IngredientName", oneItemMenuMeterialMaster.IngredientName ?? "");
                    command.Parameters.AddWithValue("@Parenthesis", oneItemMenuMeterialMaster.Parenthesis ?? "");
                    command.Parameters.AddWithValue("@GroupName", oneItemMenuMeterialMaster.GroupName ?? "");
                    command.ExecuteNonQuery();
                }

                // The counter is written back only for an insert, because an update uses the
                // existing id and draws no new one.
                if (ADDNEW)
                {
                    ContlorNewManageer.SetContolor("ControlItemMenuMaterialMasterid", pCode);
                    return pCode;
                }
                else
                {
                    return oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
                }             
            }
            catch(Exception e)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message);
                return -1;

            }
           
        }

        /// <summary>
        /// Returns how many rows of the group have this FoodNumber and exactly this IngredientName.
        /// It returns 0 both for no match and after logging an error.
        /// </summary>
        public int GetIngredientName (string pGroupCode,string FoodNumber,string FoodName)
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            // The food name is compared against the IngredientName column, and both values are
            // passed as parameters.
            string StrSQL = "SELECT Count(*)  FROM OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodNumber =  @FoodNumber AND IngredientName = @FoodName"; 
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(StrSQL))
                {
                    command.Parameters.AddWithValue("@FoodNumber", FoodNumber ?? "");
                    command.Parameters.AddWithValue("@FoodName", FoodName ?? "");
                    pCode = Convert.ToInt32(command.ExecuteScalar());
                }
                return pCode;
            }
            catch(Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG,this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name ,err.Message);
                return pCode;
            }
            
        }

        /// <summary>
        /// Renames the ingredient in every row of the group that has this FoodNumber and the old
        /// name. It returns true once the UPDATE runs, even if no rows matched, and false after
        /// logging an exception.
        /// </summary>
        public bool GetIngredientNameUpdate(string pGroupCode, string FoodNumber,string OldFoodName ,string NewFoodName)
        {
            PosGreService pos = new PosGreService();
            StringBuilder sb = new StringBuilder();
            sb.Remove(0, sb.Length);
            sb.Append("UPDATE OneItemMenuMaterialMaster SET ");
            sb.Append("IngredientName = @NewFoodName ");
            sb.Append(DBService.GetSqlUpdateAdd());
            // FoodNumber and the old name are both needed to select rows, so identical names under
            // other food numbers are left unchanged.
            sb.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodNumber =  @FoodNumber AND IngredientName = @OldFoodName");
            try
            { 
     		 using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
            {
                command.Parameters.AddWithValue("@NewFoodName", NewFoodName ?? "");
                command.Parameters.AddWithValue("@FoodNumber", FoodNumber ?? "");
                command.Parameters.AddWithValue("@OldFoodName", OldFoodName ?? "");
                command.ExecuteNonQuery();
            }
            return true;

            }
            catch (Exception err)
            {
               LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
        }

        /// <summary>
        /// Upserts a material row keyed only by material id within the group, without checking the
        /// menu. On insert it writes the new id into the object passed in, so the caller's object
        /// changes. The method returns that object's id, and errors propagate because there is no
        /// try block.
        /// </summary>
        public int SaveItemMenuMeterialCSV(string pGroupCode, OneItemMenuMeterialMaster oneItemMenuMeterialMaster)
        {
            PosGreService pos = new PosGreService();
            int pCode = 0;
            // Unlike the three-key check in Save(pGroupCode, obj, dayMenu), only the material id
            // is matched here.
            string strSQL = "SELECT Count(*) FROM OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID =  " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
            using (NpgsqlCommand command = pos.GetCommand(strSQL))
            {
                pCode = Convert.ToInt32(command.ExecuteScalar());
            }
            StringBuilder sb = new StringBuilder();
            if (pCode == 0)
            {
                // The new id comes from DBService.GetMaxID on the material id column rather than
                // from the control counter, and the counter is not updated.
                oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID = DBService.GetMaxID("OneItemMenuMaterialMaster", "OneItemMenuMaterialMasterID");
                sb.Remove(0, sb.Length);
                sb.Append("INSERT INTO OneItemMenuMaterialMaster VALUES (@GroupCode," + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID + ",");
                sb.Append(oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                sb.Append(oneItemMenuMeterialMaster.OrderNo + ",");
                sb.Append("@FoodNumber,");
                sb.Append("@IngredientName,");
                sb.Append(oneItemMenuMeterialMaster.QuantityConsumed + ",");
                sb.Append("@Parenthesis,");
                sb.Append("@GroupName,");
                sb.Append(oneItemMenuMeterialMaster.StandardUnitID + DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // The update sets the same columns as the upsert in Save(pGroupCode, obj, dayMenu)
                // and keeps the existing material id.
                sb.Remove(0, sb.Length);
                sb.Append("UPDATE OneItemMenuMaterialMaster SET ");
                sb.Append("OneItemMenuMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMasterID + ",");
                sb.Append("OrderNo = " + oneItemMenuMeterialMaster.OrderNo + ",");
                sb.Append("FoodNumber = @FoodNumber,");
                sb.Append("IngredientName = @IngredientName,");
                sb.Append("QuantityConsumed = " + oneItemMenuMeterialMaster.QuantityConsumed + ",");
                sb.Append("Parenthesis = @Parenthesis,");
                sb.Append("GroupName = @GroupName"  + DBService.GetSqlUpdateAdd());
                sb.Append("WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMaterialMasterID = " + oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID);
            }
            // pCode still holds the row count here, so the test on it below selects the same
            // branch that built the SQL.
            using (NpgsqlCommand command = pos.GetCommand(sb.ToString()))
            {
                if (pCode == 0)
                {
                    command.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                }
                command.Parameters.AddWithValue("@FoodNumber", oneItemMenuMeterialMaster.FoodNumber ?? "");
                command.Parameters.AddWithValue("@IngredientName", oneItemMenuMeterialMaster.IngredientName ?? "");
                command.Parameters.AddWithValue("@Parenthesis", oneItemMenuMeterialMaster.Parenthesis ?? "");
                command.Parameters.AddWithValue("@GroupName", oneItemMenuMeterialMaster.GroupName ?? "");
                command.ExecuteNonQuery();
            }
            return oneItemMenuMeterialMaster.OneItemMenuMaterialMasterID;
        }


        /// <summary>
        /// Returns the group's materials whose trimmed Parenthesis is one of the three box
        /// characters ┓, ┃ or ┛, joined to the chart for FoodID and Allergy. It returns null when
        /// none match and has no try block.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetListDetail(string pGroupCode)
        {
            PosGreService pos = new PosGreService();
            List<OneItemMenuMeterialMaster> listOfItems = null;
            string strSQL = "SELECT ";
            strSQL += "OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID,";
            strSQL += "OneItemMenuMaterialMaster.OneItemMenuMasterID,";
            strSQL += "OneItemMenuMaterialMaster.OrderNo,";
            strSQL += "FoodIngredientChart.FoodID,";
            strSQL += "OneItemMenuMaterialMaster.FoodNumber,";
            strSQL += "OneItemMenuMaterialMaster.IngredientName,";
            strSQL += "OneItemMenuMaterialMaster.QuantityConsumed,";
            strSQL += "OneItemMenuMaterialMaster.StandardUnitID,";
            strSQL += "OneItemMenuMaterialMaster.Parenthesis,";
            strSQL += "OneItemMenuMaterialMaster.GroupName, ";
            strSQL += "FoodIngredientChart.Allergy ";
            strSQL += "FROM OneItemMenuMaterialMaster ";
            strSQL += "INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber ";
            // TRIM makes values with surrounding spaces still match one of the three characters.
            strSQL += "WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND  (TRIM(OneItemMenuMaterialMaster.Parenthesis) = '┓' OR TRIM(OneItemMenuMaterialMaster.Parenthesis) = '┃' OR TRIM(OneItemMenuMaterialMaster.Parenthesis) = '┛')";
            // The rows are sorted by menu, then OrderNo, then material id, so each menu's rows
            // come out together in a fixed order even when OrderNo values repeat.
            strSQL += "ORDER BY OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID";
            using (NpgsqlCommand command = pos.GetCommand(strSQL))
            {
                using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        listOfItems = new List<OneItemMenuMeterialMaster>();
                        while (dtrRecord.Read())
                        {
                            listOfItems.Add(this.FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return listOfItems;
        }

        /// <summary>
        /// Returns one menu's materials in OrderNo order, with Allergy, ScrappageRate and
        /// WeightChangeRate from the chart, so all the fields FillDataRecord maps are filled here.
        /// </summary>
        public List<OneItemMenuMeterialMaster> GetListDetail(string pGroupCode, int oneItemMenuMasterID)
        {
            PosGreService pos = new PosGreService();
            // Unlike the other list readers, this one starts with an empty list, so a menu with no
            // rows returns an empty list instead of null.
            List<OneItemMenuMeterialMaster> listOfItems = new List<OneItemMenuMeterialMaster>();
            string strSQL = "SELECT OneItemMenuMaterialMaster.GroupCode, OneItemMenuMaterialMaster.OneItemMenuMaterialMasterID, OneItemMenuMaterialMaster.OneItemMenuMasterID, OneItemMenuMaterialMaster.OrderNo, OneItemMenuMaterialMaster.FoodNumber, OneItemMenuMaterialMaster.IngredientName, OneItemMenuMaterialMaster.QuantityConsumed, OneItemMenuMaterialMaster.Parenthesis, OneItemMenuMaterialMaster.GroupName, OneItemMenuMaterialMaster.StandardUnitID, FoodIngredientChart.Allergy, FoodIngredientChart.ScrappageRate, FoodIngredientChart.WeightChangeRate";
            strSQL += " FROM OneItemMenuMaterialMaster INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
            strSQL += "  WHERE " + DBService.SetWhereGroupCode("OneItemMenuMaterialMaster", pGroupCode) + " AND  OneItemMenuMaterialMaster.OneItemMenuMasterID = " + oneItemMenuMasterID;
            strSQL += " ORDER BY OneItemMenuMaterialMaster.OrderNo";
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            // A fresh list replaces the initial one when rows exist. If a read
                            // then throws, the catch returns whatever rows were added before the
                            // error.
                            listOfItems = new List<OneItemMenuMeterialMaster>();
                            while (dtrRecord.Read())
                            {
                                listOfItems.Add(this.FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
                return listOfItems;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return listOfItems;
            }
        }

        /// <summary>
        /// Runs a caller-supplied SQL condition and returns the OneItemMenuMaterialMasterID of the
        /// first matching row. It returns 0 when nothing matches or after logging an error.
        /// </summary>
        public int GetIDByCondition(string pGroupCode, string Condition)
        {
            PosGreService pos = new PosGreService();
            int id = 0;
            string strSQL = "";
            // Condition is inserted as raw SQL after AND, so it must be a complete, valid
            // predicate on this table.
            strSQL = "SELECT * FROM  OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " + Condition;
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    using (NpgsqlDataReader dtrRecord = command.ExecuteReader())
                    {
                        if (dtrRecord.HasRows)
                        {
                            if (dtrRecord.Read())
                            {
                                // The id is read by converting the column value to text and then
                                // parsing it, taking the first row in whatever order the database
                                // returns.
                                id = Convert.ToInt32(dtrRecord["OneItemMenuMaterialMasterID"].ToString());
                            }
                            dtrRecord.Close();
                        }
                        return id;
                    }
                }
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Deletes the group's rows whose OneItemMenuMasterID equals the argument and returns 0 on
        /// completion or -1 after logging an error.
        /// </summary>
        public int Delete(string pGroupCode, int MaterialMasterID) 
        {
            PosGreService pos = new PosGreService();
            string strSQL = "";
            // Despite the parameter name, the WHERE clause compares OneItemMenuMasterID, so this
            // removes all materials of that menu.
            strSQL = "DELETE FROM  OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID=" + MaterialMasterID;
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    command.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return -1;
            }
        }

        /// <summary>
        /// Runs the same DELETE as Delete but reports the outcome as a bool: true once it runs,
        /// false after logging an exception.
        /// </summary>
        public bool DeleteByMenuMasterID(string pGroupCode, int MenulMasterID)
        {
            PosGreService pos = new PosGreService();
            string strSQL = "";
            strSQL = "DELETE FROM  OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID=" + MenulMasterID;
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return false;
            }
        }

        /// <summary>
        /// Counts the material rows of one menu within the group and returns 0 after logging an
        /// error, so a failure looks like an empty menu.
        /// </summary>
        public int GetCount(string pGroupCode, int menuMasterID)
        {
            PosGreService pos = new PosGreService();
            int menuCount = 0;
            string strSQL = "SELECT count(*) FROM  OneItemMenuMaterialMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND OneItemMenuMasterID=" + menuMasterID;            
            try
            {
                using (NpgsqlCommand command = pos.GetCommand(strSQL))
                {
                    menuCount = Convert.ToInt32(command.ExecuteScalar());
                }
                return menuCount;
            }
            catch (Exception err)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," + System.Reflection.MethodBase.GetCurrentMethod().Name, err.Message);
                return 0;
            }
        }
        /// <summary>
        /// 料理の重量をスクラップ考慮した重量を返す
        /// </summary>
        /// <param name="FoodId">食品コード</param>
        /// <param name="Weight">重量</param>
        /// <returns>スクラップ考慮した重量</returns>
        public double GetScrapagedWeight(int FoodId, double Weight)
        {
            // Both rates start at 0 and keep that value unless FoodIngredientDL.GetScrappageRate
            // sets them through ref.
            double WeightChageRate = 0;
            double ScrappageRate = 0;
            using (FoodIngredientDL food = new FoodIngredientDL())
            {
                food.GetScrappageRate(ref ScrappageRate, ref WeightChageRate, FoodId);
            }
            // This adds the scrappage percentage on top of the weight. For example, 200 with a
            // rate of 10 gives 200 × 110 / 100 = 220, and a rate of 0 returns the weight
            // unchanged.
            Weight = Weight * (100 + ScrappageRate) / 100;
            return Weight;

        }
        /// <summary>
        /// 素材の重量をスクラップ考慮した重量を返す
        /// </summary>
        /// <param name="FoodNumber">食品番号</param>
        /// <param name="Weight">重量</param>
        /// <returns>スクラップ考慮した重量を返す</returns>
        public double GetScrapagedWeight(string FoodNumber, double Weight)
        {
            // Same calculation as the FoodId overload, but the food is looked up by its FoodNumber
            // text.
            double WeightChageRate = 0;
            double ScrappageRate = 0;
            using (FoodIngredientDL food = new FoodIngredientDL())
            {
                food.GetScrappageRate(ref ScrappageRate, ref WeightChageRate, FoodNumber);
            }
            // For example, a FoodNumber whose rate is 25 turns 80 into 80 × 125 / 100 = 100.
            Weight = Weight * (100 + ScrappageRate) / 100;
            return Weight;
        }
        /// <summary>
        /// 素材食品の重量から可食部重量に計算する
        /// </summary>
        /// <param name="FoodNumber">食品ナンバー</param>
        /// <param name="Weight">重量</param>
        /// <returns>可食部重量</returns>
        public double GetScrapagedWeight0(string FoodNumber, double Weight)
        {
            // The two ref values start at 0 and are filled by GetScrappageRate when the food
            // number is found.
            double WeightChageRate = 0;
            double ScrappageRate = 0;
            using (FoodIngredientDL food = new FoodIngredientDL())
            {
                food.GetScrappageRate(ref ScrappageRate, ref WeightChageRate, FoodNumber);
            }
            // A rate of exactly 100 would divide by zero, so in that case the weight is returned
            // unchanged.
            if (ScrappageRate != 100)
            {
                // This divides by the share left after scrappage. For example, 90 with a rate of
                // 10 gives 90 × 100 / 90 = 100. That is not the inverse of GetScrapagedWeight,
                // which would give 99.
                Weight = Weight * 100 / (100 - ScrappageRate);
            }
            return Weight;
        }

        // ----------------------------------------------------------------
		#region IDisposable Member
		//--------------------------------------------------------------
		// Implement IDisposable.												
		//--------------------------------------------------------------
		public void Dispose() 
		{
			// Dispose(true) releases the component, and SuppressFinalize then stops the finalizer
			// from running the cleanup again.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		//--------------------------------------------------------------
		private void Dispose(bool disposing) 
		{
			// The flag makes repeated calls harmless, because cleanup runs only once.
			if(!this.disposed) 
			{
				// The component is a managed object, so it is released only on the explicit path
				// and not from the finalizer, where it may already have been collected.
				if(disposing) 
				{
					this.component.Dispose();
				}
				this.disposed = true;
			}
		}
		/// <summary>
		/// The finalizer runs only when Dispose was never called. It passes false, so it only sets
		/// the flag.
		/// </summary>
		~OneItemMenuMeterialMasterDL() 
		{
			Dispose(false);
		}
		#endregion
		//--------------------------------------------------------------

	}
}
