// Stand-in for C1FlexGrid's KeyEditEventArgs: a key pressed in a cell editor, with the cell being edited.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }
        public int Col { get; }
    }
}
