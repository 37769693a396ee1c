// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.DropDownCalendar: the drop-down calendar settings of a GcDate
// (kept; the calendar is a plain WinForms MonthCalendar).
using System.Drawing;

namespace GrapeCity.Win.Editors
{
    public class DropDownCalendar
    {
        public Style LegendStyle { get; set; }
        public bool ShowToday { get; set; } = true;
        public Image TodayImage { get; set; }
    }
}
