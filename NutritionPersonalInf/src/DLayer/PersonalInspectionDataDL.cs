/*
 * Reads and writes a person's inspection records in PostgreSQL: name, sex and birth date from
 * PrPersonalInfoData joined with PrHistoryData, inspection dates in PrInspectionDateData, and
 * laboratory item rows in PrLaboratoryData. Each stored row of PrLaboratoryData holds 25 numbered
 * item columns. GetListData flattens those rows, in order, into one list of
 * PersonalInspectionData. The insert and update paths split that list back into 20 rows using the
 * index intLabo * 25 + i - 1, so lists passed to Save need at least 500 items. Save chooses update
 * or insert from the date id, runs CheckDuplicate before any insert and takes new ids from
 * ContlorManager. Delete removes item rows before their date row, always inside a DBService
 * transaction, while Save opens one only when bTranFlg is true.
 */
using System;
using System.Data;
using NutritionService.Classes;
using NutritionService.BLogic;
using System.Collections.Generic;
using NutritionPersonalInf.BObject;
using Npgsql;

namespace NutritionPersonalInf.DLayer
{
	/// <summary>
	/// 個人情報データアクセスクラス
	/// </summary>
	/// <remarks>
	/// このクラスでは、PersonalInf画面において使用するデータの編集を行う。
	/// </remarks>
    internal class PersonalInspectionDataDL : IDisposable
    {
        private const string USER = "User";

        /// <summary>
        /// 個人の情報を取得
        /// </summary>
        /// <param name="rID">ID</param>
        /// <returns>被検査者個人情報</returns>
        public PersonalData GetPersonalData(long rID)
        {
            PosGreService ps = new PosGreService();
            PersonalData Dat = new PersonalData();

            //SQL
            string strSql = string.Empty;
            strSql="";
            // The subquery picks the PrHistoryData row whose HistoryId equals rID, and the inner
            // join adds the name of the PrPersonalInfoData row that shares its PersonalInfoId; if
            // either side is missing, no row comes back and the else branch below runs.
            strSql+="SELECT a.Name, b.Sex, b.Umare";
            strSql+=" FROM PrPersonalInfoData a";
            strSql+=" INNER JOIN";
            strSql+="      (SELECT HistoryId, PersonalInfoId, Sex, Umare FROM PrHistoryData";
            strSql+="       WHERE  HistoryId = " + rID;
            strSql+="      ) b";
            strSql+=" ON a.PersonalInfoId = b.PersonalInfoId";

            //データの取得
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                using (NpgsqlDataReader dtrDeta = cmd.ExecuteReader())
                {
                    if (dtrDeta.HasRows == true)
                    {
                        // Only the first row is read; any further rows the join might return are
                        // ignored.
                        dtrDeta.Read();
                        Dat.氏名 = DBService.GetString("Name", "", dtrDeta);
                        Dat.生年月日 = DBService.GetString("Umare", "", dtrDeta);
                        // Sex is read with 0 as its fallback, and the switch below maps that
                        // fallback to an empty 性別 just like any other unknown code.
                        Dat.性別コード = DBService.GetInt("Sex", 0, dtrDeta);
                        // Code 1 gives "男" and 2 gives "女"; every other value, including the 0
                        // fallback, leaves 性別 as an empty string.
                        switch (Dat.性別コード)
                        {
                            case 1:
                                Dat.性別 = "男";
                                break;
                            case 2:
                                Dat.性別 = "女";
                                break;
                            default:
                                Dat.性別 = "";
                                break;
                        }
                    }
                    else
                    {
                        Dat.氏名 = "";
                        // -1 marks that no history row matched at all, which callers can tell
                        // apart from the 0 fallback a matched row gets when Sex has no value.
                        Dat.性別コード = -1;
                        Dat.性別 = "";
                        Dat.生年月日 = "";
                    }
                    dtrDeta.Close();
                }
            }

            return Dat;
        }

