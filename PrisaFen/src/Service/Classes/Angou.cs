/*
 * Builds and parses a fixed-layout key that packs a system code, an encoded company code, a
 * feature bitmask, a version, an encoded password, an online flag and a two-digit sequence number.
 * Each Set method produces one segment, and SetAngou concatenates them in layout order. ChkKey and
 * GetAngou slice a key at fixed offsets and pass each slice to its Get method; ChkKey then
 * compares the decoded company code and password with the caller's values. All methods are static
 * and share no state.
 */
using System;
using PrisaFen.Service.Data;

namespace PrisaFen.Service.Classes
{
    class Angou
    {
        /// <summary>
        /// 暗号キーチェック処理
        /// </summary>
        /// <param name="key">暗号キー</param>
        /// <param name="id">会社コード</param>
        /// <param name="pas">パスワード</param>
        /// <returns>True:成功    False:失敗</returns>
        public static bool ChkKey(string key, string id, string pas)
        {
            // Null and wrong-length keys return false before any slicing, so the fixed offsets
            // below stay inside the string.
            if (key == null) return false; //キーが空の場合
            if (key.Length != 39) return false; //暗号キーの長さ

            // Layout by offset: 0-2 system, 3-14 company code, 15-18 feature bits, 19-21 version,
            // 22-33 password, 34-36 online flag, 37-38 sequence; 3+12+4+3+12+3+2 = 39.
            AngouKey Angou = new AngouKey();

            Angou.SystemKbn = GetSystem(key.Substring(0, 3)); //システム区分
            Angou.UserId = GetUserId(key.Substring(3, 12)); //ユーザID
            Angou.Opt = GetOpt(key.Substring(15, 4)); //O.P.T.
            Angou.Ver = GetVer(key.Substring(19, 3)); //バージョン
            Angou.Password = GetPassword(key.Substring(22, 12)); //パスワード
            Angou.OnlineKbn = GetOnline(key.Substring(34, 3)); //オンライン区分
            // int.Parse throws FormatException on non-digit characters, and GetOpt throws the same
            // way on non-hex text. A key of the right length can therefore raise an exception
            // instead of returning false.
            Angou.No = int.Parse(key.Substring(37, 2));  //連番

            // Only four fields decide the result: the system character, the company code, the
            // password and the feature range. Version, online flag and sequence are decoded but
            // not checked.
            if (Angou.SystemKbn < 0) return false;
            if (Angou.UserId != id) return false;
            if (Angou.Password != pas) return false;
            if (Angou.Opt == "") return false;

            return true;
        }

        /// <summary>
        /// 暗号キー解析処理
        /// </summary>
        /// <param name="Key">暗号キー</param>
        /// <returns>暗号情報</returns>
        public static AngouKey GetAngou(String Key)
        {
            // Uses the same slicing as ChkKey but without the null or length check: a null Key
            // throws NullReferenceException, and one shorter than 39 characters throws
            // ArgumentOutOfRangeException.
            AngouKey Angou = new AngouKey()
            {
                SystemKbn = GetSystem(Key.Substring(0, 3)),       //システム区分
                UserId = GetUserId(Key.Substring(3, 12)),         //ユーザID
                Opt = GetOpt(Key.Substring(15, 4)),               //O.P.T.
                Ver = GetVer(Key.Substring(19, 3)),               //バージョン
                Password = GetPassword(Key.Substring(22, 12)),    //パスワード
                OnlineKbn = GetOnline(Key.Substring(34, 3)),            //オンライン区分
                No = int.Parse(Key.Substring(37, 2))              //連番
            };

            return Angou;
        }

        /// <summary>
        /// 暗号作成処理　
        /// </summary>
        /// <param name="SystemKbn">システム区分</param>
        /// <param name="UserId">会社コード</param>
        /// <param name="Statistics">統計集計</param>
        /// <param name="Cooking">調理指示書</param>
        /// <param name="Order">発注システム</param>
        /// <param name="Nutritionalguidance">栄養指導</param>
        /// <param name="WeekMenu">週間献立表</param>
        /// <param name="Mealbalance">間食摂取</param>
        /// <param name="Allergy">アレルギー等</param>
        /// <param name="Report">報告書</param>
        /// <param name="Cost">原価管理</param>
        /// <param name="Ver">バージョン</param>
        /// <param name="Password">パスワード</param>
        /// <param name="Online">オンライン</param>
        /// <param name="No">連番</param>
        /// <returns>暗号キー</returns>
        public static String SetAngou(
            int SystemKbn,
            string UserId,
            int Statistics,
            int Cooking,
            int Order,
            int Nutritionalguidance,
            int WeekMenu,
            int Mealbalance,
            int Allergy,
            int Report,
            int Cost,
            string Ver,
            string Password,
            int Online,
            int No
        )
        {
            // The segment order matches the offsets ChkKey reads. No.ToString("00") stays two
            // characters only for 0-99, and an empty Ver adds nothing, which shortens the key by
            // three characters.
            return SetSystem(SystemKbn) + SetUserId(UserId) + SetOpt(Statistics, Cooking, Order, Nutritionalguidance, WeekMenu, Mealbalance, Allergy, Report, Cost) + SetVer(Ver) + SetPassword(Password) + SetOnline(Online) + No.ToString("00");
        }

