// Stand-in for C1.Win.C1Chart.TickMarksEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum TickMarksEnum { None, Cross, Inside, Outside }
}
