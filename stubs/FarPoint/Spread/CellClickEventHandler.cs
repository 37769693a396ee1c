// Stand-in for FarPoint.Win.Spread.CellClickEventHandler (see CellClickEventArgs.cs).
namespace FarPoint.Win.Spread
{
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
}
