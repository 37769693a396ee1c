// Stand-in for GrapeCity's GrapeCity.Win.Containers.TableColumn: a column of a GcTableLayoutContainer.
using System.Windows.Forms;

namespace GrapeCity.Win.Containers
{
    public class TableColumn
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public float Width { get; set; }
    }
}
