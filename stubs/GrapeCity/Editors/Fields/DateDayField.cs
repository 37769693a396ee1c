// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateDayField: the day in a GcDate's input format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateDayField : DateField
    {
    }
}
