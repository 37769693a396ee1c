// Stand-in for the GrapeCity date input format (GrapeCity.Win.Input.Interop.DateFormat; see Date.cs).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>The .NET date pattern the user types in, e.g. "yyyy/MM/dd"; the other designer arguments are not used.</summary>
    public class DateFormat
    {
        public DateFormat(string pattern, string extra1, string extra2) { Pattern = (pattern ?? "").Trim(); }

        internal string Pattern { get; }
    }
}
