// Stand-in for GrapeCity's GcTabPage (GrapeCity.Win.Containers): a WinForms TabPage.
namespace GrapeCity.Win.Containers
{
    public class GcTabPage : System.Windows.Forms.TabPage
    {
        /// <summary>The looks of this page's tab; kept.</summary>
        public TabStyle TabStyle { get; set; }

        /// <summary>Whether the page repaints while it changes; kept.</summary>
        public bool Redraw { get; set; } = true;
    }
}
