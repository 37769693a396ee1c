/*
 * Keeps one shared static Npgsql connection to the ninsyou database. The static constructor
 * chooses the connection string before any member runs. GetConnection opens a connection only when
 * none is held. DisposeConnection closes it and resets the field, so the next GetConnection builds
 * a new one.
 */
using System;
using System.Windows.Forms;


using Npgsql;
using NpgsqlTypes;

namespace NutritionService.Classes
{
    class DBNinsyou
    {
        /// <summary>
        /// Default connection string, replaced by the static constructor whenever the DbServer
        /// setting is non-empty.
        /// </summary>
        private static string connString = "Server=db.nutrition.example;Port=5432;User Id=<db-user>;Password=<db-password>; Database=ninsyou; SSL Mode=Require; Timeout=300";

        /// <summary>
        /// Shared by every caller; null means no connection is held.
        /// </summary>
        public static NpgsqlConnection conPosGre = null;
        public static NpgsqlTransaction trnPosGre;

        /// <summary>
        /// App.config の DbServer があれば、認証データベースの接続先をその設定（NinsyouDbName）にする（無ければ既定値のまま）
        /// </summary>
        static DBNinsyou()
        {
            // A non-empty DbServer replaces the whole string, with port, user, password and
            // database name also read from settings.
            string server = NMService.GetAppSetting("DbServer");
            if (server.Length > 0)
            {
                connString = "Server=" + server + ";Port=" + NMService.GetAppSetting("DbPort", "5432")
                    + ";User Id=" + NMService.GetAppSetting("DbUser") + ";Password=" + NMService.GetAppSetting("DbPassword")
                    + "; Database=" + NMService.GetAppSetting("NinsyouDbName", "ninsyou") + "; SSL Mode=Require; Timeout=300";
            }
        }


        /// <summary>
        ///認証データベースに接続を開始
        /// </summary>
        public static bool GetConnection()
        {

            // The result is true only when this call created and opened the connection. If a
            // connection is already held, it returns false even though that connection is usable.
            bool bReturn = false;

            try
            {
                if (conPosGre == null)
                {
                    conPosGre = new NpgsqlConnection(connString);
                    //接続オブジェクトを接続しています
                    conPosGre.Open();
                    bReturn = true;
                }

                return bReturn;
            }
            catch (Exception ee) {

                // If Open throws, conPosGre is released and cleared so the next call retries.
                DisposeConnection();
                // After a failed open the result stays false.
                return bReturn;
            }



        }

        /// <summary>
        ///認証データベースから切断
        /// </summary>
        public static void DisposeConnection()
        {
            try
            {
                // Errors from Close or Dispose are swallowed. The finally block still clears the
                // field, so a broken connection is never reused.
                if (conPosGre != null)
                {
                    //リソースの解放
                      conPosGre.Close();//処理を分離
                      conPosGre.Dispose();                      
                }

            }
            catch
            {
            }
            finally
            {
                //参照の解放
                    conPosGre = null;
            }
        }

        //データベース使用終了処理
        public static void EndSyori(string Pgname, string msg) 
        {

        }  

    }

}
