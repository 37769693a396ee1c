// Stand-in for GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField: its MaxDigits is how many decimals the
// GcNumber shows (see GcNumber.cs).
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberDecimalPartDisplayField : NumberDisplayField
    {
    }
}
