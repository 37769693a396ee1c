// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.DropDown, the drop-down settings of the editors (GcComboBox's
// is a ComboDropDown; DropDown.AllowResize, DropDown.AllowDrop); kept.
namespace GrapeCity.Win.Editors
{
    public class DropDown
    {
        public bool AllowResize { get; set; } = true;
        public bool AllowDrop { get; set; } = true;
    }
}