        /// <summary>
        /// 検査日付データ取得
        /// </summary>
        /// <returns>個人データリスト</returns>
        public List<PersonalInspectionHistory> GetHistory()
        {
            PosGreService ps = new PosGreService();
            List<PersonalInspectionHistory> lstHistory = new List<PersonalInspectionHistory>();

            //SQL
            string strSql = string.Empty;
            // Every inspection date of every history row, oldest InspectionDate first.
            strSql="SELECT * FROM PrInspectionDateData ORDER BY InspectionDate";

            //データの取得
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                using (NpgsqlDataReader dtrHistory = cmd.ExecuteReader())
                {
                    if (dtrHistory.HasRows == true)
                    {
                        while(dtrHistory.Read())
                        {
                            PersonalInspectionHistory objHistory = new PersonalInspectionHistory();
                            // These typed reader getters take no fallback value, unlike the
                            // DBService helpers used in the other methods.
                            objHistory.検査日付データID = dtrHistory.GetInt32(dtrHistory.GetOrdinal("InspectionDateId"));
                            objHistory.履歴データID = dtrHistory.GetInt32(dtrHistory.GetOrdinal("HistoryId"));
                            objHistory.検査日 = dtrHistory.GetDateTime(dtrHistory.GetOrdinal("InspectionDate"));
                            lstHistory.Add(objHistory);
                        }
                    }
                    dtrHistory.Close();
                }
            }
            return lstHistory;
        }

        /// <summary>
        /// 検査日付データ取得
        /// </summary>
        /// <returns>個人データリスト</returns>
        public List<PersonalInspectionHistory> GetHistory(int rID)
        {
            PosGreService ps = new PosGreService();
            List<PersonalInspectionHistory> lstHistory = new List<PersonalInspectionHistory>();

            //SQL
            string strSql = string.Empty;
            strSql = "SELECT *";
            strSql += " FROM PrInspectionDateData";
            // Same as the parameterless overload but limited to the dates of one history row; an
            // rID with no dates gives an empty list, not null.
            strSql += " WHERE HistoryId = " + rID;
            strSql += " ORDER BY InspectionDate";

            //データの取得
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                using (NpgsqlDataReader dtrHistory = cmd.ExecuteReader())
                {
                    if (dtrHistory.HasRows == true)
                    {
                        while (dtrHistory.Read())
                        {
                            PersonalInspectionHistory objHistory = new PersonalInspectionHistory();
                            objHistory.検査日付データID = dtrHistory.GetInt32(dtrHistory.GetOrdinal("InspectionDateId"));
                            objHistory.履歴データID = dtrHistory.GetInt32(dtrHistory.GetOrdinal("HistoryId"));
                            objHistory.検査日 = dtrHistory.GetDateTime(dtrHistory.GetOrdinal("InspectionDate"));
                            lstHistory.Add(objHistory);
                        }
                    }
                    dtrHistory.Close();
                }
            }
            return lstHistory;
        }

        /// <summary>
        /// 検査項目データ取得
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>検査項目情報リスト</returns>
        public List<PersonalInspectionData> GetList(long rID)
        {
            List<PersonalInspectionData> lstData = new List<PersonalInspectionData>();

            // GetListData builds the whole result, so the empty list created above is simply
            // replaced; an rID of 0 or less returns the item layout of the latest inspection date
            // with every 検査値 empty.
            lstData = GetListData(rID);

            return lstData;
        }

        /// <summary>
        /// 検査項目データをテーブルで取得
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>検査項目データ</returns>
        public DataTable GetDataTable(long rID)
        {
            PosGreService ps = new PosGreService();
            DataTable dt = new DataTable();

            //SQL
            string strSelect = string.Empty;
            strSelect = "";
            // Returns the raw PrLaboratoryData rows of one date id, one row per 25 items, without
            // the flattening that GetListData applies.
            strSelect += "SELECT * FROM PrLaboratoryData";
            strSelect += " WHERE LaboratoryDateId = " + rID;

            //データの取得
            using (NpgsqlDataAdapter navAdapter = ps.GetdbAdapter(strSelect))
            {
                navAdapter.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// 検査データを保存するメソッド
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rData">検査データ</param>
        /// <param name="rHistory">検査日付データ</param>
        /// <param name="bTranFlg">トランザクションを開始するか</param>
        /// <param name="bDupliFlg">重複により保存しなかった場合に真</param>
        /// <returns>保存成功可否</returns>
        public bool Save(string pGroupCode, List<PersonalInspectionData> rData, PersonalInspectionHistory rHistory, bool bTranFlg, ref bool bDupliFlg)
        {
            // Assigned only on the insert path, from ContlorManager, before either insert runs.
            long newDateID;

            // With bTranFlg false the caller owns the transaction, and every failure below only
            // returns false. A 検査日付データID above 0 takes the update path for that existing date; 0
            // or less is treated as a new date and inserted.
            if (bTranFlg) DBService.BeginTrans();

            //既存データかを判断
            if (rHistory.検査日付データID > 0)
            {
                //既存の個人情報での更新処理

                //１．検査日付データの更新
                if (!UpdInspectionDate(rHistory))
                {
                    // UpdInspectionDate does not check the affected row count, so an id with no
                    // matching row still goes on to the item update.
                    if (bTranFlg) DBService.RollbackTrans();
                    return false;
                }

                //２．検査項目データの更新
                if (!UpdInspectionItem(rHistory.検査日付データID, rData))
                {
                    // UpdInspectionItem may already have updated some rows before it failed; they
                    // are undone here only when this call began the transaction.
                    if (bTranFlg) DBService.RollbackTrans();
                    return false;
                }
            }
            else
            {
                //他の検査日付と比較して重複チェック
                if (!CheckDuplicate(rHistory, rData))
                {
                    // Nothing has been written yet on this path, but the rollback still closes the
                    // transaction opened above.
                    if (bTranFlg) DBService.RollbackTrans();
                    // bDupliFlg is only ever set to true and never cleared, so callers start it as
                    // false to tell a duplicate from any other failure.
                    bDupliFlg = true;
                    return false;
                }
                //新たな個人情報での登録処理

                //検査日付データID取得
                newDateID = ContlorManager.GetContolor(pGroupCode, "PrInspectionDateData", "InspectionDateId");

                //１．検査日付　テーブルへの新規登録
                if (!InsInspectionDate(newDateID, rHistory))
                {
                    if (bTranFlg) DBService.RollbackTrans();
                    return false;
                }

                //２．検査項目　テーブルへの新規登録
                if (!InsInspectionItem(pGroupCode, newDateID, rData))
                {
                    // A failure here also rolls back the date row inserted just above, so no date
                    // is left without its item rows when this call owns the transaction.
                    if (bTranFlg) DBService.RollbackTrans();
                    return false;
                }
            }

            //コミット
            if (bTranFlg) DBService.CommitTrans();

            // Reached only after both steps of the chosen path succeeded.
            return true;
        }

        /// <summary>
        /// 検査データを削除するメソッド
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>削除成功可否</returns>
        public bool Delete(long rID)
        {      
            //成功は真　失敗は偽
            DBService.BeginTrans();

            //１．検査項目　テーブルの削除
            if (!DeleteInspectionItem(rID))
            {
                // Unlike Save, Delete always opens and ends its own transaction, so it cannot be
                // nested inside a caller's transaction through a flag.
                DBService.RollbackTrans();
                return false;
            }

            //２．検査日付　テーブルの削除
            if (!DeleteInspectionDate(rID))
            {
                // Item rows for the date id go first and the date row second; a failure on the
                // date delete also rolls back the item delete. Both helpers report success even
                // when no row matched.
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// 検査項目を取得する関数
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>List<PersonalInspectionData></returns>
        private List<PersonalInspectionData> GetListData(long rID)
        {
            PosGreService ps = new PosGreService();
            List<PersonalInspectionData> lstData = new List<PersonalInspectionData>();

            //SQL
            string strSelect = string.Empty;
            strSelect = "";

            // A positive id reads the rows of that date ordered by LaboratoryId, which keeps the
            // flattened order stable.
            if (rID>0)
            {
                strSelect += "SELECT * FROM PrLaboratoryData";
                strSelect += " WHERE LaboratoryDateId = " + rID;
                strSelect += " ORDER BY LaboratoryId";
            }
            else
            {
                // When PrInspectionDateData is empty the id becomes 0 and no rows match; otherwise
                // it is the highest InspectionDateId among rows sharing the latest InspectionDate,
                // so two dates on the same day resolve to the larger id.
                strSelect += "SELECT * FROM PrLaboratoryData ";
                strSelect += " WHERE LaboratoryDateId =  " ;
                strSelect += "        CASE WHEN (SELECT COUNT(*) FROM PrInspectionDateData)  = 0 THEN  0 ELSE (SELECT MAX(InspectionDateId) FROM PrInspectionDateData WHERE InspectionDate = (SELECT MAX(InspectionDate) FROM PrInspectionDateData)) END";
                strSelect += " ORDER BY LaboratoryId";
            }

            //データの取得
            try
            {
                // Any exception from here on is logged and the items gathered so far are returned,
                // so a failure reaches callers as a short or empty list rather than an error.
                using (NpgsqlCommand cmd = ps.GetCommand(strSelect))
                {
                    using (NpgsqlDataReader dtrData = cmd.ExecuteReader())
                    {
                        if (dtrData.HasRows == true)
                        {
                            while (dtrData.Read())
                            {
                                // Each row yields 25 items in column order: item i of row k lands
                                // at index k * 25 + i - 1, so with 20 rows item 14 of the third
                                // row is index 63.
                                for (int i = 1; i <= 25; i++)
                                {
                                    PersonalInspectionData obj = new PersonalInspectionData();
                                    obj.項目番号 = DBService.GetInt("ItemNo" + i, 0, dtrData);
                                    obj.項目名 = DBService.GetString("ItemName" + i, "", dtrData);
                                    obj.単位 = DBService.GetString("Tani" + i, "", dtrData);
                                    obj.基準値下限 = DBService.GetString("LowLimit" + i, "", dtrData);
                                    obj.基準値上限 = DBService.GetString("UpperLimit" + i, "", dtrData);
                                    obj.コメント = DBService.GetString("Comment" + i, "", dtrData);
                                    obj.反映フラグ = DBService.GetBool("ReflectFlg" + i, false, dtrData);

                                    // Measured values are copied only for an explicit date id; the
                                    // latest-date fallback gives names, units, limits and flags
                                    // with empty values.
                                    if (rID>0)
                                    {
                                        obj.検査値 = DBService.GetString("Laborator" + i, "", dtrData);
                                    }
                                    else
                                    {
                                        obj.検査値 = "";
                                    }

                                    lstData.Add(obj);
                                }
                            }
                        }
                        dtrData.Close();
                    }
                }
            }
            catch(Exception ex)
            {
                // The log entry carries the text "DBService," as its source, whatever the failing
                // step was.
                LogTblManager.Save((int)MessageIndex.ERROR_MSG, "DBService,", "Message=" + ex.Message);

                return lstData;
            }

            return lstData;
        }

        /// <summary>
        /// 検査日付データの更新
        /// </summary>
        /// <returns>アップデート成功可否</returns>
        private bool UpdInspectionDate( PersonalInspectionHistory rHistory)
        {
            PosGreService ps = new PosGreService();

            //SQL
            string strSql = string.Empty;
            strSql = "";
            strSql += "UPDATE PrInspectionDateData SET";
            // GetSqlDate turns 検査日 into SQL text, and GetSqlUpdateAdd appends its own fragment
            // before the WHERE clause.
            strSql += " InspectionDate   = " + DBService.GetSqlDate(rHistory.検査日);
            strSql += DBService.GetSqlUpdateAdd();
            strSql += " WHERE InspectionDateId = " + rHistory.検査日付データID;

            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                try
                {
                    // Only an exception returns false; the affected row count is not checked, so
                    // zero matching rows still returns true.
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 検査項目データの更新
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <param name="rData">検査データ</param>
        /// <returns>アップデート成功可否</returns>
        private bool UpdInspectionItem(long rID, List<PersonalInspectionData> rData)
        {
            PosGreService ps = new PosGreService();
            string strSql = string.Empty;

            int intItemNo, intSt, intEnd;

            // One pass per stored row, 20 in all, each split into two UPDATE statements covering
            // items 1 to 13 and 14 to 25.
            for (int intLabo=0;intLabo<=19;intLabo++)
            {
                // Rows are located by their first item number: intLabo 2 gives ItemNo1 = 51, which
                // finds the row only if the 項目番号 stored for rData[50] at insert time was 51.
                intItemNo = intLabo*25+1;

                for (int intDatNo = 0; intDatNo <= 1; intDatNo++)
                {
                    strSql = "";
                    strSql += "UPDATE PrLaboratoryData SET";
                    // Every fragment below starts with a comma, so GetSqlUpdateAddS has to supply
                    // the first assignment right after SET.
                    strSql += DBService.GetSqlUpdateAddS();

                    if (intDatNo == 0)
                    {
                        intSt = 1;
                        intEnd = 13;
                    }
                    else
                    {
                        intSt = 14;
                        intEnd = 25;
                    }

                    for (int i = intSt; i <= intEnd; i++)
                    {
                        strSql += ",ItemName" + i + " = @ItemName" + i;
                        strSql += ",Tani" + i + " = @Tani" + i;
                        strSql += ",LowLimit" + i + " = @LowLimit" + i;
                        strSql += ",UpperLimit" + i + " = @UpperLimit" + i;
                        strSql += ",Laborator" + i + " = @Laborator" + i;
                        strSql += ",Comment" + i + " = @Comment" + i;
                        // ReflectFlg is written inline from bool.ToString as True or False; the
                        // six text columns use placeholders named with the same suffix i that
                        // AddItemParameters uses. For intLabo 0 and i 14 the item is rData[13].
                        strSql += ",ReflectFlg" + i + " = " + rData[intLabo * 25 + i - 1].反映フラグ.ToString();
                    }

                    strSql += " WHERE LaboratoryDateId = " + rID;
                    strSql += " AND   ItemNo1 = " + intItemNo;

                    using (NpgsqlCommand cmd = ps.GetCommand(strSql))
                    {
                        // The parameters are added to this statement's own command with matching
                        // suffixes, so each statement carries exactly its 12 or 13 items' values.
                        for (int i = intSt; i <= intEnd; i++)
                        {
                            AddItemParameters(cmd, i, rData[intLabo * 25 + i - 1]);
                        }
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            // Statements already run in earlier passes stay applied; undoing them
                            // depends on the transaction handled in Save.
                            return false;
                        }
                    }
                }
            }
            return true;
           
        }

        /// <summary>
        /// 検査項目重複チェック
        /// </summary>
        /// <param name="rHistory">検査日付データ</param>
        /// <param name="rData">検査データ</param>
        /// <returns>重複がなければ真</returns>
        private bool CheckDuplicate(PersonalInspectionHistory rHistory, List<PersonalInspectionData> rData)
        {
            PosGreService ps = new PosGreService();
            string strSql = string.Empty;
            bool bret = false;

            strSql = "";
            // Collects every date id already stored for the same history on the same calendar day;
            // any time part of 検査日 is dropped by the yyyy-MM-dd format.
            strSql += "SELECT InspectionDateId";
            strSql += " FROM PrInspectionDateData";
            strSql += " WHERE HistoryId = " + rHistory.履歴データID;
            strSql += " AND    InspectionDate   = '" + rHistory.検査日.ToString("yyyy-MM-dd") + "'";

            List<int> lstDateId = new List<int>();
            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                using (NpgsqlDataReader dtrData = cmd.ExecuteReader())
                {
                    if (dtrData.HasRows == true)
                    {
                        while (dtrData.Read())
                        {
                            lstDateId.Add(DBService.GetInt("InspectionDateId", 0, dtrData));
                        }
                    }
                    dtrData.Close();
                }
            }

            List<PersonalInspectionData> lstData = new List<PersonalInspectionData>();
            // For each such date, the stored items are compared with rData, and bret turns true at
            // the first difference; コメント and 項目番号 are not part of the comparison.
            foreach (int dateId in lstDateId)
            {
                lstData = GetListData(dateId);
                bret = false;
                // The loop runs over the stored list's length, so rData must hold at least as many
                // items.
                for (int i = 0; i <= lstData.Count - 1; i++)
                {
                    if (lstData[i].項目名 != rData[i].項目名 ||
                        lstData[i].単位 != rData[i].単位 ||
                        lstData[i].基準値下限 != rData[i].基準値下限 ||
                        lstData[i].基準値上限 != rData[i].基準値上限 ||
                        lstData[i].検査値 != rData[i].検査値 ||
                        lstData[i].反映フラグ != rData[i].反映フラグ)
                    {
                        bret = true;
                        break;
                    }
                }

                // A date with no difference counts as a duplicate and ends the check at once. This
                // also happens when GetListData returns an empty list, since bret stays false.
                // Example: two same-day dates, the first differing in one 単位 and the second
                // identical, return false on the second.
                if (bret == false)
                {
                    return false;
                }
            }

            // True when no same-day date exists or when each one differs somewhere.
            return true;
        }

        /// <summary>
        /// 検査日付を新規登録する
        /// </summary>
        /// <param name="newDateID">検査日付ID</param>
        /// <param name="rHistory">検査日付データ</param>
        /// <returns>登録成功可否</returns>
        private bool InsInspectionDate(long newDateID, PersonalInspectionHistory rHistory)
        {
            PosGreService ps = new PosGreService();
            //SQL
            string strSql = string.Empty;
            strSql = "";
            strSql += "INSERT INTO PrInspectionDateData";
            // Values are positional: GetSqlGroupCode's fragment, then the new id with no separator
            // of its own, HistoryId, the date and GetSqlInsertAdd's values, so they must follow
            // the table's column order.
            strSql += " VALUES ( " + DBService.GetSqlGroupCode();
            strSql += newDateID;
            strSql += "," + rHistory.履歴データID;
            strSql += "," + DBService.GetSqlDate(rHistory.検査日);
            strSql += DBService.GetSqlInsertAdd();
            strSql += ")";

            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                try
                {
                    int iresult = cmd.ExecuteNonQuery();
                    // Exactly one inserted row counts as success; any other count or an exception
                    // gives false.
                    if (iresult != 1)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 検査項目を新規登録する
        /// </summary>
        /// <param name="rData">検査データ</param>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="newDateID">検査日付</param>
        /// <returns>登録成功可否</returns>
        private bool InsInspectionItem(string  pGroupCode,long newDateID, List<PersonalInspectionData> rData)
        {
            PosGreService ps = new PosGreService();
                
            //SQL
            string strSql = string.Empty;
            long newItemID;

            // Inserts 20 rows for the date, each with its own LaboratoryId taken from
            // ContlorManager before its statement runs.
            for (int intLabo = 0; intLabo <= 19; intLabo++)
            {

                strSql = "";
                newItemID = ContlorManager.GetContolor(pGroupCode, "PrLaboratoryData", "LaboratoryId");

                strSql = "";
                strSql += "INSERT INTO PrLaboratoryData";
                strSql += " VALUES (" + DBService.GetSqlGroupCode();
                strSql += " " + newItemID;
                strSql += "," + newDateID;

                // Each item adds eight values: 項目番号 inline, six text placeholders, and 反映フラグ
                // inline as True or False. A row therefore holds 200 item values after the group
                // code, row id and date id.
                for (int j = 1; j <= 25; j++)
                {
                    strSql += "," + rData[intLabo * 25 + j - 1].項目番号;
                    strSql += ",@ItemName" + j;
                    strSql += ",@Tani" + j;
                    strSql += ",@LowLimit" + j;
                    strSql += ",@UpperLimit" + j;
                    strSql += ",@Laborator" + j;
                    strSql += ",@Comment" + j;
                    strSql += "," + rData[intLabo * 25 + j - 1].反映フラグ.ToString();
                }
                // One more boolean column after the 25 items, written as False for every row.
                strSql += ",False" ;//反映フラグ
                strSql += DBService.GetSqlInsertAdd();
                strSql += ")";

                using (NpgsqlCommand cmd = ps.GetCommand(strSql))
                {
                    // Each row gets a fresh command, and its parameters use the same suffixes j as
                    // the placeholders just built.
                    for (int j = 1; j <= 25; j++)
                    {
                        AddItemParameters(cmd, j, rData[intLabo * 25 + j - 1]);
                    }
                    try
                    {
                        int iresult = cmd.ExecuteNonQuery();
                        if (iresult != 1)
                        {
                            // A failure on a later row leaves the earlier rows inserted, to be
                            // undone by Save's rollback when it owns the transaction.
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 検査項目の文字列値をパラメータとして設定
        /// </summary>
        private static void AddItemParameters(NpgsqlCommand cmd, int i, PersonalInspectionData rItem)
        {
            // Null strings are sent as empty strings, so these six columns receive '' rather than
            // NULL.
            cmd.Parameters.AddWithValue("@ItemName" + i, rItem.項目名 ?? string.Empty);
            cmd.Parameters.AddWithValue("@Tani" + i, rItem.単位 ?? string.Empty);
            cmd.Parameters.AddWithValue("@LowLimit" + i, rItem.基準値下限 ?? string.Empty);
            cmd.Parameters.AddWithValue("@UpperLimit" + i, rItem.基準値上限 ?? string.Empty);
            cmd.Parameters.AddWithValue("@Laborator" + i, rItem.検査値 ?? string.Empty);
            cmd.Parameters.AddWithValue("@Comment" + i, rItem.コメント ?? string.Empty);
        }

        /// <summary>
        /// 検査項目を削除
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>削除成功可否</returns>
        private bool DeleteInspectionItem(long rID)
        {
            PosGreService ps = new PosGreService();
            string strSql = string.Empty;

            strSql = "";
            strSql += "DELETE  FROM PrLaboratoryData";
            // Removes every item row of the date id; like the date delete, it returns true even
            // when nothing matched.
            strSql += " WHERE LaboratoryDateId = " + rID;

            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 検査日付を削除
        /// </summary>
        /// <param name="rID">検査日付データID</param>
        /// <returns>削除成功可否</returns>
        private bool DeleteInspectionDate(long rID)
        {
            PosGreService ps = new PosGreService();
            string strSql = string.Empty;

            strSql = "";
            strSql += "DELETE  FROM PrInspectionDateData";
            strSql += " WHERE InspectionDateId = " + rID;

            using (NpgsqlCommand cmd = ps.GetCommand(strSql))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        #region "Dispose"

        // Flag: Has Dispose already been called?
        private bool disposed = false;
        /// <summary>
        /// The only resource this class releases; it is disposed only through Dispose(), not on the
        /// finalizer path.
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        // Use C# destructor syntax for finalization code.
        ~PersonalInspectionDataDL()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        // Implement IDisposable.
        public void Dispose()
        {
            // After the managed cleanup, SuppressFinalize keeps the finalizer from running
            // Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag turns every Dispose call after the first into a no-op.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Free managed resources
                    component.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
}
