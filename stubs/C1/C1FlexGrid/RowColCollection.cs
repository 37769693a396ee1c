// Stand-in for what the C1FlexGrid Rows and Cols collections share (see C1FlexGrid.cs).
using System;

namespace C1.Win.C1FlexGrid
{
    /// <summary>Rows or columns: how many, how many of them are fixed (headers), and their default size.</summary>
    public abstract class RowColCollection
    {
        internal readonly C1FlexGrid Grid;
        int fixedCount = 1;
        int defaultSize;

        internal RowColCollection(C1FlexGrid grid, int defaultSize) { Grid = grid; this.defaultSize = defaultSize; }

        /// <summary>Setting it adds empty rows/columns at the end or drops the last ones with their data.</summary>
        public abstract int Count { get; set; }

        /// <summary>The leading rows/columns that do not scroll and are drawn as headers; raising it above Count raises Count.</summary>
        public int Fixed
        {
            get => fixedCount;
            set { fixedCount = Math.Max(0, value); if (Count < fixedCount) Count = fixedCount; Grid.LayoutChanged(); }
        }

        public int DefaultSize { get => defaultSize; set { defaultSize = value; Grid.LayoutChanged(); } }
    }
}
