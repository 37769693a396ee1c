// Stand-in for GrapeCity's GrapeCity.Win.Components.GcMouse: the component that sends the mouse wheel of a form to
// a chosen control. Here it keeps its settings; the WinForms wheel scrolls the control under focus.
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Components
{
    public class GcMouse : Component, ISupportInitialize
    {
        public GcMouse() { }

        public GcMouse(IContainer container) { container?.Add(this); }

        public MouseWheelTarget MouseWheelTarget { get; set; }
        public Control MouseWheelTargetControl { get; set; }
        public Form TargetForm { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
