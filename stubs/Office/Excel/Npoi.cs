// Part of the Excel interop stand-in: what its types share. A file name as the program spells it (Windows
// backslashes) for this system, and the error of a member that no job reaches (there is no Excel here).
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Excel
{
    internal static class Npoi
    {
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }

        internal static NotSupportedException NoExcel([CallerMemberName] string member = null)
        {
            return new NotSupportedException("There is no Excel here: " + member + " is not handed on to NPOI.");
        }
    }
}
