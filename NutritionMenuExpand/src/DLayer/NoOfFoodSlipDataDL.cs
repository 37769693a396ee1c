/*
 * Reads and rewrites the OrNumDenInfo table of food count slips, where each row has an ID, sort
 * order, name, a boolean ZanNumDen flag and a DayMenuId. Single-value lookups turn a sort order
 * into an ID or an ID into a name. GetList returns every row ordered by SortId through
 * FillDataRecord, and Save replaces the whole table inside one DBService transaction while
 * renumbering IDs. Dispose only releases an internal Component.
 */
using System;
using System.Collections.Generic;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BObject;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;

namespace NutritionMenuExpand.DLayer
{
    /// <summary>
    /// 食数伝票データレイヤクラス
    /// </summary>
    public class NoOfFoodSlipDataDL : IDisposable
    {
        /// <summary>
        /// Disposeでのリソース解放の発生状況を記録するフラグ
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 食数伝票の表示順番取得処理
        /// </summary>
        /// <param name="OrderNo">順番</param>
        /// <returns>食数伝票の表示順番</returns>
        ///<RowVersion>2016/05/17</RowVersion>
        public int GetID(int OrderNo)
        {
            var aPosGreService = new PosGreService();

            int aRtnVal = 0;
            // Returns the NumDenId of the row whose SortId equals OrderNo, not a sort order; it is
            // 0 when no row has that SortId.
            string aQuery = "select NumDenId from OrNumDenInfo where SortId = " + OrderNo;
            var aDb = aPosGreService.GetCommand(aQuery);
            if (aDb.ExecuteScalar() != null)
            {
                aRtnVal = NMService.ConvertToInt(aDb.ExecuteScalar().ToString());
            }
            aDb.Dispose();

            return aRtnVal;
        }

        /// <summary>
        /// 名称取得処理
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>名称</returns>
        /// <history>
        /// 2016/05/20
        /// </history>
        public string GetName(int ID)
        {
            var aPosGreService = new PosGreService();

            string aQuery = "select NumDenName from OrNumDenInfo where NumDenId = " + ID;
            var aDb = aPosGreService.GetCommand(aQuery);
            string aRtnVal = "";
            // When no row has this ID, the result is "".
            if (aDb.ExecuteScalar() != null)
            {
                aRtnVal = aDb.ExecuteScalar().ToString();
            }
            aDb.Dispose();

            return aRtnVal;
        }

        /// <summary>
        /// 食数伝票情報データ取得（一覧）処理
        /// </summary>
        /// <returns>食数伝票情報データ</returns>
        /// <history>
        /// 2016/05/20
        /// </history>
        public List<NoOfFoodSlipData> GetList()
        {
            var aPosGreService = new PosGreService();

            var aRtnData = new List<NoOfFoodSlipData>();

            // Rows come back in SortId order; an empty table gives an empty list, not null.
            string aQuery = "select * FROM OrNumDenInfo Order by SortId";

            using (var aDb = aPosGreService.GetCommand(aQuery))
            {
                using (var aDtrRec = aDb.ExecuteReader())
                {
                    if (aDtrRec.HasRows == true)
                    {
                        while (aDtrRec.Read() == true)
                        {
                            aRtnData.Add(this.FillDataRecord(aDtrRec));
                        }
                    }
                    aDtrRec.Close();
                }
            }

            return aRtnData;
        }

