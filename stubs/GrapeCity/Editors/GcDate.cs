// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcDate: a date box over a WinForms TextBox. Value is the
// date typed (null when the box is empty or holds no date), shown in the format its DisplayFields make (by default
// yyyy/MM/dd); the drop-down button opens a calendar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.Win.Editors.Fields;

namespace GrapeCity.Win.Editors
{
    public class GcDate : TextBox, ISupportInitialize, EditBase, IDropDownOwner
    {
        DateTime? value;
        bool showing;

        public GcDate()
        {
            SideButtons = new SideButtonCollection(this);
        }

        public GcDate(IContainer container) : this() { container?.Add(this); }

        public List<DateField> Fields { get; } = new List<DateField>();
        public List<DateDisplayField> DisplayFields { get; } = new List<DateDisplayField>();
        public DropDownCalendar DropDownCalendar { get; } = new DropDownCalendar();
        public SideButtonCollection SideButtons { get; }
        public MaxMinBehavior MaxMinBehavior { get; set; }
        public HighlightText HighlightText { get; set; }

        public event EventHandler ValueChanged;

        string DisplayFormat
        {
            get
            {
                string format = string.Concat(DisplayFields.Select(f => f.Format));
                return format.Length == 0 ? "yyyy/MM/dd" : format;
            }
        }

        public DateTime? Value
        {
            get => value;
            set
            {
                bool changed = value != this.value;
                this.value = value;
                showing = true;
                Text = value.HasValue ? value.Value.ToString(DisplayFormat, CultureInfo.InvariantCulture) : "";
                showing = false;
                if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing)
            {
                DateTime? v = DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d) ? d.Date : (DateTime?)null;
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
            if (HighlightText != HighlightText.None) SelectAll();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Value = value;
            // Mono raises Leave while a removed container's children are disposed; WinForms does not, and the
            // screens' Leave handlers expect a control still in its form.
            if (FindForm() == null) return;
            base.OnLeave(e);
        }

        /// <summary>Opens a calendar under the box; a picked day becomes the value.</summary>
        public void Drop()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (value.HasValue) calendar.SetDate(value.Value);
            var host = new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty };
            var dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            calendar.DateSelected += (s, e) => { Value = e.Start.Date; dropDown.Close(); };
            dropDown.Show(this, 0, Height);
        }
    }
}
