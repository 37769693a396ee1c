// Stand-in for a C1Chart axis (C1.Win.C1Chart; set by the program or read from the chart's property bag, see C1Chart.cs).
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// An axis: its range (Min and Max, each taken from the data while it is automatic; setting one fixes it), the
    /// step of its labels, its grid lines, its label colour and font, and the texts it shows at given values. Tick
    /// marks, label places, alignment, thickness, direction and side are kept; the plain drawing ignores them.
    /// </summary>
    public class Axis
    {
        double min, max;
        internal bool AutoMin = true, AutoMax = true;
        internal double UnitMajor;

        public double Min { get => min; set { min = value; AutoMin = false; } }
        public double Max { get => max; set { max = value; AutoMax = false; } }
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public ChartGridStyle GridMajor { get; } = new ChartGridStyle();
        public ChartGridStyle GridMinor { get; } = new ChartGridStyle();
        public ValueLabelsCollection ValueLabels { get; } = new ValueLabelsCollection();
        public AnnotationMethodEnum AnnoMethod { get; set; }
        public StringAlignment Alignment { get; set; }
        public bool Reversed { get; set; }
        public TickLabelsEnum TickLabels { get; set; } = TickLabelsEnum.NextToAxis;
        public TickMarksEnum TickMajor { get; set; } = TickMarksEnum.Outside;
        public TickMarksEnum TickMinor { get; set; } = TickMarksEnum.None;
        public int Thickness { get; set; } = 1;
        public CompassEnum Compass { get; set; }
    }
}
