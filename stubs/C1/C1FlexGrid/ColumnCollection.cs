// Stand-in for the C1FlexGrid Cols collection (see C1FlexGrid.cs).
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class ColumnCollection : RowColCollection
    {
        readonly List<Column> cols = new List<Column>();

        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }

        public override int Count
        {
            get => cols.Count;
            set
            {
                if (value < cols.Count) cols.RemoveRange(value, cols.Count - value);
                while (cols.Count < value) cols.Add(new Column(Grid));
                Grid.LayoutChanged();
            }
        }

        public Column this[int index] => cols[index];

        /// <summary>The column with this Name (exact match first, then ignoring case); null if there is none.</summary>
        public Column this[string name] =>
            cols.Find(c => c.Name == name) ?? cols.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        internal int IndexOf(Column col) => cols.IndexOf(col);
    }
}
