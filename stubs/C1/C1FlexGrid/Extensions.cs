// Stand-in for C1FlexGrid's C1.Win.C1FlexGrid.Extensions: LoadExcel and SaveGrid as static calls.
using System.Text;

namespace C1.Win.C1FlexGrid
{
    public static class Extensions
    {
        public static void LoadExcel(C1FlexGrid grid, string fileName, string sheetName, FileFlags flags)
            => grid.LoadExcel(fileName, sheetName, flags);

        public static void SaveGrid(C1FlexGrid grid, string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
            => grid.SaveGrid(fileName, format, flags, encoding);
    }
}
