// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ListHeader: the header of a ListColumn (Header.Text).
namespace GrapeCity.Win.Editors
{
    public class ListHeader
    {
        public string Text { get; set; } = "";
    }
}
