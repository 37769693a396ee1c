#region □ using statement
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
#endregion

namespace EiyouPathV90.Service.Classes
{
    /// <summary>
    /// 学校台帳システムデータベースサービスクラス
    /// </summary>
    /// <history>
    /// 2006/12/05 新規作成
    /// </history>
    public class DBService
    {
        #region □ public .readonly (public.定数)
        /// <summary>ＤＢパス</summary>
        public static readonly string DB_PATH = PathService.DataRoot() + "MeisterV90.mdb";
        private static readonly string DATA_SOURCE = " Data Source= " + PathService.DataRoot() + "MeisterV90.mdb";
        /// <summary>パスワード</summary>
        public static readonly string PASSWORD = "<DB_PASSWORD>";
        #endregion

        #region □ public .属性 (インスタンス変数)
        /// <summary>mdbデータベースコネクション</summary>
        public static OleDbConnection conMeister;
        /// <summary>mdbデータベーストランザクション</summary>
        public static OleDbTransaction trnMeister;
		private const string isGroupId = "0000";
		#endregion

        #region □ public .メソッド (公開メソッド)

		/// <summary>
		/// 接続を取得します
		/// </summary>
		/// <history>
		/// 2007/12/06 新規作成
		/// </history>
		public static void GetConnection() {
			try {
				//すでに接続されているか判定
				if ((conMeister != null) && (conMeister.State == ConnectionState.Open)) {
					return;
				} else if (!File.Exists(DB_PATH)) {
					return;
				}
				string strConectionString = "";
				strConectionString = strConectionString + "Provider=Microsoft.Jet.OLEDB.4.0;";
				strConectionString = strConectionString + DATA_SOURCE + ";";
				strConectionString = strConectionString + "Jet OLEDB:Database Password=" + PASSWORD + ";";

				conMeister = new OleDbConnection(strConectionString);
				//接続状態判定
				if (conMeister.State == ConnectionState.Closed) {
					//接続を開く
					conMeister.Open();
				}
			} catch (Exception) {

			}
		}

		/// <summary>
		/// データ変更していた場合には、ロールバックし、接続を破棄します
		/// </summary>
		/// <history>
		/// 2007/12/04 新規作成
		/// </history>
		public static void DisposeConnection() {
			try {
				//データ変更していた場合には、ロールバックし、破棄しておく
				if (trnMeister != null) {
					trnMeister.Rollback();
				}
			} catch {
				//ロールバック不要
			}
			//接続クラスのtry起動
			try {
				conMeister.Close();
				conMeister.Dispose();
			} catch {
				//IgnoreException
			} finally {
				//接続クラスの変数破棄
				trnMeister = null;
				conMeister = null;
			}
		}

		/// <summary>
		/// トランザクション開始
		/// </summary>
		/// <history>
		/// 2011/05/26 新規作成
		/// </history>
		public static Boolean BeginTrans() {
			try {
				if (trnMeister == null) {
					trnMeister = conMeister.BeginTransaction();
				} else {
					return false;
				}
				return true;
			} catch (System.Exception) {
				return false;
			}
		}