        /// <summary>
        /// 会社コード作成処理　
        /// </summary>
        /// <param name="UserId">会社コード</param>
        /// <returns>会社コード</returns>
        public static String SetUserId(string UserId)
        {
            string SetText = "";
            string SetStr = "";
            string Setint = "";
            string Setint2 = "";
            int wInt = 0;
            int len = UserId.Length;
            string wUserId = "";
            // UserId needs at least five characters, with digits at positions 2-4; shorter input
            // throws ArgumentOutOfRangeException and non-digits there throw FormatException.
            string SUserId = UserId.Substring(0, 2);

            wUserId = UserId.Substring(2, len - 2);
            SetText = Fanction.AlphaToNum(SUserId);
            // The three digits are stored as their complement to 1000, for example "123" becomes
            // 877; GetUserId undoes this with the same subtraction.
            wInt = 1000 - int.Parse(wUserId.Substring(0, 3));
            SetStr = wInt.ToString("000");
            string se = wUserId.Substring(3);
            for (int i = 0; i < se.Length; i++)
            {
                // Each remaining character gets a "0" in front of it, so "45" becomes "0405"
                // before it is passed to Fanction.NumToAlpha.
                Setint2 = Setint2 + "0" + se[i];
            }

            Setint = Fanction.NumToAlpha(Setint2);
            string s = "12345";
            int l = Setint.Length;
            // Pads to five characters with the matching tail of "12345": a 3-character result gets
            // "45" appended, and a result of five or more is left unchanged.
            if (l < 5)
            {
                Setint = Setint + s.Substring(l, 5 - l);
            }

            // GetUserId reads this back at offsets 0-2, 3-7 and 8-11, which assumes the padded
            // part is exactly five characters and the converted prefix exactly four.
            return SetStr + Setint + SetText;
        }

        /// <summary>
        /// 会社コード解析処理　
        /// </summary>
        /// <param name="key">会社コード</param>
        /// <returns>会社コード</returns>
        public static String GetUserId(string key)
        {
            string SetText = "";
            string SetText2 = "";
            int SetStr = 0;
            int len = key.Length;
            string wUserId = "";
            string wUserId2 = "";
            // Requires at least 12 characters. The last four are converted back and placed first
            // in the result, before the complement digits and the middle part.
            string KUserId = key.Substring(8, 4);

            wUserId = key.Substring(0, 3);
            wUserId2 = key.Substring(3, 5);
            string wUserId3 = key.Substring(2, len - 2);

            string n = Fanction.NumToAlpha(KUserId);
            // Undoes the complement from SetUserId: "877" gives 123, formatted back to three
            // digits.
            SetStr = 1000 - int.Parse(wUserId);
            SetText = SetStr.ToString("000");
            SetText2 = Fanction.AlphaToNumRet(wUserId2);
            return n + SetText + SetText2;
        }

        /// <summary>
        /// Decodes the same 12-character layout as GetUserId, except that the middle five
        /// characters go to Fanction.AlphaToNumRet00 instead of AlphaToNumRet.
        /// </summary>
        public static string GetUserId00(string key)
        {
            string SetText = "";
            string SetText2 = "";
            int SetStr = 0;
            int len = key.Length;
            string wUserId = "";
            string wUserId2 = "";
            string KUserId = key.Substring(8, 4);

            wUserId = key.Substring(0, 3);
            wUserId2 = key.Substring(3, 5);
            string wUserId3 = key.Substring(2, len - 2);

            string n = Fanction.NumToAlpha(KUserId);
            SetStr = 1000 - int.Parse(wUserId);
            SetText = SetStr.ToString("000");
            SetText2 = Fanction.AlphaToNumRet00(wUserId2);
            return n + SetText + SetText2;
        }

