// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Bevel: a raised or sunken edge (kept, not drawn).
using System.Drawing;

namespace GrapeCity.Win.Editors
{
    public class Bevel
    {
        public Bevel(Color color, int width, int highlight, int shadow)
        {
        }
    }
}
