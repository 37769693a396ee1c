/*
 * Reads and rewrites the OrKindInfo table, which holds each food kind's sort order, explanation
 * and five Kbn settings, through commands taken from a PosGreService created inside each method.
 * Lookups by name or ID keep only the first matching row and map it with FillDataRecord. GetName
 * then turns the first non-blank Kbn setting into a display name through FoodKindDevDataDL.
 * GetList merges the food kind master from FoodKindMasterManager with these rows, and Save
 * replaces the whole table inside one DBService transaction. Instances hold no connection; Dispose
 * only releases an internal Component.
 */
using System;
using System.Collections.Generic;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;

namespace NutritionMenuExpand.DLayer
{
    /// <summary>
    /// 食種情報マスタデータレイヤクラス
    /// </summary>
    public class FoodKindInfDataDL : IDisposable
    {
        /// <summary>
        /// Disposeでのリソース解放の発生状況を記録するフラグ
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// 食種の表示順番取得処理
        /// </summary>
        /// <param name="Name">食種名</param>
        /// <returns>食種の表示順番</returns>
        ///<RowVersion>2016/05/20</RowVersion>
        public int GetOrderNo(string Name)
        {
            var aPosGreService = new PosGreService();

            int aRtnVal = 0;
            // The name is bound as a parameter, so a null name is sent as "" and matches only rows
            // with an empty name.
            string aQuery = "select SortId from OrKindInfo where FoodKindName = @FoodKindName";
            var aDb = aPosGreService.GetCommand(aQuery);
            aDb.Parameters.AddWithValue("@FoodKindName", Name ?? "");
            // ExecuteScalar returns null when no row has this name, so an unknown name gives 0.
            if (aDb.ExecuteScalar() != null)
            {
                // When several rows share the name, the SortId of the first row returned is used.
                aRtnVal = NMService.ConvertToInt(aDb.ExecuteScalar().ToString());
            }
            aDb.Dispose();

            return aRtnVal;
        }

        /// <summary>
        /// 食種名称取得処理
        /// </summary>
        /// <param name="Name">食種</param>
        /// <param name="pGroupCode">グループ企業コード</param>
        /// <returns>食種名称</returns>
        /// <history>
        /// 2016/05/22
        /// </history>
        public string GetName(string Name, string pGroupCode)
        {
            var aPosGreService = new PosGreService();

            string aQuery = "select * from OrKindInfo where FoodKindName = @FoodKindName";

            var aRtnSclRecords = new List<FoodKindInfData>();

            using (var aDb = aPosGreService.GetCommand(aQuery))
            {
                aDb.Parameters.AddWithValue("@FoodKindName", Name ?? "");
                using (var aDtrRec = aDb.ExecuteReader())
                {
                    if (aDtrRec.HasRows == true)
                    {
                        // The break stops the loop after one FillDataRecord, so only the first row
                        // with this name is kept and any duplicates are ignored.
                        while (aDtrRec.Read() == true)
                        {
                            aRtnSclRecords.Add(this.FillDataRecord(aDtrRec));
                            break;
                        }
                    }
                    aDtrRec.Close();
                }
            }

            string aRtnVal = "";

            // When no row matches, "" is returned without opening FoodKindDevDataDL.
            if (aRtnSclRecords.Count == 0)
            {
                return aRtnVal;
            }

            using (var aDl = new FoodKindDevDataDL())
            {
                // Kbn1 to Kbn5 are checked in that order, and the first non-blank one decides the
                // index 1 to 5 passed to GetDispName. For example, Kbn1 "  " and Kbn2 "A" give
                // GetDispName(2, pGroupCode). When all five are blank, the result stays "".
                if (aRtnSclRecords[0].一般食区分設定.Trim().Length > 0)
                {
                    aRtnVal = aDl.GetDispName(1, pGroupCode);
                }
                else if (aRtnSclRecords[0].特別食区分設定.Trim().Length > 0)
                {
                    aRtnVal = aDl.GetDispName(2, pGroupCode);
                }
                else if (aRtnSclRecords[0].他食１区分設定.Trim().Length > 0)
                {
                    aRtnVal = aDl.GetDispName(3, pGroupCode);
                }
                else if (aRtnSclRecords[0].他食２区分設定.Trim().Length > 0)
                {
                    aRtnVal = aDl.GetDispName(4, pGroupCode);
                }
                else if (aRtnSclRecords[0].他食３区分設定.Trim().Length > 0)
                {
                    aRtnVal = aDl.GetDispName(5, pGroupCode);
                }
            }

            return aRtnVal;
        }

