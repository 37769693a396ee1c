/*
 * Replaces the current group's category targets (FoodKbnMokuhyo rows) within a DBService
 * transaction: every row of the group is deleted, then one row is inserted per list item. Only the
 * target value is bound as a parameter; the group code comes from DBService's own group helpers,
 * and the IDs are concatenated into the SQL.
 */
using System;
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionService.DLayer
{
    public class FoodKbnGroupDataDL : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// 食品区分目標保存
        /// </summary>
        /// <param name="FoodKbnMokuhyoList"></param>
        /// <returns></returns>
        public bool Save(List<FoodKbnMokuhyo> FoodKbnMokuhyoList)
        {
            var oDBService = new PosGreService();
            string sQuery = "";
            DBService.BeginTrans();

            // The DELETE runs before the try, so an exception here propagates with the transaction
            // still begun. An empty list still deletes everything and commits, leaving the group
            // with no targets.
            sQuery = "DELETE  FROM FoodKbnMokuhyo WHERE " + DBService.GetWhereGroupCode();
            oDBService.GetCommand(sQuery).ExecuteNonQuery();
            try
            {
                // A null list throws inside the try and is handled like any failed insert.
                foreach (FoodKbnMokuhyo foodKbnMokuhyo in FoodKbnMokuhyoList)
                {
                    // No column list: the values must follow the table's column order, starting
                    // with group code, FoodKbnGroupId, FoodKbnId, Mokuhyo, then whatever
                    // GetSqlInsertAdd appends.
                    sQuery = "INSERT INTO FoodKbnMokuhyo VALUES (";
                    sQuery += DBService.GetSqlGroupCode();
                    sQuery += foodKbnMokuhyo.FoodKbnGroupId + ",";
                    sQuery += foodKbnMokuhyo.FoodKbnId + ",";
                    sQuery += "@Mokuhyo";
                    sQuery += DBService.GetSqlInsertAdd();
                    sQuery += ")";
                    var command = oDBService.GetCommand(sQuery);
                    command.Parameters.AddWithValue("@Mokuhyo", foodKbnMokuhyo.Mokuhyo);
                    command.ExecuteNonQuery();
                }
                DBService.CommitTrans();
                return true;
            }
            catch (Exception oExp)
            {
                // Any failed insert lands here; RollbackTrans is called and false is returned, so
                // the caller sees a single failure for the whole replacement.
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
        ~FoodKbnGroupDataDL()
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
