// Stand-in for GrapeCity InputMan's GrapeCity.Win.Buttons.GcLabel: a WinForms Label whose vertical
// alignment and wrapping are set through TextVAlign, TextHAlign and WrapMode.
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Common;

namespace GrapeCity.Win.Buttons
{
    public class GcLabel : Label
    {
        private TextVAlign textVAlign = TextVAlign.Top;
        private TextHAlign textHAlign = TextHAlign.Left;

        public TextVAlign TextVAlign
        {
            get { return textVAlign; }
            set { textVAlign = value; Align(); }
        }

        public TextHAlign TextHAlign
        {
            get { return textHAlign; }
            set { textHAlign = value; Align(); }
        }

        private void Align()
        {
            int v = textVAlign == TextVAlign.Center ? 1 : textVAlign == TextVAlign.Bottom ? 2 : 0;
            int h = textHAlign == TextHAlign.Default ? 0 : (int)textHAlign;
            TextAlign = (ContentAlignment)((1 << h) << (4 * v));
        }

        public TextWrapMode WrapMode { get; set; }
    }
}
