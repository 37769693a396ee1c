// Stand-in for C1.Win.C1Chart.TickLabelsEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum TickLabelsEnum { None, High, Low, NextToAxis, Outside }
}
