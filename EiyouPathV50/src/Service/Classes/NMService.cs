/*
 * Process-wide static settings and helpers. Public static flags and values, such as the
 * consumption-tax rates with their start dates, the rounding and decimal modes and the numeric
 * limits, are read and written directly by any caller and are shared by the whole application with
 * no locking. The helper methods are stateless conversions except the tax ones: GetTax picks a
 * rate from the three rate-and-date pairs, and strTaxCalcKbn turns that rate and isTaxCalcKbn into
 * a text expression. The parsing helpers return 0, false or an empty string instead of throwing,
 * so bad input cannot be told apart from a real zero.
 */
using System;
using System.Windows.Forms;

namespace EiyouPathV50.Service.Classes
{
    /// <summary>
    /// Description of NMService.
    /// </summary>
    public class NMService
    {
        /// <summary>
        /// These change flags start as false and are plain public fields; any form can set or clear
        /// them, and every reader sees the last write.
        /// </summary>
        public static bool isFoodSettingChanged = false;
        public static bool isVariousSettingChanged = false;
        public static bool isFoodManagementChanged = false;
        public static bool isMeyasuChanged = false;
        public static bool isOrderSettingChanged = false;

        public static bool isOrderChanged = false;

        /// <summary>
        /// 食材単位設定更新可否 2009.06.22
        /// </summary>
        public static bool isFoodUnitSettingChanged = false;

        /// <summary>
        /// 食品名更新画面更新可否 2009.12.01
        /// </summary>
        public static bool isFoodGuideSettingChanged = false;

        // 発注プリント時のメッセージを出さない 2010.02.05
        public static bool isPrintMessage = false;

        // 栄養発注　比較　給与を交互へ　2010.02.06
        public static bool isNutritionOrderChanged = false;

        // 注文履歴リスト 2010.02.26
        public static bool isOrderHistoryChanged = false;

        //発注様式 2010.08.29
        public static bool isForYamato = false;

        public static bool isExcelOut = false;

        //入出庫登録 2014/03/17
        public static bool isOrderIO = false;

        /// <summary>
        /// 即日発効チェック
        /// </summary>
        public static bool isMainLoaded = false;

        //20210619 追記
        public static bool isPersonalAuth = false;



        /// <summary>
        /// 食事量上限
        /// </summary>
        public static double MaxCons = 9999999.99;

        /// <summary>
        /// 人数下限
        /// </summary>
        public static int minNoOfPersons = -2000;

        /// <summary>
        /// 人数上限
        /// </summary>
        public static int maxNoOfPersons = 2000;

        /// <summary>
        /// 消費税率1
        /// </summary>
        public static int isTax1 = 5;

        /// <summary>
        /// 消費税率1：適用開始日
        /// </summary>
        public static DateTime isTaxDate1 = DateTime.MinValue;

        /// <summary>
        /// 消費税率2
        /// </summary>
        public static int isTax2 = 8;

        /// <summary>
        /// 消費税率2：適用開始日
        /// </summary>
        public static DateTime isTaxDate2 = DateTime.MinValue;

        /// <summary>
        /// 消費税率3
        /// </summary>
        public static int isTax3 = 0;

        /// <summary>
        /// 消費税率3：適用開始日
        /// </summary>
        public static DateTime isTaxDate3 = DateTime.MinValue;

        /// <summary>
        /// 消費税端数計算：0.切り捨て／1.四捨五入／2.切り上げ
        /// </summary>
        public static int isTaxCalcKbn = 1;

        /// <summary>
        /// 金額小数点以下の表示：0.なし／1.１位／2.２位
        /// </summary>
        public static int isDecimalPoint = 0;

        /// <summary>
        /// 食単位表示
        /// </summary>
        public static bool isSunitDsp = true;

        /// <summary>
        /// 帳票印刷廃棄表示 0.自動／1.全て／2.あり／3.なし
        /// </summary>
        public static int isScrappage = 0;

        /// <summary>
        /// システム区分
        /// </summary>
        public static int isSystemKbn = 0;

        /// <summary>
        /// システム管理者グループ
        /// </summary>
        public static string isGroupId = "0000";

