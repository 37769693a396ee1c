// Stand-in for the C1FlexGrid validate-edit event delegate (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
}
