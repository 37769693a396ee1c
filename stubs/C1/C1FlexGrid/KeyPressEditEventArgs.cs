// Stand-in for the C1FlexGrid key-press-in-editor event arguments (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>A key typed into the cell editor; Handled keeps it out of the editor.</summary>
    public class KeyPressEditEventArgs : System.Windows.Forms.KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }
}
