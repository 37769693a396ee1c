// Stand-in for the C1Chart control style (C1.Win.C1Chart; see C1Chart.cs).
namespace C1.Win.C1Chart
{
    public class Style
    {
        public Border Border { get; } = new Border();
    }
}
