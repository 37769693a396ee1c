// Stand-in for the C1FlexGrid validate-edit event arguments (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Raised before an edited text is stored; Cancel keeps the editor open and the cell unchanged.</summary>
    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }
}
