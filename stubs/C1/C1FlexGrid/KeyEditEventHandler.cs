// Stand-in for C1FlexGrid's KeyEditEventHandler (KeyDownEdit).
namespace C1.Win.C1FlexGrid
{
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
}
