// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateLiteralField: fixed text in a GcDate's input
// format.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateLiteralField : DateField
    {
        public string Text { get; set; } = "";
    }
}
