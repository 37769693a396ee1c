// Stand-in for the Fields of a GrapeCity InputMan GcNumber.
namespace GrapeCity.Win.Editors
{
    public class NumberFields
    {
        public NumberPartField IntegerPart { get; } = new NumberPartField { MinDigits = 1, MaxDigits = 9 };
        public NumberPartField DecimalPart { get; } = new NumberPartField { MinDigits = 0, MaxDigits = 0 };
    }
}
