using System;
using System.Text;

using Microsoft.VisualBasic.FileIO;

namespace NutritionCSV
{
    /// <summary>
    /// .csvの読み込み書き込みを行うモジュールです
    /// </summary>
    public class CSVParser
    {
        /// <summary>
        /// 文字列内の改行平文、または復元を行います
        /// </summary>
        /// <param name="tmp">処理対象文字列</param>
        /// <param name="flg">true:改行平文化 false:改行復元</param>
        /// <returns>変換結果文字列</returns>
        public static string ConvCSVString(string tmp, bool flg)
        {
            string cProLb = "[\\RETURN]";
            string rtnStr = tmp;
            // CSVファイルへの保存時
            if (flg)
            {
                // CRLF must be replaced before a lone LF. Otherwise "a\r\nb" would become
                // "a\r[\RETURN]b" and leave a stray carriage return.
                rtnStr = rtnStr.Replace("\r\n", cProLb);
                rtnStr = rtnStr.Replace("\n", cProLb);
                //CSVファイル内に存在する「"」を「""」とする
                rtnStr = rtnStr.Replace("\"", "\"\"");
            }
            // 文字列分割・ロード時
            else
            {
                // Every marker is restored as "\r\n", so a lone "\n" that was saved comes back as
                // "\r\n".
                rtnStr = rtnStr.Replace(cProLb, "\r\n");
            }
            return rtnStr;
        }
        /// <summary>
        /// CSVファイルデータをを二次元配列変数に格納
        /// </summary>
        /// <param name="FileName">読み取るCSVファイルのパス</param>
        /// <param name="Key">項目キーデータ格納変数</param>
        /// <param name="Value">格納CSVデータ（2次元配列）</param>
        public static void ToArr(string FileName, ref string[] Key, ref string[,] Value)
        {
            // Whitespace trimming is on by default.
            ToArr(FileName, ref Key, ref Value, true);
        }
        public static void ToArr(string FileName, ref string[] Key, ref string[,] Value, bool trimMode)
        {
            int iLine = 0;
            int lenFld = 0;

            //あらかじめデータを行数・列数を数える
            TextFieldParser csv = new TextFieldParser(FileName, Encoding.GetEncoding("Shift_JIS"));
            csv.TextFieldType = FieldType.Delimited;
            csv.SetDelimiters(",");
            csv.TrimWhiteSpace = trimMode;
            // Key ends this pass holding the last row's fields, and the second pass overwrites it
            // with the header row.
            while (!csv.EndOfData)
            {
                iLine += 1;
                Key = csv.ReadFields();
                // The column count is taken from the widest row read, so every row fits the table.
                lenFld = Math.Max(lenFld, Key.Length);
            }
            csv.Dispose();

            //配列に読み込む
            csv = new TextFieldParser(FileName, Encoding.GetEncoding("Shift_JIS"));
            csv.SetDelimiters(",");
            csv.TrimWhiteSpace = trimMode;

            // For an empty file, Key and Value are left exactly as the caller passed them.
            if (iLine > 0)
            {
                // The header row is excluded from the table. For example, 4 lines whose widest row
                // has 3 fields give a 3x3 table, and cells past a shorter row's width stay null.
                Value = new String[(iLine - 1), lenFld];
                int j = 0;

                iLine = 0;
                string[] Fields = null;

                while (!csv.EndOfData)
                {
                    //ラインごとにチェック
                    if (iLine == 0)
                    {
                        //項目キー行
                        Key = csv.ReadFields();
                    }
                    else
                    {
                        Fields = csv.ReadFields();
                        for (j = 0; j < Fields.Length; j++)
                        {
                            Value[(iLine - 1), j] = ConvCSVString(Fields[j], false);
                        }
                    }
                    iLine += 1;
                }
            }
            csv.Dispose();
            // 読み込み完了
        }

    }
}
