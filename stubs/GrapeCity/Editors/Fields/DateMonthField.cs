// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateMonthField: the month in a GcDate's input format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateMonthField : DateField
    {
    }
}
