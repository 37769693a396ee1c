// Stand-in for GrapeCity.Win.Input.Interop.ButtonPosition (where a drop-down button sits; see DropDown.cs).
namespace GrapeCity.Win.Input.Interop
{
    public enum ButtonPosition { None, Inside, Outside, Right }
}
