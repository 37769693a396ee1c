/*
 * Reads and rewrites a group's list of food-count slip names in OrNumDenInfo. GetID and GetName
 * fetch single values by sort position or ID. UsedCount counts references in OrNumDenData, and
 * GetList maps every row through FillDataRecord in SortId order. Save runs inside a DBService
 * transaction. It deletes the group's rows, then writes each item in turn, renumbering inserted
 * items from 1, and returns the saved items, or null after rolling back on any failure. GetMaxID
 * gives one past the highest ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Npgsql;
using System.Data;
using NutritionOrder.BObject;
using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 食数伝票データアクセスクラス
    /// </summary>
    public class NoOfFoodSlipDataDL : IDisposable
    {
        private bool disposed = false;

        /// <summary>
        /// IDを取得
        /// </summary>
        public int GetID(string pGroupCode, int OrderNo)
        {
            NpgsqlCommand cmdSelect;
            PosGreService pPosGreService = new PosGreService();
            String sql = "select NumDenId from OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND SortId = " + OrderNo;
            cmdSelect = pPosGreService.GetCommand(sql);
            int iRes = 0;
            // With no matching row ExecuteScalar returns null and the method returns 0; the query
            // runs a second time to read the value.
            if (cmdSelect.ExecuteScalar() != null)
            {
                iRes = NMService.ConvertToInt(cmdSelect.ExecuteScalar().ToString());
            }
            cmdSelect.Dispose();
            return iRes;
        }

        /// <summary>
        /// 名称を取得
        /// </summary>
        public String GetName(string pGroupCode, int ID)
        {
            NpgsqlCommand cmdSelect;
            PosGreService pPosGreService = new PosGreService();
            String sql = "select NumDenName from OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  NumDenId = " + ID;
            cmdSelect = pPosGreService.GetCommand(sql);
            String sRes = "";
            // A missing row yields an empty string rather than null.
            if (cmdSelect.ExecuteScalar() != null)
            {
                sRes = cmdSelect.ExecuteScalar().ToString();
            }
            cmdSelect.Dispose();
            return sRes;
        }

        /// <summary>
        /// 食数(OrNumDenData)で使用している件数を取得
        /// </summary>
        public int UsedCount(string pGroupCode, int ID)
        {
            PosGreService pPosGreService = new PosGreService();
            String sql = "select count(*) from OrNumDenData WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND NumDenDataId = @ID";
            int iRes = 0;
            using (NpgsqlCommand cmdSelect = pPosGreService.GetCommand(sql))
            {
                // The ID is bound as a long, matching a 64-bit column comparison.
                cmdSelect.Parameters.AddWithValue("@ID", (long)ID);
                iRes = NMService.ConvertToInt(cmdSelect.ExecuteScalar().ToString());
            }
            return iRes;
        }

        /// <summary>
        /// 全てを取得
        /// </summary>
        public List<NoOfFoodSlipData> GetList(string pGroupCode)
        {
            PosGreService pPosGreService = new PosGreService();
            NpgsqlCommand selectCmd;
            NpgsqlDataReader dtrRecord;

            List<NoOfFoodSlipData> NoOfFoodSlipDataList = new List<NoOfFoodSlipData>();
            string SelectSQL = "select * FROM OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " Order by SortId";
            using (selectCmd = pPosGreService.GetCommand(SelectSQL))
            using (dtrRecord = selectCmd.ExecuteReader())
            {
                // With no rows the loop is skipped and an empty list, never null, is returned.
                if (dtrRecord.HasRows)
                {
                    while (dtrRecord.Read())
                    {
                        NoOfFoodSlipDataList.Add(FillDataRecord(dtrRecord));
                    }
                }
                dtrRecord.Close();
            }

            return NoOfFoodSlipDataList;
        }

        /// <summary>
        /// データを登録
        /// </summary>
        public List<NoOfFoodSlipData> Save(string pGroupCode, List<NoOfFoodSlipData> rNoOfFoodSlipDataList)
        {
            NpgsqlCommand cmdExec;
            PosGreService pPosGreService = new PosGreService();
            // A null or empty input returns null before any transaction is started.
            if (rNoOfFoodSlipDataList == null)
            {
                return null;
            }
            if (rNoOfFoodSlipDataList.Count == 0)
            {
                return null;
            }

            List<NoOfFoodSlipData> NoOfFoodSlipDataList = new List<NoOfFoodSlipData>();

            // From here on, every failure path calls RollbackTrans before returning null, and only
            // full success reaches CommitTrans.
            DBService.BeginTrans();

            // 既存のデータを物理削除する
            string SQL = "";
            // Every row for the group is removed first, so the list passed in becomes the complete
            // new contents.
            SQL = "DELETE  FROM OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            try
            {
                using (cmdExec = pPosGreService.GetCommand(SQL))
                {
                    cmdExec.ExecuteNonQuery();
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return null;
            }

            // 持ってる分の行数、ループして登録更新する
            int intNo = 1;
            foreach (NoOfFoodSlipData rNoOfFoodSlipData in rNoOfFoodSlipDataList)
            {
                StringBuilder sb = new StringBuilder();
                SQL = "select count(*) from OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND NumDenId = " + rNoOfFoodSlipData.食数伝票ID;
                Int32 i = 0;
                using (cmdExec = pPosGreService.GetCommand(SQL))
                {
                    i = NMService.ConvertToInt(cmdExec.ExecuteScalar().ToString());
                }
                // 存在しない場合はインサート
                if (i == 0 || NoOfFoodSlipDataList.Exists(s => s.食数伝票ID == rNoOfFoodSlipData.食数伝票ID))
                {
                    // This overwrites the caller's object, so the input list also ends up carrying
                    // the new IDs.
                    rNoOfFoodSlipData.食数伝票ID = intNo;
                    sb.Append("INSERT INTO OrNumDenInfo VALUES(@GroupCode,");
                    sb.Append(rNoOfFoodSlipData.食数伝票ID + ",");
                    sb.Append(rNoOfFoodSlipData.順番 + ",");
                    // An empty name is written as SQL null, yet the @NumDenName parameter is still
                    // added below even when the text does not use it.
                    sb.Append((rNoOfFoodSlipData.食数伝票名.Length == 0) ? "null," : "@NumDenName,");
                    // bool.ToString gives True or False, which PostgreSQL reads as boolean
                    // keywords regardless of case.
                    sb.Append(rNoOfFoodSlipData.既定食数伝票.ToString() + ",");
                    sb.Append(rNoOfFoodSlipData.対応);
                    sb.Append(DBService.GetSqlInsertAdd() + ")");
                    intNo = intNo + 1;
                }
                // 存在する場合はアップデート
                else
                {
                    sb.Append("UPDATE OrNumDenInfo SET ");
                    sb.Append("SortId = " + rNoOfFoodSlipData.順番 + ",");
                    sb.Append("NumDenName = " + ((rNoOfFoodSlipData.食数伝票名.Length == 0) ? "null," : "@NumDenName,"));
                    sb.Append("ZanNumDen = " + rNoOfFoodSlipData.既定食数伝票.ToString() + ",");
                    sb.Append("DayMenuId = " + rNoOfFoodSlipData.対応);
                    sb.Append(DBService.GetSqlUpdateAdd());
                    sb.Append(" WHERE "+  DBService.SetWhereGroupCode(pGroupCode) + " AND NumDenId = " + rNoOfFoodSlipData.食数伝票ID);
                }

                try
                {
                    using (cmdExec = pPosGreService.GetCommand(sb.ToString()))
                    {
                        // @GroupCode appears only in the insert text; the update filters on the
                        // group through SetWhereGroupCode.
                        cmdExec.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                        cmdExec.Parameters.AddWithValue("@NumDenName", rNoOfFoodSlipData.食数伝票名);
                        i = cmdExec.ExecuteNonQuery();
                    }

                    // Anything other than one affected row aborts the whole save.
                    if (i != 1)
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


                // The returned list holds only items written in this call, in input order, with
                // their final IDs.
                NoOfFoodSlipDataList.Add(rNoOfFoodSlipData);
            }

            DBService.CommitTrans();
            return NoOfFoodSlipDataList;
        }

        /// <summary>
        /// 最大ID(食数伝票名設定画面用)
        /// </summary>
        public int GetMaxID(string pGroupCode)
        {
            PosGreService pPosGreService = new PosGreService();
            StringBuilder sb = new StringBuilder();
            NpgsqlCommand cmdSelect;
            String SQL = "select max(NumDenId) from OrNumDenInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode);
            int iResNum = 0;
            using (cmdSelect = pPosGreService.GetCommand(SQL))
            {
                iResNum = NMService.ConvertToInt(cmdSelect.ExecuteScalar().ToString());
            }
            // Example: a highest ID of 4 returns 5.
            return iResNum + 1;
        }

        /// <summary>
        /// レコードを１行フィールドに入れる
        /// </summary>
        private NoOfFoodSlipData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Each DBService getter receives the fallback used when the column yields no value: 0,
            // an empty string or false.
            NoOfFoodSlipData NoOfFoodSlipData = new NoOfFoodSlipData();
            NoOfFoodSlipData.食数伝票ID = DBService.GetInt("NumDenId", 0, r_dtrRecord);
            NoOfFoodSlipData.順番 = DBService.GetInt("SortId", 0, r_dtrRecord);
            NoOfFoodSlipData.食数伝票名 = DBService.GetString("NumDenName", "", r_dtrRecord);
            NoOfFoodSlipData.既定食数伝票 = DBService.GetBool("ZanNumDen", false, r_dtrRecord);
            NoOfFoodSlipData.対応 = DBService.GetInt("DayMenuId", 0, r_dtrRecord);
            return NoOfFoodSlipData;
        }

        #region IDisposable メンバ及びデストラクタ

        System.ComponentModel.Component component = new System.ComponentModel.Component();

        public NoOfFoodSlipDataDL()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed becomes true on both paths, but the component is released only when called from
        /// Dispose, not from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            disposed = true;
        }
        ~NoOfFoodSlipDataDL()
        {
            Dispose(false);
        }

        #endregion
    }
}
