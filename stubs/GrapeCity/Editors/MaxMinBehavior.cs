// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.MaxMinBehavior: what an editor does with a value outside
// its range (kept; GcNumber clips).
namespace GrapeCity.Win.Editors
{
    public enum MaxMinBehavior
    {
        AdjustToMaxMin = 0,
        Clip = 1,
        PreventOutOfRange = 2,
    }
}
