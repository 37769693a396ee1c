// Stand-in for the C1 chart axis tick marks (C1.Chart; see Chart/Axis.cs).
namespace C1.Chart
{
    /// <summary>Tick marks on an axis line; the stand-in draws none.</summary>
    public enum TickMark { None }
}
