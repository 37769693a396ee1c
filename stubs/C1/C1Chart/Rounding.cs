// Stand-in for the corner rounding of a C1Chart border (C1.Win.C1Chart; see Border.cs): kept, corners are drawn square.
namespace C1.Win.C1Chart
{
    public class Rounding
    {
        public int All { get; set; }
    }
}
