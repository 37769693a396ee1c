// Stand-in for the GrapeCity date value (GrapeCity.Win.Input.Interop.DateTimeEx): a date that a Date control may also
// hold as null; it converts to and from DateTime.
using System;

namespace GrapeCity.Win.Input.Interop
{
    public sealed class DateTimeEx
    {
        readonly DateTime value;

        public DateTimeEx(DateTime value) { this.value = value; }

        public DateTime Date => value.Date;

        public override string ToString() => value.ToString();

        public string ToString(string format) => value.ToString(format);

        public string ToShortDateString() => value.ToShortDateString();

        public static implicit operator DateTimeEx(DateTime value) => new DateTimeEx(value);

        /// <summary>No date (an empty control) converts to DateTime.MinValue, which callers read as an open bound.</summary>
        public static implicit operator DateTime(DateTimeEx d) => d != null ? d.value : DateTime.MinValue;
    }
}
