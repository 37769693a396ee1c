/*
 * Reads and writes category group names (FoodKbnGroupMaster rows keyed by group code and
 * FoodKbnGroupId). GetList returns every group row for a group code. The single-item Save upserts
 * one row after counting matches, while the list Save only updates existing rows inside one
 * DBService transaction. Names are bound as parameters with null turned into an empty string,
 * while IDs are concatenated into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.BLogic;

namespace NutritionService.DLayer
{
    public class FoodKbnGroupMasterDL : IDisposable
    {
        private bool disposed;

        public List<FoodKbnGroupMaster> GetList(string pGroupCode)
        {
            var oDBService = new PosGreService();
            List<FoodKbnGroupMaster> oRetList = new List<FoodKbnGroupMaster>();
            // On any exception the error is logged, RollbackTrans is called, and the rows read
            // before the failure are returned, so a failure looks like a short or empty list to
            // the caller.
            string sQuery = "SELECT * FROM FoodKbnGroupMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode);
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
            }
            catch (Exception oExp)
            {
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    oExp.Message);
                DBService.RollbackTrans();
            }
            return oRetList;
        }

        /// <summary>
        /// データ行からレコードに変換
        /// </summary>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        private FoodKbnGroupMaster FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Only the ID and name columns are read; the other columns returned by SELECT * are
            // ignored.
            return new FoodKbnGroupMaster
            {
                FoodKbnGroupId = DBService.GetInt("FoodKbnGroupId", 0, r_dtrRecord),
                FoodKbnGroupName = DBService.GetString("FoodKbnGroupName", "", r_dtrRecord),
            };
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="rFoodKbnGroupMaster"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, FoodKbnGroupMaster rFoodKbnGroupMaster)
        {
            var oDBService = new PosGreService();
            if (rFoodKbnGroupMaster == null)
            {
                return false;
            }

            string sQuery = "";
            bool blBeUpdate = false;
            // Upserts: an existing row for this ID gets its name updated, otherwise a row is
            // inserted. The count query sits outside the try, so its exceptions reach the caller,
            // while a failing write returns false.
            sQuery = "SELECT COUNT(*) FROM FoodKbnGroupMaster WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                " AND FoodKbnGroupId =" + rFoodKbnGroupMaster.FoodKbnGroupId;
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
                sQuery += "UPDATE FoodKbnGroupMaster SET ";
                sQuery += " FoodKbnGroupName=@FoodKbnGroupName";
                sQuery += DBService.GetSqlUpdateAdd();
                sQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                    " AND FoodKbnGroupId =" + rFoodKbnGroupMaster.FoodKbnGroupId;
            }
            else
            {
                sQuery = "";
                // There is no column list, so the values follow the table's column order: group
                // code, FoodKbnGroupId, name, then whatever GetSqlInsertAdd appends.
                sQuery += "INSERT INTO FoodKbnGroupMaster VALUES (@GroupCode, ";
                sQuery += rFoodKbnGroupMaster.FoodKbnGroupId + ",";
                sQuery += "@FoodKbnGroupName";
                sQuery += DBService.GetSqlInsertAdd();
                sQuery += ")";
            }
            using (var oCmd = oDBService.GetCommand(sQuery))
            {
                oCmd.Parameters.AddWithValue("@FoodKbnGroupName", rFoodKbnGroupMaster.FoodKbnGroupName ?? "");
                // @GroupCode appears only in the INSERT text; the UPDATE puts the group into its
                // WHERE clause.
                if (!blBeUpdate)
                {
                    oCmd.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                }
                try
                {
                    // Zero affected rows is reported as false.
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
        /// <param name="rFoodKbnGroupMasterList"></param>
        /// <returns></returns>
        public bool Save(string pGroupCode, List<FoodKbnGroupMaster> rFoodKbnGroupMasterList)
        {
            var oDBService = new PosGreService();
            bool blRet = false;
            // A null list returns false before any transaction starts.
            if (rFoodKbnGroupMasterList == null)
            {
                return blRet;
            }
            DBService.BeginTrans();
            try
            {
                foreach (FoodKbnGroupMaster oData in rFoodKbnGroupMasterList)
                {
                    // This only updates: an ID with no existing row affects nothing and is not
                    // reported, so new groups must go through the single-item Save.
                    string sQuery = "UPDATE FoodKbnGroupMaster SET FoodKbnGroupName = @FoodKbnGroupName";
                    sQuery += DBService.GetSqlUpdateAdd();
                    sQuery += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) +
                        " AND FoodKbnGroupID = " + oData.FoodKbnGroupId;
                    var oCmd = oDBService.GetCommand(sQuery);
                    oCmd.Parameters.AddWithValue("@FoodKbnGroupName", oData.FoodKbnGroupName ?? "");
                    oCmd.ExecuteNonQuery();
                }
                DBService.CommitTrans();
                return true;
            }
            catch (Exception oExp)
            {
                // Any exception, including one from GetCommand, is logged, rolled back and
                // returned as false, even if earlier items were already updated.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, this.GetType().FullName + "," +
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    oExp.Message);
                DBService.RollbackTrans();
                return false;
            }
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
        ~FoodKbnGroupMasterDL()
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
