// Stand-in for GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField (see NumberDisplayField.cs).
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberDecimalSeparatorDisplayField : NumberDisplayField
    {
    }
}
