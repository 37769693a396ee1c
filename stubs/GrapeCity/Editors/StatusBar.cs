// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.StatusBar: the status bar of a combo's drop-down list
// (StatusBar.Visible); kept.
namespace GrapeCity.Win.Editors
{
    public class StatusBar
    {
        public bool Visible { get; set; }
    }
}
