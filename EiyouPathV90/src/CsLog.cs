using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace EiyouPathV90
{
    class CsLog
    {
        /// <summary>
        /// ログを出力
        /// </summary>
        /// <param name="kbn">エラーの区分</param>
        /// <param name="message">メッセージ</param>
        public void logOut(string kbn, string message)
        {
            DateTime datetime = DateTime.Now;
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            StreamWriter outputFile = new StreamWriter("Eiyou.log", true, enc);
            outputFile.WriteLine(kbn + " " + datetime.ToString("yyyy/MM/dd HH:mm:ss") + "  " + message);
            outputFile.Close();
        }
    }
}
