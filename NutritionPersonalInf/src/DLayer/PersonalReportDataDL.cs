/*
 * Moves nutrition-guidance report data between the application and a PostgreSQL database: the
 * comments chosen for one history record, the master lists of comment groups and comments behind
 * those choices, and per-day rows of selection flags and target values. Save writes a report's
 * non-empty comment slots as rows tagged with a section code and rising IDs, and GetReportData
 * reads them back, sorted by section and ID, to refill the same slots. The group and comment
 * master methods check for duplicates, then insert with IDs from ContlorManager and sort numbers
 * one past the current maximum. The balance loaders map rows through two private fill helpers into
 * objects the caller supplies, and the two balance save methods replace all rows for a history
 * with six new ones. Save and DeleteGroupData bracket their statements with DBService BeginTrans,
 * CommitTrans and RollbackTrans.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NutritionService.Classes;
using NutritionService.BLogic;

using C1.Win.C1FlexGrid;				//C1.Win.C1FlexGrid.4.0_JP.dll

namespace NutritionPersonalInf.DLayer
{
    /// <summary>
    /// Data access for report comments and per-day balance data. Every method creates its own
    /// PosGreService and builds its own SQL.
    /// </summary>
    class PersonalReportDataDL : IDisposable
    {
        /// <summary>
        /// 個人情報レポートデータ情報の取得
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rID">現在選択されている履歴データID</param>
        /// <returns></returns>
        public BObject.PersonalReportData GetReportData(string pGroupCode, int rID)
        {
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            string sql = string.Empty;						//SQL文格納变数

            // The query is built by appending fragments, and each fragment after the first begins
            // with a space so the pieces join into valid SQL; keep that leading space when adding
            // clauses.
            sql = "";
            // CommentGroupId, CommentGroupName and CommentId come from the master side b, so they
            // show the master's current values. Only a.Comment is selected, so the reader's single
            // Comment column is the select data's stored text.
            sql += "SELECT a.CommentSelectId, a.LargeKbn, a.Comment";
            sql += "      ,b.CommentGroupId, b.CommentGroupName, b.CommentId";
            sql += " FROM prguidancecommentselectdata a";
            sql += " LEFT OUTER JOIN (";
            sql += "   SELECT b1.CommentGroupId, b1.CommentGroupName";
            sql += "         ,b2.CommentId, b2.Comment, b2.SortId";
            // The inner join from group master to comment master is also LEFT OUTER, so a group
            // with no comments still gives a row with a NULL CommentId. Such a row never matches
            // a.CommentId, because NULL compared with any value is not true.
            sql += "   FROM prguidancecommentgroupmaster b1";
            sql += "   LEFT OUTER JOIN prguidancecommentmaster b2";
            sql += "        ON b1.CommentGroupId = b2.CommentGroupId";
            sql += "   ) b";
            // The join is LEFT OUTER, so a selected comment still comes back after its master
            // comment or group is deleted. Its IDs then read as -1 and its group name as "". The
            // comment text still comes from column a.Comment, because the select data stores its
            // own copy.
            sql += " ON  a.CommentId = b.CommentId";
            // rID is an int, so its text is a plain number. For example, 42 gives WHERE
            // a.HistoryId = 42.
            sql += " WHERE a.HistoryId = " + rID;
            // Ordering by CommentSelectId within each LargeKbn gives rows back in the order Save
            // inserted them. That is what refills slots 1, 2, 3 in the order they were saved.
            sql += " ORDER BY a.LargeKbn, a.CommentSelectId";

            // The using blocks dispose the reader and then the command on exit, including when a
            // Get call throws in the middle of the read loop.
            using (var cmd = PosGre.GetCommand(sql))
            {
                using (var dataRecord = cmd.ExecuteReader())
                {
                    var data = new BObject.PersonalReportData();

                    // When no row matches, HasRows is false and the loop is skipped, so the object
                    // keeps its constructed values.
                    if (dataRecord.HasRows)
                    {
                        // Each row goes to one section through the switch. The ORDER BY makes rows
                        // of the same section arrive one after another, in ascending
                        // CommentSelectId.
                        while (dataRecord.Read())
                        {
                            // LargeKbn picks the report section: 0 留意点, 1 栄養, 2 過不足, 3 食習慣, 4
                            // 総合評価, 5 特記事項. These are the same codes Save writes, and any other
                            // value is skipped.
                            switch (dataRecord.GetByte(dataRecord.GetOrdinal("LargeKbn")))
                            {
                                // A single-slot section. If several rows carry this LargeKbn, the
                                // last one read wins.
                                case 0: // 留意点
                                    // GetInt and GetString take the column name, the value to use
                                    // when the column is NULL, and the reader. The IDs default to
                                    // -1 and the texts to "".
                                    data.留意点ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                    data.留意点コメントID = DBService.GetInt("CommentId", -1, dataRecord);
                                    data.留意点 = DBService.GetString("CommentGroupName", "", dataRecord);
                                    data.留意点コメント = DBService.GetString("Comment", "", dataRecord);
                                    break;
                                case 1: // 栄養
                                    // A slot counts as free while its comment text is "". If a
                                    // row's stored comment is empty, the slot stays free and the
                                    // next 栄養 row writes over it.
                                    if (data.栄養コメント1 == "")
                                    {
                                        // The first 栄養 row with non-empty text fills slot 1, and
                                        // each later row moves on to the next free slot.
                                        data.栄養1ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.栄養コメント1ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.栄養1 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.栄養コメント1 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else if(data.栄養コメント2 == "")
                                    {
                                        data.栄養2ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.栄養コメント2ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.栄養2 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.栄養コメント2 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else if(data.栄養コメント3 == "")
                                    {
                                        data.栄養3ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.栄養コメント3ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.栄養3 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.栄養コメント3 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else
                                    {
                                        // The fourth slot has no emptiness test. If five 栄養 rows
                                        // come back, slot 4 first holds the fourth row and is then
                                        // overwritten by the fifth, so it ends with the fifth.
                                        data.栄養4ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.栄養コメント4ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.栄養4 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.栄養コメント4 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    break;
                                case 2: // 過不足
                                    // 過不足 has three slots and follows the same rule as 栄養: rows
                                    // fill the first free slot in CommentSelectId order.
                                    if (data.過不足コメント1 == "")
                                    {
                                        data.過不足1ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.過不足コメント1ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.過不足1 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.過不足コメント1 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else if(data.過不足コメント2 == "")
                                    {
                                        data.過不足2ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.過不足コメント2ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.過不足2 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.過不足コメント2 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else
                                    {
                                        // The last 過不足 slot takes any third and later row, so with
                                        // four rows slot 3 ends holding the fourth.
                                        data.過不足3ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.過不足コメント3ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.過不足3 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.過不足コメント3 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    break;
                                case 3: // 食習慣
                                    // 食習慣 also has three slots, filled the same way as 過不足.
                                    if (data.食習慣コメント1 == "")
                                    {
                                        data.食習慣1ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.食習慣コメント1ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.食習慣1 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.食習慣コメント1 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else if(data.食習慣コメント2 == "")
                                    {
                                        data.食習慣2ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.食習慣コメント2ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.食習慣2 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.食習慣コメント2 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    else
                                    {
                                        // As with 過不足, a fourth 食習慣 row overwrites slot 3.
                                        data.食習慣3ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                        data.食習慣コメント3ID = DBService.GetInt("CommentId", -1, dataRecord);
                                        data.食習慣3 = DBService.GetString("CommentGroupName", "", dataRecord);
                                        data.食習慣コメント3 = DBService.GetString("Comment", "", dataRecord);
                                    }
                                    break;
                                case 4: // 栄養評価
                                    // Sections 4 and 5 keep a single slot each, like section 0, so
                                    // the last row read for the section wins.
                                    data.総合評価ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                    data.総合評価コメントID = DBService.GetInt("CommentId", -1, dataRecord);
                                    data.総合評価 = DBService.GetString("CommentGroupName", "", dataRecord);
                                    data.総合評価コメント = DBService.GetString("Comment", "", dataRecord);
                                    break;
                                case 5: // 特記事項
                                    data.特記事項ID = DBService.GetInt("CommentGroupId", -1, dataRecord);
                                    data.特記事項コメントID = DBService.GetInt("CommentId", -1, dataRecord);
                                    data.特記事項 = DBService.GetString("CommentGroupName", "", dataRecord);
                                    data.特記事項コメント = DBService.GetString("Comment", "", dataRecord);
                                    break;
                            }
                        }
                    }
                    // The reader is closed before returning. The enclosing using would close it as
                    // well, so the explicit call only ends the read sooner.
                    dataRecord.Close();
                    // With no matching rows, the object is returned as freshly constructed.
                    return data;
                }
            }
        }

        /// <summary>
        /// コメントグループ情報の追加
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rKbnID">大区分</param>
        /// <param name="rValue">グループ名</param>
        /// <returns></returns>
        public int SaveGroupData(string pGroupCode, int rKbnID, string rValue)
        {
            // Returns 9 when a group with the same name already exists for this group code and
            // LargeKbn, 1 when the insert writes exactly one row, and 0 when the insert throws or
            // affects any other number of rows.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト

            // flg stays 0 until the insert has succeeded, so every early return reports failure.
            var flg = 0;
            long sqlNum = 0;
            long sqlNum2 = 0;							//SQL文作成用变数
            string sql = string.Empty;						//SQL文格納变数

            // グループ名が同じものがあるかチェック
            sql = "";
            sql += "SELECT * FROM " + "PrGuidanceCommentGroupMaster";
            // DBService.SetWhereGroupCode supplies the group-code condition, and rKbnID is an int
            // written into the text as a number.
            sql += " WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND LargeKbn = " + rKbnID;
            sql += " AND   CommentGroupName = @CommentGroupName";
            using (var cmd = PosGre.GetCommand(sql))
            {
                // The group name goes in as a parameter rather than as text in the SQL, so quotes
                // or other symbols in the name do not change the statement.
                cmd.Parameters.AddWithValue("@CommentGroupName", rValue);
                using (var dataRecord = cmd.ExecuteReader())
                {
                    // A match returns 9 before GetContolor or the MAX query runs, so a duplicate
                    // name reaches neither of them.
                    if (dataRecord.HasRows == true)
                    {
                        dataRecord.Close();
                        return 9;
                    }
                    dataRecord.Close();
                }
            }

            // The controller value is increased by one before it is written as CommentGroupId. For
            // example, 12 becomes 13.
            sqlNum = ContlorManager.GetContolor(pGroupCode, "PrGuidanceCommentGroupMaster", "CommentGroupId");	//システム情報に存在する次IDの取得

            // The reused variable sql is reset before the sort-number query, because the
            // duplicate-check text is still in it.
            sql = "";
            // The new group sorts after the current highest SmallKbn for this LargeKbn. For
            // example, a maximum of 4 gives 5.
            sql += "SELECT MAX(SmallKbn) FROM " + "PrGuidanceCommentGroupMaster";
            // The maximum covers every row with this LargeKbn, whatever its group code, because
            // this WHERE has no group-code condition.
            sql += " WHERE LargeKbn = " + rKbnID;
            using (var cmd = PosGre.GetCommand(sql))
            {
                // With no rows, MAX returns NULL. ExecuteScalar then returns DBNull, whose
                // ToString is an empty string, so ConvertToInt decides the first sort number.
                sqlNum2 = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());                               //フィールド「（並び順に割り当てるID）」の取得
            }

            // Both numbers are raised only here, after both reads. For example, a controller value
            // of 12 and a maximum SmallKbn of 4 give VALUES (@GroupCode, 13, rKbnID, 5,
            // @CommentGroupName …).
            ++sqlNum;
            ++sqlNum2;
            sql = "";
            sql += "INSERT INTO " + "PrGuidanceCommentGroupMaster";
            // VALUES is positional: group code, CommentGroupId, LargeKbn, SmallKbn, name. Any
            // reordering of the table's columns breaks this insert.
            sql += " VALUES ( @GroupCode, ";
            // sqlNum is a long, so it joins the text as a plain decimal number without quotes.
            sql += sqlNum;
            sql += "," + rKbnID;
            sql += "," + sqlNum2;
            sql += ", @CommentGroupName";
            // This text is appended right after the last value, so it must be empty or begin with
            // its own comma.
            sql += DBService.GetSqlInsertAdd();
            sql += ")";

            // The insert needs a new command because its text differs from the two queries above.
            // Both named parameters are bound again on that command.
            using (var cmd = PosGre.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                cmd.Parameters.AddWithValue("@CommentGroupName", rValue);
                try
                {
                    var iResult = cmd.ExecuteNonQuery();
                    // ExecuteNonQuery returns the number of rows inserted. Any count other than 1
                    // is reported as 0, the same as an exception.
                    if (iResult != 1)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is caught and becomes a plain 0, so the caller sees the same
                    // result as for a wrong row count.
                    return 0;
                }
                flg = 1;
            }

            // Only the success path reaches this line with flg set to 1.
            return flg;
        }

        /// <summary>
        /// コメント情報の追加
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rGrpID">GroupID</param>
        /// <param name="rValue">コメント内容</param>
        public int SaveCommentData(string pGroupCode, long rGrpID, string rValue)
        {
            // Returns 9 when the same comment text already exists in this group under this group
            // code, 1 after a one-row insert, and 0 when the insert throws or reports another row
            // count.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            var flg = 0;

            long sqlNum = 0;
            long sqlNum2 = 0;							//SQL文作成用变数
            string sql = string.Empty;						//SQL文格納变数

            // コメントが同じものがあるかチェック
            sql = "";
            sql += "SELECT * FROM " + "PrGuidanceCommentMaster";
            // The duplicate check is scoped to one group, so the same text may appear in different
            // groups. rGrpID is a long written into the text as a number.
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  CommentGroupId = " + rGrpID;
            sql += " AND   Comment = @Comment";

            using (var cmd = PosGre.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@Comment", rValue);
                using (var dataRecord = cmd.ExecuteReader())
                {
                    // As in SaveGroupData, a match returns 9 before any ID is fetched.
                    if (dataRecord.HasRows == true)
                    {
                        dataRecord.Close();
                        return 9;
                    }
                    dataRecord.Close();
                }
            }

            // As with groups, the controller value is increased by one before use as CommentId.
            sqlNum = ContlorManager.GetContolor(pGroupCode, "PrGuidanceCommentMaster", "CommentId");	//システム情報に存在する次IDの取得
            sql = "";
            // The sort number is one past the highest SortId in this group. For example, a maximum
            // of 7 gives 8.
            sql += "SELECT MAX(SortId) FROM " + "PrGuidanceCommentMaster";
            // Unlike the SmallKbn query in SaveGroupData, this maximum is limited to the group
            // code as well as the group.
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  CommentGroupId = " + rGrpID;

            using (var cmd = PosGre.GetCommand(sql))
            {
                // As with groups, an empty group makes MAX return NULL, which comes back as
                // DBNull. Its string form then goes through ConvertToInt.
                sqlNum2 = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());                               //フィールド「（並び順に割り当てるID）」の取得
            }

            // For example, a controller value of 30 and a maximum SortId of 7 insert CommentId 31
            // with SortId 8.
            ++sqlNum;
            ++sqlNum2;
            sql = "";
            sql += "INSERT INTO " + "PrGuidanceCommentMaster";
            // Positional values: group code, CommentId, CommentGroupId, SortId, Comment. This
            // depends on the table's column order.
            sql += " VALUES ( @GroupCode,";
            sql += sqlNum;
            sql += "," + rGrpID;
            sql += "," + sqlNum2;
            sql += ", @Comment";
            sql += DBService.GetSqlInsertAdd();
            sql += ")";

            // The insert binds @GroupCode and @Comment on its own command, separate from the
            // duplicate check's parameter.
            using (var cmd = PosGre.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                cmd.Parameters.AddWithValue("@Comment", rValue);
                try
                {
                    int iResult = cmd.ExecuteNonQuery();
                    if (iResult != 1)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    return 0;
                }

                // flg becomes 1 only after exactly one row was inserted without an exception.
                flg = 1;
            }
            return flg;
        }

        /// <summary>
        /// コメントグループ情報の削除
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rID">グループID</param>
        /// <returns></returns>
        public int DeleteGroupData(string pGroupCode, long rID)
        {
            // Returns 1 when both deletes run without an exception and 0 after a rollback. A group
            // ID that matches nothing still returns 1.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            var flg = 0;
            string sql = string.Empty;						//SQL文格納变数

            // Comments are removed before their group, and both deletes sit between BeginTrans and
            // Commit or Rollback. This way a failure on either delete does not leave comments with
            // their group row already gone.
            DBService.BeginTrans();

            sql = "";
            sql += "DELETE  FROM " + "PrGuidanceCommentMaster";
            // Comments are matched by group code and CommentGroupId, so every comment in the group
            // goes, whatever its SortId.
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND CommentGroupId = " + rID;

            using (var cmd = PosGre.GetCommand(sql))
            {
                try
                {
                    // The deleted row count is not checked, so a group with no comments passes
                    // this step.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The rollback comes before the return so the transaction opened by BeginTrans
                    // is not left open when the method exits.
                    DBService.RollbackTrans();
                    return 0;
                }
            }

            sql = "";
            sql += "DELETE  FROM " + "PrGuidanceCommentGroupMaster";
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  CommentGroupId = " + rID;

            using (var cmd = PosGre.GetCommand(sql))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    // flg is set right after the group delete runs, before the commit, and keeps
                    // that value only if no exception follows.
                    flg = 1;
                }
                catch (Exception ex)
                {
                    DBService.RollbackTrans();
                    return 0;
                }
            }
            // CommitTrans runs only after both deletes have succeeded, so the two deletes take
            // effect together.
            DBService.CommitTrans();
            return flg;
        }

        /// <summary>
        /// コメント情報の削除
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rID">データID</param>
        /// <returns></returns>
        public int DeleteCommentData(string pGroupCode, long rID)
        {
            // Returns 1 when the delete runs without an exception, whether or not a row matched,
            // and 0 when it throws. No transaction is opened for this single statement.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            var flg = 0;
            string sql = string.Empty;						//SQL文格納变数
            sql = "";
            sql += "DELETE  FROM " + "PrGuidanceCommentMaster";
            // The comment is picked by group code and CommentId. Its group row and any rows in
            // PrGuidanceCommentSelectData are left as they are.
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND  CommentId = " + rID;

            using (var cmd = PosGre.GetCommand(sql))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    flg = 1;
                }
                catch (Exception ex)
                {
                    flg = 0;
                }
            }
            return flg;
        }
        
        /// <summary>
        /// 個人情報での選択データ情報の取得
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="HistryId">現在選択されている履歴データID</param>
        /// <param name="select">クラス情報</param>
        /// <returns></returns>
        public BObject.PersonalBalanceSelectData[] GetSelectData(string pGroupCode, int HistryId, BObject.PersonalBalanceSelectData[] select)
        {
            // Fills the caller's array from the PrBalanceSelectData rows of one history, one
            // element per HistoryDateId.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            // 配列初期化
            BObject.PersonalBalanceSelectData[] dataList = new BObject.PersonalBalanceSelectData[6];
            // Six new objects are created here. The next assignment then makes dataList point at
            // the caller's array instead.
            for (int i = 0; i < 6; i++)
            {
                dataList[i] = new BObject.PersonalBalanceSelectData();
            }
            // From here on the caller's array is the one being filled and returned. A day with no
            // row keeps whatever the caller placed in that element.
            dataList = select;
            // SQL文を作成します。
            var sql = string.Empty;
            sql = "SELECT ";
            sql += "* ";
            sql += "FROM ";
            sql += "PrBalanceSelectData ";
            sql += "WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            sql += "HistoryId = " + HistryId;
            // Rows come in ascending HistoryDateId. For example, rows for days 0, 2 and 3 replace
            // elements 0, 2 and 3, and elements 1, 4 and 5 stay untouched.
            sql += " ORDER BY HistoryDateId";
            
            using (var cmd = PosGre.GetCommand(sql))
            {
                using (var dataRecord = cmd.ExecuteReader())
                {
                    var uData = new BObject.PersonalBalanceSelectData();
                    if (dataRecord.HasRows)
                    {
                        while (dataRecord.Read())
                        {
                            // Each row becomes a new object, so the element is replaced rather
                            // than updated field by field.
                            uData = FillSelectDataRecord(dataRecord);
                            // HistoryDateId must lie within the caller's array bounds. A NULL
                            // value maps to -1, and any index out of range throws
                            // IndexOutOfRangeException.
                            dataList[uData.履歴日ID] = uData;
                        }
                    }
                    dataRecord.Close();
                }
            }
            // The reference returned is the caller's array, now changed in place.
            return dataList;
        }
        /// <summary>
        /// 個人情報での選択データ情報の取得
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="HistryId">現在選択されている履歴データID</param>
        /// <param name="select">クラス情報</param>
        /// <returns></returns>
        public BObject.PersonalBalanceSelectData GetSelectData(string pGroupCode, int HistryId, int DayId, BObject.PersonalBalanceSelectData select)
        {
            // Loads the single PrBalanceSelectData row for one history and day. When no row
            // exists, the select object passed in is returned unchanged.
            var PosGre = new PosGreService();					       //PosGreDBオブジェクト

            // 配列初期化
            var dataList = new BObject.PersonalBalanceSelectData();
            dataList = select;
            // SQL文を作成します。
            string sql = string.Empty;
            sql = "SELECT ";
            sql += "* ";
            sql += "FROM ";
            sql += "PrBalanceSelectData ";
            sql += "WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            sql += "HistoryId = " + HistryId;
            // DayId is an int written into the text as a number, next to the HistoryId condition.
            sql += " AND HistoryDateId = " + DayId;

            using (var cmd = PosGre.GetCommand(sql))
            {
                using (var dataRecord = cmd.ExecuteReader())
                {
                    var uData = new BObject.PersonalBalanceSelectData();
                    if (dataRecord.HasRows)
                    {
                        while (dataRecord.Read())
                        {
                            // The query has no ORDER BY, so if several rows match, the last one
                            // read is returned and which one that is depends on the database.
                            dataList = FillSelectDataRecord(dataRecord);
                        }
                    }
                    dataRecord.Close();
                }
            }
            // Either a newly filled object or the caller's own select object comes back, depending
            // on whether a row was found.
            return dataList;
        }
        /// <summary>
        /// 条件情報をクラスに格納
        /// </summary>
        /// <param name="dataRecord">データベース情報</param>
        /// <returns></returns>
        private BObject.PersonalBalanceSelectData FillSelectDataRecord(Npgsql.NpgsqlDataReader dataRecord)
        {
            // A new object is built for each row, so results for different rows never share an
            // instance.
            BObject.PersonalBalanceSelectData select = new BObject.PersonalBalanceSelectData();
            // フィールド値をクラス変数に格納
            select.履歴データID = DBService.GetInt("HistoryId", 0, dataRecord);
            // A NULL HistoryId reads as 0 and a NULL HistoryDateId as -1. The array loaders then
            // use that -1 as an index.
            select.履歴日ID = DBService.GetInt("HistoryDateId", -1, dataRecord);
            // Columns Select0 to Select40 map in order to 選択00 to 選択40, 41 flags in all, and a
            // NULL column reads as false.
            select.選択00 = DBService.GetBool("Select0", false , dataRecord);
            select.選択01 = DBService.GetBool("Select1", false, dataRecord);
            select.選択02 = DBService.GetBool("Select2", false, dataRecord);
            select.選択03 = DBService.GetBool("Select3", false, dataRecord);
            select.選択04 = DBService.GetBool("Select4", false, dataRecord);
            select.選択05 = DBService.GetBool("Select5", false, dataRecord);
            select.選択06 = DBService.GetBool("Select6", false, dataRecord);
            select.選択07 = DBService.GetBool("Select7", false, dataRecord);
            select.選択08 = DBService.GetBool("Select8", false, dataRecord);
            select.選択09 = DBService.GetBool("Select9", false, dataRecord);
            select.選択10 = DBService.GetBool("Select10", false, dataRecord);
            select.選択11 = DBService.GetBool("Select11", false, dataRecord);
            select.選択12 = DBService.GetBool("Select12", false, dataRecord);
            select.選択13 = DBService.GetBool("Select13", false, dataRecord);
            select.選択14 = DBService.GetBool("Select14", false, dataRecord);
            select.選択15 = DBService.GetBool("Select15", false, dataRecord);
            select.選択16 = DBService.GetBool("Select16", false, dataRecord);
            select.選択17 = DBService.GetBool("Select17", false, dataRecord);
            select.選択18 = DBService.GetBool("Select18", false, dataRecord);
            select.選択19 = DBService.GetBool("Select19", false, dataRecord);
            select.選択20 = DBService.GetBool("Select20", false, dataRecord);
            select.選択21 = DBService.GetBool("Select21", false, dataRecord);
            select.選択22 = DBService.GetBool("Select22", false, dataRecord);
            select.選択23 = DBService.GetBool("Select23", false, dataRecord);
            select.選択24 = DBService.GetBool("Select24", false, dataRecord);
            select.選択25 = DBService.GetBool("Select25", false, dataRecord);
            select.選択26 = DBService.GetBool("Select26", false, dataRecord);
            select.選択27 = DBService.GetBool("Select27", false, dataRecord);
            select.選択28 = DBService.GetBool("Select28", false, dataRecord);
            select.選択29 = DBService.GetBool("Select29", false, dataRecord);
            select.選択30 = DBService.GetBool("Select30", false, dataRecord);
            select.選択31 = DBService.GetBool("Select31", false, dataRecord);
            select.選択32 = DBService.GetBool("Select32", false, dataRecord);
            select.選択33 = DBService.GetBool("Select33", false, dataRecord);
            select.選択34 = DBService.GetBool("Select34", false, dataRecord);
            select.選択35 = DBService.GetBool("Select35", false, dataRecord);
            select.選択36 = DBService.GetBool("Select36", false, dataRecord);
            select.選択37 = DBService.GetBool("Select37", false, dataRecord);
            select.選択38 = DBService.GetBool("Select38", false, dataRecord);
            select.選択39 = DBService.GetBool("Select39", false, dataRecord);
            select.選択40 = DBService.GetBool("Select40", false, dataRecord);
            // The fields the lines above do not set keep the values the object's constructor gives
            // them.
            return select;
        }

        /// <summary>
        /// 個人情報での目標データ情報の取得
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="HistryId">現在選択されている履歴データID</param>
        /// <param name="Mokuhyou">クラス情報</param>
        /// <returns></returns>
        public BObject.PersonalBalanceMokuhyouData[] GetMokuhyouData(string pGroupCode, int HistryId, BObject.PersonalBalanceMokuhyouData[] Mokuhyou)
        {
            // Same pattern as the array form of GetSelectData, but against PrBalanceTargetData,
            // filling the caller's array by HistoryDateId.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            // 配列初期化
            BObject.PersonalBalanceMokuhyouData[] dataList = new BObject.PersonalBalanceMokuhyouData[6];
            for (int i = 0; i < 6; i++)
            {
                dataList[i] = new BObject.PersonalBalanceMokuhyouData();
            }
            // The caller's array replaces the six fresh objects, so it is filled in place and days
            // without rows keep their previous contents.
            dataList = Mokuhyou;
            // SQL文を作成します。
            var sql = string.Empty;
            sql = "SELECT ";
            sql += "* ";
            sql += "FROM ";
            sql += "PrBalanceTargetData ";
            sql += "WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            sql += "HistoryId = " + HistryId;
            sql += " ORDER BY HistoryDateId";

            using (var cmd = PosGre.GetCommand(sql))
            {
                using (var dataRecord = cmd.ExecuteReader())
                {
                    var uData = new BObject.PersonalBalanceMokuhyouData();
                    if (dataRecord.HasRows)
                    {
                        while (dataRecord.Read())
                        {
                            // FillMokukhyouDataRecord returns a new object per row, which replaces
                            // the element for that day.
                            uData = FillMokukhyouDataRecord(dataRecord);
                            // The same bounds rule applies: a NULL HistoryDateId becomes -1 and
                            // throws.
                            dataList[uData.履歴日ID] = uData;
                        }
                    }
                    dataRecord.Close();
                }
            }
            // The caller's array is returned, with each element that had a row replaced.
            return dataList;
        }
        /// <summary>
        /// 個人情報での目標データ情報の取得
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="HistryId">現在選択されている履歴データID</param>
        /// <param name="Mokuhyou">クラス情報</param>
        /// <returns></returns>
        public BObject.PersonalBalanceMokuhyouData GetMokuhyouData(string pGroupCode, int HistryId, int DayId, BObject.PersonalBalanceMokuhyouData Mokuhyou)
        {
            // Loads one history's target row for one day. When nothing matches, the Mokuhyou
            // object passed in comes back unchanged.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト

            // 配列初期化
            var dataList = new BObject.PersonalBalanceMokuhyouData();
            dataList = Mokuhyou;
            // SQL文を作成します。
            var sql = string.Empty;
            sql = "SELECT ";
            sql += "* ";
            sql += "FROM ";
            sql += "PrBalanceTargetData ";
            sql += "WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ";
            sql += "HistoryId = " + HistryId;
            // There is no ORDER BY, so if several rows match, the last one read wins.
            sql += " AND HistoryDateId =" + DayId;
            
            using (var cmd = PosGre.GetCommand(sql))
            {
                using (var dataRecord = cmd.ExecuteReader())
                {
                    if (dataRecord.HasRows)
                    {
                        while (dataRecord.Read())
                        {
                            dataList = FillMokukhyouDataRecord(dataRecord);
                        }
                    }
                    dataRecord.Close();
                }
            }
            // Either the filled object or the caller's argument is returned.
            return dataList;
        }
        /// <summary>
        /// 条件情報をクラスに格納
        /// </summary>
        /// <param name="dataRecord">データベース情報</param>
        /// <returns></returns>
        private BObject.PersonalBalanceMokuhyouData FillMokukhyouDataRecord(Npgsql.NpgsqlDataReader dataRecord)
        {
            // Builds a new target object from the reader's current row. It only reads the row and
            // does not advance the reader.
            BObject.PersonalBalanceMokuhyouData tmp = new BObject.PersonalBalanceMokuhyouData();
            // フィールド値をクラス変数に格納
            tmp.履歴データID = DBService.GetInt("HistoryId", 0, dataRecord);
            // A NULL HistoryDateId reads as -1, the same as in FillSelectDataRecord.
            tmp.履歴日ID = DBService.GetInt("HistoryDateId", -1, dataRecord);
            // Columns Target0 to Target40 map in order to 目標値00 to 目標値40, 41 values in all, and a
            // NULL column reads as 0.
            tmp.目標値00 = DBService.GetDouble("Target0", 0 , dataRecord);
            tmp.目標値01 = DBService.GetDouble("Target1", 0, dataRecord);
            tmp.目標値02 = DBService.GetDouble("Target2", 0, dataRecord);
            tmp.目標値03 = DBService.GetDouble("Target3", 0, dataRecord);
            tmp.目標値04 = DBService.GetDouble("Target4", 0, dataRecord);
            tmp.目標値05 = DBService.GetDouble("Target5", 0, dataRecord);
            tmp.目標値06 = DBService.GetDouble("Target6", 0, dataRecord);
            tmp.目標値07 = DBService.GetDouble("Target7", 0, dataRecord);
            tmp.目標値08 = DBService.GetDouble("Target8", 0, dataRecord);
            tmp.目標値09 = DBService.GetDouble("Target9", 0, dataRecord);
            tmp.目標値10 = DBService.GetDouble("Target10", 0, dataRecord);
            tmp.目標値11 = DBService.GetDouble("Target11", 0, dataRecord);
            tmp.目標値12 = DBService.GetDouble("Target12", 0, dataRecord);
            tmp.目標値13 = DBService.GetDouble("Target13", 0, dataRecord);
            tmp.目標値14 = DBService.GetDouble("Target14", 0, dataRecord);
            tmp.目標値15 = DBService.GetDouble("Target15", 0, dataRecord);
            tmp.目標値16 = DBService.GetDouble("Target16", 0, dataRecord);
            tmp.目標値17 = DBService.GetDouble("Target17", 0, dataRecord);
            tmp.目標値18 = DBService.GetDouble("Target18", 0, dataRecord);
            tmp.目標値19 = DBService.GetDouble("Target19", 0, dataRecord);
            tmp.目標値20 = DBService.GetDouble("Target20", 0, dataRecord);
            tmp.目標値21 = DBService.GetDouble("Target21", 0, dataRecord);
            tmp.目標値22 = DBService.GetDouble("Target22", 0, dataRecord);
            tmp.目標値23 = DBService.GetDouble("Target23", 0, dataRecord);
            tmp.目標値24 = DBService.GetDouble("Target24", 0, dataRecord);
            tmp.目標値25 = DBService.GetDouble("Target25", 0, dataRecord);
            tmp.目標値26 = DBService.GetDouble("Target26", 0, dataRecord);
            tmp.目標値27 = DBService.GetDouble("Target27", 0, dataRecord);
            tmp.目標値28 = DBService.GetDouble("Target28", 0, dataRecord);
            tmp.目標値29 = DBService.GetDouble("Target29", 0, dataRecord);
            tmp.目標値30 = DBService.GetDouble("Target30", 0, dataRecord);
            tmp.目標値31 = DBService.GetDouble("Target31", 0, dataRecord);
            tmp.目標値32 = DBService.GetDouble("Target32", 0, dataRecord);
            tmp.目標値33 = DBService.GetDouble("Target33", 0, dataRecord);
            tmp.目標値34 = DBService.GetDouble("Target34", 0, dataRecord);
            tmp.目標値35 = DBService.GetDouble("Target35", 0, dataRecord);
            tmp.目標値36 = DBService.GetDouble("Target36", 0, dataRecord);
            tmp.目標値37 = DBService.GetDouble("Target37", 0, dataRecord);
            tmp.目標値38 = DBService.GetDouble("Target38", 0, dataRecord);
            tmp.目標値39 = DBService.GetDouble("Target39", 0, dataRecord);
            tmp.目標値40 = DBService.GetDouble("Target40", 0, dataRecord);

            // The object is returned with the two IDs and 41 targets filled. Any other fields keep
            // their constructed values.
            return tmp;
        }

        /// <summary>
        /// 選択データ情報の保存
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="List"></param>
        /// <returns></returns>
        public Boolean SelectSave(string pGroupCode, int HistoryId, BObject.PersonalBalanceSelectData[] List)
        {
            // Replaces all of one history's selection rows with six new ones. There is no
            // transaction here: if an insert throws, the delete and any earlier inserts have
            // already run, and the method returns false.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            // 現在の履歴データIDが登録してあるレコードを削除
            string sql = "DELETE " + " FROM " + "PrBalanceSelectData WHERE HistoryId = " + HistoryId + " AND groupcode = @GroupCode";
            try
            {
                var cmd = PosGre.GetCommand(sql);
                cmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                string key;
                // BalanceSelectId starts at the controller value itself and rises by one per row.
                // For example, 100 gives 100 to 105.
                int BalanceId = ContlorManager.GetContolor(pGroupCode, "PrBalanceSelectData", "BalanceSelectId");
                // SQL文を作成します。
                sql = "INSERT INTO " + "PrBalanceSelectData ";
                // Columns are named, so this insert does not depend on the table's column order.
                // The value order below must follow this list.
                sql += "(" + DBService.GetSqlGroupCodeName() + " BalanceSelectId, HistoryId, HistoryDateId, Select0, Select1, Select2, Select3, Select4, Select5, Select6, Select7, Select8, Select9, Select10, Select11, Select12, Select13, Select14, Select15, Select16, Select17, Select18, Select19, Select20, Select21, Select22, Select23, Select24, Select25, Select26, Select27, Select28, Select29, Select30, Select31, Select32, Select33, Select34, Select35, Select36, Select37, Select38, Select39, Select40" + DBService.GetSqlInsertName() + ") ";
                // The column list and the opening of VALUES are built once, and each loop pass
                // appends its own row values to a copy of this text.
                sql += "VALUES( ";

                int HisStart = 0;
                // The loop reads List[0] to List[5], so List must hold at least six elements. A
                // shorter array throws IndexOutOfRangeException, which the catch turns into false.
                for (int i = 0; i < 6; i++)
                {
                    // The group code is a parameter, and it is bound again on each row's new
                    // command.
                    key = "@GroupCode,";

                    key += BalanceId;
                    key += "," + HistoryId;
                    // The day index comes from each element's 履歴日ID, not from i, so the stored
                    // HistoryDateId is whatever the element carries.
                    key += ", " + List[i].履歴日ID;
                    // bool.ToString yields True or False, which PostgreSQL reads unquoted as
                    // boolean literals.
                    key += ", " + List[i].選択00.ToString();
                    key += ", " + List[i].選択01.ToString();
                    key += ", " + List[i].選択02.ToString();
                    key += ", " + List[i].選択03.ToString();
                    key += ", " + List[i].選択04.ToString();
                    key += ", " + List[i].選択05.ToString();
                    key += ", " + List[i].選択06.ToString();
                    key += ", " + List[i].選択07.ToString();
                    key += ", " + List[i].選択08.ToString();
                    key += ", " + List[i].選択09.ToString();
                    key += ", " + List[i].選択10.ToString();
                    key += ", " + List[i].選択11.ToString();
                    key += ", " + List[i].選択12.ToString();
                    key += ", " + List[i].選択13.ToString();
                    key += ", " + List[i].選択14.ToString();
                    key += ", " + List[i].選択15.ToString();
                    key += ", " + List[i].選択16.ToString();
                    key += ", " + List[i].選択17.ToString();
                    key += ", " + List[i].選択18.ToString();
                    key += ", " + List[i].選択19.ToString();
                    key += ", " + List[i].選択20.ToString();
                    key += ", " + List[i].選択21.ToString();
                    key += ", " + List[i].選択22.ToString();
                    key += ", " + List[i].選択23.ToString();
                    key += ", " + List[i].選択24.ToString();
                    key += ", " + List[i].選択25.ToString();
                    key += ", " + List[i].選択26.ToString();
                    key += ", " + List[i].選択27.ToString();
                    key += ", " + List[i].選択28.ToString();
                    key += ", " + List[i].選択29.ToString();
                    key += ", " + List[i].選択30.ToString();
                    key += ", " + List[i].選択31.ToString();
                    key += ", " + List[i].選択32.ToString();
                    key += ", " + List[i].選択33.ToString();
                    key += ", " + List[i].選択34.ToString();
                    key += ", " + List[i].選択35.ToString();
                    key += ", " + List[i].選択36.ToString();
                    key += ", " + List[i].選択37.ToString();
                    key += ", " + List[i].選択38.ToString();
                    key += ", " + List[i].選択39.ToString();
                    key += ", " + List[i].選択40.ToString();
                    // GetSqlInsertAdd must give exactly as many values as GetSqlInsertName adds
                    // column names in the list, or the insert fails and the method returns false.
                    key += DBService.GetSqlInsertAdd();
                    key += ");";
                    HisStart++;
                    // Each row gets its own command built from the shared column list plus that
                    // row's values.
                    cmd = PosGre.GetCommand(sql + key);
                    cmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                    cmd.ExecuteNonQuery();
                    // For example, a controller value of 100 gives the six rows IDs 100 to 105 in
                    // List order.
                    BalanceId += 1;
                }
                cmd.Dispose();
                // true means the delete and all six inserts ran without an exception.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 目標データ情報の保存
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="List"></param>
        /// <returns></returns>
        public Boolean MokuhyouSave(string pGroupCode, int HistoryId, BObject.PersonalBalanceMokuhyouData[] List)
        {
            // Same replace-all pattern as SelectSave, applied to PrBalanceTargetData with 41
            // target values per row.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            // 現在の履歴データIDが登録してあるレコードを削除
            string sql = "DELETE " + " FROM " + "PrBalanceTargetData WHERE HistoryId = " + HistoryId + " AND groupcode = @GroupCode";
            try
            {
                var cmd = PosGre.GetCommand(sql);
                cmd.Parameters.AddWithValue("@GroupCode", pGroupCode);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                string key;
                // IDs start at the controller value itself and rise by one per row. For example,
                // 200 gives 200 to 205.
                int BalanceTargetId = ContlorManager.GetContolor(pGroupCode, "PrBalanceTargetData", "BalanceTargetId");
                // SQL文を作成します。
                sql = "INSERT INTO " + "PrBalanceTargetData ";
                // The column list is named, so the value order built below must follow Target0 to
                // Target40 and then the extra insert columns.
                sql += "(" + DBService.GetSqlGroupCodeName() + " BalanceTargetId, HistoryId, HistoryDateId, Target0, Target1, Target2, Target3, Target4, Target5, Target6, Target7, Target8, Target9, Target10, Target11, Target12, Target13, Target14, Target15, Target16, Target17, Target18, Target19, Target20, Target21, Target22, Target23, Target24, Target25, Target26, Target27, Target28, Target29, Target30, Target31, Target32, Target33, Target34, Target35, Target36, Target37, Target38, Target39, Target40" + DBService.GetSqlInsertName() + ") ";
                sql += "VALUES( ";
                int HisStart = 0;
                // The loop reads List[0] to List[5]. An array shorter than six throws, and the
                // catch returns false.
                for (int i = 0; i < 6; i++)
                {
                    // The group code comes from GetSqlGroupCode rather than a parameter. Its text
                    // is followed directly by the ID, so it supplies its own separator.
                    key = " " + DBService.GetSqlGroupCode();
                    key += " " + BalanceTargetId;
                    key += ", " + HistoryId;
                    // As in SelectSave, the stored day is the element's own 履歴日ID.
                    key += ", " + List[i].履歴日ID;
                    // Doubles are concatenated with the current culture's formatting, so the
                    // decimal separator must be a period for the SQL to parse.
                    key += ", " + List[i].目標値00;
                    key += ", " + List[i].目標値01;
                    key += ", " + List[i].目標値02;
                    key += ", " + List[i].目標値03;
                    key += ", " + List[i].目標値04;
                    key += ", " + List[i].目標値05;
                    key += ", " + List[i].目標値06;
                    key += ", " + List[i].目標値07;
                    key += ", " + List[i].目標値08;
                    key += ", " + List[i].目標値09;
                    key += ", " + List[i].目標値10;
                    key += ", " + List[i].目標値11;
                    key += ", " + List[i].目標値12;
                    key += ", " + List[i].目標値13;
                    key += ", " + List[i].目標値14;
                    key += ", " + List[i].目標値15;
                    key += ", " + List[i].目標値16;
                    key += ", " + List[i].目標値17;
                    key += ", " + List[i].目標値18;
                    key += ", " + List[i].目標値19;
                    key += ", " + List[i].目標値20;
                    key += ", " + List[i].目標値21;
                    key += ", " + List[i].目標値22;
                    key += ", " + List[i].目標値23;
                    key += ", " + List[i].目標値24;
                    key += ", " + List[i].目標値25;
                    key += ", " + List[i].目標値26;
                    key += ", " + List[i].目標値27;
                    key += ", " + List[i].目標値28;
                    key += ", " + List[i].目標値29;
                    key += ", " + List[i].目標値30;
                    key += ", " + List[i].目標値31;
                    key += ", " + List[i].目標値32;
                    key += ", " + List[i].目標値33;
                    key += ", " + List[i].目標値34;
                    key += ", " + List[i].目標値35;
                    key += ", " + List[i].目標値36;
                    key += ", " + List[i].目標値37;
                    key += ", " + List[i].目標値38;
                    key += ", " + List[i].目標値39;
                    key += ", " + List[i].目標値40;
                    // The extra values must line up with the names from GetSqlInsertName in the
                    // column list.
                    key += DBService.GetSqlInsertAdd();
                    key += ");";
                    HisStart++;
                    // No parameters are added to this command, because the group code is already
                    // in the text from GetSqlGroupCode.
                    cmd = PosGre.GetCommand(sql + key);
                    cmd.ExecuteNonQuery();
                    // The ID rises only after the row's insert has run, so the six rows take
                    // consecutive IDs.
                    BalanceTargetId += 1;
                }
                cmd.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // false is returned for any exception, whether it came from the delete,
                // GetContolor or one of the inserts.
                return false;
            }
        }

        /// <summary>
        /// 各コメント情報の保存
        /// </summary>
        /// <param name="pGroupCode">施設グループコード</param>
        /// <param name="rID">データID</param>
        /// <param name="rReport"></param>
        /// <returns></returns>
        public Boolean Save(string pGroupCode, long rID, BObject.PersonalReportData rReport)
        {
            // Returns true after the commit and false after a rollback. The delete and every slot
            // insert run between BeginTrans and one of those two calls.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            long KeyID = 0;
            string sql = string.Empty;

            // The transaction starts before the delete, so the old rows can come back if a later
            // insert fails.
            DBService.BeginTrans();

            // 現在の履歴データIDが登録してあるレコードを削除
            sql = "";
            sql += "DELETE  FROM " + "PrGuidanceCommentSelectData";
            sql += " WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND HistoryId = " + rID;

            using (var cmd = PosGre.GetCommand(sql))
            {
                try
                {
                    // All rows for this history under the group code are removed, so the slots
                    // written below fully replace the saved report.
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // On failure, the method rolls back and returns before any ID is fetched.
                    DBService.RollbackTrans();
                    return false;
                }
            }

            // SQL文を作成します。
            sql = "";
            // IDs run consecutively from the controller value with no +1 before first use. For
            // example, 50 with three filled slots gives 50, 51, 52. KeyID only advances after a
            // row is written, so empty slots use no ID.
            KeyID = ContlorManager.GetContolor(pGroupCode, "PrGuidanceCommentSelectData", "CommentSelectId");

            // 留意点
            if (rReport.留意点コメント != "")
            {
                // The LargeKbn argument (0 here, 1 to 5 below) must match the case labels in
                // GetReportData, or the row is dropped on reload.
                if (!SaveReportData(KeyID, rID, rReport.留意点コメントID, 0, rReport.留意点コメント))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                // KeyID rises only after a successful insert, so the next non-empty slot takes the
                // next number.
                KeyID++;
            }
            // 栄養
            if (rReport.栄養コメント1 != "")
            {
                // Slots are written in a fixed order: 留意点, 栄養 1 to 4, 過不足 1 to 3, 食習慣 1 to 3,
                // 総合評価, 特記事項. IDs rise in that order, which is the order GetReportData sorts by
                // within each LargeKbn.
                if (!SaveReportData(KeyID, rID, rReport.栄養コメント1ID, 1, rReport.栄養コメント1))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.栄養コメント2 != "")
            {
                // Empty slots are skipped, so slots move up on reload. For example, with 栄養コメント1
                // empty and slots 2 and 3 filled, reloading puts slot 2's text in slot 1 and slot
                // 3's text in slot 2.
                if (!SaveReportData(KeyID, rID, rReport.栄養コメント2ID, 1, rReport.栄養コメント2))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.栄養コメント3 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.栄養コメント3ID, 1, rReport.栄養コメント3))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.栄養コメント4 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.栄養コメント4ID, 1, rReport.栄養コメント4))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }

            if (rReport.過不足コメント1 != "")
            {
                // 過不足 rows use LargeKbn 2 and, like 栄養, are packed into the first free slots when
                // loaded.
                if (!SaveReportData(KeyID, rID, rReport.過不足コメント1ID, 2, rReport.過不足コメント1))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.過不足コメント2 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.過不足コメント2ID, 2, rReport.過不足コメント2))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.過不足コメント3 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.過不足コメント3ID, 2, rReport.過不足コメント3))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }

            if (rReport.食習慣コメント1 != "")
            {
                // 食習慣 rows use LargeKbn 3.
                if (!SaveReportData(KeyID, rID, rReport.食習慣コメント1ID, 3, rReport.食習慣コメント1))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.食習慣コメント2 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.食習慣コメント2ID, 3, rReport.食習慣コメント2))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.食習慣コメント3 != "")
            {
                if (!SaveReportData(KeyID, rID, rReport.食習慣コメント3ID, 3, rReport.食習慣コメント3))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.総合評価コメント != "")
            {
                // The single 総合評価 slot is saved with LargeKbn 4, which GetReportData reads back
                // into the same fields.
                if (!SaveReportData(KeyID, rID, rReport.総合評価コメントID, 4, rReport.総合評価コメント))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            if (rReport.特記事項コメント != "")
            {
                // 特記事項 uses LargeKbn 5, the last code in GetReportData's switch.
                if (!SaveReportData(KeyID, rID, rReport.特記事項コメントID, 5, rReport.特記事項コメント))
                {
                    DBService.RollbackTrans();
                    return false;
                }
                KeyID++;
            }
            // The commit runs only when every non-empty slot was inserted. An all-empty report
            // commits just the delete.
            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// レポートデータの登録
        /// </summary>
        private bool SaveReportData(long rKeyID, long rHisID, long rCommentID, long rKbn, string rComment)
        {
            // Inserts one PrGuidanceCommentSelectData row and returns false only when the insert
            // throws. The affected row count is not checked.
            var PosGre = new PosGreService();					//PosGreDBオブジェクト
            string sql = string.Empty;

            sql = "";
            sql += "INSERT INTO " + "PrGuidanceCommentSelectData";
            // Values are positional: group code, CommentSelectId, CommentId, LargeKbn, HistoryId,
            // Comment, then the insert extras. The table's column order must match.
            // GetSqlGroupCode is followed directly by the ID, so its text carries its own
            // separator.
            sql += " VALUES ( " + DBService.GetSqlGroupCode();
            // rKeyID is the CommentSelectId that Save hands in, written as a plain number.
            sql += rKeyID;
            // This can be -1 when the report was loaded from a row whose master comment no longer
            // existed. The -1 is stored as given.
            sql += "," + rCommentID;
            // rKbn is the section code, and GetReportData uses it to choose the slot.
            sql += "," + rKbn;
            // rHisID ties the row to the history that GetReportData filters on.
            sql += "," + rHisID;
            // The comment text is bound as a parameter, so the stored copy keeps its exact text
            // whatever characters it contains.
            sql += ", @Comment";
            sql += DBService.GetSqlInsertAdd();
            sql += ")";

            using (var cmd = PosGre.GetCommand(sql))
            {
                cmd.Parameters.AddWithValue("@Comment", rComment);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The exception is dropped, and Save sees only false, which makes it roll
                    // back.
                    return false;
                }
            }
            return true;
        }
        
        #region IDisposable メンバ
        #region Designer
        /// <summary>
        /// This component is created with each instance and is the only member released by
        /// Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();
        #endregion
        /// <summary>
        /// The flag records that disposal has run, so later calls skip the body.
        /// </summary>
        private bool disposed = false;
        public PersonalReportDataDL()
        {
        }

        /// <summary>
        /// Runs the full disposal, then SuppressFinalize removes the object from the finalizer
        /// queue so the finalizer does not run a second pass.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed parts are released only on an explicit Dispose. The finalizer path skips them,
        /// and the flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    component.Dispose();
                }
                // これ以上の Dispose メソッドの呼び出しを抑止する
                this.disposed = true;
            }
        }

        /// <summary>
        /// The finalizer passes false, so the component, which may already have been finalized, is
        /// not touched. Only the flag is set.
        /// </summary>
        ~PersonalReportDataDL()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
