// Stand-in for the drop-down calendar settings of the GrapeCity Date control (GrapeCity.Win.Input.Interop; see Date.cs).
using System.Drawing;

namespace GrapeCity.Win.Input.Interop
{
    /// <summary>Kept as the designers set them; the stand-in Date control is typed into and shows no calendar.</summary>
    public class DropDownCalendar
    {
        public DateTimeEx FocusDate { get; set; }
        public DateTimeEx SelectedDate { get; set; }
        public Size Size { get; set; }
        public Image TodayImage { get; set; }
        public FocusRectangle FocusRectangle { get; set; }
    }
}
