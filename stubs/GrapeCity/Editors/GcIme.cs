// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcIme: the Japanese IME helper (kana mode of a box, and
// the reading of what is typed copied into another box). There is no IME here, so the settings are only kept.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Editors
{
    public class GcIme : Component
    {
        readonly Dictionary<Control, KanaMode> kanaModes = new Dictionary<Control, KanaMode>();
        readonly Dictionary<Control, ReadingStringOutput> readingOutputs = new Dictionary<Control, ReadingStringOutput>();

        public GcIme() { }

        public GcIme(IContainer container) { container?.Add(this); }

        public void SetKanaMode(Control control, KanaMode mode) { kanaModes[control] = mode; }

        public void SetReadingStringOutput(Control control, ReadingStringOutput output) { readingOutputs[control] = output; }
    }
}
