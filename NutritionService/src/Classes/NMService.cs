#region □ using statement
using System;
using System.Collections.Generic;
using System.Configuration;
using NutritionService.BObject;
#endregion

namespace NutritionService.Classes
{
	/// <summary>
	/// 栄養士システム、サービスクラス
	/// </summary>
	public class NMService
	{
		/// <summary>献立設定画面開いている？</summary>
		public static bool isFoodSettingChanged = false;

		/// <summary>献立管理情報出力設定開いている？</summary>
		public static bool isVariousSettingChanged = false;

		/// <summary>献立管理画面開いている？</summary>
		public static bool isFoodManagementChanged = false;

		/// <summary>目安量変更？</summary>
		public static bool isMeyasuChanged = false;

		/// <summary>献立表印刷設定画面開いているかどうか</summary>
		public static bool isOrderSettingChanged = false;

		/// <summary>受注データに関する処理開始フラグ</summary>
		public static bool isOrderChanged = false;

		/// <summary>献立単位設定変更?</summary>
		public static bool isFoodUnitSettingChanged = false;

		/// <summary>食品ガイド表設定変更?</summary>
		public static bool isFoodGuideSettingChanged = false;

		/// <summary>印刷？</summary>
		public static bool isPrintMessage = false;

		/// <summary>栄養計算注文変更？（未清掃フォーム用）</summary>
		public static bool isNutritionOrderChanged = false;

		/// <summary>栄養計算注文変更？（過去分栄養計算表専用）</summary>
		public static bool isOrderHistoryChanged = false;

		/// <summary>特定顧客向けシステム？</summary>
		public static bool isForGaldenex = false;

		/// <summary>Excel出力したファイルを開く確認場所</summary>
		public static bool isExcelOut = false;

		/// <summary>Excel出力したファイルを開く確認場所</summary>
		public static bool isOrderIO = false;

		/// <summary>分析履歴画面表示？</summary>
		public static bool isMainLoaded = false;

		/// <summary>個人データ参照権限</summary>
		public static bool isPersonalAuth = false;

        /// <summary>最大値</summary>
        public static double MaxCons = 9999999.99;

		/// <summary>人数最小値</summary>
		public static int minNoOfPersons = -2000;
		/// <summary>人数最大値</summary>
		public static int maxNoOfPersons = 2000;

		/// <summary>消費税１</summary>
		public static int isTax1 = 5;
		/// <summary>開始日１</summary>
		public static DateTime isTaxDate1 = DateTime.MinValue;

		/// <summary>消費税２</summary>
		public static int isTax2 = 8;
		/// <summary>開始日２</summary>
		public static DateTime isTaxDate2 = DateTime.MinValue;

		/// <summary>消費税３</summary>
		public static int isTax3 = 0;
		/// <summary>開始日３</summary>
		public static DateTime isTaxDate3 = DateTime.MinValue;

		/// <summary>消費税算出区分（1:四捨五入, 2両側　3:切捨て, 4:切り上げ）</summary>
		public static int isTaxCalcKbn = 1;

		/// <summary>数値表示小数点桁数</summary>
		public static int isDecimalPoint = 0;

		/// <summary>部分持表示</summary>
		public static bool isSunitDsp = true;

		/// <summary>端数区分（0：なし、1：本単価未満切捨て　2：本単価以上切捨て　3：本単価以下切上げ　4：本単価超過切上げ　5：本単価未満切捨て/本単価以上切上げ　6：本単価以下切捨て/本単価超過切上げ）</summary>
		public static int isScrappage = 0;

		/// <summary>直接実行ファイルの場合は１、他から呼び出される場合は２</summary>
		public static int isSystemKbn = 0;

		/// <summary>グループID</summary>
		public static String isGroupId = "0000";

		/// <summary>ユーザーID</summary>
		public static String isUserId = "0000";

		/// <summary>組織コード</summary>
		public static string orgCode = "0000";

		/// <summary>ネット区分（0：自動排他解除あり）</summary>
		public static int isNetKbn = 1;

		/// <summary>ＰＣ識別ID（ログイン状況検査用）</summary>
		public static string isPcId = "";

		/// <summary>ログイン状況検査を行うか</summary>
		public static bool isPcIdChk = true;

		/// <summary>エラー終了</summary>
		public static bool isErrorEnd = false;

		/// <summary>接続を開いたか</summary>
		public static bool isOpen = false;

		/// <summary>接続要求回数</summary>
		public static int isOpenCount = 0;

		/// <summary>食品区分設定変更?</summary>
		public static bool isFoodKbnSettingChanged = false;

		/// <summary>ナビ画面表示中</summary>
		public static bool isNaviDsp = false;

		/// <summary>係数表示</summary>
		public static bool isKeisuDsp = false;

		/// <summary>下処理表示</summary>
		public static bool isPretreatmentDsp = false;

		/// <summary>検索結果の最大表示件数</summary>
		public static int SearchMax = 1000;

		/// <summary>オープン区分</summary>
		public static int OsNo = 0;

		/// <summary>印刷画面初期表示</summary>
		public static int DefPrintSw = 0;

