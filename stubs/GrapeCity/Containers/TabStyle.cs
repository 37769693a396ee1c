// Stand-in for GrapeCity's GrapeCity.Win.Containers.TabStyle: the looks of a GcTabControl's tabs. BackColor can be
// changed; the rest is kept.
using System.Drawing;
using GrapeCity.Win.Common;

namespace GrapeCity.Win.Containers
{
    public class TabStyle
    {
        public TabStyle(Color backColor, Color foreColor, Color borderColor, Font font, TextEffect textEffect, TextHAlign textHAlign,
            TextVAlign textVAlign, ImageAlign imageAlign, TextWrapMode wrapMode, EllipsisMode ellipsisMode, Image image,
            object gradient, Margins margins, Size minimumSize, Size maximumSize)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            Font = font;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }
}
