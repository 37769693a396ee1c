// Stand-in for C1FlexGrid's RangeEventHandler (BeforeRowColChange, BeforeScroll).
namespace C1.Win.C1FlexGrid
{
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
}
