/*
 * Reads and writes one-day food-count slip rows in PostgreSQL through commands from PosGreService.
 * DataAdd takes parallel lists of menu ID, meal code, count and food-kind name. It folds adjacent
 * entries with the same menu ID into one record per kind, then for each record calls Check and
 * runs an INSERT ... SELECT into OrDayNumDen with an ID from ContlorManager. GetItem reads one row
 * of the 一日献立食数一覧 view and maps it through FillDataRecord, and DataAddQuery runs a prepared insert
 * by name. Insert errors in the write methods call DBService.RollbackTrans and come back as false
 * rather than as an exception.
 */
#region 使用するクラスの名前空間
using System;
using System.Collections.Generic;
using System.Text;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;

using NutritionService.Classes;

using Npgsql;
using NutritionService.BLogic;
#endregion

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 一日食数伝票情報テーブルアクセスレイヤ。
    /// </summary>
    /// <remarks>
    /// 使用するテーブル：一日食数伝票情報テーブル
    /// </remarks>
    public class OneDayNumberOfFoodSlipDL : IDisposable
    {
        /// <summary>
        /// Dispose済みフラグ。
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// 一日食数伝票情報の追加（クエリ）
        /// </summary>
        public bool DataAddQuery()
        {
            // A new PosGreService is created for each call; the class keeps no connection state of
            // its own, only the Component released by Dispose.
            PosGreService service = new PosGreService();

            // PostgreSQL EXECUTE runs a prepared statement by name, so a statement with this name
            // must already be prepared on the connection GetCommand supplies; no parameters are
            // passed from here.
            using (NpgsqlCommand cmd = service.GetCommand("Execute 一日食数伝票データ追加クエリ"))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {
                    // Any exception from the execute is caught and not rethrown; the rollback goes
                    // through DBService and the caller sees only false.
                    DBService.RollbackTrans();
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 一日食数伝票情報を取得する。
        /// </summary>
        /// <param name="rID">一日献立ID</param>
        public OneDayNumberOfFoodSlipData GetItem(int rID)
        {
            PosGreService service = new PosGreService();
            // Reads from the 一日献立食数一覧 view, filtered by menu ID alone.
            string strSQL = "select * from 一日献立食数一覧";

            strSQL += " WHERE 一日献立ID=" + rID;

            // The object is created up front so that when no row matches, the caller gets an
            // instance with its default field values instead of null.
            OneDayNumberOfFoodSlipData roDataRow = new OneDayNumberOfFoodSlipData();
            using (NpgsqlCommand cmd = service.GetCommand(strSQL))
            using (NpgsqlDataReader dtrRecord = cmd.ExecuteReader())
            {
                if (dtrRecord.HasRows)
                {
                    // Only the first row is read; any further rows with the same ID are ignored.
                    dtrRecord.Read();

                    roDataRow = this.FillDataRecord(dtrRecord);
                }

                dtrRecord.Close();
            }

            return roDataRow;
        }
        /// <summary>
        /// チェック
        /// </summary>
        public bool Check(int r一日献立情報ID, string r食種区分名, string r食数伝票名)
        {
            PosGreService service = new PosGreService();
            // Joins menus to food kinds on FoodKindCode and cross-joins the kind categories and
            // slip names. The WHERE keeps a category only when the Kbn column whose number equals
            // its SortId (1 to 5) holds '◎'. Example: a category with SortId 3 matches only kinds
            // whose Kbn3 is '◎'.
            string strSQL = "SELECT OneDayMenuData.OneDayMenuID, OrKindKbnInfo.KindKbnName, OrNumDenInfo.NumDenName, OneDayMenuData.MenuDate, OrKindKbnInfo.SortId";
            strSQL += " FROM OrNumDenInfo, OrKindKbnInfo, OrKindInfo INNER JOIN OneDayMenuData ON OrKindInfo.FoodKindId = OneDayMenuData.FoodKindCode";
            strSQL += " WHERE ((((OrKindKbnInfo.SortId)=1) AND ((OrKindInfo.Kbn1)='◎')) OR (((OrKindKbnInfo.SortId)=2) AND ((OrKindInfo.Kbn2)='◎')) OR (((OrKindKbnInfo.SortId)=3) AND ((OrKindInfo.Kbn3)='◎')) OR (((OrKindKbnInfo.SortId)=4) AND ((OrKindInfo.Kbn4)='◎')) OR (((OrKindKbnInfo.SortId)=5) AND ((OrKindInfo.Kbn5)='◎')))";
            strSQL +=  " AND OneDayMenuData.OneDayMenuID=" + r一日献立情報ID;
            strSQL += " AND OrKindKbnInfo.KindKbnName=@kindKbnName";
            strSQL += " AND  OrNumDenInfo.NumDenName=@numDenName";

            int rCount = 0;

            using (NpgsqlCommand cmd = service.GetCommand(strSQL))
            {
                // The kind and slip names are sent as parameters, and a null name is sent as an
                // empty string.
                cmd.Parameters.AddWithValue("@kindKbnName", r食種区分名 ?? "");
                cmd.Parameters.AddWithValue("@numDenName", r食数伝票名 ?? "");

                // ExecuteScalar returns the first column of the first row, here
                // OneDayMenuData.OneDayMenuID, or null when no row matches. rCount therefore holds
                // that converted ID, not a number of rows.
                if (cmd.ExecuteScalar() != null)
                {
                    rCount = NMService.ConvertToInt(cmd.ExecuteScalar().ToString());
                }
            }
            // No matching row, or a converted value of 0, gives false; any other value means the
            // menu, category and slip-name combination exists.
            if (rCount == 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 一日食数伝票情報の追加
        /// </summary>
        /// <param name="menuIdList">一日献立情報IDｴﾘ</param>
        /// <param name="menuTimeList">食事区分ｴﾘ</param>
        /// <param name="menuNoList">食数ｴﾘ</param>
        /// <param name="noOfFoodKindList">食種区分名ｴﾘ</param>
        /// <param name="noOfFood">食数伝票名</param>
        /// <param name="rDate">発注日</param>
        public bool DataAdd(string pGroupCode, List<int> menuIdList, List<int> menuTimeList, List<int> menuNoList
            , List<string> noOfFoodKindList, string noOfFood, DateTime rDate)
        {
            // An empty slip name ends the call with true and writes nothing; a null noOfFood
            // throws NullReferenceException at the Length check.
            PosGreService service = new PosGreService();

            // 食数伝票に食数なし
            if (noOfFood.Length <= 0)
            {
                return true;
            }

            // An empty menu list also counts as success. menuTimeList, menuNoList and
            // noOfFoodKindList are indexed with the same counter, so each must be at least as long
            // as menuIdList.
            if (menuIdList.Count <= 0)
            {
                return true;
            }

            // rStart holds the menu ID of the group being gathered and rNumList holds its records,
            // one per food-kind name. Entries are grouped only while equal IDs are adjacent, so an
            // ID that reappears later starts a new group and gets its own inserts.
            int rStart = menuIdList[0];
            List<OneDayNumberOfFoodSlipData> rNumList = new List<OneDayNumberOfFoodSlipData>();

            for (int rCtr = 0; rCtr < menuIdList.Count; rCtr++)
            {
                // A change of menu ID flushes the finished group before the list is reset.
                // Example: IDs [10,10,11], meals [1,2,1], counts [5,6,7] and kinds all "A" give a
                // record (10,A) with breakfast 5 and lunch 6, flushed at index 2. They then give
                // (11,A) with breakfast 7, flushed after the loop.
                if (rStart != menuIdList[rCtr])
                {
                    foreach (BObject.OneDayNumberOfFoodSlipData view in rNumList)
                    {
                        // コントローラマスター取得（一日食数伝票ID）
                        int pKbn = ContlorManager.GetContolor(pGroupCode, "OrDayNumDen", "DayNumDenId");

                        // Records whose menu, kind and slip-name combination Check cannot find are
                        // skipped without error.
                        bool rZan = Check(view.一日献立情報ID, view.食種区分名, noOfFood);

                        if (rZan)
                        {
                            // INSERT ... SELECT adds one row for each row the join returns. Menu
                            // ID, menu date, kind name and slip name come from the joined tables,
                            // while the counts, order date and HatuSumi false are literals built
                            // here. The GetSqlInsertName fragment extends the column list and
                            // GetSqlInsertAdd extends the select list, so the two must stay in
                            // matching positions.
                            string sqlCommand = "INSERT INTO OrDayNumDen (groupcode, ";
                            sqlCommand += " DayNumDenId,";
                            sqlCommand += " DayMenuId,";
                            sqlCommand += " DayDate,";
                            sqlCommand += " KindName,";
                            sqlCommand += " NumName,";
                            sqlCommand += " HatuDate,";
                            sqlCommand += " HatuSumi,";
                            sqlCommand += " BreakfastNum,";
                            sqlCommand += " BreakfastNumYobi,";
                            sqlCommand += " LanchiNum,";
                            sqlCommand += " LanchiNumYobi,";
                            sqlCommand += " DinnerNum,";
                            sqlCommand += " DinnerNumYobi,";
                            sqlCommand += " SnackingNum,";
                            sqlCommand += " SnackingNumYobi" + DBService.GetSqlInsertName() + ")";
                            sqlCommand += " SELECT ";
                            sqlCommand += DBService.GetSqlGroupCode();
                            sqlCommand += " " + pKbn + ",";
                            sqlCommand += " OneDayMenuData.OneDayMenuID,";
                            sqlCommand += " OneDayMenuData.MenuDate,";
                            sqlCommand += " OrKindKbnInfo.KindKbnName,";
                            sqlCommand += " OrNumDenInfo.NumDenName,";
                            // The order date goes to DBService.GetSqlDate as formatted date text,
                            // so only the date part of rDate is used.
                            sqlCommand += DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + ",";
                            sqlCommand += " False,";
                            // Counts are written as integer literals; a meal not supplied for this
                            // kind keeps whatever value the new record object holds.
                            sqlCommand += " " + view.朝食食数 + ",";
                            sqlCommand += " " + view.朝食食数予備 + ",";
                            sqlCommand += " " + view.昼食食数 + ",";
                            sqlCommand += " " + view.昼食食数予備 + ",";
                            sqlCommand += " " + view.夕食食数 + ",";
                            sqlCommand += " " + view.夕食食数予備 + ",";
                            sqlCommand += " " + view.間食食数 + ",";
                            sqlCommand += " " + view.間食食数予備 + DBService.GetSqlInsertAdd();
                            sqlCommand += " FROM OrNumDenInfo, OrKindKbnInfo, OrKindInfo INNER JOIN OneDayMenuData ON OrKindInfo.FoodKindId = OneDayMenuData.FoodKindCode";
                            // Unlike Check, this WHERE also limits each of the four tables to
                            // pGroupCode, while using the same SortId-to-Kbn '◎' rule.
                            sqlCommand += " WHERE (" + DBService.SetWhereGroupCode("OrNumDenInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindKbnInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((((OrKindKbnInfo.SortId)=1) AND ((OrKindInfo.Kbn1)='◎')) OR (((OrKindKbnInfo.SortId)=2) AND ((OrKindInfo.Kbn2)='◎')) OR (((OrKindKbnInfo.SortId)=3) AND ((OrKindInfo.Kbn3)='◎')) OR (((OrKindKbnInfo.SortId)=4) AND ((OrKindInfo.Kbn4)='◎')) OR (((OrKindKbnInfo.SortId)=5) AND ((OrKindInfo.Kbn5)='◎'))))";
                            sqlCommand += " AND OneDayMenuData.OneDayMenuID=" + view.一日献立情報ID;
                            sqlCommand += " AND OrKindKbnInfo.KindKbnName=@kindKbnName";
                            sqlCommand += " AND  OrNumDenInfo.NumDenName=@numDenName";

                            using (NpgsqlCommand cmd = service.GetCommand(sqlCommand))
                            {
                                cmd.Parameters.AddWithValue("@kindKbnName", view.食種区分名 ?? "");
                                cmd.Parameters.AddWithValue("@numDenName", noOfFood);

                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch
                                {
                                    // A failed insert rolls back through DBService and abandons
                                    // the remaining records and groups.
                                    DBService.RollbackTrans();
                                    return false;
                                }
                            }


                        }
                    }
                    // The new group starts at the current index, and the code below adds this
                    // entry to it in the same iteration.
                    rStart = menuIdList[rCtr];
                    rNumList = new List<OneDayNumberOfFoodSlipData>();
                }

                // Merges the entry into the group's existing record for the same food-kind name,
                // if there is one.
                bool categoryFound = false;
                foreach (OneDayNumberOfFoodSlipData rTemp in rNumList)
                {
                    if (rTemp.食種区分名 == noOfFoodKindList[rCtr])
                    {
                        // Meal code 1 to 4 selects breakfast, lunch, dinner or snack, and its
                        // reserve (予備) count is set to 0. A repeated code for the same kind
                        // overwrites the earlier count. Any other code returns false at once
                        // without calling DBService.RollbackTrans.
                        switch (menuTimeList[rCtr])
                        {
                            case 1:
                                rTemp.朝食食数 = menuNoList[rCtr];
                                rTemp.朝食食数予備 = 0;
                                break;

                            case 2:
                                rTemp.昼食食数 = menuNoList[rCtr];
                                rTemp.昼食食数予備 = 0;
                                break;

                            case 3:
                                rTemp.夕食食数 = menuNoList[rCtr];
                                rTemp.夕食食数予備 = 0;
                                break;

                            case 4:
                                rTemp.間食食数 = menuNoList[rCtr];
                                rTemp.間食食数予備 = 0;
                                break;

                            default:
                                return false;
                        }

                        categoryFound = true;
                    }
                }

                // No record for this kind exists in the group yet, so one is created with the
                // group's menu ID and added once its meal count is set.
                if (!categoryFound)
                {
                    OneDayNumberOfFoodSlipData rTemp = new OneDayNumberOfFoodSlipData();
                    rTemp.一日献立情報ID = rStart;
                    rTemp.食種区分名 = noOfFoodKindList[rCtr];

                    switch (menuTimeList[rCtr])
                    {
                        case 1:
                            rTemp.朝食食数 = menuNoList[rCtr];
                            rTemp.朝食食数予備 = 0;
                            break;

                        case 2:
                            rTemp.昼食食数 = menuNoList[rCtr];
                            rTemp.昼食食数予備 = 0;
                            break;

                        case 3:
                            rTemp.夕食食数 = menuNoList[rCtr];
                            rTemp.夕食食数予備 = 0;
                            break;

                        case 4:
                            rTemp.間食食数 = menuNoList[rCtr];
                            rTemp.間食食数予備 = 0;
                            break;

                        default:
                            return false;
                    }
                    rNumList.Add(rTemp);
                }
            }
            // Flushing inside the loop happens only on a change of ID, so the last group is never
            // written there; it is checked and inserted here.
            foreach (OneDayNumberOfFoodSlipData rTemp in rNumList)
            {
                bool rZan = Check(rTemp.一日献立情報ID, rTemp.食種区分名, noOfFood);
                if (rZan)
                {
                    // コントローラマスター取得（一日食数伝票ID）
                    int pKbn = ContlorManager.GetContolor(pGroupCode, "OrDayNumDen", "DayNumDenId");

                    // Same statement as the in-loop insert, but here the DayNumDenId is fetched
                    // only after Check succeeds.
                    string sqlCommand = "INSERT INTO OrDayNumDen (GroupCode,";
                    sqlCommand += " DayNumDenId,";
                    sqlCommand += " DayMenuId,";
                    sqlCommand += " DayDate,";
                    sqlCommand += " KindName,";
                    sqlCommand += " NumName,";
                    sqlCommand += " HatuDate,";
                    sqlCommand += " HatuSumi,";
                    sqlCommand += " BreakfastNum,";
                    sqlCommand += " BreakfastNumYobi,";
                    sqlCommand += " LanchiNum,";
                    sqlCommand += " LanchiNumYobi,";
                    sqlCommand += " DinnerNum,";
                    sqlCommand += " DinnerNumYobi,";
                    sqlCommand += " SnackingNum,";
                    sqlCommand += " SnackingNumYobi" + DBService.GetSqlInsertName() + " )";
                    sqlCommand += "SELECT ";
                    sqlCommand += DBService.GetSqlGroupCode();
                    sqlCommand += " " + pKbn + ",";
                    sqlCommand += " OneDayMenuData.OneDayMenuID,";
                    sqlCommand += " OneDayMenuData.MenuDate,";
                    sqlCommand += " OrKindKbnInfo.KindKbnName,";
                    sqlCommand += " OrNumDenInfo.NumDenName,";
                    sqlCommand += DBService.GetSqlDate(rDate.ToString("yyyy/MM/dd")) + ",";
                    sqlCommand += " False,";
                    sqlCommand += " " + rTemp.朝食食数 + ",";
                    sqlCommand += " " + rTemp.朝食食数予備 + ",";
                    sqlCommand += " " + rTemp.昼食食数 + ",";
                    sqlCommand += " " + rTemp.昼食食数予備 + ",";
                    sqlCommand += " " + rTemp.夕食食数 + ",";
                    sqlCommand += " " + rTemp.夕食食数予備 + ",";
                    sqlCommand += " " + rTemp.間食食数 + ",";
                    sqlCommand += " " + rTemp.間食食数予備 + DBService.GetSqlInsertAdd();
                    sqlCommand += " FROM OrNumDenInfo, OrKindKbnInfo, OrKindInfo INNER JOIN OneDayMenuData ON OrKindInfo.FoodKindId = OneDayMenuData.FoodKindCode";
                    sqlCommand += " WHERE (" + DBService.SetWhereGroupCode("OrNumDenInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindKbnInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OrKindInfo", pGroupCode) + " AND " + DBService.SetWhereGroupCode("OneDayMenuData", pGroupCode) + " AND ((((OrKindKbnInfo.SortId)=1) AND ((OrKindInfo.Kbn1)='◎')) OR (((OrKindKbnInfo.SortId)=2) AND ((OrKindInfo.Kbn2)='◎')) OR (((OrKindKbnInfo.SortId)=3) AND ((OrKindInfo.Kbn3)='◎')) OR (((OrKindKbnInfo.SortId)=4) AND ((OrKindInfo.Kbn4)='◎')) OR (((OrKindKbnInfo.SortId)=5) AND ((OrKindInfo.Kbn5)='◎'))))";
                    sqlCommand += " AND OneDayMenuData.OneDayMenuID=" + rTemp.一日献立情報ID;
                    sqlCommand += " AND OrKindKbnInfo.KindKbnName=@kindKbnName";
                    sqlCommand += " AND  OrNumDenInfo.NumDenName=@numDenName";

                    using (NpgsqlCommand cmd = service.GetCommand(sqlCommand))
                    {
                        cmd.Parameters.AddWithValue("@kindKbnName", rTemp.食種区分名 ?? "");
                        cmd.Parameters.AddWithValue("@numDenName", noOfFood);

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            // As in the loop, a failed insert rolls back and stops processing any
                            // records that remain.
                            DBService.RollbackTrans();
                            return false;
                        }
                    }
                }
            }
            // True means every insert that ran succeeded, including the case where Check skipped
            // every record.
            return true;
        }
        #region プライベートメソッド
        /// <summary>
        /// データテーブルに取得したデータのレコードからオブジェクトのパラメータを設定する。
        /// </summary>
        /// <param name="r_dtrRecord">データレコード</param>
        private OneDayNumberOfFoodSlipData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            // Each column is read by name through DBService helpers, with 0, an empty string,
            // DateTime.MinValue or false passed as each field's fallback argument.
            return new OneDayNumberOfFoodSlipData
            {
                一日食数伝票ID = DBService.GetInt("一日食数伝票ID", 0,r_dtrRecord),
                一日献立情報ID = DBService.GetInt("一日献立情報ID", 0, r_dtrRecord),
                年月日 = DBService.GetDateTime("年月日", DateTime.MinValue, r_dtrRecord),
                食種区分名 = DBService.GetString("食種区分名", "", r_dtrRecord),
                食数伝票名 = DBService.GetString("食数伝票名", "", r_dtrRecord),
                発注日 = DBService.GetDateTime("発注日", DateTime.MinValue, r_dtrRecord),
                発注済 = DBService.GetBool("発注済", false, r_dtrRecord),
                朝食食数 = DBService.GetInt("朝食食数", 0, r_dtrRecord),
                朝食食数予備 = DBService.GetInt("朝食食数予備", 0, r_dtrRecord),
                昼食食数 = DBService.GetInt("昼食食数", 0, r_dtrRecord),
                昼食食数予備 = DBService.GetInt("昼食食数予備", 0, r_dtrRecord),
                夕食食数 = DBService.GetInt("夕食食数", 0, r_dtrRecord),
                夕食食数予備 = DBService.GetInt("夕食食数予備", 0, r_dtrRecord),
                間食食数 = DBService.GetInt("間食食数", 0, r_dtrRecord),
                間食食数予備 = DBService.GetInt("間食食数予備", 0, r_dtrRecord)
            };
         }
        #endregion
        #region IDisposable メンバ
        /// <summary>
        /// 解放対象のコンポーネント。
        /// </summary>
        private System.ComponentModel.Component component = new System.ComponentModel.Component();

        /// <summary>
        /// オブジェクトを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is suppressed because cleanup has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するかどうか。</param>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes any later call do nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // The Component is released only on an explicit Dispose, not from the
                    // finalizer, where other managed objects may already have been finalized.
                    component.Dispose();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// ファイナライザー
        /// </summary>
        ~OneDayNumberOfFoodSlipDL()
        {
            // The finalizer path passes false, so only the flag is set.
            this.Dispose(false);
        }
        #endregion
    }
}
