// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateYearDisplayField: the year as a GcDate shows it.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateYearDisplayField : DateDisplayField
    {
        public bool ShowLeadingZero { get; set; }

        internal override string Format => ShowLeadingZero ? "yyyy" : "yyyy";
    }
}
