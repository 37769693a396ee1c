// Stand-in for C1FlexGrid's GridChangedTypeEnum.
namespace C1.Win.C1FlexGrid
{
    public enum GridChangedTypeEnum
    {
        CellChanged = 1,
        RowAdded = 2,
        RowRemoved = 3,
    }
}
