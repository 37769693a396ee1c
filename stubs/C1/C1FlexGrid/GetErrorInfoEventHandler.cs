// Stand-in for C1FlexGrid's GetErrorInfoEventHandler (GetCellErrorInfo).
namespace C1.Win.C1FlexGrid
{
    public delegate void GetErrorInfoEventHandler(object sender, GetErrorInfoEventArgs e);
}
