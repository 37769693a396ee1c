/*
 * Holds process-wide static settings and login state that other classes read, such as the group
 * and user IDs and isSystemKbn used by DBService and ContlorDL, and tax rates with start dates. It
 * also supplies small helpers. These compute BMI and its recommended range, parse strings to
 * numbers with 0 on failure, and format numeric strings through MathService rounding. Others name
 * weekdays in Japanese and pick a tax rate by date.
 */
using System;

using System.Data.OleDb;

namespace EiyouPath.Service.Classes
{
    public class NMService
    {
        /// <summary>
        /// ＢＭＩ適性体重計算
        /// </summary>
        /// <param name="age">年齢</param>
        /// <returns></returns>
        public static string CalcBmiAge(int age)
        {
            // Every int age falls into one branch, and under 18 gets the same range as 18 to 49.
            // For example, 55 yields "20.0 ～ 24.9". The result is display text, not numbers.
            string ret = "";

            if (age < 18)
            {
                ret = "18.5 ～ 24.9";
            }
            else if (age >= 18 && age <= 49)
            {
                ret = "18.5 ～ 24.9";
            }
            else if (age >= 50 && age <= 69)
            {
                ret = "20.0 ～ 24.9";
            }
            else if (age >= 70)
            {
                ret = "21.5 ～ 24.9";
            }

            return ret;
        }

        /// <summary>
        /// ＢＭＩを計算
        /// </summary>
        /// <param name="height">身長</param>
        /// <param name="weight">体重</param>
        /// <returns>BMI</returns>
        public static double CalcBmi(double height, double weight)
        {
            //0のときは0を返す
            if ((height != 0.0) && (weight != 0.0))
            {
                //BMI = 体重(kg) ÷ (身長(cm) * 0.01 * 身長(cm) * 0.01
                height = height * 0.01;
                // Height is given in centimetres and becomes metres first, so 170 cm and 65 kg
                // give 65 / (1.7 × 1.7) ≈ 22.49. Only zero is screened out; negative inputs pass
                // through.
                double bmi = weight / (height * height);
                return bmi;
            }
            else 
            {
                return 0;
            }
        }

