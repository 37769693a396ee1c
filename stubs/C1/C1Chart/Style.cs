// Stand-in for a C1Chart style (C1.Win.C1Chart; see C1Chart.cs): the border and background of the chart or its area.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Style
    {
        public Border Border { get; } = new Border();
        /// <summary>An empty colour leaves the control's BackColor.</summary>
        public Color BackColor { get; set; }
        /// <summary>Kept.</summary>
        public bool Autowrap { get; set; }
    }
}
