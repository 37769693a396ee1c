/*
 * Each call appends one line to a fixed log file in Shift_JIS, holding the kind code, the local
 * timestamp and the message; the writer is opened and closed on every call.
 */
using System;
using System.Text;
using System.IO;
using System.Data.Common;
using System.Data.OleDb;

namespace EiyouPathV30
{
    class CsLog
    {
		/// <summary>
		/// ログファイル(Eiyou.log)にログ出力を行う
		/// </summary>
		/// <param name="kbn">ログ出力区分(Information：情報,Warning：警告,Error：エラー)</param>
		/// <param name="message">ログに出力するメッセージ</param>
		public void logOut(string kbn, string message)
		{
			DateTime dt = DateTime.Now;

			Encoding sjis = Encoding.GetEncoding("Shift_JIS");

			// The second argument makes the writer append to the file rather than overwrite it.
			StreamWriter sw = new StreamWriter("C:\\Eiyou.log", true, sjis);

			sw.WriteLine(kbn + " " + dt.ToString("yyyy/MM/dd HH:mm:ss") + "  " + message);
			sw.Close();
		}
    }
}
