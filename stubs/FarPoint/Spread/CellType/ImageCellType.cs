// Stand-in for FarPoint.Win.Spread.CellType.ImageCellType: the cell's value is an Image, drawn in the cell
// (or over the cells it spans) and saved as a picture anchored there.
namespace FarPoint.Win.Spread.CellType
{
    public class ImageCellType : ICellType
    {
    }
}
