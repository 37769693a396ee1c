using NutritionService.Classes;

namespace NutritionPersonalInf
{
    /// <summary>
    /// 文字列の数値判定・変換（NMService と同じ規則）
    /// </summary>
    public static class StringExtension
    {
        /// <summary>数値であればtrue</summary>
        public static bool IsNumeric(this string value)
        {
            return NMService.IsNumeric(value);
        }

        /// <summary>整数に変換する（変換できなければ0）</summary>
        public static int ConvertToInt(this string value)
        {
            return NMService.ConvertToInt(value);
        }
    }
}
