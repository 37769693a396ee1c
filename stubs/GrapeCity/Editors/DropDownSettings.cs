// Stand-in for the drop-down settings of GrapeCity InputMan editors (DropDown.AllowResize, DropDown.AllowDrop); kept.
namespace GrapeCity.Win.Editors
{
    public class DropDownSettings
    {
        public bool AllowResize { get; set; } = true;
        public bool AllowDrop { get; set; } = true;
    }
}
