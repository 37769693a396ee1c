/*
 * Holds the program's single PostgreSQL connection and transaction in public static fields that
 * other classes read directly. It also holds two connection strings, one for the main database and
 * one for the food database; the static constructor can rebuild both from App.config before first
 * use. Callers open a connection with GetConnection or GetFoodConnection, may wrap work in
 * BeginTrans and CommitTrans or RollbackTrans, and finish with DisposeConnection, which resets
 * both fields. The Get* field readers take typed values from an open NpgsqlDataReader and return a
 * caller-supplied default instead of throwing.
 */
using System;
using Npgsql;
using System.Data;
using System.Configuration;

namespace DayRegSet.Service.Classes
{
    class  DBService
    {
        /// <summary>
        /// Null means no connection is open. PosGreService builds every command and adapter on this
        /// field.
        /// </summary>
        public static NpgsqlConnection conPosGre = null;
        /// <summary>
        /// Null outside a transaction. BeginTrans sets it; CommitTrans, RollbackTrans and
        /// DisposeConnection clear it.
        /// </summary>
        public static NpgsqlTransaction trnPosGre = null;

        /// <summary>
        /// These defaults are kept only when App.config has no DbServer setting; otherwise the
        /// static constructor overwrites both.
        /// </summary>
        private static string connString = "Server=db-main.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=eiyoudb; SSL Mode=Require; Timeout=300";
        private static string connFoodString = "Server=db-food.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=fooddb; SSL Mode=Require; Timeout=300";

        /// <summary>
        /// App.config の DbServer があれば、両方の接続文字列をその設定で作り直す（無ければ既定値のまま）
        /// </summary>
        static DBService()
        {
            // An empty or missing DbServer returns at once and leaves both default strings
            // unchanged.
            string server = ConfigurationManager.AppSettings["DbServer"];
            if (string.IsNullOrEmpty(server))
                return;
            // A missing DbPort falls back to 5432. A missing DbUser or DbPassword stays null, and
            // concatenation turns it into empty text in ConnStringSet.
            string port = ConfigurationManager.AppSettings["DbPort"] ?? "5432";
            string user = ConfigurationManager.AppSettings["DbUser"];
            string password = ConfigurationManager.AppSettings["DbPassword"];
            // ConnStringSet writes only connString, so the food string is built first and copied
            // into connFoodString. connString is then rebuilt for the main database. Swapping
            // these steps would point both strings at the main database.
            ConnStringSet(server, port, user, password, ConfigurationManager.AppSettings["FoodDbName"] ?? "fooddb");
            connFoodString = connString;
            ConnStringSet(server, port, user, password, ConfigurationManager.AppSettings["DbName"] ?? "eiyoudb");
        }

        /// <summary>
        /// 接続文字列をセット
        /// </summary>
        public static void ConnStringSet(string Adr, string Port, string UserId, string Password, string Db)
        {
            // Only connString, the main-database string, is replaced. connFoodString changes only
            // through the static constructor's copy.
            connString = "Server=" + Adr + ";Port=" + Port + ";User Id=" + UserId + ";Password=" + Password + "; Database=" + Db + "; SSL Mode =Require; Timeout=300";
            return;
        }

        /// <summary>
        /// データベースに接続
        /// </summary>
        public static bool GetFoodConnection()
        {
            // Returns true only when this call created and opened the connection. If one already
            // exists it returns false and leaves it in place, even if it points at the main
            // database. Callers use true to know they must call DisposeConnection.
            bool retVal = false;

            try
            {
                if (conPosGre == null)
                {
                    conPosGre = new NpgsqlConnection(connFoodString);
                    conPosGre.Open();
                    retVal = true;
                }
                return retVal;

            }
            catch (Exception)
            {
                // A failed Open resets the field to null, so a later call tries again instead of
                // reusing a broken connection.
                conPosGre = null;
                return retVal;
            }
        }


