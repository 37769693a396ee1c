// Stand-in for the header and footer of a C1Chart (C1.Win.C1Chart; see C1Chart.cs): kept, not drawn.
namespace C1.Win.C1Chart
{
    public class Title
    {
        public bool Visible { get; set; } = true;
        public string Text { get; set; } = "";
    }
}
