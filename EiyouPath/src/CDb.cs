/*
 * Wraps one OleDbConnection to an Access database through the Jet 4.0 provider and adds small
 * query helpers and static readers that pull typed values out of a data record. The file path and
 * password are set through properties. Reading Connect, or calling ConnectToAccess, writes them
 * into the connection string. SqlRead, TblChk, GetRev and SqlUpdate then each open that shared
 * connection, run one statement and close it in a finally block, reporting failure through their
 * return value instead of throwing. The static Get helpers fall back to a caller-supplied default
 * whenever the field is blank, null, of an unexpected type or unreadable.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace EiyouPath
{
    class CDb
	{
		/// <summary>
		/// Set Access Password.
		/// パスワード設定
		/// </summary>
		public string Password
		{
			set
			{
				password = value;
			}
		}
        
        /// <summary>
        /// Shared by every instance method and opened and closed within each call, so it must be
        /// closed when a query method starts; its connection string is written by ConnectToAccess.
        /// </summary>
        private OleDbConnection m_conn = new OleDbConnection();

		/// <summary>
		/// Set the database file name of the path including it.
		/// 作業用データベースファイル名設定（パス含む）
		/// </summary>
		public string DbName
		{
			get
			{
				return dbName;
			}
			set
			{
				dbName = value;
			}
		}

		/// <summary>
		/// Access Connection Get.
		/// 作業用データベース接続取得
		/// </summary>
		public OleDbConnection Connect
		{
			// Rewrites the connection string from DbName and the password on every read and
			// returns the shared connection unopened; the string returned by ConnectToAccess,
			// which carries any error message, is discarded here.
			get
			{
				this.ConnectToAccess( DbName, password);

				return this.m_conn;
			}
		}
        
        private string dbName	 = "";
        private string password	 = "";
		private string JetProvider = "Provider=Microsoft.Jet.OLEDB.4.0;";
        
        /// <summary>
        /// Only assigns the connection string and does not open the connection; returns an empty
        /// string on success or the exception message on failure, closing the connection first in
        /// that case.
        /// </summary>
        public string ConnectToAccess(string dbName, string password)
        {
			string strRe = "";

			
			try
			{
				// For example, dbName C:\data\a.mdb and password pw give
				// Provider=Microsoft.Jet.OLEDB.4.0;Data source= C:\data\a.mdb;Jet OLEDB:Database
				// Password=pw; and assigning this while m_conn is open throws into the catch
				// below.
				this.m_conn.ConnectionString = JetProvider + "Data source= " + dbName + ";Jet OLEDB:Database Password=" + password + ";";

				return strRe;
			}
			catch(Exception Err)
			{
				if( this.m_conn != null ) this.m_conn.Close();

				strRe = "Failed to connect to data source" ;

				return Err.Message;
			}
        }
        
        /// <summary>
        /// Swaps every single quote for a backquote, so the text no longer contains the character
        /// that delimits SQL string literals; for example it's becomes it`s, and a null argument
        /// throws.
        /// </summary>
        public static string ChangeString( string r_strOriginal )
        {
            return r_strOriginal.Replace("'", "`");
        }
        /// <summary>
        /// テーブルの存在チェック
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
		public bool TblChk( string strSql )
		{
            // Returns true once the statement executes, whether or not a row comes back, and false
            // when anything throws, such as an unknown table or a connection that is already open.
            OleDbConnection Cnn = null;
            OleDbDataReader reader = null;
            
			try
			{
                Cnn = this.m_conn;		
				OleDbCommand icmd = new OleDbCommand(strSql, Cnn);
				Cnn.Open();
				
				reader = icmd.ExecuteReader();

				if (reader.Read())
				{
					return true;
				}
				
				return true;//20120401追加
			}
			catch (Exception )
			{
                return false;         
			}
			finally
			{
                // The shared connection is closed on every path, so the next call can open it
                // again.
                if (Cnn != null) Cnn.Close();
                if (reader != null) reader.Close();
			}
		}
        
        public string SqlRead( string strSql )
		{
		    // Encodes the outcome as a string: empty when at least one row exists, NOT KEY when
		    // the result set is empty, or the exception message on failure; callers tell the three
		    // apart by content.
		    OleDbConnection Cnn = null;
		    OleDbDataReader reader = null;
		    
			try
			{
                Cnn = this.m_conn;		
				OleDbCommand icmd = new OleDbCommand(strSql, Cnn);
				Cnn.Open();
				reader = icmd.ExecuteReader();

				if (reader.Read())
				{
					return "";
				}
				
				return "NOT KEY";
			}
			catch (Exception err)
			{
				return err.Message ;
			}
			finally
			{
                if (Cnn != null) Cnn.Close();
                if (reader != null) reader.Close();
			}
		}
        
		public int GetRev()
		{
			// Stays 0 when VerMnt has no rows, because MAX then yields NULL, or when the column
			// type is none of the three handled integer types.
			int intRe = 0;//バージョン番号
			// Replaced by the ordinal of Reve before any value is read.
			int ordrdRev = 10 ;//Rev フィールド序数

			OleDbConnection Cnn = null;		//c# add
			OleDbDataReader reader = null;	//c# mod

			Cnn    = this.m_conn;

			string strSql = "SELECT MAX(Rev) AS Reve FROM VerMnt";			// バージョン番号取得 ※とりあえず、VerMntからの取得

			try
			{
				OleDbCommand icmd = new OleDbCommand(strSql, Cnn);
				
				Cnn.Open();

                reader = icmd.ExecuteReader();

				if(reader.Read())
				{
                    ordrdRev = reader.GetOrdinal("Reve");
                    if (!reader.IsDBNull(ordrdRev))
                    {
                        // Switches on the CLR type name so that narrower Access integer columns
                        // are widened; for example, a Byte column holding 3 returns 3.
                        switch (reader.GetFieldType(ordrdRev).Name)
                        {
                            case "Byte":
                                intRe = Convert.ToInt32(reader.GetByte(ordrdRev));
                                break;
                            case "Int16":
                                intRe = Convert.ToInt32(reader.GetInt16(ordrdRev));
                                break;
                            case "Int32":
                                intRe = reader.GetInt32(ordrdRev);
                                break;
                        }
                    }
					return intRe;
				}
				
				return intRe;
			}
			catch (Exception )
			{
				// -1 marks failure, such as a missing VerMnt table, and stays distinct from the 0
				// of an empty table.
				return -1;
			}
			finally
			{
				if(Cnn != null)		Cnn.Close();
				if(reader != null)	reader.Close();
			}
        }

		public string SqlUpdate( string strSql )
		{
			// Returns an empty string on success or the exception message; the affected row count
			// is not reported, so an UPDATE that matches no rows still returns empty.
			OleDbConnection Cnn = null;
			
			try
			{
                Cnn = this.m_conn;		
                OleDbCommand icmd = new OleDbCommand(strSql, Cnn);
				Cnn.Open();

				icmd.ExecuteNonQuery();

				return "";
			}
			catch (Exception err)
			{
				return err.Message;
			}
			finally
			{
                if (Cnn != null) Cnn.Close();
			}
		}
        
        public void ConnectClose()
		{
            // Lets callers close the shared connection when they opened it themselves through the
            // object returned by Connect.
            if (this.m_conn != null) this.m_conn.Close();
		}
        
        /// <summary>
        /// IntField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_intDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static int GetInt(
			string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
		{
			// The default comes back unchanged when the record is null, the name is blank, the
			// value is DBNull, the column is not Byte, Int16 or Int32, or any lookup throws, such
			// as GetOrdinal on an unknown name; a null field name throws from Trim, before the
			// try.
			int intReturn = r_intDefValue ;	

			if(r_dtrRecord == null)			return intReturn ;

			if(r_strFieldName.Trim().Length == 0)	return intReturn ;

			try 
			{

				int ordFld = r_dtrRecord.GetOrdinal( r_strFieldName ) ;

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {
                        case "Byte":
                            intReturn = Convert.ToInt32(r_dtrRecord.GetByte(ordFld));
                            break;
                        case "Int16":
                            intReturn = Convert.ToInt32(r_dtrRecord.GetInt16(ordFld));
                            break;
                        case "Int32":
                            intReturn = r_dtrRecord.GetInt32(ordFld);
                            break;
                    }
                }

				return intReturn ;
			}
			catch 
			{
				return intReturn ;
			}
		}

        /// <summary>
        /// ByteField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_intDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static byte GetByte(
			string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
		{
			// Only a Byte column is read, so an Int16 column holding 5 returns the default, not 5;
			// the int default is cast to byte before any check.
			byte intReturn = (byte)r_intDefValue ;	

			if(r_dtrRecord == null)			return intReturn ;

			if(r_strFieldName.Trim().Length == 0)	return intReturn ;

			try 
			{

				int ordFld = r_dtrRecord.GetOrdinal( r_strFieldName ) ;

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {

                        case "Byte":
                            intReturn = r_dtrRecord.GetByte(ordFld);
                            break;
                    }
                }

				return intReturn ;
			}
			catch 
			{
				return intReturn ;
			}
		}

        /// <summary>
        /// DoubleField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_dblDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static double GetDouble(
            string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
        {
            // Integer columns are widened, so an Int32 holding 7 returns 7.0; Single and Decimal
            // columns fall through the switch and keep the default.
            double dblReturn = r_dblDefValue;

            if (r_dtrRecord == null) return dblReturn;

            if (r_strFieldName.Trim().Length == 0) return dblReturn;

            try
            {

                int ordFld = r_dtrRecord.GetOrdinal(r_strFieldName);

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {
                        case "Byte":
                            dblReturn = Convert.ToDouble(r_dtrRecord.GetByte(ordFld));
                            break;
                        case "Int16":
                            dblReturn = Convert.ToDouble(r_dtrRecord.GetInt16(ordFld));
                            break;
                        case "Int32":
                            dblReturn = Convert.ToDouble(r_dtrRecord.GetInt32(ordFld));
                            break;
                        case "Double":
                            dblReturn = r_dtrRecord.GetDouble(ordFld);
                            break;
                    }
                }

                return dblReturn;
            }
            catch
            {
                return dblReturn;
            }
        }

        /// <summary>
        /// StringField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_strDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static string GetString(
			string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
		{
			// Only String columns are read; a numeric column keeps the default instead of being
			// converted to text, and the default may itself be null.
			string strReturn = r_strDefValue ;	

			if(r_dtrRecord == null)			return strReturn ;

			if(r_strFieldName.Trim().Length == 0)	return strReturn ;

			try 
			{
				int ordFld = r_dtrRecord.GetOrdinal( r_strFieldName ) ;

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {
                        case "String":
                            strReturn = r_dtrRecord.GetString(ordFld);
                            break;
                    }
                }

				return strReturn ;
			}
			catch 
			{
				return strReturn ;
			}
		}

        /// <summary>
        /// DateField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_datDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(
			string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord)
		{
			// Only a DateTime column is read; a text column holding a date keeps the default.
			DateTime  datReturn = r_datDefValue ;	

			if(r_dtrRecord == null)			return datReturn ;

			if(r_strFieldName.Trim().Length == 0)	return datReturn ;

			try 
			{

				int ordFld = r_dtrRecord.GetOrdinal( r_strFieldName ) ;

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {
                        case "DateTime":
                            datReturn = r_dtrRecord.GetDateTime(ordFld);
                            break;
                    }
                }

				return datReturn ;
			}
			catch 
			{
				return datReturn ;
			}
		}



        /// <summary>
        /// BooleanField
        /// </summary>
        /// <param name="r_strFieldName"></param>
        /// <param name="r_bnlDefValue"></param>
        /// <param name="r_dtrRecord"></param>
        /// <returns></returns>
        public static bool GetBool(
			string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
		{
            // Only a Boolean column is read; an integer column holding 0 or 1 keeps the default.
            bool bnlReturn = r_bnlDefValue;	

			if(r_dtrRecord == null)			return bnlReturn ;

			if(r_strFieldName.Trim().Length == 0)	return bnlReturn ;

			try 
			{

				int ordFld = r_dtrRecord.GetOrdinal( r_strFieldName ) ;

                if (!r_dtrRecord.IsDBNull(ordFld))
                {
                    switch (r_dtrRecord.GetFieldType(ordFld).Name)
                    {
                        case "Boolean":
                            bnlReturn = r_dtrRecord.GetBoolean(ordFld);
                            break;
                    }
                }

				return bnlReturn ;
			}
			catch 
			{
				return bnlReturn ;
			}
		}

	}//CDb
}
