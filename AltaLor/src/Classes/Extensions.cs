using System;

namespace AltaLor.Classes
{
    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// D3等を参照しているプロジェクトの場合にNull参照エラーが発生する事象を抑止するための拡張メソッド
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object ToObject(this DateTime? value)
        {
            // A null DateTime? is sent to the database as DBNull.Value rather than null.
            return (object)value ?? DBNull.Value;
        }

        /// <summary>
        /// System.DBNull型の変数をNull許容型nullableに変換します
        /// </summary>
        /// <param name="value"> System.DBNull型の変数 </param>
        /// <returns> ValueTypeにDateTimeを設定したnullable </returns>
        public static DateTime? ToDateTime(this object value)
        {
            // DBNull becomes null, and a boxed DateTime or null is passed through; any other type
            // throws InvalidCastException.
            return DBNull.Value.Equals(value) ? null : ((DateTime?)value);
        }

        /// <summary>
        /// 指定した日付をミリ秒単位で切り捨てし返します
        /// </summary>
        /// <param name="value"> 切り捨てたい日付 </param>
        /// <returns> 切り捨て後の日付 </returns>
        public static DateTime Truncate(this DateTime value)
        {
            // Drops the sub-second part of the value: 12:00:00.750 becomes 12:00:00.000.
            return (value).AddTicks(-(value.Ticks % TimeSpan.FromSeconds(1).Ticks));
        }

        /// <summary>
        /// 指定した日付を指定した単位で切り捨て、返却します
        /// </summary>
        /// <param name="value"> 切り捨てたい日付 </param>
        /// <param name="timeSpan"> 切り捨ての単位 </param>
        /// <returns> 切り捨て後の日付 </returns>
        public static DateTime Truncate(this DateTime value, TimeSpan timeSpan)
        {
            // A zero span would divide by zero in the modulo, so the value is returned unchanged
            // instead.
            if (timeSpan != TimeSpan.Zero)
            {
                value = (value).AddTicks(-(value.Ticks % timeSpan.Ticks));
            }
            return value;
        }
    }
}
