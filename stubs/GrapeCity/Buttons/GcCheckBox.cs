// Stand-in for GrapeCity's GrapeCity.Win.Buttons.GcCheckBox: a WinForms CheckBox; ButtonAppearance Button or
// Explorer draws it as a push button.
using System.Windows.Forms;

namespace GrapeCity.Win.Buttons
{
    public class GcCheckBox : CheckBox
    {
        ButtonAppearance buttonAppearance;

        public ButtonAppearance ButtonAppearance
        {
            get => buttonAppearance;
            set
            {
                buttonAppearance = value;
                Appearance = value == ButtonAppearance.Button || value == ButtonAppearance.Explorer ? Appearance.Button : Appearance.Normal;
            }
        }
    }
}
