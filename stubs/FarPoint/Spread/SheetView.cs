// Stand-in for FarPoint.Win.Spread.SheetView: one sheet of an FpSpread. It holds the cells (values and
// styles), column widths, row heights, merged (span) cells and row page breaks; OpenExcel loads a sheet
// of an .xls/.xlsx file through NPOI.
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class SheetView
    {
        internal const int DefaultColumnWidth = 64;
        internal const int DefaultRowHeight = 20;

        private Dictionary<(int, int), CellData> data = new Dictionary<(int, int), CellData>();
        private Dictionary<int, int> columnWidths = new Dictionary<int, int>();
        private Dictionary<int, int> rowHeights = new Dictionary<int, int>();
        private List<CellRange> spans = new List<CellRange>();
        private SortedSet<int> pageBreaks = new SortedSet<int>();
        private int rowCount = 500;
        private int columnCount = 26;
        private int activeRow, activeColumn;
        private List<(int, int, CellData)> clipboard;

        public SheetView()
        {
            Cells = new Cells(this);
            Models = new DocumentModels(this);
        }

        /// <summary>Raised when the sheet changes, so that the spread redraws.</summary>
        internal event EventHandler ContentChanged;

        public string SheetName { get; set; } = "Sheet1";
        public Cells Cells { get; }
        public DocumentModels Models { get; }
        public PrintInfo PrintInfo { get; set; } = new PrintInfo();
        public GridLine HorizontalGridLine { get; set; } = new GridLine(GridLineType.Flat);
        public GridLine VerticalGridLine { get; set; } = new GridLine(GridLineType.Flat);

        public int RowCount
        {
            get { return rowCount; }
            set
            {
                rowCount = Math.Max(0, value);
                Trim();
            }
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set
            {
                columnCount = Math.Max(0, value);
                Trim();
            }
        }

        /// <summary>Loads the named sheet of an Excel file into this sheet; false when the file has no such sheet.</summary>
        public bool OpenExcel(string fileName, string sheetName)
        {
            return ExcelFile.Read(this, fileName, sheetName, -1);
        }

        /// <summary>Loads the sheet at the given index of an Excel file into this sheet.</summary>
        public bool OpenExcel(string fileName, int sheetIndex)
        {
            return ExcelFile.Read(this, fileName, null, sheetIndex);
        }

        /// <summary>Removes count rows from row on (as many as the sheet has); the rows below move up.</summary>
        public void RemoveRows(int row, int count)
        {
            count = Math.Min(count, rowCount - row);
            if (row < 0 || count <= 0)
            {
                return;
            }
            Func<int, int> move = r => r < row ? r : r - count;
            data = data.Where(p => p.Key.Item1 < row || p.Key.Item1 >= row + count)
                .ToDictionary(p => (move(p.Key.Item1), p.Key.Item2), p => p.Value);
            rowHeights = rowHeights.Where(p => p.Key < row || p.Key >= row + count)
                .ToDictionary(p => move(p.Key), p => p.Value);
            spans = spans.Where(s => s.Row + s.RowCount <= row || s.Row >= row + count)
                .Select(s => s.Row < row ? s : new CellRange(s.Row - count, s.Column, s.RowCount, s.ColumnCount)).ToList();
            pageBreaks = new SortedSet<int>(pageBreaks.Where(r => r < row || r >= row + count).Select(move));
            rowCount -= count;
            Changed();
        }

        public void SetColumnWidth(int column, int width)
        {
            columnWidths[column] = width;
            Changed();
        }

        /// <summary>
        /// Merges rowCount x columnCount cells from (row, column); the top-left cell's value shows over them. A cell
        /// belongs to one span only, so the spans it overlaps are taken away.
        /// </summary>
        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            spans.RemoveAll(s => s.Row < row + rowCount && row < s.Row + s.RowCount && s.Column < column + columnCount && column < s.Column + s.ColumnCount);
            spans.Add(new CellRange(row, column, rowCount, columnCount));
            Changed();
        }

        /// <summary>A printed page starts at this row (or no longer does).</summary>
        public void SetRowPageBreak(int row, bool pageBreak)
        {
            if (pageBreak)
            {
                pageBreaks.Add(row);
            }
            else
            {
                pageBreaks.Remove(row);
            }
        }

        public void SetActiveCell(int row, int column)
        {
            activeRow = row;
            activeColumn = column;
        }

        /// <summary>Copies the values and styles of the range, for ClipboardPaste.</summary>
        public void ClipboardCopy(CellRange range)
        {
            clipboard = new List<(int, int, CellData)>();
            for (int r = 0; r < range.RowCount; r++)
            {
                for (int c = 0; c < range.ColumnCount; c++)
                {
                    CellData d = GetData(range.Row + r, range.Column + c);
                    clipboard.Add((r, c, d?.Clone()));
                }
            }
        }

        /// <summary>Pastes what ClipboardCopy copied, with its top-left cell at the active cell.</summary>
        public void ClipboardPaste()
        {
            if (clipboard == null)
            {
                return;
            }
            foreach ((int r, int c, CellData d) in clipboard)
            {
                SetData(activeRow + r, activeColumn + c, d?.Clone());
            }
            Changed();
        }

        internal IEnumerable<KeyValuePair<(int, int), CellData>> AllData => data;
        internal IEnumerable<CellRange> Spans => spans;
        internal IEnumerable<int> PageBreaks => pageBreaks;
        internal IEnumerable<KeyValuePair<int, int>> ColumnWidths => columnWidths;

        internal int GetColumnWidth(int column)
        {
            return columnWidths.TryGetValue(column, out int w) ? w : DefaultColumnWidth;
        }

        internal int GetRowHeight(int row)
        {
            return rowHeights.TryGetValue(row, out int h) ? h : DefaultRowHeight;
        }

        internal void SetRowHeight(int row, int height)
        {
            rowHeights[row] = height;
        }

        internal CellRange GetSpan(int row, int column)
        {
            return spans.FirstOrDefault(s => s.Contains(row, column));
        }

        internal CellData GetData(int row, int column)
        {
            return data.TryGetValue((row, column), out CellData d) ? d : null;
        }

        /// <summary>The cell's data, made when missing; a cell past the counts grows the sheet to hold it.</summary>
        internal CellData GetOrAddData(int row, int column)
        {
            if (!data.TryGetValue((row, column), out CellData d))
            {
                d = new CellData();
                data[(row, column)] = d;
            }
            rowCount = Math.Max(rowCount, row + 1);
            columnCount = Math.Max(columnCount, column + 1);
            return d;
        }

        internal void SetData(int row, int column, CellData d)
        {
            if (d == null)
            {
                data.Remove((row, column));
            }
            else
            {
                GetOrAddData(row, column);
                data[(row, column)] = d;
            }
        }

        /// <summary>Empties the sheet before a file is loaded into it.</summary>
        internal void Clear(int rows, int columns)
        {
            data.Clear();
            columnWidths.Clear();
            rowHeights.Clear();
            spans.Clear();
            pageBreaks.Clear();
            rowCount = rows;
            columnCount = columns;
        }

        internal void Changed()
        {
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Trim()
        {
            data = data.Where(p => p.Key.Item1 < rowCount && p.Key.Item2 < columnCount).ToDictionary(p => p.Key, p => p.Value);
            spans.RemoveAll(s => s.Row >= rowCount || s.Column >= columnCount);
            Changed();
        }
    }
}
