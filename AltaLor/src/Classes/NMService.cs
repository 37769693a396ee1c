/*
 * Holds process-wide mutable settings as public static fields and offers helpers that parse
 * strings, test numeric or date text, and read appSettings. The settings include the trial flag,
 * category values, group, user and organisation ids, the PC id, and error and open-state values.
 * The parse helpers catch every exception and fall back to 0 or false, so bad input never throws,
 * but callers cannot tell invalid text from a real zero.
 */
using System;
using System.Configuration;

namespace AltaLor.Classes
{
	/// <summary>
	/// NMService の概要の説明です。
	/// </summary>
	public class NMService
	{
		/// <summary>
		/// Any code can change these fields, and every change is seen across the whole process.
		/// </summary>
		public static bool IsTrial = true;
		public static int isNetKbn = 1;
		public static int isOnlineKbn = 0;
		public static int isSystemKbn00 = 0;
		public static string isGroupId = "0000";
		public static string isUserId = "0000";
		public static string orgCode = "0000";
		public static bool IsRestart = false;

		public static string isPcId = "";
		public static bool isPcIdChk = true;

		public static bool isErrorEnd = false;
		public static bool isOpen = false;
		public static int isOpenCount = 0;

		/// <summary>
		/// Reads and writes the same field as the public orgCode, so both names always show one
		/// value.
		/// </summary>
		public static string OrgCode
		{
			get { return orgCode; }
			set { orgCode = value; }
		}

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

		public static int ConvertToInt(string toConvert)
		{
			try
			{
				// Null, empty, non-numeric or out-of-range text such as "2147483648" all fall into
				// the catch and return 0.
				return int.Parse(toConvert);
			}
			catch
			{
				return 0;
			}
		}

		public static double ConvertToDouble(string toConvert)
		{
			try
			{
				return double.Parse(toConvert);
			}
			catch
			{
				return 0.0D;
			}
		}
		/// <summary>
		/// 文字列が数値またはシングルバイトの数値の文字列かを判定する。
		/// </summary>
		/// <param name="nums">数値の判定をする文字列。</param>
		/// <returns>　数値の場合は True。数値でない場合は False。null 参照の場合も False。</returns>
		public static bool IsNumeric(string nums)
		{
			try
			{
				//日本語等でパースエラー
				double.Parse(nums);
				
				double _number;
				bool isNumber = true;

				// Parses the same text a second time; reaching this line means the double.Parse
				// above already succeeded.
				_number = Convert.ToDouble(nums);
  
				// Text that the culture parses as NaN or infinity is rejected, so only finite
				// values count as numeric.
				if (double.IsNaN(_number))
				{
					isNumber = false;
					return isNumber;
				}
				if (double.IsInfinity(_number))
				{
					isNumber = false;
					return isNumber;
				}
				return isNumber;
				
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 文字列が有効な日付・時刻かどうかを判定する。
		/// </summary>
		/// <param name="dts">日付・時刻を判定する文字列。</param>
		/// <returns>　文字列が有効な値の場合は True。そうでない場合は False。null 参照の場合も False。</returns>
		public static bool IsDate(string dts)
		{
			try
			{
				// DateTime.Parse follows the current culture; any failure, including null input,
				// returns false.
				DateTime.Parse(dts);
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary>
		/// AppSettingのparamからパラメータを取得
		/// </summary>
		/// <param name="key">キー名</param>
		/// <returns>取得した値。取得に失敗した場合は空白</returns>
		public static string GetAppSetting(string key)
		{
			string retStr = "";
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
		
		/// <summary>
		/// AppSettingのparamからパラメータを取得
		/// </summary>
		/// <param name="key">キー名</param>
		/// <param name="defaultValue">取得に失敗した場合の初期値</param>
		/// <returns>取得した値。取得に失敗した場合はデフォルト値</returns>
		public static string GetAppSetting(string key, string defaultValue)
		{
			// The default is returned only when the key is absent; a key that is present with an
			// empty value returns the empty string.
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
