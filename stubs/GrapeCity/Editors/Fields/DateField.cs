// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateField: a part of a GcDate's input format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateField
    {
    }
}
