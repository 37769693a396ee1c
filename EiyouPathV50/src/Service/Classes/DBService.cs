/*
 * Wraps one static OLE DB connection to an Access database file and one optional transaction that
 * every helper shares. GetConnection opens the connection and DisposeConnection tears it down,
 * rolling back any pending transaction first. BeginTrans, CommitTrans and RollbackTrans manage the
 * single transaction, and the query helpers attach it to their commands. The typed Get readers
 * pull a column from a record and fall back to a default on any problem. The remaining helpers
 * build SQL fragments for timestamps, user and group values.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using EiyouPathV50.Service.Util;
using EiyouPathV50.Service;

namespace EiyouPathV50.Service.Classes
{
	/// <summary>
	/// AccessDBを操作するクラスです
	/// </summary>
	public class DBService
	{
		/// <summary>
		/// The file path is built once at type initialization by appending the file name to
		/// PathService.DataRoot() with no separator added.
		/// </summary>
		public static readonly string DB_PATH = PathService.DataRoot() + "MeisterV50.mdb";
		private static readonly string DATA_SOURCE = " Data Source= " + PathService.DataRoot() + "MeisterV50.mdb";
		public static readonly string PASSWORD = "YOUR_DB_PASSWORD";

		/// <summary>
		/// This connection and transaction are static, so every caller in the process shares them;
		/// a transaction begun by one caller affects all later commands.
		/// </summary>
		public static OleDbConnection conMeister;
		public static OleDbTransaction trnMeister;

		// 特定のグループIDをもつレコードの除外用
		private const string isGroupId = "0000";
		/// <summary>
		/// データベース操作のためのデータベース接続を行います
		/// </summary>
		public static void GetConnection()
		{
			try
			{
				// An already open connection is reused, so calling this repeatedly is cheap.
				if (conMeister != null)
				{
					if (conMeister.State == ConnectionState.Open)
					{
						return;
					}
				}
			
				// ファイルが存在して無かったら帰る
				if (!File.Exists(DB_PATH))
				{
					return;
				}
                string s = "";
                // The Jet 4.0 OLE DB provider string is built from the data source and the
                // password field.
                s = "Provider=Microsoft.Jet.OLEDB.4.0;";
                s = s +DATA_SOURCE+ ";";
                s = s + "Jet OLEDB:Database Password=" + PASSWORD + ";";
                conMeister = new OleDbConnection(s);

				if (conMeister.State == ConnectionState.Closed)
				{
					conMeister.Open();
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// データベースとの接続を切断します
		/// </summary>
		public static void DisposeConnection()
		{
			try
			{
				// The pending transaction is rolled back before the connection closes, so
				// uncommitted work is discarded rather than left half-applied.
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
				conMeister.Close();
				conMeister.Dispose();
			}
			catch
			{
			}
			finally
			{
				// Both fields are cleared even if closing failed, so the next GetConnection builds
				// a new connection.
				trnMeister = null;
				conMeister = null;
			}
		}
		/// <summary>
		/// トランザクションを開始します
		/// </summary>
		/// <returns>トランザクションの実行結果①正常終了　②異常終了</returns>
		public static Boolean BeginTrans()
		{
			try
			{
				// Only one transaction can exist at a time; a second call returns false while one
				// is pending. With no connection, the exception is caught and also yields false.
				if (trnMeister == null)
				{
					trnMeister = conMeister.BeginTransaction();
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception )
			{
				return false;
			}
		}
		/// <summary>
		/// トランザクションを確定します
		/// </summary>
		/// <returns>トランザクションの実行結果①正常終了　②異常終了</returns>
		public static Boolean CommitTrans()
		{
			try
			{
				if (trnMeister != null)
				{
					trnMeister.Commit();
					// Clearing the field after commit is what allows BeginTrans to start a new
					// transaction.
					trnMeister = null;
				}
				// Returns true even when no transaction was pending.
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		/// <summary>
		/// トランザクションをキャンセルします
		/// </summary>
		/// <returns>トランザクションの実行結果①正常終了　②異常終了</returns>
		public static Boolean RollbackTrans()
		{
			try
			{
				if (trnMeister != null)
				{
					trnMeister.Rollback();
					trnMeister = null;
				}
				return true;
			}
			catch (Exception )
			{
				return false;
			}
		}
		/// <summary>
		/// 指定されたテーブルにおいて、指定されたカラムの最大値を返します。
		/// </summary>
		/// <param name="r_strTableName">テーブル名</param>
		/// <param name="r_strColumnName">カラム名</param>
		/// <returns>現在設定されている最大値+1のInt値</returns>
		public static Int32 GetMaxID(string r_strTableName, string r_strColumnName)
		{
			// Uses the three-argument form with no extra condition.
			return GetMaxID(r_strTableName, r_strColumnName, "");
		}
		/// <summary>
		/// 指定されたテーブルにおいて、指定されたカラムの最大値を返します。
		/// </summary>
		/// <param name="r_strTableName">テーブル名</param>
		/// <param name="r_strColumnName">カラム名</param>
		/// <param name="r_strWhereCondition">ANDの内容を書いて下さい（例　AND DATEINITEM = '20010101' ）制作時注意</param>
		/// <returns>現在設定されている最大値+1のInt値</returns>
		public static Int32 GetMaxID(string r_strTableName, string r_strColumnName, string r_strWhereCondition)
		{
			Int32 r_intMaxId = 0;
			// The condition text is appended directly after the table name with no separator, so
			// it must supply its own leading space and keywords.
			string strSQL = "SELECT MAX(" + r_strColumnName + ") AS ID FROM " + r_strTableName + r_strWhereCondition;
			using(OleDbCommand comm = new OleDbCommand(strSQL, conMeister, trnMeister))
			{
				try
				{
					object r_objId = comm.ExecuteScalar();
					// An empty table gives DBNull, which counts as 0, so the result is 1. Only
					// Int16 and Int32 results are read: any other type or a failed query leaves 0
					// and also yields 1. A maximum of 7 yields 8.
					if(r_objId == DBNull.Value)
						r_intMaxId = 0;
					else if(r_objId.GetType().ToString() == "System.Int16")
						r_intMaxId = System.Convert.ToInt32((Int16)r_objId);

					else if(r_objId.GetType().ToString() == "System.Int32")
						r_intMaxId = System.Convert.ToInt32(r_objId);
				}
				catch	
				{
				}
			}
			r_intMaxId++;
			return r_intMaxId;
		}

		/// <summary>
		/// 指定されたテーブルの全データを返却する
		/// </summary>
		/// <param name="r_strTableName">テーブル名</param>
		/// <returns>テーブルの全データ</returns>
		public static DataTable getTable(string r_strTableName)
		{

			return SelectSQL("SELECT * FROM " + r_strTableName);

		}
		/// <summary>
		/// SELECT文を指定すると全データを返却する
		/// </summary>
		/// <param name="r_strSQL">SQL文</param>
		/// <returns>結果</returns>
		public static DataTable SelectSQL(string r_strSQL)
		{

			if ( conMeister == null )
			{
				// Connects lazily only when there is no connection object at all. A closed but
				// non-null connection is not reopened here.
				GetConnection();
			}

			DataTable r_DataTable = new DataTable();
			try
			{
				using (OleDbDataAdapter r_DataAdapter = new OleDbDataAdapter(r_strSQL, conMeister))
				{
					// Attaching the shared transaction lets this read run inside the same
					// transaction as pending writes.
					r_DataAdapter.SelectCommand.Transaction = trnMeister;
					r_DataAdapter.Fill(r_DataTable);
				}
			}
			catch
			{
			}

			return r_DataTable;
		}
		/// <summary>
		/// SQLで使用できないクオート記号を回避します
		/// </summary>
		/// <param name="r_strOriginal">変換前の文字列</param>
		/// <returns>変換後の文字列</returns>
		public static string ChangeString(string r_strOriginal)
		{
			// This changes the stored text itself, turning "Tom's" into "Tom`s". EscapeSql below
			// instead doubles the quote to "Tom''s", so the stored text keeps the apostrophe.
			return r_strOriginal.Replace("'", "`");
		}

		/// <summary>
		/// 指定したフィールド名が返すInt32の値。
		/// </summary>
		/// <param name="r_strFieldName">オブジェクトの取得する列の名前</param>
		/// <param name="r_intDefValue">読込に失敗した時の変換結果</param>
		/// <param name="r_dtrRecord">IDataReaderまたはIDataRecord</param>
		/// <returns>int</returns>
		public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
		{
			// The default is returned when the record is null, the name is blank, the column is
			// missing, the value is DBNull, or its type is not one handled below.
			int r_intTarget = r_intDefValue;

			if ( r_dtrRecord == null )
			{
				return r_intTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				// フィールド名が指定されていない
				return r_intTarget;
			}		

			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intString = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intString) != true)
				{
					// Byte and Int16 columns are widened to int. A column of any other type, such
					// as Double, leaves the default, so 3.5 does not become 3.
					switch(r_dtrRecord.GetFieldType(r_intString).Name)
					{
						case "Byte":
							r_intTarget = Convert.ToInt32(r_dtrRecord.GetByte(r_intString));
							break;
						case "Int16":
							r_intTarget = Convert.ToInt32(r_dtrRecord.GetInt16(r_intString));
							break;
						case "Int32":
							r_intTarget = r_dtrRecord.GetInt32(r_intString);
							break;
					}
				}

				// 戻り値を設定する
				return r_intTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_intTarget;
			}
		}
		
		public static byte GetByte(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
		{
			// Only a Byte column is read; Int16 and Int32 columns of the same name return this
			// default.
			byte r_intTarget = (byte)r_intDefValue;

			if ( r_dtrRecord == null )
			{
				return r_intTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				// フィールド名が指定されていない
				return r_intTarget;
			}		

			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intByte = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intByte) != true)
				{
					switch(r_dtrRecord.GetFieldType(r_intByte).Name)
					{
						case "Byte":
							r_intTarget = r_dtrRecord.GetByte(r_intByte);
							break;
					}
				}

				// 戻り値を設定する
				return r_intTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_intTarget;
			}
		}

		/// <summary>
		/// 指定したフィールド名が返すDouble型の値。
		/// </summary>
		/// <param name="r_strFieldName">オブジェクトの取得する列の名前</param>
		/// <param name="r_dblDefValue">読込に失敗した時の変換結果</param>
		/// <param name="r_dtrRecord">IDataReaderまたはIDataRecord</param>
		/// <returns>Double</returns>
		public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
		{
			double r_dblTarget = r_dblDefValue;

			if ( r_dtrRecord == null )
			{
				return r_dblTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				// フィールド名が指定されていない
				return r_dblTarget;
			}		
			
			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intDouble = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intDouble) != true)
				{
					// The three integer types are widened to double and Double is read directly;
					// other numeric types such as Decimal or Single return the default.
					switch(r_dtrRecord.GetFieldType(r_intDouble).Name)
					{
						case "Byte":
							r_dblTarget = Convert.ToDouble(r_dtrRecord.GetByte(r_intDouble));
							break;
						case "Int16":
							r_dblTarget = Convert.ToDouble(r_dtrRecord.GetInt16(r_intDouble));
							break;
						case "Int32":
							r_dblTarget = Convert.ToDouble(r_dtrRecord.GetInt32(r_intDouble));
							break;
						case "Double":
							r_dblTarget = r_dtrRecord.GetDouble(r_intDouble);
							break;
					}
				}

				// 戻り値を設定する
				return r_dblTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_dblTarget;
			}
		}

		/// <summary>
		/// 指定したフィールド名が返すbool型の値。
		/// </summary>
		/// <param name="r_strFieldName">オブジェクトの取得する列の名前</param>
		/// <param name="r_bnlDefValue">読込に失敗した時の変換結果</param>
		/// <param name="r_dtrRecord">IDataReaderまたはIDataRecord</param>
		/// <returns>bool</returns>
		public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
		{
			bool r_bnlTarget = r_bnlDefValue;

			if ( r_dtrRecord == null )
			{
				return r_bnlTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				// フィールド名が指定されていない
				return r_bnlTarget;
			}		

			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intBoolean = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intBoolean) != true)
				{
					switch(r_dtrRecord.GetFieldType(r_intBoolean).Name)
					{
						// Only a Boolean column is read; a numeric 0 or 1 column returns the
						// default.
						case "Boolean":
							r_bnlTarget = r_dtrRecord.GetBoolean(r_intBoolean);
							break;
					}
				}

				// 戻り値を設定する
				return r_bnlTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_bnlTarget;
			}
		}

		/// <summary>
		/// 指定したフィールド名が返す文字列型の値。
		/// </summary>
		/// <param name="r_strFieldName">オブジェクトの取得する列の名前</param>
		/// <param name="r_strDefValue">読込に失敗した時の変換結果</param>
		/// <param name="r_dtrRecord">IDataReaderまたはIDataRecord</param>
		/// <returns>string</returns>
		public static string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
		{
			string r_strTarget = r_strDefValue;

			if ( r_dtrRecord == null )
			{
				return r_strTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				// フィールド名が指定されていない
				return r_strTarget;
			}		

			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intString = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intString) != true)
				{
					switch(r_dtrRecord.GetFieldType(r_intString).Name)
					{
						// Only String columns are read. A number or date column of the same name
						// gives the default rather than its text.
						case "String":
							r_strTarget = r_dtrRecord.GetString(r_intString);
							break;
					}
				}

				// 戻り値を設定する
				return r_strTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_strTarget;
			}
		}

		/// <summary>
		/// 指定したフィールド名が返す日付型の値。
		/// </summary>
		/// <param name="r_strFieldName">オブジェクトの取得する列の名前</param>
		/// <param name="r_datDefValue">読込に失敗した時の変換結果</param>
		/// <param name="r_dtrRecord">IDataReaderまたはIDataRecord</param>
		/// <returns>DateTime</returns>
		public static System.DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord)
		{
			System.DateTime r_datTarget = r_datDefValue;

			if ( r_dtrRecord == null )
			{
				return r_datTarget;
			}

			if(r_strFieldName.Trim().Length == 0)
			{
				return r_datTarget;
			}		

			// 読込み開始
			try
			{
				// 列のインデックスを取得
				int r_intDateTime = r_dtrRecord.GetOrdinal(r_strFieldName);

				// 値を取得
				if(r_dtrRecord.IsDBNull(r_intDateTime) != true)
				{
					switch(r_dtrRecord.GetFieldType(r_intDateTime).Name)
					{
						// Only DateTime columns are read. A date stored as text returns the
						// default rather than being parsed.
						case "DateTime":
							r_datTarget = r_dtrRecord.GetDateTime(r_intDateTime);
							break;
					}
				}

				// 戻り値を設定する
				return r_datTarget;
			}
			catch
			{
				// 戻り値を設定する
				return r_datTarget;
			}
		} 
		public static string GetGroupId()
		{
			return NMService.isGroupId;
		}

		public static string GetUserId()
		{
			return NMService.isUserId;
		}

		// SQLの文字列リテラル用にクオート記号をエスケープします
		private static string EscapeSql(string value)
		{
			// Doubling each single quote keeps the value intact inside a '...' SQL literal. Null
			// passes through as null.
			return value == null ? null : value.Replace("'", "''");
		}

		public static string GetSqlUserId()
		{
			return "'" + EscapeSql(NMService.isUserId) + "'";
		}


		public static string GetSqlTimestanp()
		{
			// When isSystemKbn is 0, the timestamp is wrapped in #...# as an Access date literal;
			// otherwise it is quoted as a string. The "/" and ":" in the format are the current
			// culture's date and time separators, not fixed characters.
			if ( NMService.isSystemKbn == 0 ) 
			{
				return "#" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "# ";
			}
			else
			{
				return "'" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "' ";
			}
		}

		public static string GetSqlUpdateAdd(string TableName)
		{
			if ( NMService.isSystemKbn == 0 ) 
			{
				// The leading comma lets this be appended after the last assignment of an existing
				// SET list. Each column is qualified with the table name.
				return ", "+ TableName + ".UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "#," + TableName + ".UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
			else
			{
				return ", "+ TableName + ".UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "'," + TableName + ".UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
		}

		public static string GetSqlUpdateAdd()
		{
			if ( NMService.isSystemKbn == 0 ) 
			{
				return ", UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "#, UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
			else
			{
				return ", UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "', UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
		}

		/// <summary>
		/// UPDATE文の最後にＵＰＤＡＴＥ文を付ける時に使用(障害対応でダイレクトにSQL文を発行する必要がでた為)
		/// </summary>
		/// <returns></returns>
		public static string GetSqlUpdateAddS()
		{
			if ( NMService.isSystemKbn == 0 ) 
			{
				// Same assignments as GetSqlUpdateAdd, without the leading comma, for a SET clause
				// that has no other assignments.
				return " UpdateDate = #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "#, UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
			else
			{
				return " UpdateDate = '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "', UpdateUser = '" + EscapeSql(NMService.isUserId) + "' ";
			}
		}

		public static string GetSqlInsertName()
		{
			// The column order here must match the value order in GetSqlInsertAdd: update date,
			// update user, add date, add user.
			return ", UpdateDate, UpdateUser, AddDate, AddUser";
		}

		public static string GetSqlGroupCode()
		{
			// Pairs with GetSqlGroupCodeName; both end in a comma, so the next column and value
			// can follow directly.
			return "'" + NMService.isGroupId + "',";
		}
		//非更新系の為，末尾に句読点無し．
		public static string GetSqlGroupCodeS()
		{
			return "'" + NMService.isGroupId + "'";
		}

		public static string GetSqlGroupCodeName()
		{
			return "GroupCode,";
		}
		//非更新系の為，末尾に「,」無し．
		public static string GetSqlGroupCodeNameS()
		{
			return "GroupCode";
		}

		public static string SetWhereGroupCode(string tblName,string pGroupCode)
		{
			// The condition always compares against the group id held by NMService.
			return tblName + ".groupcode='" + NMService.isGroupId + "'";
		}

		public static string GetSqlInsertAdd()
		{
			// Always uses #...# date literals, whatever isSystemKbn is. DateTime.Now is read
			// twice, so the two stamps can differ if the second changes between the reads.
			return ", " + "#" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "#, '" + EscapeSql(NMService.isUserId) + "', #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+"#, '" + EscapeSql(NMService.isUserId) + "'";
		}

		public static string GetSqlNowDate()
		{
			return " #" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")+ "#";
		}

		// GetSqlNowDate()と混同するだろうからGetSqlDateにした。
		public static string GetSqlDate(string pDate)
		{
			// The string is wrapped as given, with no reformatting or escaping.
			return "#" + pDate + "#";
		}

		public static string GetSqlDate(System.DateTime pDate)
		{
			// Only the date part is written, so the time of day is dropped.
			return "#" + pDate.ToString("yyyy/MM/dd") + "#";
		}

	}
}
