using System;
using System.Globalization;

namespace AltaLor.Classes
{
    public class MathService
    {
        // 小数比較時の誤差定数
        // ※必要に応じて値を変更してください。
        /// <summary>
        /// イプシロン
        /// </summary>
        private const double EPSILON = 0.0001;

        /// <summary>
        /// 四捨五入
        /// </summary>
        /// <param name="dValue">処理値</param>
        /// <param name="iDigits">有効桁数</param>
        /// <returns>丸め値</returns>
        public static double Round(double dValue, int iDigits)
        {
            double dCoef = Math.Pow(10, iDigits);

            // The small offset pushes values stored just below a half, such as 2.675 held as
            // 2.67499..., up to the intended rounding. It is added before the sign test, so it
            // also shifts negative values slightly toward zero.
            dValue += 1e-08;

            // Rounds halves away from zero: 2.5 with 0 digits gives 3, and -2.5 gives -3.
            return dValue > 0 ?
                Math.Floor(dValue * dCoef + 0.5) / dCoef :
                Math.Ceiling(dValue * dCoef - 0.5) / dCoef;
        }

        /// <summary>
        /// 切り上げ
        /// </summary>
        /// <param name="dValue">処理値</param>
        /// <param name="iDigits">有効桁数</param>
        /// <returns>丸め値</returns>
        public static double RoundUp(double dValue, int iDigits)
        {
            double dCoef = Math.Pow(10, iDigits);

            dValue += 1e-08 / dCoef;

            // Adding 0.99999998 rounds any fraction above about 2e-8 up, away from zero: 1.21 with
            // 1 digit gives 1.3.
            return dValue > 0 ?
                Math.Floor(dValue * dCoef + 0.99999998) / dCoef :
                Math.Ceiling(dValue * dCoef - 0.99999998) / dCoef;
        }

        /// <summary>
        /// 切り捨て
        /// </summary>
        /// <param name="dValue">処理値</param>
        /// <param name="iDigits">有効桁数</param>
        /// <returns>丸め値</returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = Math.Pow(10, iDigits);

            // Truncates toward zero for both signs: -1.29 with 1 digit gives -1.2.
            return dValue > 0 ? Math.Floor(dValue * dCoef + 0.00000001) / dCoef :
                                 Math.Ceiling(dValue * dCoef - 0.00000001) / dCoef;
        }

        /// <summary>
        /// Numeric型のチェック（文字列）
        /// </summary>
        /// <param name="stTarget">チェック対象</param>
        /// <returns>True：数値型/False：それ以外</returns>
        public static bool IsNumeric(string stTarget)
        {
            double dTarget;
            // NumberStyles.Any with the current culture accepts thousands separators, currency
            // symbols and surrounding spaces.
            return double.TryParse(stTarget, NumberStyles.Any, null, out dTarget);
        }

        /// <summary>
        /// Numeric型のチェック（型オブジェクト）
        /// </summary>
        /// <param name="oTarget">チェック対象</param>
        /// <returns>True：数値型/False：それ以外</returns>
        public static bool IsNumeric(object oTarget)
        {
            // A null oTarget throws here, because ToString is called on it.
            return IsNumeric(oTarget.ToString());
        }

        /// <summary>
        /// 与えられた値がゼロかどうかをチェックする。
        /// ※誤差定数EPSILON未満であればゼロとして判断する
        /// </summary>
        /// <param name="value">チェック対象値</param>
        /// <returns>True：ゼロ値/False：ゼロ以外</returns>
        public static bool IsZero(double value)
        {
            // Any negative value also counts as zero, since only the upper bound is tested.
            return value < EPSILON;
        }

        /// <summary>
        /// 与えられた値が等しいかどうかをチェックする。
        /// ※誤差定数EPSILON未満であれば等しいと判断する
        /// </summary>
        /// <param name="value1">チェック値1</param>
        /// <param name="value2">チェック値2</param>
        /// <returns>True：等しい/False：等しくない</returns>
        public static bool IsEquals(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < EPSILON;
        }

        /// <summary>
        /// 与えられた値がリミット以下かどうかをチェックする。
        /// ※誤差定数EPSILON未満であれば等しいと判断する
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns>True：リミット値未満/False：リミット値以上</returns>
        public static bool IsLater(double value1, double value2)
        {
            // True when value1 is below value2 or within EPSILON above it: 1.00005 against 1 gives
            // true.
            return value1 < value2 + EPSILON;
        }

        /// <summary>
        /// 与えられた値XがX>= [リミット]-EPSILONならばX=[リミット]となる。
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns>True：リミット値超/False：リミット値以下</returns>
        public static bool IsGreater(double value1, double value2)
        {
            // True when value1 is above value2 or within EPSILON below it: 0.99995 against 1 gives
            // true.
            return value1 > value2 - EPSILON;
        }
    }
}
