// Part of the FarPoint.Win.Spread.SheetView stand-in: rows and columns by index, removing columns, the
// selection the clipboard copies, and formulas, which NPOI evaluates; a formula cell shows its result.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FarPoint.Win.Spread
{
    public partial class SheetView
    {
        private Rows rows;
        private Columns columns;
        private CellRange selection;
        private bool formulasChanged;
        private bool watchingFormulas;

        public Rows Rows => rows ?? (rows = new Rows(this));

        public Columns Columns => columns ?? (columns = new Columns(this));

        /// <summary>Removes count columns from column on; the columns to the right move left.</summary>
        public void RemoveColumns(int column, int count)
        {
            count = Math.Min(count, columnCount - column);
            if (column < 0 || count <= 0)
            {
                return;
            }
            Func<int, int> move = c => c < column ? c : c - count;
            data = data.Where(p => p.Key.Item2 < column || p.Key.Item2 >= column + count)
                .ToDictionary(p => (p.Key.Item1, move(p.Key.Item2)), p => p.Value);
            columnWidths = columnWidths.Where(p => p.Key < column || p.Key >= column + count)
                .ToDictionary(p => move(p.Key), p => p.Value);
            spans = spans.Where(s => s.Column + s.ColumnCount <= column || s.Column >= column + count)
                .Select(s => s.Column < column ? s : new CellRange(s.Row, s.Column - count, s.RowCount, s.ColumnCount)).ToList();
            columnCount -= count;
            Changed();
        }

        /// <summary>Selects rowCount x columnCount cells from (row, column), for ClipboardCopy.</summary>
        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            selection = new CellRange(row, column, rowCount, columnCount);
        }

        /// <summary>Copies the selected cells, for ClipboardPaste.</summary>
        public void ClipboardCopy(ClipboardCopyOptions options)
        {
            if (selection != null)
            {
                ClipboardCopy(selection);
            }
        }

        /// <summary>Sets the cell's formula (A1 references, as Excel writes them without the '=').</summary>
        public void SetFormula(int row, int column, string formula)
        {
            if (!watchingFormulas)
            {
                ContentChanged += (s, e) => formulasChanged = true;
                watchingFormulas = true;
            }
            CellData d = GetOrAddData(row, column);
            d.Formula = formula;
            d.Value = null;
            Changed();
        }

        /// <summary>Evaluates the formulas after a change (through an NPOI copy of the sheet); each result becomes its cell's value.</summary>
        internal void Recalculate()
        {
            if (!formulasChanged)
            {
                return;
            }
            formulasChanged = false;
            IWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            List<KeyValuePair<ICell, CellData>> formulas = new List<KeyValuePair<ICell, CellData>>();
            foreach (KeyValuePair<(int, int), CellData> p in data)
            {
                ICell cell = (sheet.GetRow(p.Key.Item1) ?? sheet.CreateRow(p.Key.Item1)).CreateCell(p.Key.Item2);
                if (p.Value.Formula == null)
                {
                    ExcelFile.WriteValue(cell, p.Value.Value);
                    continue;
                }
                try
                {
                    cell.SetCellFormula(p.Value.Formula.Trim());
                    formulas.Add(new KeyValuePair<ICell, CellData>(cell, p.Value));
                }
                catch (Exception)
                {
                    p.Value.Value = "#NAME?";
                }
            }
            IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
            foreach (KeyValuePair<ICell, CellData> f in formulas)
            {
                CellValue v = evaluator.Evaluate(f.Key);
                f.Value.Value = v.CellType == NPOI.SS.UserModel.CellType.Numeric ? v.NumberValue
                    : v.CellType == NPOI.SS.UserModel.CellType.String ? v.StringValue
                    : v.CellType == NPOI.SS.UserModel.CellType.Boolean ? (object)v.BooleanValue
                    : v.CellType == NPOI.SS.UserModel.CellType.Error ? "#VALUE!" : null;
            }
        }
    }
}
