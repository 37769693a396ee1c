/*
 * Reads and writes rows of nutrition target values in prtagetdata, always scoped by a group code
 * condition from DBService.SetWhereGroupCode. GetItem finds a row by history ID or by target ID
 * and maps it through FillDataRecord into an EiyoTargetData, returning null when nothing matches
 * or the read fails. Save counts rows with the object's target ID and then either updates that row
 * or inserts a new one under an ID obtained from ContlorManager. After a successful write it
 * stores the resulting ID back into the object it was given. Each statement runs on a fresh
 * PosGreService command, and the IDisposable part only releases an internal Component.
 */
#region 名前空間の参照

using System;
using System.Data;

using Npgsql;

using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.Forms;
using NutritionService.Enums;

using NutritionPersonalInf.BObject;
using NutritionPersonalInf.BLogic;

#endregion

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 栄養目標値データクラスです。
    /// </summary>
    class EiyoTargetDataDL : IDisposable
    {
        /// <summary>
        /// 栄養目標値データ取得メソッドです。
        /// </summary>
        /// <param name="pGroupCode">グループ</param>
        /// <param name="intID">ID</param>
        /// <param name="flg">履歴ID：true、計算式ID：false</param>
        /// <returns>栄養目標値データ（該当なしの場合はnull）</returns>
        public EiyoTargetData GetItem(string pGroupCode, int intID, bool flg)
        {
            string strSQL = "";
            // The group condition comes from DBService.SetWhereGroupCode, and flg picks the key
            // column. With intID 12, true gives HistoryId=12 and false gives TargetId=12.
            strSQL = "SELECT * FROM PrTagetData WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            if (flg)
                strSQL += "HistoryId=" + intID;
            else
                strSQL += "TargetId=" + intID;

            // This starts as an empty object, not null. null is returned when the query found no
            // row, and also when it throws, so a failed read is never taken for a stored record.
            EiyoTargetData objReturn = new EiyoTargetData();
            try
            {
                using (NpgsqlCommand cm = new PosGreService().GetCommand(strSQL))
                using (NpgsqlDataReader dtr = cm.ExecuteReader())
                {
                    // Only the first row is mapped. The query has no ORDER BY, so if several rows
                    // share a history ID, the database decides which one is returned.
                    if (dtr.HasRows)
                    {
                        // Read moves the reader onto that row, which FillDataRecord needs before
                        // it reads any column by name.
                        dtr.Read();

                        objReturn = FillDataRecord(dtr);
                    }
                    else
                    {
                        // No match gives null rather than the empty object created above.
                        objReturn = null;
                    }

                    dtr.Close();
                }
            }
            catch
            {
                objReturn = null;
            }
            return objReturn;
        }

        /// <summary>
        /// 栄養目標値データを保存するメソッド（更新または挿入）です。
        /// </summary>
        /// <param name="pGroupCode">グループ</param>
        /// <param name="rEiyoTargetData">栄養目標値データ</param>
        /// <returns>登録(true) / エラー(false)</returns>
        public bool Save(string pGroupCode, EiyoTargetData rEiyoTargetData)
        {
            // A null argument is rejected without touching the database or showing a message.
            if (rEiyoTargetData == null) return false;
            try
            {
                // データが存在するかチェック
                int intCount = 0;
                // Existence is decided by the group condition and TargetId only. The count from
                // ExecuteScalar is converted through its string form with NMService.ConvertToInt.
                string strSQL =
                    "SELECT COUNT(*)"
                    + " FROM prtagetdata"
                    + " WHERE  " + DBService.SetWhereGroupCode(pGroupCode)
                    + " AND TargetId =" + rEiyoTargetData.栄養目標値データID;
                using (NpgsqlCommand cm = new PosGreService().GetCommand(strSQL))
                    intCount = NMService.ConvertToInt(cm.ExecuteScalar().ToString());

                // 栄養目標値データID
                int intContolor = rEiyoTargetData.栄養目標値データID;

                // 存在する
                if (intCount > 0)
                {
                    // The UPDATE rewrites the history ID and target columns of the existing row.
                    // GetSqlUpdateAdd's text goes after the last assignment and before WHERE,
                    // which repeats the group condition and TargetId used by the count.
                    strSQL = "UPDATE prtagetdata SET ";
                    strSQL += "HistoryId=" + rEiyoTargetData.履歴データID + ",";
                    strSQL += "Target0=" + rEiyoTargetData.目標値00 + ",";
                    strSQL += "Target1=" + rEiyoTargetData.目標値01 + ",";
                    strSQL += "Target2=" + rEiyoTargetData.目標値02 + ",";
                    strSQL += "Target3=" + rEiyoTargetData.目標値03 + ",";
                    strSQL += "Target4=" + rEiyoTargetData.目標値04 + ",";
                    strSQL += "Target5=" + rEiyoTargetData.目標値05 + ",";
                    strSQL += "Target6=" + rEiyoTargetData.目標値06 + ",";
                    strSQL += "Target7=" + rEiyoTargetData.目標値07 + ",";
                    strSQL += "Target8=" + rEiyoTargetData.目標値08 + ",";
                    strSQL += "Target9=" + rEiyoTargetData.目標値09 + ",";
                    strSQL += "Target10=" + rEiyoTargetData.目標値10 + ",";
                    strSQL += "Target11=" + rEiyoTargetData.目標値11 + ",";
                    strSQL += "Target12=" + rEiyoTargetData.目標値12 + ",";
                    strSQL += "Target13=" + rEiyoTargetData.目標値13 + ",";
                    strSQL += "Target14=" + rEiyoTargetData.目標値14 + ",";
                    strSQL += "Target15=" + rEiyoTargetData.目標値15 + ",";
                    strSQL += "Target16=" + rEiyoTargetData.目標値16 + ",";
                    strSQL += "Target17=" + rEiyoTargetData.目標値17 + ",";
                    strSQL += "Target18=" + rEiyoTargetData.目標値18 + ",";
                    strSQL += "Target19=" + rEiyoTargetData.目標値19 + ",";
                    strSQL += "Target20=" + rEiyoTargetData.目標値20 + ",";
                    strSQL += "Target21=" + rEiyoTargetData.目標値21 + ",";
                    strSQL += "Target22=" + rEiyoTargetData.目標値22 + ",";
                    strSQL += "Target23=" + rEiyoTargetData.目標値23 + ",";
                    strSQL += "Target24=" + rEiyoTargetData.目標値24 + ",";
                    strSQL += "Target25=" + rEiyoTargetData.目標値25 + ",";
                    strSQL += "Target26=" + rEiyoTargetData.目標値26 + ",";
                    strSQL += "Target27=" + rEiyoTargetData.目標値27 + ",";
                    strSQL += "Target28=" + rEiyoTargetData.目標値28 + ",";
                    strSQL += "Target29=" + rEiyoTargetData.目標値29 + ",";
                    strSQL += "Target30=" + rEiyoTargetData.目標値30 + ",";
                    strSQL += "Target31=" + rEiyoTargetData.目標値31 + ",";
                    strSQL += "Target32=" + rEiyoTargetData.目標値32 + ",";
                    strSQL += "Target33=" + rEiyoTargetData.目標値33 + ",";
                    strSQL += "Target34=" + rEiyoTargetData.目標値34 + ",";
                    strSQL += "Target35=" + rEiyoTargetData.目標値35;
                    strSQL += DBService.GetSqlUpdateAdd();
                    strSQL += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND TargetId=" + rEiyoTargetData.栄養目標値データID;
                }
                else
                {

                    // 取得
                    intContolor = ContlorManager.GetContolor(pGroupCode, "prtagetdata", "TargetId");

                    // On this path the ID comes from ContlorManager.GetContolor for this group,
                    // table and column. The INSERT has no column list, so values must follow the
                    // table's column order: group-code text, new ID, history ID, then the target
                    // values and GetSqlInsertAdd's text.
                    strSQL = "INSERT INTO prtagetdata ";
                    strSQL += "VALUES (" + DBService.GetSqlGroupCode();
                    strSQL += intContolor.ToString() + ",";
                    strSQL += rEiyoTargetData.履歴データID.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値00.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値01.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値02.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値03.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値04.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値05.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値06.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値07.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値08.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値09.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値10.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値11.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値12.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値13.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値14.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値15.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値16.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値17.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値18.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値19.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値20.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値21.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値22.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値23.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値24.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値25.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値26.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値27.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値28.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値29.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値30.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値31.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値32.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値33.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値34.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値35.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値36.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値37.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値38.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値39.ToString() + ",";
                    strSQL += rEiyoTargetData.目標値40.ToString() ?? "";
                    strSQL += DBService.GetSqlInsertAdd();
                    strSQL += ");";
                }
                // This executes whichever statement was built. Its row count is not checked, so
                // only an exception leads to the failure path.
                using (NpgsqlCommand cm = new PosGreService().GetCommand(strSQL))
                    cm.ExecuteNonQuery();

                // The ID is written back only after the statement succeeds. The caller's object
                // then carries the stored TargetId, so a later Save with it takes the update path.
                rEiyoTargetData.栄養目標値データID = intContolor;
                return true;
            }
            catch
            {
                // Any exception in the count, the ID lookup or the write shows message I2021 as an
                // error dialog, then calls DBService.RollbackTrans. This method never begins a
                // transaction itself, so what gets rolled back is whatever was begun outside it.
                DisplayMessage.ShowDialogMessage(0, "I2021", MessageType.Error);
                DBService.RollbackTrans();
                return false;
            }

        }

        /// <summary>
        /// レコード情報の取得
        /// </summary>
        /// <param name="r_dtrRecord">レコード情報</param>
        /// <returns>栄養目標値データ</returns>
        private EiyoTargetData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Columns are read by name through DBService.GetInt and GetDouble with 0 passed as the
            // default, so the column order from SELECT * does not matter. The reader must already
            // be positioned on a row.
            EiyoTargetData objReturn = new EiyoTargetData();

            // TargetId and HistoryId fill the two ID properties. Target0 through Target40 map one
            // to one onto 目標値00 through 目標値40.
            objReturn.栄養目標値データID = DBService.GetInt("TargetId", 0, r_dtrRecord);
            objReturn.履歴データID = DBService.GetInt("HistoryId", 0, r_dtrRecord);
            objReturn.目標値00 = DBService.GetDouble("Target0", 0, r_dtrRecord);
            objReturn.目標値01 = DBService.GetDouble("Target1", 0, r_dtrRecord);
            objReturn.目標値02 = DBService.GetDouble("Target2", 0, r_dtrRecord);
            objReturn.目標値03 = DBService.GetDouble("Target3", 0, r_dtrRecord);
            objReturn.目標値04 = DBService.GetDouble("Target4", 0, r_dtrRecord);
            objReturn.目標値05 = DBService.GetDouble("Target5", 0, r_dtrRecord);
            objReturn.目標値06 = DBService.GetDouble("Target6", 0, r_dtrRecord);
            objReturn.目標値07 = DBService.GetDouble("Target7", 0, r_dtrRecord);
            objReturn.目標値08 = DBService.GetDouble("Target8", 0, r_dtrRecord);
            objReturn.目標値09 = DBService.GetDouble("Target9", 0, r_dtrRecord);
            objReturn.目標値10 = DBService.GetDouble("Target10", 0, r_dtrRecord);
            objReturn.目標値11 = DBService.GetDouble("Target11", 0, r_dtrRecord);
            objReturn.目標値12 = DBService.GetDouble("Target12", 0, r_dtrRecord);
            objReturn.目標値13 = DBService.GetDouble("Target13", 0, r_dtrRecord);
            objReturn.目標値14 = DBService.GetDouble("Target14", 0, r_dtrRecord);
            objReturn.目標値15 = DBService.GetDouble("Target15", 0, r_dtrRecord);
            objReturn.目標値16 = DBService.GetDouble("Target16", 0, r_dtrRecord);
            objReturn.目標値17 = DBService.GetDouble("Target17", 0, r_dtrRecord);
            objReturn.目標値18 = DBService.GetDouble("Target18", 0, r_dtrRecord);
            objReturn.目標値19 = DBService.GetDouble("Target19", 0, r_dtrRecord);
            objReturn.目標値20 = DBService.GetDouble("Target20", 0, r_dtrRecord);
            objReturn.目標値21 = DBService.GetDouble("Target21", 0, r_dtrRecord);
            objReturn.目標値22 = DBService.GetDouble("Target22", 0, r_dtrRecord);
            objReturn.目標値23 = DBService.GetDouble("Target23", 0, r_dtrRecord);
            objReturn.目標値24 = DBService.GetDouble("Target24", 0, r_dtrRecord);
            objReturn.目標値25 = DBService.GetDouble("Target25", 0, r_dtrRecord);
            objReturn.目標値26 = DBService.GetDouble("Target26", 0, r_dtrRecord);
            objReturn.目標値27 = DBService.GetDouble("Target27", 0, r_dtrRecord);
            objReturn.目標値28 = DBService.GetDouble("Target28", 0, r_dtrRecord);
            objReturn.目標値29 = DBService.GetDouble("Target29", 0, r_dtrRecord);
            objReturn.目標値30 = DBService.GetDouble("Target30", 0, r_dtrRecord);
            objReturn.目標値31 = DBService.GetDouble("Target31", 0, r_dtrRecord);
            objReturn.目標値32 = DBService.GetDouble("Target32", 0, r_dtrRecord);
            objReturn.目標値33 = DBService.GetDouble("Target33", 0, r_dtrRecord);
            objReturn.目標値34 = DBService.GetDouble("Target34", 0, r_dtrRecord);
            objReturn.目標値35 = DBService.GetDouble("Target35", 0, r_dtrRecord);
            objReturn.目標値36 = DBService.GetDouble("Target36", 0, r_dtrRecord);
            objReturn.目標値37 = DBService.GetDouble("Target37", 0, r_dtrRecord);
            objReturn.目標値38 = DBService.GetDouble("Target38", 0, r_dtrRecord);
            objReturn.目標値39 = DBService.GetDouble("Target39", 0, r_dtrRecord);
            objReturn.目標値40 = DBService.GetDouble("Target40", 0, r_dtrRecord);


            return objReturn;
        }

        #region IDisposable メンバ

        /// <summary>
        /// This is the only object Dispose releases. Commands and readers are opened per call
        /// inside using blocks.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        private bool disposed = false;

        /// <summary>
        /// Dispose処理です。
        /// </summary>
        public void Dispose()
        {
            // Dispose()的なのを呼んでもらうように他に頼んでます。
            // このオブジェクト参照してる。。かも。
            Dispose(true);
            // Finalizerを抑制。
            // 他のオブジェクト参照してるかもしれないし。
            // 理由は、コレクターの負荷軽減
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor（Finalizer）です。
        /// プログラマが意識するのはこのメソッドの存在のみ。
        /// Destructorは決定論的に呼ばれない。
        /// DestructorはC++と異なり、スレッドセーフではない。
        /// </summary>
        ~EiyoTargetDataDL()
        {
            // リソース(コンポーネント)の解放を行う
            Dispose(false);
        }

        /// <summary>
        /// Dispose処理です。
        /// 
        /// 責任を全うします。
        /// </summary>
        /// <param name="disposing">解放フラグ</param>
        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing once the flag is set.
            if (!disposed)
            {
                // This is false on the finalizer path, where the component is not touched.
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
}
