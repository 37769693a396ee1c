using System;

namespace PrisaFen.Service.Classes
{
    /// <summary>
    /// 認証キー（Angou）の文字変換。数字2桁 nn と文字 (char)(nn + 64) を相互に変換する（"01" ⇔ 'A'、"00" ⇔ '@'）。
    /// </summary>
    class Fanction
    {
        /// <summary>
        /// 数値をアルファベットに変換（2桁ずつ）："0102" → "AB"
        /// </summary>
        public static string NumToAlpha(string code)
        {
            string rtValue = "";
            for (int i = 0; i + 1 < code.Length; i += 2)
            {
                rtValue += ((Char)(Int32.Parse(code.Substring(i, 2)) + 64)).ToString();
            }
            return rtValue;
        }

        /// <summary>
        /// アルファベットを数値に変換（1文字を2桁に）："AB" → "0102"
        /// </summary>
        public static string AlphaToNum(string code)
        {
            string rtValue = "";
            foreach (char c in code)
            {
                rtValue += (c - 64).ToString("00");
            }
            return rtValue;
        }

        /// <summary>
        /// NumToAlpha で数字1桁ずつを文字にしたものを数字に戻す："DE345" → "45"。
        /// 詰め文字（数字）が来たらそこで終わる。
        /// </summary>
        public static string AlphaToNumRet(string code)
        {
            string rtValue = "";
            foreach (char c in code)
            {
                if (c < '@' || c > 'I')
                {
                    break;
                }
                rtValue += (c - 64).ToString();
            }
            return rtValue;
        }

        /// <summary>
        /// ユーザID用（GetUserId00）。戻し方は AlphaToNumRet と同じ。
        /// </summary>
        public static string AlphaToNumRet00(string code)
        {
            return AlphaToNumRet(code);
        }
    }
}
