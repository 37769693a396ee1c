// Stand-in for the column header pane of GrapeCity InputMan's list controls (ListHeaderPane.Height, .Visible).
namespace GrapeCity.Win.Editors
{
    public class ListHeaderPaneSettings
    {
        public int Height { get; set; } = 19;
        public bool Visible { get; set; } = true;
    }
}
