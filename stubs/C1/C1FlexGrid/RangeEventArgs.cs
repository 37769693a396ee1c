// Stand-in for C1FlexGrid's RangeEventArgs: the selection (or visible range) after a change; Cancel keeps the old one.
namespace C1.Win.C1FlexGrid
{
    public class RangeEventArgs : System.EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            NewRange = newRange;
        }

        public CellRange NewRange { get; }
        public bool Cancel { get; set; }
    }
}
