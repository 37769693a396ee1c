namespace EiyouPath
{
    using System;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    internal class CsLog
    {
        /// <summary>
        /// ログファイルを作成し、出力する。
        /// </summary>
        /// <param name="kbn">Error,Infomationの区分を渡す。</param>
        /// <param name="message">出力する内容</param>
        public void logOut(string kbn, string message)
        {
            DateTime now = DateTime.Now;
            // UTF8だとなぜかExcel上で2バイトコードに対応してないので文字化けしていた。
            // 変更後、文字化けなし。
            Encoding utf8 = Encoding.GetEncoding("Shift_JIS");

            // Append mode: each call adds to the existing log file, creating it if absent. The file
            // is the App.config setting LogFile, C:\Eiyou.log without it.
            StreamWriter writer = new StreamWriter(ConfigurationManager.AppSettings["LogFile"] ?? @"C:\Eiyou.log", true, utf8);
            // Each entry is one line: kind, timestamp, two spaces, then the message.
            writer.WriteLine(kbn + " " +  now.ToString("yyyy/MM/dd HH:mm:ss") + "  " + message);
            // Closing flushes the line so it reaches disk before returning.
            writer.Close();

        }

    }

}
