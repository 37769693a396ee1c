// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.NumberDisplayField: a part of how a GcNumber shows its
// number (sign, integer part, decimal separator, decimal part).
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberDisplayField
    {
        public int MinDigits { get; set; }
        public int MaxDigits { get; set; }
    }
}
