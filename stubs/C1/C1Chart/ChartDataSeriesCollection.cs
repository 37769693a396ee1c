// Stand-in for the series of C1Chart data (C1.Win.C1Chart; see C1Chart.cs).
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    public class ChartDataSeriesCollection : List<ChartDataSeries>
    {
        /// <summary>Adds an empty series and returns it.</summary>
        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries();
            Add(series);
            return series;
        }
    }
}
