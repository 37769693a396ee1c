// Stand-in for C1FlexGrid's base class C1.Win.C1FlexGrid.C1FlexGridBase: what callers reach through a cast
// to it; C1FlexGrid implements it with its own members.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public interface C1FlexGridBase
    {
        RowCollection Rows { get; }
        ColumnCollection Cols { get; }
        void SaveExcel(string fileName, string sheetName, FileFlags flags);
        Image GetCellImage(int row, int col);
        Rectangle GetCellRect(int row, int col, bool merged);
        object GetUserData(int row, int col);
    }
}
