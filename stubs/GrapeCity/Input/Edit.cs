// Stand-in for the GrapeCity text edit control (GrapeCity.Win.Input.Interop.Edit): a WinForms TextBox.
using System.ComponentModel;

namespace GrapeCity.Win.Input.Interop
{
    public class Edit : System.Windows.Forms.TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
