// Stand-in for the drop-down button settings of the GrapeCity input controls (GrapeCity.Win.Input.Interop.DropDown).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>Kept as the designers set it; the stand-in controls show no drop-down button.</summary>
    public class DropDown
    {
        public DropDown(ButtonPosition position, bool flat, Visibility visible) { }
    }
}
