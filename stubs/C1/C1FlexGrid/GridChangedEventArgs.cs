// Stand-in for C1FlexGrid's GridChangedEventArgs: the cell whose data changed.
namespace C1.Win.C1FlexGrid
{
    public class GridChangedEventArgs : System.EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int row, int col)
        {
            r1 = row;
            c1 = col;
        }

        public int r1 { get; }
        public int c1 { get; }
    }
}