        /// <summary>
        /// 共通ユーザーID
        /// </summary>
        public static string isUserId = "0000";
        /// <summary>
        /// 年齢からBMIの目標範囲を文字列で返す
        /// </summary>
        /// <param name="age"></param>
        /// <returns></returns>
        public static string CalcBmiAge(int age)
        {
            // Every int falls into exactly one branch below, so the empty default is never
            // returned; under 18 and 18 to 49 give the same range.
            string reVal = "";

            if (age < 18)
            {
                reVal = "18.5 ～ 24.9";
            }
            else if (age >= 18 && age <= 49)
            {
                reVal = "18.5 ～ 24.9";
            }
            else if (age >= 50 && age <= 69)
            {
                reVal = "20.0 ～ 24.9";
            }
            else if (age >= 70)
            {
                reVal = "21.5 ～ 24.9";
            }
            return reVal;
        }
        /// <summary>
        /// BMIの計算
        /// </summary>
        /// <param name="height">身長</param>
        /// <param name="weight">体重</param>
        /// <returns></returns>
        public static double CalcBmi(double height, double weight)
        {
            // A zero in either input returns 0 instead of dividing by zero; negative inputs are
            // not caught and go through the formula.
            if (height != 0 && weight != 0)
            {
                // Height is given in centimetres and converted to metres: 170 and 65 give 65 /
                // (1.7 × 1.7) = 65 / 2.89 ≈ 22.49.
                height = height * 0.01;
                double result = weight / (height * height);
                return result;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 変換、できなかったら0を返す
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static float ConvertToFloat(string toConvert)
        {
            try
            {
                // float.Parse uses the current culture; null, empty or malformed text throws and
                // is turned into 0 below.
                return float.Parse(toConvert);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 変換、できなかったら0を返す
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static int ConvertToInt(string toConvert)
        {
            try
            {
                // Overflowing text such as "3000000000" throws OverflowException and also ends as
                // 0, as does a decimal such as "1.5".
                return int.Parse(toConvert);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 変換。できなかったら0を返す
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static double ConvertToDouble(string toConvert)
        {
            try
            {
                return Double.Parse(toConvert);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// numberならtrue、でなければfalseを返す
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static bool IsNumeric(string nums)
        {
            try
            {
                // double.Parse throws on null or malformed text and sends control to the catch;
                // the second conversion parses again to get the value for the NaN and infinity
                // checks.
                double.Parse(nums);
                double flt = Convert.ToDouble(nums);
                // Text that parses to NaN or an infinity is rejected, so only finite numbers count
                // as numeric.
                if (double.IsNaN(flt))
                    return false;
                if (double.IsInfinity(flt))
                    return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// dateならtrue、でなければfalseを返す
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        public static bool IsDate(string dts)
        {
            try
            {
                // Parsing uses the current culture, so the same text can pass under one machine
                // setting and fail under another.
                DateTime.Parse(dts);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 小数点以下第2位を四捨五入して、1の位まで表示する。 trim(" 3.000 ")--->3.0
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string RoundValue(string nums)
        {
            double val = 0;
            string each = "";

            // Non-numeric input, including null, returns the empty string rather than 0.
            if (IsNumeric(nums))
            {
                val = Convert.ToDouble(nums);
                // The rounding rule is MathService.Round's; the text comes from ToString in the
                // current culture.
                each = MathService.Round(val, 1).ToString();
            }
            return each;
        }

        /// <summary>
        /// 小数点以下第0位を四捨五入して、1の位まで表示する。 trim(" 3.000 ")--->3.0
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string RoundCalorie(string nums)
        {
            double val = 0;
            string each = "";

            if (IsNumeric(nums))
            {
                val = Convert.ToDouble(nums);
                // Same steps as RoundValue, but rounding to 0 decimal places instead of 1.
                each = MathService.Round(val, 0).ToString();
            }
            return each;
        }
        /// <summary>
        /// 小数点以下第2位を四捨五入して、1の位まで表示する。 
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string SimpleRoundValue(string nums)
        {
            double val = 0;
            string each = "";

            if (IsNumeric(nums))
            {
                val = Convert.ToDouble(nums);
                // The custom format always shows one decimal and at least one integer digit: 3
                // gives "3.0" and 12.34 gives "12.3".
                each = val.ToString("#0.0");
            }
            return each;
        }

        /// <summary>
        /// 小数点以下第3位を四捨五入して、2の位まで表示する。 trim(" 1.456 ")--->1.46
        /// 0～1,000,000で表示
        /// </summary>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static string RoundValues(string nums)
        {
            double val = 0;
            string each = "";

            if (IsNumeric(nums))
            {
                val = Convert.ToDouble(nums);
                // Values are clamped before rounding: -5 becomes 0 and 1500000 becomes 999999.99,
                // while exactly 1000000 passes unchanged.
                if (val < 0)
                {
                    val = 0;
                }
                if (val > 1000000)
                {
                    val = 999999.99;
                }
                each = MathService.Round(val, 2).ToString();
            }
            return each;
        }

        /// <summary>
        /// dateを曜日の文字列に変換する
        /// </summary>
        /// <param name="rDate"></param>
        /// <param name="rFlg"></param>
        /// <returns></returns>
        public static string ConvertToWeekDay(DateTime rDate, int rFlg)
        {
            string reVal = "";

            // Every DayOfWeek value has a case, so reVal always holds one kanji after this switch.
            switch (rDate.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    reVal = "月";
                    break;
                case DayOfWeek.Tuesday:
                    reVal = "火";
                    break;
                case DayOfWeek.Wednesday:
                    reVal = "水";
                    break;
                case DayOfWeek.Thursday:
                    reVal = "木";
                    break;
                case DayOfWeek.Friday:
                    reVal = "金";
                    break;
                case DayOfWeek.Saturday:
                    reVal = "土";
                    break;
                case DayOfWeek.Sunday:
                    reVal = "日";
                    break;
            }

            // rFlg 2 appends 曜日 (Monday gives 月曜日), 3 wraps the character in parentheses (月), and
            // any other value leaves the single character.
            switch (rFlg)
            {
                case 2:
                    //曜日付き
                    reVal = reVal + "曜日";
                    break;
                case 3:
                    //（月）
                    reVal = "(" + reVal + ")";
                    break;
                default:
                    //上記以外
                    break;
            }

            return reVal;
        }

        /// <summary>
        /// 消費税の取得
        /// </summary>
        /// <param name="TaxDate">課税日</param>
        /// <returns></returns>
        public static int GetTax(DateTime TaxDate)
        {
            // 8 is returned while isTaxDate1 is still DateTime.MinValue, whatever isTax1 holds.
            int iMaxTax = 8;

            if (isTaxDate1 != DateTime.MinValue)
            {
                // Once isTaxDate1 is set, isTax1 applies to any TaxDate, even one earlier than
                // isTaxDate1, because that date is never compared with TaxDate.
                iMaxTax = isTax1;

                // A later rate applies only when its date is set, on or before TaxDate, and
                // later than the previous date. A TaxDate equal to the change date gets the
                // new rate.
                if (isTaxDate2 != DateTime.MinValue && isTaxDate2 <= TaxDate && isTaxDate1 < isTaxDate2)
                {
                    iMaxTax = isTax2;

                    // Rate 3 is checked only inside the rate 2 branch, so it never applies unless
                    // rate 2 already does. With date2 = D and date3 = E later than D, a TaxDate
                    // between D and E gets isTax2, and one on or after E gets isTax3.
                    if (isTaxDate3 != DateTime.MinValue && isTaxDate3 <= TaxDate && isTaxDate2 < isTaxDate3)
                    {
                        iMaxTax = isTax3;
                    }
                }
            }

            return iMaxTax;
        }

        /// <summary>
        /// 消費税端数計算区分
        /// </summary>
        public static int TaxCalcKbn
        {
            // TaxCalcKbn, DecimalPoint and Scrappage wrap the public fields, so writing either the
            // property or the field changes the same shared value.
            set { isTaxCalcKbn = value; }
            get { return isTaxCalcKbn; }
        }

        /// <summary>
        /// 金額少数点以下表示設定
        /// </summary>
        public static int DecimalPoint
        {
            set { isDecimalPoint = value; }
            get { return isDecimalPoint; }
        }

        /// <summary>
        /// 廃棄区分設定（帳票出力設定）
        /// </summary>
        public static int Scrappage
        {
            set { isScrappage = value; }
            get { return isScrappage; }
        }

        /// <summary>
        /// 計算方法の取得
        /// </summary>
        /// <param name="TaxDate"></param>
        /// <returns></returns>
        public static string strTaxCalcKbn(DateTime TaxDate)
        {
            string sTax = "(";
            int iMaxTax;

            iMaxTax = GetTax(TaxDate);

            // With rate 8, kbn 1 yields "(8 / 100)  + 0.5", kbn 2 yields "(8 / 100)  + 0.99999"
            // and any other value yields "(8 / 100) "; the two spaces come from this trailing
            // space plus the leading one.
            sTax += iMaxTax + " / 100) ";

            // The added term gives rounding or rounding up only if the caller truncates the result
            // afterwards; kbn 0 adds nothing, which leaves plain truncation.
            if (isTaxCalcKbn == 2)
            {
                sTax += " + 0.99999";
            }
            else if (isTaxCalcKbn == 1)
            {
                sTax += " + 0.5";
            }

            return sTax;
        }
    }
}
