/*
 * Reads and writes the OrBasicInfo row for one group code, mapping it to and from an
 * OwnCompanyData object over PostgreSQL through Npgsql. GetItem runs a SELECT filtered by group
 * code and maps the first row with FillDataRecord. When no row exists, it closes the reader and
 * calls SaveData with null, so the first read tries to insert a default row. SaveData counts the
 * rows that match the group code and UserId, then builds an INSERT or an UPDATE. It binds the text
 * fields through AddTextParameter and reports success only when exactly one row was affected.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;

using Npgsql;

using NutritionOrder.BObject;

using NutritionService.Classes;

namespace NutritionOrder.DLayer
{
    /// <summary>
    /// 自社情報処理クラス
    /// </summary>
    public class OwnCompanyDataDL : IDisposable
    {
        #region 基本
        /// <summary>
        /// Guards Dispose(bool) so that a second Dispose call, or the finalizer running after
        /// Dispose, does nothing.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// This object owns the Component and releases it only on an explicit Dispose, never from
        /// the finalizer.
        /// </summary>
        private Component component = new Component();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OwnCompanyDataDL()
        {
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        public void Dispose()
        {
            // Passes true because the call comes from user code, so the owned component may still
            // be touched.
            Dispose(true);
            // Cleanup has already been done, so the finalizer is skipped for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">ブール型</param>
        private void Dispose(bool disposing)
        {
            // Makes the cleanup run at most once per instance.
            if (disposed == false)
            {
                // Managed members are released only on the explicit path, because during
                // finalization they may already be collected.
                if (disposing == true)
                {
                    component.Dispose();
                }
                // Set on both paths, so the finalizer path also marks the instance as disposed.
                disposed = true;
            }
        }

        //<summary>
        //デストラクタ
        //</summary>
        ~OwnCompanyDataDL()
        {
            // Passes false so the finalizer leaves the managed component alone.
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>自社情報クラス</returns>
        public OwnCompanyData GetItem(string pGroupCode)
        {
            //  POSTGREESERVICEの共有化
            PosGreService pos = new PosGreService();

            // Declared outside the using statement so that the reader can be closed early in the
            // no-row branch.
            NpgsqlDataReader dtrData = null;
            // Replaced on both branches; it is returned as is only if neither branch assigns it.
            OwnCompanyData objOwnCompanyData = new OwnCompanyData();

            //  SQL分編集
            string strCommand = "SELECT * FROM OrBasicInfo WHERE "
                + DBService.SetWhereGroupCode(pGroupCode);

            // The group code goes into the WHERE clause through DBService.SetWhereGroupCode rather
            // than through a parameter.
            using (NpgsqlCommand cmd = pos.GetCommand(strCommand))
            {
                // Reader and command are both disposed when this block ends, whichever branch
                // runs.
                using (dtrData = cmd.ExecuteReader())
                {
                    // Only the first row is used, even if several rows share the same group code.
                    if (dtrData.HasRows)
                    {
                        // Read must come before FillDataRecord so that the reader is positioned on
                        // a row.
                        dtrData.Read();
                        // Every column is copied by name with a default value, such as 0 or an
                        // empty string, when the value is missing.
                        objOwnCompanyData = FillDataRecord(dtrData);
                    }
                    else
                    {
                        //  デフォルトでデータを作る（読取りを閉じてから）
                        dtrData.Close();
                        // The object returned is the one SaveData built and inserted, not a row
                        // read back. If the insert fails, SaveData returns null, and GetItem
                        // returns null too.
                        objOwnCompanyData = SaveData(pGroupCode, null);
                    }

                    dtrData.Close();
                }
            }
            // Either a mapped row, the newly inserted default, or null when the default insert
            // failed.
            return objOwnCompanyData;
        }

        /// <summary>
        /// 自社マスタ登録
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="objOwnCompanyData">自社マスタクラス</param>
        /// <returns>自社マスタクラス</returns>
        public OwnCompanyData SaveData(string pGroupCode, OwnCompanyData objOwnCompanyData)
        {
            //  POSTGREESERVICEの共有化
            PosGreService pos = new PosGreService();

            // A null argument means the default record for this group, as GetItem requests.
            if (objOwnCompanyData == null)
            {
                // Its property defaults become the inserted values, including the UserId used in
                // the count query below.
                objOwnCompanyData = new OwnCompanyData();
            }

            //  空文字列
            StringBuilder sbSql = new StringBuilder();

            //  SQL文を作る
            string strCommand = "SELECT count(*) FROM OrBasicInfo WHERE "
                + DBService.SetWhereGroupCode(pGroupCode)
                + " AND UserId = " + objOwnCompanyData.UserId;

            // The row count decides between INSERT (0 rows) and UPDATE (one or more rows) for this
            // group code and user.
            using (NpgsqlCommand cmdSQL = pos.GetCommand(strCommand))
            {
                //  スカラー値で読み取るために実行
                int intCount = NMService.ConvertToInt(cmdSQL.ExecuteScalar().ToString());

                //  コマンドを閉じる
                cmdSQL.Dispose();

                //  管理マスタを新規登録か更新か
                if (intCount == 0)
                {
                    // The INSERT lists values by position with no column list, so their order must
                    // match the column order of OrBasicInfo. The group code is always bound as a
                    // parameter.
                    sbSql.Append("INSERT INTO OrBasicInfo VALUES(@GroupCode,");                          //  団体コード
                    // UserId and the numeric fields below are concatenated as literals; only text
                    // fields use placeholders.
                    sbSql.Append(objOwnCompanyData.UserId + ",");                           //  利用者コード
                    // Unlike the fields after it, CompanyName is always bound in the INSERT, even
                    // when it is empty.
                    sbSql.Append("@CompanyName,");               //  会社名
                    // An empty string is stored as SQL null instead of as an empty text parameter.
                    // The same rule holds for each text field down to Bikou.
                    sbSql.Append(objOwnCompanyData.BuName.Length == 0 ? "null," : "@BuName,");                                       //  部署名
                    sbSql.Append(objOwnCompanyData.TanName.Length == 0 ? "null," : "@TanName,");                                     //  担当者名
                    sbSql.Append(objOwnCompanyData.PostNo.Length == 0 ? "null," : "@PostNo,");                                      //  〒
                    sbSql.Append(objOwnCompanyData.KenName.Length == 0 ? "null," : "@KenName,");
                    sbSql.Append(objOwnCompanyData.Adr.Length == 0 ? "null," : "@Adr,");
                    sbSql.Append(objOwnCompanyData.BuilName.Length == 0 ? "null," : "@BuilName,");
                    sbSql.Append(objOwnCompanyData.Tel.Length == 0 ? "null," : "@Tel,");
                    sbSql.Append(objOwnCompanyData.Fax.Length == 0 ? "null," : "@Fax,");
                    sbSql.Append(objOwnCompanyData.Mail.Length == 0 ? "null," : "@Mail,");
                    sbSql.Append(objOwnCompanyData.Bikou.Length == 0 ? "null," : "@Bikou,");
                    sbSql.Append(objOwnCompanyData.Tax + ",");                              //  税率
                    sbSql.Append(objOwnCompanyData.TaxCalc + ",");                          //  割戻し法
                    sbSql.Append(objOwnCompanyData.ScrappageFlag + ",");                    //  品目放棄フラグ
                    // PhtsName is always bound, so an empty value is stored as an empty string,
                    // not null.
                    sbSql.Append("@PhtsName,");
                    sbSql.Append(objOwnCompanyData.CostCalc + ",");
                    // Closes the value list after DecimalPoint, with whatever
                    // DBService.GetSqlInsertAdd contributes in between.
                    sbSql.Append(objOwnCompanyData.DecimalPoint + DBService.GetSqlInsertAdd() + ")");    //  端数処理
                }
                else
                {
                    // Every column is overwritten, so a caller must pass a fully populated object
                    // or the fields it leaves empty become null.
                    sbSql.Append("UPDATE OrBasicInfo SET ");
                    // Here an empty CompanyName becomes null, which differs from the INSERT
                    // branch.
                    sbSql.Append("CompanyName = " + (objOwnCompanyData.CompanyName.Length == 0 ? "null," : "@CompanyName,"));                   //  会社名
                    sbSql.Append("BuName = " + (objOwnCompanyData.BuName.Length == 0 ? "null," : "@BuName,"));                                          //  部署名
                    sbSql.Append("TanName = " + (objOwnCompanyData.TanName.Length == 0 ? "null," : "@TanName,"));                                        //  担当者名
                    sbSql.Append("PostNo = " + (objOwnCompanyData.PostNo.Length == 0 ? "null," : "@PostNo,"));                                          //  〒
                    sbSql.Append("KenName = " + (objOwnCompanyData.KenName.Length == 0 ? "null," : "@KenName,"));                                       //  都道府県
                    sbSql.Append("Adr = " + (objOwnCompanyData.Adr.Length == 0 ? "null," : "@Adr,"));                                                   //  住所
                    sbSql.Append("BuilName = " + (objOwnCompanyData.BuilName.Length == 0 ? "null," : "@BuilName,"));                                       //  建物名
                    sbSql.Append("Tel = " + (objOwnCompanyData.Tel.Length == 0 ? "null," : "@Tel,"));                                                    //  TEL
                    sbSql.Append("Fax = " + (objOwnCompanyData.Fax.Length == 0 ? "null," : "@Fax,"));                                                    //  FAX
                    sbSql.Append("Mail = " + (objOwnCompanyData.Mail.Length == 0 ? "null," : "@Mail,"));                                                  //  E-メール
                    sbSql.Append("Bikou = " + (objOwnCompanyData.Bikou.Length == 0 ? "null," : "@Bikou,"));                                               //  備考
                    sbSql.Append("Tax = " + objOwnCompanyData.Tax + ",");                                 //  税率
                    sbSql.Append("TaxCalc = " + objOwnCompanyData.TaxCalc + ",");                         //  割戻し法
                    sbSql.Append("ScrappageFlag = " + objOwnCompanyData.ScrappageFlag + ",");             //  品目放棄フラグ
                    // As in the INSERT, PhtsName is always bound and never set to null.
                    sbSql.Append("PhtsName = @PhtsName,");
                    sbSql.Append("CostCalc = " + objOwnCompanyData.CostCalc + ",");                //  原価法
                    // No trailing comma, because the clause from DBService.GetSqlUpdateAdd follows
                    // directly.
                    sbSql.Append("DecimalPoint = " + objOwnCompanyData.DecimalPoint ?? "");              //  端数処理
                    sbSql.Append(DBService.GetSqlUpdateAdd());
                    // Targets the same group code and UserId as the count query, so the update
                    // hits only the rows that were counted.
                    sbSql.Append(" WHERE "
                        + DBService.SetWhereGroupCode(pGroupCode)
                        + " AND  UserId = " + objOwnCompanyData.UserId);                 //  利用者コード
                }

                // Any exception while the command is built or executed is swallowed and reported
                // as null, the same result as a wrong row count.
                try
                {
                    //  コマンド編集
                    using (NpgsqlCommand cmdExec = pos.GetCommand(sbSql.ToString()))
                    {
                        //  パラメータ設定
                        AddTextParameter(cmdExec, "@GroupCode", pGroupCode);
                        // All text parameters are added on both branches, even those whose
                        // placeholder was replaced by null in the SQL.
                        AddTextParameter(cmdExec, "@CompanyName", objOwnCompanyData.CompanyName);
                        AddTextParameter(cmdExec, "@BuName", objOwnCompanyData.BuName);
                        AddTextParameter(cmdExec, "@TanName", objOwnCompanyData.TanName);
                        AddTextParameter(cmdExec, "@PostNo", objOwnCompanyData.PostNo);
                        AddTextParameter(cmdExec, "@KenName", objOwnCompanyData.KenName);
                        AddTextParameter(cmdExec, "@Adr", objOwnCompanyData.Adr);
                        AddTextParameter(cmdExec, "@BuilName", objOwnCompanyData.BuilName);
                        AddTextParameter(cmdExec, "@Tel", objOwnCompanyData.Tel);
                        AddTextParameter(cmdExec, "@Fax", objOwnCompanyData.Fax);
                        AddTextParameter(cmdExec, "@Mail", objOwnCompanyData.Mail);
                        AddTextParameter(cmdExec, "@Bikou", objOwnCompanyData.Bikou);
                        AddTextParameter(cmdExec, "@PhtsName", objOwnCompanyData.PhtsName);

                        //  SQL実行
                        intCount = cmdExec.ExecuteNonQuery();

                        // The using statement also disposes the command; this call only releases
                        // it before the result is checked.
                        cmdExec.Dispose();
                    }

                    //  正常に得られた場合
                    if (intCount == 1)
                    {
                        // Returns the caller's object, or the new default one, unchanged; nothing
                        // is read back from the database.
                        return objOwnCompanyData;
                    }
                    else
                    {
                        // Reached when the affected row count is not 1, for example 0 when the
                        // update matched no row, or 2 when two rows share the group code and
                        // UserId.
                        return null;
                    }
                }
                catch
                {
                    // Callers see only null, so the cause of the failure is lost here.
                    return null;
                }
            }
        }

        /// <summary>
        /// 文字列パラメータ追加
        /// </summary>
        /// <param name="cmd">コマンド</param>
        /// <param name="name">パラメータ名</param>
        /// <param name="value">値</param>
        private static void AddTextParameter(NpgsqlCommand cmd, string name, string value)
        {
            // Null becomes an empty string, so each parameter gets a text value rather than a null
            // that AddWithValue cannot type.
            cmd.Parameters.AddWithValue(name, value ?? "");
        }

        /// <summary>
        /// 自社マスタをクラス配列に格納 
        /// </summary>
        /// <param name="r_dtrRecord">ﾚｺｰﾄﾞｾｯﾄ</param>
        /// <returns>自社マスタクラス</returns>
        private OwnCompanyData FillDataRecord(NpgsqlDataReader r_dtrRecord)
        {
            //  パラメータクラスに結果を格納
             return new OwnCompanyData
             {
                UserId = DBService.GetInt("UserId", 0, r_dtrRecord),
                CompanyName = DBService.GetString("CompanyName", "", r_dtrRecord),
                BuName = DBService.GetString("BuName", "", r_dtrRecord),
                TanName = DBService.GetString("TanName", "", r_dtrRecord),
                PostNo = DBService.GetString("PostNo", "", r_dtrRecord),
                KenName = DBService.GetString("KenName", "", r_dtrRecord),
                Adr = DBService.GetString("Adr", "", r_dtrRecord),
                BuilName = DBService.GetString("BuilName", "", r_dtrRecord),
                Tel = DBService.GetString("Tel", "", r_dtrRecord),
                Fax = DBService.GetString("Fax", "", r_dtrRecord),
                Mail = DBService.GetString("Mail", "", r_dtrRecord),
                Bikou = DBService.GetString("Bikou", "", r_dtrRecord),
                Tax = DBService.GetDouble("Tax", 0, r_dtrRecord),
                TaxCalc = DBService.GetInt("TaxCalc", 0, r_dtrRecord),
                ScrappageFlag = DBService.GetInt("ScrappageFlag", 0, r_dtrRecord),
                PhtsName = DBService.GetString("PhtsName", "", r_dtrRecord),
                CostCalc = DBService.GetInt("CostCalc", 0, r_dtrRecord),
                DecimalPoint = DBService.GetInt("DecimalPoint", 0, r_dtrRecord)
            };
        }
    }
}