        /// <summary>
        /// データベースに接続
        /// </summary>
        public static bool GetConnection()
        {
            // Works like GetFoodConnection but opens connString, the main database.
            bool retVal = false;

            try
            {
                if (conPosGre == null)
                {
                    conPosGre = new NpgsqlConnection(connString);
                    conPosGre.Open();
                    retVal = true;
                }
                return retVal;

            }
            catch (Exception)
            {
                conPosGre = null;
                return retVal;
            }
        }

        /// <summary>
        /// データベースの切断              
        /// </summary>
        public static void DisposeConnection()
        {
            // Errors from Close or Dispose are swallowed. The finally block clears both fields on
            // every path, so a later Get*Connection opens a fresh connection and BeginTrans can
            // start a new transaction.
            try
            {
                if (conPosGre != null)
                {
                    conPosGre.Close();
                    conPosGre.Dispose();
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                conPosGre = null;
                trnPosGre = null;
            }
        }

        public static void EndSyori(string Pgname, string msg)
        {
            return;
        }
        /// <summary>
        /// トランザクション開始
        /// </summary>
        public static bool BeginTrans()
        {
            // Needs an open connection first; with conPosGre null the call throws and is caught,
            // and false is returned. It also returns false while a transaction is already open, so
            // a second start is refused rather than nested.
            try
            {
                if (trnPosGre == null)
                {
                    trnPosGre = conPosGre.BeginTransaction();
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// コミット
        /// </summary>
        public static bool CommitTrans()
        {
            // Returns true even when no transaction is open. The field is cleared only after
            // Commit succeeds, so after a failed Commit it stays set and RollbackTrans can still
            // act on it.
            try
            {
                if (trnPosGre != null)
                {
                    trnPosGre.Commit();
                    trnPosGre = null;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rollback
        /// </summary>
        public static bool RollbackTrans()
        {
            try
            {
                // Like CommitTrans, the field is cleared only after Rollback succeeds, and having
                // no transaction counts as success.
                if (trnPosGre != null)
                {
                    trnPosGre.Rollback();
                    trnPosGre = null;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// インサート処理文を返す
        /// </summary>
        public static string GetSqlInsertAdd()
        {
            // Returns two quoted timestamps separated by a comma, ready to append to a VALUES
            // list. DateTime.Now is read twice, so the two can differ when a second boundary
            // passes between the reads. The '/' in the format is the current culture's date
            // separator.
            return "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";
        }


        /// <summary>
        ///  フィールドの値取得（int） 
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_intDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        public static int GetInt(string r_strFieldName, int r_intDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // The default is returned for a null reader, a blank field name, a NULL value, an
            // unknown column (GetOrdinal throws and the catch returns the default), or a type
            // outside the switch such as Decimal or String. A null field name throws from Trim,
            // because that check sits outside the try.
            int retVal = r_intDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);

                string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                switch (strType)
                    {
                        case "Byte":
                            retVal = Convert.ToInt32(r_dtrRecord.GetByte(intOrdinal));
                            break;
                        case "Int16":
                            retVal =  Convert.ToInt32(r_dtrRecord.GetInt16(intOrdinal));
                            break;
                        case "Int32":
                            retVal = r_dtrRecord.GetInt32(intOrdinal);
                            break;
                        case "Int64":
                            // The cast keeps the low 32 bits in the default unchecked context; for
                            // example, 4294967297 (2^32 + 1) becomes 1.
                            retVal = (int)r_dtrRecord.GetInt64(intOrdinal);
                            break;
                    }
                    return retVal;
            }
            catch (Exception)
            {
                return retVal;
            }
        }

        /// <summary>
        ///  フィールドの値取得（byte） 
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_intDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        public static byte GetByte(string r_strFieldName, int r_intDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // The default is also cast unchecked, so a default of 300 becomes 44 (300 − 256). Only
            // fields whose type is Byte are read; every other type returns the default.
            byte retVal = (byte)r_intDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(intOrdinal))
                {
                    string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                    switch (strType)
                    {
                        case "Byte":
                            retVal = r_dtrRecord.GetByte(intOrdinal);
                            break;
                    }
                }
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        ///  フィールドの値取得（double）
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_dblDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        /// <returns>requested double value</returns>
        public static double GetDouble(string r_strFieldName, double r_dblDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // Byte, Int16, Int32 and Int64 values are widened to double. Single and Decimal fields
            // are not in the switch and give the default.
            double retVal = r_dblDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(intOrdinal))
                {
                    string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                    switch (strType)
                    {
                        case "Byte":
                            retVal = Convert.ToDouble(r_dtrRecord.GetByte(intOrdinal));
                            break;
                        case "Int16":
                            retVal = Convert.ToDouble(r_dtrRecord.GetInt16(intOrdinal));
                            break;
                        case "Int32":
                            retVal = Convert.ToDouble(r_dtrRecord.GetInt32(intOrdinal));
                            break;
                        case "Int64":
                            retVal = Convert.ToDouble(r_dtrRecord.GetInt64(intOrdinal));
                            break;
                        case "Double":
                            retVal = r_dtrRecord.GetDouble(intOrdinal);
                            break;
                    }
                }
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }
        /// <summary>
        ///  フィールドの値取得（bool）      
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_bnlDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // Only Boolean fields are read, so a 0/1 integer column returns the default rather
            // than being converted.
            bool retVal = r_bnlDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(intOrdinal))
                {
                    string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                    switch (strType)
                    {
                        case "Boolean":
                            retVal = r_dtrRecord.GetBoolean(intOrdinal);
                            break;
                    }
                }
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        ///  フィールドの値取得（文字列）      
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_strDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        public static string GetString(string r_strFieldName, string r_strDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // Only String fields are read; numbers and dates return the default unconverted.
            // TempUserDL relies on this for its maxid column, which the SQL builds as text.
            string retVal = r_strDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);

                string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                switch (strType)
                {
                    case "String":
                        retVal = r_dtrRecord.GetString(intOrdinal);
                        break;
                }
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        /// <summary>
        ///  フィールドの値取得（日付時刻）    
        /// </summary>
        /// <param name="r_strFieldName">取得するフィールド名</param>
        /// <param name="r_datDefValue">フィールドが空の時：デフォルト値</param>
        /// <param name="r_dtrRecord">オープンしているレコードクラス</param>
        public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, NpgsqlDataReader r_dtrRecord)
        {
            // Only DateTime fields are read; any other type, as well as NULL or an unknown column,
            // gives the default.
            DateTime retVal = r_datDefValue;

            // (入力チェック処理)
            if ((r_dtrRecord == null))
            {
                return retVal;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return retVal;
            }
            // (終了：入力チェック処理)

            try
            {
                if (r_dtrRecord.IsDBNull(r_dtrRecord.GetOrdinal(r_strFieldName)))
                {
                    return retVal;
                }
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(intOrdinal))
                {
                    string strType = (r_dtrRecord.GetFieldType(intOrdinal)).Name;
                    switch (strType)
                    {
                        case "DateTime":
                            retVal = r_dtrRecord.GetDateTime(intOrdinal);
                            break;
                    }
                }
                return retVal;
            }
            catch
            {
                return retVal;
            }
        }

        public static bool GetNullChk(string r_strFieldName, NpgsqlDataReader r_dtrRecord)
        {
            // Starts as true, so an unknown column or a null reader makes the catch return true,
            // just as a NULL value does. A true result cannot tell a missing column from a NULL.
            bool retVal = true;
            try
            {
                int intOrdinal = r_dtrRecord.GetOrdinal(r_strFieldName);
                retVal = r_dtrRecord.IsDBNull(intOrdinal);
                return retVal;
            }
            catch
            {
                return retVal;
            }

        }
    }
}
