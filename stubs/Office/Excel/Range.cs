// Stand-in for Microsoft.Office.Interop.Excel.Range: a block of cells of a worksheet's NPOI sheet. Value2 (set),
// Borders and Select work on the sheet; the other members only compile (no job reaches them).
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private Borders borders;

        internal Range(Worksheet sheet, CellRangeAddress area)
        {
            Sheet = sheet;
            Area = area;
        }

        internal Worksheet Sheet { get; }
        internal CellRangeAddress Area { get; }

        /// <summary>A cell of the range: a late-bound Range, as the embedded interop types give it.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null] { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }

        /// <summary>
        /// Sets the cells: from a two-dimensional array, cell by cell (#N/A where the range is larger than the array),
        /// or each to the one value given. Text stays text, numbers become numbers, null or "" empties the cell.
        /// </summary>
        public object Value2
        {
            get => throw Npoi.NoExcel();
            set
            {
                Array values = value as Array;
                for (int r = Area.FirstRow; r <= Area.LastRow; r++)
                {
                    IRow row = Sheet.Sheet.GetRow(r) ?? Sheet.Sheet.CreateRow(r);
                    for (int c = Area.FirstColumn; c <= Area.LastColumn; c++)
                    {
                        ICell cell = row.GetCell(c) ?? row.CreateCell(c);
                        int i = r - Area.FirstRow;
                        int j = c - Area.FirstColumn;
                        if (values == null)
                        {
                            SetValue(cell, value);
                        }
                        else if (i < values.GetLength(0) && j < values.GetLength(1))
                        {
                            SetValue(cell, values.GetValue(i, j));
                        }
                        else
                        {
                            cell.SetCellErrorValue(FormulaError.NA.Code);
                        }
                    }
                }
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            if (value == null || value is string && ((string)value).Length == 0)
            {
                cell.SetBlank();
            }
            else if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
        }

        public object Formula { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public object NumberFormat { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public object MergeCells { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        public object HorizontalAlignment { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }
        /// <summary>The range's position on the sheet in points.</summary>
        public object Top => throw Npoi.NoExcel();
        public object Left => throw Npoi.NoExcel();
        public Font Font => throw Npoi.NoExcel();
        public Borders Borders => borders ?? (borders = new Borders(this));
        /// <summary>The whole rows of the range.</summary>
        public Range EntireRow => throw Npoi.NoExcel();
        public object Hidden { get => throw Npoi.NoExcel(); set => throw Npoi.NoExcel(); }

        /// <summary>A range relative to this one (the accessor of the indexed property Range).</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            throw Npoi.NoExcel();
        }

        public object Copy(object Destination = null)
        {
            throw Npoi.NoExcel();
        }

        public object PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll,
            XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null)
        {
            throw Npoi.NoExcel();
        }

        public object Delete(object Shift = null)
        {
            throw Npoi.NoExcel();
        }

        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            throw Npoi.NoExcel();
        }

        public void Merge(object Across = null)
        {
            throw Npoi.NoExcel();
        }

        public object Activate()
        {
            throw Npoi.NoExcel();
        }

        /// <summary>Makes the range's first cell the sheet's active cell.</summary>
        public object Select()
        {
            Sheet.Sheet.ActiveCell = new CellAddress(Area.FirstRow, Area.FirstColumn);
            return true;
        }
    }
}
