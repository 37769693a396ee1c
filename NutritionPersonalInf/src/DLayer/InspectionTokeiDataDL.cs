/*
 * Reads and writes the inspection statistics records of a history, and the laboratory results they
 * point to, against PostgreSQL through PosGreService. GetIdData, GetTokeiData and GetExportData
 * work on inspection date ids. GetTokeiData turns a list of those ids into chunks of laboratory
 * entries plus a matching date list. GetExportData first resolves a from/to pair of ids into an id
 * list through GetTokeiJoken. GetData loads one statistics header with its detail rows as a
 * DataTable, and Save writes them back as a header insert or update followed by a
 * delete-and-reinsert of the details, all inside one DBService transaction. Each method creates
 * its own PosGreService.
 */
#region 利用予定の名前空間

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NutritionPersonalInf.BObject;
using NutritionPersonalInf.Classes;
using NutritionService;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Forms;

#endregion

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// 検査統計  データアクセスレイヤー
    /// </summary>
    class InspectionTokeiDataDL : IDisposable
    {
        #region 検査統計 定数
        private const string USER = "User";
        #endregion

        #region 検査統計 (検索処理) 
        /// <summary>
        /// 検査日ＩＤリストを取得する。
        /// </summary>
        /// <param name="strSQL">SQL文字列</param>
        /// <returns></returns>
        public List<int> GetIdData(string strSQL)
        {
            PosGreService posGre = new PosGreService();

            List<int> nutritionHistoryIdList = new List<int>();

            // Runs the caller's SQL exactly as given and collects its InspectionDateId column in
            // read order, with 0 as the fallback passed to DBService.GetInt. The query must return
            // a column of that name. An empty result gives an empty list, never null.
            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
            {
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        int id = DBService.GetInt("InspectionDateId", 0, dataReader);
                        nutritionHistoryIdList.Add(id);
                    }
                }
            }
            return nutritionHistoryIdList;
        }
        #endregion

        #region 検査統計 (データ取得)
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rID">対象id</param>
        /// <param name="rData">検査統計データ</param>
        /// <param name="rDt">検査統計データテーブル</param>
        /// <returns></returns>
        public bool GetData(string pGroupCode, long rID, ref InspectionTokeiData rData, ref DataTable rDt)
        {
            PosGreService posGre = new PosGreService();

            // rDt is replaced by a fresh table on every call, so rows from an earlier call never
            // carry over. Its five columns hold the history id, date id, inspection date, data
            // kind and item number of each detail.
            rDt = new DataTable();
            rDt.Columns.Add("履歴データID", typeof(long));
            rDt.Columns.Add("検査日付データID", typeof(long));
            rDt.Columns.Add("検査日", typeof(DateTime));
            rDt.Columns.Add("データ区分", typeof(long));
            rDt.Columns.Add("項目番号", typeof(long));
           
            string strSQL = string.Empty;
            strSQL = "";
            strSQL += "SELECT a.InspectionStatisticsId, a.Bikou";
            strSQL += "      ,b.InspectionDateId, b.InspectionDate, b.DataKbn, b.ItemNo, b.HistoryId";
            strSQL += " FROM PrInspectionStatisticsData a";
            // The LEFT OUTER JOIN keeps the header row even when it has no details. The subquery
            // pairs each detail with its inspection date to supply InspectionDate and HistoryId.
            // The ORDER BY fixes the row order that rDt ends up with.
            strSQL += "      LEFT OUTER JOIN (SELECT b1.*, b2.InspectionDate, b2.HistoryId, b2.InspectionDateId  as id";
            strSQL += "                        FROM PrInspectionStatisticsDetailData b1";
            strSQL += "                             INNER JOIN PrInspectionDateData b2";
            strSQL += "                             ON b1.InspectionDateId = b2.InspectionDateId";
            strSQL += "                      ) b";
            strSQL += "      ON a.InspectionStatisticsId = b.InspectionStatisticsId AND " + DBService.SetWhereGroupCode("b", pGroupCode);
            strSQL += " WHERE " + DBService.SetWhereGroupCode("a", pGroupCode) + " AND a.HistoryId = " + rID;
            strSQL += " ORDER BY a.InspectionStatisticsId, b.DataKbn, b.InspectionDateId, b.ItemNo";

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
            {
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // rData is overwritten on every row, so after the loop it holds the header
                        // values of the last row read. -1 is the fallback passed for the id.
                        rData.検査統計データID = DBService.GetInt("InspectionStatisticsId", -1, dataReader);
                        rData.Bikou = DBService.GetString("Bikou", "", dataReader);

                        // Only rows whose id is zero or more add a table row. Detail columns that
                        // are absent on a row take the fallback values given here: 0, or today's
                        // date for the inspection date.
                        if (rData.検査統計データID >= 0)
                        {
                            DataRow row = rDt.NewRow();
                            row["履歴データID"] = DBService.GetInt("HistoryId", 0, dataReader);
                            row["検査日付データID"] = DBService.GetInt("InspectionDateId", 0, dataReader);
                            row["検査日"] = DBService.GetDateTime("InspectionDate", DateTime.Today, dataReader);
                            // DataKbn is read as a byte and stored in the long column.
                            row["データ区分"] = DBService.GetByte("DataKbn", 0, dataReader);
                            row["項目番号"] = DBService.GetInt("ItemNo", 0, dataReader);
                            rDt.Rows.Add(row);
                        }
                    }
                }
                else
                {
                    // With no header for this history, the id -1 makes SaveTokeiTable insert a new
                    // record later, because it updates only when the id is above 0.
                    rData.検査統計データID = -1;
                    rData.Bikou = "";
                }
                dataReader.Close();
            }
            // The result is true on every path; any exception from the query propagates to the
            // caller uncaught.
            return true;
        }
        #endregion

        #region 検査統計 (チャートデータ取得)
        /// <summary>
        /// チャート対象データを取得する
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rID">対象id</param>
        /// <param name="dtFrom">開始日</param>
        /// <param name="dtTo">終了</param>
        /// <returns>個人調査データクラスリスト</returns>
        public List<PersonalInspectionData> GetChartData(string pGroupCode, long rID, DateTime dtFrom, DateTime dtTo)
        {
            PosGreService posGre = new PosGreService();

            List<PersonalInspectionData> checkData = new List<PersonalInspectionData>();

            string strSQL = string.Empty;
            strSQL = "";
            strSQL += "SELECT a.InspectionDate, b.*";
            strSQL += " FROM PrInspectionDateData a";
            strSQL += " INNER JOIN PrLaboratoryData b";
            strSQL += "       ON a.InspectionDateId = b.LaboratoryDateId";
            // Both tables are limited to the group and to the one history. BETWEEN includes both
            // dtFrom and dtTo.
            strSQL += " WHERE  " + DBService.SetWhereGroupCode("a", pGroupCode) + " AND " + DBService.SetWhereGroupCode("b", pGroupCode) + " AND a.HistoryId = " + rID;
            strSQL += " AND   a.InspectionDate BETWEEN " + DBService.GetSqlDate(dtFrom) + " AND " + DBService.GetSqlDate(dtTo);
            strSQL += " ORDER BY a.InspectionDate, b.LaboratoryId";

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
            {
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Each PrLaboratoryData row carries 25 numbered column sets (ItemNo1 to
                        // ItemNo25, Laborator1 to Laborator25, and so on). Only sets with a
                        // non-empty Laborator value become entries. Example: a row with values in
                        // sets 1, 2 and 7 adds three entries, all carrying that row's
                        // LaboratoryDateId.
                        for (int i = 1; i <= 25; i++)
                        {
                            if (DBService.GetString("Laborator" + i, "", dataReader) != "")
                            {
                                PersonalInspectionData temp = new PersonalInspectionData();
                                temp.項目番号 = DBService.GetInt("ItemNo" + i, 0, dataReader);
                                temp.項目名 = DBService.GetString("ItemName" + i, "", dataReader);
                                temp.単位 = DBService.GetString("Tani" + i, "", dataReader);
                                temp.基準値下限 = DBService.GetString("LowLimit" + i, "", dataReader);
                                temp.基準値上限 = DBService.GetString("UpperLimit" + i, "", dataReader);
                                temp.コメント = DBService.GetString("Comment" + i, "", dataReader);
                                temp.反映フラグ = DBService.GetBool("ReflectFlg" + i, false, dataReader);
                                temp.検査値 = DBService.GetString("Laborator" + i, "", dataReader);
                                temp.検査日付データID = DBService.GetInt("LaboratoryDateId", 0, dataReader);

                                checkData.Add(temp);
                            }
                        }

                    }
                }
                dataReader.Close();
            }

            // The list is empty when no date in the range has laboratory data.
            return checkData;
        }
        #endregion

        #region 検査統計 (統計データ取得)
        /// <summary>
        /// 統計対象データを取得する
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="idList">統計id</param>
        /// <param name="dateList">日付id</param>
        /// <returns></returns>
        public List<PersonalInspectionData>[] GetTokeiData(string pGroupCode, List<int> idList, ref ArrayList dateList)
        {
            PosGreService posGre = new PosGreService();

            string strSQL = string.Empty;

            // Builds a comma-separated id list such as "3,7,12" from idList, in its given order.
            // The ids are ints, so they enter the IN clause as plain numbers.
            string idWhere = "";
            foreach (int id in idList)
            {
                if (idWhere == "")
                {
                    idWhere += id;
                }
                else
                {
                    idWhere += "," + id;
                }
            }

            strSQL = "";
            strSQL += "SELECT a.HistoryId, a.InspectionDate, b.*";
            strSQL += " FROM PrInspectionDateData a";
            strSQL += " INNER JOIN PrLaboratoryData b";
            strSQL += "       ON a.InspectionDateId = b.LaboratoryDateId";

            if (idWhere.Length > 0)
            {
                strSQL += " WHERE  " + DBService.SetWhereGroupCode("a", pGroupCode) + " AND  " + DBService.SetWhereGroupCode("b", pGroupCode) + " AND a.InspectionDateId IN (";
                strSQL += idWhere;
                strSQL += " )";
            }
            else
            {
                // No ids, no data: without the condition the query would read every group's
                // laboratory data.
                return new List<PersonalInspectionData>[0];
            }

            // Ordering by history, then date, keeps each person's results together and in time
            // order across the chunks.
            strSQL += " ORDER BY a.HistoryId, a.InspectionDate, b.ItemNo1";

            // returnList gathers chunks of up to 500 entries. lastDate keeps the date and
            // LaboratoryDateId of the latest row, for pairing with the final partial chunk.
            ArrayList returnList = new ArrayList();
            List<PersonalInspectionData> rtnMenuList = new List<PersonalInspectionData>();
            ArrayList lastDate = null;

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
            {
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        lastDate = new ArrayList { DBService.GetDateTime("InspectionDate", DateTime.Today, dataReader), DBService.GetInt("LaboratoryDateId", 0, dataReader) };
                        // Unlike GetChartData, all 25 sets are added even when empty. Every row
                        // therefore contributes exactly 25 entries, and entry k of a chunk belongs
                        // to the chunk's row k / 25.
                        for (int i = 1; i <= 25; i++)
                        {
                            PersonalInspectionData temp = new PersonalInspectionData();
                            temp.項目番号 = DBService.GetInt("ItemNo" + i, 0, dataReader);
                            temp.項目名 = DBService.GetString("ItemName" + i, "", dataReader);
                            temp.単位 = DBService.GetString("Tani" + i, "", dataReader);
                            temp.基準値下限 = DBService.GetString("LowLimit" + i, "", dataReader);
                            temp.基準値上限 = DBService.GetString("UpperLimit" + i, "", dataReader);
                            temp.コメント = DBService.GetString("Comment" + i, "", dataReader);
                            temp.反映フラグ = DBService.GetBool("ReflectFlg" + i, false, dataReader);
                            temp.検査値 = DBService.GetString("Laborator" + i, "", dataReader);
                            rtnMenuList.Add(temp);
                        }


                        // 500 entries are 20 rows of 25. dateList gains one [date,
                        // LaboratoryDateId] pair per full chunk, taken from the row that completed
                        // it. Example: 45 rows give chunks of 500, 500 and 125 entries, with dates
                        // from rows 20, 40 and 45.
                        if (rtnMenuList.Count == 500)
                        {
                            ArrayList dlist = new ArrayList();
                            dlist.Add(DBService.GetDateTime("InspectionDate", DateTime.Today, dataReader));
                            dlist.Add(DBService.GetInt("LaboratoryDateId", 0, dataReader));

                            // dateList is appended to and never cleared, so chunk i matches
                            // dateList entry i only when the caller passes an empty list.
                            dateList.Add(dlist);
                            returnList.Add(rtnMenuList);
                            rtnMenuList = new List<PersonalInspectionData>();
                        }
                    }
                    // The rows after the last full chunk (fewer than 20) make one more chunk,
                    // paired with its last row's date in the same way.
                    if (rtnMenuList.Count > 0)
                    {
                        dateList.Add(lastDate);
                        returnList.Add(rtnMenuList);
                    }
                }
                dataReader.Close();
            }
            // Converts the gathered chunks to a typed array; with no rows it is an empty array.
            return (List<PersonalInspectionData>[])returnList.ToArray(typeof(List<PersonalInspectionData>));
        }
        #endregion

        #region 検査統計 (エクスポート)
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rFromID">開始id</param>
        /// <param name="rToID">終了id</param>
        /// <returns>検査統計データ</returns>
        public DataTable GetExportData(string pGroupCode, long rFromID, long rToID)
        {
            PosGreService posGre = new PosGreService();

            string strSQL = string.Empty;
            DataTable dt = new DataTable();

            // The ids come from GetTokeiJoken, so only dates of the person who owns rFromID are
            // exported.
            string idWhere = GetTokeiJoken(pGroupCode, rFromID, rToID);
            // No ids (rFromID not found, or after rToID): no rows, where "IN ( )" would be an error.
            if (idWhere == "")
            {
                return dt;
            }

            strSQL = "";
            // Each result row combines a date, its laboratory row, and the person's name, sex and
            // Umare reached through the history. The inner joins drop any date whose history has
            // no personal record.
            strSQL += "SELECT a.HistoryId, a.InspectionDate AS InspectionDate";
            strSQL += "     , c.Name, c.Sex, c.Umare AS Umare, b.*";
            strSQL += " FROM ((PrInspectionDateData a";
            strSQL += "        INNER JOIN PrLaboratoryData b";
            strSQL += "              ON a.InspectionDateId = b.LaboratoryDateId)";
            strSQL += "        INNER JOIN";
            strSQL += "                 (SELECT c1.HistoryId, c2.Name, c1.Sex, c1.Umare";
            strSQL += "                  FROM PrHistoryData c1";
            strSQL += "                  INNER JOIN PrPersonalInfoData c2";
            strSQL += "                  ON c1.PersonalInfoId = c2.PersonalInfoId) c";
            strSQL += "              ON a.HistoryId = c.HistoryId";
            strSQL += "      )";
            strSQL += " WHERE  " + DBService.SetWhereGroupCode("a", pGroupCode) + " AND  " + DBService.SetWhereGroupCode("b", pGroupCode) + " AND a.InspectionDateId IN (";
            strSQL += idWhere;
            strSQL += " )";

            strSQL += " ORDER BY a.HistoryId, a.InspectionDate, b.ItemNo1";

            // Fill builds the table's columns from the query result, so the schema follows b.*
            // plus the named columns.
            using (NpgsqlDataAdapter posGreAdapter = posGre.GetdbAdapter(strSQL))
            {
                posGreAdapter.Fill(dt);
            }
            return dt;
        }
        #endregion

        #region 検査統計 (保存処理)
        /// <summary>
        /// データを登録登録,更新,削除を行います
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rID">対象id</param>
        /// <param name="rData">検査統計データ</param>
        /// <param name="rDetail">検査統計詳細データ</param>
        /// <returns></returns>
        public bool Save(string pGroupCode, long rID, ref InspectionTokeiData rData, List<InspectionTokeiDetail> rDetail)
        {
            // Both writes run inside one DBService transaction. A false from either one rolls back
            // both, so a failed detail write also undoes the header write.
            DBService.BeginTrans();

            if (!SaveTokeiTable(pGroupCode, rID, ref rData))
            {
                DBService.RollbackTrans();
                return false;
            }

            // SaveTokeiTable runs first because it may assign the header id that the detail rows
            // are written against.
            if (!SaveTokeiDetailTable(pGroupCode, rData, rDetail))
            {
                DBService.RollbackTrans();
                return false;
            }


            DBService.CommitTrans();
            return true;
        }
        #endregion


        #region 検査統計 プライベートメソッド

        private string GetTokeiJoken(string pGroupCode, long rFromID, long rToID)
        {
            // The query fetches every date of rFromID's person whose HistoryId lies between those
            // of rFromID and rToID. The loop then keeps only the ids from rFromID up to rToID in
            // sort order.
            PosGreService posGre = new PosGreService();

            string strSQL = string.Empty;
            strSQL = "";
            strSQL += "SELECT InspectionDateId";
            strSQL += " FROM PrInspectionDateData";
            // The HistoryId bounds come from subqueries on the two date ids. The last condition
            // keeps only histories of the same person as rFromID within the group, with the values
            // bound through @GroupCode and @FromID.
            strSQL += " WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND HistoryId >= (SELECT HistoryId FROM PrInspectionDateData WHERE InspectionDateId = " + rFromID + ")";
            strSQL += " AND   HistoryId <= (SELECT HistoryId FROM PrInspectionDateData WHERE InspectionDateId = " + rToID + ")";
            strSQL += " AND   HistoryId IN (SELECT HistoryId FROM PrHistoryData WHERE groupcode = @GroupCode AND PersonalInfoId IN";
            strSQL += "       (SELECT h.PersonalInfoId FROM PrHistoryData h INNER JOIN PrInspectionDateData d ON h.HistoryId = d.HistoryId AND h.groupcode = d.groupcode";
            strSQL += "        WHERE d.groupcode = @GroupCode AND d.InspectionDateId = @FromID))";
            strSQL += " ORDER BY HistoryId, InspectionDate";

            ArrayList idList = new ArrayList();

            // firstFlag turns on at rFromID, so earlier dates of the first history are skipped,
            // and the loop stops right after rToID is added. Example: sorted ids 5, 8, 12, 15 with
            // from 8 and to 12 give "8,12". If rFromID never appears, the result is "".
            bool firstFlag = false;
            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            {
                // A null group code is sent as an empty string.
                posGreCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
                posGreCommand.Parameters.AddWithValue("@FromID", rFromID);
                using (NpgsqlDataReader dataReader = posGreCommand.ExecuteReader())
                {
                    if (dataReader.HasRows)
                    {
                        while (dataReader.Read())
                        {
                            int id = DBService.GetInt("InspectionDateId", -1, dataReader);
                            if (id == rFromID)
                            {
                                firstFlag = true;
                            }
                            if (firstFlag)
                            {
                                idList.Add(id);
                            }
                            if (id == rToID)
                            {
                                break;
                            }
                        }
                    }
                    dataReader.Close();
                }
            }

            strSQL = "";
            // Joins the kept ids with commas for use inside an IN clause.
            for (int i = 0; i < idList.Count; i++)
            {
                if (i > 0)
                {
                    strSQL += ",";
                }
                strSQL += idList[i];
            }
            return strSQL;
        }

        /// <summary>
        /// 検査統計データを保存
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rID">対象id</param>
        /// <param name="rData">検査統計データ</param>
        private bool SaveTokeiTable(string pGroupCode, long rID, ref InspectionTokeiData rData)
        {
            PosGreService posGre = new PosGreService();

            string strSQL = string.Empty;
            // An id above 0 means the header exists and is updated in place. 0, or the -1 that
            // GetData sets when nothing was found, leads to an insert.
            if (rData.検査統計データID > 0)
            {
                // 変更
                strSQL = "";
                strSQL += "UPDATE PrInspectionStatisticsData SET";
                strSQL += " Bikou = '" + StringService.SQLInjection(rData.Bikou) + "'";
                strSQL += DBService.GetSqlUpdateAdd();
                // The update also requires the HistoryId to match, so an id belonging to another
                // history changes nothing.
                strSQL += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND InspectionStatisticsId = " + rData.検査統計データID;
                strSQL += " AND   HistoryId = " + rID;
            }
            else
            {
                // 新規登録
                strSQL = "";
                // The new id is stored in rData at once. Because rData is passed by ref, both Save
                // and SaveTokeiDetailTable see it.
                rData.検査統計データID = ContlorManager.GetContolor(pGroupCode, "PrInspectionStatisticsData", "InspectionStatisticsId");

                strSQL = "";
                strSQL += "INSERT INTO PrInspectionStatisticsData";
                // The VALUES list is positional: group code, id, HistoryId, Bikou, then the
                // columns added by GetSqlInsertAdd.
                strSQL += " VALUES ( '" + StringService.SQLInjection(pGroupCode) + "', ";
                strSQL += rData.検査統計データID;
                strSQL += "," + rID;
                strSQL += ",'" + StringService.SQLInjection(rData.Bikou, false) + "'";
                strSQL += DBService.GetSqlInsertAdd();
                strSQL += ")";
            }

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            {
                try
                {
                    // A failed statement returns false instead of throwing, which leads Save to
                    // roll back.
                    posGreCommand.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }

            // An insert that got no positive id from ContlorManager counts as a failure, even
            // though the statement ran.
            if (rData.検査統計データID <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 検査統計詳細データを保存
        /// </summary>
        /// <param name="pGroupCode">Groupid</param>
        /// <param name="rData">検査統計データ</param>
        /// <param name="rDetail">検査統計詳細データ</param>
        private bool SaveTokeiDetailTable(string pGroupCode, InspectionTokeiData rData, List<InspectionTokeiDetail> rDetail)
        {
            // Replaces this record's details by deleting them first and then inserting every entry
            // of rDetail. An empty rDetail performs only the delete.
            PosGreService posGre = new PosGreService();

            string strSQL = string.Empty;
            long newId = 0;
            // 削除
            strSQL = "";
            strSQL += "DELETE ";
            strSQL += " FROM PrInspectionStatisticsDetailData";
            strSQL += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND InspectionStatisticsId = @InspectionStatisticsId";

            using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
            {
                // The header id is bound as a parameter. By this point it holds the value
                // SaveTokeiTable kept or assigned.
                posGreCommand.Parameters.AddWithValue("@InspectionStatisticsId", rData.検査統計データID);
                try
                {
                    posGreCommand.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }


            // 新規登録
            strSQL = "";
            // One id is taken for the whole batch and then incremented locally. Example: a first
            // value of 40 with three details gives the ids 40, 41 and 42.
            newId = ContlorManager.GetContolor(pGroupCode, "PrInspectionStatisticsDetailData", "InspectionStatisticsDetailId");

            foreach (InspectionTokeiDetail tempData in rDetail)
            {
                strSQL = "";
                strSQL += "INSERT INTO PrInspectionStatisticsDetailData";
                strSQL += " VALUES ( '" + StringService.SQLInjection(pGroupCode) + "', ";
                // Positional values: group code, detail id, header id, date id, data kind, item
                // number, then the insert columns.
                strSQL += newId;
                strSQL += "," + rData.検査統計データID;
                strSQL += "," + tempData.検査日付データID;
                strSQL += "," + tempData.データ区分;
                strSQL += "," + tempData.項目番号;
                strSQL += DBService.GetSqlInsertAdd();
                strSQL += ")";

                using (NpgsqlCommand posGreCommand = posGre.GetCommand(strSQL))
                {
                    try
                    {
                        posGreCommand.ExecuteNonQuery();
                    }
                    catch
                    {
                        // Returning at the first failure leaves the earlier inserts in place until
                        // Save rolls back.
                        return false;
                    }
                }
                newId++;
            }
            return true;
        }
        #endregion

        #region リソース開放処理
        /// <summary>
        /// 別の開放可能なリソースを作成する
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// dispose　Flagです。
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// InspectionTokeiDataDLの　Constructorです。
        /// </summary>
        public InspectionTokeiDataDL()
        {
        }

        /// <summary>
        /// 別で開放出来ないリソースを開放する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after an explicit Dispose stops the finalizer from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 作成した開放可能なリソースを開放する
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The disposed flag turns a second Dispose into a no-op. The component is disposed
            // only on the explicit path, because the finalizer passes false.
            if (!this.disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
            }
            this.disposed = true;
        }
        /// <summary>
        /// リソースの開放を行わないときは忘れずにFarLizeの定義を行う
        /// </summary>
        ~InspectionTokeiDataDL()
        {
            Dispose(false);
        }
        #endregion
    }
}
