// Stand-in for the C1FlexGrid outline tree settings (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>The outline tree's looks; kept, the stand-in draws no tree.</summary>
    public class GridTree
    {
        public System.Drawing.Color LineColor { get; set; }
    }
}
