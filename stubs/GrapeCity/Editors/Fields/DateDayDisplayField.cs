// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateDayDisplayField: the day as a GcDate shows it.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateDayDisplayField : DateDisplayField
    {
        public bool ShowLeadingZero { get; set; }

        internal override string Format => ShowLeadingZero ? "dd" : "d";
    }
}
