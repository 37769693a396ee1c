// Stand-in for the C1FlexGrid row/column event delegate (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
}