        #region 型変換
        /// <summary>
        /// 文字列をFloatに変換
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static Single ConvertToFloat(string toConvert)
        {
            Single result;
            try
            {
                // Parse uses the current culture. Null, empty or non-numeric text becomes 0, the
                // same as a real "0".
                result = Single.Parse(toConvert);
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 文字列をIntに変換
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static int ConvertToInt(string toConvert)
        {
            int result;
            try
            {
                // Int32.Parse accepts no decimal point, so "12.5" also gives 0, as do overflow and
                // null.
                result = Int32.Parse(toConvert);
            }
            catch
            {
                result = 0;
            }

            return result;
        }
		
		/// <summary>
		/// 文字列をDoubleに変換
		/// </summary>
		/// <param name="toConvert"></param>
		/// <returns></returns>
		public static double ConvertToDouble(string toConvert)
		{
			double result;
			try
			{
				result = Double.Parse(toConvert);
			}
			catch
			{
				result = 0;
			}
			
			return result;
		}
		#endregion
        
		#region CheckType
        public static bool IsNumeric(string nums)
        {
            try
            {
                // Double.Parse throws on null or non-numeric text, which lands in the catch. The
                // default style allows thousands separators, so "1,000" passes. The NaN and
                // infinity checks reject symbols such as "NaN" that Parse accepts.
                Double result2 = Double.Parse(nums);

                Double regularCheck = Convert.ToDouble(nums);

                if (Double.IsNaN(regularCheck)) { return false; }
                if (Double.IsInfinity(regularCheck)) { return false; }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsDate(string dts)
        {
            try
            {
                // Uses the current culture's date formats. Any parse failure, including null,
                // returns false.
                System.DateTime result = DateTime.Parse(dts);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 値表示
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string RoundValue(string nums)
        {
            double numbers = 0;
            string convNums = "";

            if (IsNumeric(nums))
            {
                numbers = Convert.ToDouble(nums);
                // Rounds to one decimal with MathService.Round, then uses the default ToString. So
                // "3.14159" gives "3.1", but "3.04" gives "3" with no trailing zero. Non-numeric
                // input returns an empty string.
                convNums = Convert.ToString(MathService.Round(numbers, 1));
            }

            return convNums;
        }

        /// <summary>
        /// 値表示
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string RoundCalorie(string nums)
        {
            double numbers = 0;
            string convNums = "";

            if (IsNumeric(nums))
            {
                numbers = Convert.ToDouble(nums);
                // Rounds to whole numbers, so "250.5" gives "251".
                convNums = Convert.ToString(MathService.Round(numbers, 0));
            }

            return convNums;
        }
		
		/// <summary>
		/// 小数第1位までの書式で表示
		/// </summary>
		/// <param name="nums"></param>
		/// <returns></returns>
		public static string SimpleRoundValue(string nums)
		{
			double numbers = 0;
			string convNums = "";
			
			if (IsNumeric(nums))
			{
				numbers = Convert.ToDouble(nums);
				// The "#0.0" format always shows one decimal, so "3" becomes "3.0". Here the
				// format does the rounding, not MathService.Round.
				convNums =	numbers.ToString("#0.0");
			}
			
			return convNums;
		}

		
		/// <summary>
		/// 値比較用
		/// </summary>
		/// <param name="nums"></param>
		/// <returns></returns>
		public static string RoundValues(string nums)
		{
			double numbers = 0;
			string convNums = "";
			
			if (IsNumeric(nums))
			{
				numbers = Convert.ToDouble(nums);
				// Clamps before rounding: "-5" gives "0" and "1500000" gives "999999.99". Exactly
				// 1000000 is not clamped, because the test is strictly greater.
				if (numbers < 0)
				{
				numbers =0;
				}
				if (numbers > 1000000)
				{
					numbers =999999.99;
				}
				convNums = Convert.ToString(MathService.Round(numbers, 2));
			}
			
			return convNums;
		}
        #endregion

		/// <summary>
		/// 曜日取得
		/// </summary>
		/// <param name="rDate">DateTime( e.g.#2001/12/31# )</param>
		/// <param name="rFlg">1:月,2:月曜日,3:(月)</param>
		/// <returns>曜日文字１字(火、月、火、等)</returns>
		/// <remarks></remarks>
		public static string ConvertToWeekDay(DateTime rDate, int rFlg)
		{
			string ret = "";
			switch (rDate.DayOfWeek)
			{
				case DayOfWeek.Monday:
					ret = "月";
					break;
				case DayOfWeek.Tuesday:
					ret = "火";
					break;
				case DayOfWeek.Wednesday:
					ret = "水";
					break;
				case DayOfWeek.Thursday:
					ret = "木";
					break;
				case DayOfWeek.Friday:
					ret = "金";
					break;
				case DayOfWeek.Saturday:
					ret = "土";
					break;
				case DayOfWeek.Sunday:
					ret = "日";
					break;
			}

			// For example, a Monday with rFlg 3 gives "(月)", and any flag other than 2 or 3 leaves
			// the single character.
			switch (rFlg){
                case 2:
				    ret = ret + "曜日";
				    break;
			    case 3:
				    ret = "(" + ret + ")";
				    break;
			}
			
			return ret;
		}



		#region コンフィグ
		public static bool isFoodSettingChanged = false;

        public static bool isVariousSettingChanged = false;
        public static bool isFoodManagementChanged = false;
        public static bool isMeyasuChanged = false;
        public static bool isOrderSettingChanged = false;
        public static bool isOrderChanged = false;
        public static bool isFoodUnitSettingChanged = false;
        public static bool isFoodGuideSettingChanged = false;

        public static bool isPrintMessage = false;
        public static bool isNutritionOrderChanged = false;
        public static bool isOrderHistoryChanged = false;
		#endregion

		public static bool isForGaldenex = false;
		public static bool isExcelOut = false;
		public static bool isOrderIO = false;
		public static bool isMainLoaded = false;
		public static bool isPersonalAuth = false;
		
		public static double MaxCons = 9999999.99;

		public static int minNoOfPersons = -2000;
		public static int maxNoOfPersons = 2000;


		/// <summary>
		/// Rates are whole percentages paired with start dates. MinValue marks a date as unset,
		/// which is how GetTax decides which pairs apply.
		/// </summary>
		public static int isTax1 = 5;
		public static DateTime isTaxDate1 = System.DateTime.MinValue;
		public static int isTax2 = 8;
		public static DateTime isTaxDate2 = System.DateTime.MinValue;
		public static int isTax3 = 0;
		public static DateTime isTaxDate3 = System.DateTime.MinValue;
		public static int isTaxCalcKbn = 1;

		public static int isDecimalPoint = 0;
		public static bool isSunitDsp = true;								


		#region オプション変数
        public static int isScrappage = 0;  //切捨て区分

		//システム区分
		public static int isSystemKbn = 0;
		#endregion

		#region ログイン情報
		//グループＩＤ
        public static string isGroupId = "0000";
        //ユーザーＩＤ
        public static string isUserId = "0000";
        #endregion



        #region 各種情報取得
        /// <summary>
        /// 消費税取得
        /// </summary>
        /// <param name="TaxDate"></param>
        /// <returns></returns>
        public static int GetTax(System.DateTime TaxDate)
		{
			// 8 is returned only while isTaxDate1 is unset. Rate 2 applies only if isTaxDate2 is
			// set, later than isTaxDate1, and on or before TaxDate, so on isTaxDate2 itself
			// rate 2 applies. Rate 3 is checked only after rate 2 applies.
			int	rTax = 8;
			
			// TaxDate is never compared with isTaxDate1, so once that date is set every date gets
			// at least isTax1. For example, with rates 5 and 8 and a TaxDate before isTaxDate2, 5
			// is returned.
			if (NMService.isTaxDate1 != System.DateTime.MinValue)
			{
				rTax = NMService.isTax1;
				if (NMService.isTaxDate2 != System.DateTime.MinValue && NMService.isTaxDate2 <= TaxDate && NMService.isTaxDate1 < NMService.isTaxDate2)
				{
					rTax = NMService.isTax2;
					if (NMService.isTaxDate3 != System.DateTime.MinValue && NMService.isTaxDate3 <= TaxDate && NMService.isTaxDate2 < NMService.isTaxDate3)
					{
						rTax = NMService.isTax3;
					}
				}
			}
			return rTax;
		}

        /// <summary>
        /// 消費税
        /// </summary>
        public static int TaxCalcKbn
        {
            get { return isTaxCalcKbn; }
            set { isTaxCalcKbn = value; }
        }

        /// <summary>
        /// 小数桁数
        /// </summary>
        public static int DecimalPoint
        {
            get { return isDecimalPoint; }
            set { isDecimalPoint = value; }
        }

		/// <summary>
		/// 端数区分
		/// </summary>
		public static int Scrappage
		{
			get { return isScrappage;	}
			set { isScrappage = value;	}
		}
		
        /// <summary>
		/// 消費税文字列取得
		/// </summary>
		/// <param name="TaxDate">消費税取得日</param>
		/// <returns></returns>
		public static string strTaxCalcKbn(System.DateTime TaxDate)
		{
			// Builds text, not a number. With a rate of 8 and isTaxCalcKbn 1 the result is "(8 /
			// 100)  + 0.5". Kbn 2 adds 0.99999 instead, and other values add nothing.
			int rTax = GetTax(TaxDate);
			
			string	strCalc = "(" + rTax + " / 100) ";
			if (NMService.isTaxCalcKbn == 2)
			{
				strCalc = strCalc + " + 0.99999";
			}
			else if (NMService.isTaxCalcKbn == 1)
			{
				strCalc = strCalc + " + 0.5";
			}
			return strCalc;
        }
        #endregion
    }
}
