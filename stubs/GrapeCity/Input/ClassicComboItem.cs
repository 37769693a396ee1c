// Stand-in for an item of the GrapeCity classic combo box (GrapeCity.Win.Input.Interop; see ClassicComboBox.cs).
using System.Drawing;

namespace GrapeCity.Win.Input.Interop
{
    /// <summary>An item with a shown text (Content) and a value; the other designer arguments are not used.</summary>
    public class ClassicComboItem : ClassicListItemBase
    {
        public ClassicComboItem(int imageIndex, object image, object description, object content, object value,
            Color backColor, bool enabled, Color foreColor, object font, bool visible)
        {
            Content = content;
            Value = value;
            Description = description;
        }

        internal ClassicComboItem(object content, object value, object description = null) { Content = content; Value = value; Description = description; }

        public object Content { get; }
        public object Value { get; }

        public override string ToString() => Content?.ToString() ?? "";
    }
}
