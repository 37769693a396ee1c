/*
 * Reads and writes supplier rows in the OrShireMst table of a PostgreSQL database through Npgsql.
 * Each statement carries the caller's group code, either as a WHERE fragment from
 * DBService.SetWhereGroupCode or as the @GroupCode parameter on insert. Each method that runs SQL
 * creates its own PosGreService, builds the SQL text, runs one command and maps rows to
 * CompanyData through FillDataRecord, so the methods share no state beyond the disposable
 * component and can be called in any order. Save picks INSERT or UPDATE by first counting rows
 * with the given ShireId. Delete wraps its statement in the DBService transaction calls.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Text;
using NutritionService.Classes;
using System.Collections.Generic;
using NutritionOrder.BObject;

namespace NutritionOrder.DLayer
{
    /// <summary>
    ///  会社データ取込テーブルへのアクセスクラス
    /// </summary>
    public class CompanyDataDL : IDisposable
    {
        /// <summary>
        /// Set once by Dispose(bool), so the component is released at most once whichever of
        /// Dispose or the finalizer runs first.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// 取引先コードを取得
        /// </summary>
        /// <param name="rName">取引先</param>
        /// <returns></returns>
        public int GetID(string pGroupCode, string rName)
        {
            // Looks up the ShireId for an exact ShireName match within the group, after passing
            // the name through StringService.SQLInjection and quoting it into the SQL. With no
            // matching row ExecuteScalar returns null and the method returns 0, so callers must
            // read 0 as not found.
            PosGreService l_gsService = new PosGreService();

            string l_strSQL = "SELECT ShireId FROM OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireName='" + StringService.SQLInjection(rName) + "'";

            int l_intRet = 0;
            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                if (l_pgCommand.ExecuteScalar() != null)
                {
                    // The scalar is converted through its string form by NMService.ConvertToInt.
                    l_intRet = NMService.ConvertToInt(l_pgCommand.ExecuteScalar().ToString());
                }
            }
            return l_intRet;
        }

        /// <summary>
        /// 名称を取得
        /// </summary>
        /// <param name="rID"></param>
        /// <returns></returns>
        public string GetName(string pGroupCode, int rID)
        {
            PosGreService l_gsService = new PosGreService();

            string l_strRet = "";
            // Returns the ShireName for rID within the group, or an empty string when no row
            // matches. rID is an int, so it is appended to the SQL text as a number.
            string l_strSQL = "SELECT ShireName FROM OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireId=" + rID.ToString() ?? "";

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                if (l_pgCommand.ExecuteScalar() != null)
                {
                    l_strRet = l_pgCommand.ExecuteScalar().ToString();
                }
            }
            return l_strRet;
        }

        /// <summary>
        /// リストデータを取得
        /// </summary>
        /// <returns></returns>
        public List<CompanyData> GetList(string pGroupCode)
        {
            PosGreService l_gsService = new PosGreService();

            List<CompanyData> l_lstCompanyData= new List<CompanyData>();

            // Selects every column of every supplier in the group. FillDataRecord reads columns by
            // name, so their order does not matter, and an empty group yields an empty list rather
            // than null.
            string l_strSQL = "SELECT * from OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode);

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                using (Npgsql.NpgsqlDataReader l_pgDataReader = l_pgCommand.ExecuteReader())
                {
                    if (l_pgDataReader.HasRows)
                    {
                        while (l_pgDataReader.Read())
                        {
                            l_lstCompanyData.Add(FillDataRecord(l_pgDataReader));
                        }
                    }
                    l_pgDataReader.Close();
                }
            }
            return l_lstCompanyData;
        }

        /// <summary>
        /// データテーブルを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string pGroupCode)
        {
            DataTable l_dtbl = new DataTable();
            PosGreService l_gsService = new PosGreService();
            // Runs the same query as GetList, but Fill loads the rows into an untyped DataTable.
            // The columns therefore keep the database names, and no CompanyData mapping happens.
            string l_strSQL = "SELECT * from OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode);

            using (Npgsql.NpgsqlDataAdapter l_pgda = l_gsService.GetdbAdapter(l_strSQL))
            {
                l_pgda.Fill(l_dtbl);
            }

            return l_dtbl;
        }

        /// <summary>
        /// 複数発注の取引先リストデータを取得
        /// </summary>
        /// <returns></returns>
        public List<CompanyData> GetListPlural(string pGroupCode)
        {
            Npgsql.NpgsqlCommand l_pgCommand;
            Npgsql.NpgsqlDataReader l_pgDataReader;
            PosGreService l_gsService = new PosGreService();

            List<CompanyData> l_lstCompanyData = new List<CompanyData>();

            // Selects suppliers that share at least one food with another supplier. The subquery
            // collects each FoodId that appears in more than one OrFoodShireInfo row, the join
            // keeps the suppliers linked to those foods, and the outer GROUP BY over all selected
            // columns collapses a supplier matching several such foods into one row. For example,
            // if food 10 is linked to suppliers 1 and 2 and food 11 only to supplier 3, the count
            // is 2 for food 10 and 1 for food 11, so suppliers 1 and 2 come back once each and
            // supplier 3 is left out.
            string l_strSQL = "SELECT ";
            l_strSQL += "OrShireMst.ShireId, ";
            l_strSQL += "OrShireMst.ShireName, ";
            l_strSQL += "OrShireMst.BuName, ";
            l_strSQL += "OrShireMst.TanName, ";
            l_strSQL += "OrShireMst.PostNo, ";
            l_strSQL += "OrShireMst.KenName, ";
            l_strSQL += "OrShireMst.Adr, ";
            l_strSQL += "OrShireMst.BuilName, ";
            l_strSQL += "OrShireMst.Tel, ";
            l_strSQL += "OrShireMst.Fax, ";
            l_strSQL += "OrShireMst.Mail, ";
            l_strSQL += "OrShireMst.Bikou ";
            // Both tables are pre-filtered by group code in derived tables that keep the original
            // table names, so the outer column references still resolve.
            l_strSQL += "FROM (SELECT * FROM OrShireMst WHERE " + DBService.SetWhereGroupCode(pGroupCode) + ") OrShireMst ";
            l_strSQL += "INNER JOIN (SELECT * FROM OrFoodShireInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + ") OrFoodShireInfo ";
            l_strSQL += "ON OrShireMst.ShireId = OrFoodShireInfo.ShireId ";
            l_strSQL += "WHERE (((OrFoodShireInfo.FoodId) In (SELECT OrFoodShireInfo.FoodId ";
            l_strSQL += "FROM OrFoodShireInfo WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND " + DBService.SetWhereGroupCode(pGroupCode);
            l_strSQL += "GROUP BY OrFoodShireInfo.FoodId ";
            l_strSQL += "HAVING (((Count(OrFoodShireInfo.ShireId))>1))))) ";
            l_strSQL += "GROUP BY ";
            l_strSQL += "OrShireMst.ShireId, ";
            l_strSQL += "OrShireMst.ShireName, ";
            l_strSQL += "OrShireMst.BuName, ";
            l_strSQL += "OrShireMst.TanName, ";
            l_strSQL += "OrShireMst.PostNo, ";
            l_strSQL += "OrShireMst.KenName, ";
            l_strSQL += "OrShireMst.Adr, ";
            l_strSQL += "OrShireMst.BuilName, ";
            l_strSQL += "OrShireMst.Tel, ";
            l_strSQL += "OrShireMst.Fax, ";
            l_strSQL += "OrShireMst.Mail, ";
            l_strSQL += "OrShireMst.Bikou ";

            try
            {

                using (l_pgCommand = l_gsService.GetCommand(l_strSQL))
                {
                    using (l_pgDataReader = l_pgCommand.ExecuteReader())
                    {
                        if (l_pgDataReader.HasRows)
                        {
                            while (l_pgDataReader.Read())
                            {
                                l_lstCompanyData.Add(FillDataRecord(l_pgDataReader));
                            }
                        }
                        l_pgDataReader.Close();
                    }
                }
            }
            catch 
            {
                // Any exception while running or reading the query is swallowed and the rows
                // gathered so far are returned. The caller therefore sees the same list type on
                // failure as on success.
                return l_lstCompanyData;
            }

            return l_lstCompanyData;
        }

        /// <summary>
        /// 最大ＩＤを取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public int GetNewID(string pGroupCode)
        {
            PosGreService l_gsService = new PosGreService();

            // ＩＤの取得
            int l_intRet = 0;
            // Returns one more than the largest ShireId in the group; for ids 1, 2 and 5 it
            // returns 6. With no rows MAX yields NULL, whose DBNull string form is empty, so the
            // result then depends on how NMService.ConvertToInt treats an empty string. Save does
            // not call this method; its new ids come from ContlorManager.GetContolor.
            string l_strSQL = "SELECT MAX(ShireId) FROM OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode);
            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
            {
                l_intRet = NMService.ConvertToInt(l_pgCommand.ExecuteScalar().ToString());
            }

            return l_intRet + 1;
        }

        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="rCompanyData">取引先クラス</param>
        /// <returns></returns>
        public CompanyData Save(string pGroupCode, CompanyData rCompanyData)
        {
            // Upserts one supplier and returns the same object on success, with ShireId filled in
            // on insert. On failure it shows an error dialog and returns null.
            PosGreService l_gsService = new PosGreService();

            // A null argument becomes an empty CompanyData. Every string property is read through
            // Length below, so each must be non-null, including on this fresh object.
            if (rCompanyData == null)
            {
                rCompanyData = new CompanyData();
            }

            var l_sbInser = new StringBuilder();
            var l_sbTemp = new StringBuilder();

            // SQL文組み立て処理
            string l_strSQL = "SELECT count(*) from OrShireMst WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireId = " + rCompanyData.ShireId;
            // This command is disposed by hand, and the same variable is reused for the write
            // statement further down.
            Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL);

            int l_intRet = NMService.ConvertToInt(l_pgCommand.ExecuteScalar().ToString());
            l_pgCommand.Dispose();

            // A count of zero means the supplier is new. A count of 1 or more switches to UPDATE,
            // which rewrites every text column of the row with that ShireId.
            if (l_intRet == 0)
            {
                // データがない場合インサートする
                if (rCompanyData.ShireId <= 0)
                {
                    // コードを発行する
                    rCompanyData.ShireId = NutritionService.BLogic.ContlorManager.GetContolor(pGroupCode, "OrShireMst", "ShireId");
                }

                // No column list is given, so values must follow the table's column order: group
                // code, ShireId, the eleven text columns, then whatever DBService.GetSqlInsertAdd
                // appends before the closing parenthesis. A ShireId of zero or less has just been
                // replaced by a number from ContlorManager.GetContolor, and that id stays in the
                // object returned to the caller.
                l_sbInser.Append("INSERT INTO OrShireMst VALUES(@GroupCode, ");
                l_sbInser.Append(rCompanyData.ShireId + ",");
                // An empty string is stored as SQL NULL rather than as an empty value. Only
                // non-empty fields get a placeholder; the same rule applies to each field below.
                l_sbInser.Append((rCompanyData.ShireName.Length == 0 ? "null," : "@ShireName,"));
                l_sbInser.Append((rCompanyData.BuName.Length == 0 ? "null," : "@BuName,"));
                l_sbInser.Append((rCompanyData.TanName.Length == 0 ? "null," : "@TanName,"));
                l_sbInser.Append((rCompanyData.PostNo.Length == 0 ? "null," : "@PostNo,"));
                l_sbInser.Append((rCompanyData.KenName.Length == 0 ? "null," : "@KenName,"));
                l_sbInser.Append((rCompanyData.Adr.Length == 0 ? "null," : "@Adr,"));
                l_sbInser.Append((rCompanyData.BuilName.Length == 0 ? "null," : "@BuilName,"));
                l_sbInser.Append((rCompanyData.Tel.Length == 0 ? "null," : "@Tel,"));
                l_sbInser.Append((rCompanyData.Fax.Length == 0 ? "null," : "@Fax,"));
                l_sbInser.Append((rCompanyData.Mail.Length == 0 ? "null," : "@Mail,"));
                // The last text field has no trailing comma, and anything GetSqlInsertAdd returns
                // is appended directly after it.
                l_sbInser.Append((rCompanyData.Bikou.Length == 0 ? "null" : "@Bikou"));
                l_sbInser.Append(DBService.GetSqlInsertAdd() + ")");
            }
            else
            {
                // データがある場合アップデートする            
                l_sbInser.Append("UPDATE OrShireMst SET ");
                // The update sets all eleven text columns every time, so a property left empty
                // overwrites the stored value with NULL.
                l_sbInser.Append("ShireName = " + (rCompanyData.ShireName.Length == 0 ? "null," : "@ShireName,"));
                l_sbInser.Append("BuName = " + (rCompanyData.BuName.Length == 0 ? "null," : "@BuName,"));
                l_sbInser.Append("TanName = " + (rCompanyData.TanName.Length == 0 ? "null," : "@TanName,"));
                l_sbInser.Append("PostNo = " + (rCompanyData.PostNo.Length == 0 ? "null," : "@PostNo,"));
                l_sbInser.Append("KenName = " + (rCompanyData.KenName.Length == 0 ? "null," : "@KenName,"));
                l_sbInser.Append("Adr = " + (rCompanyData.Adr.Length == 0 ? "null," : "@Adr,"));
                l_sbInser.Append("BuilName = " + (rCompanyData.BuilName.Length == 0 ? "null," : "@BuilName,"));
                l_sbInser.Append("Tel = " + (rCompanyData.Tel.Length == 0 ? "null," : "@Tel,"));
                l_sbInser.Append("Fax = " + (rCompanyData.Fax.Length == 0 ? "null," : "@Fax,"));
                l_sbInser.Append("Mail = " + (rCompanyData.Mail.Length == 0 ? "null," : "@Mail,"));
                l_sbInser.Append("Bikou = " + (rCompanyData.Bikou.Length == 0 ? "null" : "@Bikou"));
                // GetSqlUpdateAdd is appended straight after the Bikou assignment and before the
                // WHERE clause, so whatever it returns becomes part of the SET list.
                l_sbInser.Append(DBService.GetSqlUpdateAdd());
                l_sbInser.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireId = " + rCompanyData.ShireId);

                // 食品発注情報Tempテーブルの取引先データ更新文を組み立てる
                l_sbTemp.Append("UPDATE 食品発注情報Temp SET ");
                l_sbTemp.Append("ShireName = " + (rCompanyData.ShireName.Length == 0 ? "null," : "@ShireName"));
                l_sbTemp.Append(DBService.GetSqlUpdateAdd());
                l_sbTemp.Append(" WHERE " + DBService.SetWhereGroupCode(pGroupCode) + " AND ShireId = " + rCompanyData.ShireId);
            }

            // 取引先テーブルを更新
            try
            {
                l_pgCommand = l_gsService.GetCommand(l_sbInser.ToString());
                // SetParameters adds every named value whatever placeholders the text contains, so
                // one call serves both the INSERT and the UPDATE text.
                SetParameters(l_pgCommand, pGroupCode, rCompanyData);
                l_intRet = l_pgCommand.ExecuteNonQuery();
                l_pgCommand.Dispose();
                return rCompanyData;
            }
            catch (Exception ex)
            {
                // Failures are reported to the user through DisplayMessage with message id I0001
                // and the exception text. The null return tells the caller that nothing was saved.
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001", NutritionService.Enums.MessageType.error, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 取引先データの値をパラメータに設定
        /// </summary>
        /// <param name="rCommand"></param>
        /// <param name="pGroupCode"></param>
        /// <param name="rCompanyData"></param>
        private void SetParameters(Npgsql.NpgsqlCommand rCommand, string pGroupCode, CompanyData rCompanyData)
        {
            // The group code is coalesced to an empty string. The company fields are bound as they
            // are, including empty ones whose placeholders were replaced by null in the SQL.
            rCommand.Parameters.AddWithValue("@GroupCode", pGroupCode ?? "");
            rCommand.Parameters.AddWithValue("@ShireName", rCompanyData.ShireName);
            rCommand.Parameters.AddWithValue("@BuName", rCompanyData.BuName);
            rCommand.Parameters.AddWithValue("@TanName", rCompanyData.TanName);
            rCommand.Parameters.AddWithValue("@PostNo", rCompanyData.PostNo);
            rCommand.Parameters.AddWithValue("@KenName", rCompanyData.KenName);
            rCommand.Parameters.AddWithValue("@Adr", rCompanyData.Adr);
            rCommand.Parameters.AddWithValue("@BuilName", rCompanyData.BuilName);
            rCommand.Parameters.AddWithValue("@Tel", rCompanyData.Tel);
            rCommand.Parameters.AddWithValue("@Fax", rCompanyData.Fax);
            rCommand.Parameters.AddWithValue("@Mail", rCompanyData.Mail);
            rCommand.Parameters.AddWithValue("@Bikou", rCompanyData.Bikou);
        }

        /// <summary>
        /// データ削除
        /// </summary>
        /// <returns></returns>
        public bool Delete(string pGroupCode, int rID)
        {
            PosGreService l_gsService = new PosGreService();
            // Opens a DBService transaction before the DELETE, then commits on success. On failure
            // it shows the I0001 dialog, rolls back and returns false. Only OrShireMst is touched;
            // OrFoodShireInfo rows with this ShireId are not deleted here.
            DBService.BeginTrans();
            string l_strSQL = "";

            l_strSQL = "DELETE  from OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode) + " AND  ShireId=" + rID.ToString();
            try
            {
                using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strSQL))
                {
                    l_pgCommand.ExecuteNonQuery();
                }
                DBService.CommitTrans();
                return true;
            }
            catch (Exception ex)
            {
                NutritionService.Forms.DisplayMessage.ShowDialogMessage(0, "I0001", NutritionService.Enums.MessageType.error, ex.Message);
                DBService.RollbackTrans();
                return false;
            }
        }

        /// <summary>
        /// ユニークチェック
        /// </summary>
        /// <param name="rCompanyName"></param>
        /// <returns></returns>
        public int GetCountByName(string pGroupCode, string rCompanyName)
        {
            // Passing -1 as the id to exclude counts every supplier with this name, as long as no
            // row has ShireId -1.
            return GetCountByName(pGroupCode, rCompanyName, -1);
        }

        /// <summary>
        /// ユニークチェック
        /// </summary>
        /// <param name="rCompanyName"></param>
        /// <returns></returns>
        public int GetCountByName(string pGroupCode, string rCompanyName, int rID)
        {
            // Counts suppliers in the group that have exactly this name and a ShireId other than
            // rID, so an edit can test uniqueness without matching its own row. Renaming supplier
            // 7 to a name held only by supplier 7 gives 0, while a name also used by supplier 3
            // gives 1.
            PosGreService l_gsService = new PosGreService();
            // 入力した文字列よりSQLインジェクション対策を行う
            rCompanyName = StringService.SQLInjection(rCompanyName);

            // 送信文字列の生成
            string l_strQuery = "SELECT count(*) from OrShireMst WHERE  " + DBService.SetWhereGroupCode(pGroupCode) +
                                    " AND  ShireId <> " + rID + " AND ShireName = '" + rCompanyName + "'";

            using (Npgsql.NpgsqlCommand l_pgCommand = l_gsService.GetCommand(l_strQuery))
            {
                int l_intRet = NMService.ConvertToInt(l_pgCommand.ExecuteScalar().ToString());
                l_pgCommand.Dispose();

                return l_intRet;
            }
        }

        /// <summary>
        /// データフィールド取得
        /// </summary>
        /// <param name="r_dtrRecord">退避して格納するデータセット</param>
        /// <returns></returns>
        private CompanyData FillDataRecord(Npgsql.NpgsqlDataReader r_dtrRecord)
        {
            // Reads each column by name through a DBService helper, giving a fallback of 0 for
            // ShireId and an empty string for the text columns. Save relies on these text
            // properties being non-null when it checks their Length.
            return new CompanyData
            {
                ShireId = DBService.GetInt("ShireId", 0, r_dtrRecord),
                ShireName = DBService.GetString("ShireName", "", r_dtrRecord),
                BuName = DBService.GetString("BuName", "", r_dtrRecord),
                TanName = DBService.GetString("TanName", "", r_dtrRecord),
                PostNo = DBService.GetString("PostNo", "", r_dtrRecord),
                KenName = DBService.GetString("KenName", "", r_dtrRecord),
                Adr = DBService.GetString("Adr", "", r_dtrRecord),
                BuilName = DBService.GetString("BuilName", "", r_dtrRecord),
                Tel = DBService.GetString("Tel", "", r_dtrRecord),
                Fax = DBService.GetString("Fax", "", r_dtrRecord),
                Mail = DBService.GetString("Mail", "", r_dtrRecord),
                Bikou = DBService.GetString("Bikou", "", r_dtrRecord)
            };
        }

        /// <summary>
        /// Held only so Dispose has something to release; nothing else in the class uses it.
        /// </summary>
        private Component component = new Component();

        public CompanyDataDL()
        {
        }

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            // SuppressFinalize stops the finalizer from running again after an explicit dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        private void Dispose(bool disposing)
        {
            // The disposed flag turns every call after the first into a no-op.
            if (!disposed)
            {
                if (disposing)
                {
                    component.Dispose();
                }

                disposed = true;
            }
        }

        ~CompanyDataDL()
        {
            // The finalizer passes false, so the managed component is left to its own
            // finalization.
            Dispose(false);
        }
    }
}