		/// <summary>食品群一覧（FoodGroupManager.GetList で読込み）</summary>
		public static List<FoodGroup> isFoodGroup = new List<FoodGroup>();

		/// <summary>時間帯一覧（TimeZoneManager.GetList で読込み）</summary>
		public static List<TimeZoneMaster> isTimeZone = new List<TimeZoneMaster>();

		/// <summary>組織コード</summary>
		public static string OrgCode
		{
			get { return orgCode; }
			set { orgCode = value; }
		}


		/// <summary>
		/// 年齢からＢＭＩの標準値取得
		/// </summary>
		/// <history>
		/// 2005/01/17 新規作成
		/// </history>
		public static string CalcBmiAge( int age ) {
			string wstrBetween = "";
			if( age < 18 ) {
				wstrBetween = "18.5 ～ 24.9";
			} else if( age >= 18 && age <= 49 ) {
				wstrBetween = "18.5 ～ 24.9";
			} else if( age >= 50 && age <= 69 ) {
				wstrBetween = "20.0 ～ 24.9";
			} else if( age >= 70 ) {
				wstrBetween = "21.5 ～ 24.9";
			}
			return wstrBetween;
		}

		/// <summary>
		/// ＢＭＩ計算
		/// </summary>
		/// <history>
		/// 2005/01/17 新規作成
		/// </history>
		public static double CalcBmi(double height, double weight) {
			double result = 0;
			if( height != 0 && weight != 0 ) {
				height = height * 0.01;
				result = weight / ( height * height );
			}
			return result;
		}

        /// <summary>
        /// 文字列の数値変換処理(0を返却する)
        /// </summary>
        /// <history>
        /// 2008/06/30 新規作成
        /// </history>
        public static float ConvertToFloat(string toConvert)
        {
            try
            {
                return float.Parse(toConvert);
            }
            catch
            {
                return 0;
            }
        }

		/// <summary>
		/// 文字列の数値変換処理(0を返却する)
		/// </summary>
		/// <history>
		/// 2007/12/07 新規作成
		/// </history>
		public static int ConvertToInt(string toConvert) {
			try {
				return int.Parse(toConvert);
			}catch{
				return 0;
			}
		}

		/// <summary>
		/// 数値の文字列変換処理
		/// </summary>
		public static string ConvertToString(int toConvert) {
			return toConvert.ToString();
		}

		/// <summary>
		/// 文字列の数値変換処理(0を返却する)
		/// </summary>
		/// <history>
		/// 2007/12/07 新規作成
		/// </history>
		public static double ConvertToDouble(string toConvert) {
			try {
				return double.Parse(toConvert);
			}catch{
				return 0;
			}
		}

