// Stand-in for the C1 chart legend orientation (C1.Chart; see Chart/Legend.cs).
namespace C1.Chart
{
    /// <summary>Auto: a legend at the top or bottom runs across, one at a side runs down.</summary>
    public enum Orientation { Auto }
}
