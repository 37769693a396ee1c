// Stand-in for the C1Chart border settings (C1.Win.C1Chart; see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Border
    {
        /// <summary>An empty colour (or the style None) draws no border.</summary>
        public Color Color { get; set; }
        public BorderStyleEnum BorderStyle { get; set; } = BorderStyleEnum.Solid;
        public int Thickness { get; set; } = 1;
        public Rounding Rounding { get; } = new Rounding();
    }
}
