// Stand-in for GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField (see NumberDisplayField.cs); kept.
namespace GrapeCity.Win.Editors.Fields
{
    public class NumberIntegerPartDisplayField : NumberDisplayField
    {
        public int[] GroupSizes { get; set; }
    }
}
