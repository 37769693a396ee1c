// Stand-in for C1FlexGrid's OwnerDrawCellEventHandler (OwnerDrawCell).
namespace C1.Win.C1FlexGrid
{
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}
