// Stand-in for the integer and decimal parts of a GrapeCity InputMan GcNumber (Fields.IntegerPart, .DecimalPart):
// the digits shown.
namespace GrapeCity.Win.Editors
{
    public class NumberPartField
    {
        public int MinDigits { get; set; }
        public int MaxDigits { get; set; }
    }
}
