// Stand-in for the C1 FlexChart tooltip settings (C1.Win.Chart); the stand-in shows no tooltips.
namespace C1.Win.Chart
{
    public class ChartToolTip
    {
        public string Content { get; set; }
    }
}
