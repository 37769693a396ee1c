using System;
using System.Text;
using System.Data.OleDb;
using System.Data;

namespace EiyouPathV90
{
    class Database
    {
        public string Password
        {
            set
            {
                password = value;
            }
        }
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
        public OleDbConnection Connect
        {
            get
            {
                ConnectToAccess(DbName, password);

                return m_conn;
            }
        }

        public string ConnectToAccess(string dbName, string password)
        {
            string returnMsg = "";

            try
            {
                m_conn.ConnectionString = JetProvider
                    + "Data source= " + dbName
                    + ";Jet OLEDB:Database Password=" + password + ";";

                return returnMsg;
            }
            catch (Exception ex)
            {
                if (m_conn != null)
                {
                    m_conn.Close();
                }
                returnMsg = "Failed to connect to data source";
                return ex.Message; 
            }
        }

        private OleDbConnection m_conn = new OleDbConnection();
        private string dbName = "";
        private string password = "";
        private string JetProvider = "Provider=Microsoft.Jet.OLEDB.4.0;";

        /// <summary>
        /// 文字切り替え１、２ - その２
        /// </summary>
        /// <param name="r_strOriginal">確認する文字</param>
        /// <returns>切り替わった文字</returns>
        public static string ChangeString(string r_strOriginal)
        {
            //'→`に変換する
            r_strOriginal = r_strOriginal.Replace("'", "`");
            return r_strOriginal;
        }

