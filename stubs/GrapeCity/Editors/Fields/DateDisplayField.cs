// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateDisplayField: a part of how a GcDate shows its
// date; the parts make the date's format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateDisplayField
    {
        internal virtual string Format => "";
    }
}
