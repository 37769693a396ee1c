// Stand-in for the GrapeCity date display format (GrapeCity.Win.Input.Interop.DateDisplayFormat; see Date.cs).
namespace GrapeCity.Win.Input.Interop
{
    /// <summary>The .NET date pattern shown while the control is not focused; the other designer arguments are not used.</summary>
    public class DateDisplayFormat
    {
        public DateDisplayFormat(string pattern, string extra1, string extra2) { Pattern = (pattern ?? "").Trim(); }

        internal string Pattern { get; }
    }
}
