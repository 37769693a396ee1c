// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcNumber: a number box over a WinForms TextBox. Value is
// the typed number (0 at first; null when code empties the box or sets no number; 0 when the user empties it, as
// AllowDeleteToNull, which no designer sets, is off), kept between MinValue and MaxValue and shown with up to
// Fields.DecimalPart.MaxDigits decimals (or the MaxDigits of a decimal part among its DisplayFields); ValueChanged is
// raised when it changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using GrapeCity.Win.Editors.Fields;
using System.Globalization;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcNumber : TextBox, ISupportInitialize, EditBase
    {
        decimal? value = 0;
        bool showing, entered;
        Color normalBackColor;

        public GcNumber()
        {
            SideButtons = new SideButtonCollection(this);
            TextAlign = HorizontalAlignment.Right;
            Show(value);
        }

        public GcNumber(IContainer container) : this() { container?.Add(this); }

        public NumberFields Fields { get; } = new NumberFields();
        public List<NumberDisplayField> DisplayFields { get; } = new List<NumberDisplayField>();
        public DropDown DropDown { get; } = new DropDown();
        public SideButtonCollection SideButtons { get; }
        public Spin Spin { get; } = new Spin();
        public decimal MinValue { get; set; } = -999999999m;
        public decimal MaxValue { get; set; } = 999999999m;
        public Color ActiveBackColor { get; set; } = Color.Empty;
        public bool HighlightText { get; set; }
        public FlatStyleEx FlatStyle { get; set; }
        public Color SingleBorderColor { get; set; }

        public ContentAlignment ContentAlignment
        {
            get => TextAlign == HorizontalAlignment.Left ? ContentAlignment.MiddleLeft : TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleRight;
            set => TextAlign = ((int)value & 0x444) != 0 ? HorizontalAlignment.Right : ((int)value & 0x222) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        public event EventHandler ValueChanged;

        public decimal? Value
        {
            get => value;
            set
            {
                decimal? v = value.HasValue ? Math.Min(MaxValue, Math.Max(MinValue, value.Value)) : (decimal?)null;
                bool changed = v != this.value;
                this.value = v;
                Show(v);
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        void Show(decimal? v)
        {
            showing = true;
            Text = v.HasValue ? v.Value.ToString("0." + new string('#', Math.Max(0, DisplayFields.OfType<NumberDecimalPartDisplayField>().Select(f => f.MaxDigits).DefaultIfEmpty(Fields.DecimalPart.MaxDigits).Max())), CultureInfo.CurrentCulture).TrimEnd('.') : "";
            showing = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing)
            {
                decimal? v = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? d : entered ? 0 : (decimal?)null;
                if (v != value)
                {
                    value = v;
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            entered = true;
            normalBackColor = BackColor;
            if (!ActiveBackColor.IsEmpty) BackColor = ActiveBackColor;
            if (HighlightText) SelectAll();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            entered = false;
            if (!ActiveBackColor.IsEmpty) BackColor = normalBackColor;
            Value = value;
            // Mono raises Leave while a removed container's children are disposed; WinForms does not, and the
            // screens' Leave handlers expect a control still in its form.
            if (FindForm() == null) return;
            base.OnLeave(e);
        }
    }
}
