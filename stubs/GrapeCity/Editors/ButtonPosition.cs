// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ButtonPosition: the side of the editor a side button is on.
namespace GrapeCity.Win.Editors
{
    public enum ButtonPosition
    {
        Right = 0,
        Left = 1,
    }
}
