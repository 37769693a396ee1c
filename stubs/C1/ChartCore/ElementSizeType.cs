// Stand-in for the C1 chart element size unit (C1.Chart; see ElementSize.cs).
namespace C1.Chart
{
    public enum ElementSizeType { Pixel, Percentage }
}