        /// <summary>
        /// 食数伝票情報データ保存処理
        /// </summary>
        /// <param name="rNoOfFoodSlipDataList">食数伝票情報データ</param>
        /// <returns>保存データ</returns>
        /// <history>
        /// 2016/05/20
        /// </history>
        public List<NoOfFoodSlipData> Save(List<NoOfFoodSlipData> rNoOfFoodSlipDataList)
        {
            var aPosGreService = new PosGreService();

            // A null or empty list returns null before any transaction starts, which leaves the
            // table untouched.
            if (rNoOfFoodSlipDataList == null)
            {
                return null;
            }

            if (rNoOfFoodSlipDataList.Count == 0)
            {
                return null;
            }

            List<NoOfFoodSlipData> aRtnDatas = new List<NoOfFoodSlipData>();

            DBService.BeginTrans();

            string aSql = "";
            // Every existing row is deleted, so the table ends up holding only the saved list.
            aSql = "DELETE  FROM OrNumDenInfo";
            NpgsqlCommand aDb;
            try
            {
                using (aDb = aPosGreService.GetCommand(aSql))
                {
                    aDb.ExecuteNonQuery();
                }
            }
            catch
            {
                // A failed delete rolls back and returns null without showing a message.
                DBService.RollbackTrans();

                return null;
            }

            // New IDs start at 1 and rise by one per insert, and each new value is written back
            // into the caller's item. For example, three separate items with IDs 7, 3 and 9 are
            // stored and returned as 1, 2 and 3.
            int aID = 1;
            foreach (var aData in rNoOfFoodSlipDataList)
            {
                System.Text.StringBuilder aBuilder = new System.Text.StringBuilder();

                // After the delete, a match means this ID was already written earlier in the loop,
                // including an ID just assigned from aID. That row is then updated instead of
                // inserted only when this same item wrote it earlier in the loop.
                aSql = "select count(*) from OrNumDenInfo WHERE NumDenId = " + aData.食数伝票ID;
                int aRtn = 0;
                using (aDb = aPosGreService.GetCommand(aSql))
                {
                    aRtn = NMService.ConvertToInt(aDb.ExecuteScalar().ToString());
                }
                if (aRtn == 0 || !aRtnDatas.Exists(aSaved => ReferenceEquals(aSaved, aData)))
                {
                    aData.食数伝票ID = aID;
                    // The INSERT names no columns, so the values follow table column order: the
                    // GetSqlGroupCode prefix, ID, sort order, name, ZanNumDen, DayMenuId, then the
                    // GetSqlInsertAdd text.
                    aBuilder.Append("INSERT INTO OrNumDenInfo VALUES(" + DBService.GetSqlGroupCode());
                    aBuilder.Append(aData.食数伝票ID + ",");
                    aBuilder.Append(aData.順番 + ",");
                    // An empty name is stored as SQL null, with no placeholder.
                    aBuilder.Append((aData.食数伝票名.Length == 0 ? "null," : "@NumDenName,"));
                    // bool.ToString writes True or False, which PostgreSQL reads as boolean
                    // literals.
                    aBuilder.Append(aData.既定食数伝票.ToString() + ",");
                    aBuilder.Append(aData.対応 + DBService.GetSqlInsertAdd() + ")");
                    aID++;
                }
                else
                {
                    aBuilder.Append("UPDATE OrNumDenInfo SET ");
                    aBuilder.Append("SortId = " + aData.順番 + ",");
                    aBuilder.Append("NumDenName = " + (aData.食数伝票名.Length == 0 ? "null," : "@NumDenName,"));
                    aBuilder.Append("ZanNumDen = " + aData.既定食数伝票.ToString() + ",");
                    aBuilder.Append("DayMenuId = " + aData.対応 + DBService.GetSqlUpdateAdd());
                    aBuilder.Append(" WHERE NumDenId = " + aData.食数伝票ID);
                }

                try
                {
                    int aCnt = 0;
                    using (aDb = aPosGreService.GetCommand(aBuilder.ToString()))
                    {
                        // Binds @NumDenName under the same Length test that placed it in the SQL
                        // text; the two checks must stay in step.
                        if (aData.食数伝票名.Length > 0)
                        {
                            aDb.Parameters.AddWithValue("@NumDenName", aData.食数伝票名);
                        }
                        aCnt = aDb.ExecuteNonQuery();
                    }
                    // Each statement must change exactly one row. Otherwise the whole transaction,
                    // including the delete, rolls back and null is returned.
                    if (aCnt != 1)
                    {
                        DBService.RollbackTrans();

                        return null;
                    }
                }
                catch
                {
                    DBService.RollbackTrans();

                    return null;
                }

                aRtnDatas.Add(aData);
            }

            DBService.CommitTrans();

            // Returns the same objects that were passed in, now carrying their renumbered IDs.
            return aRtnDatas;
        }

        /// <summary>
        /// データレコードでのデータ埋め込み処理
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        /// <returns>食数伝票情報データ</returns>
        /// <history>
        /// 2016/05/20
        /// </history>
        private NoOfFoodSlipData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by name with defaults passed to DBService: 0 for numbers, "" for
            // the name and false for ZanNumDen.
            return new NoOfFoodSlipData
            {
                食数伝票ID = DBService.GetInt("NumDenId", 0, r_dtrRecord),
                順番 = DBService.GetInt("SortId", 0, r_dtrRecord),
                食数伝票名 = DBService.GetString("NumDenName", "", r_dtrRecord),
                既定食数伝票 = DBService.GetBool("ZanNumDen", false, r_dtrRecord),
                対応 = DBService.GetInt("DayMenuId", 0, r_dtrRecord)
            };
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        //--------------------------------------------------------------

        #region IDisposeインターフェイスの実装

        /// <summary>
        /// デストライクタでDispose相当の処理を行う
        /// </summary>
        ~NoOfFoodSlipDataDL()
        {
            // Passing false keeps the finalizer from touching the managed Component.
            this.Dispose(false);
        }

        /// <summary>
        /// この型で使用されているすべてのリソースを解放する
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 実際の解放処理
        /// </summary>
        /// <param name="Disposing">Dispose呼出し状況</param>
        private void Dispose(bool Disposing)
        {
            // The flag turns any repeated Dispose call into a no-op.
            if (disposed == false)
            {
                if (Disposing == true)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }
        #endregion

    }
}