		/// <summary>
		/// 対象文字列チェク
		/// </summary>
		/// <param name="nums">数値の判定を行いたい文字列</param>
		/// <returns>数値であればTRUE、そうでなければFALSEを返す</returns>
        /// <history>
        /// 2015/06/26 数値として不正なものをはじく
        /// </history>
		public static bool IsNumeric( string nums ) {
			try {
                //判定対象を数値にしてみる
                double vD = double.Parse(nums);
                
                //変換した数値が有効な値であるか、Double型を使用して判定する
                double vNum = System.Convert.ToDouble(nums);

                //not a number がfalseを返す
                if (Double.IsNaN(vNum))
                {
                    return false;
                }

                //infinity （無限大値）がfalseを返す
                if (Double.IsInfinity(vNum))
                {
                    return false;
                }

				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// 対象文字列チェク
		/// </summary>
		/// <param name="dts">日付の判定を行いたい文字列</param>
		/// <returns>日付であればTRUE、そうでなければFALSEを返す</returns>
		/// <history>
		/// 2005/04/01 新規作成
		/// </history>
		public static bool IsDate( string dts ) {
			try {
                System.DateTime vD = System.DateTime.Parse(dts);     //判定対象を日付にしてみる
				return true;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// 値四捨五入
		/// </summary>
		/// <history>
		/// 2006/07/19 新規作成
		/// </history>
		public static string RoundValue(String nums)
		{
			string roundValue = "";
			if(IsNumeric(nums))
			{
				roundValue = MathService.Round(Convert.ToDouble(nums), 1).ToString();
			}
			return roundValue;
		}

		/// <summary>
		/// 値四捨五入
		/// </summary>
		/// <history>
		/// 2011/07/19 新規作成
		/// </history>
		public static string RoundCalorie(String nums)
		{
			string retCalorieStr = "";
			if(IsNumeric(nums))
			{
				retCalorieStr = Convert.ToString(MathService.Round(Convert.ToDouble(nums), 0));
			}
			return retCalorieStr;
		}

		/// <summary>
		/// 値を四捨五入して少数点第一位まで表示
		/// </summary>
		/// <history>
		/// 2012/06/04 社食43号対応　新規作成
		/// </history>
		public static string SimpleRoundValue(String nums)
		{
			double roundValue = 0;
			string retValue = "";

			if(IsNumeric(nums))
			{
				roundValue = Convert.ToDouble(nums);
				retValue = roundValue.ToString("#0.0");
			}
			return retValue;
		}

		/// <summary>
		/// 値四捨五入
		/// </summary>
		/// <history>
		/// 2006/07/19 新規作成
		/// </history>
		public static string RoundValues(String nums)
		{
			double roundValue = 0;
			string retValue = "";

			if(IsNumeric(nums))
			{
				roundValue = Convert.ToDouble(nums);
				if(roundValue < 0) roundValue = 0;
				if(roundValue > 1000000) roundValue = 999999.99;
				retValue = Convert.ToString(MathService.Round(roundValue, 2));
			}
			return retValue;
		}

		/// <summary>
		/// 曜日に変換
		/// </summary>
		/// <history>
		/// 2012/06/22 里帰りメニュー作成対応
		/// </history>
		public static string ConvertToWeekDay(DateTime rDate, int rFlg)
		{
			string Weekday = "";

			switch(rDate.DayOfWeek)
			{
				case DayOfWeek.Monday:
					Weekday = "月";
					break;
				case DayOfWeek.Tuesday:
					Weekday = "火";
					break;
				case DayOfWeek.Wednesday:
					Weekday = "水";
					break;
				case DayOfWeek.Thursday:
					Weekday = "木";
					break;
				case DayOfWeek.Friday:
					Weekday = "金";
					break;
				case DayOfWeek.Saturday:
					Weekday = "土";
					break;
				case DayOfWeek.Sunday:
					Weekday = "日";
					break;
			}

			switch(rFlg)
			{
				case 2:
					Weekday += "曜日";
					break;
				case 3:
					Weekday = "(" + Weekday + ")";
					break;
			}

			return Weekday;
		}

		/// <summary>
		/// 引数の日付に適用させる消費税を返却する
		/// </summary>
		/// <history>
		/// 2014/07/17 消費税の税率対応
		/// </history>
		public static int GetTax(DateTime TaxDate)
		{
			int rTax = 8;
			
			if (isTaxDate1 != DateTime.MinValue)
			{
				rTax = isTax1;
				if (isTaxDate2 != DateTime.MinValue && isTaxDate2 <= TaxDate && isTaxDate1 < isTaxDate2)
				{
					rTax = isTax2;
					if (isTaxDate3 != DateTime.MinValue && isTaxDate3 <= TaxDate && isTaxDate2 < isTaxDate3)
					{
						rTax = isTax3;
					}
				}
			}

			return rTax;
		}

		/// <summary>
		/// 引数の日付に適用させる消費税額を消費税算出区分で端数処理して返却する
		/// </summary>
		public static double TaxCalc(double price, DateTime TaxDate)
		{
			double tax = price * GetTax(TaxDate) / 100;
			if(isTaxCalcKbn == 1)
			{
				return MathService.Round(tax, 0);
			}
			else if(isTaxCalcKbn == 2)
			{
				return MathService.RoundUp(tax, 0);
			}
			return MathService.ToRoundDown(tax, 0);
		}

		/// <summary>消費税算出区分</summary>
		public static int TaxCalcKbn
		{
			set
			{
				isTaxCalcKbn = value;
			}
			get
			{
				return isTaxCalcKbn;
			}
		}

		/// <summary>数値表示小数点</summary>
		public static int DecimalPoint
		{
			set
			{
				isDecimalPoint = value;
			}
			get
			{
				return isDecimalPoint;
			}
		}

		/// <summary>端数区分</summary>
		public static int Scrappage
		{
			set
			{
				isScrappage = value;
			}
			get
			{
				return isScrappage;
			}
		}

		/// <summary>消費税区分　</summary>
		/// <history>
		/// 2005/10/14 新規作成
		/// </history>
		public static string strTaxCalcKbn(DateTime TaxDate)
		{
			string strCalcKbn;
			int rTax = GetTax(TaxDate);

			strCalcKbn = "(" + rTax + " / 100) ";
			if(isTaxCalcKbn == 2)
			{
				strCalcKbn += " + 0.99999";
			}
			else if(isTaxCalcKbn == 1)
			{
				strCalcKbn += " + 0.5";
			}
			return strCalcKbn;
		}

		/// <summary>
		/// AppSettingのparamからパラメータを取得
		/// </summary>
		/// <param name="key">キー名</param>
		/// <returns>取得した値。取得に失敗した場合は空白</returns>
		public static string GetAppSetting(string key)
		{
			return GetAppSetting(key, "");
		}

		/// <summary>
		/// AppSettingのparamからパラメータを取得
		/// </summary>
		/// <param name="key">キー名</param>
		/// <param name="defaultValue">取得に失敗した場合の初期値</param>
		/// <returns>取得した値。取得に失敗した場合はデフォルト値</returns>
		public static string GetAppSetting(string key, string defaultValue)
		{
			string retStr = defaultValue;
			if(ConfigurationManager.AppSettings[key] != null)
			{
				try
				{
					retStr = ConfigurationManager.AppSettings[key];
				}
				catch
				{
				}
			}
			return retStr;
		}
	}
}
