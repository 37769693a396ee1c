// Stand-in for C1.Win.C1Chart.FitTypeEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum FitTypeEnum { None, Line, Spline, Beziers }
}
