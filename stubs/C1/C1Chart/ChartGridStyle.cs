// Stand-in for the C1Chart axis grid line settings (C1.Win.C1Chart; see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// Grid lines of an axis: shown or not, their colour and, when AutoSpace is off and Spacing is above 0, their
    /// spacing in axis units (otherwise the axis' own step). The pattern is kept; lines are drawn solid.
    /// </summary>
    public class ChartGridStyle
    {
        public bool Visible { get; set; }
        public Color Color { get; set; } = Color.Silver;
        public LinePatternEnum Pattern { get; set; } = LinePatternEnum.Solid;
        public double Spacing { get; set; }
        public bool AutoSpace { get; set; } = true;

        /// <summary>The spacing to draw with, or 0 for the axis' own step.</summary>
        internal double Step => AutoSpace ? 0 : Spacing;
    }
}
