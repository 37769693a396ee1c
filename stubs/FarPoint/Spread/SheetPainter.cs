// Part of the FarPoint Spread stand-in: draws the cells of a SheetView plainly with GDI+, for the screen
// and for the printed page (grid lines, back colours, borders, merged cells, aligned text).
using System;
using System.Drawing;

namespace FarPoint.Win.Spread
{
    internal static class SheetPainter
    {
        /// <summary>Left edge of each column from column 0, and the right edge of the last one.</summary>
        public static int[] ColumnEdges(SheetView sheet, int columns)
        {
            int[] x = new int[columns + 1];
            for (int c = 0; c < columns; c++)
            {
                x[c + 1] = x[c] + Math.Max(0, sheet.GetColumnWidth(c));
            }
            return x;
        }

        /// <summary>Draws rows firstRow to lastRow - 1 and columns 0 to columns - 1 with the top-left corner at (left, top).</summary>
        public static void Paint(Graphics g, SheetView sheet, int firstRow, int lastRow, int columns, int left, int top, Font font)
        {
            int[] x = ColumnEdges(sheet, columns);
            int[] y = new int[Math.Max(0, lastRow - firstRow) + 1];
            for (int r = firstRow; r < lastRow; r++)
            {
                y[r - firstRow + 1] = y[r - firstRow] + sheet.GetRowHeight(r);
            }
            bool hLines = sheet.HorizontalGridLine?.Type != GridLineType.None;
            bool vLines = sheet.VerticalGridLine?.Type != GridLineType.None;
            using (Pen grid = new Pen(Color.LightGray))
            {
                if (hLines)
                {
                    for (int i = 0; i < y.Length; i++)
                    {
                        g.DrawLine(grid, left, top + y[i], left + x[columns], top + y[i]);
                    }
                }
                if (vLines)
                {
                    for (int c = 0; c <= columns; c++)
                    {
                        g.DrawLine(grid, left + x[c], top, left + x[c], top + y[y.Length - 1]);
                    }
                }
            }
            for (int r = firstRow; r < lastRow; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    CellRange span = sheet.GetSpan(r, c);
                    int row = r, column = c;
                    if (span != null)
                    {
                        // A merged block is drawn once, from the first of its cells that is on this page.
                        if (c != Math.Max(span.Column, 0) || r != Math.Max(span.Row, firstRow))
                        {
                            continue;
                        }
                        row = span.Row;
                        column = span.Column;
                    }
                    CellData d = sheet.GetData(row, column);
                    if (d == null)
                    {
                        continue;
                    }
                    int right = span == null ? c + 1 : Math.Min(columns, span.Column + span.ColumnCount);
                    int bottom = span == null ? r + 1 : Math.Min(lastRow, span.Row + span.RowCount);
                    Rectangle rect = Rectangle.FromLTRB(left + x[c], top + y[r - firstRow], left + x[right], top + y[bottom - firstRow]);
                    if (rect.Width <= 0 || rect.Height <= 0)
                    {
                        continue;
                    }
                    if (!d.BackColor.IsEmpty)
                    {
                        using (Brush b = new SolidBrush(d.BackColor))
                        {
                            g.FillRectangle(b, rect);
                        }
                    }
                    d.Border?.Paint(g, rect);
                    // Left-aligned text that is too wide runs on over the empty cells to its right, as in Excel.
                    int textRight = right;
                    if (span == null && d.Value is string text && d.HorizontalAlignment <= CellHorizontalAlignment.Left)
                    {
                        float width = g.MeasureString(text, font).Width + 4;
                        while (textRight < columns && x[textRight] - x[c] < width
                            && sheet.GetData(r, textRight)?.Value == null && sheet.GetSpan(r, textRight) == null)
                        {
                            textRight++;
                        }
                    }
                    DrawText(g, d, Rectangle.FromLTRB(rect.Left, rect.Top, left + x[textRight], rect.Bottom), font);
                }
            }
        }

        private static void DrawText(Graphics g, CellData d, Rectangle rect, Font font)
        {
            if (d.Value is Image image)
            {
                // An ImageCellType cell: the picture fitted into the cell (or its merged block).
                float scale = Math.Min(rect.Width / (float)image.Width, rect.Height / (float)image.Height);
                g.DrawImage(image, rect.X, rect.Y, image.Width * scale, image.Height * scale);
                return;
            }
            if (d.Value == null)
            {
                return;
            }
            string text = Convert.ToString(d.Value);
            if (text.Length == 0)
            {
                return;
            }
            bool number = d.Value is IConvertible n && n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal;
            StringAlignment align = d.HorizontalAlignment == CellHorizontalAlignment.Center ? StringAlignment.Center
                : d.HorizontalAlignment == CellHorizontalAlignment.Right ? StringAlignment.Far
                : d.HorizontalAlignment == CellHorizontalAlignment.Left ? StringAlignment.Near
                : number ? StringAlignment.Far : StringAlignment.Near;
            StringAlignment line = d.VerticalAlignment == CellVerticalAlignment.Top ? StringAlignment.Near
                : d.VerticalAlignment == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            using (StringFormat f = new StringFormat { Alignment = align, LineAlignment = line, Trimming = StringTrimming.None })
            {
                f.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, Brushes.Black, new RectangleF(rect.X + 2, rect.Y, rect.Width - 4, rect.Height), f);
            }
        }
    }
}
