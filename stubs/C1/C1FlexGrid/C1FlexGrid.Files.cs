// Part of the stand-in for C1FlexGrid (see C1FlexGrid.cs): the grid read from and written to files. LoadExcel and
// SaveExcel go through NPOI (a real .xlsx/.xls sheet: values, column widths, row heights, fonts, alignment and merged
// cells); LoadGrid and SaveGrid read and write comma- or tab-separated text in the given encoding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Loads a sheet of a workbook below and right of the fixed rows and columns.</summary>
        public void LoadExcel(string fileName, string sheetName, FileFlags flags)
        {
            IWorkbook book;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) book = WorkbookFactory.Create(stream);
            var sheet = book.GetSheet(sheetName) ?? book.GetSheetAt(0);
            int rowCount = sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1, colCount = 0;
            for (int r = 0; r < rowCount; r++) colCount = Math.Max(colCount, sheet.GetRow(r)?.LastCellNum ?? 0);
            MergedRanges.Clear();
            rows.Count = rows.Fixed + rowCount;
            cols.Count = cols.Fixed + colCount;
            for (int c = 0; c < colCount; c++)
                if (sheet.GetColumnWidthInPixels(c) > 0) cols[cols.Fixed + c].Width = (int)Math.Round(sheet.GetColumnWidthInPixels(c));
            var fonts = new Dictionary<short, System.Drawing.Font>();
            for (int r = 0; r < rowCount; r++)
            {
                var row = sheet.GetRow(r);
                if (row == null) continue;
                if (row.HeightInPoints > 0) rows[rows.Fixed + r].Height = (int)Math.Round(row.HeightInPoints * 96 / 72);
                for (int c = 0; c < colCount; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell == null) continue;
                    SetData(rows.Fixed + r, cols.Fixed + c, CellValue(cell));
                    var style = GetCellStyle(rows.Fixed + r, cols.Fixed + c);
                    var excel = cell.CellStyle;
                    if (!fonts.TryGetValue(excel.FontIndex, out var font))
                    {
                        var f = excel.GetFont(book);
                        font = new System.Drawing.Font(f.FontName, (float)Math.Max(1, f.FontHeightInPoints), f.IsBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
                        fonts[excel.FontIndex] = font;
                    }
                    style.Font = font;
                    style.TextAlign = Align(excel.Alignment, excel.VerticalAlignment);
                }
            }
            if ((flags & (FileFlags.LoadMergedRanges | FileFlags.IncludeMergedRanges)) != 0)
            {
                for (int i = 0; i < sheet.NumMergedRegions; i++)
                {
                    var m = sheet.GetMergedRegion(i);
                    MergedRanges.Add(GetCellRange(rows.Fixed + m.FirstRow, cols.Fixed + m.FirstColumn, rows.Fixed + m.LastRow, cols.Fixed + m.LastColumn));
                }
            }
            LayoutChanged();
        }

        /// <summary>Writes the cells below and right of the fixed ones to a new workbook (.xls or .xlsx by the name).</summary>
        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            IWorkbook book = Path.GetExtension(fileName).ToLowerInvariant() == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var sheet = book.CreateSheet(sheetName);
            for (int c = cols.Fixed; c < cols.Count; c++) sheet.SetColumnWidth(c - cols.Fixed, Math.Min(255 * 256, cols[c].WidthDisplay * 256 / 7));
            for (int r = rows.Fixed; r < rows.Count; r++)
            {
                var row = sheet.CreateRow(r - rows.Fixed);
                row.HeightInPoints = rows[r].HeightDisplay * 72f / 96f;
                for (int c = cols.Fixed; c < cols.Count; c++)
                {
                    var value = GetData(r, c);
                    if (value == null || value is DBNull) continue;
                    C1.C1Excel.XLCell.Write(row.CreateCell(c - cols.Fixed), value);
                }
            }
            foreach (var m in MergedRanges)
                if (m.r1 >= rows.Fixed && m.c1 >= cols.Fixed && !m.IsSingleCell)
                    sheet.AddMergedRegion(new CellRangeAddress(m.r1 - rows.Fixed, m.r2 - rows.Fixed, m.c1 - cols.Fixed, m.c2 - cols.Fixed));
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(stream, false);
        }

        /// <summary>Reads separated text: one grid row per line; the counts follow the file.</summary>
        public void LoadGrid(string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
        {
            var lines = ReadRecords(File.ReadAllText(fileName, encoding), format == FileFormatEnum.TextTab ? '\t' : ',');
            int r0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : rows.Fixed, c0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : cols.Fixed;
            int width = 0;
            foreach (var line in lines) width = Math.Max(width, line.Count);
            rows.Count = r0 + lines.Count;
            cols.Count = Math.Max(cols.Count, c0 + width);
            for (int r = 0; r < lines.Count; r++)
                for (int c = 0; c < lines[r].Count; c++) SetData(r0 + r, c0 + c, lines[r][c]);
        }

        public void LoadGrid(string fileName, FileFormatEnum format, FileFlags flags) => LoadGrid(fileName, format, flags, Encoding.Default);

        /// <summary>Writes the cells as separated text (fields with separators, quotes or line breaks quoted).</summary>
        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
        {
            char separator = format == FileFormatEnum.TextTab ? '\t' : ',';
            int r0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : rows.Fixed, c0 = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : cols.Fixed;
            var text = new StringBuilder();
            for (int r = r0; r < rows.Count; r++)
            {
                for (int c = c0; c < cols.Count; c++)
                {
                    if (c > c0) text.Append(separator);
                    var value = GetData(r, c);
                    string field = value == null || value is DBNull ? "" : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
                    if (field.IndexOfAny(new[] { separator, '"', '\r', '\n' }) >= 0) field = "\"" + field.Replace("\"", "\"\"") + "\"";
                    text.Append(field);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString(), encoding);
        }

        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags) => SaveGrid(fileName, format, flags, Encoding.Default);

        static List<List<string>> ReadRecords(string text, char separator)
        {
            var records = new List<List<string>>();
            var record = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else field.Append(ch);
                    continue;
                }
                if (ch == '"') { quoted = true; any = true; }
                else if (ch == separator) { record.Add(field.ToString()); field.Clear(); any = true; }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    record.Add(field.ToString());
                    records.Add(record);
                    record = new List<string>();
                    field.Clear();
                    any = false;
                }
                else { field.Append(ch); any = true; }
            }
            if (any || field.Length > 0) { record.Add(field.ToString()); records.Add(record); }
            return records;
        }

        static object CellValue(ICell cell)
        {
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue.Length == 0 ? null : cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                default: return null;
            }
        }

        static TextAlignEnum Align(HorizontalAlignment h, VerticalAlignment v)
        {
            int col = h == HorizontalAlignment.Center || h == HorizontalAlignment.CenterSelection ? 1 : h == HorizontalAlignment.Right ? 2 : h == HorizontalAlignment.General ? 3 : 0;
            int row = v == VerticalAlignment.Top ? 0 : v == VerticalAlignment.Bottom ? 2 : 1;
            return (TextAlignEnum)(col * 3 + row);
        }
    }
}
