// Stand-in for C1FlexGrid's C1.Win.C1FlexGrid.Extensions: SaveGrid as a static call.
using System.Text;

namespace C1.Win.C1FlexGrid
{
    public static class Extensions
    {
        public static void SaveGrid(C1FlexGrid grid, string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
            => grid.SaveGrid(fileName, format, flags, encoding);
    }
}
