// Stand-in for GrapeCity's GrapeCity.Win.Containers.CellInfo: the looks of one cell of a GcTableLayoutContainer
// (kept; the cells are drawn as the WinForms panel draws them).
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Common;

namespace GrapeCity.Win.Containers
{
    public class CellInfo
    {
        public CellInfo(CellPosition position, Color backColor, Border border, PatternEffect pattern, GradientEffect gradient,
            Image image, ImageLayout imageLayout, Bevel bevel)
        {
            Position = position;
            BackColor = backColor;
        }

        public CellPosition Position { get; }
        public Color BackColor { get; }
    }
}
