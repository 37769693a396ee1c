// Part of the stand-in for C1FlexGrid (see C1FlexGrid.cs): cursor and scroll events, header-click sorting, check-box
// cells (a bool value, or a column whose DataType is bool: a click toggles it and raises CellChecked) and the
// display settings the screens set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        bool redraw = true;
        int sortedCol = -1;
        SortFlags sortedOrder;

        public event EventHandler RowColChange;
        public event SortColEventHandler BeforeSort;
        public event RangeEventHandler BeforeScroll;
        public event RowColEventHandler CellChecked;
        public event SortColEventHandler AfterSort;

        /// <summary>Whether the grid repaints; setting it true repaints it.</summary>
        public bool Redraw
        {
            get => redraw;
            set { redraw = value; if (value) Invalidate(); }
        }

        /// <summary>When the selection is drawn highlighted; kept.</summary>
        public HighLightEnum HighLight { get; set; } = HighLightEnum.Always;
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>Marks the column as sorted that way (the next header click sorts it the other way).</summary>
        public void ShowSortAt(SortFlags order, int col)
        {
            sortedCol = col;
            sortedOrder = order;
            Invalidate();
        }

        /// <summary>Binds the grid to a data source (null: unbound); the member name is not used.</summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hold) => DataSource = dataSource;

        public void SetCellStyle(int row, string colName, CellStyle style) => SetCellStyle(row, ColumnIndex(colName), style);

        void RaiseBeforeScroll()
        {
            if (BeforeScroll == null) return;
            var all = GetCellRange(Math.Max(0, rows.Fixed), Math.Max(0, cols.Fixed), Math.Max(0, rows.Count - 1), Math.Max(0, cols.Count - 1));
            BeforeScroll(this, new RangeEventArgs(all, all));
        }

        bool IsCheckCell(int r, int c) => r >= rows.Fixed && c >= cols.Fixed && (GetData(r, c) is bool || cols[c].DataType == typeof(bool));

        /// <summary>A click on a header sorts (BeforeSort may cancel); a click on a check-box cell toggles it.</summary>
        bool HeaderOrCheckClick(MouseEventArgs e, int r, int c)
        {
            if (r < rows.Fixed && r == rows.Fixed - 1 && c >= cols.Fixed && AllowSorting != AllowSortingEnum.None)
            {
                var order = sortedCol == c && sortedOrder == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
                var args = new SortColEventArgs(c, order);
                BeforeSort?.Invoke(this, args);
                if (!args.Cancel && !args.Handled) Sort(order, c);
                ShowSortAt(order, c);
                AfterSort?.Invoke(this, new SortColEventArgs(c, order));
                return true;
            }
            if (IsCheckCell(r, c) && AllowEditing && cols[c].AllowEditing && rows[r].AllowEditing)
            {
                MoveCursor(r, c, false);
                if (row != r || col != c) return true;
                SetData(r, c, !(GetData(r, c) is bool b && b));
                CellChecked?.Invoke(this, new RowColEventArgs(r, c));
                return true;
            }
            return false;
        }

        /// <summary>Draws a check-box cell: the box, ticked when the value is true.</summary>
        bool PaintCheckCell(Graphics g, int r, int c, Rectangle rc)
        {
            if (!IsCheckCell(r, c)) return false;
            var s = Resolve(r, c);
            using (var back = new SolidBrush(s.BackColor)) g.FillRectangle(back, rc);
            g.DrawRectangle(SystemPens.ControlLight, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
            int size = Math.Min(13, Math.Min(rc.Width, rc.Height) - 2);
            if (size > 0)
                ControlPaint.DrawCheckBox(g, rc.X + (rc.Width - size) / 2, rc.Y + (rc.Height - size) / 2, size, size,
                    GetData(r, c) is bool b && b ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            return true;
        }
    }
}
