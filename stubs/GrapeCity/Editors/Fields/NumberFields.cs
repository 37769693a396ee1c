// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.NumberFields: the Fields of a GcNumber.
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberFields
    {
        public NumberIntegerPartField IntegerPart { get; } = new NumberIntegerPartField { MinDigits = 1, MaxDigits = 9 };
        public NumberDecimalPartField DecimalPart { get; } = new NumberDecimalPartField { MinDigits = 0, MaxDigits = 0 };
    }
}
