// Stand-in for ComponentOne's C1.C1Excel.XLCell: one cell of an XLSheet. Its value and style are read from the
// NPOI cell; what is set here is written back when the book is saved.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class XLCell
    {
        readonly XLSheet sheet;
        readonly int row, col;
        object value;
        string formula;
        bool valueSet, styleSet;
        XLStyle style;

        internal XLCell(XLSheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        ICell Cell => sheet.Sheet.GetRow(row)?.GetCell(col);

        /// <summary>A number (double), text, bool or date; null for an empty cell.</summary>
        public object Value
        {
            get => valueSet ? value : Read(Cell);
            set { this.value = value; valueSet = true; }
        }

        /// <summary>A formula ("=A1+B1" or "A1+B1"); saved in place of the value.</summary>
        public string Formula
        {
            get => formula ?? (Cell?.CellType == CellType.Formula ? "=" + Cell.CellFormula : "");
            set => formula = value;
        }

        /// <summary>The cell's format: the file's style until another is set (null: the book's default).</summary>
        public XLStyle Style
        {
            get
            {
                if (style == null && !styleSet)
                {
                    style = new XLStyle(sheet.Book.Workbook, Cell?.CellStyle ?? sheet.Book.Workbook.GetCellStyleAt(0));
                }
                return style;
            }
            set { style = value; styleSet = true; }
        }

        static object Read(ICell cell)
        {
            if (cell == null) return null;
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue.Length == 0 ? null : cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        internal void Flush(Dictionary<XLStyle, ICellStyle> styles)
        {
            if (!valueSet && !styleSet && formula == null) return;
            var r = sheet.Sheet.GetRow(row) ?? sheet.Sheet.CreateRow(row);
            var cell = r.GetCell(col) ?? r.CreateCell(col);
            if (valueSet) Write(cell, value);
            if (!string.IsNullOrEmpty(formula)) cell.SetCellFormula(formula.TrimStart('='));
            if (styleSet && style != null)
            {
                if (!styles.TryGetValue(style, out var cellStyle))
                {
                    cellStyle = style.CreateIn(sheet.Book.Workbook);
                    styles[style] = cellStyle;
                }
                cell.CellStyle = cellStyle;
            }
        }

        internal static void Write(ICell cell, object value)
        {
            switch (value)
            {
                case null:
                    cell.SetBlank();
                    break;
                case bool b:
                    cell.SetCellValue(b);
                    break;
                case DateTime d:
                    cell.SetCellValue(d);
                    break;
                case string s:
                    cell.SetCellValue(s);
                    break;
                default:
                    if (value is IConvertible && double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number))
                        cell.SetCellValue(number);
                    else
                        cell.SetCellValue(value.ToString());
                    break;
            }
        }
    }
}
