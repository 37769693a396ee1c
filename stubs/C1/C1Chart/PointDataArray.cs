// Stand-in for the point data of a C1Chart series (C1.Win.C1Chart; see ChartDataSeries.cs): points set both X and Y.
using System.Drawing;
using System.Linq;

namespace C1.Win.C1Chart
{
    public class PointDataArray
    {
        readonly ChartDataSeries series;

        internal PointDataArray(ChartDataSeries series) { this.series = series; }

        public void CopyDataIn(PointF[] points)
        {
            series.X.Values = (points ?? new PointF[0]).Select(p => (double)p.X).ToArray();
            series.Y.Values = (points ?? new PointF[0]).Select(p => (double)p.Y).ToArray();
        }
    }
}
