// Stand-in for C1.Win.C1FlexGrid.SortFlags: the order C1FlexGrid.Sort puts the rows in.
using System;

namespace C1.Win.C1FlexGrid
{
    [Flags]
    public enum SortFlags
    {
        None = 0,
        Ascending = 1,
        Descending = 2,
    }
}
