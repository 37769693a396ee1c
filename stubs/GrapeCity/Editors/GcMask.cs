// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.GcMask: a box for text of a fixed pattern (a postal
// number); here a plain TextBox whose Fields are kept.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Editors.Fields;

namespace GrapeCity.Win.Editors
{
    public class GcMask : TextBox, ISupportInitialize, EditBase
    {
        public GcMask() { }

        public GcMask(IContainer container) { container?.Add(this); }

        public List<MaskField> Fields { get; } = new List<MaskField>();

        public ContentAlignment ContentAlignment
        {
            get => TextAlign == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : TextAlign == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            set => TextAlign = ((int)value & 0x444) != 0 ? HorizontalAlignment.Right : ((int)value & 0x222) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
