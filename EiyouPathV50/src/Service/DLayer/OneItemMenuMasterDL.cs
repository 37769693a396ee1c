/*
 * Reads and writes rows of the OneItemMenuMaster table and a few related tables through OleDb,
 * building each SQL statement as a string and running it on the static DBService.conMeister
 * connection with DBService.trnMeister as its transaction. Lookups run a query, walk the reader
 * and hand each row to one of the Fill methods, which copy named columns into an OneItemMenuMaster
 * or OneItemMenuAllergy through DBService getters, each with its own fallback value. Search
 * screens pass an OneItemMenuMaster whose fields act as filters, and a mode value picks one of
 * four query builders that split rows by an OneItemMenuMasterID range. Save, Update and DataDelete
 * write with whatever DBService.trnMeister holds at call time, while Delete begins and ends its
 * own transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using EiyouPathV50.Service.BObject;
using EiyouPathV50.Service.Classes;

namespace EiyouPathV50.Service.DLayer
{
    /// <summary>
    /// Data-access object for one-item menus; it keeps no table data of its own, only the component
    /// released by Dispose, so every call goes straight to the database through DBService's static
    /// connection.
    /// </summary>
    public class OneItemMenuMasterDL : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) so the component is released at most once, whether Dispose is
        /// called directly, more than once, or from the finalizer.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Loads only the ID, menu name and creation date of one row into an OneItemMenuAllergy,
        /// and returns null when no row has that ID; no allergy value is read here.
        /// </summary>
        public OneItemMenuAllergy GetAllergyItem(int OneItemMenuMasterID)
        {
            OneItemMenuAllergy item = null;
            string SQLQuery = "SELECT OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaster.ItemCreationDate ";
            SQLQuery = SQLQuery + " FROM OneItemMenuMaster WHERE OneItemMenuMasterID = " + OneItemMenuMasterID.ToString();
        
            // Every command in this class is built on DBService.conMeister with
            // DBService.trnMeister, because OleDb requires a command on a connection with an open
            // local transaction to carry that transaction, and doing so also makes its work part
            // of that transaction.
            using (OleDbCommand logger = new OleDbCommand(SQLQuery, DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader dtrDaily = logger.ExecuteReader())
                {

                    // Only the first row is read; further rows with the same ID, if any, are
                    // ignored and the reader is closed by the using block.
                    if (dtrDaily.Read())
                    {
                        item = FillDataAllergy(dtrDaily);
                    }
                    dtrDaily.Close();

                }

            }
            // Null means no row had the ID; callers must check for it before using the result.
            return item;
        }

        /// <summary>
        /// Returns every column of the row with that ID, mapped by FillDataRecord, or null when the
        /// ID is absent.
        /// </summary>
        public OneItemMenuMaster GetItem(int OneItemMenuMasterID)
        {
            OneItemMenuMaster item = null;
            string SQLQuery = "SELECT OneItemMenuMaster.* FROM OneItemMenuMaster WHERE OneItemMenuMasterID = " + OneItemMenuMasterID.ToString();

            using (OleDbCommand logger = new OleDbCommand(SQLQuery, DBService.conMeister, DBService.trnMeister))
            {
                using (OleDbDataReader dtrDaily = logger.ExecuteReader())
                {

                    // SELECT OneItemMenuMaster.* supplies the full column set FillDataRecord
                    // expects; a narrower SELECT here would leave fields at FillDataRecord's
                    // fallback values.
                    if (dtrDaily.Read())
                    {
                        item = FillDataRecord(dtrDaily);
                    }
                    dtrDaily.Close();

                }

            }
            return item;
        }

		/// <summary>
		/// List All data from OneItemMenu Master
		/// </summary>
		/// <returns></returns>
		public List<OneItemMenuMaster> GetList()
		{
			// Stays null unless the reader has rows, so an empty table gives callers null rather
			// than an empty list; all the list methods below follow the same rule.
			List<OneItemMenuMaster> lstItem = null;
			// No WHERE or ORDER BY: all rows come back in whatever order the database returns
			// them, including rows whose DisplayFlag is off.
			string SQLQuery = "SELECT * FROM OneItemMenuMaster";
			using (OleDbCommand dbCommand = new OleDbCommand(SQLQuery,DBService.conMeister,DBService.trnMeister))
			{
				using(OleDbDataReader dtrDaily = dbCommand.ExecuteReader())
				{
					// HasRows is checked before the list is created, which is what makes the
					// no-row result null instead of an empty list.
					if(dtrDaily.HasRows)
					{
						lstItem = new List<OneItemMenuMaster>();
						while(dtrDaily.Read())
						{
							// Each row is mapped on its own by FillDataRecord, so list order is
							// the reader's order.
							lstItem.Add(FillDataRecord(dtrDaily));	
						}
					}
					dtrDaily.Close();
				}	
			}
			return lstItem;
		}

		/// <summary>
		/// Get List for Front-click in Meal Making
		/// </summary>
		/// <param name="MealMenuMasterID"></param>
		/// <returns></returns>
		public List<OneItemMenuMaster> GetList(int MealMenuMasterID)
		{
			// Builds one OneItemMenuMaster per OneItemMenuData row linked to the given meal menu,
			// each carrying the highest allergy value among that item's ingredients.
			List<OneItemMenuMaster> lstItem = null;
			// Max(FoodIngredientChart.Allergy) folds the allergy values of all ingredients of an
			// item into one number per group; for example, ingredients with allergy values 0, 2
			// and 1 give 2.
			string SQLQuery = "SELECT OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.DisplayFlag, OneItemMenuData.ItemMenuID, OneItemMenuData.MealMenuMasterID, OneItemMenuMaster.MenuName, Max(FoodIngredientChart.Allergy) AS Allergy";
			// All joins are inner joins: an item appears only if it has at least one
			// OneItemMenuMaterialMaster row whose FoodNumber matches a FoodIngredientChart row, so
			// items without matched ingredients are left out of the meal list.
			SQLQuery += " FROM ((OneItemMenuMaster INNER JOIN OneItemMenuData ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuData.OneItemMenuMasterID) INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
			// Every selected non-aggregate column must be grouped; OrderNo is grouped as well so
			// the ORDER BY below may use it, and because ItemMenuID is part of the key, the same
			// dish placed twice in one meal yields two rows.
			SQLQuery += " GROUP BY OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.DisplayFlag, OneItemMenuData.ItemMenuID, OneItemMenuData.MealMenuMasterID, OneItemMenuMaster.MenuName , OneItemMenuData.OrderNo";
			// The meal filter sits in HAVING and so is applied after grouping; MealMenuMasterID is
			// an int, so concatenation puts a plain number into the SQL.
			SQLQuery += " HAVING (((OneItemMenuData.MealMenuMasterID)=" + MealMenuMasterID + "))";
			// Rows come back in the stored OrderNo sequence of the meal, which is the order the
			// list keeps.
			SQLQuery += " ORDER BY OneItemMenuData.OrderNo";

			using (OleDbCommand dbCommand = new OleDbCommand(SQLQuery,DBService.conMeister,DBService.trnMeister))
			{
				using(OleDbDataReader dtrDaily = dbCommand.ExecuteReader())
				{
					if(dtrDaily.HasRows)
					{
						lstItem = new List<OneItemMenuMaster>();
						while(dtrDaily.Read())
						{
							// FillDataSearchRecord writes ItemMenuID and MealMenuMasterID into the
							// nested ItemMenuData object rather than onto the item itself.
							lstItem.Add(FillDataSearchRecord(dtrDaily));	
						}
					}
					dtrDaily.Close();
				}	
			}
			return lstItem;
		}

		/// <summary>
		/// List All data accroding to Criteria from OneItemMenu Master
		/// </summary>
		/// <returns></returns>
		public List<OneItemMenuMaster> GetList(OneItemMenuMaster SearchOIM,int mode)
		{
			// mode 2 selects the query limited to IDs 108 to 1887 inclusive, which has no allergy
			// join; any other mode value selects the query for IDs outside that range, which also
			// computes Allergy.
			List<OneItemMenuMaster> lstItem = null;
			string SQLQuery = "";

			if(mode == 2)
			{
				SQLQuery = GetSearchQuery2(SearchOIM);
			}
			else
			{
				SQLQuery = GetSearchQuery(SearchOIM);
			}

			// The query text is complete here, including its ORDER BY MenuName, so the list comes
			// back sorted by name.
			using (OleDbCommand dbCommand = new OleDbCommand(SQLQuery,DBService.conMeister,DBService.trnMeister))
			{
				using(OleDbDataReader dtrDaily = dbCommand.ExecuteReader())
				{
					if(dtrDaily.HasRows)
					{
						lstItem = new List<OneItemMenuMaster>();
						while(dtrDaily.Read())
						{
							// Both query builders feed FillDataItemSearchRecord, which reads the
							// nutrient, unit and image columns they select plus Allergy and
							// ItemCreationDate.
							lstItem.Add(FillDataItemSearchRecord(dtrDaily));	
						}
					}
					dtrDaily.Close();
				}	
			}
			return lstItem;
		}

		/// <summary>
		///  List up based on the specified criteria from OneItemMenuMaster table for Personal-click
		/// </summary>
		/// <returns></returns>
		public List<OneItemMenuMaster> GetListForPersonal(OneItemMenuMaster SearchOIM,int mode)
		{
			// Same flow as the search overload of GetList, but both Personal builders also match
			// keyword criteria against MenuName and Furigana; mode 2 again picks the 108 to 1887
			// ID range and any other value the IDs outside it.
			List<OneItemMenuMaster> lstItem = null;
			string SQLQuery = "";

			if(mode == 2)
			{
				SQLQuery = GetSearchQueryForPersonal2(SearchOIM);
			}
			else
			{
				SQLQuery = GetSearchQueryForPersonal(SearchOIM);
			}

			using (OleDbCommand dbCommand = new OleDbCommand(SQLQuery,DBService.conMeister,DBService.trnMeister))
			{
				using(OleDbDataReader dtrDaily = dbCommand.ExecuteReader())
				{
					if(dtrDaily.HasRows)
					{
						lstItem = new List<OneItemMenuMaster>();
						while(dtrDaily.Read())
						{
							// Rows map through the same FillDataItemSearchRecord as the
							// non-Personal search, so results of both searches have the same
							// fields filled.
							lstItem.Add(FillDataItemSearchRecord(dtrDaily));	
						}
					}
					dtrDaily.Close();
				}	
			}
			return lstItem;
		}

		/// <summary>
		/// List up data in OneItemMenuMaster table which from StartDate to EndDate
		/// </summary>
		/// <param name="sDate">(date)</param>
		/// <param name="eDate">(date)</param>
		/// <returns></returns>
		public List<OneItemMenuMaster> GetList(DateTime sDate,DateTime eDate)
		{
			// Lists full rows whose creation date lies between the two dates, each bound
			// inclusive; DateTime.MinValue for sDate or DateTime.MaxValue for eDate leaves that
			// side open.
			List<OneItemMenuMaster> lstItem = null;
			string SQLQuery = "SELECT * ";
			SQLQuery += " FROM OneItemMenuMaster";
			// WHERE 1=1 lets each optional bound be appended with a leading AND whether or not the
			// other bound is present; with both sides open it matches every row.
			SQLQuery += " WHERE 1=1 ";
			if(sDate != DateTime.MinValue)
			{	
				// The date is cut to yyyy/MM/dd, which drops its time of day, and passed through
				// DBService.GetSqlDate before being appended to the query.
				SQLQuery += " AND ItemCreationDate >= " + DBService.GetSqlDate(sDate.ToString("yyyy/MM/dd"));
			}
			if(eDate != DateTime.MaxValue)
			{				
				SQLQuery += " AND ItemCreationDate <= " + DBService.GetSqlDate(eDate.ToString("yyyy/MM/dd"));
			}
			using (OleDbCommand dbCommand = new OleDbCommand(SQLQuery,DBService.conMeister,DBService.trnMeister))
			{
				using(OleDbDataReader dtrDaily = dbCommand.ExecuteReader())
				{
					if(dtrDaily.HasRows)
					{
						lstItem = new List<OneItemMenuMaster>();
						while(dtrDaily.Read())
						{
							// Date-range results are mapped by FillDataRecord, so they carry every
							// column, unlike the search lists.
							lstItem.Add(FillDataRecord(dtrDaily));	
						}
					}
					dtrDaily.Close();
				}	
			}
			return lstItem;
		}

		/// <summary>
		/// Fill OnemItemMenu Search Data Record
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		private OneItemMenuMaster FillDataItemSearchRecord(System.Data.IDataRecord r_dtrRecord)
		{
			// Maps a search-result row; each DBService getter takes the column name, a fallback
			// value and the record, so a NULL column turns into 0, an empty string, false or
			// today's date.
			OneItemMenuMaster item = new OneItemMenuMaster();
			item.OneItemMasterID = DBService.GetInt("OneItemMenuMasterID",0,r_dtrRecord);
			item.Name = DBService.GetString("MenuName","",r_dtrRecord);
			item.Calorie = DBService.GetDouble("Calorie",0,r_dtrRecord);
			item.Protein = DBService.GetDouble("Protein",0,r_dtrRecord);
			item.Fat = DBService.GetDouble("Fat",0,r_dtrRecord);
			item.Sugar = DBService.GetDouble("Sugar",0,r_dtrRecord);
			item.Salt = DBService.GetDouble("Salt",0,r_dtrRecord);
			item.DisplayUnit = DBService.GetString("DisplayUnit","",r_dtrRecord);
			item.PerUnit = DBService.GetString("PerUnit","",r_dtrRecord);
			item.ImageFileName = DBService.GetString("ImageFileName","",r_dtrRecord);
			// A row without a creation date gets today's date at the moment of reading, not
			// DateTime.MinValue, so it looks like an item made today.
			item.ItemCreationDate = DBService.GetDateTime("ItemCreationDate",DateTime.Now.Date,r_dtrRecord);
			// Allergy is read from the Max(FoodIngredientChart.Allergy) AS Allergy alias of
			// GetSearchQuery.
			item.Allergy = DBService.GetInt("Allergy",0,r_dtrRecord);
			return item;
		}

		/// <summary>
		/// FillData for SearchRecord
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		private OneItemMenuMaster FillDataSearchRecord(System.Data.IDataRecord r_dtrRecord)
		{
			// Maps a row of the meal query in GetList(int); it dereferences item.ItemMenuData, so
			// a new OneItemMenuMaster must come with that object already created or this throws
			// NullReferenceException.
			OneItemMenuMaster item = new OneItemMenuMaster();
			item.OneItemMasterID = DBService.GetInt("OneItemMenuMasterID",0,r_dtrRecord);
			item.ItemMenuData.ItemMenuID = DBService.GetInt("ItemMenuID",0,r_dtrRecord);
			item.ItemMenuData.MealMenuMasterID = DBService.GetInt("MealMenuMasterID",0,r_dtrRecord);
			// DisplayFlag falls back to false, so a NULL flag shows the item as hidden.
			item.DisplayFlag = DBService.GetBool("DisplayFlag",false,r_dtrRecord);
			item.Name = DBService.GetString("MenuName","",r_dtrRecord );
			item.Recipe = DBService.GetString("Recipe","",r_dtrRecord );
			item.Allergy = DBService.GetInt("Allergy",0,r_dtrRecord );
			return item;
		}

		private OneItemMenuAllergy FillDataAllergy(System.Data.IDataRecord r_dtrRecord)
		{
			// Only three fields are set; the rest of the OneItemMenuAllergy keeps whatever its
			// constructor gives it.
			OneItemMenuAllergy item = new OneItemMenuAllergy();
			item.OneItemMenuMasterID = DBService.GetInt("OneItemMenuMasterID",0,r_dtrRecord);
			item.ItemMenuName = DBService.GetString("MenuName","",r_dtrRecord);
			// A missing creation date becomes today's date, as in the other Fill methods.
			item.ItemDate = DBService.GetDateTime("ItemCreationDate",DateTime.Now.Date,r_dtrRecord);
			return item;
		}

		/// <summary>
		/// Fill OneItem Master Table data
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		public OneItemMenuMaster FillDataRecord(System.Data.IDataRecord r_dtrRecord)
		{
			// Full mapping of one OneItemMenuMaster row, used by GetItem and by the unfiltered and
			// date-range lists; it is public, so other code holding a reader over the same columns
			// can reuse it.
			OneItemMenuMaster item = new OneItemMenuMaster();
			// Column and property names differ in places: OneItemMenuMasterID goes to
			// OneItemMasterID, MenuName to Name and ScrappageFlag to ScrapFlag; a rename on either
			// side must change these strings.
			item.OneItemMasterID = DBService.GetInt("OneItemMenuMasterID",0,r_dtrRecord);
			item.Name = DBService.GetString("MenuName","",r_dtrRecord);
			item.Furigana = DBService.GetString("Furigana","",r_dtrRecord);
			item.ScrapFlag = DBService.GetInt("ScrappageFlag",0,r_dtrRecord);
			item.Remarks = DBService.GetString("Remarks","",r_dtrRecord);
			item.ItemClassificationID1 = DBService.GetInt("ItemClassificationID1",0,r_dtrRecord);
			item.ItemClassificationID2 = DBService.GetInt("ItemClassificationID2",0,r_dtrRecord);
			item.ItemClassificationID3 = DBService.GetInt("ItemClassificationID3",0,r_dtrRecord);
			item.ItemClassificationID4 = DBService.GetInt("ItemClassificationID4",0,r_dtrRecord);
			item.Recipe = DBService.GetString("Recipe","",r_dtrRecord);
			item.ImageFileName = DBService.GetString("ImageFileName","",r_dtrRecord);
			item.DisplayFlag = DBService.GetBool("DisplayFlag",false,r_dtrRecord);
			item.Calorie = DBService.GetDouble("Calorie",0,r_dtrRecord);
			item.Protein = DBService.GetDouble("Protein",0,r_dtrRecord);
			item.Fat = DBService.GetDouble("Fat",0,r_dtrRecord);
			item.Sugar = DBService.GetDouble("Sugar",0,r_dtrRecord);
			item.Salt = DBService.GetDouble("Salt",0,r_dtrRecord);
			item.MajorDivisionID = DBService.GetInt("MajorDivisionID",0,r_dtrRecord);
			item.MinorDivisionID = DBService.GetInt("MinorDivisionID",0,r_dtrRecord);
			item.CompanyID = DBService.GetInt("CompanyID",0,r_dtrRecord);
			item.Keyword = DBService.GetString("Keyword","",r_dtrRecord);
			item.DisplayUnit = DBService.GetString("DisplayUnit","",r_dtrRecord);
			item.PerUnit = DBService.GetString("PerUnit","",r_dtrRecord);
			item.PerQuantity = DBService.GetDouble("PerQuantity",0,r_dtrRecord);
			item.CalorieTargetRate = DBService.GetDouble("CalorieTargetRate",0,r_dtrRecord);
			item.ProteinTargetRate = DBService.GetDouble("ProteinTargetRate",0,r_dtrRecord);
			item.FatTargetRate = DBService.GetDouble("FatTargetRate",0,r_dtrRecord);
			item.SugarTargetRate = DBService.GetDouble("SugarTargetRate",0,r_dtrRecord);
			item.SaltTargetRate = DBService.GetDouble("SaltTargetRate",0,r_dtrRecord);
			// A missing creation date falls back to today's date, taken at the moment of reading.
			item.ItemCreationDate = DBService.GetDateTime("ItemCreationDate",DateTime.Now.Date,r_dtrRecord);
			item.NoOfPersons = DBService.GetInt("NoOfPersons",0,r_dtrRecord);
            // FoodKind is the last field read and, in both INSERT paths, the last value before
            // GetSqlInsertAdd's text, so a new column must be added in both places.
            item.FoodKind = DBService.GetInt("FoodKind", 0, r_dtrRecord);
			return item;
		}

		/// <summary>
		/// create new OneItemMenuMaster record based on OneItemMenuMasterID
		/// </summary>
		/// <param name="oneItemMenuMaster">(oneItemMenuMaster) oneItemMenuMaster</param>
		/// <returns>int new OneItemMenuMasterID</returns>
		public int Save(OneItemMenuMaster oneItemMenuMaster)
		{
			System.Text.StringBuilder strbQuery = new System.Text.StringBuilder();
			string strSQL;
			OleDbCommand cmdQuery;
			// intReturn is reused: first for the insert's affected-row count, then for the ID read
			// back at the end.
			int intReturn = -1;
			int intMaxId = 0;
			//Defined the SQL Query 
			strSQL = "SELECT MAX(OneItemMenuMasterID) FROM OneItemMenuMaster";
			cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
			intMaxId = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
			cmdQuery.Dispose();

			// The ID written into the new row is the value ContlorManager.GetContolor returns for
			// the key "OneItemMenuMasterID".
			intMaxId = ContlorManager.GetContolor("OneItemMenuMasterID");

			//Fill Query
			strbQuery.Append("INSERT INTO OneItemMenuMaster VALUES(" + DBService.GetSqlGroupCode());
			// The INSERT has no column list, so values are positional: this order, from
			// GetSqlGroupCode's text at the start through FoodKind and GetSqlInsertAdd's text,
			// must match the table's column order one for one, here and in the two-argument Save.
			strbQuery.Append(intMaxId + ",'");
			// Each text value is passed through StringService.SQLInjection and placed between
			// single quotes that the surrounding literals open and close.
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Name) + "','");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
			strbQuery.Append(oneItemMenuMaster.ScrapFlag + ",'");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
			strbQuery.Append(oneItemMenuMaster.ItemClassificationID1 + ",");
			strbQuery.Append(oneItemMenuMaster.ItemClassificationID2 + ",");
			strbQuery.Append(oneItemMenuMaster.ItemClassificationID3 + ",");
			strbQuery.Append(oneItemMenuMaster.ItemClassificationID4 + ",'");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Recipe) + "','");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
			// A bool concatenates as True or False, which the SQL takes as a boolean literal.
			strbQuery.Append(oneItemMenuMaster.DisplayFlag + ",");
			strbQuery.Append(oneItemMenuMaster.Calorie + ",");
			strbQuery.Append(oneItemMenuMaster.Protein + ",");
			strbQuery.Append(oneItemMenuMaster.Fat + ",");
			strbQuery.Append(oneItemMenuMaster.Sugar + ",");
			strbQuery.Append(oneItemMenuMaster.Salt + ",");
			strbQuery.Append(oneItemMenuMaster.MajorDivisionID + ",");
			strbQuery.Append(oneItemMenuMaster.MinorDivisionID + ",");
			strbQuery.Append(oneItemMenuMaster.CompanyID + ",'");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Keyword) + "','");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "','");
			strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
			strbQuery.Append(oneItemMenuMaster.PerQuantity + ",");
			strbQuery.Append(oneItemMenuMaster.CalorieTargetRate + ",");
			strbQuery.Append(oneItemMenuMaster.ProteinTargetRate + ",");
			strbQuery.Append(oneItemMenuMaster.FatTargetRate + ",");
			strbQuery.Append(oneItemMenuMaster.SugarTargetRate + ",");
			strbQuery.Append(oneItemMenuMaster.SaltTargetRate + ",'");
			// The creation date is written in quotes using DateTime's default string form for the
			// current culture.
			strbQuery.Append(oneItemMenuMaster.ItemCreationDate + "',");
			strbQuery.Append(oneItemMenuMaster.NoOfPersons + ",");
			strbQuery.Append(oneItemMenuMaster.FoodKind + DBService.GetSqlInsertAdd() + ")");
			cmdQuery = new OleDbCommand(strbQuery.ToString(), DBService.conMeister, DBService.trnMeister);
			// The affected-row count is not checked; a failed insert throws out of this method
			// instead of returning -1.
			intReturn = cmdQuery.ExecuteNonQuery();
			cmdQuery.Dispose();

			//Defined the SQL Query 
			strSQL = "SELECT MAX(OneItemMenuMasterID) FROM OneItemMenuMaster";
			cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
			// The ID returned is the largest OneItemMenuMasterID in the table once the insert has
			// run, read through the same connection and transaction.
			intReturn = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
			cmdQuery.Dispose();
			return intReturn;
		}

		/// <summary>
		/// Update OneItemMenuMaster record based on OneItemMenuMasterID
		/// </summary>
		/// <param name="Id">OneItemMenuMasterID</param>
		/// <param name="oneItemMenuMaster">(oneItemMenuMaster) oneItemMenuMaster</param>
		/// <returns>int number of updated records</returns>
		public int Update(int Id,OneItemMenuMaster oneItemMenuMaster)
		{
			// Overwrites every editable column of the row whose ID equals Id and returns how many
			// rows changed, 0 when no row has that ID.
			System.Text.StringBuilder strbQuery = new System.Text.StringBuilder();
			string strSQL;
			OleDbCommand cmdQuery;
			int intReturn = -1;
			//Defined the SQL Query 
			strSQL = "SELECT MAX(OneItemMenuMasterID) FROM OneItemMenuMaster";
			cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
			int intMaxId = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
			cmdQuery.Dispose();

			//Fill Query
			strbQuery.Append("UPDATE OneItemMenuMaster SET ");
			strbQuery.Append("MenuName = '" + StringService.SQLInjection(oneItemMenuMaster.Name) + "',");
			strbQuery.Append("Furigana = '" + StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
			strbQuery.Append("ScrappageFlag = " + oneItemMenuMaster.ScrapFlag + ",");
			strbQuery.Append("Remarks = '" + StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
			strbQuery.Append("ItemClassificationID1 = " + oneItemMenuMaster.ItemClassificationID1 + ",");
			strbQuery.Append("ItemClassificationID2 = " + oneItemMenuMaster.ItemClassificationID2 + ",");
			strbQuery.Append("ItemClassificationID3 = " + oneItemMenuMaster.ItemClassificationID3 + ",");
			strbQuery.Append("ItemClassificationID4 = " + oneItemMenuMaster.ItemClassificationID4 + ",");
			strbQuery.Append("Recipe = '" + StringService.SQLInjection(oneItemMenuMaster.Recipe) + "',");
			strbQuery.Append("ImageFileName = '" + StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
			// DisplayFlag is written as the True or False literal produced by concatenating the
			// bool.
			strbQuery.Append("DisplayFlag = " + oneItemMenuMaster.DisplayFlag + ",");
			strbQuery.Append("Calorie = " + oneItemMenuMaster.Calorie + ",");
			strbQuery.Append("Protein = " + oneItemMenuMaster.Protein + ",");
			strbQuery.Append("Fat = " + oneItemMenuMaster.Fat + ",");
			strbQuery.Append("Sugar = " + oneItemMenuMaster.Sugar + ",");
			strbQuery.Append("Salt = " + oneItemMenuMaster.Salt + ",");
			strbQuery.Append("MajorDivisionID = '" + oneItemMenuMaster.MajorDivisionID + "',");
			strbQuery.Append("MinorDivisionID = '" + oneItemMenuMaster.MinorDivisionID + "',");
			strbQuery.Append("CompanyID = " + oneItemMenuMaster.CompanyID + ",");
			strbQuery.Append("Keyword = '" + StringService.SQLInjection(oneItemMenuMaster.Keyword) + "',");
			strbQuery.Append("DisplayUnit = '" + StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "',");
			strbQuery.Append("PerUnit = '" + StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
			strbQuery.Append("PerQuantity = " + oneItemMenuMaster.PerQuantity + ",");
			strbQuery.Append("CalorieTargetRate = " + oneItemMenuMaster.CalorieTargetRate + ",");
			strbQuery.Append("ProteinTargetRate = " + oneItemMenuMaster.ProteinTargetRate + ",");
			strbQuery.Append("FatTargetRate = " + oneItemMenuMaster.FatTargetRate + ",");
			strbQuery.Append("SugarTargetRate = " + oneItemMenuMaster.SugarTargetRate + ",");
			strbQuery.Append("SaltTargetRate = " + oneItemMenuMaster.SaltTargetRate + ",");
			strbQuery.Append("ItemCreationDate = '" + oneItemMenuMaster.ItemCreationDate + "',");
			strbQuery.Append("NoOfPersons = " + oneItemMenuMaster.NoOfPersons + ",");
            // GetSqlUpdateAdd's text goes right after the FoodKind value and before the WHERE
            // clause, so anything it returns lands inside the SET list.
            strbQuery.Append("FoodKind = " + oneItemMenuMaster.FoodKind + DBService.GetSqlUpdateAdd());
            // The row is chosen by the Id argument, not by oneItemMenuMaster.OneItemMasterID, so
            // the object's own ID plays no part here.
            strbQuery.Append(" WHERE OneItemMenuMasterID = " + Id);

			cmdQuery = new OleDbCommand(strbQuery.ToString(), DBService.conMeister, DBService.trnMeister);
			// An error while executing is not caught here and reaches the caller, which decides
			// what to do with the open transaction.
			intReturn = cmdQuery.ExecuteNonQuery();
			cmdQuery.Dispose();
			return intReturn;
		}

		/// <summary>
		/// Delete all data from OneItemMenuData for specified MealMenuMasterID
		/// </summary>
		/// <param name="MealMenuMasterID"></param>
		/// <returns></returns>
		public bool DataDelete(int MealMenuMasterID)
		{
			// Removes every OneItemMenuData row for the meal menu without touching
			// OneItemMenuMaster; zero matching rows still counts as success.
			System.Text.StringBuilder strbQuery = new System.Text.StringBuilder();

			//Delete the data from Meal Menu Data
			strbQuery.Append("DELETE * FROM OneItemMenuData WHERE MealMenuMasterID =");
			// MealMenuMasterID is an int, so appending it writes a plain number after the equals
			// sign.
			strbQuery.Append(MealMenuMasterID);

			try
			{
				using(OleDbCommand cmdQuery = new OleDbCommand(strbQuery.ToString(), DBService.conMeister, DBService.trnMeister))
				{
					cmdQuery.ExecuteNonQuery();
				}
				// True only means the statement ran; the number of deleted rows is not returned.
				return true;
			}
			catch (Exception)
			{
				// Any failure is reported as false and the exception is discarded; no rollback
				// happens here, so the caller must deal with the open transaction.
				return false;
			}
		}
		/// <summary>
		/// create new OneItemMenuMaster record based on OneItemMenuMasterID
		/// </summary>
		/// <param name="oneItemMenuMaster">(oneItemMenuMaster) oneItemMenuMaster</param>
		/// <param name="dayMenu"></param>
		/// <returns>int new OneItemMenuMasterID</returns>
		public int Save(OneItemMenuMaster oneItemMenuMaster,int dayMenu)
		{
			// bolNew records which branch ran and decides how the ID is returned at the end.
			bool bolNew = false;
			System.Text.StringBuilder strbQuery = new System.Text.StringBuilder();
			string strSQL;
			OleDbCommand cmdQuery;
			int intNum, intMaxId,intMasterNum;
			
			//Defined the SQL Query
			strSQL = "select count(*) from OneItemMenuMaster where OneItemMenuMasterID = " + oneItemMenuMaster.OneItemMasterID + " AND MenuName = '" + StringService.SQLInjection(oneItemMenuMaster.Name) + "'";
			// First check: whether a row exists with both the object's ID and its exact name; a
			// renamed item, or an ID with no row, gives 0 and therefore leads to an insert.
			cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
			intNum = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
			cmdQuery.Dispose();

			//Defined the SQL Query 
			strSQL = "SELECT MAX(OneItemMenuMasterID) FROM OneItemMenuMaster";
			cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
			intMaxId = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
			cmdQuery.Dispose();

			// As in the one-argument Save, the ID for a new row comes from
			// ContlorManager.GetContolor with the key "OneItemMenuMasterID".
			intMaxId = ContlorManager.GetContolor("OneItemMenuMasterID");

			//Defined the SQL Query 
			intMasterNum =0;
			// The material count is looked up only when a matching row exists; otherwise
			// intMasterNum stays 0.
			if (intNum >0)
			{

				strSQL = "select count(*) from OneItemMenuMaterialMaster where OneItemMenuMasterID = " + oneItemMenuMaster.OneItemMasterID;
				cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
				intMasterNum = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
				cmdQuery.Dispose();
			}
			// If the stored number of OneItemMenuMaterialMaster rows differs from the object's
			// material list, the item is saved as a new row rather than updating the old one; for
			// example, ID 12 with 3 stored material rows and 3 in the list updates row 12, while 4
			// in the list inserts under a new ID.
			if (intMasterNum != oneItemMenuMaster.ObjOneItemMenuMeterialMaster.Count) 
			{
				intNum =0;
			}

			// intNum is 0 either because no row matched ID and name, or because the material
			// counts differed.
			if (intNum == 0) 
			{
				// Same positional INSERT as the one-argument Save; the two value lists must be
				// kept in step with each other and with the table.
				strbQuery.Append("INSERT INTO OneItemMenuMaster VALUES(" + DBService.GetSqlGroupCode());
				strbQuery.Append(intMaxId + ",'");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Name) + "','");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
				strbQuery.Append(oneItemMenuMaster.ScrapFlag + ",'");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
				strbQuery.Append(oneItemMenuMaster.ItemClassificationID1 + ",");
				strbQuery.Append(oneItemMenuMaster.ItemClassificationID2 + ",");
				strbQuery.Append(oneItemMenuMaster.ItemClassificationID3 + ",");
				strbQuery.Append(oneItemMenuMaster.ItemClassificationID4 + ",'");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Recipe) + "','");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
				strbQuery.Append(oneItemMenuMaster.DisplayFlag + ",");
				strbQuery.Append(oneItemMenuMaster.Calorie + ",");
				strbQuery.Append(oneItemMenuMaster.Protein + ",");
				strbQuery.Append(oneItemMenuMaster.Fat + ",");
				strbQuery.Append(oneItemMenuMaster.Sugar + ",");
				strbQuery.Append(oneItemMenuMaster.Salt + ",");
				strbQuery.Append(oneItemMenuMaster.MajorDivisionID + ",");
				strbQuery.Append(oneItemMenuMaster.MinorDivisionID + ",");
				strbQuery.Append(oneItemMenuMaster.CompanyID + ",'");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.Keyword) + "','");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "','");
				strbQuery.Append(StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
				strbQuery.Append(oneItemMenuMaster.PerQuantity + ",");
				strbQuery.Append(oneItemMenuMaster.CalorieTargetRate + ",");
				strbQuery.Append(oneItemMenuMaster.ProteinTargetRate + ",");
				strbQuery.Append(oneItemMenuMaster.FatTargetRate + ",");
				strbQuery.Append(oneItemMenuMaster.SugarTargetRate + ",");
				strbQuery.Append(oneItemMenuMaster.SaltTargetRate + ",'");
				strbQuery.Append(oneItemMenuMaster.ItemCreationDate + "',");
				strbQuery.Append(oneItemMenuMaster.NoOfPersons + ",");
                strbQuery.Append(oneItemMenuMaster.FoodKind + DBService.GetSqlInsertAdd() + ")");
				// Marks the insert so the end of the method reads back the table's largest ID
				// instead of returning the object's ID.
				bolNew = true;
			}
			else 
			{
				// Update branch: the row is found by the object's own OneItemMasterID, and every
				// editable column is overwritten, the name included.
				strbQuery.Append("UPDATE OneItemMenuMaster SET MenuName = '" + StringService.SQLInjection(oneItemMenuMaster.Name) + "',");
				strbQuery.Append("Furigana = '" + StringService.SQLInjection(oneItemMenuMaster.Furigana) + "',");
				strbQuery.Append("ScrappageFlag = " + oneItemMenuMaster.ScrapFlag + ",");
				strbQuery.Append("Remarks = '" + StringService.SQLInjection(oneItemMenuMaster.Remarks) + "',");
				strbQuery.Append("ItemClassificationID1 = " + oneItemMenuMaster.ItemClassificationID1 + ",");
				strbQuery.Append("ItemClassificationID2 = " + oneItemMenuMaster.ItemClassificationID2 + ",");
				strbQuery.Append("ItemClassificationID3 = " + oneItemMenuMaster.ItemClassificationID3 + ",");
				strbQuery.Append("ItemClassificationID4 = " + oneItemMenuMaster.ItemClassificationID4 + ",");
				strbQuery.Append("Recipe = '" + StringService.SQLInjection(oneItemMenuMaster.Recipe) + "',");
				strbQuery.Append("ImageFileName = '" + StringService.SQLInjection(oneItemMenuMaster.ImageFileName) + "',");
				strbQuery.Append("DisplayFlag = " + oneItemMenuMaster.DisplayFlag + ",");
				strbQuery.Append("Calorie = " + oneItemMenuMaster.Calorie + ",");
				strbQuery.Append("Protein = " + oneItemMenuMaster.Protein + ",");
				strbQuery.Append("Fat = " + oneItemMenuMaster.Fat + ",");
				strbQuery.Append("Sugar = " + oneItemMenuMaster.Sugar + ",");
				strbQuery.Append("Salt = " + oneItemMenuMaster.Salt + ",");
				strbQuery.Append("MajorDivisionID = " + oneItemMenuMaster.MajorDivisionID + ",");
				strbQuery.Append("MinorDivisionID = " + oneItemMenuMaster.MinorDivisionID + ",");
				strbQuery.Append("CompanyID = " + oneItemMenuMaster.CompanyID + ",");
				strbQuery.Append("Keyword = '" + StringService.SQLInjection(oneItemMenuMaster.Keyword) + "',");
				strbQuery.Append("DisplayUnit = '" + StringService.SQLInjection(oneItemMenuMaster.DisplayUnit) + "',");
				strbQuery.Append("PerUnit = '" + StringService.SQLInjection(oneItemMenuMaster.PerUnit) + "',");
				strbQuery.Append("PerQuantity = " + StringService.SQLInjection(oneItemMenuMaster.PerQuantity) + ",");
				strbQuery.Append("CalorieTargetRate = " + oneItemMenuMaster.CalorieTargetRate + ",");
				strbQuery.Append("ProteinTargetRate = " + oneItemMenuMaster.ProteinTargetRate + ",");
				strbQuery.Append("FatTargetRate = " + oneItemMenuMaster.FatTargetRate + ",");
				strbQuery.Append("SugarTargetRate = " + oneItemMenuMaster.SugarTargetRate + ",");
				strbQuery.Append("SaltTargetRate = " + oneItemMenuMaster.SaltTargetRate + ",");
				strbQuery.Append("ItemCreationDate = '" + oneItemMenuMaster.ItemCreationDate + "',");
				strbQuery.Append("NoOfPersons = " + oneItemMenuMaster.NoOfPersons + ",");
                strbQuery.Append("FoodKind = " + oneItemMenuMaster.FoodKind + DBService.GetSqlUpdateAdd());
                strbQuery.Append("WHERE OneItemMenuMasterID = " + oneItemMenuMaster.OneItemMasterID);
			}
			cmdQuery = new OleDbCommand(strbQuery.ToString(), DBService.conMeister, DBService.trnMeister);
			// intNum now holds the affected-row count of the INSERT or UPDATE.
			intNum = cmdQuery.ExecuteNonQuery();
			cmdQuery.Dispose();

			// Only exactly one affected row counts as success; anything else returns -1.
			if (intNum == 1) 
			{
			
				if (bolNew) 
				{
					//Defined the SQL Query 
					strSQL = "SELECT MAX(OneItemMenuMasterID) FROM OneItemMenuMaster";
					cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister);
					// After an insert, the result is the largest OneItemMenuMasterID in the table,
					// read back the same way as in the one-argument Save.
					intNum = NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());
					cmdQuery.Dispose();
				}
				else 
				{
					// After an update the ID is unchanged, so the object's own ID is returned.
					intNum = oneItemMenuMaster.OneItemMasterID;
				}
				return intNum;
			}

			return -1;
		}

		/// <summary>
		/// Get the Query String for Search via Categorical for Search for MealMaking
		/// </summary>
		/// <param name="SearchOIM">Seacrh Class</param>
		/// <returns>Query String</returns>
		private string GetSearchQuery(OneItemMenuMaster SearchOIM)
		{
			// Builds the meal-making search for items outside the 108 to 1887 ID range, adding the
			// highest ingredient allergy per item; the inner joins keep only items with at least
			// one ingredient found in FoodIngredientChart.
			string strSQL="SELECT OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName,Calorie, OneItemMenuMaster.Protein, OneItemMenuMaster.Fat, OneItemMenuMaster.Sugar, OneItemMenuMaster.Salt, OneItemMenuMaster.DisplayUnit, OneItemMenuMaster.PerUnit, OneItemMenuMaster.ImageFileName, OneItemMenuMaster.ItemCreationDate, Max(FoodIngredientChart.Allergy) AS Allergy, OneItemMenuMaster.MinorDivisionID, OneItemMenuMaster.CompanyID, OneItemMenuMaster.ItemClassificationID1, OneItemMenuMaster.ItemClassificationID2, OneItemMenuMaster.ItemClassificationID3, OneItemMenuMaster.ItemClassificationID4, OneItemMenuMaster.Keyword, OneItemMenuMaster.MajorDivisionID ";
			strSQL +=" FROM (OneItemMenuMaster INNER JOIN OneItemMenuMaterialMaster ON OneItemMenuMaster.OneItemMenuMasterID = OneItemMenuMaterialMaster.OneItemMenuMasterID) INNER JOIN FoodIngredientChart ON OneItemMenuMaterialMaster.FoodNumber = FoodIngredientChart.FoodNumber";
			// All non-aggregate columns are grouped so each item gives one row; Displayflag and
			// Furigana are grouped too, which lets the HAVING clause and the appended name filter
			// refer to them.
			strSQL +=" GROUP BY OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.MenuName, OneItemMenuMaster.Calorie, OneItemMenuMaster.Protein, OneItemMenuMaster.Fat, OneItemMenuMaster.Sugar, OneItemMenuMaster.Salt, OneItemMenuMaster.DisplayUnit, OneItemMenuMaster.PerUnit, OneItemMenuMaster.ImageFileName, OneItemMenuMaster.ItemCreationDate, OneItemMenuMaster.Displayflag, OneItemMenuMaster.OneItemMenuMasterID, OneItemMenuMaster.Furigana, OneItemMenuMaster.MinorDivisionID, OneItemMenuMaster.CompanyID, OneItemMenuMaster.ItemClassificationID1, OneItemMenuMaster.ItemClassificationID2, OneItemMenuMaster.ItemClassificationID3, OneItemMenuMaster.ItemClassificationID4,OneItemMenuMaster.Keyword, OneItemMenuMaster.MajorDivisionID ";
			// The HAVING clause is left with one parenthesis open: the criteria appended below
			// land inside it, and both branches at the end add the closing parenthesis before
			// ORDER BY. Only items with Displayflag set pass.
			strSQL +=" HAVING (((OneItemMenuMaster.Displayflag)=True) AND ((OneItemMenuMaster.OneItemMenuMasterID)<108 Or (OneItemMenuMaster.OneItemMenuMasterID)>1887)";

			string _strWhere = "";
			// Each field of SearchOIM filters only when it differs from its unset value: null for
			// text, -1 for the ID fields, 0 or less for Calorie and DateTime.MinValue for both
			// dates; when all are unset, only the closing parenthesis and ORDER BY are added.
			if(SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue)
			{ 
				if(SearchOIM.Name != null)
				{
					// Name matches as a substring of either MenuName or Furigana, each passed
					// through StringService.SearchString; the two LIKEs are parenthesised so the
					// OR stays inside this one AND condition.
					_strWhere = _strWhere + " and (OneItemMenuMaster.MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or OneItemMenuMaster.Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
				}
				if(SearchOIM.MajorDivisionID != -1)
				{
					// Each ID criterion is concatenated as a plain number and ANDed with the rest,
					// so all set criteria must hold together.
					_strWhere = _strWhere + "  and OneItemMenuMaster.MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
				}
				if(SearchOIM.MinorDivisionID != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
				}

				if(SearchOIM.CompanyID != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.CompanyID = " + SearchOIM.CompanyID + " ";
				}
				if(SearchOIM.MajorDivKW != null)
				{
					// Each of the three keyword fields adds its own substring match on Keyword,
					// and they are ANDed, so with all three set the keyword text must contain
					// every one of them.
					_strWhere = _strWhere + " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
				}
				if(SearchOIM.MinorDivKW != null)
				{
					_strWhere = _strWhere + " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
				}
				if(SearchOIM.CompanyKW != null)
				{
					_strWhere = _strWhere + " and  OneItemMenuMaster.Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
				}
				if(SearchOIM.ItemClassificationID1 != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
				}
				if(SearchOIM.ItemClassificationID4 != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
				}
				if(SearchOIM.ItemClassificationID3 != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
				}
				if(SearchOIM.ItemClassificationID2 != -1)
				{
					_strWhere = _strWhere + " and OneItemMenuMaster.ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
				}
				// Calorie holds a band code rather than an amount: codes 1 to 8 each add one range
				// condition, and a value above 8 passes the outer check but adds nothing; for
				// example, Calorie 3 adds Calorie BETWEEN 101 AND 150, inclusive at both ends.
				if(SearchOIM.Calorie > 0)
				{
					if(SearchOIM.Calorie == 1)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie < 51";
					}
					if(SearchOIM.Calorie == 2)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 51 AND 100";
					}
					if(SearchOIM.Calorie == 3)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 101 AND 150";
					}
					if(SearchOIM.Calorie == 4)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 151 AND 200";
					}
					if(SearchOIM.Calorie == 5)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 200 AND 250";
					}
					if(SearchOIM.Calorie == 6)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 250 AND 300";
					}
					if(SearchOIM.Calorie == 7)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie BETWEEN 301 AND 350";
					}
					if(SearchOIM.Calorie == 8)
					{
						_strWhere = _strWhere + " and OneItemMenuMaster.Calorie >350";
					}
				}
				if(SearchOIM.DateFrom != DateTime.MinValue)
				{	
					// Dates are cut to yyyy/MM/dd and both bounds are inclusive; here an unset
					// DateTo is DateTime.MinValue, unlike GetList's DateTime.MaxValue.
					_strWhere += " AND OneItemMenuMaster.ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
				}
				if(SearchOIM.DateTo != DateTime.MinValue)
				{				
					_strWhere += " AND OneItemMenuMaster.ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
				}
				// The closing parenthesis here finishes the HAVING clause opened above, after all
				// criteria.
				strSQL = strSQL +   _strWhere + ") ORDER BY MenuName";
			}
			else
			{
				// With no criteria the HAVING clause still has to be closed, so the same
				// parenthesis is added before ORDER BY.
				strSQL = strSQL + ") ORDER BY MenuName";
			}


			return strSQL;
		}


		/// <summary>
		/// Get the Query String for Search via Categorical for Search for MealMaking
		/// </summary>
		/// <param name="SearchOIM">Seacrh Class</param>
		/// <returns>Query String</returns>
		private string GetSearchQuery2(OneItemMenuMaster SearchOIM)
		{
			// Simpler query for IDs 108 to 1887 inclusive: no joins or grouping, so there is no
			// Allergy column and items without ingredients are included.
			string strSQL="SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName from OneItemMenuMaster";
			strSQL +=" where Displayflag=true ";
			strSQL +=" and OneItemMenuMasterID >= 108";
			strSQL +=" and OneItemMenuMasterID <= 1887";

			string _strWhere = "";
			// Same filter rules as GetSearchQuery, but appended to a plain WHERE clause instead of
			// inside HAVING, so no closing parenthesis is needed at the end.
			if(SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue)
			{ 
				if(SearchOIM.Name != null)
				{
					// Columns are unqualified here since only one table is queried.
					_strWhere = _strWhere + " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
				}
				if(SearchOIM.MajorDivisionID != -1)
				{
					_strWhere = _strWhere + " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
				}
				if(SearchOIM.MinorDivisionID != -1)
				{
					_strWhere = _strWhere + "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
				}

				if(SearchOIM.CompanyID != -1)
				{
					_strWhere = _strWhere + " and CompanyID = " + SearchOIM.CompanyID + " ";
				}
				if(SearchOIM.MajorDivKW != null)
				{
					_strWhere = _strWhere + " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
				}
				if(SearchOIM.MinorDivKW != null)
				{
					_strWhere = _strWhere + " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
				}
				if(SearchOIM.CompanyKW != null)
				{
					_strWhere = _strWhere + " and  Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
				}
				if(SearchOIM.ItemClassificationID1 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
				}
				if(SearchOIM.ItemClassificationID4 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
				}
				if(SearchOIM.ItemClassificationID3 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
				}
				if(SearchOIM.ItemClassificationID2 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
				}
				if(SearchOIM.Calorie > 0)
				{
					if(SearchOIM.Calorie == 1)
					{
						_strWhere = _strWhere + " and Calorie < 51";
					}
					if(SearchOIM.Calorie == 2)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 51 AND 100";
					}
					if(SearchOIM.Calorie == 3)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 101 AND 150";
					}
					if(SearchOIM.Calorie == 4)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 151 AND 200";
					}
					if(SearchOIM.Calorie == 5)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 200 AND 250";
					}
					if(SearchOIM.Calorie == 6)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 250 AND 300";
					}
					if(SearchOIM.Calorie == 7)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 301 AND 350";
					}
					if(SearchOIM.Calorie == 8)
					{
						_strWhere = _strWhere + " and Calorie >350";
					}
				}
				if(SearchOIM.DateFrom != DateTime.MinValue)
				{	
					_strWhere += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
				}
				if(SearchOIM.DateTo != DateTime.MinValue)
				{				
					_strWhere += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
				}
				// ORDER BY MenuName follows directly, as the WHERE clause needs no closing.
				strSQL = strSQL +   _strWhere + " ORDER BY MenuName";
			}
			else
			{
				strSQL = strSQL +  " ORDER BY MenuName";
			}


			return strSQL;
		}

		/// <summary>
		/// Get the Query String for Search via Categorical for Meal Making for Personal-click
		/// </summary>
		/// <param name="SearchOIM">Seacrh Class</param>
		/// <returns>Query String</returns>
		private string GetSearchQueryForPersonal(OneItemMenuMaster SearchOIM)
		{
			// Personal-click query for IDs below 108 or above 1887; the OR is parenthesised so it
			// is evaluated as a unit before the appended AND criteria.
			string strSQL="SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName from OneItemMenuMaster";
			strSQL +=" where Displayflag=true ";
			strSQL +=" and (OneItemMenuMasterID < 108";
			strSQL +=" or OneItemMenuMasterID > 1887)";

			string _strWhere = "";
			// Same unset values as the other builders decide which criteria are added.
			if(SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue)
			{ 
				if(SearchOIM.Name != null)
				{
					_strWhere = _strWhere + " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
				}
				if(SearchOIM.MajorDivisionID != -1)
				{
					_strWhere = _strWhere + " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
				}
				if(SearchOIM.MinorDivisionID != -1)
				{
					_strWhere = _strWhere + "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
				}

				if(SearchOIM.CompanyID != -1)
				{
					_strWhere = _strWhere + " and CompanyID = " + SearchOIM.CompanyID + " ";
				}
				if(SearchOIM.MajorDivKW != null)
				{
					// Here each keyword field matches Keyword, MenuName or Furigana as a
					// substring, grouped in parentheses; a keyword found only in a menu's name
					// still selects it, which the non-Personal builders do not do.
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%') ";
				}
				if(SearchOIM.MinorDivKW != null)
				{
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%') ";
				}
				if(SearchOIM.CompanyKW != null)
				{
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%') ";
				}
				if(SearchOIM.ItemClassificationID1 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
				}
				if(SearchOIM.ItemClassificationID4 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
				}
				if(SearchOIM.ItemClassificationID3 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
				}
				if(SearchOIM.ItemClassificationID2 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
				}
				if(SearchOIM.Calorie > 0)
				{
					if(SearchOIM.Calorie == 1)
					{
						_strWhere = _strWhere + " and Calorie < 51";
					}
					if(SearchOIM.Calorie == 2)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 51 AND 100";
					}
					if(SearchOIM.Calorie == 3)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 101 AND 150";
					}
					if(SearchOIM.Calorie == 4)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 151 AND 200";
					}
					if(SearchOIM.Calorie == 5)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 200 AND 250";
					}
					if(SearchOIM.Calorie == 6)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 250 AND 300";
					}
					if(SearchOIM.Calorie == 7)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 301 AND 350";
					}
					if(SearchOIM.Calorie == 8)
					{
						_strWhere = _strWhere + " and Calorie >350";
					}
				}
				if(SearchOIM.DateFrom != DateTime.MinValue)
				{	
					// Date bounds are inclusive and cut to yyyy/MM/dd, as in the other builders.
					_strWhere += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
				}
				if(SearchOIM.DateTo != DateTime.MinValue)
				{				
					_strWhere += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
				}
				strSQL = strSQL +   _strWhere + " ORDER BY MenuName";
			}
			else
			{
				strSQL = strSQL +  " ORDER BY MenuName";
			}


			return strSQL;
		}

		/// <summary>
		/// Get the Query String for Search via Categorical for Meal Making for Personal-click
		/// </summary>
		/// <param name="SearchOIM">Seacrh Class</param>
		/// <returns>Query String</returns>
		private string GetSearchQueryForPersonal2(OneItemMenuMaster SearchOIM)
		{
			// Same ID range and columns as GetSearchQuery2; the difference is that keyword
			// criteria also search MenuName and Furigana.
			string strSQL="SELECT OneItemMenuMasterID,MenuName,Calorie,Protein,Fat,Sugar,Salt,DisplayUnit,PerUnit,ImageFileName from OneItemMenuMaster";
			strSQL +=" where Displayflag=true ";
			strSQL +=" and OneItemMenuMasterID >= 108";
			strSQL +=" and OneItemMenuMasterID <= 1887";

			string _strWhere = "";
			if(SearchOIM.Name != null || SearchOIM.MajorDivisionID != -1 || SearchOIM.MinorDivisionID != -1 || SearchOIM.CompanyID != -1 || SearchOIM.MajorDivKW != null || SearchOIM.MinorDivKW != null || SearchOIM.CompanyKW != null || SearchOIM.ItemClassificationID1 != -1 || SearchOIM.ItemClassificationID4 != -1 || SearchOIM.ItemClassificationID3 != -1 || SearchOIM.ItemClassificationID2 != -1 || SearchOIM.Calorie > 0 || SearchOIM.DateFrom != DateTime.MinValue || SearchOIM.DateTo != DateTime.MinValue)
			{ 
				if(SearchOIM.Name != null)
				{
					_strWhere = _strWhere + " and (MenuName LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%' or Furigana LIKE '%" + StringService.SearchString(SearchOIM.Name) + "%') ";
				}
				if(SearchOIM.MajorDivisionID != -1)
				{
					_strWhere = _strWhere + " and MajorDivisionID = " + SearchOIM.MajorDivisionID + "  ";
				}
				if(SearchOIM.MinorDivisionID != -1)
				{
					_strWhere = _strWhere + "and MinorDivisionID = " + SearchOIM.MinorDivisionID + "  ";
				}

				if(SearchOIM.CompanyID != -1)
				{
					_strWhere = _strWhere + " and CompanyID = " + SearchOIM.CompanyID + " ";
				}
				if(SearchOIM.MajorDivKW != null)
				{
					// The three LIKEs share one pair of parentheses so the ORs stay within this
					// single AND condition.
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MajorDivKW) + "%') ";
				}
				if(SearchOIM.MinorDivKW != null)
				{
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.MinorDivKW) + "%') ";
				}
				if(SearchOIM.CompanyKW != null)
				{
					_strWhere = _strWhere + " and  (Keyword LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
					_strWhere = _strWhere + " or  MenuName LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%' ";
					_strWhere = _strWhere + " or  Furigana LIKE '%" + StringService.SearchString(SearchOIM.CompanyKW) + "%') ";
				}
				if(SearchOIM.ItemClassificationID1 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID4 = " + SearchOIM.ItemClassificationID1 + " ";
				}
				if(SearchOIM.ItemClassificationID4 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID1 = " + SearchOIM.ItemClassificationID4 + " ";
				}
				if(SearchOIM.ItemClassificationID3 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID2 = " + SearchOIM.ItemClassificationID3 + " ";
				}
				if(SearchOIM.ItemClassificationID2 != -1)
				{
					_strWhere = _strWhere + " and ItemClassificationID3 = " + SearchOIM.ItemClassificationID2 + " ";
				}
				if(SearchOIM.Calorie > 0)
				{
					if(SearchOIM.Calorie == 1)
					{
						_strWhere = _strWhere + " and Calorie < 51";
					}
					if(SearchOIM.Calorie == 2)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 51 AND 100";
					}
					if(SearchOIM.Calorie == 3)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 101 AND 150";
					}
					if(SearchOIM.Calorie == 4)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 151 AND 200";
					}
					if(SearchOIM.Calorie == 5)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 200 AND 250";
					}
					if(SearchOIM.Calorie == 6)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 250 AND 300";
					}
					if(SearchOIM.Calorie == 7)
					{
						_strWhere = _strWhere + " and Calorie BETWEEN 301 AND 350";
					}
					if(SearchOIM.Calorie == 8)
					{
						_strWhere = _strWhere + " and Calorie >350";
					}
				}
				if(SearchOIM.DateFrom != DateTime.MinValue)
				{	
					_strWhere += " AND ItemCreationDate >= " + DBService.GetSqlDate(SearchOIM.DateFrom.ToString("yyyy/MM/dd"));
				}
				if(SearchOIM.DateTo != DateTime.MinValue)
				{				
					_strWhere += " AND ItemCreationDate <= " + DBService.GetSqlDate(SearchOIM.DateTo.ToString("yyyy/MM/dd"));
				}
				// Criteria are followed directly by ORDER BY MenuName, since the WHERE clause
				// needs no closing.
				strSQL = strSQL +   _strWhere + " ORDER BY MenuName";
			}
			else
			{
				strSQL = strSQL + " ORDER BY MenuName";
			}


			return strSQL;
		}


		/// <summary>
		/// Search for already Menu name is registered
		/// </summary>
		/// <param name="Name">Menu Name</param>
		/// <returns>Result</returns>
		public bool Search(string Name)
		{
			string strSQL = "";
			// Matches the exact name against all rows, displayed or not, after passing it through
			// StringService.SQLInjection.
			strSQL = "SELECT * FROM  OneItemMenuMaster WHERE MenuName = '" + StringService.SQLInjection(Name) + "'";
			try
			{
				using(OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					using (OleDbDataReader dtrDaily = cmdQuery.ExecuteReader())
					{
						// Any matching row makes the answer true; the row contents are not read.
						if(dtrDaily.HasRows)
						{
							dtrDaily.Close();
							return true;
						}
						dtrDaily.Close();
						return false;
					}
				}
			}
			catch
			{
				// A failed query also returns true, so to the caller an error looks the same as an
				// existing name.
				return true;
			}
		}

		/// <summary>
		/// Get ID by Name
		/// </summary>
		/// <param name="Name">Menu Name</param>
		/// <returns>Id</returns>
		public int GetIDByName(string Name)
		{
			// 0 means no match or an error; when several rows share the name, the first row the
			// reader returns wins.
			int itemid = 0;

			string strSQL = "";
			strSQL = "SELECT * FROM  OneItemMenuMaster WHERE MenuName = '" + StringService.SQLInjection(Name) + "'";
			try
			{
				using(OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					using (OleDbDataReader dtrDaily = cmdQuery.ExecuteReader())
					{
						if(dtrDaily.Read())
						{
							// dtrDaily[0] is the first column of SELECT *, so this relies on the
							// table's column order rather than a column name.
							itemid = Convert.ToInt32(dtrDaily[0].ToString());
							dtrDaily.Close();
						}
					}	
				}
				return itemid;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Get ID by Condition
		/// </summary>
		/// <param name="Condition">Where Condition</param>
		/// <returns>Id</returns>
		public int GetIDByCondition(string Condition)
		{
			// Condition is inserted verbatim after WHERE, so the caller supplies a complete SQL
			// condition with its own quoting.
			int itemid = 0;

			string strSQL = "";
			strSQL = "SELECT * FROM  OneItemMenuMaster WHERE " + Condition;
			try
			{
				using(OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					using (OleDbDataReader dtrDaily = cmdQuery.ExecuteReader())
					{
						if(dtrDaily.HasRows)
						{
							if(dtrDaily.Read())
							{
								// Unlike GetIDByName, the ID is read by column name, so column
								// order does not matter.
								itemid = Convert.ToInt32(dtrDaily["OneItemMenuMasterID"].ToString());
							}
							dtrDaily.Close();	
						}
					}
				}
				return itemid;
			}
			catch
			{
				// Errors, including a malformed Condition, give 0, the same as no match.
				return 0;
			}
		}

		/// <summary>
		/// Delete By ID
		/// </summary>
		/// <param name="ItemMenuId"></param>
		/// <returns></returns>
		public bool Delete(int ItemMenuId)
		{
			// _Status is the result of DBService.BeginTrans; commit and rollback happen only when
			// it is true, and the commands below read DBService.trnMeister when they are built,
			// after BeginTrans has run.
			bool _Status = DBService.BeginTrans();
			//Product Data
			string strSQL = "";
			strSQL = "delete * from OneItemMenuMaster where OneItemMenuMasterID=" + ItemMenuId.ToString();

			//Product Menu Data
			string strSQL1 = "";
			// Material rows for the item are removed along with the master row; OneItemMenuData
			// rows that point at the item are not touched here.
			strSQL1 = "delete * from OneItemMenuMaterialMaster where OneItemMenuMasterID=" + ItemMenuId.ToString();
			try
			{
				// The master row is deleted before its material rows; a failure in either step
				// reaches the catch, which rolls back both when _Status is true.
				using(OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					cmdQuery.ExecuteNonQuery();
				}
				using(OleDbCommand cmdQuery = new OleDbCommand(strSQL1, DBService.conMeister, DBService.trnMeister))
				{
					cmdQuery.ExecuteNonQuery();
				}
				if(_Status) DBService.CommitTrans();
				// Returns true even when no row had the ID, since the affected-row counts are not
				// checked.
				return true;
			}
			catch(Exception)
			{
				// Any exception gives false after the rollback; the exception itself is discarded.
				if(_Status) DBService.RollbackTrans();
				return false;
			}
		}

		/// <summary>
		/// This function gets the Id of Menu from the Menu Name.
		/// </summary>
		/// <param name="strMenuName">Menu Name</param>
		/// <returns>Id</returns>
		public int GetIdByMenuName(string strMenuName)
		{
			// Looks at displayed rows only and takes the highest ID among those with the exact
			// name, so duplicates resolve to the largest ID.
			int Id = 0;
			string strSQL = "";
			strSQL = "SELECT MAX(OneItemMenuMasterID) AS MealId  FROM  OneItemMenuMaster";
			strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
			strSQL += " AND DisplayFlag = true";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					using (OleDbDataReader dtrDaily = cmdQuery.ExecuteReader())
					{
						// An aggregate query without GROUP BY returns one row even when nothing
						// matches, so Read succeeds and the value comes from GetInt with -1 as its
						// fallback.
						if(dtrDaily.Read())
						{
							Id = DBService.GetInt("MealId",-1,dtrDaily);
						}
						dtrDaily.Close();
					}
				}
				return Id;
			}
			catch
			{
				// Errors also give -1.
				return -1;
			}
		}

		/// <summary>
		/// This function gets the Count Menu from the Menu Name.
		/// </summary>
		/// <param name="strMenuName">Menu Name</param>
		/// <returns>int Count</returns>
		public int GetCountByMenuName(string strMenuName)
		{
			// Counts displayed rows with the exact name; -1 signals a failed query, so callers can
			// tell an error from a zero count.
			string strSQL = "";
			strSQL = "SELECT Count(*) FROM  OneItemMenuMaster";
			strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
			strSQL += " AND DisplayFlag = true";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					return NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());						
				}
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Get Code By MenuName
		/// </summary>
		/// <param name="strMenuName"></param>
		/// <returns></returns>
		public int GetCodeByMenuName(string strMenuName)
		{
			// Returns the ID of the first displayed row the reader yields for the name; there is
			// no ORDER BY, so which duplicate wins is up to the database, and -1 means no match or
			// an error.
			int Id = -1;
			string strSQL = "";
			strSQL = "SELECT OneItemMenuMasterID  FROM  OneItemMenuMaster";
			strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'";
			strSQL += " AND DisplayFlag = true";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					using (OleDbDataReader dtrDaily = cmdQuery.ExecuteReader())
					{
						if(dtrDaily.Read())
						{
							Id = DBService.GetInt("OneItemMenuMasterID",-1,dtrDaily);
						}
						dtrDaily.Close();
					}
				}
				return Id;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Get the Count from the Menu Name.
		/// </summary>
		/// <param name="Id">OneItemMenuMasterID to exclude</param>
		/// <param name="strMenuName">Menu Name</param>
		/// <returns>int Count</returns>
		public int GetCountByMenuName(int Id,string strMenuName)
		{
			// Same count, but the row with the given Id is left out; for example, if displayed
			// rows 4 and 9 share a name, passing Id 4 gives 1.
			string strSQL = "";
			strSQL = "SELECT Count(*) FROM  OneItemMenuMaster";
			strSQL = strSQL + " WHERE MenuName = '" + StringService.SQLInjection(strMenuName) + "'" + " AND OneItemMenuMasterID <> " + Id;
			strSQL += " AND DisplayFlag = true";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					return NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());						
				}
			}
			catch
			{
				return -1;
			}
		}


		/// <summary>
		/// This function Gets the Recipe from the intOneItemMenuMasterID.
		/// </summary>
		/// <param name="intOneItemMenuMasterID">OneItemMenuMasterID</param>
		/// <returns>string recipe</returns>
		public string GetRecipe(int intOneItemMenuMasterID)
		{
			string strSQL = "";
			strSQL = "SELECT Recipe FROM  OneItemMenuMaster WHERE OneItemMenuMasterID = " + intOneItemMenuMasterID.ToString("");
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					// ExecuteScalar returns null when no row matches, and calling ToString on it
					// throws; the catch turns that, like any other error, into an empty string,
					// while a NULL recipe becomes an empty string through DBNull's ToString.
					return cmdQuery.ExecuteScalar().ToString();						
				}
			}
			catch
			{
				return "";
			}
		}


		/// <summary>
		/// This function gets the Count from the Image File Name.
		/// </summary>
		/// <param name="strImageFileName">Image File Name with Path</param>
		/// <returns>int Count</returns>
		public int GetCountByImage(string strImageFileName)
		{
			// The path is reduced by PathService.ImageFileName before comparing, and the value
			// goes in as an OleDb parameter; OleDb binds ? markers by position, so the name
			// @ImageFileName is only a label.
			string strSQL = "";
			string _strImageFileName = PathService.ImageFileName(strImageFileName);
			strSQL = "SELECT Count(*) FROM  OneItemMenuMaster WHERE ImageFileName = ?";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					// A null result from PathService.ImageFileName is compared as an empty string.
					cmdQuery.Parameters.AddWithValue("@ImageFileName", _strImageFileName ?? "");
					return NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());						
				}
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Search OneItemMenuData By Name
		/// </summary>
		/// <param name="OneItemMenuName">OneItemMenuName</param>
		/// <param name="wMenuDate">Menu Date</param>
		/// <returns>OneItemMenuMasterId</returns>
		public int SearchOneItemMenuDataByName(string OneItemMenuName, string wMenuDate)
		{
			// Finds the ID of a row with the exact name and a creation date equal to wMenuDate,
			// which is bound as a string parameter and left to the provider to convert.
			string strSQL = "";
			strSQL = "SELECT OneItemMenuMasterID FROM  OneItemMenuMaster WHERE MenuName = '" + StringService.SQLInjection(OneItemMenuName) + "' AND ItemCreationDate = ?";
			try
			{
				using (OleDbCommand cmdQuery = new OleDbCommand(strSQL, DBService.conMeister, DBService.trnMeister))
				{
					cmdQuery.Parameters.AddWithValue("@ItemCreationDate", wMenuDate);
					// When nothing matches, ExecuteScalar returns null and ToString throws, so the
					// catch returns -1, as it does for any other error.
					return NMService.ConvertToInt(cmdQuery.ExecuteScalar().ToString());						
				}
			}
			catch
			{
				return -1;
			}
		}

		#region IDisposable Members
		/// <summary>
		/// The only resource this class owns; Dispose(true) releases it.
		/// </summary>
		private System.ComponentModel.Component component = new System.ComponentModel.Component();

		/// <summary>
		/// Create a new instance for OneItemMenuMaster
		/// </summary>
		public OneItemMenuMasterDL()
		{
		}

		/// <summary>
		/// Dispose for OneItem Menu 
		/// </summary>
		public void Dispose()
		{
			// Releases the component, then tells the GC to skip the finalizer because nothing is
			// left for it to do.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispost for OneItemMenu
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing) 
		{
			//Only do once
			if (!this.disposed) 
			{
				// The component is disposed only on the explicit Dispose path; from the finalizer
				// it may already have been collected.
				if (disposing) 
				{
					component.Dispose();
				}
			}
			// Set outside the check, so later calls change nothing.
			disposed = true;
		}

		~OneItemMenuMasterDL() 
		{
			// Runs only if Dispose was never called; passing false leaves the component alone.
			Dispose(false);
		}
	
		#endregion
	}
}
