// Stand-in for the GrapeCity date control (GrapeCity.Win.Input.Interop.Date): a WinForms TextBox that holds a date or
// nothing. Value is the date the text holds (null while the text is empty or incomplete); while there is no date the
// text shows the input pattern with its letters as underscores ("____/__/__"), which callers test for.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GrapeCity.Win.Input.Interop
{
    public class Date : TextBox, ISupportInitialize
    {
        DateTimeEx value;
        DateFormat format;
        DateDisplayFormat displayFormat;
        bool showing, inside;

        public Date() { ShowValue(); }

        public event EventHandler ValueChanged;

        public DropDownCalendar DropDownCalendar { get; } = new DropDownCalendar();

        /// <summary>The pattern the date is typed in (default yyyy/MM/dd).</summary>
        public DateFormat Format { get => format; set { format = value; ShowValue(); } }

        /// <summary>The pattern the date is shown in while the control is not focused (default: Format's).</summary>
        public DateDisplayFormat DisplayFormat { get => displayFormat; set { displayFormat = value; ShowValue(); } }

        public DateTimeEx Value
        {
            get => value;
            set
            {
                bool changed = (value == null) != (this.value == null) || (value != null && (DateTime)value != (DateTime)this.value);
                this.value = value;
                ShowValue();
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { ShowValue(); }

        string InputPattern => string.IsNullOrEmpty(format?.Pattern) ? "yyyy/MM/dd" : format.Pattern;

        void ShowValue()
        {
            var pattern = inside || string.IsNullOrEmpty(displayFormat?.Pattern) ? InputPattern : displayFormat.Pattern;
            showing = true;
            Text = value == null ? Regex.Replace(InputPattern, "[A-Za-z]", "_") : ((DateTime)value).ToString(pattern, CultureInfo.InvariantCulture);
            showing = false;
        }

        /// <summary>Typed text that reads as a whole date in the input pattern becomes the Value; other text clears it.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing) return;
            DateTimeEx typed = DateTime.TryParseExact(Text.Trim(), InputPattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)
                ? new DateTimeEx(d) : null;
            if ((typed == null) == (value == null) && (typed == null || (DateTime)typed == (DateTime)value)) return;
            value = typed;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            inside = true;
            ShowValue();
            BeginInvoke((Action)SelectAll);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            inside = false;
            ShowValue();
        }
    }
}
