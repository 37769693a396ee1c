// Stand-in for Microsoft.Office.Interop.Excel.Borders: the edges of a Range, each a Border that draws on the
// range's NPOI sheet.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Borders
    {
        private readonly Range range;
        private readonly Dictionary<XlBordersIndex, Border> edges = new Dictionary<XlBordersIndex, Border>();

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index]
        {
            get
            {
                if (!edges.ContainsKey(Index))
                {
                    edges[Index] = new Border(range, Index);
                }
                return edges[Index];
            }
        }
    }
}
