#region □ using statement
using System;
using System.Globalization;
#endregion

namespace EiyouPathV90.Service.Classes
{ 
	/// <summary>
	/// クラス
	/// </summary>
	/// <para>[メソッド]</para>
	/// <para>　四捨五入:$Round</para>
	/// <para>　数値判定:$IsNumeric</para>
	public class MathService 
	{
		#region □ メソッド (パブリック)
		/// <summary>
		/// 四捨五入
		/// </summary>
		/// <param name="dValue">数値</param>
		/// <param name="iDigits">丸め桁数</param>
		/// <return>丸め値</return>
		public static double Round(double dValue, int iDigits)
		{
			double dCoef = System.Math.Pow(10, iDigits);
			dValue = dValue + 0.00000001;
			return dValue > 0 ? System.Math.Floor(dValue * dCoef + 0.5) / dCoef : System.Math.Ceiling(dValue * dCoef - 0.5) / dCoef;
		}
		/// <summary>
		/// 数値判定
		/// </summary>
		/// <param name="stTarget">文字列</param>
		/// <return>判定結果</return>
        public static bool IsNumeric(string stTarget)
        {
            double result;
            return double.TryParse(stTarget, NumberStyles.Any, null, out result);
        }
		/// <summary>
		/// 数値判定
		/// </summary>
		/// <param name="oTarget">オブジェクト</param>
		/// <return>判定結果</return>
		public static bool IsNumeric(object oTarget)
		{
            return MathService.IsNumeric(oTarget.ToString());
		}

		/// <summary>
		/// 小数点切り上げ
		/// </summary>
		/// <para>　　　丸め桁数が小数点第二位の場合。小数点四捨五入は0.005でうまくいかないので</para>
		/// <para>　　　こちらを使うとうまくいく（いかない場合もあり）</para>
		/// <param name="dValue">値</param>
		/// <param name="iDigits">丸め桁数</param>
		/// <return>丸められた数値</return>
		public static double RoundUp(double dValue, int iDigits)
		{
			double dCoef = System.Math.Pow(10, iDigits);
			dValue = dValue + 0.00000001 / dCoef;
			return dValue > 0 ? System.Math.Floor(dValue * dCoef + 0.99999998) / dCoef : System.Math.Ceiling(dValue * dCoef - 0.99999998) / dCoef;
		}

		/// <summary>
		/// 小数点切り捨て
		/// </summary>
		/// <param name="dValue">値</param>
		/// <param name="iDigits">丸め桁数</param>
		/// <return>丸められた数値</return>
		public static double ToRoundDown(double dValue, int iDigits)
		{
			double dCoef = System.Math.Pow(10, iDigits);
			return dValue > 0 ? System.Math.Floor(dValue * dCoef + 0.00000001) / dCoef : System.Math.Ceiling(dValue * dCoef - 0.00000001) / dCoef;
		}
		#endregion
	}
}
