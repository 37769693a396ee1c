// Part of the stand-in for C1FlexGrid (see C1FlexGrid.cs): per-cell user data and images, merged ranges, the
// outline tree, owner drawing, custom cell editors, and the events and helpers the labelling screens use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        readonly Dictionary<(Row, Column), object> userData = new Dictionary<(Row, Column), object>();
        readonly Dictionary<(Row, Column), Image> images = new Dictionary<(Row, Column), Image>();
        readonly HashSet<Control> hookedEditors = new HashSet<Control>();
        Control customEditor;

        public event KeyEditEventHandler KeyDownEdit;
        public event RowColEventHandler CellChanged;
        public event GridChangedEventHandler GridChanged;
        public event BeforeMouseDownEventHandler BeforeMouseDown;
        public event RangeEventHandler BeforeRowColChange;
        /// <summary>Raised after BeforeRowColChange when the cursor (and so the selection) is about to move; can cancel.</summary>
        public event RangeEventHandler BeforeSelChange;
        public event RowColEventHandler AfterCollapse;
        public event GetErrorInfoEventHandler GetCellErrorInfo;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event RowColEventHandler BeforePageBreak;

        /// <summary>OwnerDraw raises OwnerDrawCell for every cell painted.</summary>
        public DrawModeEnum DrawMode { get; set; }

        /// <summary>Whether cells GetCellErrorInfo gives a text for are marked.</summary>
        public bool ShowErrors { get; set; }

        public ShowButtonsEnum ShowButtons { get; set; }

        /// <summary>The cell under the mouse (-1 when none).</summary>
        public int MouseRow => hoverRow;
        public int MouseCol => hoverCol;

        /// <summary>The first scrolling column in view; setting it scrolls sideways to that column.</summary>
        public int LeftCol
        {
            get
            {
                if (colX.Length != cols.Count + 1) LayoutChanged();
                for (int c = cols.Fixed; c < cols.Count; c++)
                    if (colX[c + 1] + AutoScrollPosition.X > colX[cols.Fixed]) return c;
                return cols.Fixed;
            }
            set
            {
                if (colX.Length != cols.Count + 1) LayoutChanged();
                int c = Math.Max(cols.Fixed, Math.Min(value, cols.Count - 1));
                if (c < 0 || c >= colX.Length) return;
                AutoScrollPosition = new Point(colX[c] - colX[cols.Fixed], -AutoScrollPosition.Y);
                Invalidate();
            }
        }

        public object GetUserData(int row, int col) => userData.TryGetValue((rows[row], cols[col]), out var v) ? v : null;

        public void SetUserData(int row, int col, object data)
        {
            if (data == null) userData.Remove((rows[row], cols[col]));
            else userData[(rows[row], cols[col])] = data;
        }

        public Image GetCellImage(int row, int col) => images.TryGetValue((rows[row], cols[col]), out var v) ? v : null;

        public void SetCellImage(int row, int col, Image image)
        {
            if (image == null) images.Remove((rows[row], cols[col]));
            else images[(rows[row], cols[col])] = image;
            Invalidate();
        }

        /// <summary>The cell's own style (made when it has none).</summary>
        public CellStyle GetCellStyle(int row, int col)
        {
            if (!rows[row].CellStyles.TryGetValue(cols[col], out var s))
            {
                s = new CellStyle(null);
                rows[row].CellStyles[cols[col]] = s;
            }
            return s;
        }

        /// <summary>The merged range that holds the cell, or the cell alone.</summary>
        public CellRange GetMergedRange(int row, int col)
        {
            foreach (var range in MergedRanges)
                if (row >= range.r1 && row <= range.r2 && col >= range.c1 && col <= range.c2) return range;
            return GetCellRange(row, col);
        }

        /// <summary>The cell's rectangle in the control (with its merged range when merged is true).</summary>
        public Rectangle GetCellRect(int row, int col, bool merged = false)
        {
            if (colX.Length != cols.Count + 1 || rowY.Length != rows.Count + 1) LayoutChanged();
            if (!merged) return CellRect(row, col);
            var range = GetMergedRange(row, col);
            return Rectangle.Union(CellRect(range.r1, range.c1), CellRect(range.r2, range.c2));
        }

        public HitTestInfo HitTest(int x, int y)
        {
            if (colX.Length != cols.Count + 1 || rowY.Length != rows.Count + 1) LayoutChanged();
            return HitTest(new Point(x, y), out int r, out int c) ? new HitTestInfo(r, c) : new HitTestInfo(-1, -1);
        }

        /// <summary>Moves the cursor to the cell.</summary>
        public void Select(int row, int col) => MoveCursor(row, col, false);

        public void ShowCell(int row, int col) => EnsureVisible(row);

        /// <summary>Sets the row's height to fit its texts at the column widths.</summary>
        public void AutoSizeRow(int row)
        {
            using (var g = CreateGraphics())
            {
                int h = rows.DefaultSize;
                for (int c = 0; c < cols.Count; c++)
                    if (cols[c].Visible && cols[c].Width > 0)
                        h = Math.Max(h, (int)Math.Ceiling(g.MeasureString(CellText(row, c), Resolve(row, c).Font, cols[c].Width - 4).Height) + 4);
                rows[row].Size = h;
            }
            LayoutChanged();
        }

        /// <summary>Shows or hides the rows below a node that lie deeper than it (a collapsed child keeps its own hidden).</summary>
        internal void ShowChildren(Row parent, bool show)
        {
            int level = parent.Node.Level;
            int hiddenBelow = int.MaxValue;
            for (int r = parent.Index + 1; r < rows.Count; r++)
            {
                var row = rows[r];
                if (!row.IsNode || row.Node.Level <= level) break;
                if (row.Node.Level > hiddenBelow) continue;
                hiddenBelow = int.MaxValue;
                row.Visible = show;
                if (show && row.Node.Collapsed) hiddenBelow = row.Node.Level;
            }
            LayoutChanged();
        }

        bool HasChildren(int r) => rows[r].IsNode && r + 1 < rows.Count && rows[r + 1].IsNode && rows[r + 1].Node.Level > rows[r].Node.Level;

        void RaiseCellChanged(int row, int col)
        {
            CellChanged?.Invoke(this, new RowColEventArgs(row, col));
            GridChanged?.Invoke(this, new GridChangedEventArgs(GridChangedTypeEnum.CellChanged, row, col));
        }

        bool BeforeRowColChangeAllowed(int r, int c)
        {
            if ((BeforeRowColChange == null && BeforeSelChange == null) || r < 0 || c < 0) return true;
            var e = new RangeEventArgs(GetCellRange(Math.Max(row, 0), Math.Max(col, 0)), GetCellRange(r, c));
            BeforeRowColChange?.Invoke(this, e);
            if (!e.Cancel) BeforeSelChange?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>BeforeMouseDown (can cancel the click); a click on a node's box in the tree column opens or closes it.</summary>
        bool BeforeMouseDownHandled(MouseEventArgs e)
        {
            var before = new BeforeMouseDownEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            BeforeMouseDown?.Invoke(this, before);
            if (before.Cancel) return true;
            if (e.Button == MouseButtons.Left && HitTest(e.Location, out int hr, out int hc) && HeaderOrCheckClick(e, hr, hc)) return true;
            if (e.Button == MouseButtons.Left && Tree.Column >= 0 && HitTest(e.Location, out int r, out int c) && c == Tree.Column && r >= rows.Fixed && HasChildren(r))
            {
                var rc = CellRect(r, c);
                int box = rc.X + rows[r].Node.Level * Tree.Indent;
                if (e.X >= box && e.X < box + Tree.Indent)
                {
                    rows[r].Node.Collapsed = !rows[r].Node.Collapsed;
                    AfterCollapse?.Invoke(this, new RowColEventArgs(r, c));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The control a StartEdit handler set as Editor, placed over the cell with the cell's text; another grid
        /// with an edit open in that control finishes it first, so an edit stays with the grid that opened it.
        /// </summary>
        Control TakeCustomEditor(int r, int c)
        {
            var control = customEditor;
            customEditor = null;
            if (control.Parent is C1FlexGrid owner && owner != this && owner.editRow >= 0 && owner.activeEditor == control) owner.FinishEditing();
            if (hookedEditors.Add(control))
            {
                control.Visible = false;
                HookEditor(control);
            }
            control.Text = CellText(GetData(r, c), Resolve(r, c).Format);
            return control;
        }

        /// <summary>Paints a cell: owner drawing first, then a merged range as one cell, the tree, the image and an error mark.</summary>
        void PaintCell(Graphics g, StringFormat fmt, int r, int c, Rectangle rc)
        {
            var range = MergedRanges.Count > 0 ? GetMergedRange(r, c) : GetCellRange(r, c);
            if (!range.IsSingleCell)
            {
                if (r != range.r1 || c != range.c1) return;
                rc = Rectangle.Union(CellRect(range.r1, range.c1), CellRect(range.r2, range.c2));
            }
            PaintCellAt(g, fmt, r, c, rc);
        }

        /// <summary>Paints a cell (or the merged range it starts) into the rectangle.</summary>
        void PaintCellAt(Graphics g, StringFormat fmt, int r, int c, Rectangle rc)
        {
            Action draw = () => PaintCellDefault(g, fmt, r, c, rc);
            if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
            {
                var e = new OwnerDrawCellEventArgs(g, r, c, rc, Resolve(r, c), draw);
                OwnerDrawCell(this, e);
                if (e.Handled) return;
            }
            draw();
        }

        void PaintCellDefault(Graphics g, StringFormat fmt, int r, int c, Rectangle rc)
        {
            var text = rc;
            if (c == Tree.Column && r >= rows.Fixed && rows[r].IsNode)
            {
                int indent = rows[r].Node.Level * Tree.Indent;
                text = new Rectangle(rc.X + indent + Tree.Indent, rc.Y, Math.Max(0, rc.Width - indent - Tree.Indent), rc.Height);
                using (var back = new SolidBrush(Resolve(r, c).BackColor)) g.FillRectangle(back, rc);
                if (HasChildren(r))
                {
                    var box = new Rectangle(rc.X + indent + Tree.Indent / 2 - 4, rc.Y + rc.Height / 2 - 4, 8, 8);
                    g.DrawRectangle(Pens.Gray, box);
                    g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                    if (rows[r].Node.Collapsed) g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                }
            }
            if (PaintCheckCell(g, r, c, rc)) return;
            var map = cols[c].DataMap;
            var value = GetData(r, c);
            if (map != null && value != null && map.Contains(value) && r >= rows.Fixed)
            {
                var s = Resolve(r, c);
                using (var back = new SolidBrush(s.BackColor)) g.FillRectangle(back, rc);
                g.DrawRectangle(SystemPens.ControlLight, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                using (var fore = new SolidBrush(s.ForeColor))
                    g.DrawString(Convert.ToString(map[value]), s.Font, fore, new RectangleF(text.X + 2, text.Y + 1, text.Width - 4, text.Height - 2), fmt);
            }
            else
            {
                PaintCellCore(g, fmt, r, c, text);
            }
            var image = GetCellImage(r, c);
            if (image != null) g.DrawImage(image, Rectangle.Inflate(rc, -1, -1));
            if (ShowErrors && GetCellErrorInfo != null && r >= rows.Fixed)
            {
                var e = new GetErrorInfoEventArgs(r, c);
                GetCellErrorInfo(this, e);
                if (!string.IsNullOrEmpty(e.ErrorText)) g.FillRectangle(Brushes.Red, rc.X + 1, rc.Y + 1, 4, 4);
            }
        }
    }
}