        /// <summary>
        /// Returns the first OrKindInfo row whose FoodKindId equals rFoodKindID, or null when none
        /// exists; the int is written straight into the SQL text.
        /// </summary>
        public FoodKindInfData GetItem(int rFoodKindID)
        {
            var aPosGreService = new PosGreService();

            string aQueryText = "select * from OrKindInfo where FoodKindId = " + rFoodKindID.ToString() + "";

            var aRtnSclRecords = new List<FoodKindInfData>();

            FoodKindInfData aRtnVal = null;

            using (var aDb = aPosGreService.GetCommand(aQueryText))
            {
                using (var aDtrRec = aDb.ExecuteReader())
                {
                    if (aDtrRec.HasRows == true)
                    {
                        while (aDtrRec.Read() == true)
                        {
                            aRtnVal = this.FillDataRecord(aDtrRec);
                            break;
                        }
                    }
                    aDtrRec.Close();
                }
            }

            return aRtnVal;
        }

        /// <summary>
        /// Matches FoodKindName through a parameter instead of the ID, with a null name sent as "";
        /// returns the first matching row or null.
        /// </summary>
        public FoodKindInfData GetItem(string rFoodKind)
        {
            var aPosGreService = new PosGreService();

            string aQueryText = "select * from OrKindInfo where FoodKindName = @FoodKindName";

            var aRtnSclRecords = new List<FoodKindInfData>();

            FoodKindInfData aRtnVal = null;

            using (var aDb = aPosGreService.GetCommand(aQueryText))
            {
                aDb.Parameters.AddWithValue("@FoodKindName", rFoodKind ?? "");
                using (var aDtrRec = aDb.ExecuteReader())
                {
                    if (aDtrRec.HasRows == true)
                    {
                        while (aDtrRec.Read() == true)
                        {
                            aRtnVal = this.FillDataRecord(aDtrRec);
                            break;
                        }
                    }
                    aDtrRec.Close();
                }
            }

            return aRtnVal;
        }

        /// <summary>
        /// 使用回数取得処理
        /// </summary>
        /// <param name="rOrderNo">動的入力欄順番</param>
        /// <returns>使用回数1以上、使用していない場合-1</returns>
        /// <history>
        /// 2016/05/23
        /// </history>
        public int UsedCount(int rOrderNo)
        {
            var aPosGreService = new PosGreService();

            string aQuery = "select count(*) from OrKindInfo where ";
            // rOrderNo chooses the column, with 1 to 5 mapping to Kbn1 to Kbn5 in the same order
            // GetName checks them. For example, 3 gives "select count(*) from OrKindInfo where
            // length(Trim(Kbn3))<>0". Any other value returns -1 before the database is touched.
            switch (rOrderNo)
            {
                case 1:
                    aQuery += "length(Trim(Kbn1))<>0";
                    break;

                case 2:
                    aQuery += "length(Trim(Kbn2))<>0";
                    break;

                case 3:
                    aQuery += "length(Trim(Kbn3))<>0";
                    break;

                case 4:
                    aQuery += "length(Trim(Kbn4))<>0";
                    break;

                case 5:
                    aQuery += "length(Trim(Kbn5))<>0";
                    break;

                default:
                    return -1;
            }

            int aRtnVal = -1;
            using (var aDb = aPosGreService.GetCommand(aQuery))
            {
                // count(*) without grouping always yields one row, so the result is the number of
                // rows with a non-blank value in that column, or 0 when there are none.
                aRtnVal = NMService.ConvertToInt(aDb.ExecuteScalar().ToString());
            }

            return aRtnVal;
        }

