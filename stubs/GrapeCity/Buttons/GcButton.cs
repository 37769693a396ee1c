// Stand-in for GrapeCity InputMan's GrapeCity.Win.Buttons.GcButton: a plain WinForms Button. Its vertical
// padding is not passed on: Mono draws no text at all when the padding leaves less height than a line.
using System.Windows.Forms;

namespace GrapeCity.Win.Buttons
{
    public class GcButton : Button
    {
        /// <summary>The text colour while the button is disabled; kept (WinForms greys the text).</summary>
        public System.Drawing.Color DisabledForeColor { get; set; }

        public new Padding Padding
        {
            get { return base.Padding; }
            set { base.Padding = new Padding(value.Left, 0, value.Right, 0); }
        }
    }
}
