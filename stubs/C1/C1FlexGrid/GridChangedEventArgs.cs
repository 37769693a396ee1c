// Stand-in for C1FlexGrid's GridChangedEventArgs: what changed in the grid (a cell's data, rows or columns).
namespace C1.Win.C1FlexGrid
{
    public class GridChangedEventArgs : System.EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int row, int col)
        {
            GridChangedType = type;
            r1 = row;
            c1 = col;
        }

        public GridChangedTypeEnum GridChangedType { get; }
        public int r1 { get; }
        public int c1 { get; }
    }
}
