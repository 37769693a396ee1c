// Stand-in for GrapeCity's GrapeCity.Win.Buttons.GcRadioButton: a WinForms RadioButton; ButtonAppearance Button or
// Explorer draws it as a push button. It groups only with the GcRadioButtons of its container (not with WinForms
// radio buttons there): checking one unchecks those of them that have AutoCheck.
using System;
using System.Windows.Forms;

namespace GrapeCity.Win.Buttons
{
    public class GcRadioButton : RadioButton
    {
        ButtonAppearance buttonAppearance;

        public GcRadioButton()
        {
            base.AutoCheck = false;
        }

        public ButtonAppearance ButtonAppearance
        {
            get => buttonAppearance;
            set
            {
                buttonAppearance = value;
                Appearance = value == ButtonAppearance.Button || value == ButtonAppearance.Explorer ? Appearance.Button : Appearance.Normal;
            }
        }

        /// <summary>Whether a click checks the button (and unchecks the others of its group).</summary>
        public new bool AutoCheck { get; set; } = true;

        /// <summary>
        /// Click, raised here rather than by RadioButton.OnClick: Mono's flips Checked before raising Click when
        /// AutoCheck is off (.NET's leaves it), which would change the button before the handler decides.
        /// </summary>
        public new event EventHandler Click;

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck) Checked = true;
            Click?.Invoke(this, e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Parent != null)
                foreach (Control control in Parent.Controls)
                    if (control is GcRadioButton other && other != this && other.AutoCheck) other.Checked = false;
            base.OnCheckedChanged(e);
        }
    }
}
