// Stand-in for the C1 chart element size (C1.Chart): the width of a bar cluster (see Chart/FlexChart.cs).
namespace C1.Chart
{
    /// <summary>A size in pixels or as a percentage of the room a category has.</summary>
    public class ElementSize
    {
        public ElementSizeType SizeType { get; set; } = ElementSizeType.Percentage;
        public double Value { get; set; } = 70;
    }
}
