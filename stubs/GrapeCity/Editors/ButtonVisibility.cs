// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ButtonVisibility: when a side button shows.
namespace GrapeCity.Win.Editors
{
    public enum ButtonVisibility
    {
        ShowAlways = 0,
        NotShown = 1,
        ShowOnFocus = 2,
    }
}
