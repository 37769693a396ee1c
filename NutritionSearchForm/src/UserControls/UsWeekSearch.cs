using System.Windows.Forms;
using NutritionService.Classes;

namespace NutritionSearchForm.UserControls
{
    /// <summary>
    /// The week calendar search panel the print screens create: it keeps the month, the group and
    /// the conditions the designers set; the calendar itself is the WeekSearch dialog.
    /// </summary>
    public class UsWeekSearch : UserControl
    {
        public bool AllergyChk1 { get; set; }
        public bool AllergyChk2 { get; set; }
        public bool AllergyChk3 { get; set; }
        public bool AllergyChk4 { get; set; }
        public bool DayMsg { get; set; }
        public bool ItemMsg { get; set; }
        public bool MealMsg { get; set; }
        public string GroupCode { get; set; } = NMService.isGroupId;
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
