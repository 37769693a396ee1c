// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Style: colours, font and alignment of a part of an editor
// (a calendar's legend); kept.
using System.Drawing;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class Style
    {
        public Style(Color backColor, Bevel bevel, Color borderColor, BorderStyle borderStyle, Font font, TextEffect textEffect,
            Color foreColor, ContentAlignment contentAlignment)
        {
            BackColor = backColor;
            ForeColor = foreColor;
            Font = font;
        }

        public Color BackColor { get; }
        public Color ForeColor { get; }
        public Font Font { get; }
    }
}
