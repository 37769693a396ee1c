/*
 * Reads and replaces per-category target values ("mokuhyo") in the FoodKbnMokuhyo table, always
 * scoped by a group code and usually by a category-group id. Each read method builds one SQL
 * string, runs it through a fresh PosGreService command and turns every reader row into an object,
 * using MokuFillDataRecord for FoodGroup results and FillDataRecord for FoodKbnMokuhyo results.
 * Save pairs with the reads: it wipes and re-inserts only rows whose group id is above zero, so
 * the group-0 rows read by GetGroupList are never touched by it. Error handling differs by method:
 * GetNameMokuList logs and returns what it has, the two-argument GetList swallows errors, and
 * GetList(string) and GetGroupList let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Npgsql;

namespace NutritionService.DLayer
{
    /// <summary>
    /// 食材区分分類目標値DL
    /// </summary>
    public class FoodKbnGroupMokuhyoDL : IDisposable
    {
        /// <summary>
        /// Returns categories that have a target in the given group and are referenced by
        /// FoodIngredientChart, one FoodGroup per category in SortID order.
        /// </summary>
        public List<NutritionService.BObject.FoodGroup> GetNameMokuList(string pGroupCode, int FoodKbnGroupId)
        {
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            Classes.PosGreService posGre = new Classes.PosGreService();

            string querySql;

            querySql = "SELECT FoodKbnMaster.FoodKbnMasterID, FoodKbnMaster.foodKbnName, FoodKbnMokuhyo.mokuhyo, FoodKbnMokuhyo.foodKbnGroupId, FoodKbnMaster.SortID";
            querySql += "  FROM (FoodKbnMaster INNER JOIN FoodKbnMokuhyo ON (FoodKbnMaster.GroupCode = FoodKbnMokuhyo.GroupCode) AND (FoodKbnMaster.FoodKbnMasterID = FoodKbnMokuhyo.foodKbnId))";
            // The join column name is built from the number, so FoodKbnGroupId 3 joins on
            // FoodIngredientChart.FoodKbnId3; a group id with no matching column makes the
            // statement fail, which is then caught and logged below.
            querySql += " INNER JOIN FoodIngredientChart ON (FoodKbnMaster.FoodKbnMasterID = FoodIngredientChart.FoodKbnId" + FoodKbnGroupId + ") ";
            // A category referenced by many chart rows would otherwise appear once per row;
            // grouping collapses it to one. The group-code columns are listed so the HAVING
            // filters may use them.
            querySql += " GROUP BY FoodKbnMaster.FoodKbnMasterID, FoodKbnMaster.foodKbnName, FoodKbnMokuhyo.mokuhyo, FoodKbnMokuhyo.foodKbnGroupId, FoodKbnMaster.groupcode, FoodKbnMokuhyo.groupcode, FoodKbnMaster.SortID";
            // Filtering sits in HAVING rather than WHERE, which is valid only because every
            // filtered column is in the GROUP BY list.
            querySql += " HAVING( " + NutritionService.Classes.DBService.SetWhereGroupCode("FoodKbnMaster", pGroupCode) + " AND " + NutritionService.Classes.DBService.SetWhereGroupCode("FoodKbnMokuhyo", pGroupCode) + " AND (FoodKbnMokuhyo.foodKbnGroupId = " + FoodKbnGroupId + "))";
            querySql += " ORDER BY FoodKbnMaster.SortID";
            List<NutritionService.BObject.FoodGroup> FoodKbnMokuhyoList = new List<NutritionService.BObject.FoodGroup>();
            try
            {
                dbcCommand = posGre.GetCommand(querySql);
                using (dtrRecord = dbcCommand.ExecuteReader())
                {
                    if (dtrRecord.HasRows == true)
                    {
                        while (dtrRecord.Read())
                        {
                            FoodKbnMokuhyoList.Add(MokuFillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
                dbcCommand.Dispose();
            }
            catch (System.Exception ex)
            {
                // On failure the error is logged and the rows collected so far are returned, so
                // the caller gets a possibly empty or partial list instead of an exception.
                NutritionService.BLogic.LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                return FoodKbnMokuhyoList;
            }

            return FoodKbnMokuhyoList;
        }

        /// <summary>
        /// 食丹区分分類目標値リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<NutritionService.BObject.FoodKbnMokuhyo> GetList(string pGroupCode)
        {
            // Reads every FoodKbnMokuhyo row of the group code with no join; there is no try
            // block, so database errors reach the caller, while the using blocks still dispose
            // reader and command.
            NpgsqlDataReader dtrRecord;
            Classes.PosGreService posGre = new Classes.PosGreService();
            string sqlStatement = "SELECT * FROM FoodKbnMokuhyo WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode);
            List<NutritionService.BObject.FoodKbnMokuhyo> rFoodKbnMokuhyoList = new List<NutritionService.BObject.FoodKbnMokuhyo>();
            using (NpgsqlCommand command = posGre.GetCommand(sqlStatement))
            {
                using (dtrRecord = command.ExecuteReader())
                {
                    if (dtrRecord.HasRows == true)
                    {
                        while (dtrRecord.Read())
                        {
                            rFoodKbnMokuhyoList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return rFoodKbnMokuhyoList;
        }

        /// <summary>
        /// グループ化している食丹区分分類目標値リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<NutritionService.BObject.FoodKbnMokuhyo> GetList(string pGroupCode, int FoodKbnGroupId)
        {
            // Same shape as the one-argument GetList, but the category name comes from
            // FoodKbnMaster and any exception is swallowed, so failure looks the same as an empty
            // result.
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            Classes.PosGreService posGre = new Classes.PosGreService();
            
            string querySql;
            querySql = "";

            // Joining on GroupCode as well as the id keeps a category from another group code from
            // supplying the name.
            querySql = "SELECT FoodKbnMaster.foodKbnName, FoodKbnMokuhyo.FoodKbnGroupId, FoodKbnMokuhyo.FoodKbnId, FoodKbnMokuhyo.Mokuhyo  FROM FoodKbnMaster INNER JOIN FoodKbnMokuhyo ON FoodKbnMaster.FoodKbnMasterID = FoodKbnMokuhyo.foodKbnId AND FoodKbnMaster.GroupCode = FoodKbnMokuhyo.GroupCode WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode("FoodKbnMaster", pGroupCode) + " AND FoodKbnMokuhyo.FoodKbnGroupId = " + FoodKbnGroupId;
            querySql += " ORDER BY FoodKbnMaster.SortId";

            List<NutritionService.BObject.FoodKbnMokuhyo> rFoodKbnMokuhyoList = new List<NutritionService.BObject.FoodKbnMokuhyo>();
            try
            {
                using (dbcCommand = posGre.GetCommand(querySql))
                {
                    using (dtrRecord = dbcCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows == true)
                        {
                            while (dtrRecord.Read())
                            {
                                rFoodKbnMokuhyoList.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch
            {
            }
            return rFoodKbnMokuhyoList;
        }

        /// <summary>
        /// グループの食丹区分分類目標値リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<NutritionService.BObject.FoodKbnMokuhyo> GetGroupList(string pGroupCode)
        {
            // Builds group-level targets: names come from FoodGroup instead of FoodKbnMaster, and
            // only group-id-0 rows are read.
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            Classes.PosGreService posGre = new Classes.PosGreService();


            string querySql;
            querySql = "";

            // The alias lets FillDataRecord read the name under the same column used for
            // master-based rows.
            querySql = "SELECT FoodGroup.foodGroupName AS FoodKbnName, FoodKbnMokuhyo.FoodKbnGroupId, FoodKbnMokuhyo.FoodKbnId, FoodKbnMokuhyo.Mokuhyo ";
            querySql += " FROM FoodGroup INNER JOIN FoodKbnMokuhyo ON FoodGroup.FoodGroupID = FoodKbnMokuhyo.foodKbnId ";
            // Only FoodGroup ids up to 30 are included, and group id 0 selects the rows that
            // Save's delete (group id > 0) leaves in place.
            querySql += " WHERE FoodGroup.FoodGroupID <= 30 AND " + NutritionService.Classes.DBService.SetWhereGroupCode("FoodKbnMokuhyo", pGroupCode) + " AND FoodKbnMokuhyo.FoodKbnGroupId = 0";
            querySql += " ORDER BY FoodGroup.SortId";
            List<NutritionService.BObject.FoodKbnMokuhyo> rFoodKbnMokuhyoList =
                    new List<NutritionService.BObject.FoodKbnMokuhyo>();
            using (NpgsqlCommand command = posGre.GetCommand(querySql))
            {
                using (dtrRecord = command.ExecuteReader())
                {
                    if (dtrRecord.HasRows == true)
                    {
                        while (dtrRecord.Read())
                        {
                            rFoodKbnMokuhyoList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return rFoodKbnMokuhyoList;
        }

        /// <summary>
        /// Maps one row of the GetNameMokuList query: FoodKbnMasterID becomes FoodGroupID and
        /// mokuhyo becomes Mokuhyou, each read falling back to the given default of 0 or an empty
        /// string.
        /// </summary>
        private NutritionService.BObject.FoodGroup MokuFillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            NutritionService.BObject.FoodGroup foodGroup = new NutritionService.BObject.FoodGroup();
            foodGroup.FoodGroupID = NutritionService.Classes.DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            foodGroup.FoodGroupName = NutritionService.Classes.DBService.GetString("foodKbnName", "", r_dtrRecord);
            foodGroup.ItemClassificationID = NutritionService.Classes.DBService.GetInt("ItemClassificationID", 0, r_dtrRecord);
            foodGroup.KiloCalorie = NutritionService.Classes.DBService.GetDouble("KiloCalorie", 0, r_dtrRecord);
            foodGroup.Mokuhyou = NutritionService.Classes.DBService.GetDouble("mokuhyo", 0, r_dtrRecord);
            return foodGroup;
        }

        /// <summary>
        /// データオブジェクトを作る
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private NutritionService.BObject.FoodKbnMokuhyo FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Shared by both GetList overloads and GetGroupList, whose queries all select
            // FoodKbnGroupId, FoodKbnId and Mokuhyo plus a name column.
            NutritionService.BObject.FoodKbnMokuhyo foodKbnMokuhyo = new NutritionService.BObject.FoodKbnMokuhyo();
            foodKbnMokuhyo.FoodKbnGroupId = NutritionService.Classes.DBService.GetInt("FoodKbnGroupId", 0, r_dtrRecord);
            foodKbnMokuhyo.FoodKbnId = NutritionService.Classes.DBService.GetInt("FoodKbnId", 0, r_dtrRecord);
            foodKbnMokuhyo.Mokuhyo = NutritionService.Classes.DBService.GetDouble("Mokuhyo", 0, r_dtrRecord);
            foodKbnMokuhyo.FoodKbnName = NutritionService.Classes.DBService.GetString("foodKbnName", "", r_dtrRecord);
            return foodKbnMokuhyo;
        }


        /// <summary>
        /// 食品区分分類目標値リストを保存する
        /// </summary>
        /// <returns></returns>
        public bool Save(string pGroupCode, List<NutritionService.BObject.FoodKbnMokuhyo> FoodKbnMokuhyoList)
        {
            Classes.PosGreService posGre = new Classes.PosGreService();
            string sqlStatement = "";

            // The delete and all inserts run inside one transaction, so either the whole
            // replacement is committed or it is rolled back.
            Classes.DBService.BeginTrans();

            // Clears every row of the group code with a group id above zero; the list then becomes
            // the complete new set, and an empty list leaves no such rows after commit.
            sqlStatement = "DELETE  FROM FoodKbnMokuhyo WHERE " + NutritionService.Classes.DBService.SetWhereGroupCode(pGroupCode) + " AND foodkbngroupid > 0";

            try
            {
                posGre.GetCommand(sqlStatement).ExecuteNonQuery();
                foreach (NutritionService.BObject.FoodKbnMokuhyo foodKbnMokuhyoTemp in FoodKbnMokuhyoList)
                {
                    // Values are positional, so their order must follow the table's columns: the
                    // group-code prefix, group id, category id, target, then the columns added by
                    // GetSqlInsertAdd.
                    sqlStatement = "INSERT INTO FoodKbnMokuhyo VALUES (";
                    sqlStatement += NutritionService.Classes.DBService.GetSqlGroupCode();
                    sqlStatement += foodKbnMokuhyoTemp.FoodKbnGroupId + ",";
                    sqlStatement += foodKbnMokuhyoTemp.FoodKbnId + ",";
                    sqlStatement += foodKbnMokuhyoTemp.Mokuhyo;
                    sqlStatement += Classes.DBService.GetSqlInsertAdd();
                    sqlStatement += ")";
                    posGre.GetCommand(sqlStatement).ExecuteNonQuery();
                }

                // Commit happens only after every insert has succeeded; any thrown insert jumps to
                // the rollback instead.
                Classes.DBService.CommitTrans();
                return true;
            }
            catch (System.Exception ex)
            {
                // The error is logged before the rollback, and false tells the caller nothing was
                // changed.
                NutritionService.BLogic.LogTblManager.Save((int)Classes.MessageIndex.ERROR_MSG, GetType().FullName + "," + MethodBase.GetCurrentMethod().Name, ex.Message);
                Classes.DBService.RollbackTrans();
                return false;
            }
        }

        #region Dispose Methods

        /// <summary>
        /// The Component is the only resource the dispose pattern releases; it is disposed only on
        /// the explicit Dispose path, not from the finalizer.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        ~FoodKbnGroupMokuhyoDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
