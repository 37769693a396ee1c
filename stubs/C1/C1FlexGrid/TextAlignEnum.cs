// Stand-in for the C1FlexGrid cell text alignment (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>Horizontal and vertical placement of a cell text. General puts numbers right and other text left.</summary>
    public enum TextAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom,
        RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom
    }
}
