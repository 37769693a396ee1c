// Stand-in for C1FlexGrid's HitTestInfo: the cell under a point (-1 where there is none).
namespace C1.Win.C1FlexGrid
{
    public struct HitTestInfo
    {
        public HitTestInfo(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }
    }
}
