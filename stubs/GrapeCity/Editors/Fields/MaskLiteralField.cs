// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.MaskLiteralField: fixed text of a GcMask (kept).
namespace GrapeCity.Win.Editors.Fields
{
    public class MaskLiteralField : MaskField
    {
        public string Text { get; set; } = "";
    }
}
