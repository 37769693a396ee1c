// Stand-in for C1FlexGrid's HighLightEnum: when the selection is drawn highlighted (Never: not at all).
namespace C1.Win.C1FlexGrid
{
    public enum HighLightEnum
    {
        Never = 0,
        Always = 1,
        WithFocus = 2,
    }
}
