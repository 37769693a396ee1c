// Stand-in for the GrapeCity number input format (GrapeCity.Win.Input.Interop.NumberFormat; see Number.cs).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>The digit pattern (e.g. "###"); the other designer arguments (signs, separators) are not used.</summary>
    public class NumberFormat
    {
        public NumberFormat(string pattern, string a, string b, string c, string d, string e, string f) { Pattern = (pattern ?? "").Trim(); }

        internal string Pattern { get; }
    }
}