		/// <summary>
		/// トランザクションコミット
		/// </summary>
		/// <history>
		/// 2011/05/26 新規作成
		/// </history>
		public static Boolean CommitTrans() {
			try {
				if (trnMeister != null) {
					trnMeister.Commit();
					trnMeister = null;
				}
				return true;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// トランザクションロールバック
		/// </summary>
		/// <history>
		/// 2011/05/26 新規作成
		/// </history>
		public static Boolean RollbackTrans() {
			try {
				if (trnMeister != null) {
					trnMeister.Rollback();
					trnMeister = null;
				}
				return true;
			} catch (System.Exception) {
				return false;
			}
		}

		/// <summary>
		/// 最大ＩＤを取得する
		/// </summary>
		/// <param name="r_strTableName">取得対象テーブル名</param>
		/// <param name="r_strColumnName">取得対象カラム名</param>
		/// <returns>最大ＩＤ</returns>
		/// <history>
		/// 2007/12/06 新規作成
		/// </history>
		public static int GetMaxID(string r_strTableName, string r_strColumnName){
			return GetMaxID(r_strTableName, r_strColumnName, "");
		}

		/// <summary>
		/// 最大ＩＤを取得する
		/// </summary>
		/// <param name="r_strTableName">取得対象テーブル名</param>
		/// <param name="r_strColumnName">取得対象カラム名</param>
		/// <param name="r_strWhereCondition">where条件</param>
		/// <returns>最大ＩＤ</returns>
		/// <history>
		/// 2008/07/09 新規作成
		/// </history>
		public static int GetMaxID(string r_strTableName, string r_strColumnName, string r_strWhereCondition) {
			using (OleDbCommand cmdTemp = new OleDbCommand("SELECT MAX(" + r_strColumnName + ") AS ID FROM " + r_strTableName + r_strWhereCondition, conMeister, trnMeister)) {
				int intID = 0;
				try {
					object oID = cmdTemp.ExecuteScalar();
					if (oID == DBNull.Value) {
						intID = 0;
					} else if (oID.GetType().ToString() == "System.Int16") {
						intID = Convert.ToInt32((Int16)oID);
					} else if (oID.GetType().ToString() == "System.Int32") {
						intID = Convert.ToInt32(oID);
					}
				} catch {
					//IgnoreException
				} finally {
					intID = intID + 1;
				}
				return intID;
			}
		}

		/// <summary>
		/// データテーブルを取得する
		/// </summary>
		/// <param name="r_strTableName">テーブル名</param>
		/// <returns>ＳＱＬ実行結果テーブル</returns>
		/// <history>
		/// 2007/12/06 新規作成
		/// </history>
		public static DataTable getTable( string r_strTableName ){
			return SelectSQL( "SELECT * FROM " + r_strTableName );
		}

		/// <summary>
		/// 引数のＳＱＬを実行して結果テーブルを返す。
		/// </summary>
		/// <param name="r_strSQL">ＳＱＬ</param>
		/// <returns>ＳＱＬ実行結果テーブル</returns>
		/// <history>
		/// 2007/12/06 新規作成
		/// </history>
		public static DataTable SelectSQL( string r_strSQL ) {
			if (conMeister == null) {
				GetConnection();
			}

			DataTable dtbSelect = new DataTable();
			try {
				using (OleDbDataAdapter dadSelect = new OleDbDataAdapter(r_strSQL, conMeister)) {
					dadSelect.Fill(dtbSelect);
				}
			} catch {
				//IgnoreException
			}

			return dtbSelect;
		}

		#endregion

		#region □ publicメソッド



		/// <summary>
		/// SQLの文字列中の「'」を「`」に変換を行う
		/// </summary>
		/// <param name="r_strOriginal">元文字列</param>
		/// <returns>変換済み文字列</returns>
		/// <history>
		/// 2008/10/07 新規作成
		/// </history>
		public static string ChangeString(string r_strOriginal){
			return (r_strOriginal.Replace("'", "`"));
		}


		/// <summary>
		/// fix。整数で値を取り出す。列が無かった場合や、列に対するフィールドの型が数字でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_intDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>整数で取り出した値</returns>
		/// <summary>
		/// int型テーブル化
		/// </summary>
		/// <history>
		/// 2007/11/09 java→C#に移植
		/// </history>
		public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord) {
			int returnValue = r_intDefValue;

			//nullチェック(リーダーがNull)
			if( r_dtrRecord == null ){
				return returnValue;
			}

			//Fieldname指示がなかったら
			if( r_strFieldName.Trim().Length == 0 ){
				return returnValue;
			}

			try{
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if(r_dtrRecord.IsDBNull( numFieldIndex ) == false ){
					switch(r_dtrRecord.GetFieldType( numFieldIndex ).Name){
						case "Byte":
							returnValue = Convert.ToInt32 (r_dtrRecord.GetByte( numFieldIndex ));
							break;
						case "Int16":
							returnValue = Convert.ToInt32 (r_dtrRecord.GetInt16( numFieldIndex ));
							break;
						case "Int32":
							returnValue = r_dtrRecord.GetInt32( numFieldIndex );
							break;
					}
				}
				return returnValue;
			}catch{
				return returnValue;
			}
		}

		/// <summary>
		/// fix Byte型で値を取り出す。列が無かった場合や、列に対するフィールドの型が数字でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_intDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>Byte型で取り出した値</returns>
		/// <summary>
		/// Byte型テーブル化
		/// </summary>
		/// <history>
		/// 2011/11/18 新規作成
		/// </history>
		public static byte GetByte(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord) {
			byte returnValue = (byte)r_intDefValue;

			//nullチェック(リーダーがNull)
			if (r_dtrRecord == null) {
				return returnValue;
			}

			//Fieldname指示がなかったら
			if (r_strFieldName.Trim().Length == 0) {
				return returnValue;
			}

			try {
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if (r_dtrRecord.IsDBNull(numFieldIndex) == false) {
					string strFieldType = r_dtrRecord.GetFieldType(numFieldIndex).Name;
					if (strFieldType == "Byte") {
						returnValue = r_dtrRecord.GetByte(numFieldIndex);
					}
				}
				return returnValue;
			} catch {
				return returnValue;
			}
		}

		/// <summary>
		/// fix。実数で値を取り出す。列が無かった場合や、列に対するフィールドの型が数字でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_dblDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>実数で取り出した値</returns>
		/// <summary>
		/// double型テーブル化
		/// </summary>
		/// <history>
		/// 2007/11/09 java→C#に移植
		/// </history>
		public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord) {
			double returnValue = r_dblDefValue;

			//nullチェック(リーダーがNull)
			if( r_dtrRecord == null ){
				return returnValue;
			}

			//Fieldname指示がなかったら
			if( r_strFieldName.Trim().Length == 0 ){
				return returnValue;
			}

			try{
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if(r_dtrRecord.IsDBNull( numFieldIndex ) == false ){
					switch( r_dtrRecord.GetFieldType( numFieldIndex ).Name ) {
						case "Byte":
							returnValue = Convert.ToDouble( r_dtrRecord.GetByte( numFieldIndex ) );
							break;
						case "Int16":
							returnValue = Convert.ToDouble( r_dtrRecord.GetInt16( numFieldIndex ) );
							break;
						case "Int32":
							returnValue = Convert.ToDouble( r_dtrRecord.GetInt32( numFieldIndex ) );
							break;
						case "Double":
							returnValue = r_dtrRecord.GetDouble( numFieldIndex );
							break;
					}
				}
				return returnValue;
			}catch{
				return returnValue;
			}
		}


