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

        /// <summary>The index of the column with this Name (see this[string]); -1 if there is none.</summary>
        public int IndexOf(string name) => this[name] == null ? -1 : cols.IndexOf(this[name]);

        /// <summary>Adds an empty column at the end.</summary>
        public Column Add()
        {
            Count++;
            return cols[cols.Count - 1];
        }

        public void RemoveRange(int index, int count)
        {
            cols.RemoveRange(index, System.Math.Min(count, cols.Count - index));
            Grid.LayoutChanged();
        }
    }
}
