// Stand-in for the X or Y values of a C1Chart series (C1.Win.C1Chart; see ChartDataSeries.cs).
using System;
using System.Linq;

namespace C1.Win.C1Chart
{
    public class ChartDataArray
    {
        internal double[] Values = new double[0];

        /// <summary>Takes a copy of an array of numbers.</summary>
        public void CopyDataIn(object data)
        {
            Values = data is Array a ? a.Cast<object>().Select(Convert.ToDouble).ToArray() : new double[0];
        }

        public int Length => Values.Length;
    }
}