        /// <summary>
        /// 食種情報データ取得（一覧）処理
        /// </summary>
        /// <param name="pGroupCode">グループ企業コード</param>
        /// <returns>食種情報データ</returns>
        /// <history>
        /// 2016/05/22
        /// </history>
        public List<FoodKindInfData> GetList(string pGroupCode)
        {
            var aRtnData = new List<FoodKindInfData>();

            // The master list decides which food kinds appear and in what order; OrKindInfo
            // contributes only the Kbn settings.
            var aDataList = FoodKindMasterManager.GetList();

            foreach (var aData in aDataList)
            {
                // Runs one query per master entry. A kind with no OrKindInfo row gets a new
                // FoodKindInfData, so its Kbn fields keep that class's defaults.
                var aData2 = this.GetItem(aData.FoodKindID);
                if (aData2 == null)
                {
                    aData2 = new FoodKindInfData();
                }
                // ID, name, explanation and sort order are always overwritten from the master, so
                // the values stored for them in OrKindInfo are never returned here.
                aData2.食種ID = aData.FoodKindID;
                aData2.食種名 = aData.FoodKindName;
                aData2.説明 = aData.Explanation;
                aData2.順番 = aData.SortID;

                aRtnData.Add(aData2);
            }

            aDataList.Clear();

            return aRtnData;
        }

        /// <summary>
        /// 食種情報データ保存処理
        /// </summary>
        /// <param name="rFoodKindInfDataList">食種情報データ</param>
        /// <returns>保存データ</returns>
        /// <history>
        /// 2016/05/22
        /// </history>
        public List<FoodKindInfData> Save(List<FoodKindInfData> rFoodKindInfDataList)
        {
            var aPosGreService = new PosGreService();

            // A null or empty list returns null before any transaction starts, which leaves the
            // table untouched.
            if (rFoodKindInfDataList == null)
            {
                return null;
            }

            if (rFoodKindInfDataList.Count == 0)
            {
                return null;
            }

            List<FoodKindInfData> aRtnDatas = new List<FoodKindInfData>();

            // Each early return after this point calls RollbackTrans first, so a partial save is
            // not committed.
            DBService.BeginTrans();

            string aSql = "";
            // The table is emptied first, so the saved list becomes the whole content and rows
            // whose ID is absent from the list are removed.
            aSql = "DELETE  from OrKindInfo";
            NpgsqlCommand aDb;
            try
            {
                using (aDb = aPosGreService.GetCommand(aSql))
                {
                    aDb.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001",
                   NutritionService.Enums.MessageType.Error, ex.Message);

                DBService.RollbackTrans();
                return null;
            }

            foreach (var aData in rFoodKindInfDataList)
            {
                System.Text.StringBuilder aBuilder = new System.Text.StringBuilder();

                // Because the table was just emptied, this count is non-zero only when an earlier
                // item in the same list carried the same 食種ID; that row is then updated instead of
                // inserted twice.
                aSql = "select count(*) from OrKindInfo WHERE FoodKindId = " + aData.食種ID;
                int aRtn;
                try
                {
                    aDb = aPosGreService.GetCommand(aSql);
                    aRtn = NMService.ConvertToInt(aDb.ExecuteScalar().ToString());
                    aDb.Dispose();
                }
                catch (Exception ex)
                {
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001",
                    NutritionService.Enums.MessageType.Error, ex.Message);

                    DBService.RollbackTrans();
                    return null;
                }
                if (aRtn == 0)
                {
                    // The INSERT names no columns, so the values must stay in table column order:
                    // the GetSqlGroupCode prefix, ID, name, explanation, sort order, Kbn1 to Kbn5,
                    // then the GetSqlInsertAdd text.
                    aBuilder.Append("INSERT INTO OrKindInfo VALUES(" + DBService.GetSqlGroupCode());
                    aBuilder.Append(aData.食種ID + ",");
                    aBuilder.Append("@FoodKindName,");
                    if (aData.説明 != null)
                    {
                        // A blank explanation is written as SQL null instead of a placeholder.
                        aBuilder.Append((aData.説明.ToString().Trim().Length == 0 ? "null," : "@Explanation,"));
                    }
                    else
                    {
                        aBuilder.Append("null,");
                    }
                    aBuilder.Append(aData.順番 + ",");
                    aBuilder.Append("@Kbn1,");
                    aBuilder.Append("@Kbn2,");
                    aBuilder.Append("@Kbn3,");
                    aBuilder.Append("@Kbn4,");
                    aBuilder.Append("@Kbn5"
                        + DBService.GetSqlInsertAdd() + ")");
                }
                else
                {
                    // Rewrites name, explanation, sort order and Kbn1 to Kbn5 for the row with
                    // this ID, following the fragment from GetSqlUpdateAddS.
                    aBuilder.Append("UPDATE OrKindInfo SET " + DBService.GetSqlUpdateAddS() + ",");
                    aBuilder.Append("FoodKindName = @FoodKindName,");
                    aBuilder.Append("Explanation = " + (aData.説明 == null || aData.説明.ToString().Trim().Length == 0 ? "null," : "@Explanation,"));
                    aBuilder.Append("SortId = " + aData.順番 + ",");
                    aBuilder.Append("Kbn1 = @Kbn1,");
                    aBuilder.Append("Kbn2 = @Kbn2,");
                    aBuilder.Append("Kbn3 = @Kbn3,");
                    aBuilder.Append("Kbn4 = @Kbn4,");
                    aBuilder.Append("Kbn5 = @Kbn5");
                    aBuilder.Append(" WHERE FoodKindId = " + aData.食種ID);
                }

                try
                {
                    aDb = aPosGreService.GetCommand(aBuilder.ToString());
                    aDb.Parameters.AddWithValue("@FoodKindName", aData.食種名 ?? "");
                    // @Explanation is bound only under the same condition that put it into the SQL
                    // text. Changing one side alone leaves a placeholder with no value, or an
                    // unused parameter.
                    if (aData.説明 != null && aData.説明.ToString().Trim().Length > 0)
                    {
                        aDb.Parameters.AddWithValue("@Explanation", aData.説明.ToString());
                    }
                    // Null Kbn values are stored as "", which GetName and UsedCount treat as unset
                    // because they test the trimmed length.
                    aDb.Parameters.AddWithValue("@Kbn1", aData.一般食区分設定 ?? "");
                    aDb.Parameters.AddWithValue("@Kbn2", aData.特別食区分設定 ?? "");
                    aDb.Parameters.AddWithValue("@Kbn3", aData.他食１区分設定 ?? "");
                    aDb.Parameters.AddWithValue("@Kbn4", aData.他食２区分設定 ?? "");
                    aDb.Parameters.AddWithValue("@Kbn5", aData.他食３区分設定 ?? "");
                    int aCnt = aDb.ExecuteNonQuery();
                    aDb.Dispose();
                    // Each statement must change exactly one row. Any other count rolls back the
                    // whole save, including the delete, and shows no message.
                    if (aCnt != 1)
                    {
                        DBService.RollbackTrans();
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are reported through DisplayMessage with the exception text
                    // before rolling back, so the user sees the error.
                    NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001",
                    NutritionService.Enums.MessageType.Error, ex.Message);

                    DBService.RollbackTrans();
                    return null;
                }

                aRtnDatas.Add(aData);
            }

