// Stand-in for GrapeCity's GrapeCity.Win.Containers.CellPosition: a cell of a GcTableLayoutContainer.
namespace GrapeCity.Win.Containers
{
    public class CellPosition
    {
        public CellPosition(int column, int row)
        {
            Column = column;
            Row = row;
        }

        public int Column { get; }
        public int Row { get; }
    }
}
