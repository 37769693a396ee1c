// Stand-in for the trend lines of C1Chart data (C1.Win.C1Chart; see ChartData.cs): the suite only empties it.
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    public class TrendsCollection : List<object>
    {
    }
}
