// Stand-in for the C1FlexGrid key-press-in-editor event delegate (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
}
