// Stand-in for the C1 FlexChart drawing style (C1.Win.Chart): fill, line colour and line width.
using System.Drawing;

namespace C1.Win.Chart
{
    /// <summary>An empty colour or a width of 0 leaves the chart's own choice.</summary>
    public class ChartStyle
    {
        public Color FillColor { get; set; }
        public Color StrokeColor { get; set; }
        public float StrokeWidth { get; set; }
    }
}
