// Stand-in for the status bar of a GrapeCity InputMan combo's drop-down list (StatusBar.Visible); kept.
namespace GrapeCity.Win.Editors
{
    public class StatusBarSettings
    {
        public bool Visible { get; set; }
    }
}
