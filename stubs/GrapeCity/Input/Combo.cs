// Stand-in for the GrapeCity combo control (GrapeCity.Win.Input.Interop.Combo): the same list box as ClassicComboBox.
namespace GrapeCity.Win.Input.Interop
{
    public class Combo : ClassicComboBox
    {
    }
}
