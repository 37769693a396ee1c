// Stand-in for C1FlexGrid's SortColEventArgs: a header click about to sort by a column; Cancel (or Handled) stops the
// grid's own sort.
namespace C1.Win.C1FlexGrid
{
    public class SortColEventArgs : System.EventArgs
    {
        public SortColEventArgs(int col, SortFlags order)
        {
            Col = col;
            Order = order;
        }

        public int Col { get; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
    }
}
