// Stand-in for GrapeCity's GcTabPage (GrapeCity.Win.Containers): a WinForms TabPage.
namespace GrapeCity.Win.Containers
{
    public class GcTabPage : System.Windows.Forms.TabPage
    {
    }
}
