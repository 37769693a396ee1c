// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateMonthDisplayField: the month as a GcDate shows it.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateMonthDisplayField : DateDisplayField
    {
        public bool ShowLeadingZero { get; set; }

        internal override string Format => ShowLeadingZero ? "MM" : "M";
    }
}
