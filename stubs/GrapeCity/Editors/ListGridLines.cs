// Stand-in for GrapeCity InputMan's GrapeCity.Win.Editors.ListGridLines and Line: the grid lines of a GcListBox
// (GridLines.VerticalLines.Style); kept.
namespace GrapeCity.Win.Editors
{
    public class ListGridLines
    {
        public Line VerticalLines { get; } = new Line();
    }

    public class Line
    {
        public LineStyle Style { get; set; } = LineStyle.Single;
    }
}
