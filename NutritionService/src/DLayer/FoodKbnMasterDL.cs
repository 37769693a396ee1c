/*
 * Loads and rewrites the food category masters of one group code in FoodKbnMaster. GetList reads
 * the group's rows in SortID order and records in an instance flag whether the read threw.
 * Save(list) opens a transaction through DBService, reads the current masters, has
 * FoodKbnDataDL.ConvertMasterID work from the old and new lists, deletes all of the group's
 * masters and writes each new entry through the private Save. Every return after a failed step is
 * preceded by RollbackTrans, and CommitTrans runs only after every entry has been written.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    /// <summary>
    /// 食品区分マスターDL
    /// </summary>
    public class FoodKbnMasterDL : IDisposable
    {
        /// <summary>
        /// Set false at the start of each GetList and true when its query throws. GetList returns a
        /// list either way, so this flag is how Save(list) tells a failed read from a group that
        /// has no masters. It reflects only the latest GetList call on this instance.
        /// </summary>
        private bool getListFailed = false;

        /// <summary>
        /// 食品区分リストを取得する
        /// </summary>
        /// <returns></returns>
        public List<NutritionService.BObject.FoodKbnMaster> GetList(string pGroupCode)
        {
            NpgsqlCommand dbcCommand;
            NpgsqlDataReader dtrRecord;
            NutritionService.Classes.PosGreService posGre = new PosGreService();
            List<NutritionService.BObject.FoodKbnMaster> rFoodKbnMasterList = new List<NutritionService.BObject.FoodKbnMaster>();
            string sqlStatement;
            sqlStatement = "SELECT * FROM FoodKbnMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            sqlStatement += " ORDER BY SortID";
            // Cleared before each read so that a failure from an earlier call on this instance
            // does not carry over.
            getListFailed = false;
            try
            {
                using (dbcCommand = posGre.GetCommand(sqlStatement))
                {
                    using (dtrRecord = dbcCommand.ExecuteReader())
                    {
                        if (dtrRecord.HasRows == true)
                        {
                            while (dtrRecord.Read())
                            {
                                rFoodKbnMasterList.Add(FillDataRecord(dtrRecord));
                            }
                        }
                        dtrRecord.Close();
                    }
                }
            }
            catch (Exception) { getListFailed = true; }
            // After a failure the list holds whatever rows were read before the exception, which
            // may be none.
            return rFoodKbnMasterList;

        }

        /// <summary>
        /// 食品区分を保存する
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <param name="rFoodKbnMaster"></param>
        /// <returns></returns>
        private bool Save(string pGroupCode, NutritionService.BObject.FoodKbnMaster rFoodKbnMaster)
        {

            NpgsqlCommand dbcCommand;
            NutritionService.Classes.PosGreService posGre = new PosGreService();

            // A null entry counts as a failed write, so in Save(list) it rolls back the whole
            // save.
            if (rFoodKbnMaster == null)
                return false;

            //   Check availablity of food source
            string querySql;
            querySql = "";
            bool isExists = false;
            querySql = "SELECT COUNT(*) FROM FoodKbnMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKbnMasterID=" + rFoodKbnMaster.FoodKbnMasterID;
            // A failure of this count is reported to the caller as false.
            try
            {
                using (dbcCommand = posGre.GetCommand(querySql))
                {
                    // Inside Save(list) the group was just emptied, so this finds a row only when the
                    // list repeats an ID. The later entry then updates the earlier one.
                    if (NMService.ConvertToInt(dbcCommand.ExecuteScalar().ToString()) > 0)
                    {
                        isExists = true;
                    }
                }
            }
            catch
            {
                return false;
            }

            #region and Insert and Update

            // An existing row keeps its ID and gets its SortID and name overwritten. Otherwise a
            // new row is inserted.
            if (isExists)
            {
                querySql = "";
                querySql += "UPDATE FoodKbnMaster SET SortID=" + rFoodKbnMaster.SortID + ",";
                querySql += " FoodKbnName=@FoodKbnName";
                // Whatever GetSqlUpdateAdd returns is placed between the name assignment and the
                // WHERE clause.
                querySql += NutritionService.Classes.DBService.GetSqlUpdateAdd();
                querySql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND FoodKbnMasterID =" + rFoodKbnMaster.FoodKbnMasterID;
            }
            else
            {
                querySql = "";
                // VALUES is positional: group code, FoodKbnMasterID, SortID, name, then the
                // columns from GetSqlInsertAdd.
                querySql += "INSERT INTO FoodKbnMaster VALUES (@GroupCode, ";
                querySql += rFoodKbnMaster.FoodKbnMasterID + ",";
                querySql += rFoodKbnMaster.SortID + ",";
                querySql += "@FoodKbnName";
                querySql += NutritionService.Classes.DBService.GetSqlInsertAdd();
                querySql += ")";
            }
            using (dbcCommand = posGre.GetCommand(querySql))
            {
                try
                {
                    // The name is sent as a parameter rather than pasted into the SQL, so quotes
                    // in it do not end the string literal.
                    dbcCommand.Parameters.AddWithValue("@FoodKbnName", rFoodKbnMaster.FoodKbnName);
                    // Only the INSERT text contains @GroupCode. The UPDATE puts the group code
                    // into its WHERE clause.
                    if (!isExists)
                        dbcCommand.Parameters.AddWithValue("@GroupCode", pGroupCode);
                    // Success means at least one row was affected. An UPDATE whose WHERE clause
                    // matches nothing returns false.
                    if (dbcCommand.ExecuteNonQuery() > 0)
                        return true;
                    return false;
                }
                catch
                {
                    // Any error here, including one from adding a parameter, is reported as false
                    // and is not rethrown.
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 食品区分リストを保存する
        /// </summary>
        /// <param name="rFoodKbnMasterList"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, List<NutritionService.BObject.FoodKbnMaster> rFoodKbnMasterList)
        {
            NpgsqlCommand dbcCommand;
            NutritionService.Classes.PosGreService posGre = new PosGreService();
            // Each return below is preceded by RollbackTrans or CommitTrans.
            NutritionService.Classes.DBService.BeginTrans();
            //候補ID変更処理
            using (FoodKbnDataDL foodKbnDataDL = new FoodKbnDataDL())
            {
                // Gets the current masters before the delete below. After the delete the old IDs
                // could no longer be read for conversion.
                List<NutritionService.BObject.FoodKbnMaster> currentList = GetList(pGroupCode);
                // The flag is tested first, so a failed read stops the save before ConvertMasterID
                // can treat an empty current list as real data. A false result from
                // ConvertMasterID also aborts the save.
                if (getListFailed || !foodKbnDataDL.ConvertMasterID(pGroupCode, rFoodKbnMasterList, currentList))
                {
                    NutritionService.Classes.DBService.RollbackTrans();
                    return false;
                }
            }
            string querySql;
            querySql = "";
            // Every master of the group is removed, not only those missing from the new list. The
            // loop below writes the whole new list back.
            querySql = "DELETE  FROM FoodKbnMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            try
            {
                using (dbcCommand = posGre.GetCommand(querySql))
                {
                    dbcCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                NutritionService.Classes.DBService.RollbackTrans();
                return false;
            }
            // A null or empty list still commits the delete and leaves the group with no masters.
            if (rFoodKbnMasterList != null)
                foreach (NutritionService.BObject.FoodKbnMaster foodKbnMaster in rFoodKbnMasterList)
                {
                    // Any entry that fails rolls back the delete and every entry written before
                    // it.
                    if (!Save(pGroupCode, foodKbnMaster))
                    {
                        NutritionService.Classes.DBService.RollbackTrans();
                        return false;
                    }
                }
            NutritionService.Classes.DBService.CommitTrans();

            return true;
        }

        /// <summary>
        /// データオブジェクトを作る
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private NutritionService.BObject.FoodKbnMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Maps one row by column name. The DBService readers are given 0 or an empty string as
            // the default for each field.
            NutritionService.BObject.FoodKbnMaster foodKbnMaster = new NutritionService.BObject.FoodKbnMaster();
            foodKbnMaster.FoodKbnMasterID = NutritionService.Classes.DBService.GetInt("FoodKbnMasterID", 0, r_dtrRecord);
            foodKbnMaster.SortID = NutritionService.Classes.DBService.GetInt("SortID", 0, r_dtrRecord);
            foodKbnMaster.FoodKbnName = NutritionService.Classes.DBService.GetString("FoodKbnName", "", r_dtrRecord);
            return foodKbnMaster;
        }


        #region Dispose Methods

        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer runs only when Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~FoodKbnMasterDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
