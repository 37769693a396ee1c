// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcTextBox: a WinForms TextBox with the colour
// settings the designers set (the active colour shows while it has focus, the read-only and disabled
// colours in those states), and its side buttons.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcTextBox : TextBox, ISupportInitialize, EditBase
    {
        private Color normalBackColor;

        public GcTextBox() { SideButtons = new SideButtonCollection(this); }

        public GcTextBox(IContainer container) : this() { container?.Add(this); }

        /// <summary>Buttons inside the box (SymbolButton, DropDownButton).</summary>
        public SideButtonCollection SideButtons { get; }

        public ContentAlignment ContentAlignment
        {
            get => TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            set => TextAlign = ((int)value & 0x444) != 0 ? HorizontalAlignment.Right : ((int)value & 0x222) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        public FlatStyleEx FlatStyle { get; set; }
        public Color SingleBorderColor { get; set; }
        public DropDown DropDown { get; } = new DropDown();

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
            // Mono raises Leave while a removed container's children are disposed; WinForms does not, and the
            // screens' Leave handlers expect a control still in its form.
            if (FindForm() == null) return;
            base.OnLeave(e);
        }
    }
}
