/*
 * Reads and rewrites the food unit master table in PostgreSQL through PosGreService commands.
 * GetList maps each row to a FoodUnitMaster through FillDataRecord. The single-item Save chooses
 * UPDATE or INSERT by counting rows that already carry the same FoodUnitMasterID. The list Save
 * replaces the whole table inside a DBService transaction. It first lets FoodUnitDataDL remap unit
 * conversion data from the current rows to the new list, then deletes every row and saves each new
 * item, rolling back on the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System.ComponentModel;			//IDisposable

using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

//******************************************************************
//
//		ｸﾗｽ概要			:	単位マスタDL
//******************************************************************
namespace NutritionService.DLayer
{
    public class FoodUnitMasterDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// Returns an empty list, never null, when the table has no rows. Database errors are not
        /// caught here and reach the caller.
        /// </summary>
        public List<FoodUnitMaster> GetList()
        {
            PosGreService pgu = new PosGreService();
            string str;
            NpgsqlDataReader dtrRecord;
            List<FoodUnitMaster> rFoodUnitMaster = new List<FoodUnitMaster>();
            str = "SELECT * FROM FoodUnitMaster";
            using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
            {
                using (dtrRecord = cmdToDo.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            //１件ごとにデータセットにデータを追加
                            rFoodUnitMaster.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return rFoodUnitMaster;
        }

        /// <summary>
        /// Returns false for a null item, and when the write changes no rows or throws. An
        /// exception from the existence check below is not caught and propagates.
        /// </summary>
        public bool Save(FoodUnitMaster rFoodUnitMaster)
        {
            PosGreService pgu = new PosGreService();
            if (rFoodUnitMaster == null)
            {
                return false;
            }

            string str = "";
            bool dataCheckFlg = false;

            //テーブルデータ存在チェック
            str = "SELECT COUNT(*) FROM FoodUnitMaster" + 
                      " WHERE FoodUnitMasterID=" + rFoodUnitMaster.FoodUnitMasterID;
            using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
            {
                // COUNT(*) always yields one value, so ToString runs on a non-null result. Any
                // count above zero means the ID exists and the UPDATE branch is taken.
                if (NMService.ConvertToInt(cmdToDo.ExecuteScalar().ToString()) > 0)
                {
                    //Updateに変更
                    dataCheckFlg = true;
                }
            }

            
            // 更新
            if (dataCheckFlg)
            {
                str = "";
                str = str + "UPDATE FoodUnitMaster SET ";
                str = str + " FoodUnitName=@FoodUnitName";
                str = str + DBService.GetSqlUpdateAdd();
                str = str + " WHERE FoodUnitMasterID=" + rFoodUnitMaster.FoodUnitMasterID;
            }
            // 新規
            else
            {
                str = "";
                // The INSERT names no columns, so values go by the table's column order: ID, name,
                // then whatever DBService.GetSqlInsertAdd appends.
                str = str + "INSERT INTO FoodUnitMaster VALUES (";
                str = str + "" + rFoodUnitMaster.FoodUnitMasterID + ",";
                str = str + "@FoodUnitName";
                str = str + DBService.GetSqlInsertAdd();
                str = str + ")";
            }
            using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
            {
                // A null name is stored as an empty string rather than NULL.
                cmdToDo.Parameters.AddWithValue("FoodUnitName", rFoodUnitMaster.FoodUnitName ?? "");
                try
                {
                    if (cmdToDo.ExecuteNonQuery() > 0)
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
        /// Replaces the table with the given list in one transaction. Each exit path either commits
        /// or rolls back, and an exception from the conversion step is rethrown after the rollback.
        /// </summary>
        public bool Save(List<FoodUnitMaster> rFoodUnitMasterList)
        {
            PosGreService pgu = new PosGreService();
            DBService.BeginTrans();
            string str;
            //まずは単位変換データ更新
            using (FoodUnitDataDL foodUnitDataDL = new FoodUnitDataDL())
            {
                bool converted;
                try
                {
                    // GetList runs here, before the DELETE below, so the converter compares the
                    // new list with the old rows; run after the DELETE it would receive an empty
                    // list.
                    converted = foodUnitDataDL.ConvertMasterID(rFoodUnitMasterList, this.GetList());
                }
                catch
                {
                    DBService.RollbackTrans();
                    throw;
                }
                if (!converted)
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }


            //食品単位マスタ
            str = "DELETE  FROM FoodUnitMaster";
            using (NpgsqlCommand cmdToDo = pgu.GetCommand(str))
            {
                try
                {
                    cmdToDo.ExecuteNonQuery();
                }
                catch
                {
                    DBService.RollbackTrans();
                    return false;
                }
            }
            // The table was just emptied, so each Save takes its INSERT branch. If the list holds
            // the same ID twice, the second finds the first and becomes an UPDATE of its name. A
            // null list skips the loop and commits an empty table.
            if (rFoodUnitMasterList != null)
            {
                foreach (FoodUnitMaster foodUnitMaster in rFoodUnitMasterList)
                {
                    if (!this.Save(foodUnitMaster))
                    {
                        DBService.RollbackTrans();
                        return false;
                    }
                }
            }
            DBService.CommitTrans();
            return true;
        }

        private FoodUnitMaster FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            FoodUnitMaster ret = new FoodUnitMaster();
            ret.FoodUnitMasterID = DBService.GetInt("FoodUnitMasterID", 0, r_dtrRecord);
            ret.FoodUnitName = DBService.GetString("FoodUnitName", "", r_dtrRecord);
            return ret;
        }

        // 独自デストラクタ
        #region.DisposableDestructor.
        private Component component = new Component();//何かしら継承しないとIDisposableを使えないから
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose passes true and releases the helper Component, while the finalizer passes false
        /// and leaves that managed object alone. The disposed flag turns every call after the first
        /// into a no-op.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!(this.disposed))
            {
                if (disposing)
                {
                    component.Dispose();
                }
                this.disposed = true;
            }
        }
        ~FoodUnitMasterDL()
        {
            Dispose(false);
        }
        #endregion

    }
}
