// Stand-in for the GrapeCity calendar focus frame setting (GrapeCity.Win.Input.Interop; see DropDownCalendar.cs).
namespace GrapeCity.Win.Input.Interop
{
    public enum FocusRectangle { Single, Dotted, OuterRectangle }
}
