// Stand-in for C1FlexGrid's ShowButtonsEnum: when cell buttons (drop-downs) are shown; kept.
namespace C1.Win.C1FlexGrid
{
    public enum ShowButtonsEnum
    {
        WithFocus = 0,
        Always = 1,
        WhenEditing = 2,
        Never = 3,
    }
}
