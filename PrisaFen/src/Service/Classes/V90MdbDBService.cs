using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Configuration;
using Npgsql;

namespace PrisaFen.Service.Classes
{
    class V90MdbDBService
    {
        //**************************************************
        //グローバル変数
        //**************************************************
        private static string phatData = null;
        private static string MdbName = null;
        private static string groupCode;
        private static string userCode;
        private static string orgCode;
        /************************************************/

        private static string connString = "Server=db.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=eiyoudb; SSL Mode=Require; Timeout=300";
        public static readonly string PASSWORD = @"<mdb-password>";
        public static OleDbConnection conMeister = null;
        public static OleDbTransaction trnMeister = null;
        public static NpgsqlConnection conPosGre = null;
        public static NpgsqlTransaction trnPosGre = null;

        /// <summary>
        /// App.config の DbServer があれば、接続文字列をその設定で作り直す（無ければ既定値のまま）
        /// </summary>
        static V90MdbDBService()
        {
            string server = ConfigurationManager.AppSettings["DbServer"];
            if (string.IsNullOrEmpty(server))
                return;
            ConnStringSet(server, ConfigurationManager.AppSettings["DbPort"] ?? "5432", ConfigurationManager.AppSettings["DbUser"],
                ConfigurationManager.AppSettings["DbPassword"], ConfigurationManager.AppSettings["DbName"] ?? "eiyoudb");
        }

        public static void ConnStringSet(string Adr, string Port, string UserId, string Password, string Db) {
            connString = "Server=" + Adr + ";Port=" + Port 
                + ";User Id=" + UserId + ";Password=" + Password 
                + "; Database=" + Db + "; SSL Mode =Require; Timeout=300";
        }

        public static string PhatData {
            get {
                return phatData;
            }
            set {
                phatData = value;
                MdbName = value + "MeisterV90.mdb";
            }
        }

        public static string FoodPhatData
        {
            get
            {
                return phatData;
            }
            set
            {
                phatData = value;
                MdbName = value + "FoodMeisterV10.mdb";
            }
        }

        public static string GroupCode
        {
            get
            {
                return groupCode;
            }
            set
            {
                groupCode = value;
            }
        }
        public static string UserCode
        {
            get
            {
                return userCode;
            }
            set
            {
                userCode = value;
            }
        }
        public static string OrgCode
        {
            get
            {
                return orgCode;
            }
            set
            {
                orgCode = value;
            }
        }


        public static string GetSqlInsertAdd()
        {

            return ",'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "','0000', '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', '0000'";
        }

        public static string GetSqlTimestanp() { // スペース要
            return "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ";
        }

