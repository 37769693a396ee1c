// Stand-in for the C1Chart border settings (C1.Win.C1Chart; see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Border
    {
        /// <summary>An empty colour draws no border.</summary>
        public Color Color { get; set; }
    }
}
