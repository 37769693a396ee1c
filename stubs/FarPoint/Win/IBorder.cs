// Stand-in for a FarPoint Spread cell border (FarPoint.Win): what a cell's Border holds and how it is drawn.
using System.Drawing;

namespace FarPoint.Win
{
    public interface IBorder
    {
        /// <summary>Draws the border around the cell rectangle.</summary>
        void Paint(Graphics g, Rectangle cell);
    }
}