            DBService.CommitTrans();

            // Returns the same item objects that were passed in, in list order.
            return aRtnDatas;
        }

        /// <summary>
        /// データレコードでのデータ埋め込み処理
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        /// <returns>食種情報データ</returns>
        /// <history>
        /// 2016/05/23
        /// </history>
        private FoodKindInfData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Each column is read by name with a default passed to DBService: 0 for numbers and ""
            // for text. Kbn1 to Kbn5 fill the five 区分設定 fields in that order.
            return new FoodKindInfData
            {
                食種ID = DBService.GetInt("FoodKindId", 0, r_dtrRecord),
                食種名 = DBService.GetString("FoodKindName", "", r_dtrRecord),
                説明 = DBService.GetString("Explanation", "", r_dtrRecord),
                順番 = DBService.GetInt("SortId", 0, r_dtrRecord),
                一般食区分設定 = DBService.GetString("Kbn1", "", r_dtrRecord),
                特別食区分設定 = DBService.GetString("Kbn2", "", r_dtrRecord),
                他食１区分設定 = DBService.GetString("Kbn3", "", r_dtrRecord),
                他食２区分設定 = DBService.GetString("Kbn4", "", r_dtrRecord),
                他食３区分設定 = DBService.GetString("Kbn5", "", r_dtrRecord)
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
        ~FoodKindInfDataDL()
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
