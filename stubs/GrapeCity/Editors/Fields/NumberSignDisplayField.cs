// Stand-in for GrapeCity.Win.Editors.Fields.NumberSignDisplayField (see NumberDisplayField.cs).
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberSignDisplayField : NumberDisplayField
    {
    }
}
