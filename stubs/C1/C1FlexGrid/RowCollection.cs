// Stand-in for the C1FlexGrid Rows collection (see C1FlexGrid.cs).
using System.Collections.Generic;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    public class RowCollection : RowColCollection, IEnumerable<Row>
    {
        readonly List<Row> rows = new List<Row>();

        internal RowCollection(C1FlexGrid grid) : base(grid, 18) { }

        public override int Count
        {
            get => rows.Count;
            set
            {
                if (value < rows.Count) rows.RemoveRange(value, rows.Count - value);
                while (rows.Count < value) rows.Add(new Row(Grid));
                Grid.LayoutChanged();
            }
        }

        public Row this[int index] => rows[index];

        internal int IndexOf(Row row) => rows.IndexOf(row);

        /// <summary>The rows marked Selected.</summary>
        public IList<Row> Selected => rows.Where(r => r.Selected).ToList();

        /// <summary>The least and most height of a row; kept.</summary>
        public int MinSize { get; set; }
        public int MaxSize { get; set; }

        /// <summary>Moves a row to another index.</summary>
        public void Move(int from, int to) => Grid.MoveRow(from, to);

        /// <summary>Rows that stay in view when the grid scrolls; kept.</summary>
        public int Frozen { get; set; }

        /// <summary>Inserts an empty row at this index (in a bound grid, a new data row at that place).</summary>
        public Row Insert(int index)
        {
            if (Grid.InsertBoundRow(index)) return rows[index];
            var row = new Row(Grid);
            rows.Insert(index, row);
            Grid.LayoutChanged();
            return row;
        }

        /// <summary>Adds an empty row at the end.</summary>
        public Row Add() => Insert(rows.Count);

        /// <summary>Adds this many empty rows at the end; gives the last one.</summary>
        public Row Add(int count)
        {
            Row last = null;
            for (int i = 0; i < count; i++) last = Add();
            return last;
        }

        /// <summary>Removes the row at this index with its data (in a bound grid, deletes the data row).</summary>
        public void Remove(int index)
        {
            if (Grid.RemoveBoundRow(index)) return;
            rows.RemoveAt(index);
            Grid.LayoutChanged();
        }

        public void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++) Remove(index);
        }

        /// <summary>Moves a row with its data and styles (the unbound case of Row.Move).</summary>
        internal void MoveRow(int from, int to)
        {
            var row = rows[from];
            rows.RemoveAt(from);
            rows.Insert(to, row);
            Grid.LayoutChanged();
        }

        public IEnumerator<Row> GetEnumerator() => rows.ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
