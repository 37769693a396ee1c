// Stand-in for GrapeCity's GrapeCity.Win.Containers.TableRow: a row of a GcTableLayoutContainer.
using System.Windows.Forms;

namespace GrapeCity.Win.Containers
{
    public class TableRow
    {
        public SizeType SizeType { get; set; } = SizeType.Percent;
        public float Height { get; set; }
    }
}
