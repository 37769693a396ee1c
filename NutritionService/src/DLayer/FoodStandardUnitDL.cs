/*
 * Reads the links between foods and standard units from PostgreSQL and returns them as
 * FoodStandardUnit objects, as DataTables or as yes/no answers. Each query method creates its own
 * PosGreService and builds its SQL. It runs the command through a reader, maps the rows, then
 * closes the reader and disposes the command. Rows are mapped by one of two FillDataRecord
 * overloads. The one-argument form reads only FoodStandardUnit's own columns. The flag form also
 * fills the food number, food name, display unit and per-unit text from the joined tables. Dispose
 * releases the one Component the instance owns.
 */
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
namespace NutritionService.DLayer
{
    /// <summary>
    /// No query state is kept between calls, because every method opens its own service and
    /// command; the instance owns only the Component released by Dispose.
    /// </summary>
    internal class FoodStandardUnitDL : IDisposable
    {
        /// <summary>
        /// Set once cleanup has run, so a second Dispose call or a later finalizer does nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Released only on the Dispose(true) path, never from the finalizer.
        /// </summary>
        private Component component = new Component();

        public FoodStandardUnitDL()
        {
        }

        // 食品標準単位リスト
        public List<FoodStandardUnit> GetList()
        {
            PosGreService psService = new PosGreService();
            // Stays null when the table has no rows, so callers get null rather than an empty
            // list.
            List<FoodStandardUnit> foodStandardUnitList = null;
            // SELECT * feeds the one-argument FillDataRecord, which reads FoodID, StandardUnitID
            // and StandardQuantity by name and ignores any other columns.
            string strSQL = "SELECT * FROM FoodStandardUnit";

            var iCmd = psService.GetCommand(strSQL);

            using (var dtrRecord = iCmd.ExecuteReader())
            {
                if (dtrRecord.HasRows == true)
                {
                    foodStandardUnitList = new List<FoodStandardUnit>();
                    while (dtrRecord.Read())
                    {
                        foodStandardUnitList.Add(this.FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }
            iCmd.Dispose();

            return foodStandardUnitList;
        }



		/// <summary>
		/// Lists the active units of one food, ordered by SortID. Units whose DeleteFlg is true are
		/// left out. Always returns a table with the four columns, empty but not null when nothing
		/// matches.
		/// </summary>
		public DataTable GetList(int FoodId)
        {

            PosGreService psService = new PosGreService();
			string strReadSQL;
			strReadSQL = "SELECT";
			strReadSQL += " StandardUnit.DisplayUnit,";
			strReadSQL += " StandardUnit.PerUnit,";
			strReadSQL += " StandardUnit.StandardUnitID,";
			strReadSQL += " FoodStandardUnit.StandardQuantity";
			strReadSQL += " FROM FoodStandardUnit";
			strReadSQL += "   INNER JOIN StandardUnit";
			strReadSQL += "   ON FoodStandardUnit.StandardUnitID = StandardUnit.StandardUnitID";
			// The id is written into the SQL as its decimal text; for FoodId 12 the clause reads
			// "WHERE FoodStandardUnit.FoodID = 12".
			strReadSQL += " WHERE FoodStandardUnit.FoodID = " + FoodId;
			strReadSQL += " AND StandardUnit.DeleteFlg=false";
			strReadSQL += " ORDER BY StandardUnit.SortID";


			// DataTable の列定義
			DataTable dt = new DataTable();
			// No DataType is set, so each column holds strings; callers must parse PerUnit,
			// StandardUnitID and StandardQuantity back into numbers.
			DataColumn dc1 = new DataColumn();
			dc1.ColumnName = "DisplayUnit";
			dt.Columns.Add(dc1);

			DataColumn dc2 = new DataColumn();
			dc2.ColumnName = "PerUnit";
			dt.Columns.Add(dc2);

			DataColumn dc3 = new DataColumn();
			dc3.ColumnName = "StandardUnitID";
			dt.Columns.Add(dc3);

			DataColumn dc4 = new DataColumn();
			dc4.ColumnName = "StandardQuantity";
			dt.Columns.Add(dc4);

			var iCmd2 = psService.GetCommand(strReadSQL);

			using (var dtrRecord = iCmd2.ExecuteReader())
            {
                if (dtrRecord.HasRows == true)
                {
                    while (dtrRecord.Read())
                    {
						//「StandardUnit.DisplayUnit」列に入っている値を、「DisplayUnit」列に入れる。
						//「StandardUnit.PerUnit」列に入っている値を、「PerUnit」列に入れる。
						//「StandardUnit.StandardUnitID」列に入っている値を、「StandardUnitID」列に入れる。
						//「FoodStandardUnit.StandardQuantity」列に入っている値を、「StandardQuantity」列に入れる。


						DataRow dr = dt.NewRow();

						// A database NULL arrives as DBNull, whose ToString gives an empty string,
						// so NULL and empty text look the same in the table.
						dr["DisplayUnit"] = dtrRecord["DisplayUnit"].ToString();
						dr["PerUnit"] = dtrRecord["PerUnit"].ToString();
						dr["StandardUnitID"] = dtrRecord["StandardUnitID"].ToString();
						dr["StandardQuantity"] = dtrRecord["StandardQuantity"].ToString();

						dt.Rows.Add(dr);
					}
				}
                dtrRecord.Close();
            }
            iCmd2.Dispose();

            return dt;
        }


		/// <summary>
		/// Same result shape as the FoodId overload, but the food is found by its FoodNumber
		/// through FoodIngredientChart, and the number is passed as a command parameter.
		/// </summary>
		public DataTable GetList(string FoodNumber)
        {

            PosGreService psService = new PosGreService();
			string strReadSQL;
			strReadSQL = "SELECT";
			strReadSQL += " StandardUnit.DisplayUnit,";
			strReadSQL += " StandardUnit.PerUnit,";
			strReadSQL += " StandardUnit.StandardUnitID,";
			strReadSQL += " FoodStandardUnit.StandardQuantity";
			// The parenthesized join and the nested WHERE parentheses only group the terms. Rows
			// must match in all three tables, so a food number with no chart entry gives an empty
			// table.
			strReadSQL += " FROM (FoodStandardUnit";
			strReadSQL += " INNER JOIN StandardUnit";
			strReadSQL += " ON FoodStandardUnit.StandardUnitID = StandardUnit.StandardUnitID)";
			strReadSQL += " INNER JOIN FoodIngredientChart";
			strReadSQL += " ON FoodStandardUnit.FoodID = FoodIngredientChart.FoodID";
			strReadSQL += " WHERE (((FoodIngredientChart.FoodNumber)=@FoodNumber)";
			strReadSQL += " AND ((StandardUnit.DeleteFlg)=False))";
			strReadSQL += " ORDER BY StandardUnit.SortID";

			// DataTable の列定義
			DataTable dt = new DataTable();
			DataColumn dc1 = new DataColumn();
			dc1.ColumnName = "DisplayUnit";
			dt.Columns.Add(dc1);

			DataColumn dc2 = new DataColumn();
			dc2.ColumnName = "PerUnit";
			dt.Columns.Add(dc2);

			DataColumn dc3 = new DataColumn();
			dc3.ColumnName = "StandardUnitID";
			dt.Columns.Add(dc3);

			DataColumn dc4 = new DataColumn();
			dc4.ColumnName = "StandardQuantity";
			dt.Columns.Add(dc4);

			var iCmd2 = psService.GetCommand(strReadSQL);
			// A null food number is sent as an empty string, so the query still runs and matches
			// only chart rows whose FoodNumber is empty.
			iCmd2.Parameters.AddWithValue("@FoodNumber", FoodNumber ?? "");

			using (var dtrRecord = iCmd2.ExecuteReader())
			{
				if (dtrRecord.HasRows == true)
				{
					while (dtrRecord.Read())
					{
						//「StandardUnit.DisplayUnit」列に入っている値を、「DisplayUnit」列に入れる。
						//「StandardUnit.PerUnit」列に入っている値を、「PerUnit」列に入れる。
						//「StandardUnit.StandardUnitID」列に入っている値を、「StandardUnitID」列に入れる。
						//「FoodStandardUnit.StandardQuantity」列に入っている値を、「StandardQuantity」列に入れる。


						DataRow dr = dt.NewRow();

						dr["DisplayUnit"] = dtrRecord["DisplayUnit"].ToString();
						dr["PerUnit"] = dtrRecord["PerUnit"].ToString();
						dr["StandardUnitID"] = dtrRecord["StandardUnitID"].ToString();
						dr["StandardQuantity"] = dtrRecord["StandardQuantity"].ToString();

						dt.Rows.Add(dr);
					}
				}
				dtrRecord.Close();
			}
			iCmd2.Dispose();

			return dt;
		}




		/// <summary>
		/// 標準単位データの読込
		/// </summary>
		/// <param name="r_dtrRecord"></param>
		/// <returns></returns>
		private FoodStandardUnit FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
		{
			// Sets only three fields. FoodStandardUnitID and the text fields keep the object's
			// defaults, so this form fits queries that read FoodStandardUnit alone.
			FoodStandardUnit fieldFoodStndUnit = new FoodStandardUnit();

			fieldFoodStndUnit.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
			fieldFoodStndUnit.StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord);
			fieldFoodStndUnit.StandardQuantity = DBService.GetDouble("StandardQuantity", 0d, r_dtrRecord);

			return fieldFoodStndUnit;
		}


		/// <summary>
		/// Reports whether any FoodStandardUnit row uses the given unit. Only HasRows is checked
		/// and no row is read. It returns true even when the unit itself is flagged as deleted,
		/// because StandardUnit is not joined.
		/// </summary>
		public bool GetByStandardUnitID(int StandardUnitID)
		{
			PosGreService psService = new PosGreService();

			bool flg = false;

			string strReadSQL = "SELECT * FROM FoodStandardUnit";
			strReadSQL += " WHERE StandardUnitID= " + StandardUnitID;

			var iCmd = psService.GetCommand(strReadSQL);

			var dtrRecord = iCmd.ExecuteReader();

			if (dtrRecord.HasRows == true)
			{
				flg = true;
			}
			else
			{
				flg = false;
			}

			dtrRecord.Dispose();
			iCmd.Dispose();
			
			return flg;
		}


		/// <summary>
		/// 標準単位の取得
		/// </summary>
		/// <param name="StandardUnitID"></param>
		/// <returns></returns>
		public FoodStandardUnit GetItem(int StandardUnitID)
        {
            PosGreService psService = new PosGreService();

            // Stays null when no row matches, including when the matching unit has DeleteFlg set.
            FoodStandardUnit foodStandardUnit = null;

			string strReadSQL;
			strReadSQL = "";
			strReadSQL += "SELECT";
			strReadSQL += " FoodStandardUnit.FoodStandardUnitID AS FoodStandardUnitID,";
			strReadSQL += " FoodStandardUnit.FoodID AS FoodID,";
			strReadSQL += " FoodStandardUnit.StandardQuantity AS StandardQuantity,";
			strReadSQL += " FoodStandardUnit.StandardUnitID AS StandardUnitID,";
			strReadSQL += " FoodIngredientChart.FoodNumber AS FoodNumber,";
			strReadSQL += " FoodIngredientChart.FoodName AS FoodName,";
			strReadSQL += " StandardUnit.DisplayUnit AS DisplayUnit,";
			strReadSQL += " StandardUnit.PerUnit AS PerUnit";
			strReadSQL += " FROM";
			strReadSQL += "  (";
			strReadSQL += "  StandardUnit";
			strReadSQL += "    INNER JOIN FoodStandardUnit";
			strReadSQL += "    ON StandardUnit.StandardUnitID = FoodStandardUnit.StandardUnitID";
			strReadSQL += "  )";
			strReadSQL += "    INNER JOIN FoodIngredientChart";
			strReadSQL += "    ON FoodStandardUnit.FoodID = FoodIngredientChart.FoodID";
			// The value is compared with FoodStandardUnit.FoodStandardUnitID, the link row's own
			// key, not with StandardUnit.StandardUnitID.
			strReadSQL += " WHERE FoodStandardUnit.FoodStandardUnitID=" + StandardUnitID;
			strReadSQL += " AND StandardUnit.DeleteFlg=False";

			var iCmd = psService.GetCommand(strReadSQL);

            using (var dtrRecord = iCmd.ExecuteReader())
            {
                if (dtrRecord.HasRows == true)
                {
                    foodStandardUnit = new FoodStandardUnit();
                    while (dtrRecord.Read())
                    {
                        // Flag 0 also fills the joined food and unit text. The break keeps only
                        // the first row the reader returns.
                        foodStandardUnit = this.FillDataRecord(dtrRecord, 0);
                        break;
                    }
                }
                dtrRecord.Close();
            }
            iCmd.Dispose();

            return foodStandardUnit;
        }


        /// <summary>
        /// 標準単位の取得
        /// </summary>
        /// <param name="rFoodNumber"></param>
        /// <param name="rQuantityConsumed"></param>
        /// <returns></returns>
		public FoodStandardUnit GetItem(string rFoodNumber , double rQuantityConsumed)
		{
			// Finds a food's unit link whose StandardQuantity exactly equals the consumed amount.
			// For example, 50 matches a stored 50 but not 50.5, and the result is null when no
			// such link exists.
			PosGreService psService = new PosGreService();

			FoodStandardUnit foodStandardUnit = null;

			string strReadSQL;
			strReadSQL = "";
			strReadSQL += "SELECT";
			strReadSQL += " FoodStandardUnit.FoodStandardUnitID AS FoodStandardUnitID,";
			strReadSQL += " FoodStandardUnit.FoodID AS FoodID,";
			strReadSQL += " FoodStandardUnit.StandardQuantity AS StandardQuantity,";
			strReadSQL += " FoodStandardUnit.StandardUnitID AS StandardUnitID,";
			strReadSQL += " FoodIngredientChart.FoodNumber AS FoodNumber,";
			strReadSQL += " FoodIngredientChart.FoodName AS FoodName,";
			strReadSQL += " StandardUnit.DisplayUnit AS DisplayUnit,";
			strReadSQL += " StandardUnit.PerUnit AS PerUnit";
			strReadSQL += " FROM";
			strReadSQL += "  (";
			strReadSQL += "  StandardUnit";
			strReadSQL += "    INNER JOIN FoodStandardUnit";
			strReadSQL += "    ON StandardUnit.StandardUnitID = FoodStandardUnit.StandardUnitID";
			strReadSQL += "  )";
			strReadSQL += "    INNER JOIN FoodIngredientChart";
			strReadSQL += "    ON FoodStandardUnit.FoodID = FoodIngredientChart.FoodID";
			// The food number goes in as a parameter, while the quantity is appended as text from
			// the double's ToString.
			strReadSQL += " WHERE FoodIngredientChart.FoodNumber=@FoodNumber";

			// DB は double のため、double で比較する
			strReadSQL += " AND FoodStandardUnit.StandardQuantity=" + rQuantityConsumed;


			strReadSQL += " AND StandardUnit.DeleteFlg=False";

			var iCmd = psService.GetCommand(strReadSQL);
			iCmd.Parameters.AddWithValue("@FoodNumber", rFoodNumber ?? "");

			using (var dtrRecord = iCmd.ExecuteReader())
			{
				if (dtrRecord.HasRows == true)
				{
					foodStandardUnit = new FoodStandardUnit();
					while (dtrRecord.Read())
					{
						foodStandardUnit = this.FillDataRecord(dtrRecord, 0);
						break;
					}
				}
				dtrRecord.Close();
			}
			iCmd.Dispose();

			return foodStandardUnit;
		}


		#region ListDetailControl用処理

		/// <summary>
		/// リスト取得
		/// </summary>
		/// <returns>食品標準単位リスト</returns>
		public List<FoodStandardUnit> GetListDetail(int intFoodGroupID)
        {
            // Starts as an empty list, so unlike the parameterless GetList this returns an empty
            // list, not null, when nothing matches.
            PosGreService psService = new PosGreService();
            List<FoodStandardUnit> foodStandardUnitList = new List<FoodStandardUnit>();
            string strReadSQL = "";
			strReadSQL = "SELECT";
			strReadSQL += " FoodStandardUnit.FoodStandardUnitID AS FoodStandardUnitID,";
			strReadSQL += " FoodStandardUnit.FoodID AS FoodID,";
			strReadSQL += " FoodStandardUnit.StandardQuantity AS StandardQuantity,";
			strReadSQL += " FoodStandardUnit.StandardUnitID AS StandardUnitID,";
			strReadSQL += " FoodIngredientChart.FoodNumber AS FoodNumber,";
			strReadSQL += " FoodIngredientChart.FoodName AS FoodName,";
			strReadSQL += " StandardUnit.DisplayUnit AS DisplayUnit,";
			strReadSQL += " StandardUnit.PerUnit AS PerUnit";
			strReadSQL += " FROM";
			strReadSQL += "  (";
			strReadSQL += "  StandardUnit";
			strReadSQL += "    INNER JOIN FoodStandardUnit";
			strReadSQL += "    ON StandardUnit.StandardUnitID = FoodStandardUnit.StandardUnitID";
			strReadSQL += "  )";
			strReadSQL += "    INNER JOIN FoodIngredientChart";
			strReadSQL += "    ON FoodStandardUnit.FoodID = FoodIngredientChart.FoodID";
			strReadSQL += " WHERE StandardUnit.DeleteFlg=False";

            // Zero or a negative id means every food group. For 3, the clause " AND
            // FoodIngredientChart.FoodGroupID=3" limits the rows to that group.
            if (intFoodGroupID > 0)
            {
                strReadSQL += " AND FoodIngredientChart.FoodGroupID="+ intFoodGroupID;
            }

			// Sorting by food number first keeps each food's units together, in SortID order
			// within the food.
			strReadSQL += " ORDER BY FoodIngredientChart.FoodNumber, StandardUnit.SortID";

			var iCmd = psService.GetCommand(strReadSQL);

            using (var dtrRecord = iCmd.ExecuteReader())
            {
                if (dtrRecord.HasRows == true)
                {
                    foodStandardUnitList = new List<FoodStandardUnit>();
                    while (dtrRecord.Read())
                    {
                        
                        // Flag 0 fills the food and unit text that the detail list needs.
                        foodStandardUnitList.Add(this.FillDataRecord(dtrRecord, 0));
                    }
                }
                dtrRecord.Close();
            }
            iCmd.Dispose();

            return foodStandardUnitList;
        }

        /// <summary>
        /// 単位検索
        /// </summary>
        /// <param name="rFoodID"></param>
        /// <param name="rStandardUnitID"></param>
        /// <returns></returns>
        public bool SearchItem(int rFoodID, int rStandardUnitID)
        {
            // Returns true when the given food already has the given unit linked. Deleted units
            // count too, since StandardUnit is not joined.
            PosGreService psService = new PosGreService();

            bool flg = false;

            string strReadSQL = "SELECT * ";
            strReadSQL += " FROM FoodStandardUnit";
            strReadSQL += " WHERE FoodID= " + rFoodID;
            strReadSQL += " AND StandardUnitID= " + rStandardUnitID;

            var iCmd = psService.GetCommand(strReadSQL);

            var dtrRecord = iCmd.ExecuteReader();

            if (dtrRecord.HasRows == true)
            {
                flg = true;
			}
            else
            {
                flg = false;
            }

			dtrRecord.Dispose();
			iCmd.Dispose();
            
            return flg;
        }

        #endregion
        /// <summary>
        /// DataReaderデータの取得
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <param name="flg"></param>
        /// <returns></returns>
        private FoodStandardUnit FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord , int flg)
        {
            // The four key fields are always read. The query must supply FoodStandardUnitID, which
            // the one-argument overload leaves unset.
            FoodStandardUnit fieldFoodStandardUnit = new FoodStandardUnit();

            fieldFoodStandardUnit.FoodStandardUnitID = DBService.GetInt("FoodStandardUnitID", 0, r_dtrRecord);
            fieldFoodStandardUnit.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            fieldFoodStandardUnit.StandardUnitID = DBService.GetInt("StandardUnitID", 0, r_dtrRecord);
            fieldFoodStandardUnit.StandardQuantity = DBService.GetDouble("StandardQuantity", 0, r_dtrRecord);

            // Any flag other than 0 skips the text columns, leaving their defaults. Each caller
            // here passes 0 with a query that aliases all four text columns.
            if (flg == 0)
            {
                fieldFoodStandardUnit.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
                fieldFoodStandardUnit.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
                fieldFoodStandardUnit.DisplayUnit = DBService.GetString("DisplayUnit", "", r_dtrRecord);
                fieldFoodStandardUnit.PerUnit = DBService.GetString("PerUnit", "", r_dtrRecord);
            }

            return fieldFoodStandardUnit;
        }

        /// <summary>
        /// The public entry point sets disposing to true so the Component is released. Suppressing
        /// finalization stops the finalizer from running the same path again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called with true from Dispose and with false from the finalizer. The false path only
        /// marks the instance, because the Component may already have been finalized.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called. It skips the managed Component and just sets the
        /// flag.
        /// </summary>
        ~FoodStandardUnitDL()
        {
            Dispose(false);
        }
    }
}
