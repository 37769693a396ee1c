// Stand-in for C1.Win.C1Chart.BorderStyleEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum BorderStyleEnum { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Groove, Inset, Opaque, Outset, Raised, RaisedBevel, Ridge, Inset3D }
}
