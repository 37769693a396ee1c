// Stand-in for a C1Chart axis (C1.Win.C1Chart; read from the chart's property bag, see C1Chart.cs).
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// An axis: its range (Min and Max, each taken from the data while it is automatic; setting one fixes it), the
    /// step of its labels, its grid lines, its label colour and the texts it shows at given values.
    /// </summary>
    public class Axis
    {
        double min, max;
        internal bool AutoMin = true, AutoMax = true;
        internal double UnitMajor;
        internal readonly Dictionary<double, string> ValueLabels = new Dictionary<double, string>();

        public double Min { get => min; set { min = value; AutoMin = false; } }
        public double Max { get => max; set { max = value; AutoMax = false; } }
        public Color ForeColor { get; set; } = Color.Black;
        public ChartGridStyle GridMajor { get; } = new ChartGridStyle();
    }
}
