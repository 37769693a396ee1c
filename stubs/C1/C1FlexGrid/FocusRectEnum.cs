// Stand-in for C1FlexGrid's FocusRectEnum: the frame around the cursor cell; kept.
namespace C1.Win.C1FlexGrid
{
    public enum FocusRectEnum
    {
        None = 0,
        Light = 1,
        Heavy = 2,
        Solid = 3,
        Inset = 4,
        Raised = 5,
    }
}