        /// <summary>
        /// データベース存在確認を行います
        /// </summary>
        /// <param name="strSql">確認するＳＱＬ文</param>
        /// <returns></returns>
        public bool HasRows(string strSql)
        {
            System.Data.OleDb.OleDbConnection conn = null;      //データベース接続用
            System.Data.OleDb.OleDbDataReader dr = null;  //データ参照用

            try
            {
                conn = m_conn;
                System.Data.OleDb.OleDbCommand cmd
                        = new System.Data.OleDb.OleDbCommand(strSql, conn);
                conn.Open();
                dr = cmd.ExecuteReader();

                dr.Read();

                return true;     //存在する
            }
            catch (Exception)
            {
                return false;     //何かしらのエラーの為、存在しない
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// 引数に指定したＳＱＬ文の実行結果を返却する関数
        /// 参照で使用することを想定しております
        /// </summary>
        /// <param name="strSql">ＳＱＬ文</param>
        /// <returns>処理結果　"":該当あり、"NOT KEY":該当なし、その他:エラーメッセージ</returns>
        public string SqlRead(string strSql)
        {
            System.Data.OleDb.OleDbConnection conn = null;   //データベース接続用
            System.Data.OleDb.OleDbDataReader dr = null;     //データ参照用


            try
            {
                conn = m_conn;
                System.Data.OleDb.OleDbCommand cmd
                        = new System.Data.OleDb.OleDbCommand(strSql, conn);
                conn.Open();
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    return "";
                }
                else
                {
                    return "NOT KEY";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// VerMnt テーブルから最大リビジョンを取得する
        /// </summary>
        /// <returns>リビジョン（エラー時は -1）</returns>
        public int GetRev()
        {

            int revision = 0;  //リビジョン取得
            int colIndex = 10;
            System.Data.OleDb.OleDbConnection conn = null;
            System.Data.OleDb.OleDbDataReader dr = null;  //データ参照用

            conn = this.m_conn;

            string strSql = "SELECT MAX(Rev) AS Reve FROM VerMnt";
            try
            {
                System.Data.OleDb.OleDbCommand cmd
                        = new System.Data.OleDb.OleDbCommand(strSql, conn);
                conn.Open();
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    colIndex = dr.GetOrdinal("Reve");

                    if (!dr.IsDBNull(colIndex))
                    {
                        switch (dr.GetFieldType(colIndex).Name)
                        {
                            case "Byte":
                                revision = Convert.ToInt32(dr.GetByte(colIndex));
                                break;
                            case "Int16":
                                revision = Convert.ToInt32(dr.GetInt16(colIndex));
                                break;
                            case "Int32":
                                revision = Convert.ToInt32(dr.GetInt32(colIndex));
                                break;
                        }
                    }

                }

                return revision;
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// SQLの実行
        /// </summary>
        /// <param name="strSql">SQL文</param>
        /// <returns>処理結果　"":成功、その他:エラーメッセージ</returns>
        public string SqlUpdate(string strSql)
        {
            System.Data.OleDb.OleDbConnection conn = null;      //データベース接続用

            try
            {
                conn = m_conn;
                conn.Open();
                System.Data.OleDb.OleDbCommand cmd
                        = new System.Data.OleDb.OleDbCommand(strSql, conn);

                // Update実行
                cmd.ExecuteNonQuery();

                return "";
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return ex.Message;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 接続を閉じる
        /// </summary>
        public void ConnectClose()
        {
            if (m_conn != null)
            {
                m_conn.Close();
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(int)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_intDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            int retInt = r_intDefValue;

            if (r_dtrRecord == null) { return retInt; }
            if (r_strFieldName.Trim().Length == 0) { return retInt; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    switch (r_dtrRecord.GetFieldType(iCol).Name)
                    {
                        case "Byte":
                            retInt = Convert.ToInt32(r_dtrRecord.GetByte(iCol));
                            break;
                        case "Int16":
                            retInt = Convert.ToInt32(r_dtrRecord.GetInt16(iCol));
                            break;
                        case "Int32":
                            retInt = Convert.ToInt32(r_dtrRecord.GetInt32(iCol));
                            break;
                    }
                }

                return retInt;
            }
            catch
            {
                return retInt;
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(byte)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_intDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static byte GetByte(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            byte retInt = (byte)r_intDefValue;

            if (r_dtrRecord == null) { return retInt; }
            if (r_strFieldName.Trim().Length == 0) { return retInt; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    string colName = r_dtrRecord.GetFieldType(iCol).Name;
                    if (colName == "Byte")
                    {
                        retInt = r_dtrRecord.GetByte(iCol);
                    }
                }

                return retInt;
            }
            catch
            {
                return retInt;
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(double)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_dblDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
        {
            double retDbl = r_dblDefValue;

            if (r_dtrRecord == null) { return retDbl; }
            if (r_strFieldName.Trim().Length == 0) { return retDbl; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    switch (r_dtrRecord.GetFieldType(iCol).Name)
                    {
                        case "Byte":
                            retDbl = Convert.ToDouble(r_dtrRecord.GetByte(iCol));
                            break;
                        case "Int16":
                            retDbl = Convert.ToDouble(r_dtrRecord.GetInt16(iCol));
                            break;
                        case "Int32":
                            retDbl = Convert.ToDouble(r_dtrRecord.GetInt32(iCol));
                            break;
                        case "Double":
                            retDbl = r_dtrRecord.GetDouble(iCol);
                            break;
                    }
                }

                return retDbl;
            }
            catch
            {
                return retDbl;
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(string)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_strDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static String GetString(string r_strFieldName, String r_strDefValue, IDataRecord r_dtrRecord)
        {
            String retDbl = r_strDefValue;

            if (r_dtrRecord == null) { return retDbl; }
            if (r_strFieldName.Trim().Length == 0) { return retDbl; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    string colName = r_dtrRecord.GetFieldType(iCol).Name;
                    if (colName == "String")
                    {
                        retDbl = r_dtrRecord.GetString(iCol);
                    }
                }

                return retDbl;
            }
            catch
            {
                return retDbl;
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(DateTime)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_datDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord)
        {
            DateTime retDbl = r_datDefValue;

            if (r_dtrRecord == null) { return retDbl; }
            if (r_strFieldName.Trim().Length == 0) { return retDbl; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    string colName = r_dtrRecord.GetFieldType(iCol).Name;
                    if (colName == "DateTime")
                    {
                        retDbl = r_dtrRecord.GetDateTime(iCol);
                    }
                }

                return retDbl;
            }
            catch
            {
                return retDbl;
            }
        }

        /// <summary>
        /// データリーダーより値を読み込む(bool)
        /// </summary>
        /// <param name="r_strFieldName">読み込む列名</param>
        /// <param name="r_bnlDefValue">初期値</param>
        /// <param name="r_dtrRecord">データリーダー</param>
        public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
        {
            bool retDbl = r_bnlDefValue;

            if (r_dtrRecord == null) { return retDbl; }
            if (r_strFieldName.Trim().Length == 0) { return retDbl; }

            int iCol;
            try
            {
                iCol = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(iCol))
                {
                    string colName = r_dtrRecord.GetFieldType(iCol).Name;
                    if (colName == "Boolean")
                    {
                        retDbl = r_dtrRecord.GetBoolean(iCol);
                    }
                }

                return retDbl;
            }
            catch
            {
                return retDbl;
            }
        }        
    }
}
