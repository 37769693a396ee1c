/*
 * Reads which unit group (FoodUnitMaster) each food belongs to, saves those assignments to
 * FoodUnitData, moves assignments from old group IDs to new ones, and totals ingredient calories
 * per group. Both GetList overloads join FoodUnitMaster, FoodUnitData, FoodIngredientChart and
 * FoodIngredientChartTomato, and both map each result row through FillDataRecord. The list-based
 * GetList looks foods up by FoodNumber and scales their calories by each ingredient's quantity,
 * and GetValue sums those results into one slot per group. The list Save wraps the single-item
 * Save in a DBService transaction, and each single-item Save chooses UPDATE or INSERT by counting
 * existing rows for the food. Each query method creates its own PosGreService and disposes its
 * commands before returning.
 */
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace NutritionService.DLayer
{
    /// <summary>
    /// Reads and writes the unit group (FoodUnitMaster) assigned to each food, and totals
    /// ingredient calories per group.
    /// </summary>
    internal class FoodUnitDataDL : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) so that a second Dispose call does nothing.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// The only resource this class releases on Dispose; services and commands are created and
        /// disposed within each method.
        /// </summary>
        private Component component = new Component();

        public FoodUnitDataDL()
        {
        }

		#region 共通処理

		/// <summary>
		/// リスト取得
		/// </summary>
		/// <returns></returns>
		public List<FoodUnitData> GetList(FoodUnitData rFoodUnitData)
		{
			// Returns every joined food row, filtered by rFoodUnitData: a positive
			// FoodUnitMasterID selects that group, zero selects every group, and a negative value
			// selects foods that have no usable group.
			PosGreService ps = new PosGreService();
			List<FoodUnitData> foodUnitDataList = new List<FoodUnitData>();
			string strReadSQL = "SELECT";
			strReadSQL += " FoodUnitData.FoodUnitMasterID AS FoodUnitMasterID,";
			strReadSQL += " FoodIngredientChart.FoodID AS FoodID,";
			strReadSQL += " FoodIngredientChart.FoodNumber AS FoodNumber,";
			strReadSQL += " FoodUnitMaster.FoodUnitName AS FoodUnitName,";
			strReadSQL += " FoodIngredientChart.FoodName AS FoodName,";
			strReadSQL += " FoodIngredientChart.IngredientName AS IngredientName,";
			strReadSQL += " FoodIngredientChart.FoodGroupID AS FoodGroupID,";
			strReadSQL += " FoodIngredientChartTomato.Calorie AS Calorie";
			strReadSQL += " FROM";
			strReadSQL += "  (";
			strReadSQL += "    (";
			strReadSQL += "      FoodUnitMaster";
			strReadSQL += "        RIGHT JOIN FoodUnitData";
			strReadSQL += "        ON FoodUnitMaster.FoodUnitMasterID = FoodUnitData.FoodUnitMasterID";
			strReadSQL += "    )";
			// The RIGHT JOINs keep every food in FoodIngredientChart even when it has no
			// FoodUnitData row. The INNER JOIN drops foods that have no FoodIngredientChartTomato
			// row.
			strReadSQL += "      RIGHT JOIN FoodIngredientChart";
			strReadSQL += "      ON FoodUnitData.FoodID = FoodIngredientChart.FoodID";
			strReadSQL += "  )";
			strReadSQL += "    INNER JOIN FoodIngredientChartTomato";
			strReadSQL += "    ON FoodIngredientChart.FoodID = FoodIngredientChartTomato.FoodID";

			if (rFoodUnitData.FoodUnitMasterID > 0)
			{
				strReadSQL += " WHERE FoodUnitMaster.FoodUnitMasterID=" + rFoodUnitData.FoodUnitMasterID;
			}
			else if (rFoodUnitData.FoodUnitMasterID == 0)
			{
				// An always-true condition, so the FoodGroupID filter below can always start with
				// AND.
				strReadSQL += " WHERE 1=1";
			}
			else
			{
				// Through the RIGHT JOINs, a food with no FoodUnitData row, or with a row that
				// names a missing master, has a NULL FoodUnitMaster.FoodUnitMasterID, so both
				// cases land here.
				strReadSQL += " WHERE (FoodUnitMaster.FoodUnitMasterID IS NULL";
				strReadSQL += " OR FoodUnitMaster.FoodUnitMasterID <= 0 )";
			}

			// A FoodGroupID of zero or less leaves the food group unfiltered.
			if (rFoodUnitData.FoodGroupID > 0)
			{
				strReadSQL += " AND FoodIngredientChart.FoodGroupID=" + rFoodUnitData.FoodGroupID;
			}

			// IndxNo is not in the select list, so it is resolved from one of the joined tables.
			strReadSQL += " ORDER BY IndxNo, FoodNumber";

			using (var iCmd = ps.GetCommand(strReadSQL))
			{
				using (var dtrRecord = iCmd.ExecuteReader())
				{
					if (dtrRecord.HasRows == true)
					{
						while (dtrRecord.Read())
						{
							foodUnitDataList.Add(this.FillDataRecord(dtrRecord));
						}
					}
					dtrRecord.Close();
				}
			}

			return foodUnitDataList;
		}

        /// <summary>
        /// リスト取得
        /// </summary>
        /// <returns>ユニットマスタリスト</returns>
		public List<FoodUnitData> GetList(
			List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
			// Returns one row for each ingredient whose FoodNumber matches a food, in the order of
			// the ingredients, with Weight and Calorie taken from that ingredient rather than from
			// the food.
			PosGreService ps = new PosGreService();
			List<FoodUnitData> foodUnitDataList = new List<FoodUnitData>();
			List<FoodUnitData> retFoodUnitDataList = new List<FoodUnitData>();

			// Returning here also keeps the IN list below from being empty.
			if (rOneItemMenuMeterialMaster.Count == 0)
			{
				return retFoodUnitDataList;
			}

			string strReadSQL = "SELECT";
			strReadSQL += " FoodUnitData.FoodUnitMasterID AS FoodUnitMasterID,";
			strReadSQL += " FoodIngredientChart.FoodID AS FoodID,";
			strReadSQL += " FoodIngredientChart.FoodNumber AS FoodNumber,";
			strReadSQL += " FoodUnitMaster.FoodUnitName AS FoodUnitName,";
			strReadSQL += " FoodIngredientChart.FoodName AS FoodName,";
			strReadSQL += " FoodIngredientChart.IngredientName AS IngredientName,";
			strReadSQL += " FoodIngredientChart.FoodGroupID AS FoodGroupID,";
			strReadSQL += " FoodIngredientChartTomato.Calorie AS Calorie";
			strReadSQL += " FROM";
			strReadSQL += "  (";
			strReadSQL += "    (";
			strReadSQL += "      FoodUnitMaster";
			strReadSQL += "        RIGHT JOIN FoodUnitData";
			strReadSQL += "        ON FoodUnitMaster.FoodUnitMasterID = FoodUnitData.FoodUnitMasterID";
			strReadSQL += "    )";
			strReadSQL += "      RIGHT JOIN FoodIngredientChart";
			strReadSQL += "      ON FoodUnitData.FoodID = FoodIngredientChart.FoodID";
			strReadSQL += "  )";
			strReadSQL += "    INNER JOIN FoodIngredientChartTomato";
			strReadSQL += "    ON FoodIngredientChart.FoodID = FoodIngredientChartTomato.FoodID";

			string strNumbers = "";
			int paramIndex = 0;

			foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in rOneItemMenuMeterialMaster)
			{
				// Builds one numbered placeholder per ingredient, starting at @FoodNumber0, so no
				// FoodNumber text is pasted into the SQL.
				strNumbers += "@FoodNumber" + paramIndex + ",";
				paramIndex++;
			}

			if (strNumbers.Length > 1)
			{
				// Drops the trailing comma. Two ingredients give "IN (@FoodNumber0,@FoodNumber1)".
				strNumbers = strNumbers.Substring(0, strNumbers.Length - 1);
				strReadSQL += " WHERE FoodIngredientChart.FoodNumber IN (" + strNumbers + ")";
			}

			using (var iCmd = ps.GetCommand(strReadSQL))
			{
				// The parameter names must be rebuilt with the same indices, in the same order, as
				// the placeholders above.
				paramIndex = 0;
				foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in rOneItemMenuMeterialMaster)
				{
					// A null FoodNumber is sent as an empty string. At the matching step below,
					// null does not equal the mapped string, so such an ingredient produces no
					// output row.
					iCmd.Parameters.AddWithValue("@FoodNumber" + paramIndex, oneItemMenuMeterialMaster.FoodNumber ?? "");
					paramIndex++;
				}

				using (var dtrRecord = iCmd.ExecuteReader())
				{
					if (dtrRecord.HasRows == true)
					{
						while (dtrRecord.Read())
						{
							foodUnitDataList.Add(this.FillDataRecord(dtrRecord));
						}
					}
					dtrRecord.Close();
				}
			}

			// Outer loop over ingredients: an ingredient listed twice gives two rows with their
			// own weights, and an ingredient whose food was not found gives none.
			foreach (OneItemMenuMeterialMaster oneItemMenuMeterialMaster in rOneItemMenuMeterialMaster)
			{
				foreach (FoodUnitData foodUnitData in foodUnitDataList)
				{
					if (foodUnitData.FoodNumber == oneItemMenuMeterialMaster.FoodNumber)
					{
						// A fresh object per ingredient, because the same fetched row can serve
						// several ingredients with different weights.
						FoodUnitData newFoodUnitData = new FoodUnitData();
						
						newFoodUnitData.FoodGroupID			= foodUnitData.FoodGroupID;
						newFoodUnitData.FoodID				= foodUnitData.FoodID;
						newFoodUnitData.FoodName			= foodUnitData.FoodName;
						newFoodUnitData.FoodNumber			= foodUnitData.FoodNumber;
						newFoodUnitData.FoodUnitMasterID	= foodUnitData.FoodUnitMasterID;
						newFoodUnitData.FoodUnitName		= foodUnitData.FoodUnitName;
						newFoodUnitData.IngradientName		= foodUnitData.IngradientName;
						// Weight is the ingredient's QuantityConsumed, and the stored calorie is
						// scaled per 100 of weight. Calorie 250 at weight 30 gives 75.
						newFoodUnitData.Weight				= oneItemMenuMeterialMaster.QuantityConsumed;
						newFoodUnitData.Calorie				= MathService.Round(foodUnitData.Calorie * 
							newFoodUnitData.Weight / 100, 0);

						retFoodUnitDataList.Add(newFoodUnitData);
						// Only the first matching row is used, even when a food has several
						// FoodUnitData rows.
						break;
					}
				}
			}

			foodUnitDataList.Clear();
			return retFoodUnitDataList;
        }

        /// <summary>
        /// 登録
        /// </summary>
        /// <param name="rFoodUnitData"></param>
        /// <returns></returns>
		public bool Save(FoodUnitData rFoodUnitData)
        {
            PosGreService psService = new PosGreService();

            // 初期に未登録の場合は、INSERTするように対応
            if(rFoodUnitData == null)
            {
                return false;
            }

            string strExecSQL = "";

            bool flg = false;

            // If any row exists for this FoodID, every such row is updated. Otherwise a new row is
            // inserted.
            strExecSQL = "SELECT COUNT(*) FROM FoodUnitData WHERE FoodID=" + rFoodUnitData.FoodID;

            var iCmd = psService.GetCommand(strExecSQL);

            try
            {
                // Only the write below catches exceptions, so an exception from this count query
                // reaches the caller instead of becoming false.
                if (NMService.ConvertToInt(iCmd.ExecuteScalar().ToString()) > 0)
                    flg = true;
            }
            finally
            {
                iCmd.Dispose();
            }

            // SQL文の作成
            if (flg)
            {
                strExecSQL = "";
                strExecSQL += "UPDATE FoodUnitData SET ";

                strExecSQL += " FoodUnitMasterID=" + rFoodUnitData.FoodUnitMasterID;
                // Whatever DBService.GetSqlUpdateAdd returns joins the SET list, so it must come
                // before the WHERE clause.
                strExecSQL += DBService.GetSqlUpdateAdd();
                strExecSQL += " WHERE FoodID=" + rFoodUnitData.FoodID;
            }
            else
            {
                strExecSQL = "";
                // Values are given by position, so this depends on the table's column order:
                // FoodUnitMasterID, FoodID, then whatever GetSqlInsertAdd appends.
                strExecSQL += "INSERT INTO FoodUnitData VALUES (";
                strExecSQL += rFoodUnitData.FoodUnitMasterID + ",";
                strExecSQL += rFoodUnitData.FoodID;

                strExecSQL += DBService.GetSqlInsertAdd();

                strExecSQL += ")";
            }

            iCmd = psService.GetCommand(strExecSQL);

            try
            {
                // True only when at least one row changed. Any exception from the write is turned
                // into false.
                if (iCmd.ExecuteNonQuery() > 0) 
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                iCmd.Dispose();
            }
        }

        /// <summary>
        /// 登録（リスト）
        /// </summary>
        /// <param name="rFoodUnitDataList">食品ユニットデータリスト</param>
        /// <returns></returns>
        public bool Save(List<FoodUnitData> rFoodUnitDataList)
        {
            // The transaction starts before the null check, so a null or empty list commits
            // nothing and returns true. A null item makes Save return false, which rolls back like
            // any other failure.
            DBService.BeginTrans();

            if (rFoodUnitDataList != null)
            {
                foreach (FoodUnitData foodUnitData in rFoodUnitDataList)
                {
                    if (Save(foodUnitData) == false)
                    {
                        DBService.RollbackTrans();
                        return false;
                    }
                }
            }

            DBService.CommitTrans();

            return true;
        }

        /// <summary>
        /// MasterID変換
        /// </summary>
        /// <returns></returns>
		public bool ConvertMasterID(
			List<FoodUnitMaster> rNewList, List<FoodUnitMaster> rOldList)
		{
            // Pairs new and old masters by FoodUnitName. Each pair whose IDs differ, and whose old
            // ID is still used in FoodUnitData, adds a WHEN old THEN new branch. One UPDATE then
            // moves all of them.
            PosGreService psService = new PosGreService();
            string CaseSQL = "";
            string OldIDs = "";

            // 新・旧リストを名前で紐付けし、旧MaterIDを新MaterIDで更新
			foreach (FoodUnitMaster newFoodUnitMaster in rNewList)
			{
				foreach (FoodUnitMaster oldFoodUnitMaster in rOldList)
				{
					if (newFoodUnitMaster.FoodUnitName == oldFoodUnitMaster.FoodUnitName)
					{
						// 同一レコードの場合break
						if (newFoodUnitMaster.FoodUnitMasterID ==
							oldFoodUnitMaster.FoodUnitMasterID) break;

						bool Flag = false;
						string ExecSQL = "";

						ExecSQL = "SELECT COUNT(*) FROM FoodUnitData " +
							"WHERE FoodUnitMasterID=" + oldFoodUnitMaster.FoodUnitMasterID;

						var iCmd = psService.GetCommand(ExecSQL);

						try
						{
							if (NMService.ConvertToInt(iCmd.ExecuteScalar().ToString()) > 0)
								Flag = true;
						}
						finally
						{
							iCmd.Dispose();
						}

						// SQL文の作成
						if (Flag)
						{
							// 更新は全件の紐付け後に一括で実行
							CaseSQL += " WHEN " + oldFoodUnitMaster.FoodUnitMasterID
								+ " THEN " + newFoodUnitMaster.FoodUnitMasterID;
							// Comma-separated old IDs that limit the UPDATE to the rows being
							// moved, for example "1,2".
							OldIDs += (OldIDs == "" ? "" : ",") + oldFoodUnitMaster.FoodUnitMasterID;

							// The inner loop ends only after a move is recorded. An old group with no rows
							// lets the search go on to another old entry with the same name.
							break;
						}
					}

				}
			}
			// One statement matters when the IDs chain. With old A=1, B=2 and new A=2, B=3 the
			// CASE is WHEN 1 THEN 2 WHEN 2 THEN 3, and each row is matched on its value before the
			// update. A row at 1 ends at 2, not 3. With no mappings, nothing is run and the method
			// returns true.
			if (CaseSQL != "")
			{
				string ExecSQL = "";
				ExecSQL += "UPDATE FoodUnitData SET ";
				ExecSQL += " FoodUnitMasterID=CASE FoodUnitMasterID" + CaseSQL + " END";
				ExecSQL += DBService.GetSqlUpdateAdd();
				ExecSQL += " WHERE FoodUnitMasterID IN (" + OldIDs + ")";

				var iCmd = psService.GetCommand(ExecSQL);

				try
				{
					// An update that changes no rows stops the whole conversion with
					// false.
					if (iCmd.ExecuteNonQuery() <= 0) return false;
				}
				catch
				{
					return false;
				}
				finally
				{
					iCmd.Dispose();
				}
			}
			return true;
		}

		#endregion




		#region 2009/11/1 追加

		/// <summary>
		/// 合計カロリー計算
		/// </summary>
		/// <param name="rOneItemMenuMeterialMaster">献立食材情報</param>
		/// <returns>全ユニット合計カロリー配列</returns>
		public List<double> GetValue(List<OneItemMenuMeterialMaster>
			rOneItemMenuMeterialMaster)
		{
			// Returns one total per unit master, at index FoodUnitMasterID - 1. Rows whose ID is
			// outside 1..masterCount are skipped. Each calorie is divided by BaseUnitID and
			// rounded to one decimal before it is added. With base 10, calories of 75 and 40 in
			// group 2 give 7.5 + 4.0, so slot 1 holds 11.5.
			List<double> UnitCaloriesList = new List<double>();
			int masterCount = 0;
			int BaseUnitID = 0;
			List<FoodUnitData> FoodUnitDataList;


			using (FoodUnitMasterDL foodUnitMasterDL = new FoodUnitMasterDL())
			{
				// ユニットマスター件数取得
				masterCount = foodUnitMasterDL.GetList().Count;
			}

			// 基準単位セット
			using (NameMasterDL dlNameMaster = new NameMasterDL())
			{
				// BaseUnitID is the divisor for every calorie. When it is zero, nothing is added
				// and every total stays 0.
				BaseUnitID = dlNameMaster.BaseUnitGet();
			}

			// 配列領域確保
			for (int i = 0; i < masterCount; i++)
			{
				// The list length comes from the master count, not from the largest master ID, so
				// IDs beyond the count have no slot.
				UnitCaloriesList.Add(0);
			}

			// データ取得
			FoodUnitDataList = this.GetList(rOneItemMenuMeterialMaster);

			// データでループ
			foreach (FoodUnitData fign in FoodUnitDataList)
			{
				// ユニットIDが範囲内なら
				if (fign.FoodUnitMasterID > 0 && fign.FoodUnitMasterID <= masterCount && BaseUnitID != 0)
				{
					// ユニットIDを添え字にしてカロリーを加算
					UnitCaloriesList[fign.FoodUnitMasterID - 1] +=
						MathService.Round(fign.Calorie / BaseUnitID, 1);
				}
			}

			for (int i = 0; i < masterCount; i++)
			{
				// Rounding again removes drift left by summing the already-rounded values.
				UnitCaloriesList[i] = MathService.Round(UnitCaloriesList[i], 1);
			}

			// Only the working list is cleared; the totals list is built separately.
			FoodUnitDataList.Clear();

			return UnitCaloriesList;
        }

        #endregion


        /// <summary>
        /// DataReaderデータの取得
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodUnitData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by the aliases set in both GetList queries, so renaming an alias
            // there requires the same change here. Foods without a group arrive from the joins
            // with NULL FoodUnitMasterID and FoodUnitName.
            FoodUnitData gcPtrn = new FoodUnitData();

            gcPtrn.FoodUnitMasterID = DBService.GetInt("FoodUnitMasterID", 0, r_dtrRecord);
            gcPtrn.FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord);
            gcPtrn.FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord);
            gcPtrn.FoodUnitName = DBService.GetString("FoodUnitName", "", r_dtrRecord);
            gcPtrn.FoodName = DBService.GetString("FoodName", "", r_dtrRecord);
            // The IngredientName column fills the IngradientName property.
            gcPtrn.IngradientName = DBService.GetString("IngredientName", "", r_dtrRecord);
            gcPtrn.FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            gcPtrn.Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord);

            return gcPtrn;
        }

        /// <summary>
        /// Suppressing finalization after an explicit Dispose keeps the finalizer from running
        /// Dispose(false) later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. Only the explicit path
        /// disposes the component.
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
        /// Runs only when Dispose was never called, and it releases nothing itself beyond setting
        /// the flag.
        /// </summary>
        ~FoodUnitDataDL()
        {
            Dispose(false);
        }
    }
}
