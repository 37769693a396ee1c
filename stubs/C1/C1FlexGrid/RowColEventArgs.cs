// Stand-in for the C1FlexGrid row/column event arguments (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>The cell an event is about; Cancel stops an edit from starting.</summary>
    public class RowColEventArgs : System.EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }
}
