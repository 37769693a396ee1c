/*
 * Reads and writes the assignment of foods to food categories (FoodKbnData rows keyed by group
 * code and FoodID), and derives per-category calorie shares and report rows from those
 * assignments. Both GetList overloads run the same join of category master, assignments, the
 * ingredient chart and the calorie table, and both use FillDataRecord to turn each reader row into
 * a FoodKbnData. GetValue builds on the material-list GetList. The single-item Save writes with a
 * count-then-update-or-insert pattern, and the list Save wraps that in one DBService transaction.
 * ConvertMasterID repoints assignments after categories are renumbered, and GetReportKbn runs two
 * queries and then edits its result list in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    /// <summary>
    /// Disposable only to release the Component field; each query method creates its own
    /// PosGreService, so an instance keeps no query state between calls.
    /// </summary>
    internal class FoodKbnDataDL : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose, or the finalizer after Dispose, does
        /// nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Returns foods with their category assignment and calorie value for one group.
        /// rFoodKbnData is used only as a filter: FoodKbnMasterID &gt; 0 selects one category, 0
        /// selects every assigned food in the group, and a negative value selects unassigned foods;
        /// FoodGroupID &gt; 0 narrows further by food group. On any exception the error is logged
        /// and an empty list is returned, whereas the material-list overload returns null.
        /// </summary>
        public List<FoodKbnData> GetList(string pGroupCode, FoodKbnData rFoodKbnData)
        {
            var oDBService = new PosGreService();
            var oRetList = new List<FoodKbnData>();
            string sQuery = "SELECT";
            sQuery += " FoodKbnData.FoodKbnMasterID AS FoodKbnMasterID,";
            sQuery += " FoodIngredientChart.FoodID AS FoodID,";
            sQuery += " FoodIngredientChart.FoodNumber AS FoodNumber,";
            sQuery += " FoodKbnMaster.FoodKbnName AS FoodKbnName,";
            sQuery += " FoodIngredientChart.FoodName AS FoodName,";
            sQuery += " FoodIngredientChart.IngredientName AS IngredientName,";
            sQuery += " FoodIngredientChart.FoodGroupID AS FoodGroupID,";
            sQuery += " FoodIngredientChartTomato.Calorie AS Calorie";
            sQuery += " FROM";
            sQuery += "  (";
            sQuery += "    (";
            sQuery += "      FoodKbnMaster";
            // The two RIGHT JOINs keep every FoodIngredientChart row even when it has no
            // assignment or no matching master, leaving those columns null. The master is matched
            // on both ID and GroupCode, so another group's category with the same ID never
            // attaches.
            sQuery += "        RIGHT JOIN FoodKbnData";
            sQuery += "        ON FoodKbnMaster.FoodKbnMasterID = FoodKbnData.FoodKbnMasterID AND FoodKbnMaster.GroupCode = FoodKbnData.GroupCode";
            sQuery += "    )";
            sQuery += "      RIGHT JOIN FoodIngredientChart";
            sQuery += "      ON FoodKbnData.FoodID = FoodIngredientChart.FoodID";
            sQuery += "  )";
            // The INNER JOIN drops any food with no row in FoodIngredientChartTomato, so such
            // foods never appear, whatever their assignment.
            sQuery += "    INNER JOIN FoodIngredientChartTomato";
            sQuery += "    ON FoodIngredientChart.FoodID = FoodIngredientChartTomato.FoodID";
            if (rFoodKbnData.FoodKbnMasterID > 0)
            {
                // Filtering both the master and the assignment side by group discards the rows the
                // outer joins kept with null master columns, so only assigned foods come back.
                sQuery += " WHERE " + DBService.SetWhereGroupCode("FoodKbnMaster", pGroupCode) +
                    " AND " + DBService.SetWhereGroupCode("FoodKbnData", pGroupCode) +
                    " AND  FoodKbnMaster.FoodKbnMasterID=" + rFoodKbnData.FoodKbnMasterID;
            }
            else if (rFoodKbnData.FoodKbnMasterID == 0)
            {
                sQuery += " WHERE " + DBService.SetWhereGroupCode("FoodKbnMaster", pGroupCode) +
                    " AND " + DBService.SetWhereGroupCode("FoodKbnData", pGroupCode);
            }
            else
            {
                // Only the master side is filtered by group here, and rows with no master pass,
                // since a food with no assignment has no FoodKbnData row to filter on.
                sQuery += " WHERE (" + DBService.SetWhereGroupCode("FoodKbnMaster", pGroupCode) +
                    " OR FoodKbnMaster.GroupCode IS NULL) AND (FoodKbnMaster.FoodKbnMasterID IS NULL";
                sQuery += " OR FoodKbnMaster.FoodKbnMasterID <= 0 )";
            }

            // This is appended with AND, so it needs a WHERE clause already in place; each of the
            // three branches above opens one.
            if (rFoodKbnData.FoodGroupID > 0)
            {
                sQuery += " AND FoodIngredientChart.FoodGroupID=" + rFoodKbnData.FoodGroupID;
            }

            sQuery += " ORDER BY IndxNo, FoodNumber";
            try
            {
                using (var oCmd = oDBService.GetCommand(sQuery))
                {
                    using (var oDataReader = oCmd.ExecuteReader())
                    {
                        if (oDataReader.HasRows)
                        {
                            while (oDataReader.Read())
                            {
                                oRetList.Add(FillDataRecord(oDataReader));
                            }
                        }
                        oDataReader.Close();
                    }
                }
                return oRetList;
            }
            catch (Exception oExp)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    oExp.Message);
                oRetList = new List<FoodKbnData>();
                return oRetList;
            }
        }

        /// <summary>
        /// Looks up each material's food by FoodNumber and returns one FoodKbnData per material, in
        /// material order. Weight is set to the consumed quantity and Calorie is scaled from the
        /// per-100 calorie value. A material whose FoodNumber matches no returned row is skipped,
        /// and a material listed twice yields two entries. Returns null when any exception occurs.
        /// </summary>
        public List<FoodKbnData> GetList(string pGroupCode, List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            var oDBService = new PosGreService();
            var oRetList = new List<FoodKbnData>();
            var oFoodKbnDataList = new List<FoodKbnData>();
            string sQuery = "SELECT";
            sQuery += " FoodKbnData.FoodKbnMasterID AS FoodKbnMasterID,";
            sQuery += " FoodIngredientChart.FoodID AS FoodID,";
            sQuery += " FoodIngredientChart.FoodNumber AS FoodNumber,";
            sQuery += " FoodKbnMaster.FoodKbnName AS FoodKbnName,";
            sQuery += " FoodIngredientChart.FoodName AS FoodName,";
            sQuery += " FoodIngredientChart.IngredientName AS IngredientName,";
            sQuery += " FoodIngredientChart.FoodGroupID AS FoodGroupID,";
            sQuery += " FoodIngredientChartTomato.Calorie AS Calorie";
            sQuery += " FROM";
            sQuery += "  (";
            sQuery += "    (";
            sQuery += "      FoodKbnMaster";
            sQuery += "        RIGHT JOIN FoodKbnData";
            sQuery += "        ON FoodKbnMaster.FoodKbnMasterID = FoodKbnData.FoodKbnMasterID AND  FoodKbnMaster.GroupCode = FoodKbnData.GroupCode";
            sQuery += "    )";
            sQuery += "      RIGHT JOIN FoodIngredientChart";
            sQuery += "      ON FoodKbnData.FoodID = FoodIngredientChart.FoodID";
            sQuery += "  )";
            sQuery += "    INNER JOIN FoodIngredientChartTomato";
            sQuery += "    ON FoodIngredientChart.FoodID = FoodIngredientChartTomato.FoodID";
            // Here the group filter uses the single-argument, unqualified form, not the per-table
            // filters of the other overload.
            sQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            var oFoodNumberParams = new List<string>();
            // Creates one placeholder per material, named @FoodNumber0, @FoodNumber1 and so on.
            // The index ties each name to the material at the same position when values are bound
            // below.
            foreach (OneItemMenuMeterialMaster oItem in rOneItemMenuMeterialMaster)
            {
                oFoodNumberParams.Add("@FoodNumber" + oFoodNumberParams.Count);
            }
            // With an empty material list no IN clause is added, so the query returns all foods of
            // the group, but the matching loop below still yields an empty list.
            if (oFoodNumberParams.Count > 0)
            {
                sQuery += " AND FoodIngredientChart.FoodNumber IN (" + string.Join(",", oFoodNumberParams) + ")";
            }
            try
            {
                using (var oCmd = oDBService.GetCommand(sQuery))
                {
                    for (int iParam = 0; iParam < oFoodNumberParams.Count; iParam++)
                    {
                        // A null FoodNumber is bound as an empty string, which matches no real
                        // food number.
                        oCmd.Parameters.AddWithValue(oFoodNumberParams[iParam], rOneItemMenuMeterialMaster[iParam].FoodNumber ?? "");
                    }
                    using (var oDataReader = oCmd.ExecuteReader())
                    {
                        if (oDataReader.HasRows)
                        {
                            while (oDataReader.Read())
                            {
                                oRetList.Add(FillDataRecord(oDataReader));
                            }
                        }
                        oDataReader.Close();
                    }
                }
                // Looping over materials on the outside keeps the result in material order; the
                // break takes only the first query row with that FoodNumber.
                foreach (OneItemMenuMeterialMaster oOneMeterial in rOneItemMenuMeterialMaster)
                {
                    foreach (FoodKbnData oData in oRetList)
                    {
                        if (oData.FoodNumber == oOneMeterial.FoodNumber)
                        {
                            FoodKbnData oFoodKbnData = new FoodKbnData();
                            oFoodKbnData.FoodGroupID = oData.FoodGroupID;
                            oFoodKbnData.FoodID = oData.FoodID;
                            oFoodKbnData.FoodName = oData.FoodName;
                            oFoodKbnData.FoodNumber = oData.FoodNumber;
                            oFoodKbnData.FoodKbnMasterID = oData.FoodKbnMasterID;
                            oFoodKbnData.FoodKbnName = oData.FoodKbnName;
                            oFoodKbnData.IngradientName = oData.IngradientName;
                            oFoodKbnData.Weight = oOneMeterial.QuantityConsumed;
                            // Calorie is treated as per 100 units of weight. For example, 250
                            // calories with a consumed quantity of 40 gives 250 * 40 / 100 = 100,
                            // rounded to 0 decimals by MathService.Round.
                            oFoodKbnData.Calorie = MathService.Round(oData.Calorie * oFoodKbnData.Weight / Double.Parse("100"), 0);
                            oFoodKbnDataList.Add(oFoodKbnData);
                            break;
                        }
                    }
                }
                oRetList.Clear();

                return oFoodKbnDataList;
            }
            catch (Exception oExp)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    oExp.Message);
                return null;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodKbnData"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, FoodKbnData rFoodKbnData)
        {
            var oDBService = new PosGreService();
            // A null item returns false, which makes the list Save roll back.
            if (rFoodKbnData == null)
            {
                return false;
            }

            string sQuery = "";
            bool blBeUpdate = false;
            // Upserts by group and FoodID: an existing assignment row is moved to the new
            // category, otherwise a row is inserted. This count query runs outside the try below,
            // so its exceptions reach the caller, while a failing write returns false.
            sQuery = "SELECT COUNT(*) FROM FoodKbnData WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                " AND FoodID=" + rFoodKbnData.FoodID;
            using (var oCmd = oDBService.GetCommand(sQuery))
            {
                if (NMService.ConvertToInt(oCmd.ExecuteScalar().ToString()) > 0)
                {
                    blBeUpdate = true;
                }
            }
            if (blBeUpdate)
            {
                sQuery = "";
                sQuery += "UPDATE FoodKbnData SET ";
                sQuery += " FoodKbnMasterID=" + rFoodKbnData.FoodKbnMasterID;
                sQuery += DBService.GetSqlUpdateAdd();
                sQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                    " AND FoodID =" + rFoodKbnData.FoodID;
            }
            else
            {
                sQuery = "";
                // There is no column list, so the values follow the table's column order: group
                // code, FoodKbnMasterID, FoodID, then whatever GetSqlInsertAdd appends.
                sQuery += "INSERT INTO FoodKbnData VALUES (@GroupCode, ";
                sQuery += rFoodKbnData.FoodKbnMasterID + ",";
                sQuery += rFoodKbnData.FoodID;
                sQuery += DBService.GetSqlInsertAdd();
                sQuery += ")";
            }
            using (var oCmd = oDBService.GetCommand(sQuery))
            {
                // Only the INSERT text contains @GroupCode; the UPDATE puts the group into its
                // WHERE clause through SetWhereGroupCode.
                if (!blBeUpdate)
                {
                    oCmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                }
                try
                {
                    // Zero affected rows counts as failure.
                    if (oCmd.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="rFoodKbnDataList"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, List<FoodKbnData> rFoodKbnDataList)
        {
            // Saves each item in order inside one DBService transaction; the first item whose Save
            // returns false rolls everything back and stops the loop. A null list commits an empty
            // transaction and returns true. An exception from Save's count query is not caught
            // here, so neither rollback nor commit runs.
            DBService.BeginTrans();
            if (rFoodKbnDataList != null)
            {
                foreach (FoodKbnData oData in rFoodKbnDataList)
                {
                    if (Save(pGroupCode, oData) == false)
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
        /// Moves food assignments when categories are renumbered. For each new master, the old
        /// master with the same FoodKbnName supplies the old ID, and all of its assignment rows are
        /// repointed to the new ID. Returns false when an update affects no rows or throws, and
        /// true otherwise, including when nothing needed moving.
        /// </summary>
        public bool ConvertMasterID(string pGroupCode, List<FoodKbnMaster> rNewList, List<FoodKbnMaster> rOldList)
        {
            var oDBService = new PosGreService();
            // Holds the FoodIDs already repointed in this call; excluding them from later queries
            // stops a food from moving twice when IDs are swapped. Example: with old A=1, B=2 and
            // new A=2, B=1, A's pass moves the foods under 1 to 2 and records them, so B's pass
            // moves only the foods that were originally under 2 to 1.
            var oMovedFoodIDs = new List<int>();
            foreach (FoodKbnMaster oNewData in rNewList)
            {
                foreach (FoodKbnMaster oOldData in rOldList)
                {
                    if (oNewData.FoodKbnName == oOldData.FoodKbnName)
                    {
                        // Same name and same ID means this category kept its number, so the search
                        // for this new master ends.
                        if (oNewData.FoodKbnMasterID == oOldData.FoodKbnMasterID)
                        {
                            break;
                        }
                        string sQuery = "";
                        bool blBeUpdate = false;
                        // The filter is built before the SELECT below adds this pass's IDs, so the
                        // count, the SELECT and the UPDATE all use the same exclusion set.
                        string sMovedFilter = oMovedFoodIDs.Count > 0 ? " AND FoodID NOT IN (" + string.Join(",", oMovedFoodIDs) + ")" : "";
                        sQuery = "SELECT COUNT(*) FROM FoodKbnData WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                            " AND FoodKbnMasterID =" + oOldData.FoodKbnMasterID + sMovedFilter;
                        using (var oCmd = oDBService.GetCommand(sQuery))
                        {
                            if (NMService.ConvertToInt(oCmd.ExecuteScalar().ToString()) > 0)
                            {
                                blBeUpdate = true;
                            }
                        }
                        // When there are no rows to move, the inner loop goes on comparing the
                        // remaining old masters.
                        if (blBeUpdate)
                        {
                            sQuery = "SELECT FoodID FROM FoodKbnData WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                                " AND FoodKbnMasterID =" + oOldData.FoodKbnMasterID + sMovedFilter;
                            using (var oCmd = oDBService.GetCommand(sQuery))
                            {
                                using (var oDataReader = oCmd.ExecuteReader())
                                {
                                    while (oDataReader.Read())
                                    {
                                        oMovedFoodIDs.Add(DBService.GetInt("FoodID", 0, oDataReader));
                                    }
                                    oDataReader.Close();
                                }
                            }
                            sQuery = "";
                            sQuery += "UPDATE FoodKbnData SET ";
                            sQuery += " FoodKbnMasterID=" + oNewData.FoodKbnMasterID;
                            sQuery += DBService.GetSqlUpdateAdd();
                            sQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                                " AND  FoodKbnMasterID =" + oOldData.FoodKbnMasterID + sMovedFilter;

                            using (var oCmd = oDBService.GetCommand(sQuery))
                            {
                                try
                                {
                                    if (oCmd.ExecuteNonQuery() > 0)
                                    {
                                        // A successful move ends the search for this new master.
                                        break;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                catch
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 食品区分のカロリー配分を取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rOneItemMenuMeterialMaster"></param>
        /// <returns></returns>
        public List<double> GetValue(string pGroupCode, List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            // Returns one calorie share per category for the consumed materials, indexed by
            // FoodKbnMasterID - 1. The list length is the number of masters in the group, so the
            // indexing treats master IDs as running from 1 to that count. An assignment whose ID
            // is 0, negative or above the count contributes nothing.
            List<double> oCalorieList = new List<double>();
            int iFoodKbnMasterCount = 0;
            int iTotalCalorie = 0;

            using (FoodKbnMasterDL oDL = new FoodKbnMasterDL())
            {
                iFoodKbnMasterCount = oDL.GetList(pGroupCode).Count;
            }

            for (int i = 0; i < iFoodKbnMasterCount; i++)
            {
                oCalorieList.Add(0);
            }

            // A null result from GetList, which happens on error, is treated as no foods and
            // leaves every share at 0.
            List<FoodKbnData> oTmp = GetList(pGroupCode, rOneItemMenuMeterialMaster) ?? new List<FoodKbnData>();

            foreach (FoodKbnData rFoodKbnData in oTmp)
            {
                // Each food's calorie is truncated to int before summing, so 120.7 adds 120. The
                // total also includes foods in no category, so the shares of categorised foods can
                // sum to less than 1.
                iTotalCalorie += (int)rFoodKbnData.Calorie;
            }

            foreach (FoodKbnData rFoodKbnData in oTmp)
            {
                // Each share is that food's calorie divided by the total, rounded to one decimal
                // per food. For example, foods of 300 and 200 calories in categories 1 and 2 give
                // 0.6 in slot 0 and 0.4 in slot 1. The zero-total check keeps the division away
                // from 0.
                if (rFoodKbnData.FoodKbnMasterID > 0 && rFoodKbnData.FoodKbnMasterID <= iFoodKbnMasterCount && iTotalCalorie != 0)
                {
                    oCalorieList[rFoodKbnData.FoodKbnMasterID - 1] += MathService.Round(rFoodKbnData.Calorie / iTotalCalorie, 1);
                }
            }

            for (int i = 0; i < iFoodKbnMasterCount; i++)
            {
                // Adding several rounded shares as doubles can leave extra decimals, so each slot
                // is rounded once more.
                oCalorieList[i] = MathService.Round(oCalorieList[i], 1);
            }
            oTmp.Clear();
            return oCalorieList;
        }

        /// <summary>
        /// レポート用食品区分取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public List<FoodKbnReportData> GetReportKbn(string pGroupCode)
        {
            // Builds report rows that pair each food group with each category used by its foods,
            // then renames rows from the category master and prefixes the secondary rows of a
            // group. Rows are ordered by FoodGroupID and, within a group, by category ID, with
            // unassigned foods last because IDs below 1 or null sort as 99999999.
            var oDBService = new PosGreService();
            List<FoodKbnReportData> oList = new List<FoodKbnReportData>();
            string sQuery = "SELECT FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, FoodKbnData.FoodKbnMasterID";
            // The LEFT JOIN puts the group filter in its ON clause, so foods with no assignment in
            // this group are kept and give a row with a null category for their food group.
            sQuery += " FROM (FoodIngredientChart INNER JOIN FoodGroup ON FoodIngredientChart.FoodGroupID = FoodGroup.FoodGroupID) LEFT JOIN FoodKbnData ON FoodIngredientChart.FoodID = FoodKbnData.FoodID AND " + DBService.SetWhereGroupCode("FoodKbnData", pGroupCode);
            sQuery += " GROUP BY FoodGroup.FoodGroupID, FoodGroup.FoodGroupName, FoodKbnData.FoodKbnMasterID";
            sQuery += " ORDER BY FoodGroup.FoodGroupID, CASE WHEN FoodKbnData.FoodKbnMasterID>=1 THEN FoodKbnData.FoodKbnMasterID ELSE 99999999 END";
            using (var oCmd = oDBService.GetCommand(sQuery))
            {
                using (var oDataReader = oCmd.ExecuteReader())
                {
                    if (oDataReader.HasRows)
                    {
                        while (oDataReader.Read())
                        {
                            FoodKbnReportData oData = new FoodKbnReportData();
                            // KbnReportDataRecord returns null for food groups above 30, and those
                            // rows are left out.
                            oData = KbnReportDataRecord(oDataReader);
                            if (oData != null)
                            {
                                oList.Add(oData);
                            }
                        }
                    }
                    oDataReader.Close();
                }
            }

            int i = 0;
            int iFoodkbn = 0;
            sQuery = "SELECT * FROM FoodKbnMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            using (var oCmd = oDBService.GetCommand(sQuery))
            {
                using (var oDataReader = oCmd.ExecuteReader())
                {
                    if (oDataReader.HasRows)
                    {
                        while (oDataReader.Read())
                        {
                            // For each master, only the first report row with that category ID
                            // takes the master's name, written into both FoodGroupName and
                            // FoodKbnName; later rows with the same ID keep their food group name.
                            iFoodkbn = DBService.GetInt("FoodKbnMasterID", 0, oDataReader);
                            i = 0;
                            foreach (FoodKbnReportData oGData in oList)
                            {
                                if (oGData.FoodKbnID == iFoodkbn)
                                {
                                    oList[i].FoodGroupName = DBService.GetString("FoodKbnName", "", oDataReader);
                                    oList[i].FoodKbnName = DBService.GetString("FoodKbnName", "", oDataReader);
                                    break;
                                }
                                i++;
                            }
                        }
                    }
                    oDataReader.Close();
                }
            }
            i = 0;
            int iGroupCode = -1;

            // Walks the rows in order. A row whose FoodGroupID equals the previous row's and that
            // was not renamed above (its two names differ) gets the fixed prefix literal before
            // its food group name. Example: a group 1 with a row for category 3 (renamed) followed
            // by an unassigned row keeps the first row and prefixes the second. The first row of
            // each group never changes.
            foreach (FoodKbnReportData oFData in oList)
            {
                if (oFData.FoodGroupID == iGroupCode && oFData.FoodGroupName != oFData.FoodKbnName)
                {
                    oList[i].FoodGroupName = "その他の" + oList[i].FoodGroupName;
                }
                iGroupCode = oFData.FoodGroupID;
                i++;
            }

            return oList;
        }
        /// <summary>
        /// データ行からレコードに変換
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodKbnData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Maps one joined row by column alias, passing 0 or an empty string as the default to
            // the DBService readers. The IngredientName column fills the IngradientName property,
            // and Weight is left unset.
            return new FoodKbnData
            {
                FoodKbnMasterID = DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord),
                FoodID = DBService.GetInt("FoodID", 0, r_dtrRecord),
                FoodNumber = DBService.GetString("FoodNumber", "", r_dtrRecord),
                FoodKbnName = DBService.GetString("FoodKbnName", "", r_dtrRecord),
                FoodName = DBService.GetString("FoodName", "", r_dtrRecord),
                IngradientName = DBService.GetString("IngredientName", "", r_dtrRecord),
                FoodGroupID = DBService.GetInt("FoodGroupID", 0, r_dtrRecord),
                Calorie = DBService.GetDouble("Calorie", 0, r_dtrRecord)
            };
        }

        private FoodKbnReportData KbnReportDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Turns one grouped report row into FoodKbnReportData: food group IDs above 30 give
            // null, 30 is stored as 20, and the rest are kept. FoodKbnID takes the row's
            // FoodKbnMasterID.
            var r_Record = new FoodKbnReportData();
            int iGroupCode = DBService.GetInt("FoodGroupID", 0, r_dtrRecord);
            if (iGroupCode > 30)
            {
                return null;
            }
            else if (iGroupCode == 30)
            {
                r_Record.FoodGroupID = 20;
            }
            else
            {
                r_Record.FoodGroupID = iGroupCode;
            }
            r_Record.FoodGroupName = DBService.GetString("FoodGroupName", "", r_dtrRecord);
            r_Record.FoodKbnID = DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            return r_Record;
        }

        //#########################################################################################
        //   以降はガベージコレクション用処理です。
        //   ここにコードを記載しないでください。
        //     記載する場合はすべてDispose(bool disposing)メソッド内に記載してください。
        //#########################################################################################
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FoodKbnDataDL()
        {
            // 必ず false を指定する
            this.Dispose(false);
        }

        /// <summary>
        /// 終了メソッド
        /// </summary>
        public void Dispose()
        {
            // 必ず true を指定する
            this.Dispose(true);
            // GCに、Finalize() の処理が不要であることを伝える
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 開放処理実装メソッド
        /// </summary>
        /// <param name="disposing">Dispose()で開放処理をする場合 true</param>
        private void Dispose(bool disposing)
        {
            // すでに Dispose 済みの場合は即 return
            if (this.disposed) { return; }

            // Dispose() による開放の場合のみ実行
            if (disposing)
            {
                component.Dispose();
            }

            // Dispose 済みフラグを true にする
            this.disposed = true;
        }
    }
}
