/*
 * Rounding and numeric-check helpers for double. Round, RoundUp and ToRoundDown scale by
 * 10^iDigits, apply Floor or Ceiling by sign and scale back. Each first adds a tiny offset, so
 * binary values just under a decimal boundary land on it.
 */
using System;

namespace EiyouPath.Service.Classes
{
    public class MathService
    {
        /// <summary>
        /// 四捨五入
        /// </summary>
        /// <param name="dValue">数値</param>
        /// <param name="iDigits">小数点以下の桁数</param>
        /// <returns></returns>
        public static double Round(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            double dTest1;
            double dTest2;

            // With 1.25 and one digit: 1.25000001 × 10 + 0.5 = 13.0000001, which floors to 13 and
            // gives 1.3.
            dValue = dValue + 0.00000001;
            dTest1 = dValue * dCoef - 0.5;
            dTest2 = dValue * dCoef + 0.5;

            return dValue > 0 ? System.Math.Floor(dTest2) / dCoef : System.Math.Ceiling(dTest1) / dCoef;
        }

        public static double RoundUp(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            double dTest1;
            double dTest2;

            // The offset is divided by dCoef, and nearly 1 is added before Floor, so any excess
            // past the digit rounds up. For example, 1.21 at one digit gives 12.1 + 0.99999998,
            // which floors to 13 and gives 1.3, while 1.2 stays 1.2.
            dValue = dValue + 0.00000001 / dCoef;
            dTest1 = dValue * dCoef - 0.99999998;
            dTest2 = dValue * dCoef + 0.99999998;

            return dValue > 0 ? System.Math.Floor(dTest2) / dCoef : System.Math.Ceiling(dTest1) / dCoef;
        }

        /// <summary>
        /// 常に切捨て
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            // Truncates toward zero. The offset keeps 0.29 at two digits from becoming 0.28,
            // because 0.29 × 100 is just below 29 in binary.
            return dValue > 0 ? System.Math.Floor((dValue + 0.00000001) * dCoef) / dCoef : System.Math.Ceiling((dValue - 0.00000001) * dCoef) / dCoef;
        }

        /// <summary>
        /// 数値に変換出来るかどうかをチェック
        /// </summary>
        /// <param name="stTarget">数値に変換出来るかどうかをチェックする対象文字列</param>
        /// <returns>True:数値に出来る, False:数値に出来ない</returns>
        public static bool IsNumeric(string stTarget)
        {
            double dNumResult;
            // NumberStyles.Any with a null provider uses the current culture and accepts currency
            // symbols, thousands separators, parentheses and exponents. A null string gives false.
            return double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out dNumResult);
        }



        /// <summary>
        /// 数値に変換出来るかどうかをチェック
        /// </summary>
        /// <param name="oTarget">数値に変換出来るかどうかをチェックする対象</param>
        /// <returns>True:数値に出来る, False:数値に出来ない</returns>
        public static bool IsNumeric(object oTarget)
        {
            // A null oTarget throws NullReferenceException from ToString.
            return IsNumeric(oTarget.ToString());
        }

    }
}
