// Stand-in for the C1FlexGrid outline tree settings (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>The outline tree: the column that shows it (-1: none), the indent per level and its looks.</summary>
    public class GridTree
    {
        public System.Drawing.Color LineColor { get; set; }
        public int Column { get; set; } = -1;
        public int Indent { get; set; } = 16;
        public TreeStyleFlags Style { get; set; } = TreeStyleFlags.Complete;
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
    }
}
