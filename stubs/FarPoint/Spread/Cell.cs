// Stand-in for FarPoint.Win.Spread.Cell: one cell or a block of cells of a sheet. Reading gives the
// top-left cell's value or style; setting sets every cell of the block.
using System;
using System.Drawing;

namespace FarPoint.Win.Spread
{
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly int row, column, row2, column2;

        internal Cell(SheetView sheet, int row, int column, int row2, int column2)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.row2 = row2;
            this.column2 = column2;
        }

        public object Value
        {
            get { return sheet.GetData(row, column)?.Value; }
            set { Set(d => { d.Value = value; d.Formula = null; }); }
        }

        /// <summary>The top-left cell's formula; setting it sets it in every cell of the block (see SheetView.SetFormula).</summary>
        public string Formula
        {
            get { return sheet.GetData(row, column)?.Formula; }
            set
            {
                for (int r = row; r <= row2; r++)
                {
                    for (int c = column; c <= column2; c++)
                    {
                        sheet.SetFormula(r, c, value);
                    }
                }
            }
        }

        public IBorder Border
        {
            get { return sheet.GetData(row, column)?.Border; }
            set { Set(d => d.Border = value); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return sheet.GetData(row, column)?.HorizontalAlignment ?? CellHorizontalAlignment.General; }
            set { Set(d => d.HorizontalAlignment = value); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return sheet.GetData(row, column)?.VerticalAlignment ?? CellVerticalAlignment.General; }
            set { Set(d => d.VerticalAlignment = value); }
        }

        /// <summary>How the cell shows its value: an ImageCellType cell shows an Image value as a picture.</summary>
        public FarPoint.Win.Spread.CellType.ICellType CellType
        {
            get { return sheet.GetData(row, column)?.CellType; }
            set { Set(d => d.CellType = value); }
        }

        public Color BackColor
        {
            get { return sheet.GetData(row, column)?.BackColor ?? Color.Empty; }
            set { Set(d => d.BackColor = value); }
        }

        private void Set(Action<CellData> change)
        {
            for (int r = row; r <= row2; r++)
            {
                for (int c = column; c <= column2; c++)
                {
                    change(sheet.GetOrAddData(r, c));
                }
            }
            sheet.Changed();
        }
    }
}
