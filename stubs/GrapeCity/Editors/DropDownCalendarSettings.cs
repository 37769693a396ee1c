// Stand-in for the drop-down calendar settings of a GrapeCity InputMan GcDate (kept; the calendar is a plain
// WinForms MonthCalendar).
using System.Drawing;

namespace GrapeCity.Win.Editors
{
    public class DropDownCalendarSettings
    {
        public Style LegendStyle { get; set; }
        public bool ShowToday { get; set; } = true;
        public Image TodayImage { get; set; }
    }
}
