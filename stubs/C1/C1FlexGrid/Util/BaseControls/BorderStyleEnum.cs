// Stand-in for the C1FlexGrid border style setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>The grid's outer border.</summary>
    public enum BorderStyleEnum { FixedSingle, None }
}
