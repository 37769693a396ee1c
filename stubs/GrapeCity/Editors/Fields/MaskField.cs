// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.MaskField: a part of a GcMask's pattern.
namespace GrapeCity.Win.Editors.Fields
{
    public class MaskField
    {
    }
}
