// Stand-in for FarPoint.Win.BevelBorder: a one-pixel bevel, the highlight on the top and left edges of a
// raised cell (bottom and right of a lowered one), the shadow on the others.
using System.Drawing;

namespace FarPoint.Win
{
    public class BevelBorder : IBorder
    {
        public BevelBorder(BevelBorderType type, Color highlight, Color shadow)
        {
            Type = type;
            Highlight = highlight;
            Shadow = shadow;
        }

        public BevelBorderType Type { get; }
        public Color Highlight { get; }
        public Color Shadow { get; }

        public void Paint(Graphics g, Rectangle cell)
        {
            Color topLeft = Type == BevelBorderType.Raised ? Highlight : Shadow;
            Color bottomRight = Type == BevelBorderType.Raised ? Shadow : Highlight;
            using (Pen p1 = new Pen(topLeft))
            using (Pen p2 = new Pen(bottomRight))
            {
                g.DrawLine(p1, cell.Left, cell.Top, cell.Right - 1, cell.Top);
                g.DrawLine(p1, cell.Left, cell.Top, cell.Left, cell.Bottom - 1);
                g.DrawLine(p2, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                g.DrawLine(p2, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            }
        }
    }
}
