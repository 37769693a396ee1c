// Stand-in for GrapeCity.Win.Input.Interop.Visibility (whether a drop-down button shows; see DropDown.cs).
namespace GrapeCity.Win.Input.Interop
{
    public enum Visibility { None, NotShown, Showing, ShowAlways }
}
