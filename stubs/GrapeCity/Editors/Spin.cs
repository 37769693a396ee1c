// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Spin, the spin settings of the editors (GcNumber's is a
// NumberSpin; Spin.AllowSpin: the wheel or arrow keys change the value); kept.
namespace GrapeCity.Win.Editors
{
    public class Spin
    {
        public bool AllowSpin { get; set; } = true;
    }
}
