// Part of the FarPoint Spread stand-in: reads a sheet of an .xls/.xlsx file into a SheetView and writes
// SheetViews to a workbook, through NPOI. Kept: values, column widths (hidden = 0), row heights, merged
// cells, row page breaks, horizontal alignment, a border (as a thin line) and a solid fill colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using FarPoint.Excel;

namespace FarPoint.Win.Spread
{
    internal static class ExcelFile
    {
        /// <summary>A Windows path of the program (backslashes) as this system spells it.</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }

        public static bool Read(SheetView target, string fileName, string sheetName, int sheetIndex)
        {
            IWorkbook book;
            using (FileStream fs = File.OpenRead(LocalPath(fileName)))
            {
                book = WorkbookFactory.Create(fs);
            }
            ISheet sheet = sheetName != null ? book.GetSheet(sheetName)
                : sheetIndex >= 0 && sheetIndex < book.NumberOfSheets ? book.GetSheetAt(sheetIndex) : null;
            if (sheet == null)
            {
                return false;
            }
            int columns = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                columns = Math.Max(columns, sheet.GetRow(r)?.LastCellNum ?? 0);
            }
            target.Clear(sheet.LastRowNum + 1, columns);
            target.SheetName = sheet.SheetName;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                if (row.Height != sheet.DefaultRowHeight)
                {
                    target.SetRowHeight(r, (int)Math.Round(row.HeightInPoints * 96 / 72));
                }
                foreach (ICell cell in row.Cells)
                {
                    object value = ReadValue(cell);
                    ICellStyle style = cell.CellStyle;
                    bool styled = style != null && (style.Alignment != HorizontalAlignment.General
                        || style.BorderBottom != BorderStyle.None || style.BorderTop != BorderStyle.None
                        || style.BorderLeft != BorderStyle.None || style.BorderRight != BorderStyle.None
                        || style.FillPattern == FillPattern.SolidForeground);
                    if (value == null && !styled)
                    {
                        continue;
                    }
                    CellData d = target.GetOrAddData(r, cell.ColumnIndex);
                    d.Value = value;
                    if (styled)
                    {
                        d.HorizontalAlignment = style.Alignment == HorizontalAlignment.Center ? CellHorizontalAlignment.Center
                            : style.Alignment == HorizontalAlignment.Right ? CellHorizontalAlignment.Right
                            : style.Alignment == HorizontalAlignment.Left ? CellHorizontalAlignment.Left
                            : CellHorizontalAlignment.General;
                        if (style.BorderBottom != BorderStyle.None || style.BorderTop != BorderStyle.None
                            || style.BorderLeft != BorderStyle.None || style.BorderRight != BorderStyle.None)
                        {
                            d.Border = new LineBorder(Color.Black, 1);
                        }
                        byte[] rgb = (style.FillForegroundColorColor as IColor)?.RGB;
                        if (style.FillPattern == FillPattern.SolidForeground && rgb != null && rgb.Length >= 3)
                        {
                            d.BackColor = Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                        }
                    }
                }
            }
            for (int c = 0; c < columns; c++)
            {
                int width = sheet.IsColumnHidden(c) ? 0 : (int)Math.Round(sheet.GetColumnWidth(c) / 256.0 * 7 + 5);
                target.SetColumnWidth(c, width);
            }
            for (int i = 0; i < sheet.NumMergedRegions; i++)
            {
                CellRangeAddress m = sheet.GetMergedRegion(i);
                target.AddSpanCell(m.FirstRow, m.FirstColumn, m.LastRow - m.FirstRow + 1, m.LastColumn - m.FirstColumn + 1);
            }
            foreach (int r in sheet.RowBreaks)
            {
                target.SetRowPageBreak(r + 1, true);
            }
            target.Changed();
            return true;
        }

        private static object ReadValue(ICell cell)
        {
            NPOI.SS.UserModel.CellType type = cell.CellType == NPOI.SS.UserModel.CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case NPOI.SS.UserModel.CellType.String:
                    return cell.StringCellValue;
                case NPOI.SS.UserModel.CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case NPOI.SS.UserModel.CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        public static void Write(IEnumerable<SheetView> sheets, string fileName, ExcelSaveFlags flags)
        {
            IWorkbook book = (flags & ExcelSaveFlags.UseOOXMLFormat) != 0 ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<(CellHorizontalAlignment, bool, int), ICellStyle> styles = new Dictionary<(CellHorizontalAlignment, bool, int), ICellStyle>();
            foreach (SheetView view in sheets)
            {
                ISheet sheet = book.CreateSheet(view.SheetName);
                foreach (KeyValuePair<(int, int), CellData> p in view.AllData.OrderBy(p => p.Key))
                {
                    CellData d = p.Value;
                    if (d.Value is Image image)
                    {
                        // An ImageCellType cell becomes a picture over the cell or its merged block.
                        CellRange at = view.GetSpan(p.Key.Item1, p.Key.Item2) ?? new CellRange(p.Key.Item1, p.Key.Item2, 1, 1);
                        using (MemoryStream png = new MemoryStream())
                        {
                            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                            int picture = book.AddPicture(png.ToArray(), PictureType.PNG);
                            IClientAnchor anchor = book.GetCreationHelper().CreateClientAnchor();
                            anchor.Row1 = at.Row;
                            anchor.Col1 = at.Column;
                            anchor.Row2 = at.Row + at.RowCount;
                            anchor.Col2 = at.Column + at.ColumnCount;
                            (sheet.DrawingPatriarch ?? sheet.CreateDrawingPatriarch()).CreatePicture(anchor, picture);
                        }
                        continue;
                    }
                    IRow row = sheet.GetRow(p.Key.Item1) ?? sheet.CreateRow(p.Key.Item1);
                    ICell cell = row.CreateCell(p.Key.Item2);
                    if (d.Formula != null)
                    {
                        cell.SetCellFormula(d.Formula.Trim());
                    }
                    else
                    {
                        WriteValue(cell, d.Value);
                    }
                    var key = (d.HorizontalAlignment, d.Border != null, d.BackColor.IsEmpty ? -1 : d.BackColor.ToArgb());
                    if (key != (CellHorizontalAlignment.General, false, -1))
                    {
                        if (!styles.TryGetValue(key, out ICellStyle style))
                        {
                            style = MakeStyle(book, key.Item1, key.Item2, d.BackColor);
                            styles[key] = style;
                        }
                        cell.CellStyle = style;
                    }
                }
                foreach (CellRange s in view.Spans.Where(s => s.RowCount * s.ColumnCount > 1))
                {
                    sheet.AddMergedRegion(new CellRangeAddress(s.Row, s.Row + s.RowCount - 1, s.Column, s.Column + s.ColumnCount - 1));
                }
                if ((flags & ExcelSaveFlags.SaveCustomColumnWidth) != 0)
                {
                    foreach (KeyValuePair<int, int> w in view.ColumnWidths)
                    {
                        if (w.Value <= 0)
                        {
                            sheet.SetColumnHidden(w.Key, true);
                        }
                        else
                        {
                            sheet.SetColumnWidth(w.Key, Math.Min(255 * 256, (int)Math.Round(Math.Max(0, w.Value - 5) / 7.0 * 256)));
                        }
                    }
                }
                foreach (int r in view.PageBreaks.Where(r => r > 0))
                {
                    sheet.SetRowBreak(r - 1);
                }
            }
            // A hidden sheet is saved hidden, unless no sheet would show.
            List<SheetView> views = sheets.ToList();
            if (views.Any(v => v.Visible))
            {
                book.SetActiveSheet(views.FindIndex(v => v.Visible));
                book.FirstVisibleTab = views.FindIndex(v => v.Visible);
                for (int i = 0; i < views.Count; i++)
                {
                    book.SetSheetHidden(i, views[i].Visible ? SheetState.Visible : SheetState.Hidden);
                }
            }
            // The file keeps each formula's result too, as Excel saves it.
            book.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            using (FileStream fs = File.Create(LocalPath(fileName)))
            {
                book.Write(fs);
            }
        }

        internal static void WriteValue(ICell cell, object value)
        {
            switch (value)
            {
                case null:
                    break;
                case string s:
                    cell.SetCellValue(s);
                    break;
                case bool b:
                    cell.SetCellValue(b);
                    break;
                case DateTime t:
                    cell.SetCellValue(t);
                    break;
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    cell.SetCellValue(Convert.ToDouble(n));
                    break;
                default:
                    cell.SetCellValue(value.ToString());
                    break;
            }
        }

        private static ICellStyle MakeStyle(IWorkbook book, CellHorizontalAlignment align, bool border, Color back)
        {
            ICellStyle style = book.CreateCellStyle();
            style.Alignment = align == CellHorizontalAlignment.Center ? HorizontalAlignment.Center
                : align == CellHorizontalAlignment.Right ? HorizontalAlignment.Right
                : align == CellHorizontalAlignment.Left ? HorizontalAlignment.Left : HorizontalAlignment.General;
            if (border)
            {
                style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = BorderStyle.Thin;
            }
            if (!back.IsEmpty && style is XSSFCellStyle x)
            {
                x.SetFillForegroundColor(new XSSFColor(new[] { back.R, back.G, back.B }));
                x.FillPattern = FillPattern.SolidForeground;
            }
            return style;
        }
    }
}