        /// <summary>
        /// データベースアクセス初期化
        /// </summary>
        /// <param name="dbMdb">true=DBとMdb  false = dbのみ</param>
        /// <returns></returns>
        public static bool GetConnection(bool dbMdb)
        {
            bool ret = false;
            try
            {
                if (conPosGre == null)
                {
                    conPosGre = new NpgsqlConnection(connString);
                    conPosGre.Open();
                    ret = true;
                }

                if(!dbMdb)
                {
                    return ret;
                }

                if (conMeister != null)
                {
                    if(conMeister.State == System.Data.ConnectionState.Open)
                    {
                        return ret;
                    }
                }

                if(MdbName != null)
                {
                    if (!System.IO.File.Exists(MdbName))
                    {
                        MessageBox.Show(MdbName + "\nデータファイルが開けません。", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return ret;
                    }
                }
                else
                {
                    return ret;
                }

                string connMdb = "";
                connMdb = connMdb + "Provider=Microsoft.Jet.OLEDB.4.0;";
                connMdb = connMdb + " Data Source= " + MdbName + ";";
                connMdb = connMdb + "Jet OLEDB:Database Password=" + PASSWORD + ";";
                conMeister = new OleDbConnection(connMdb);

                if (conMeister.State == System.Data.ConnectionState.Closed)
                {
                    conMeister.Open();
                }
                return ret;
            }
            catch (Exception ex)
            {
                if (conPosGre != null && conPosGre.State != ConnectionState.Open) conPosGre = null;
                MessageBox.Show("データファイルが開けません。\n" + ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return ret;
            }
        }

        public static bool BeginTrans()
        {
            try
            {
                if (trnPosGre == null)
                {
                    trnPosGre = conPosGre.BeginTransaction();
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool CommitTrans()
        {
            try
            {
                if (trnPosGre != null)
                {
                    trnPosGre.Commit();
                    trnPosGre = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static bool RollbackTrans()
        {
            try
            {
                if (trnPosGre != null)
                {
                    trnPosGre.Rollback();
                    trnPosGre = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// DBコネクションのクローズ
        /// </summary>
        public static void DisposeConnection()
        {
            try
            {
                if (conPosGre != null)
                {
                    conPosGre.Close();
                    conPosGre.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                conPosGre = null;
            }
        }


        public static int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            int m_intRet;
            int m_intField;

            m_intRet = r_intDefValue;

            if (r_dtrRecord == null)
            {
                return m_intRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_intRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                {
                    switch (r_dtrRecord.GetFieldType(m_intField).Name)
                    {
                        case "Byte":
                            m_intRet = Convert.ToInt32(r_dtrRecord.GetByte(m_intField));
                            break;
                        case "Int16":
                            m_intRet = Convert.ToInt32(r_dtrRecord.GetInt16(m_intField));
                            break;
                        case "Int32":
                            m_intRet = r_dtrRecord.GetInt32(m_intField);
                            break;
                        case "Int64":
                            m_intRet = (int)r_dtrRecord.GetInt64(m_intField);
                            break;
                    }
                }

                return m_intRet;
            }
            catch
            {
                return m_intRet;
            }
        }

        public static byte GetByte(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            byte m_intRet;
            int m_intField;

            m_intRet = (byte)r_intDefValue;

            if (r_dtrRecord == null)
            {
                return m_intRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_intRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                {
                    string fieldTypeName = r_dtrRecord.GetFieldType(m_intField).Name;
                    if (fieldTypeName == "Byte")
                    {
                        m_intRet = r_dtrRecord.GetByte(m_intField);
                    }
                }

                return m_intRet;
            }
            catch
            {
                return m_intRet;
            }
        }

        public static double GetDouble(string r_strFieldName, double r_dblDefValue, IDataRecord r_dtrRecord)
        {
            double m_intRet;
            int m_intField;

            m_intRet = r_dblDefValue;

            if (r_dtrRecord == null)
            {
                return m_intRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_intRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                {
                    switch (r_dtrRecord.GetFieldType(m_intField).Name)
                    {
                        case "Byte":
                            m_intRet = Convert.ToDouble(r_dtrRecord.GetByte(m_intField));
                            break;
                        case "Int16":
                            m_intRet = Convert.ToDouble(r_dtrRecord.GetInt16(m_intField));
                            break;
                        case "Int32":
                            m_intRet = Convert.ToDouble(r_dtrRecord.GetInt32(m_intField));
                            break;
                        case "Double":
                            m_intRet = r_dtrRecord.GetDouble(m_intField);
                            break;
                    }
                }

                return m_intRet;
            }
            catch
            {
                return m_intRet;
            }
        }

        public static bool GetBool(string r_strFieldName, bool r_bnlDefValue, IDataRecord r_dtrRecord)
        {
            bool m_intRet;
            int m_intField;

            m_intRet = r_bnlDefValue;

            if (r_dtrRecord == null)
            {
                return m_intRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_intRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                {
                    string fieldTypeName = r_dtrRecord.GetFieldType(m_intField).Name;
                    if (fieldTypeName == "Boolean")
                    {
                        m_intRet = r_dtrRecord.GetBoolean(m_intField);
                    }
                }

                return m_intRet;
            }
            catch
            {
                return m_intRet;
            }
        }

        public static string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
        {
            string m_strRet;
            int m_intField;

            m_strRet = r_strDefValue;

            if (r_dtrRecord == null)
            {
                return m_strRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_strRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                {
                    string fieldTypeName = r_dtrRecord.GetFieldType(m_intField).Name;
                    if (fieldTypeName == "String")
                    {
                        m_strRet = r_dtrRecord.GetString(m_intField);
                    }
                }

                return m_strRet;
            }
            catch
            {
                return m_strRet;
            }
        }

        public static DateTime GetDateTime(string r_strFieldName, DateTime r_datDefValue, IDataRecord r_dtrRecord)
        {
            DateTime m_datRet;
            int m_intField;

            m_datRet = r_datDefValue;

            if (r_dtrRecord == null)
            {
                return m_datRet;
            }
            if (r_strFieldName.Trim().Length == 0)
            {
                return m_datRet;
            }

            try
            {
                m_intField = r_dtrRecord.GetOrdinal(r_strFieldName);
                if (!r_dtrRecord.IsDBNull(m_intField))
                { 
                    string fieldTypeName = r_dtrRecord.GetFieldType(m_intField).Name;
                    if (fieldTypeName == "DateTime")
                    {
                        m_datRet = r_dtrRecord.GetDateTime(m_intField);
                    }
                }
                return m_datRet;
            }
            catch
            {
                return m_datRet;
            }
        }



    }
}
