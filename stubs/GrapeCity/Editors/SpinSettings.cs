// Stand-in for the spin settings of GrapeCity InputMan editors (Spin.AllowSpin: the wheel or arrow keys change the
// value); kept.
namespace GrapeCity.Win.Editors
{
    public class SpinSettings
    {
        public bool AllowSpin { get; set; } = true;
    }
}
