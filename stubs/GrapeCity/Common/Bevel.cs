// Stand-in for GrapeCity's GrapeCity.Win.Common.Bevel: a raised or sunken edge (kept, not drawn).
using System.Drawing;

namespace GrapeCity.Win.Common
{
    public class Bevel
    {
        public Bevel(Color color, int width, int highlight, int shadow)
        {
        }
    }
}
