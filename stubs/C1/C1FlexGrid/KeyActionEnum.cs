// Stand-in for the C1FlexGrid key action setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>What Enter does: None keeps the cursor where it is; MoveDown (the default) moves it down.</summary>
    public enum KeyActionEnum { None, MoveDown, MoveAcross }
}