        /// <summary>
        /// パスワード作成処理　
        /// </summary>
        /// <param name="Password">パスワード</param>
        /// <returns>パスワード</returns>
        public static String SetPassword(string Password)
        {
            string SetText = "";
            int SetStr;
            string wPassword = "";
            string Setint = "";
            int len = Password.Length;

            // Requires three leading digits, complemented to 1000 as in SetUserId; shorter or
            // non-numeric input throws.
            SetStr = 1000 - int.Parse(Password.Substring(0, 3));
            string sss = SetStr.ToString("000");
            wPassword = Password.Substring(3);
            for (int i = 0; i < wPassword.Length; i++)
            {
                Setint = Setint + "0" + wPassword[i];
            }

            SetText = Fanction.NumToAlpha(Setint);
            string s = "1234567";
            int l = SetText.Length;
            // Pads to seven characters with the tail of "1234567". With "ds" and the three digits,
            // the segment is then twelve characters whenever the converted part is at most seven.
            if (l < 7)
            {
                SetText = SetText + s.Substring(l, 7 - l);
            }

            return "ds" + SetStr.ToString("000") + SetText;
        }

        /// <summary>
        /// パスワード解析処理　
        /// </summary>
        /// <param name="key">パスワード</param>
        /// <returns>パスワード</returns>
        public static String GetPassword(string key)
        {
            string stext = "";
            int SetStr;

            // A segment without the "ds" prefix decodes to an empty string, which in ChkKey
            // matches only an empty pas.
            if (key.Substring(0, 2) != "ds")
            {
                return "";
            }

            // Characters 2-4 hold the complemented digits. Everything from index 5, including any
            // padding added by SetPassword, goes to Fanction.AlphaToNumRet.
            SetStr = 1000 - int.Parse(key.Substring(2, 3));
            SetStr.ToString();

            stext = Fanction.AlphaToNumRet(key.Substring(5));

            return SetStr.ToString("000") + stext;
        }

        /// <summary>
        /// O.P.T.作成処理　
        /// </summary>
        /// <param name="Statistics">統計集計</param>
        /// <param name="Cooking">調理指示書</param>
        /// <param name="Order">発注システム</param>
        /// <param name="Nutritionalguidance">栄養指導</param>
        /// <param name="WeekMenu">週間献立表</param>
        /// <param name="Mealbalance">間食摂取</param>
        /// <param name="Allergy">アレルギー等</param>
        /// <param name="Report">報告書</param>
        /// <param name="Cost">原価管理</param>
        /// <returns>O.P.T.</returns>
        public static string SetOpt(
            int Statistics,
            int Cooking,
            int Order,
            int Nutritionalguidance,
            int WeekMenu,
            int Mealbalance,
            int Allergy,
            int Report,
            int Cost
        )
        {
            int Result = 0;
            // wBin[n] equals 2 to the power 15-n. Only indexes 4 to 12 are used, so the nine flags
            // take the values 2048 down to 8.
            int[] wBin = { 32768, 16384, 8192, 4096, 2048, 1024, 512, 256, 128, 64, 32, 16, 8, 4, 2, 1 };

            // A flag counts only when it equals exactly 1; any other value, including 2, leaves
            // its bit clear.
            if (Statistics == 1) Result |= wBin[4];
            if (Cooking == 1) Result |= wBin[5];
            if (Order == 1) Result |= wBin[6];
            if (Nutritionalguidance == 1) Result |= wBin[7];
            if (WeekMenu == 1) Result |= wBin[8];
            if (Mealbalance == 1) Result |= wBin[9];
            if (Allergy == 1) Result |= wBin[10];
            if (Report == 1) Result |= wBin[11];
            if (Cost == 1) Result |= wBin[12];

            // Adding 32768 keeps the lowercase hex at four digits. No flags give "8000" and all
            // nine give 36856, which is "8ff8". For example, Statistics plus Cost give
            // 32768+2048+8 = 34824, which is "8808".
            Result += 32768;
            string s = Convert.ToString(Result, 2);
            return Convert.ToString(Result, 16);
        }

        /// <summary>
        /// O.P.T.解析処理　
        /// </summary>
        /// <param name="key">O.P.T.</param>
        /// <returns>O.P.T.</returns>
        public static string GetOpt(string key)
        {
            // Accepts upper- or lowercase hex. The range 32768-36856 is exactly what SetOpt can
            // produce, and any value outside it returns "", so ChkKey rejects the key.
            int SetText = Convert.ToInt32(key, 16);
            if (SetText < 32768 || SetText > 36856)
            {
                return "";
            }
            // Returns 16 binary digits: for example "8808" gives "1000100000001000". The leading 1
            // is the offset bit, and the flags sit at positions 4 to 12.
            return Convert.ToString(SetText, 2);
        }

