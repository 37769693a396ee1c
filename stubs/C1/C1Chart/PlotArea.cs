// Stand-in for the plot area of a C1Chart (C1.Win.C1Chart; see C1Chart.cs): the inner area behind the data.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class PlotArea
    {
        /// <summary>An empty colour leaves the chart's own background.</summary>
        public Color BackColor { get; set; }
    }
}
