/*
 * Converts birth-date strings, general strings and passwords into disguised forms and back again.
 * SetUmase and GetUmase shift a parsed date forward or backward by the shared AddYY, AddMM and
 * AddDD offsets. SetAlpha/GetAlpha and SetPassword/GetPassword map each character by fixed rules,
 * using AlphaToInt to turn '@'..'~' into two-digit numbers and NumToAlpha to turn those numbers
 * back into characters. The encoders add random two-digit padding that the decoders strip without
 * reading, so each Set method pairs only with its matching Get method. The date methods return an
 * empty string for null, shorter-than-eight or unparsable input.
 */
using System;

namespace NutritionPersonalInf.Classes
{
    class Angou
    {
        /// <summary>
        /// 暗号化
        /// </summary>
        /// <param name="umare"></param>
        /// <returns></returns>
        public static string SetUmase(string umare)
        {
            string rtValue = "";
            if (umare == null)
            {
                return "";
            }
            // Shorter strings are rejected before parsing; "1980/1/1" is exactly eight characters
            // and passes.
            if (umare.Length < 8)
            {
                return "";
            }
            try
            {
                DateTime dtValue = DateTime.Parse(umare);

                // The offsets are applied in this order, so 1980/01/31 becomes 1983/01/31, then
                // 1983/10/31, then 1983/11/15.
                dtValue = dtValue.AddYears(AddYY);
                dtValue = dtValue.AddMonths(AddMM);
                dtValue = dtValue.AddDays(AddDD);
                rtValue = dtValue.ToString("yyyy/MM/dd");
                return rtValue;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 復号化
        /// </summary>
        /// <param name="umare"></param>
        /// <returns></returns>
        public static string GetUmase(string umare)
        {
            string rtValue = "";
            if (umare == null)
            {
                return "";
            }
            if (umare.Length < 8)
            {
                return "";
            }
            try
            {
                DateTime dtValue = DateTime.Parse(umare);

                // Subtracts the same offsets in the same order, so 1983/11/15 goes to 1980/11/15,
                // then 1980/02/15, then 1980/01/31.
                dtValue = dtValue.AddYears(AddYY * (-1));
                dtValue = dtValue.AddMonths(AddMM * (-1));
                dtValue = dtValue.AddDays(AddDD * (-1));
                rtValue = dtValue.ToString("yyyy/MM/dd");//転送後補正
                // The returned text has no zero padding, so the date reads 1980/1/31 rather than
                // 1980/01/31.
                rtValue = dtValue.Year.ToString() + "/";
                rtValue = rtValue + dtValue.Month.ToString() + "/";
                rtValue = rtValue + dtValue.Day.ToString();
                return rtValue;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 文字列暗号化
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string SetAlpha(string val)
        {
            string rtValue = "";
            int intRnd = 0;
            int wChr = 0;

            //文字列の先頭に二桁の乱数を加える
            int rSeed = Environment.TickCount;
            System.Random rndGet = new Random(rSeed++);
            //最初の乱数設定（先頭の乱数）
            intRnd = rndGet.Next(10, 99);
            rtValue = intRnd.ToString();
            if (val == null)
            {
                return rtValue;
            }
            foreach (char c in val)
            {
                //数字のときの暗号化
                if (('0' <= c) && (c <= '9'))
                {
                    // Digits move up 16 code points into '@'..'I', so '5' becomes 'E'.
                    wChr = (int)c;
                    rtValue += ((Char)(wChr + 16)).ToString();
                    continue;
                }
                if (('@' <= c) && (c <= '~'))
                {
                    // Characters in '@'..'~' become their two-digit offset from '@', so 'a'
                    // becomes "33".
                    wChr = AlphaToInt(c);
                    if (wChr < 0)
                    {
                        continue;
                    }
                    rtValue += wChr.ToString("00");
                    continue;
                }
                // Any other character, such as a space or non-ASCII text, is copied unchanged.
                rtValue += c.ToString();
            }

            return rtValue;
        }
        /// <summary>
        /// 文字列元に戻す
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string GetAlpha(string val)
        {
            string rtValue = "";
            int wChr = 0;
            int i = 0;
            string wActTx = "";

            if (val == null)
            {
                return "";
            }
            // Two characters or fewer can only be the random prefix, so the result is empty.
            if (val.Length <= 2)
            {
                return "";
            }

            //先頭二文字削除
            i = 0;
            wActTx = val.Substring(2);
            while(true)
            {
                string wStr = wActTx.Substring (i, 1);
                char c = wStr[0];
                //数字のときの復号化
                if (('0' <= c) && (c <= '9'))
                {
                    // A digit starts a two-digit letter code, and both digits are consumed through
                    // the extra increment.
                    rtValue += NumToAlpha(wActTx.Substring (i, 2));
                    i++;
                }
                else if (('@' <= c) && (c <= '~'))
                {
                    // Characters in this range came from shifted digits, so subtracting 16
                    // restores '0'..'9'.
                    wChr = (int)c;
                    rtValue += ((Char)(wChr - 16)).ToString();
                }
                else
                {
                    rtValue += c.ToString();
                }
                i++;
                if (wActTx.Length <= i) {break;}
            }
            return rtValue;
        }
        /// <summary>
        /// パスワード暗号化
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public static string SetPassword(string ps)
        {
            string rtValue = "";
            int rSeed = Environment.TickCount;
            int wRnd = 0;
            int wChr = 0;
            int i = 0;

            //乱数字2桁付加
            Random rndGet = new Random(rSeed++);
            wRnd = rndGet.Next(10, 99);
            rtValue = wRnd.ToString();
            //暗号化処理
            while (true)
            {
                string s = ps.Substring(i, 1);
                char c = s[0];
                // Digits are shifted in three bands: '0'..'3' go down to ' '..'#', '4'..'6' go up
                // to 'D'..'F', and '7'..'9' go down to an apostrophe through ')'. This keeps every
                // digit in the output a part of a letter code.
                if (('0' <= c) && (c <= '3'))
                {
                    wChr = (int)c;
                    rtValue += ((Char)(wChr - 16)).ToString();
                }
                else if (('4' <= c) && (c <= '6'))
                {
                    wChr = (int)c;
                    rtValue += ((Char)(wChr + 16)).ToString();
                }
                else if (('7' <= c) && (c <= '9'))
                {
                    wChr = (int)c;
                    rtValue += ((Char)(wChr - 16)).ToString();
                }
                else
                {
                    // Other characters become two-digit AlphaToInt codes, while those outside
                    // '@'..'~' give -1 and are dropped. For example, "ab1" encodes to a prefix,
                    // then "3334!", then a suffix.
                    wChr = AlphaToInt(c);
                    if (wChr >= 0)
                    {
                        rtValue += wChr.ToString("00");
                    }
                }
                i++;
                if (i >= ps.Length) { break; }
            }
            //末尾に乱数字2桁付加
            rndGet = new Random(rSeed++);
            wRnd = rndGet.Next(10, 99);
            rtValue += wRnd.ToString();
            return rtValue;
        }
        /// <summary>
        /// パスワード復号化
        /// </summary>
        /// <param name="pass"></param>
        /// <returns></returns>
        public static string GetPassword(string pass)
        {
            string rtValue = "";
            int rSeed = Environment.TickCount;
            int wRnd = 0;
            int wChr = 0;
            int i = 0;
            string sChrs = "";
            int wLen = pass.Length;
            // Removes the two leading and two trailing random digits; the loop below then walks
            // the wLen - 4 characters that remain.
            sChrs = pass.Substring(2, wLen - 4);//暗号の付加文字（先頭2桁、末尾２桁）を削除する

            //乱数設定付加後は２桁
            Random rndGet = new Random(rSeed++);
            wRnd = rndGet.Next(10, 99);
            //暗号解読処理
            while (true)
            {
                string s = sChrs.Substring(i, 1);
                char c = s[0];
                // This range holds the shifted forms of '0'..'3' and '7'..'9', and adding 16
                // restores them, so '!' becomes '1'.
                if ((' ' <= c) && (c <= ')'))   // '0' <= c <= '3', '7' <= c <= '9'
                {
                    wChr = (int)c;
                    rtValue += ((Char)(wChr + 16)).ToString();
                }
                else if (('A' <= c) && (c <= 'z'))    //'4' <= c <= '6'
                {
                    // 'D'..'F' came from '4'..'6', and subtracting 16 restores them.
                    wChr = (int)c;
                    rtValue += ((Char)(wChr - 16)).ToString();
                }
                // In SetPassword output every real digit belongs to a two-digit letter code, so
                // "33" decodes to 'a'.
                if (('0' <= c) && (c <= '9'))
                {
                    rtValue += NumToAlpha(sChrs.Substring(i, 2));
                    i++;
                }

                i++;
                if (i >= wLen - 4 ) { break; }
            }
            return rtValue;
        }
        /// <summary>
        /// アルファベットを数字に変更
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int AlphaToInt(char c)
        {
            //@～~
            if (c < '@' || c > '~')
            {
                return -1;
            }
            // '@' maps to 0, 'A' to 1, 'a' to 33 and '~' to 62, so every result fits the "00"
            // format the encoders use.
            int wInt = c - 64;
            return wInt;
        }
        /// <summary>
        /// 数値をアルファベットに変換
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string NumToAlpha(string code)
        {
            string rtValue = "";
            int wChr = 0;
            for (int i = 0; i < code.Length; i += 2)
            {
                // Adding 64 ('@') to each two-digit pair inverts AlphaToInt, so "01" gives 'A'.
                wChr = Int32.Parse(code.Substring(i, 2));
                rtValue += ((Char)(wChr + 64)).ToString();
            }
            return rtValue;
        }
        //桁数繰り上げ設定
        private static int AddYY = 3;
        /// <summary>
        /// SetUmase and GetUmase both use these three offsets, so changing any of them stops dates
        /// stored earlier from decoding back to their original values.
        /// </summary>
        private static int AddMM = 9;
        private static int AddDD = 15;
    }
}
