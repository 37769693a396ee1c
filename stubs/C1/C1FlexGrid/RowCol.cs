// Stand-in for what C1FlexGrid rows and columns share (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>A grid row or column: its place, visibility, style and whether its cells may be edited.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid Grid;
        internal int Size = -1;
        bool visible = true;
        CellStyle style;

        internal RowCol(C1FlexGrid grid) { Grid = grid; }

        public abstract int Index { get; }
        public bool Visible { get => visible; set { visible = value; Grid.LayoutChanged(); } }
        public CellStyle Style { get => style; set { style = value; Grid.Invalidate(); } }
        public bool AllowEditing { get; set; } = true;
    }
}
