// Stand-in for GrapeCity InputMan's GrapeCity.Win.Buttons.GcLabel: a WinForms Label whose vertical
// alignment and wrapping are set through TextVAlign and WrapMode.
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Common;

namespace GrapeCity.Win.Buttons
{
    public class GcLabel : Label
    {
        private TextVAlign textVAlign = TextVAlign.Top;

        public TextVAlign TextVAlign
        {
            get { return textVAlign; }
            set
            {
                textVAlign = value;
                TextAlign = value == TextVAlign.Center ? ContentAlignment.MiddleLeft
                    : value == TextVAlign.Bottom ? ContentAlignment.BottomLeft : ContentAlignment.TopLeft;
            }
        }

        public TextWrapMode WrapMode { get; set; }
    }
}