		/// <summary>
		/// fix。真偽値で値を取り出す。列が無かった場合や、列に対するフィールドの型が真偽値でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_bnlDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>真偽値で取り出した値</returns>
		/// <summary>
		/// bool型テーブル化
		/// </summary>
		/// <history>
		/// 2007/11/09 java→C#に移植
		/// </history>
		public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord) {
			bool returnValue = r_bnlDefValue;

			//nullチェック(リーダーがNull)
			if( r_dtrRecord == null ){
				return returnValue;
			}

			//Fieldname指示がなかったら
			if( r_strFieldName.Trim().Length == 0 ){
				return returnValue;
			}

			try{
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if(r_dtrRecord.IsDBNull( numFieldIndex ) == false ){
					switch( r_dtrRecord.GetFieldType( numFieldIndex ).Name ) {
						case "Boolean":
							returnValue = r_dtrRecord.GetBoolean( numFieldIndex );
						break;
					}
				}
				return returnValue;
			}catch{
				return returnValue;
			}
		}

		/// <summary>
		/// fix。文字列型で値を取り出す。列が無かった場合や、列に対するフィールドの型が文字列でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_strDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>文字型で取り出した値</returns>
		/// <summary>
		/// 文字列テーブル化
		/// </summary>
		/// <history>
		/// 2007/11/09 java→C#に移植
		/// </history>
		public static string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord) {
			string returnValue = r_strDefValue;

			//nullチェック(リーダーがNull)
			if( r_dtrRecord == null ){
				return returnValue;
			}

			//Fieldname指示がなかったら
			if( r_strFieldName.Trim().Length == 0 ){
				return returnValue;
			}

			try{
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if(r_dtrRecord.IsDBNull( numFieldIndex ) == false ){
					switch( r_dtrRecord.GetFieldType( numFieldIndex ).Name ) {
						case "String":
							returnValue = r_dtrRecord.GetString( numFieldIndex );
						break;
					}
				}
				return returnValue;
			}catch{
				return returnValue;
			}
		}


		/// <summary>
		/// fix。日付型で値を取り出す。列が無かった場合や、列に対するフィールドの型が日付でなかった場合初期値を返す
		/// </summary>
		/// <param name="r_strFieldName">列名</param>
		/// <param name="r_datDefValue">返却時の初期値</param>
		/// <param name="r_dtrRecord">この列が入っているレコード。nullもしくは存在しなかった場合は初期値を返す</param>
		/// <returns>日付型で取り出した値</returns>
		/// <summary>
		/// 時刻型テーブル化
		/// </summary>
		/// <history>
		/// 2010/01/15 新規作成
		/// </history>
		public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord) {
			DateTime returnValue = r_datDefValue;

			//nullチェック(リーダーがNull)
			if (r_dtrRecord == null) {
				return returnValue;
			}

			//Fieldname指示がなかったら
			if (r_strFieldName.Trim().Length == 0) {
				return returnValue;
			}

			try {
				int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
				if (r_dtrRecord.IsDBNull(numFieldIndex) == false) {
					switch (r_dtrRecord.GetFieldType(numFieldIndex).Name) {
						case "DateTime":
							returnValue = r_dtrRecord.GetDateTime(numFieldIndex);
							break;
					}
				}
				return returnValue;
			} catch {
				return returnValue;			
			}
		}


		#endregion

		/// <summary>グループID</summary>
		public static string GetGroupId()
		{
			return(NMService.isGroupId);
		}

		/// <summary>ユーザID</summary>
		public static string GetUserId()
		{
			return(NMService.isUserId);
		}

		/// <summary>ＳＱＬ用ユーザID</summary>
		public static string GetSqlUserId()
		{
			return("'" + NMService.isUserId + "'");
		}

		/// <summary>ＳＱＬ用システム日付取得</summary>
		public static string GetSqlTimestanp()
		{
			string sqlTimestanp = "";
			if(NMService.isSystemKbn == 0){
				sqlTimestanp = ("#" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "# ");
			} else {
				sqlTimestanp = ("'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
			}
			return(sqlTimestanp);
		}

		/// <summary>ＳＱＬ用テーブル指定有りUpdateDate、UpdateUser追加</summary>
		public static string GetSqlUpdateAdd(string TableName)
		{
			if(NMService.isSystemKbn == 0){
				return(", " + TableName + ".UpdateDate = #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#," + TableName + ".UpdateUser = '" + NMService.isUserId + "' ");
			} else {
				return(", " + TableName + ".UpdateDate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'," + TableName + ".UpdateUser = '" + NMService.isUserId + "' ");
			}
		}

		/// <summary>ＳＱＬ用UpdateDate、UpdateUser追加</summary>
		public static string GetSqlUpdateAdd()
		{
			if(NMService.isSystemKbn == 0){
				return(", UpdateDate = #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, UpdateUser = '" + NMService.isUserId + "' ");
			} else {
				return(", UpdateDate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', UpdateUser = '" + NMService.isUserId + "' ");
			}
		}

		/// <summary>ＳＱＬ用UpdateDate、UpdateUser追加（"、"、なし）</summary>
		public static string GetSqlUpdateAddS()
		{
			if(NMService.isSystemKbn == 0){
				return(" UpdateDate = #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, UpdateUser = '" + NMService.isUserId + "' ");
			} else {
				return(" UpdateDate = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', UpdateUser = '" + NMService.isUserId + "' ");
			}
		}

		/// <summary>ＳＱＬ用Insert項目名</summary>
		public static string GetSqlInsertName()
		{
			return(", UpdateDate, UpdateUser, AddDate, AddUser");
		}

		/// <summary>
		/// ＳＱＬ用Insert固定値、引数、項目名</summary>
		/// <history>
		/// 2006/01/20 新規作成
		/// </history>
		public static string GetSqlGroupCode()
		{
			return("'" + NMService.isGroupId + "',");
		}

		/// <summary>
		/// ＳＱＬ用Insert固定値、引数、項目名</summary>
		/// <history>
		/// 2009/01/20 新規作成
		/// </history>
		public static string GetSqlGroupCodeS()
		{
			return("'" + NMService.isGroupId + "'");
		}

		/// <summary>ＳＱＬ用Insert固定値、引数、項目名</summary>
		public static string GetSqlGroupCodeName()
		{
			return("GroupCode,");
		}

		/// <summary>ＳＱＬ用Insert固定値、引数、項目名</summary>
		public static string GetSqlGroupCodeNameS()
		{
			return("GroupCode");
		}

		/// <summary>指定したグループコードでＳＱＬに埋め込むグループコード条件文字列を作って返す。</summary>
		public static string SetWhereGroupCode(string pGroupCode)
		{
			return( "groupcode='" + (pGroupCode ?? "").Replace("'", "''") + "'" );
		}

		/// <summary>テーブル名を指定してＳＱＬに埋め込むグループコード条件文字列を作って返す。</summary>
		public static string SetWhereGroupCode(string tblName, string pGroupCode)
		{
			return( tblName + ".groupcode='" + NMService.isGroupId + "'" );
		}

		/// <summary>ＳＱＬ用Insert項目値</summary>
		public static string GetSqlInsertAdd()
		{
			return(", #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, '" + NMService.isUserId + "', #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#, '" + NMService.isUserId + "'");
		}

		/// <summary>ＳＱＬ用日付項目取得</summary>
		public static string GetSqlNowDate()
		{
			return(" #" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#");
		}

		/// <summary>指定日時でSQL用日付文字列取得</summary>
		public static string GetSqlDate(string pDate)
		{
			return("#" + pDate + "#");
		}

		/// <summary>指定日時でSQL用日付文字列取得</summary>
		public static string GetSqlDate(DateTime pDate)
		{
			return("#" + pDate.ToString("yyyy/MM/dd") + "#");
		}

	}
}
