// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ReadingStringOutput: which box receives the reading of
// the typed text, and how (GcIme keeps it).
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class ReadingStringOutput
    {
        public ReadingStringOutput(Control target, ReadingStringOutputMode mode, bool katakana)
        {
            Target = target;
            Mode = mode;
        }

        public Control Target { get; }
        public ReadingStringOutputMode Mode { get; }
    }
}
