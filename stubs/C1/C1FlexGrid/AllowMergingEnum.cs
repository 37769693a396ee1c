// Stand-in for the C1FlexGrid merging setting (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>How equal neighbouring cells merge; the stand-in keeps the setting and draws every cell on its own.</summary>
    public enum AllowMergingEnum { None, RestrictCols, Free, FixedOnly, RestrictRows, Spill, Custom }
}
