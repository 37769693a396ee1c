// Stand-in for a C1FlexGrid row (see C1FlexGrid.cs).
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>One grid row; it holds the row's cell values and cell styles by column.</summary>
    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> Data = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> CellStyles = new Dictionary<Column, CellStyle>();

        internal Row(C1FlexGrid grid) : base(grid) { }

        public override int Index => Grid.Rows.IndexOf(this);

        /// <summary>Pixels; until set, the collection's DefaultSize.</summary>
        public int Height { get => Size < 0 ? Grid.Rows.DefaultSize : Size; set { Size = value; Grid.LayoutChanged(); } }

        public object this[int col] { get => Grid.GetData(Index, col); set => Grid.SetData(Index, col, value); }
        /// <summary>The cell in the column with this Name.</summary>
        public object this[string colName] { get => Grid[Index, colName]; set => Grid[Index, colName] = value; }

        /// <summary>A selected row (SelectionMode ListBox) is drawn highlighted.</summary>
        public bool Selected { get => selected; set { selected = value; Grid.Invalidate(); } }
        bool selected;

        /// <summary>Kept; the stand-in draws every cell on its own.</summary>
        public bool AllowMerging { get; set; }

        /// <summary>Any object the program keeps with the row.</summary>
        public object UserData { get; set; }

        /// <summary>Whether the row is an outline node (see Node).</summary>
        public bool IsNode { get; set; }

        /// <summary>The row's place in the outline tree.</summary>
        public Node Node => node ?? (node = new Node(this));
        Node node;

        /// <summary>Whether the row is a node whose child rows are hidden.</summary>
        public bool IsCollapsed => IsNode && Node.Collapsed;

        /// <summary>Whether the row shows (its own Visible; a collapsed parent hides it).</summary>
        public bool IsVisible => Visible;

        /// <summary>The height the row shows with (0 when hidden).</summary>
        public int HeightDisplay { get => Visible ? Height : 0; set => Height = value; }

        /// <summary>Moves the row to another index (see C1FlexGrid.MoveRow).</summary>
        public void Move(int index) => Grid.MoveRow(Index, index);

        /// <summary>Empties the row's cells (Content) and/or takes their own styles away (Style).</summary>
        public void Clear(ClearFlags flags)
        {
            int r = Index;
            if ((flags & ClearFlags.Content) != 0)
                for (int c = 0; c < Grid.Cols.Count; c++) Grid.SetData(r, c, null);
            if ((flags & ClearFlags.Style) != 0) { CellStyles.Clear(); Style = null; }
        }
    }
}
