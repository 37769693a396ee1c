// Stand-in for a C1Chart data series (C1.Win.C1Chart; read from the chart's property bag, see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    internal class ChartDataSeries
    {
        internal string Label;
        internal Color LineColor, SymbolColor, OutlineColor;
        internal double[] X, Y;
    }
}
