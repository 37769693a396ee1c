// Stand-in for C1.Win.C1Chart.Chart2DTypeEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot, Pie, Bar, Area, Polar, Radar, Bubble, HiLo, HiLoOpenClose, Candle, Gantt, Step }
}
