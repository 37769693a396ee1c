// Stand-in for C1FlexGrid's SortColEventHandler (BeforeSort, AfterSort).
namespace C1.Win.C1FlexGrid
{
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
}
