// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.Fields.DateLiteralDisplayField: fixed text in how a GcDate
// shows its date.
namespace GrapeCity.Win.Editors.Fields
{
    public class DateLiteralDisplayField : DateDisplayField
    {
        public string Text { get; set; } = "";

        internal override string Format => Text.Length == 0 ? "" : "'" + Text.Replace("'", "") + "'";
    }
}
