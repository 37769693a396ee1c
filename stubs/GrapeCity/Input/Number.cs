// Stand-in for the GrapeCity number control (GrapeCity.Win.Input.Interop.Number): a WinForms TextBox that holds a
// number or nothing. Value is the number (a decimal) the text holds (null while the text is empty or no number), kept within
// MinValue..MaxValue; the text shows it in the Format's pattern.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace GrapeCity.Win.Input.Interop
{
    public class Number : TextBox, ISupportInitialize
    {
        decimal? value;
        bool showing;

        public event EventHandler ValueChanged;

        public NumberFormat Format { get; set; }
        public NumberDisplayFormat DisplayFormat { get; set; }
        public DropDown DropDown { get; set; }
        public PopUpCalculator PopUpCalculator { get; } = new PopUpCalculator();
        public decimal MaxValue { get; set; } = decimal.MaxValue;
        public decimal MinValue { get; set; } = decimal.MinValue;
        public AlignHorizontal TextHAlign { get; set; }

        public System.Drawing.Color NegativeColor { get; set; }

        /// <summary>The number (a decimal), or null; any number set is kept within the bounds.</summary>
        public object Value
        {
            get => value;
            set
            {
                decimal? v = value == null ? (decimal?)null : Math.Min(MaxValue, Math.Max(MinValue, Convert.ToDecimal(value)));
                bool changed = v != this.value;
                this.value = v;
                showing = true;
                Text = v == null ? "" : v.Value.ToString(string.IsNullOrEmpty(Format?.Pattern) ? "0.#####" : Format.Pattern + ";-" + Format.Pattern + ";0", CultureInfo.InvariantCulture);
                showing = false;
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Typed text that reads as a number within the bounds becomes the Value; other text clears it.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing) return;
            decimal? typed = decimal.TryParse(Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) && d >= MinValue && d <= MaxValue
                ? d : (decimal?)null;
            if (typed == value) return;
            value = typed;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
