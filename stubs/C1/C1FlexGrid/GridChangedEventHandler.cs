// Stand-in for C1FlexGrid's GridChangedEventHandler (GridChanged).
namespace C1.Win.C1FlexGrid
{
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);
}
