// Stand-in for GrapeCity's TabAppearance (GrapeCity.Win.Containers): how GcTabControl draws its tabs.
namespace GrapeCity.Win.Containers
{
    public enum TabAppearance
    {
        Normal,
        Button,
        TabCard,
        Flat,
        Seven,
    }
}
