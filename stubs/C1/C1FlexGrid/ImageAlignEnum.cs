// Stand-in for C1FlexGrid's ImageAlignEnum: where a cell's image is drawn (Scale: stretched over the cell).
namespace C1.Win.C1FlexGrid
{
    public enum ImageAlignEnum
    {
        LeftCenter = 0,
        CenterCenter = 1,
        RightCenter = 2,
        Scale = 3,
        Stretch = 4,
        Tile = 5,
        Hide = 6,
    }
}
