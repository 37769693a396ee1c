/*
 * Keeps one process-wide OleDb connection and transaction to a password-protected Jet .mdb file
 * under PathService.DataRoot(), and offers helpers that read through it and build SQL text.
 * GetConnection opens the connection, or SelectSQL opens it on first use. BeginTrans, CommitTrans
 * and RollbackTrans drive the shared trnMeister, and DisposeConnection rolls back anything pending
 * before it closes and clears both fields. GetMaxID and SelectSQL attach trnMeister to their
 * commands. The Get* readers pull one typed field from an IDataRecord with a fallback, and the
 * GetSql* builders turn NMService's login fields and isSystemKbn into literals and audit
 * fragments.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Data;
using System.Data.OleDb;

namespace EiyouPath.Service.Classes
{
    public class DBService
    {
        #region 定数
        //保管場所
        public static readonly string DB_PATH = PathService.DataRoot() + "MeisterV50.mdb";
        //保管場所
        private static readonly string DATA_SOURCE = " Data Source= " + PathService.DataRoot() + "MeisterV50.mdb";
        //データベースのパスワード
        public static readonly string PASSWORD = "<DB_PASSWORD>";
		
		//グループＩＤ
		private const string isGroupId = "0000";

		#endregion
        #region 変数
        /// <summary>
        /// Shared by every caller in the process. It is null until GetConnection succeeds and
        /// becomes null again after DisposeConnection, and SelectSQL treats null as the cue to
        /// connect.
        /// </summary>
        public static OleDbConnection conMeister;
        /// <summary>
        /// Null while no transaction is open. BeginTrans will not start a second one until
        /// CommitTrans, RollbackTrans or DisposeConnection clears it.
        /// </summary>
        public static OleDbTransaction trnMeister;
		#endregion

        #region コネクション操作

        /// <summary>
        /// コネクションをOpenする
        /// </summary>
        public static void GetConnection()
        {
            // Any exception while building or opening the connection is caught here, so callers
            // see a failure only as conMeister being null or not open.
            try
            {
                //既にOpenしていたら何もしない
                if ((conMeister != null) && (conMeister.State == ConnectionState.Open))
                {
                    // Returning here keeps an open connection and any transaction begun on it. A
                    // closed conMeister falls through and is replaced by a new object.
                    return;
                }

                //DBファイルの存在しないとﾘﾀｰﾝ
                if (File.Exists(DB_PATH) == false)
                {
                    // A missing file leaves conMeister as it was, which is null on first use, so
                    // SelectSQL and GetMaxID then return their empty or default results.
                    return;
                }

                //接続文字列の作成
                string connectionStr = "";
                // The Jet 4.0 provider reads the .mdb file. DATA_SOURCE carries its own key and a
                // leading space, and the password goes into the Jet OLEDB:Database Password
                // property.
                connectionStr += "Provider=Microsoft.Jet.OLEDB.4.0;";
                connectionStr += DATA_SOURCE + ";";
                connectionStr += "Jet OLEDB:Database Password=" + PASSWORD + ";";

                conMeister = new OleDbConnection(connectionStr);
                //接続する
                if (conMeister.State == ConnectionState.Closed)
                {
                    // If Open throws, conMeister stays set but closed, so SelectSQL's null check
                    // will not call GetConnection again. Only a later explicit GetConnection
                    // replaces it.
                    conMeister.Open();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// コネクションをClose
        /// </summary>
        public static void DisposeConnection()
        {
            // Rolling back first means uncommitted work is discarded, not committed, when the
            // connection is torn down. A failing rollback does not stop the close below.
            try
            {
                //ロールバック
                if (trnMeister != null)
                {
                    trnMeister.Rollback();
                }

            }
            catch
            {
            }

            try
            {
                // If conMeister is already null this throws and is caught, so a second call still
                // ends with both fields null.
                conMeister.Close();
                conMeister.Dispose();

            }
            catch
            {
            }
            finally
            {
                // Clearing both fields in finally lets the next GetConnection or SelectSQL build a
                // fresh connection, even when Close or Dispose threw.
                trnMeister = null;
                conMeister = null;
            }
        }

        /// <summary>
        /// トランザクションを確立する
        /// </summary>
        /// <returns></returns>
        public static bool BeginTrans()
        {
            // Returns true only when it started a new transaction. False means one was already
            // open, or BeginTransaction threw, for example because conMeister is null or closed.
            try
            {
                //トランザクションを開始
                if (trnMeister == null)
                {
                    trnMeister = conMeister.BeginTransaction();
                    return true;
                }
                // There is no nesting: an open transaction is left as it is and the caller gets
                // false.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// トランザクションをコミットする
        /// </summary>
        /// <returns></returns>
        public static bool CommitTrans()
        {
            // Returns true also when no transaction is open. Clearing trnMeister after Commit lets
            // BeginTrans start another. If Commit throws, trnMeister keeps its value and false is
            // returned.
            try
            {
                //コミット
                if (trnMeister != null)
                {
                    trnMeister.Commit();
                    trnMeister = null;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// トランザクションをロールバックする
        /// </summary>
        /// <returns></returns>
        public static bool RollbackTrans()
        {
            // Same contract as CommitTrans: the result is true when nothing was open or the
            // rollback succeeded, and false with trnMeister unchanged when Rollback throws.
            try
            {
                //ロールバック
                if (trnMeister != null)
                {
                    trnMeister.Rollback();
                    trnMeister = null;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

		#region 情報取得
        /// <summary>
        /// 次に登録するIDを取得する
        /// </summary>
        /// <param name="r_strTableName">テーブル名</param>
        /// <param name="r_strColumnName">フィールド名</param>
        /// <returns>ID</returns>
        public static int GetMaxID(string r_strTableName, string r_strColumnName)
        {
            // With an empty condition the maximum is taken over the whole table.
            return GetMaxID(r_strTableName, r_strColumnName, "");
        }

        /// <summary>
        /// 次に登録するIDを取得する
        /// </summary>
        /// <param name="r_strTableName">テーブル名</param>
        /// <param name="r_strColumnName">フィールド名</param>
        /// <param name="r_strWhereCondition">Where条件</param>
        /// <returns>ID</returns>
        public static int GetMaxID(string r_strTableName, string r_strColumnName, string r_strWhereCondition)
        {
            int intID = 0;

            // The condition is appended straight after the table name, so a non-empty
            // r_strWhereCondition must begin with a space and WHERE, as in " WHERE Kind = 1".
            string strSQL = "SELECT MAX(" + r_strColumnName + ") AS ID FROM " + r_strTableName + r_strWhereCondition;
            // trnMeister goes on the command because OleDb rejects a command on a connection with
            // a pending transaction unless the command carries it. Null is accepted when none is
            // open.
            OleDbCommand oleDBCommand = new OleDbCommand(strSQL, conMeister, trnMeister);
            try
            {
                object objID = oleDBCommand.ExecuteScalar();
                // On an empty table MAX yields DBNull, so intID stays 0 and becomes 1 after the
                // increment below.
                if (objID == DBNull.Value)
                {
                    //まだレコードが存在しないので０のままにする
                    intID = 0;
                }
                else
                {
                    //Convert.ToIn32で型オーバーの問題出たので・・・
                    if (objID.GetType().ToString() == "System.Int16")
                    {
                        // Only Int16 and Int32 results are read. Any other column type, such as
                        // Double or Decimal, leaves intID at 0, so the method returns 1.
                        intID = Convert.ToInt32((Int16)objID);
                    }
                    else if (objID.GetType().ToString() == "System.Int32")
                    {
                        intID = Convert.ToInt32(objID);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (oleDBCommand != null)
                    oleDBCommand.Dispose();
            }

            // Adding one turns the current maximum into the next ID, so a stored maximum of 41
            // returns 42. Errors such as a closed connection or a bad table name also reach here
            // with intID 0 and return 1.
            intID++;

            return intID;
        }
        #endregion

        #region テーブルの取得
        /// <summary>
        /// DataTable を取得する
        /// </summary>
        /// <param name="r_strTableName">テーブル名</param>
        /// <returns>取得テーブル</returns>
        public static DataTable getTable(string r_strTableName)
        {
            // Reads every column and row. The table name is placed into the SQL as given.
            return SelectSQL("SELECT * FROM " + r_strTableName);
        }

        /// <summary>
        /// 任意のSQLによるデータ抽出
        /// </summary>
        /// <param name="r_strSQL">SQL</param>
        /// <returns>参照モードオープンのDataTable</returns>
        public static DataTable SelectSQL(string r_strSQL)
        {
            // Only a null connection triggers a connect. A non-null but closed one is passed on,
            // and Fill opens and closes a closed connection by itself.
            if (conMeister == null)
            {
                GetConnection();
            }

            DataTable dataTbl = new DataTable();
            try
            {
                using (OleDbDataAdapter oleDBDataAdapter = new OleDbDataAdapter(r_strSQL, conMeister))
                {
                    // Joining the pending transaction lets rows written earlier in it be read, and
                    // lets OleDb accept the command.
                    oleDBDataAdapter.SelectCommand.Transaction = trnMeister;
                    oleDBDataAdapter.Fill(dataTbl);
                }
            }
            catch
            {
            }
            // After any failure the table comes back as created, with no rows and no columns.
            return dataTbl;
        }
        #endregion

		#region 文字列操作
        /// <summary>
        /// SQLの文字列定数用の処理を施す
        /// </summary>
        /// <param name="r_strOriginal">変換せずにそのまま使用する文字列</param>
        /// <returns>置換した文字列</returns>
        public static String ChangeString(String r_strOriginal)
        {
            //まずシングルコーテーションを置換する
            return r_strOriginal.Replace("'", "`");
        }
		#endregion

		#region DA
        /// <summary>
        /// Int
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_intDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            // Every path returns r_intDefValue unless the named field exists, is not DBNull and
            // has one of the three integer types below. For example, a Double column holding 2.5
            // returns the default.
            int intRslt = r_intDefValue;

            // エラーチェック
            if (r_dtrRecord == null)
            {
                return intRslt;
            }

            // This check sits outside the try, so a null field name throws NullReferenceException
            // instead of returning the default.
            if (r_strFieldName.Trim().Length == 0)
            {
                return intRslt;
            }

            try
            {
                // GetOrdinal throws for an unknown name, and the catch turns that into the
                // default.
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // The switch tests the CLR type name of the column. Byte and Int16 widen to
                    // int and Int32 is read directly, while Int64, Decimal or text columns fall
                    // through with the default.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "Byte":
                            intRslt = Convert.ToInt32(r_dtrRecord.GetByte(intRecordIndex));
                            break;
                        case "Int16":
                            intRslt = Convert.ToInt32(r_dtrRecord.GetInt16(intRecordIndex));
                            break;
                        case "Int32":
                            intRslt = r_dtrRecord.GetInt32(intRecordIndex);
                            break;
                    }
                }

                return intRslt;
            }
            catch
            {
                return intRslt;
            }
        }


        /// <summary>
        /// Byte
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_intDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static Byte GetByte(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            // The int default is cast to Byte before any check, and that Byte is what every
            // fallback path returns.
            Byte bytRslt = (Byte)r_intDefValue;

            // エラーチェック
            if (r_dtrRecord == null)
            {
                return bytRslt;
            }

            if (r_strFieldName.Trim().Length == 0)
            {
                return bytRslt;
            }

            try
            {
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // Only a Byte column is read, so an Int16 or Int32 column holding 5 still
                    // returns the default.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "Byte":
                            bytRslt = r_dtrRecord.GetByte(intRecordIndex);
                            break;
                    }
                }

                return bytRslt;
            }
            catch
            {
                return bytRslt;
            }
        }

        /// <summary>
        /// Double
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_dblDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
        {
            double dblRslt = r_dblDefValue;

            if (r_dtrRecord == null)
            {
                return dblRslt;
            }

            if (r_strFieldName.Trim().Length == 0)
            {
                return dblRslt;
            }

            try
            {
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // Byte, Int16 and Int32 widen to double. A Single or Decimal column returns
                    // the default, because its type name has no case here.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "Byte":
                            dblRslt = Convert.ToDouble(r_dtrRecord.GetByte(intRecordIndex));
                            break;
                        case "Int16":
                            dblRslt = Convert.ToDouble(r_dtrRecord.GetInt16(intRecordIndex));
                            break;
                        case "Int32":
                            dblRslt = Convert.ToDouble(r_dtrRecord.GetInt32(intRecordIndex));
                            break;
                        case "Double":
                            dblRslt = r_dtrRecord.GetDouble(intRecordIndex);
                            break;
                    }
                }

                return dblRslt;
            }
            catch
            {
                return dblRslt;
            }
        }

        /// <summary>
        /// Bool
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_bnlDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
        {
            bool blnRslt = r_bnlDefValue;

            if (r_dtrRecord == null)
            {
                return blnRslt;
            }

            if (r_strFieldName.Trim().Length == 0)
            {
                return blnRslt;
            }

            try
            {
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // Only Boolean columns count, so a numeric 0 or 1 column returns the default.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "Boolean":
                            blnRslt = r_dtrRecord.GetBoolean(intRecordIndex);
                            break;
                    }
                }

                return blnRslt;
            }
            catch
            {
                return blnRslt;
            }
        }

        /// <summary>
        /// String
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_strDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
        {
            string strRslt = r_strDefValue;

            if (r_dtrRecord == null)
            {
                return strRslt;
            }

            if (r_strFieldName.Trim().Length == 0)
            {
                return strRslt;
            }

            try
            {
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // Only String columns are read. Numbers or dates are not turned into text and
                    // give the default.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "String":
                            strRslt = r_dtrRecord.GetString(intRecordIndex);
                            break;
                    }
                }

                return strRslt;
            }
            catch
            {
                return strRslt;
            }
        }

        /// <summary>
        /// DateTime
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_datDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord)
        {
            DateTime datRslt = r_datDefValue;

            if (r_dtrRecord == null)
            {
                return datRslt;
            }

            if (r_strFieldName.Trim().Length == 0)
            {
                return datRslt;
            }

            try
            {
                int intRecordIndex = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (r_dtrRecord.IsDBNull(intRecordIndex) == false)
                {
                    // Only DateTime columns are read. A date stored as text returns the default
                    // and is not parsed.
                    switch (r_dtrRecord.GetFieldType(intRecordIndex).Name)
                    {
                        case "DateTime":
                            datRslt = r_dtrRecord.GetDateTime(intRecordIndex);
                            break;
                    }
                }

                return datRslt;
            }
            catch
            {
                return datRslt;
            }
        }
        #endregion

		#region SQL
		/// <summary>
		/// 施設ID取得
		/// </summary>
		public static string GetGroupId()
		{
			// Returns whatever NMService holds at the time of the call, so the result changes
			// whenever isGroupId is reassigned.
			return NMService.isGroupId;
		}

        /// <summary>
        /// ユーザーを取得
        /// </summary>
        public static string GetUserId()
        {
			//暫定処理
			return NMService.isUserId;
		}

        /// <summary>
        /// ＤＢへ保存のユーザーを取得
        /// </summary>
        /// <returns></returns>
        public static string GetSqlUserId()
        {
            // Wraps the user ID in single quotes so it can be used directly as an SQL text
            // literal.
            return "'" + NMService.isUserId + "'";
        }

        /// <summary>
        /// 現在のタイムスタンプ取得(yyyy/mm/dd hh:nn:ss)
        /// </summary>
        /// <returns></returns>
        public static String GetSqlTimestanp()
        {
            // When isSystemKbn is 0 the result is a Jet date literal between # signs; any other
            // value gives a quoted string, and both end with a space. The / in the format is the
            // .NET date-separator placeholder, so the current culture decides the character
            // written.
            if (NMService.isSystemKbn == 0)
            {
                return "#" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "# ";
            }
            else
            {
                return "'" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ";
            }
        }

        #region SQL更新、登録文
        /// <param name="TableName">テーブル名</param>
        public static string GetSqlUpdateAdd(string TableName)
        {
            // Starts with a comma so it can follow an existing SET assignment, and qualifies both
            // audit columns with TableName, for example ", T.UpdateDate = #...#,T.UpdateUser =
            // '0000' " when isSystemKbn is 0.
            if (NMService.isSystemKbn == 0)
            {
                return ", " + TableName + ".UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#," + TableName + ".UpdateUser = '" + NMService.isUserId + "' ";
            }
            else
            {
                return ", " + TableName + ".UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'," + TableName + ".UpdateUser = '" + NMService.isUserId + "' ";
            }
        }

        public static string GetSqlUpdateAdd()
        {
            // Gives the same pair without a table prefix, for statements on a single table.
            if (NMService.isSystemKbn == 0)
            {
                return ", UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, UpdateUser = '" + NMService.isUserId + "' ";
            }
            else
            {
                return ", UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', UpdateUser = '" + NMService.isUserId + "' ";
            }
        }

        public static string GetSqlUpdateAddS()
        {
            // Has no leading comma, for use when the audit pair is the first or only item after
            // SET.
            if (NMService.isSystemKbn == 0)
            {
                return " UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, UpdateUser = '" + NMService.isUserId + "' ";
            }
            else
            {
                return " UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', UpdateUser = '" + NMService.isUserId + "' ";
            }
        }

		/// <summary>
		/// The column order here matches the values GetSqlInsertAdd produces: update date, update
		/// user, add date, add user.
		/// </summary>
		public static string GetSqlInsertName()
		{
			//insert文　必ず追加するフィールド名
			return ", UpdateDate, UpdateUser, AddDate, AddUser";
		}

        #endregion

		//施設ID
		public static string GetSqlGroupCode()
		{
			// The trailing comma lets more values follow the group literal in an INSERT list.
			// GetSqlGroupCodeName supplies the matching column name, and the S variants drop the
			// comma for the last position.
			return "'" + NMService.isGroupId + "',";
		}

		public static string GetSqlGroupCodeS()
		{
			return "'" + NMService.isGroupId + "'";
		}

		public static string GetSqlGroupCodeName()
		{
			return "GroupCode,";
		}

		public static string GetSqlGroupCodeNameS()
		{
			return "GroupCode";
		}

		public static string SetWhereGroupCode(string tblName, string pGroupCode)
		{
            return tblName + ".groupcode='" + NMService.isGroupId + "'";
        }


        #region SQL更新、登録文
        public static string GetSqlInsertAdd()
        {
            // Emits Jet # date literals. The update and add stamps come from two separate
            // DateTime.Now reads.
            return ", #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, '" + NMService.isUserId + "', #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, '" + NMService.isUserId + "'";
        }
        #endregion

        //SQLのNow関数取得
        public static string GetSqlNowDate()
        {
            // The leading space lets it follow a keyword or operator directly. The time is fixed
            // when the string is built, not when the SQL runs.
            return " #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#";
        }

        //SQLのDateLiteral取得
        public static string GetSqlDate(string pDate)
        {
            // pDate is inserted unchanged, so the caller must supply text Jet can read between #
            // signs.
            return "#" + pDate + "#";
        }

        public static string GetSqlDate(DateTime pDate)
        {
            // Keeps only the date part, so the literal stands for midnight of that day.
            return "#" + pDate.ToString("yyyy/MM/dd") + "#";
        }
		#endregion
	}
}
