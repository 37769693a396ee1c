// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ListHeaderPane: the column header pane of the list controls
// (ListHeaderPane.Height, .Visible).
namespace GrapeCity.Win.Editors
{
    public class ListHeaderPane
    {
        public int Height { get; set; } = 19;
        public bool Visible { get; set; } = true;
    }
}
