// Stand-in for the header of a GrapeCity InputMan ListColumn (Header.Text).
namespace GrapeCity.Win.Editors
{
    public class ListColumnHeader
    {
        public string Text { get; set; } = "";
    }
}
