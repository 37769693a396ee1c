using System;

namespace EiyouPathV50.Service.Classes
{
    /// <summary>
    /// Static rounding and number checks. Rounding works on doubles by scaling with a power of ten,
    /// so large values or many digits can overflow.
    /// </summary>
    public class MathService
    {
        /// <summary>指定した桁数で四捨五入する。</summary>
        /// <param name="dValue">丸める対象の倍精度浮動小数点数。</param>
        /// <param name="iDigits">戻り値の有効桁数の精度。</param>
        /// <returns>iDigits に等しい精度の数値に四捨五入された数値。</returns>
        /// <remarks>
        ///<para>備　考：</para>
        ///<para>0.0005 を小数点以下 3 桁目で四捨五入した場合、単純にMath.Roundを使うと0.000 となってしまう。
        ///<para>そこで、本メソッドではMath.Roundを使わずに四捨五入する。</para>
        ///<para>オーバーフローを起こす可能性があるので注意がいる。</para>
        /// </para>
        /// </remarks>
        public static double Round(double dValue, int iDigits)
        {
            // A negative iDigits rounds to tens, hundreds and so on. For example, iDigits = -1
            // gives dCoef = 0.1.
            double dCoef = System.Math.Pow(10, iDigits);

            // The nudge is added before the sign test. A negative input therefore moves toward
            // zero by the same amount.
            dValue = dValue + 0.00000001; 		//浮動小数点の計算誤差を考慮して、極小を加える。0.0025→0.00250000000001というようなことが発生する。

            // Half rounds away from zero. For example, 0.0005 with iDigits 3 gives 0.50001 + 0.5,
            // floored to 1, so the result is 0.001. Likewise 2.345 with iDigits 2 gives 2.35.
            return dValue > 0 ?
                System.Math.Floor((dValue * dCoef) + 0.5) / dCoef :
                System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
        }

        /// <summary>指定した桁数で切り上げを行う。</summary>
        /// <param name="dValue">切り上げの対象の倍精度浮動小数点数。</param>
        /// <param name="iDigits">戻り値の有効桁数の精度。</param>
        /// <returns>iDigits に等しい精度の数値に切り上げされた数値。</returns>
        public static double RoundUp(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            dValue = dValue + 0.00000001 / dCoef; //浮動小数点の計算誤差を考慮して、極小を加える。0.0025→0.00250000000001というようなことが発生する。

            // Adding just under 1 before flooring raises any remaining fraction to the next step.
            // For example, 1.231 with iDigits 2 gives 123.1 + 0.99999998, floored to 124, so the
            // result is 1.24.
            return dValue > 0 ?
                System.Math.Floor((dValue * dCoef) + 0.99999998) / dCoef :
                System.Math.Ceiling((dValue * dCoef) - 0.99999998) / dCoef;
        }

        /// <summary>指定した桁数で切り捨てを行う。</summary>
        /// <param name="dValue">切り捨ての対象の倍精度浮動小数点数。</param>
        /// <param name="iDigits">戻り値の有効桁数の精度。</param>
        /// <returns>iDigits に等しい精度の数値に切り捨てされた数値。</returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);
            // Truncates toward zero on both sides. For example, 1.239 gives 1.23 and -1.239 gives
            // -1.23. A tiny nudge is added to the scaled value to absorb floating-point error.
            return dValue > 0 ? System.Math.Floor(dValue * dCoef + 0.00000001) / dCoef :
                                System.Math.Ceiling(dValue * dCoef - 0.00000001) / dCoef;
        }

        /// <summary>
        /// 指定した文字列がdoubleか判定
        /// </summary>
		public static bool IsNumeric(string stTarget)
		{
			double dTarget;

            // NumberStyles.Any with a null provider uses the current culture. Thousands
            // separators, currency symbols, parentheses and exponents are accepted. A null or
            // empty string returns false.
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dTarget); 
		}

        /// <summary>
        /// 指定したオブジェクトがdoubleか判定
        /// </summary>
        public static bool IsNumeric(Object oTarget)
        {
            // oTarget must not be null, because ToString is called on it directly.
            return IsNumeric(oTarget.ToString());
        }

    }
}
