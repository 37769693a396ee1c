// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ListColumn: a column of a list (its data property, width,
// visibility and header).
namespace GrapeCity.Win.Editors
{
    public class ListColumn
    {
        public ListColumn() { }

        public ListColumn(string dataPropertyName)
        {
            DataPropertyName = dataPropertyName;
            Header.Text = dataPropertyName;
        }

        public string DataPropertyName { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 80;
        public bool AutoWidth { get; set; }
        public ListHeader Header { get; } = new ListHeader();
    }
}
