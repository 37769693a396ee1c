// Stand-in for the GrapeCity number display format (GrapeCity.Win.Input.Interop.NumberDisplayFormat; see Number.cs).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>Kept as the designers set it; the stand-in Number shows its value in the input Format.</summary>
    public class NumberDisplayFormat
    {
        public NumberDisplayFormat(string pattern, string a, string b, string c, string d, string e, string f) { }
    }
}
