// Stand-in for the chart groups of a C1Chart (C1.Win.C1Chart; see C1Chart.cs): always two groups; the first one that
// holds series is drawn.
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    public class ChartGroupsCollection
    {
        readonly List<ChartGroup> groups = new List<ChartGroup> { new ChartGroup(), new ChartGroup() };

        public ChartGroup this[int index] => groups[index];
        public int Count => groups.Count;
    }
}
