/*
 * Reads and rewrites the OrNumDenData table through PosGreService commands and DBService
 * transaction helpers. That table holds four meal counts (BreakFast, Lunch, Dinner, Snacks) for
 * each combination of a slip from OrNumDenInfo, a category from OrKindKbnInfo and a food kind from
 * OrKindInfo. The read methods join data rows to the three master tables and pass each reader row
 * to FillDataRecord. FillDataRecord keeps a row only when the food kind's Kbn column numbered like
 * the category ID carries the ◎ mark. Save and Update each empty OrNumDenData inside one DBService
 * transaction and write rows back one at a time, rolling back and returning null on the first
 * failure. The class owns only a Component, released through the Dispose pattern.
 */
using Npgsql;
using NutritionMenuExpand.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.Data;

namespace NutritionMenuExpand.DLayer
{
    //数種伝更新
    public class NumberFoodDenDataDL : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so a second Dispose or the finalizer does nothing more.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Counts the rows of OrNumDenInfo, the slip master, not OrNumDenData; returns 0 when the
        /// reader yields no row.
        /// </summary>
        public int GetRecNum()
        {
            PosGreService dbService = new PosGreService();
            string strSQL = "SELECT COUNT(*) AS RECNUM FROM {0}";
            strSQL = String.Format(strSQL, "OrNumDenInfo");

            NpgsqlDataReader dtrRecord = null;
            int intCount = 0;

            using (NpgsqlCommand cmd = dbService.GetCommand(strSQL))
            {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        dtrRecord.Read();
                        // RECNUM is the alias given to COUNT(*) in the query above.
                        intCount = DBService.GetInt("RECNUM", 0, dtrRecord);
                    }
                    dtrRecord.Close();
                }
            }
            return intCount;
        }

        /// <summary>
        /// Returns the marked rows of one slip, Id, ordered by category SortId then food kind
        /// SortId. The WHERE clause states FillDataRecord's test in SQL: a row passes only when
        /// KindKbnId is 1 to 5 and the Kbn column of that number holds ◎, so KindKbnId 2 needs
        /// OrKindInfo.Kbn2 = '◎'. Because the joins are INNER, a data row whose slip, category or
        /// food kind has no master row is not returned.
        /// </summary>
        public List<NumberFoodDenData> GetList(int Id)
        {
            PosGreService dbService = new PosGreService();
            NpgsqlDataReader dtrRecord = null;
            List<NumberFoodDenData> numberFoodDenDataList = new List<NumberFoodDenData>();

            string sSQL = "SELECT OrNumDenData.NumDenDataId, OrNumDenInfo.NumDenName, OrNumDenData.KindKbnId, OrKindKbnInfo.KindKbnName, OrNumDenData.KindId, OrKindInfo.FoodKindName, " +
                          "OrNumDenData.BreakFast, OrNumDenData.Lunch, OrNumDenData.Dinner, OrNumDenData.Snacks, OrKindInfo.Kbn1, OrKindInfo.Kbn2, OrKindInfo.Kbn3, OrKindInfo.Kbn4, OrKindInfo.Kbn5, OrKindKbnInfo.SortId, OrKindInfo.SortId";
            sSQL = sSQL + " FROM ((OrNumDenData INNER JOIN OrKindKbnInfo ON OrNumDenData.KindKbnId = OrKindKbnInfo.KindKbnId) INNER JOIN OrKindInfo ON OrNumDenData.KindId = OrKindInfo.FoodKindId) " +
                          "INNER JOIN OrNumDenInfo ON OrNumDenData.NumDenDataId = OrNumDenInfo.NumDenId";
            // Id is concatenated into the SQL text as a number, and no group code filter is
            // applied here, unlike GetAllList.
            sSQL = sSQL + " WHERE (((OrNumDenData.NumDenDataId)=" + Id + ") AND ( (((OrNumDenData.KindKbnId)=1) AND ((OrKindInfo.Kbn1)='◎')) OR (((OrNumDenData.KindKbnId)=2) AND ((OrKindInfo.Kbn2)='◎')) " +
                          "OR (((OrNumDenData.KindKbnId)=3) AND ((OrKindInfo.Kbn3)='◎')) OR (((OrNumDenData.KindKbnId)=4) AND ((OrKindInfo.Kbn4)='◎')) OR (((OrNumDenData.KindKbnId)=5) AND ((OrKindInfo.Kbn5)='◎'))) )";
            sSQL = sSQL + " ORDER BY OrKindKbnInfo.SortId, OrKindInfo.SortId";

            using (NpgsqlCommand cmd = dbService.GetCommand(sSQL))
            {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            // FillDataRecord returns null for unmarked rows; this loop adds its
                            // result without a null check, relying on the WHERE clause having
                            // applied the same mark test.
                            numberFoodDenDataList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return numberFoodDenDataList;
        }

        /// <summary>
        /// Returns marked rows for all slips, limited to the current group. Both
        /// OrNumDenData.GroupCode and OrKindKbnInfo.GroupCode must equal the text from
        /// DBService.GetSqlGroupCodeS(), which is inserted directly into the SQL.
        /// </summary>
        public List<NumberFoodDenData> GetAllList()
        {
            PosGreService dbService = new PosGreService();
            NpgsqlDataReader dtrRecord = null;
            List<NumberFoodDenData> numberFoodDenDataList = new List<NumberFoodDenData>();

            string sSQL = "SELECT OrNumDenData.NumDenDataId, OrNumDenInfo.NumDenName, OrNumDenData.KindKbnId, OrKindKbnInfo.KindKbnName, OrNumDenData.KindId, OrKindInfo.FoodKindName, " +
                          "OrNumDenData.BreakFast, OrNumDenData.Lunch, OrNumDenData.Dinner, OrNumDenData.Snacks, OrKindInfo.Kbn1, OrKindInfo.Kbn2, OrKindInfo.Kbn3, OrKindInfo.Kbn4, OrKindInfo.Kbn5, OrKindKbnInfo.SortId, OrKindInfo.SortId";
            sSQL = sSQL + " FROM ((OrNumDenData INNER JOIN OrKindKbnInfo ON OrNumDenData.KindKbnId = OrKindKbnInfo.KindKbnId) INNER JOIN OrKindInfo ON OrNumDenData.KindId = OrKindInfo.FoodKindId) " +
                          "INNER JOIN OrNumDenInfo ON OrNumDenData.NumDenDataId = OrNumDenInfo.NumDenId";
            sSQL = sSQL + " WHERE (OrNumDenData.GroupCode = " + DBService.GetSqlGroupCodeS() + " AND OrKindKbnInfo.GroupCode = " + DBService.GetSqlGroupCodeS() +
                   " AND ((((OrNumDenData.KindKbnId)=1) AND ((OrKindInfo.Kbn1)='◎')) OR (((OrNumDenData.KindKbnId)=2) AND ((OrKindInfo.Kbn2)='◎')) " +
                   "OR (((OrNumDenData.KindKbnId)=3) AND ((OrKindInfo.Kbn3)='◎')) OR (((OrNumDenData.KindKbnId)=4) AND ((OrKindInfo.Kbn4)='◎')) OR (((OrNumDenData.KindKbnId)=5) AND ((OrKindInfo.Kbn5)='◎'))))";
            // Slip SortId comes first, so all rows of one slip stay together, then category and
            // food kind order.
            sSQL = sSQL + " ORDER BY OrNumDenInfo.SortId,OrKindKbnInfo.SortId, OrKindInfo.SortId";

            using (NpgsqlCommand cmd = dbService.GetCommand(sSQL))
            {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            numberFoodDenDataList.Add(FillDataRecord(dtrRecord));
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return numberFoodDenDataList;
        }

        /// <summary>
        /// Returns every slip's rows with no WHERE clause and no group filter, so the mark test
        /// happens only in C#. Update uses this list both to carry existing counts over and as its
        /// return value.
        /// </summary>
        public List<NumberFoodDenData> GetDspAllList()
        {
            PosGreService dbService = new PosGreService();
            NpgsqlDataReader dtrRecord = null;
            List<NumberFoodDenData> numberFoodDenDataList = new List<NumberFoodDenData>();

            string sSQL = "SELECT OrNumDenData.NumDenDataId, OrNumDenInfo.NumDenName, OrNumDenData.KindKbnId, OrKindKbnInfo.KindKbnName, OrNumDenData.KindId, OrKindInfo.FoodKindName, " +
                          "OrNumDenData.BreakFast, OrNumDenData.Lunch, OrNumDenData.Dinner, OrNumDenData.Snacks, OrKindInfo.Kbn1, OrKindInfo.Kbn2, OrKindInfo.Kbn3, OrKindInfo.Kbn4, OrKindInfo.Kbn5, OrKindKbnInfo.SortId, OrKindInfo.SortId";
            sSQL = sSQL + " FROM ((OrNumDenData INNER JOIN OrKindKbnInfo ON OrNumDenData.KindKbnId = OrKindKbnInfo.KindKbnId) INNER JOIN OrKindInfo ON OrNumDenData.KindId = OrKindInfo.FoodKindId) " +
                          "INNER JOIN OrNumDenInfo ON OrNumDenData.NumDenDataId = OrNumDenInfo.NumDenId";
            sSQL = sSQL + " ORDER BY OrNumDenInfo.SortId, OrKindKbnInfo.SortId, OrKindInfo.SortId";

            using (NpgsqlCommand cmd = dbService.GetCommand(sSQL))
            {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            // The new object is replaced at once by FillDataRecord's result, which
                            // may be null.
                            NumberFoodDenData numberFoodDenDataD = new NumberFoodDenData();
                            numberFoodDenDataD = FillDataRecord(dtrRecord);
                            // Null here means the Kbn column matching the row's KindKbnId lacked
                            // ◎, or KindKbnId was outside 1 to 5.
                            if (numberFoodDenDataD != null)
                            {
                                numberFoodDenDataList.Add(numberFoodDenDataD);
                            }
                        }
                    }
                    dtrRecord.Close();
                }
            }
            return numberFoodDenDataList;
        }

        /// <summary>
        /// Deletes OrNumDenData rows matching the positive arguments, joined with AND; an argument
        /// of 0 or less is left out of the WHERE clause. For example, Delete(3, 0, 7) builds
        /// "DELETE  FROM OrNumDenData WHERE  NumDenDataId = 3 AND KindId = 7". If the command
        /// throws, it rolls back and returns false; otherwise it commits and returns true, even
        /// when no row matched.
        /// </summary>
        public bool Delete(int NumberFoodDenId, int FoodKbn, int FoodId)
        {
            NpgsqlCommand cmd = null;
            PosGreService dbService = new PosGreService();

            // The transaction opens before the SQL is built, so every return path below must
            // either roll back or commit it.
            DBService.BeginTrans();
            string sSQL = "";

            sSQL = "DELETE  FROM OrNumDenData WHERE ";
            if (NumberFoodDenId > 0)
            {
                sSQL = sSQL + " NumDenDataId = " + NumberFoodDenId;
            }
            if (FoodKbn > 0)
            {
                // AND is prefixed only when an earlier condition was written, so the clause never
                // starts with AND.
                sSQL = sSQL + (NumberFoodDenId > 0 ? " AND" : "") + " KindKbnId = " + FoodKbn;
            }
            if (FoodId > 0)
            {
                sSQL = sSQL + (NumberFoodDenId > 0 || FoodKbn > 0 ? " AND" : "") + " KindId = " + FoodId;
            }
            try
            {
                using (cmd = dbService.GetCommand(sSQL))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return false;
            }

            DBService.CommitTrans();
            return true;
        }

        /// <summary>
        /// Replaces the whole OrNumDenData table with the given list in one transaction. A null or
        /// empty list returns null before any transaction starts, leaving the table unchanged. On
        /// success the method returns a new list holding the same items in input order. Any failed
        /// or unexpected write rolls back everything, including the initial delete, and returns
        /// null.
        /// </summary>
        public List<NumberFoodDenData> Save(List<NumberFoodDenData> rNumberFoodDenDataList)
        {
            NpgsqlCommand cmd = null;
            PosGreService dbService = new PosGreService();

            List<NumberFoodDenData> _numberFoodDenDataList = new List<NumberFoodDenData>();

            if (rNumberFoodDenDataList == null) { return null; }
            if (rNumberFoodDenDataList.Count == 0) { return null; }

            DBService.BeginTrans();
            string sSQL = "";

            // Every row is removed, not only the ones in the list, so rows missing from the list
            // are gone after commit.
            sSQL = "DELETE  from OrNumDenData";
            try
            {
                using (cmd = dbService.GetCommand(sSQL))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return null;
            }

            foreach (NumberFoodDenData tmpNumberFoodDenData in rNumberFoodDenDataList)
            {
                System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                // The count chooses between INSERT and UPDATE for this key triple; 0 means no row
                // with the key exists yet.
                sSQL = "SELECT count(*) FROM OrNumDenData WHERE NumDenDataId = " + tmpNumberFoodDenData.食数伝票ID +
                       " AND KindKbnId = " + tmpNumberFoodDenData.食種区分ID +
                       " AND KindId = " + tmpNumberFoodDenData.食種ID;
                int iCnt = 0;

                using (cmd = dbService.GetCommand(sSQL))
                {
                    // ExecuteScalar's result is turned into text and parsed by
                    // NMService.ConvertToInt.
                    iCnt = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                if (iCnt == 0)
                {
                    //追加
                    sbSQL.Append("INSERT INTO OrNumDenData VALUES(");
                    // The INSERT uses VALUES with no column list, so the values must follow the
                    // table's column order. The DBService.GetSqlGroupCode() text comes first with
                    // no comma added here, then the three IDs and the four counts.
                    // GetSqlInsertAdd() text goes after the snack count, inside the closing
                    // parenthesis.
                    sbSQL.Append(DBService.GetSqlGroupCode() ?? "");
                    sbSQL.Append(tmpNumberFoodDenData.食数伝票ID + ",");
                    sbSQL.Append(tmpNumberFoodDenData.食種区分ID + ",");
                    sbSQL.Append(tmpNumberFoodDenData.食種ID + ",");
                    sbSQL.Append(tmpNumberFoodDenData.朝食 + ",");
                    sbSQL.Append(tmpNumberFoodDenData.昼食 + ",");
                    sbSQL.Append(tmpNumberFoodDenData.夕食 + ",");
                    sbSQL.Append(tmpNumberFoodDenData.間食 + DBService.GetSqlInsertAdd() + ")");
                }
                else
                {
                    sbSQL.Append("UPDATE OrNumDenData SET ");
                    sbSQL.Append("BreakFast = " + tmpNumberFoodDenData.朝食 + ",");
                    sbSQL.Append("Lunch = " + tmpNumberFoodDenData.昼食 + ",");
                    sbSQL.Append("Dinner = " + tmpNumberFoodDenData.夕食 + ",");
                    // GetSqlUpdateAdd() text follows the Snacks value and comes before the WHERE
                    // clause.
                    sbSQL.Append("Snacks = " + tmpNumberFoodDenData.間食 + DBService.GetSqlUpdateAdd());
                    sbSQL.Append(" WHERE NumDenDataId = " + tmpNumberFoodDenData.食数伝票ID + " AND KindKbnId = " + tmpNumberFoodDenData.食種区分ID + " AND KindId = " + tmpNumberFoodDenData.食種ID);
                }
                try
                {
                    using (cmd = dbService.GetCommand(sbSQL.ToString()))
                    {
                        iCnt = cmd.ExecuteNonQuery();
                    }
                    // Each INSERT or UPDATE must affect exactly one row; any other count aborts
                    // the whole save.
                    if (iCnt != 1)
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
                // An item reaches the result only after its write succeeded, and a later failure
                // discards the result by returning null.
                _numberFoodDenDataList.Add(tmpNumberFoodDenData);
            }
            DBService.CommitTrans();
            return _numberFoodDenDataList;
        }

        /// <summary>
        /// Rebuilds OrNumDenData so that it holds one row for every combination of slip, category
        /// and food kind found in the three master tables. It keeps the counts of marked rows
        /// already stored and writes 0 for every other combination. The steps run in order: read
        /// the three ID lists, build the combinations, copy current counts from GetDspAllList, then
        /// delete and reinsert inside one transaction. Returns a fresh GetDspAllList on success, or
        /// null after a rollback.
        /// </summary>
        public List<NumberFoodDenData> Update()
        {
            NpgsqlCommand cmd = null;
            NpgsqlDataReader dtrRecord = null;
            PosGreService dbService = new PosGreService();

            List<int> numberFoodDenDataIdList = new List<int>(); //数種伝ID
            List<int> foodKbnIdList = new List<int>();    //食種区分
            List<int> foodIdList = new List<int>();       //食種

            int iValueWork;
            //食数伝票IDの取得
            string sSQL = "SELECT NumDenId FROM OrNumDenInfo";
            // All NumDenId values are read with no group filter; KindKbnId and FoodKindId are read
            // the same way below.
            using (cmd = dbService.GetCommand(sSQL)) {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            iValueWork = DBService.GetInt("NumDenId", 0, dtrRecord);     // 値取得
                            numberFoodDenDataIdList.Add(iValueWork);    // リストに追加
                        }
                    }
                    dtrRecord.Close();
                }
            }

            //食種区分の取得
            sSQL = "SELECT KindKbnId FROM OrKindKbnInfo";
            using (cmd = dbService.GetCommand(sSQL))
            {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            iValueWork = DBService.GetInt("KindKbnId", 0, dtrRecord);     // 値取得
                            foodKbnIdList.Add(iValueWork);    // リストに追加
                        }
                    }
                    dtrRecord.Close();
                }
            }

            //食種の取得
            sSQL = "SELECT FoodKindId FROM OrKindInfo";
            using (cmd = dbService.GetCommand(sSQL)) {
                using (dtrRecord = cmd.ExecuteReader())
                {
                    if (dtrRecord.HasRows)
                    {
                        while (dtrRecord.Read())
                        {
                            iValueWork = DBService.GetInt("FoodKindId", 0, dtrRecord);     // 値取得
                            foodIdList.Add(iValueWork);    // リストに追加
                        }
                    }
                    dtrRecord.Close();
                }
            }

            // 表示用
            int iMax = numberFoodDenDataIdList.Count * foodKbnIdList.Count * foodIdList.Count;

            // iMax is the product of the three list sizes, so 2 slips, 3 categories and 4 food
            // kinds give 24 rows. Row i of _value holds the key triple and row i of _count holds
            // its breakfast, lunch, dinner and snack counts. If any master table is empty, iMax is
            // 0, nothing is reinserted, and the delete below leaves OrNumDenData empty.
            int[,] _value = new int[iMax, 3];       // 数種伝･食種区分・食種の値 3列
            int[,] _count = new int[iMax, 4];       // 数値4つ 4列
            List<NumberFoodDenData> _numberFoodDenDataList = new List<NumberFoodDenData>();
            List<NumberFoodDenData> _numberFoodDenDataListDel = new List<NumberFoodDenData>();

            // The transaction starts before GetDspAllList reads the current counts, and it stays
            // open across the delete and every write.
            DBService.BeginTrans();
            int cnt = 0;
            foreach (int iNumberFoodDenDataId in numberFoodDenDataIdList)       // 数種伝
            {
                foreach (int iFoodKbnId in foodKbnIdList)            // 食種区分
                {
                    foreach (int iFoodToId in foodIdList)            // 食種
                    {
                        // Food kind varies fastest. With the example sizes, index 0 holds the
                        // first slip, first category and first food kind, and index 1 holds the
                        // same slip and category with the second food kind.
                        _value[cnt, 0] = iNumberFoodDenDataId;
                        _value[cnt, 1] = iFoodKbnId;
                        _value[cnt, 2] = iFoodToId;
                        // Counts start at 0, so any combination not matched below is written with
                        // zeros.
                        for (int fx = 0; fx < 4; fx++)
                        {
                            _count[cnt, fx] = 0;
                        }
                        cnt = cnt + 1;
                    }
                }
            }

            // 入力された食数を格納
            foreach (NumberFoodDenData iNumberFoodDenData in GetDspAllList())
            {
                // Each existing row triggers a linear search over all combinations; the first
                // matching key takes the counts and the search stops. Stored rows that
                // GetDspAllList drops, such as unmarked ones, contribute nothing, so their counts
                // become 0 after the rewrite.
                for (int ix = 0; ix < cnt; ix++)
                {
                    if (_value[ix, 0] == iNumberFoodDenData.食数伝票ID &&
                        _value[ix, 1] == iNumberFoodDenData.食種区分ID &&
                        _value[ix, 2] == iNumberFoodDenData.食種ID)
                    {
                        _count[ix, 0] = iNumberFoodDenData.朝食;
                        _count[ix, 1] = iNumberFoodDenData.昼食;
                        _count[ix, 2] = iNumberFoodDenData.夕食;
                        _count[ix, 3] = iNumberFoodDenData.間食;
                        break;
                    }
                }
            }

            //A数種伝カラで移行
            sSQL = "DELETE  FROM OrNumDenData";
            try
            {
                // The table is emptied only after the counts have been copied into _count, which
                // holds the old values until commit.
                using (cmd = dbService.GetCommand(sSQL))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                DBService.RollbackTrans();
                return null;
            }

            for (int ix = 0; ix < cnt; ix++)
            {
                System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                // Same count-then-INSERT-or-UPDATE step as in Save, using the key triple at index
                // ix.
                sSQL = "SELECT COUNT(*) FROM OrNumDenData WHERE NumDenDataId = " + _value[ix, 0] +
                       " AND KindKbnId = " + _value[ix, 1] + " AND KindId = " + _value[ix, 2];
                int iCnt = 0;

                using (cmd = dbService.GetCommand(sSQL))
                {
                    iCnt = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }

                if (iCnt == 0)
                {
                    //追加
                    sbSQL.Append("INSERT INTO OrNumDenData VALUES(");
                    // Same VALUES layout as in Save: group code text, the three IDs from _value,
                    // the four counts from _count, then GetSqlInsertAdd().
                    sbSQL.Append(DBService.GetSqlGroupCode() ?? "");
                    sbSQL.Append(_value[ix, 0] + ",");
                    sbSQL.Append(_value[ix, 1] + ",");
                    sbSQL.Append(_value[ix, 2] + ",");
                    sbSQL.Append(_count[ix, 0] + ",");
                    sbSQL.Append(_count[ix, 1] + ",");
                    sbSQL.Append(_count[ix, 2] + ",");
                    sbSQL.Append(_count[ix, 3] + DBService.GetSqlInsertAdd() + ")");
                }
                else
                {
                    sbSQL.Append("UPDATE OrNumDenData SET ");
                    sbSQL.Append("BreakFast = " + _count[ix, 0] + ",");
                    sbSQL.Append("Lunch = " + _count[ix, 1] + ",");
                    sbSQL.Append("Dinner = " + _count[ix, 2] + ",");
                    sbSQL.Append("Snacks = " + _count[ix, 3] + DBService.GetSqlUpdateAdd());
                    sbSQL.Append(" WHERE NumDenDataId = " + _value[ix, 0] + " AND KindKbnId = " + _value[ix, 1] + " AND KindId = " + _value[ix, 2]);
                }
                try
                {
                    using (cmd = dbService.GetCommand(sbSQL.ToString()))
                    {
                        iCnt = cmd.ExecuteNonQuery();
                    }
                    // A write affecting anything other than one row rolls back the whole rebuild,
                    // including the delete, and returns null.
                    if (iCnt != 1)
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
            }

            DBService.CommitTrans();

            // The rebuilt table is reread, so only marked combinations appear in the result,
            // although unmarked ones were also written.
            return GetDspAllList();
        }

        //data
        private NumberFoodDenData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Maps the current reader row to a NumberFoodDenData, or returns null when the row is
            // not marked. The row is kept only when the Kbn column numbered like KindKbnId
            // contains exactly ◎. KindKbnId 3 with Kbn3 = ◎ is kept, KindKbnId 3 with only Kbn1 =
            // ◎ is dropped, and any KindKbnId outside 1 to 5 is always dropped. The reader must
            // expose every column name read here, which all three list queries select.
            NumberFoodDenData tmpInfo = new NumberFoodDenData();

            //食数伝票に紐づいて表示する食種区分にも食種があるとき諸クラス設定
            bool checkMark = false;

            int iFoodKbnId = DBService.GetInt("KindKbnId", 0, r_dtrRecord);
            // Kbn1～Kbn5の食種情報カテゴリー２ カテゴリーIDをチェック
            if (iFoodKbnId == 1)
            {
                if (DBService.GetString("Kbn1", "", r_dtrRecord) == "◎")
                {
                    checkMark = true;
                }
            }
            if (iFoodKbnId == 2)
            {
                if (DBService.GetString("Kbn2", "", r_dtrRecord) == "◎")
                {
                    checkMark = true;
                }
            }
            if (iFoodKbnId == 3)
            {
                if (DBService.GetString("Kbn3", "", r_dtrRecord) == "◎")
                {
                    checkMark = true;
                }
            }
            if (iFoodKbnId == 4)
            {
                if (DBService.GetString("Kbn4", "", r_dtrRecord) == "◎")
                {
                    checkMark = true;
                }
            }
            if (iFoodKbnId == 5)
            {
                if (DBService.GetString("Kbn5", "", r_dtrRecord) == "◎")
                {
                    checkMark = true;
                }
            }

            // チェックマークが無い場合、対象外とする。
            if (checkMark == false) return null;

            // Fields are filled only after the mark test passes. NumDenDataId, KindKbnId and
            // KindId form the key triple that Save, Update and Delete match on.
            tmpInfo.食数伝票ID = DBService.GetInt("NumDenDataId", 0, r_dtrRecord);
            tmpInfo.食数伝票名 = DBService.GetString("NumDenName", "", r_dtrRecord);
            tmpInfo.食種区分ID = DBService.GetInt("KindKbnId", 0, r_dtrRecord);
            tmpInfo.食種区分名 = DBService.GetString("KindKbnName", "", r_dtrRecord);
            tmpInfo.食種ID = DBService.GetInt("KindId", 0, r_dtrRecord);
            tmpInfo.食種名 = DBService.GetString("FoodKindName", "", r_dtrRecord);
            tmpInfo.朝食 = DBService.GetInt("BreakFast", 0, r_dtrRecord);
            tmpInfo.昼食 = DBService.GetInt("Lunch", 0, r_dtrRecord);
            tmpInfo.夕食 = DBService.GetInt("Dinner", 0, r_dtrRecord);
            tmpInfo.間食 = DBService.GetInt("Snacks", 0, r_dtrRecord);

            return tmpInfo;
        }

        /// <summary>
        /// The only resource this class owns; released by Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        public NumberFoodDenDataDL()
        {
        }

        /// <summary>
        /// Releases the component and stops the finalizer, since nothing is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer, and the component is
        /// touched only in the first case. The disposed flag makes repeat calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, and passes false so the managed component is left
        /// alone.
        /// </summary>
        ~NumberFoodDenDataDL()
        {
            Dispose(false);
        }


    }
}
