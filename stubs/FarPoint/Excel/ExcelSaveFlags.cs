// Stand-in for FarPoint.Excel.ExcelSaveFlags: how FpSpread.SaveExcel writes a workbook.
using System;

namespace FarPoint.Excel
{
    [Flags]
    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0,
        /// <summary>Column widths set on the sheet are written (a width of 0 hides the column).</summary>
        SaveCustomColumnWidth = 1,
        /// <summary>An .xlsx (Office Open XML) file instead of a BIFF8 .xls.</summary>
        UseOOXMLFormat = 2,
        /// <summary>Row heights are written as the sheet holds them (they are never fitted to the text here).</summary>
        NoAutoFitRow = 4,
        /// <summary>Values are written as the sheet shows them (the stand-in keeps no other form).</summary>
        SaveAsViewed = 8,
    }
}
