using System;

namespace NutritionService.Classes
{
	/// <summary>
	/// 文字列用メソッドを格納しているメソッドです。
	/// </summary>
	public class StringService
	{
		#region 文字列変換系メソッド

		/// <summary>
		/// null値を文字列に変換する
		/// </summary>
		/// <param name="rStr">
		/// 変換する値。null参照の場合は、空の文字列になります。
		/// </param>
		/// <returns></returns>
		public static string NullToString(object rStr)
		{
			// A non-string argument makes the cast below throw InvalidCastException rather than
			// convert.
			if (rStr == null)
			{
				return "";
			}
			else
			{
				return (string)rStr;
			}
		}
		
		/// <summary>
		/// 文字の置き換え
		/// </summary>
		/// <param name="word">処理するテキスト</param>
		/// <param name="character">置き換え候補のテキスト</param>
		/// <param name="replacechar">置き換えるテキスト</param>
		/// <returns></returns>
		public static string RemoveChar(string word,string character,string replacechar)
		{
			// Trim runs whether or not a replacement happened, so the result is always trimmed; a
			// null word throws.
			if(word.Contains(character))
			{
				word = word.Replace(character,replacechar);
			}
			word = word.Trim();
			return(word);

		}
		
		#endregion

		#region SQLインジェクション対策

		/// <summary>
		/// 入力された文字列のサニタイジングを行う
		/// </summary>
		/// <param name="obj">サニタイジング前の文字列</param>
		/// <returns>サニタイジング後の文字列</returns>
		public static string SQLInjection(object obj)
		{
			// Trims by default; use the two-argument overload to keep leading and trailing spaces.
			return SQLInjection(obj, true);
		}

		/// <summary>
		/// 入力された文字列のサニタイジングを行う
		/// </summary>
		/// <param name="obj">サニタイジング前の文字列</param>
		/// <param name="mode">trueの場合、トリムする / falseの場合、トリムをしない</param>
		/// <returns>サニタイジング後の文字列</returns>
		public static string SQLInjection(object obj, bool mode)
		{
			if (obj == null)
			{
				return string.Empty;
			}
			string rStr = obj.ToString();

			if (mode) rStr = rStr.Trim();

			// Doubling single quotes keeps the text inside a quoted SQL literal, e.g. O'Neil
			// becomes O''Neil.
			rStr = rStr.Replace("'", "''");
			return rStr;
		}

		/// <summary>
		/// 入力された検索用文字列のサニタイジングを行う
		/// </summary>
		/// <param name="obj">サニタイジング対象の文字列</param>
		/// <returns>サニタイズ後の文字列</returns>
		public static string SearchString(object obj)
		{
			if (obj == null)
			{
				return string.Empty;
			}
			string rStr = obj.ToString();

			rStr = rStr.Trim();
			// PostgreSQL の LIKE は「\」をエスケープ文字とするため、「\」「%」「_」の前に付ける。
			// 「\」を最初に置き換えないと、後で付けた「\」が二重になる。
			rStr = rStr.Replace("\\", "\\\\");
			rStr = rStr.Replace("%", "\\%");
			rStr = rStr.Replace("_", "\\_");
			rStr = rStr.Replace("'", "''");
			return rStr;
		}

		#endregion
	}
}
