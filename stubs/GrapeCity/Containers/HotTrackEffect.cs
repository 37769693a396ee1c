// Stand-in for GrapeCity's GrapeCity.Win.Containers.HotTrackEffect: how a tab under the mouse is shown (kept).
namespace GrapeCity.Win.Containers
{
    public enum HotTrackEffect
    {
        None = 0,
        Highlight = 1,
        Front = 2,
    }
}
