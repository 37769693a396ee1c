// Stand-in for C1FlexGrid's DrawModeEnum: OwnerDraw raises OwnerDrawCell for each cell painted.
namespace C1.Win.C1FlexGrid
{
    public enum DrawModeEnum
    {
        Normal = 0,
        OwnerDraw = 1,
    }
}
