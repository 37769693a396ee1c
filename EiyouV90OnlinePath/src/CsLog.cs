/*
 * Appends one line per call to Eiyou.log in the working directory, encoded as Shift_JIS. Each line
 * is the kbn tag, a space, the local time as yyyy/MM/dd HH:mm:ss, two spaces, then the message.
 */
using System;
using System.Text;
using System.IO;

namespace EiyouV90OnlinePath
{
    class CsLog
    {
        public void logOut(string kbn, string message)
        {
            DateTime nowTIme = System.DateTime.Now;  //nowTimeは常に現在の時間を表す
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");

            //Eiyou.logを新規作成。引数のtrueは同じ名前のファイルがあったとき追加(true)か上書き(false)かを指定（省略可能・デフォルト：true）
            StreamWriter sw = new StreamWriter("Eiyou.log", true, sjis);

            //引数に渡された文字列を書き込み
            sw.WriteLine(kbn + " " + nowTIme.ToString("yyyy/MM/dd HH:mm:ss") + "  " + message);
            sw.Close();
        }
    }
}
