// Stand-in for the C1 FlexChart legend (C1.Win.Chart; drawn by FlexChartBase).
namespace C1.Win.Chart
{
    /// <summary>Where the series (or pie slice) names are listed; Position None hides them.</summary>
    public class Legend
    {
        public C1.Chart.Orientation Orientation { get; set; }
        public C1.Chart.Position Position { get; set; } = C1.Chart.Position.Right;
        /// <summary>Lists the entries in reverse order.</summary>
        public bool Reversed { get; set; }
        /// <summary>A heading drawn above the entries; null for none.</summary>
        public string Title { get; set; }
    }
}
