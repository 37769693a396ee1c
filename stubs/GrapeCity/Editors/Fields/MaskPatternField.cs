// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.MaskPatternField: typed characters of a GcMask
// (kept).
namespace GrapeCity.Win.Editors.Fields
{
    public class MaskPatternField : MaskField
    {
        public string Pattern { get; set; } = "";
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
    }
}