        /// <summary>
        /// オンライン作成処理　
        /// </summary>
        /// <param name="OnlineKbn">オンライン区分</param>
        /// <returns>オンライン区分</returns>
        public static string SetOnline(int OnlineKbn)
        {
            string SetText = "";
            if (OnlineKbn == 0)
            {
                SetText = "10D";
            }
            else
            {
                SetText = "20O";
            }
            return SetText;
        }

        /// <summary>
        /// オンライン解析処理　
        /// </summary>
        /// <param name="key">オンライン</param>
        /// <returns>オンライン区分</returns>
        public static int GetOnline(string key)
        {
            int SetText = 0;
            // Only "10D" decodes to 0 and any other text decodes to 1, so every nonzero input to
            // SetOnline comes back as 1.
            if (key == "10D")
            {
                SetText = 0;
            }
            else
            {
                SetText = 1;
            }
            return SetText;
        }

        /// <summary>
        /// システム作成処理　
        /// </summary>
        /// <param name="SystemKbn">システム区分</param>
        /// <returns>システム区分</returns>
        public static string SetSystem(int SystemKbn)
        {
            string SetText = "";
            if (SystemKbn == 0)
            {
                SetText = "78M";
            }
            else
            {
                SetText = "92F";
            }
            return SetText;
        }

        /// <summary>
        /// システム解析処理　
        /// </summary>
        /// <param name="key">システム</param>
        /// <returns>システム区分</returns>
        public static int GetSystem(string key)
        {
            int SetText = 0;
            // Only the third character is inspected: "M" gives 1, "F" gives 0 and anything else
            // gives -1, which ChkKey treats as failure.
            if (key.Substring(2, 1) != "M"
                && key.Substring(2, 1) != "F")
            {
                return -1;
            }
            if (key.Substring(2, 1) == "M")
            {
                SetText = 1;
            }
            return SetText;
        }

        /// <summary>
        /// バージョン作成処理　
        /// </summary>
        /// <param name="ver">バージョン</param>
        /// <returns>バージョン</returns>
        public static string SetVer(string ver)
        {
            string SetText = "";
            // An empty version yields an empty segment. A one-character version gets a "vC" prefix
            // and a longer one gets only a "v" prefix, so only one- and two-character versions
            // fill three characters.
            if (ver.Length == 0)
            {
                return SetText;
            }
            if (ver.Length == 1)
            {
                SetText = "vC" + ver;
            }
            else
            {
                SetText = "v" + ver;
            }
            return SetText;
        }

        /// <summary>
        /// バージョン解析処理
        /// </summary>
        /// <param name="key">バージョン</param>
        /// <returns>バージョン</returns>
        public static string GetVer(string key)
        {
            string SetText = "  ";
            // Decodes by prefix: "vC5" gives "5" and "v12" gives "12", while text starting with
            // neither returns two spaces.
            if (key.Substring(0, 2) == "vC")
            {
                SetText = key.Substring(2, 1);
            }
            else if (key.Substring(0, 1) == "v")
            {
                SetText = key.Substring(1, 2);
            }
            return SetText;
        }

        /// <summary>
        /// ネット区分作成処理　
        /// </summary>
        /// <param name="NetKbn">ネット区分</param>
        /// <returns>ネット区分</returns>
        public static string SetNet(int NetKbn)
        {
            string SetText = "";
            // Only exactly 1 maps to "32T", and GetNet returns 1 only for "32T"; every other value
            // maps to "42F" and to 0.
            if (NetKbn == 1)
            {
                SetText = "32T";
            }
            else
            {
                SetText = "42F";
            }
            return SetText;
        }

        /// <summary>
        /// ネット区分解析処理
        /// </summary>
        /// <param name="Kbn">ネット区分</param>
        /// <returns>ネット区分</returns>
        public static int GetNet(string Kbn)
        {
            int SetText = 0;
            if (Kbn == "32T")
            {
                SetText = 1;
            }
            else
            {
                SetText = 0;
            }
            return SetText;
        }

        /// <summary>
        /// スキーマパスワード作成
        /// </summary>
        /// <param name="schema">スキーマ</param>
        /// <returns>スキーマパスワード</returns>
        public static String GetSchemaPass(string schema)
        {
            int len = 0;
            len = schema.Length;
            // Writes the length in decimal without padding, between a fixed prefix and the schema
            // text, then adds a fixed suffix. For example, "abc" gives "yk3abcxt".
            return "yk" + len + schema + "xt";
        }
    }
}
