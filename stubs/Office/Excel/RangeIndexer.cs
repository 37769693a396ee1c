// Part of the Excel interop stand-in: the indexed property Worksheet.Range[Cell1, Cell2] (get_Range in the interop),
// over an address such as "B2" or "A6:M8", or the block from Cell1 to Cell2. The interop has no such type: C# declares
// no indexed property, so Range returns this indexer, which callers write the same way.
using System;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class RangeIndexer
    {
        private readonly Worksheet sheet;

        internal RangeIndexer(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                CellRangeAddress area = CellRangeAddress.ValueOf((string)Cell1);
                if (Cell2 is string)
                {
                    CellRangeAddress to = CellRangeAddress.ValueOf((string)Cell2);
                    area = new CellRangeAddress(Math.Min(area.FirstRow, to.FirstRow), Math.Max(area.LastRow, to.LastRow),
                        Math.Min(area.FirstColumn, to.FirstColumn), Math.Max(area.LastColumn, to.LastColumn));
                }
                return new Range(sheet, area);
            }
        }
    }
}
