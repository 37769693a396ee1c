// Stand-in for the C1Chart axis grid line settings (C1.Win.C1Chart; see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>Grid lines of an axis: shown or not, their colour and, when above 0, their spacing in axis units.</summary>
    public class ChartGridStyle
    {
        public bool Visible { get; set; }
        public Color Color { get; set; } = Color.Silver;
        internal double Spacing;
    }
}
