// Stand-in for C1.Win.C1Chart.SymbolShapeEnum (kept by the chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public enum SymbolShapeEnum { None, Dot, Box, Tri, Diamond, Star, Cross, Circle, Square, InvertedTri }
}
