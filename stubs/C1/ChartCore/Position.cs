// Stand-in for the C1 chart element position (C1.Chart), used by the FlexChart stand-ins (see Chart/FlexChartBase.cs).
namespace C1.Chart
{
    /// <summary>Where a legend or axis sits; None hides it.</summary>
    public enum Position { None, Left, Top, Right, Bottom }
}
