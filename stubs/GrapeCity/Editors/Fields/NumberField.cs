// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.NumberField and the integer and decimal parts of a
// GcNumber (Fields.IntegerPart, a NumberIntegerPartField, and .DecimalPart, a NumberDecimalPartField): the digits shown.
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberField
    {
        public int MinDigits { get; set; }
        public int MaxDigits { get; set; }
    }

    public class NumberIntegerPartField : NumberField
    {
    }

    public class NumberDecimalPartField : NumberField
    {
    }
}
