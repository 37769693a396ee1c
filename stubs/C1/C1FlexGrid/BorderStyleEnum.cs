// Stand-in for C1FlexGrid's cell border styles (C1.Win.C1FlexGrid.BorderStyleEnum).
namespace C1.Win.C1FlexGrid
{
    public enum BorderStyleEnum
    {
        None = 0,
        Flat = 1,
        Double = 2,
        Raised = 3,
        Inset = 4,
        Groove = 5,
        Fillet = 6,
        Dotted = 7,
    }
}
