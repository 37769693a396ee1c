// Stand-in for GrapeCity's GrapeCity.Win.Containers.GcContainer: a WinForms Panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Containers
{
    public class GcContainer : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
