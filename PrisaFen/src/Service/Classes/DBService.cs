using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 認証データベース（kanrininsyou）と食品データベースへの接続。接続・トランザクション・フィールド取得は
    /// V90MdbDBService のものを共有するので、どのサービスで開いた接続も DisposeConnection で閉じられる。
    /// </summary>
    class DBService : V90MdbDBService
    {
        private static string connNinsyou = "Server=db.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=ninsyou; SSL Mode=Require; Timeout=300";
        private static string connFood = "Server=db.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=fooddb; SSL Mode=Require; Timeout=300";

        /// <summary>
        /// App.config の DbServer があれば、認証・食品の接続文字列をその設定で作り直す（無ければ既定値のまま）
        /// </summary>
        static DBService()
        {
            string server = ConfigurationManager.AppSettings["DbServer"];
            if (string.IsNullOrEmpty(server))
                return;
            string conn = "Server=" + server + ";Port=" + (ConfigurationManager.AppSettings["DbPort"] ?? "5432")
                + ";User Id=" + ConfigurationManager.AppSettings["DbUser"] + ";Password=" + ConfigurationManager.AppSettings["DbPassword"]
                + "; SSL Mode =Require; Timeout=300; Database=";
            connNinsyou = conn + (ConfigurationManager.AppSettings["NinsyouDbName"] ?? "ninsyou");
            connFood = conn + (ConfigurationManager.AppSettings["FoodDbName"] ?? "fooddb");
        }

        /// <summary>
        /// 認証データベースに接続（この呼び出しで開いた時だけ true）
        /// </summary>
        public static bool GetConnection()
        {
            return Open(connNinsyou);
        }

        /// <summary>
        /// 食品データベースに接続（この呼び出しで開いた時だけ true）
        /// </summary>
        public static bool GetFoodConnection()
        {
            return Open(connFood);
        }

        private static bool Open(string conn)
        {
            if (conPosGre != null)
                return false;
            try
            {
                conPosGre = new NpgsqlConnection(conn);
                conPosGre.Open();
                return true;
            }
            catch (Exception)
            {
                conPosGre = null;
                return false;
            }
        }

        /// <summary>
        /// インサート処理文を返す（登録日・更新日）
        /// </summary>
        public static new string GetSqlInsertAdd()
        {
            return "LOCALTIMESTAMP(0), LOCALTIMESTAMP(0)";
        }

        // using static DBService（MdbConvertDL）で読めるよう、ここにも置く（継承したものは取り込まれない）
        public static new int GetInt(string r_strFieldName, int r_intDefValue, IDataRecord r_dtrRecord)
        {
            return V90MdbDBService.GetInt(r_strFieldName, r_intDefValue, r_dtrRecord);
        }

        public static new string GetString(string r_strFieldName, string r_strDefValue, IDataRecord r_dtrRecord)
        {
            return V90MdbDBService.GetString(r_strFieldName, r_strDefValue, r_dtrRecord);
        }

        public static void MessageShow(string msg, bool confirm)
        {
            NinsyouService.MessgShow(msg, "エラー", confirm);
        }
    }
}
