// Stand-in for the C1FlexGrid before-mouse-down/double-click event delegate (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
}
