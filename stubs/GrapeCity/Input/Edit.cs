// Stand-in for the GrapeCity text edit control (GrapeCity.Win.Input.Interop.Edit): a WinForms TextBox.
using System.ComponentModel;

namespace GrapeCity.Win.Input.Interop
{
    public class Edit : System.Windows.Forms.TextBox, ISupportInitialize
    {
        /// <summary>Which characters may be typed (a GrapeCity format such as "Ｚ"); kept.</summary>
        public string Format { get; set; }

        /// <summary>Whether the text is selected when the box is entered.</summary>
        public bool HighlightText { get; set; }

        protected override void OnEnter(System.EventArgs e)
        {
            if (HighlightText) SelectAll();
            base.OnEnter(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
