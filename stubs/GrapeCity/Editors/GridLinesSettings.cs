// Stand-in for the grid lines of GrapeCity InputMan's GcListBox (GridLines.VerticalLines.Style); kept.
namespace GrapeCity.Win.Editors
{
    public class GridLinesSettings
    {
        public Line VerticalLines { get; } = new Line();

        public class Line
        {
            public LineStyle Style { get; set; } = LineStyle.Single;
        }
    }
}
