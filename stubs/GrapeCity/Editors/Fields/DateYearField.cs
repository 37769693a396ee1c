// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateYearField: the year in a GcDate's input format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateYearField : DateField
    {
    }
}
