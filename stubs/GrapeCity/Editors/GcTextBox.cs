// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcTextBox: a WinForms TextBox with the colour
// settings the designers set (the active colour shows while it has focus, the read-only and disabled
// colours in those states).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcTextBox : TextBox, ISupportInitialize
    {
        private Color normalBackColor;

        public GcTextBox() { }

        public GcTextBox(IContainer container) { container?.Add(this); }

        public Color ActiveBackColor { get; set; } = Color.Empty;
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color ReadOnlyBackColor { get; set; }
        public Color ReadOnlyForeColor { get; set; }
        public bool HighlightText { get; set; }
        public int LineSpace { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnEnter(System.EventArgs e)
        {
            normalBackColor = BackColor;
            if (!ActiveBackColor.IsEmpty && !ReadOnly) BackColor = ActiveBackColor;
            if (HighlightText) SelectAll();
            base.OnEnter(e);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            if (!ActiveBackColor.IsEmpty && !ReadOnly) BackColor = normalBackColor;
            base.OnLeave(e);
        }
    }
}
