using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using AltaLor.BLogic;
using AltaLor.Forms;

namespace AltaLor.Classes
{
    /// <summary>
    /// ACCESSデータベース(FoodMeisterV10.mdb)サービスクラス
    /// </summary>
    public class DBService
    {
        /// <summary>ＤＢパス</summary>
        public static readonly string DB_PATH = PathService.DataRoot() + "FoodMeisterV10.mdb";
        /// <summary>パスワード</summary>
        public static readonly string PASSWORD = "<DB_PASSWORD>";

        /// <summary>mdbデータベースコネクション</summary>
        public static OleDbConnection conMeister;
        /// <summary>mdbデータベーストランザクション</summary>
        public static OleDbTransaction trnMeister;

        /// <summary>
        /// 接続を取得します。この呼び出しで開いた場合だけ true を返します。
        /// </summary>
        public static bool GetConnection()
        {
            try
            {
                //すでに接続されているか判定
                if ((conMeister != null) && (conMeister.State == ConnectionState.Open))
                {
                    return false;
                }
                //データファイルがなければ AltaLor.sql から作成
                if (!File.Exists(DB_PATH))
                {
                    CreateDataFile();
                }
                conMeister = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source= " + DB_PATH + ";Jet OLEDB:Database Password=" + PASSWORD + ";");
                conMeister.Open();
                return true;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(DB_PATH + "\nデータファイルが開けません。\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// データファイルを、アプリケーションと共に配布する AltaLor.sql (Accessのテーブル定義) から作成します
        /// </summary>
        private static void CreateDataFile()
        {
            string schema = File.ReadAllText(PathService.AppRoot() + "AltaLor.sql");
            File.WriteAllBytes(DB_PATH, new byte[0]);
            using (var con = new OleDbConnection("Data Source=" + DB_PATH))
            {
                con.Open();
                using (var cmd = new OleDbCommand(schema, con))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 接続を閉じます
        /// </summary>
        public static void DisposeConnection()
        {
            try
            {
                if (conMeister != null)
                {
                    conMeister.Close();
                    conMeister.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                conMeister = null;
                trnMeister = null;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public static void EndSyori(string Pgname, string msg)
        {
            NMService.isPcIdChk = false;
            LoginDataManager.LogOutSet();
        }

        /// <summary>
        /// トランザクション開始
        /// </summary>
        public static bool BeginTrans()
        {
            try
            {
                if (trnMeister == null)
                {
                    GetConnection();
                    trnMeister = conMeister.BeginTransaction();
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
        /// トランザクションコミット
        /// </summary>
        public static bool CommitTrans()
        {
            try
            {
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
        /// トランザクションロールバック
        /// </summary>
        public static bool RollbackTrans()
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Int型フィールド取得 (Byte, Int16, Int32 の列だけを読み、それ以外と NULL は既定値)
        /// </summary>
        public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            int returnValue = r_intDefValue;

            if (r_dtrRecord == null) return returnValue;
            if (r_strFieldName.Trim().Length == 0) return returnValue;

            try
            {
                int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (r_dtrRecord.IsDBNull(numFieldIndex) == false)
                {
                    switch (r_dtrRecord.GetFieldType(numFieldIndex).Name)
                    {
                        case "Byte":
                            returnValue = Convert.ToInt32(r_dtrRecord.GetByte(numFieldIndex));
                            break;
                        case "Int16":
                            returnValue = Convert.ToInt32(r_dtrRecord.GetInt16(numFieldIndex));
                            break;
                        case "Int32":
                            returnValue = r_dtrRecord.GetInt32(numFieldIndex);
                            break;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// Double型フィールド取得
        /// </summary>
        public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
        {
            double returnValue = r_dblDefValue;

            if (r_dtrRecord == null) return returnValue;
            if (r_strFieldName.Trim().Length == 0) return returnValue;

            try
            {
                int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (r_dtrRecord.IsDBNull(numFieldIndex) == false)
                {
                    switch (r_dtrRecord.GetFieldType(numFieldIndex).Name)
                    {
                        case "Byte":
                            returnValue = Convert.ToDouble(r_dtrRecord.GetByte(numFieldIndex));
                            break;
                        case "Int16":
                            returnValue = Convert.ToDouble(r_dtrRecord.GetInt16(numFieldIndex));
                            break;
                        case "Int32":
                            returnValue = Convert.ToDouble(r_dtrRecord.GetInt32(numFieldIndex));
                            break;
                        case "Double":
                            returnValue = r_dtrRecord.GetDouble(numFieldIndex);
                            break;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// Boolean型フィールド取得
        /// </summary>
        public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
        {
            bool returnValue = r_bnlDefValue;

            if (r_dtrRecord == null) return returnValue;
            if (r_strFieldName.Trim().Length == 0) return returnValue;

            try
            {
                int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (r_dtrRecord.IsDBNull(numFieldIndex) == false)
                {
                    switch (r_dtrRecord.GetFieldType(numFieldIndex).Name)
                    {
                        case "Boolean":
                            returnValue = r_dtrRecord.GetBoolean(numFieldIndex);
                            break;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// String型フィールド取得
        /// </summary>
        public static string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
        {
            string returnValue = r_strDefValue;

            if (r_dtrRecord == null) return returnValue;
            if (r_strFieldName.Trim().Length == 0) return returnValue;

            try
            {
                int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (r_dtrRecord.IsDBNull(numFieldIndex) == false)
                {
                    switch (r_dtrRecord.GetFieldType(numFieldIndex).Name)
                    {
                        case "String":
                            returnValue = r_dtrRecord.GetString(numFieldIndex);
                            break;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// DateTime型フィールド取得 (NULL の列は既定値、null も渡せる)
        /// </summary>
        public static DateTime? GetDateTime(string r_strFieldName, DateTime? r_datDefValue, IDataRecord r_dtrRecord)
        {
            DateTime? returnValue = r_datDefValue;

            if (r_dtrRecord == null) return returnValue;
            if (r_strFieldName.Trim().Length == 0) return returnValue;

            try
            {
                int numFieldIndex = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (r_dtrRecord.IsDBNull(numFieldIndex) == false)
                {
                    switch (r_dtrRecord.GetFieldType(numFieldIndex).Name)
                    {
                        case "DateTime":
                            returnValue = r_dtrRecord.GetDateTime(numFieldIndex);
                            break;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>グループID</summary>
        public static string GetGroupId()
        {
            return NMService.isGroupId;
        }

        /// <summary>ユーザID</summary>
        public static string GetUserId()
        {
            return NMService.isUserId;
        }

        /// <summary>PC ID</summary>
        public static string GetPcId()
        {
            return NMService.isPcId;
        }

        /// <summary>ＳＱＬ用システム日付取得</summary>
        public static string GetSqlTimestanp()
        {
            return "#" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "# ";
        }

        /// <summary>ＳＱＬの文字列定数用に、シングルクォートを重ねた文字列</summary>
        public static string GetSqlString(string r_strOriginal)
        {
            return StringService.SQLInjection(r_strOriginal, false);
        }
    }
}
