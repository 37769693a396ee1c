// Stand-in for GrapeCity's GrapeCity.Win.Common.Margins: four distances (kept).
namespace GrapeCity.Win.Common
{
    public class Margins
    {
        public Margins(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}
