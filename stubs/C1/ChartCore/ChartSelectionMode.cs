// Stand-in for the C1 chart selection mode (C1.Chart), used by the FlexChart stand-ins (see Chart/FlexChartBase.cs).
namespace C1.Chart
{
    /// <summary>What a click selects: nothing, a whole series or one data point.</summary>
    public enum ChartSelectionMode { None, Series, Point }
}
