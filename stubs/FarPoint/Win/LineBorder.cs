// Stand-in for FarPoint.Win.LineBorder: a plain line of one colour and thickness round a cell.
using System.Drawing;

namespace FarPoint.Win
{
    public class LineBorder : IBorder
    {
        public LineBorder(Color color) : this(color, 1)
        {
        }

        public LineBorder(Color color, int thickness)
        {
            Color = color;
            Thickness = thickness;
        }

        public Color Color { get; }
        public int Thickness { get; }

        public void Paint(Graphics g, Rectangle cell)
        {
            using (Pen pen = new Pen(Color, Thickness))
            {
                g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
            }
        }
    }
}
