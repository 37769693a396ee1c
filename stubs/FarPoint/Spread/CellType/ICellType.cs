// Stand-in for FarPoint.Win.Spread.CellType.ICellType: how a cell shows its value.
namespace FarPoint.Win.Spread.CellType
{
    public interface ICellType
    {
    }
}
