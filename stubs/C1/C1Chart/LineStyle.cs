// Stand-in for the line of a C1Chart series (C1.Win.C1Chart; see ChartDataSeries.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class LineStyle
    {
        /// <summary>An empty colour draws the default line colour.</summary>
        public Color Color { get; set; }
        public int Thickness { get; set; } = 1;
        public LinePatternEnum Pattern { get; set; } = LinePatternEnum.Solid;
    }
}
