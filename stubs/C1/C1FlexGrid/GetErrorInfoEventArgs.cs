// Stand-in for C1FlexGrid's GetErrorInfoEventArgs: the grid asks for a cell's error text (ShowErrors); a handler
// sets ErrorText, and a cell with a text is drawn marked, the text as its tooltip.
namespace C1.Win.C1FlexGrid
{
    public class GetErrorInfoEventArgs : System.EventArgs
    {
        public GetErrorInfoEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
        public string ErrorText { get; set; } = "";
    }
}
