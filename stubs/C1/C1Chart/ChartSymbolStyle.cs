// Stand-in for the point symbols of a C1Chart series (C1.Win.C1Chart; see ChartDataSeries.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class ChartSymbolStyle
    {
        public Color Color { get; set; }
        public Color OutlineColor { get; set; }
        public int OutlineWidth { get; set; } = 1;
        /// <summary>Size in pixels; 0 draws no symbols.</summary>
        public int Size { get; set; } = 6;
        public SymbolShapeEnum Shape { get; set; } = SymbolShapeEnum.Dot;
    }
}
