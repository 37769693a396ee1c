// Stand-in for ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid), written from what the suite's code calls:
// a grid control that holds rows, columns, cell values (objects) and styles, draws itself plainly with GDI+,
// edits a cell through a TextBox laid over it, and raises the events the suite handles.
//
// ColumnInfo format (a designer line or a .resx string gives it to the grid's ColumnInfo):
//   <count>,<fixedCols>,0,0,0,<defaultWidth>,Columns:<entry>\t<entry>\t...
//   <count>         number of columns, fixed ones included
//   <fixedCols>     number of leading fixed (header) columns. Fixed rows are Rows.Fixed (default 1), not here.
//   fields 3 to 5   unused, write 0
//   <defaultWidth>  width in pixels of a column whose entry sets none
//   <entry>         <index>{Key:Value;Key:Value;...}, only for columns that set something; each ends with a tab
//   keys            Name (the key of Cols["..."]), Caption (header text), Width (pixels), Visible (True/False),
//                   AllowEditing (True/False), Format (.NET format string), TextAlignFixed (a TextAlignEnum name),
//                   Style and StyleFixed (a double-quoted style text, keys as in StyleInfo) for data and header cells
//   Values holding ; or : go in double quotes; unknown keys are ignored. Example:
//   3,1,0,0,0,80,Columns:0{Width:30;}\t1{Name:FoodName;Caption:食品名;Width:200;}\t2{Name:Weight;Caption:重量;Format:0.0;}\t
//
// StyleInfo format (named styles, read into Styles["..."]; Normal, Fixed, Highlight, Focus and Editor always exist):
//   <StyleName>{Key:Value;...}\t<StyleName>{...}\t...
//   keys            BackColor, ForeColor (a colour name such as Gold or MenuHighlight, #RRGGBB, or R,G,B),
//                   Font (family, size[pt][, style=Bold]), TextAlign (a TextAlignEnum name), Format
//   Example: Fixed{BackColor:Control;TextAlign:CenterCenter;}\tStyleOneDay{BackColor:LightGreen;TextAlign:CenterCenter;}\t
//
// DataSource takes a DataTable or DataView: its columns follow the fixed columns (Name and Caption from the
// DataColumn; a column that ColumnInfo already named keeps its caption, width, visibility and format; a
// DataColumn whose ColumnMapping is Hidden is not shown), its rows follow the fixed rows. The grid is bound:
// a cell of a data column reads and writes its DataRow (DBNull reads as DBNull, null writes DBNull), and rows
// added to, removed from or moved in the table show at once. A table without Sort or RowFilter on its
// DefaultView shows its rows in the order of table.Rows. Binding another table moves the cursor to its first row
// (EnterCell, RowColChange); binding the same table again keeps the cursor.
//
// Editing: BeforeEdit and StartEdit (both can cancel), then SetupEditor with Editor set (a TextBox, or a
// ComboBox for a column with a ComboList); typing raises KeyPressEdit and ChangeEdit; ValidateEdit (can
// cancel), the value is stored (converted to Column.DataType, or to the type of a bound column), then
// AfterEdit and LeaveEdit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid : ScrollableControl, ISupportInitialize, C1FlexGridBase
    {
        readonly RowCollection rows;
        readonly ColumnCollection cols;
        readonly CellStyleCollection styles = new CellStyleCollection();
        int row = -1, col = -1, rowSel = -1, colSel = -1;
        bool cursorMoved;
        int hoverRow = -1, hoverCol = -1;
        int editRow = -1, editCol = -1;
        TextBox editor;
        object dataSource;
        ScrollBars scrollBars = ScrollBars.Both;
        Util.BaseControls.BorderStyleEnum borderStyle;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.AppWorkspace;
            rows = new RowCollection(this);
            cols = new ColumnCollection(this);
            rows.Count = 50;
            cols.Count = 10;
            AutoScroll = true;
        }

        public RowCollection Rows => rows;
        public ColumnCollection Cols => cols;
        public CellStyleCollection Styles => styles;

        public bool AllowEditing { get; set; } = true;
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public ScrollFlags ScrollOptions { get; set; }
        public bool AutoResize { get; set; }

        /// <summary>Kept; the stand-in copies nothing to the clipboard by itself.</summary>
        public bool AutoClipboard { get; set; }

        /// <summary>False: a DataSource fills only the columns ColumnInfo named after its DataColumns, in their order.</summary>
        public bool AutoGenerateColumns { get; set; } = true;
        public bool ExtendLastCol { get; set; }
        public bool AllowAddNew { get; set; }
        public bool AllowDelete { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
        public GridTree Tree { get; } = new GridTree();

        /// <summary>The control editing the current cell (TextBox or ComboBox), or null when no cell is edited.</summary>
        /// <summary>The open editor; a StartEdit handler may set another control to edit the cell with.</summary>
        public Control Editor { get => editRow >= 0 ? activeEditor : null; set => customEditor = value; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; AutoScroll = value != ScrollBars.None; LayoutChanged(); } }

        public event RowColEventHandler StartEdit;
        public event RowColEventHandler BeforeEdit;
        public event RowColEventHandler SetupEditor;
        public event RowColEventHandler AfterEdit;
        public event EventHandler ChangeEdit;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event RowColEventHandler ComboDropDown;
        public event RowColEventHandler ComboCloseUp;
        public event EventHandler EnterCell;
        public event RowColEventHandler AfterAddRow;
        public event BeforeMouseDownEventHandler BeforeDoubleClick;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler LeaveEdit;
        public event EventHandler LeaveCell;
        public event RowColEventHandler MouseEnterCell;
        public event RowColEventHandler MouseLeaveCell;

        public void BeginInit() { }
        public void EndInit() { LayoutChanged(); }

        // ---- cursor and selection ----

        /// <summary>The cursor row; setting it moves the cursor (LeaveCell is raised first) and collapses the selection.</summary>
        public int Row { get => row; set => MoveCursor(value, col, false); }
        public int Col { get => col; set => MoveCursor(row, value, false); }
        /// <summary>The other corner of the selection; the cursor is its first corner.</summary>
        public int RowSel { get => rowSel; set { rowSel = value; Invalidate(); } }
        public int ColSel { get => colSel; set { colSel = value; Invalidate(); } }

        void MoveCursor(int r, int c, bool extend)
        {
            if (extend) { rowSel = r; colSel = c; Invalidate(); return; }
            if (r == row && c == col && rowSel == r && colSel == c) return;
            // A cell outside the grid is refused: the cursor stays and no cell is entered (-1 hides the cursor).
            if (r < -1 || r >= rows.Count || c < -1 || c >= cols.Count) return;
            if (!FinishEditing()) return;
            if (!BeforeRowColChangeAllowed(r, c)) return;
            cursorMoved = true;
            if (row >= 0 && col >= 0) LeaveCell?.Invoke(this, EventArgs.Empty);
            row = rowSel = r;
            col = colSel = c;
            EnsureVisible(r);
            Invalidate();
            EnterCell?.Invoke(this, EventArgs.Empty);
            RowColChange?.Invoke(this, EventArgs.Empty);
        }

        // ---- data ----

        public object this[int row, int col] { get => GetData(row, col); set => SetData(row, col, value); }
        /// <summary>The cell in the column with this Name.</summary>
        public object this[int row, string colName] { get => GetData(row, ColumnIndex(colName)); set => SetData(row, ColumnIndex(colName), value); }

        int ColumnIndex(string name) => cols[name]?.Index ?? throw new ArgumentException("No column named " + name, nameof(name));

        /// <summary>The cell value; in the first fixed row, a column's Caption when the cell holds nothing.</summary>
        public object GetData(int row, int col)
        {
            var r = rows[row];
            var c = cols[col];
            if (BoundCell(row, c, out var dr, out var dc)) return dr[dc];
            if (r.Data.TryGetValue(c, out var v)) return v;
            return row == 0 && rows.Fixed > 0 ? c.Caption : null;
        }

        public object GetData(int row, string colName) => GetData(row, ColumnIndex(colName));
        public void SetData(int row, string colName, object data) => SetData(row, ColumnIndex(colName), data);

        public void SetData(int row, int col, object data)
        {
            var c = cols[col];
            if (BoundCell(row, c, out var dr, out var dc))
            {
                if (TryConvert(data, dc.DataType, out var v)) dr[dc] = v ?? DBNull.Value;
                Invalidate();
                return;
            }
            // A value the column's DataType cannot hold is not stored (the cell keeps its value).
            if (row >= rows.Fixed && c.DataType != null)
            {
                if (!TryConvert(data, c.DataType, out var typed)) return;
                data = typed;
            }
            // CellChanged tells of a change: the same value stored again raises none.
            rows[row].Data.TryGetValue(c, out object old);
            rows[row].Data[c] = data;
            if (row == 0 && rows.Fixed > 0) c.Caption = data?.ToString();
            Invalidate();
            if (!Equals(old, data)) RaiseCellChanged(row, col);
        }

        /// <summary>Gives one cell its own style; null takes it away.</summary>
        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (style == null) rows[row].CellStyles.Remove(cols[col]);
            else rows[row].CellStyles[cols[col]] = style;
            Invalidate();
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Bind(); }
        }

        DataTable boundTable;
        DataView boundView;
        readonly List<DataRow> boundRows = new List<DataRow>();
        readonly Dictionary<Column, DataColumn> boundCols = new Dictionary<Column, DataColumn>();

        void Bind()
        {
            var previous = boundTable;
            if (boundTable != null)
            {
                boundTable.RowChanged -= BoundTableChanged;
                boundTable.RowDeleted -= BoundTableChanged;
                boundTable.TableCleared -= BoundTableCleared;
            }
            boundCols.Clear();
            boundRows.Clear();
            boundView = dataSource as DataView;
            boundTable = boundView?.Table ?? dataSource as DataTable;
            if (boundTable == null) { rows.Count = rows.Fixed; return; }
            var named = new Dictionary<string, Column>();
            for (int i = 0; i < cols.Count; i++)
                if (!string.IsNullOrEmpty(cols[i].Name)) named[cols[i].Name] = cols[i];
            int fc = cols.Fixed, fr = rows.Fixed;
            // The cursor is taken before the columns are made again, which moves it off them.
            int keepRow = row, keepCol = col;
            var table = boundTable;
            if (!AutoGenerateColumns)
            {
                for (int i = fc; i < cols.Count; i++)
                    if (table.Columns.Contains(cols[i].Name)) boundCols[cols[i]] = table.Columns[cols[i].Name];
            }
            else
            {
            cols.Count = fc;
            cols.Count = fc + table.Columns.Count;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                var c = cols[fc + i];
                c.Name = table.Columns[i].ColumnName;
                c.Caption = table.Columns[i].Caption;
                if (named.TryGetValue(c.Name, out var old))
                {
                    c.Caption = old.Caption ?? c.Caption;
                    c.Size = old.Size;
                    c.Visible = old.Visible;
                    c.Format = old.Format;
                    c.Style = old.Style;
                    c.AlignFixed = old.AlignFixed;
                    c.AllowEditing = old.AllowEditing;
                    c.ComboList = old.ComboList;
                }
                if (table.Columns[i].ColumnMapping == MappingType.Hidden) c.Visible = false;
                boundCols[c] = table.Columns[i];
            }
            }
            rows.Count = fr;
            table.RowChanged += BoundTableChanged;
            table.RowDeleted += BoundTableChanged;
            table.TableCleared += BoundTableCleared;
            SyncBoundRows();
            // The same table bound again keeps the cursor where it was when the new rows still have that cell.
            if (keepRow >= rows.Fixed && keepRow < rows.Count) row = rowSel = keepRow;
            if (keepCol >= cols.Fixed && keepCol < cols.Count) col = colSel = keepCol;
            // Another table puts the cursor on its first row (where its CurrencyManager starts), which is entered.
            if (table != previous && rows.Count > rows.Fixed) { row = rowSel = -1; MoveCursor(rows.Fixed, col, false); }
        }

        void BoundTableChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change) SyncBoundRows(); else Invalidate();
        }

        void BoundTableCleared(object sender, DataTableClearEventArgs e) => SyncBoundRows();

        /// <summary>Takes the rows the table (or view) shows now; the grid gets one row per data row after the fixed rows.</summary>
        void SyncBoundRows()
        {
            boundRows.Clear();
            if (boundView != null && (!string.IsNullOrEmpty(boundView.Sort) || !string.IsNullOrEmpty(boundView.RowFilter)))
                foreach (DataRowView v in boundView) boundRows.Add(v.Row);
            else
                foreach (DataRow r in boundTable.Rows)
                    if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached) boundRows.Add(r);
            rows.Count = rows.Fixed + boundRows.Count;
        }

        bool BoundCell(int row, Column c, out DataRow dr, out DataColumn dc)
        {
            dr = null;
            dc = null;
            if (boundTable == null || row < rows.Fixed || row - rows.Fixed >= boundRows.Count || !boundCols.TryGetValue(c, out dc)) return false;
            dr = boundRows[row - rows.Fixed];
            return dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached;
        }

        /// <summary>Converts a value to a column's type; null and "" (for a type other than string) give null, the empty value.</summary>
        static bool TryConvert(object value, Type type, out object result)
        {
            result = value is DBNull ? null : value;
            if (result == null || type == null || type == typeof(object) || type.IsInstanceOfType(result)) return true;
            if (result is string text && text.Trim().Length == 0 && type != typeof(string)) { result = null; return true; }
            try { result = Convert.ChangeType(result, type, CultureInfo.CurrentCulture); return true; }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        /// <summary>Rows.Insert in a bound grid: a new data row at that place in the table.</summary>
        internal bool InsertBoundRow(int index)
        {
            if (boundTable == null) return false;
            int at = index - rows.Fixed;
            int tableIndex = at < boundRows.Count ? boundTable.Rows.IndexOf(boundRows[at]) : boundTable.Rows.Count;
            boundTable.Rows.InsertAt(boundTable.NewRow(), tableIndex);
            return true;
        }

        /// <summary>Rows.Remove and RemoveItem in a bound grid: the data row is deleted.</summary>
        internal bool RemoveBoundRow(int index)
        {
            if (boundTable == null || index < rows.Fixed) return false;
            boundRows[index - rows.Fixed].Delete();
            SyncBoundRows();
            return true;
        }

        /// <summary>Removes a row (a data row in a bound grid).</summary>
        public void RemoveItem(int row) => rows.Remove(row);

        /// <summary>
        /// Row.Move: an unbound grid moves the row with its data and styles. A bound grid shows the rows in the
        /// order of its data source, which the caller reorders; there the cursor follows to the new index.
        /// </summary>
        internal void MoveRow(int from, int to)
        {
            if (boundTable == null) rows.MoveRow(from, to);
            if (from == row || boundTable != null) Row = to;
        }

        /// <summary>The cells from (r1, c1) to (r2, c2).</summary>
        public CellRange GetCellRange(int r1, int c1, int r2, int c2) => new CellRange(this, r1, c1, r2, c2);
        public CellRange GetCellRange(int row, int col) => new CellRange(this, row, col, row, col);
        /// <summary>The ranges merged with AllowMerging Custom; kept, while each cell is drawn on its own.</summary>
        public List<CellRange> MergedRanges { get; } = new List<CellRange>();

        // ---- ColumnInfo / StyleInfo (formats at the top of this file) ----

        public string ColumnInfo
        {
            get
            {
                var s = cols.Count + "," + cols.Fixed + ",0,0,0," + cols.DefaultSize + ",Columns:";
                for (int i = 0; i < cols.Count; i++)
                {
                    var c = cols[i];
                    var e = (c.Name != null ? "Name:" + c.Name + ";" : "") + (c.Caption != null ? "Caption:\"" + c.Caption + "\";" : "")
                        + (c.Size >= 0 ? "Width:" + c.Size + ";" : "") + (c.Visible ? "" : "Visible:False;")
                        + (c.AllowEditing ? "" : "AllowEditing:False;") + (c.Format != null ? "Format:\"" + c.Format + "\";" : "")
                        + (c.AlignFixed.HasValue ? "TextAlignFixed:" + c.AlignFixed + ";" : "");
                    if (e.Length > 0) s += i + "{" + e + "}\t";
                }
                return s;
            }
            set
            {
                var text = value ?? "";
                int at = text.IndexOf("Columns:", StringComparison.Ordinal);
                var head = (at < 0 ? text : text.Substring(0, at)).Split(',');
                int Num(int i, int def) => i < head.Length && int.TryParse(head[i].Trim(), out int n) ? n : def;
                cols.Count = 0;
                cols.Count = Num(0, cols.Count);
                cols.Fixed = Num(1, cols.Fixed);
                cols.DefaultSize = Num(5, cols.DefaultSize);
                if (at < 0) return;
                foreach (var entry in InfoParser.Entries(text.Substring(at + 8)))
                {
                    if (!int.TryParse(entry.Key, out int index) || index < 0 || index >= cols.Count) continue;
                    var c = cols[index];
                    foreach (var kv in InfoParser.Pairs(entry.Value))
                    {
                        switch (kv.Key)
                        {
                            case "Name": c.Name = kv.Value; break;
                            case "Caption": c.Caption = kv.Value; break;
                            case "Width": if (int.TryParse(kv.Value, out int w)) c.Size = w; break;
                            case "Visible": c.Visible = !kv.Value.Equals("False", StringComparison.OrdinalIgnoreCase); break;
                            case "AllowEditing": c.AllowEditing = !kv.Value.Equals("False", StringComparison.OrdinalIgnoreCase); break;
                            case "DataType": c.DataType = Type.GetType(kv.Value); break;
                            case "Format": c.Format = kv.Value; break;
                            case "TextAlignFixed": if (Enum.TryParse(kv.Value, true, out TextAlignEnum a)) c.AlignFixed = a; break;
                            case "Style": (c.Style = new CellStyle(null)).Parse(kv.Value); break;
                            case "StyleFixed": (c.StyleFixed = new CellStyle(null)).Parse(kv.Value); break;
                        }
                    }
                }
                LayoutChanged();
            }
        }

        public string StyleInfo
        {
            get => styles.Build();
            set { styles.Parse(value); Invalidate(); }
        }

        // ---- layout ----

        int[] colX = new int[0], rowY = new int[0];
        int fixedW, fixedH;

        /// <summary>Recomputes positions after a change of counts, sizes or visibility, and keeps the cursor inside the grid.</summary>
        internal void LayoutChanged()
        {
            if (rows == null || cols == null) return;
            colX = Positions(cols.Count, i => cols[i].Visible ? Math.Max(0, cols[i].Width) : 0);
            rowY = Positions(rows.Count, i => rows[i].Visible ? Math.Max(0, rows[i].Height) : 0);
            fixedW = colX[Math.Min(cols.Fixed, cols.Count)];
            fixedH = rowY[Math.Min(rows.Fixed, rows.Count)];
            if (AutoScroll) AutoScrollMinSize = new Size(colX[cols.Count], rowY[rows.Count]);
            row = cursorMoved ? Clamp(row, rows.Count, rows.Fixed) : rows.Count > rows.Fixed ? rows.Fixed : -1;
            col = cursorMoved ? Clamp(col, cols.Count, cols.Fixed) : cols.Count > cols.Fixed ? cols.Fixed : -1;
            rowSel = rowSel < 0 || rowSel >= rows.Count ? row : rowSel;
            colSel = colSel < 0 || colSel >= cols.Count ? col : colSel;
            Invalidate();
        }

        static int[] Positions(int n, Func<int, int> size)
        {
            var p = new int[n + 1];
            for (int i = 0; i < n; i++) p[i + 1] = p[i] + size(i);
            return p;
        }

        /// <summary>A cursor past the end goes to the last row/column that is not fixed, or to -1 if there is none.
        /// Until code or the user moves it, the cursor sits on the first cell that is not fixed.</summary>
        static int Clamp(int i, int count, int fixedCount) => i < count ? i : count - 1 >= fixedCount ? count - 1 : -1;

        Rectangle CellRect(int r, int c)
        {
            int x = colX[c] + (c < cols.Fixed ? 0 : AutoScrollPosition.X);
            int y = rowY[r] + (r < rows.Fixed ? 0 : AutoScrollPosition.Y);
            return new Rectangle(x, y, colX[c + 1] - colX[c], rowY[r + 1] - rowY[r]);
        }

        bool HitTest(Point p, out int r, out int c)
        {
            r = Find(rowY, rows.Fixed, p.Y, fixedH, AutoScrollPosition.Y);
            c = Find(colX, cols.Fixed, p.X, fixedW, AutoScrollPosition.X);
            return r >= 0 && c >= 0;
        }

        static int Find(int[] pos, int fixedCount, int p, int fixedSize, int scroll)
        {
            int n = pos.Length - 1, from = 0, to = Math.Min(fixedCount, n);
            if (p >= fixedSize) { p -= scroll; from = to; to = n; }
            for (int i = from; i < to; i++) if (p >= pos[i] && p < pos[i + 1]) return i;
            return -1;
        }

        void EnsureVisible(int r)
        {
            if (r < rows.Fixed || r >= rows.Count || !AutoScroll) return;
            var rc = CellRect(r, 0);
            int y = -AutoScrollPosition.Y;
            if (rc.Top < fixedH) y -= fixedH - rc.Top;
            else if (rc.Bottom > ClientSize.Height) y += rc.Bottom - ClientSize.Height;
            AutoScrollPosition = new Point(-AutoScrollPosition.X, y);
        }

        public void Sort(SortFlags flags, int col) => Sort(flags, col, col);

        /// <summary>
        /// Sorts the rows below the fixed ones by the values of columns col1 to col2 (numbers as numbers, empty first);
        /// a bound grid sorts through the view of its table, so rows added later take their place too.
        /// </summary>
        public void Sort(SortFlags flags, int col1, int col2)
        {
            bool desc = (flags & SortFlags.Descending) != 0;
            if (boundTable != null)
            {
                var keys = new List<string>();
                for (int c = col1; c <= col2; c++)
                    if (boundCols.TryGetValue(cols[c], out var dc)) keys.Add("[" + dc.ColumnName + "]" + (desc ? " DESC" : " ASC"));
                boundView = boundView ?? boundTable.DefaultView;
                boundView.Sort = string.Join(",", keys);
                SyncBoundRows();
                Invalidate();
                return;
            }
            var order = new List<Row>();
            for (int r = rows.Fixed; r < rows.Count; r++) order.Add(rows[r]);
            Comparison<Row> compare = (a, b) =>
            {
                for (int c = col1; c <= col2; c++)
                {
                    int n = CompareValues(GetData(a.Index, c), GetData(b.Index, c));
                    if (n != 0) return desc ? -n : n;
                }
                return 0;
            };
            order = StableSort(order, compare);
            for (int i = 0; i < order.Count; i++) rows.MoveRow(order[i].Index, rows.Fixed + i);
        }

        static List<Row> StableSort(List<Row> list, Comparison<Row> compare)
        {
            var sorted = new List<Row>(list);
            for (int i = 1; i < sorted.Count; i++)
            {
                var item = sorted[i];
                int j = i - 1;
                while (j >= 0 && compare(sorted[j], item) > 0) { sorted[j + 1] = sorted[j]; j--; }
                sorted[j + 1] = item;
            }
            return sorted;
        }

        static int CompareValues(object a, object b)
        {
            bool ea = a == null || a is DBNull || a.ToString().Length == 0, eb = b == null || b is DBNull || b.ToString().Length == 0;
            if (ea || eb) return ea == eb ? 0 : ea ? -1 : 1;
            if (double.TryParse(a.ToString(), out var da) && double.TryParse(b.ToString(), out var db)) return da.CompareTo(db);
            if (a is IComparable ca && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        /// <summary>Sets each row's height to fit its texts at the column widths (wrapping), at least Rows.DefaultSize.</summary>
        public void AutoSizeRows()
        {
            using (var g = CreateGraphics())
                for (int r = 0; r < rows.Count; r++)
                {
                    int h = rows.DefaultSize;
                    for (int c = 0; c < cols.Count; c++)
                        if (cols[c].Visible && cols[c].Width > 0)
                            h = Math.Max(h, (int)Math.Ceiling(g.MeasureString(CellText(r, c), Resolve(r, c).Font, cols[c].Width - 4).Height) + 4);
                    rows[r].Size = h;
                }
            LayoutChanged();
        }

        // ---- drawing ----

        /// <summary>The cell's looks: its own style, then its row's, its column's, then the grid's Normal or Fixed style.</summary>
        CellStyle Resolve(int r, int c)
        {
            var rw = rows[r];
            var cl = cols[c];
            bool isFixed = r < rows.Fixed || c < cols.Fixed;
            var chain = new List<CellStyle>();
            if (rw.CellStyles.TryGetValue(cl, out var own)) chain.Add(own);
            if (!isFixed && HighLight != HighLightEnum.Never && IsSelected(r, c)) chain.Add(styles["Highlight"]);
            chain.Add(rw.Style);
            chain.Add(isFixed ? cl.StyleFixed : cl.Style);
            if (!isFixed && cl.AlignData.HasValue) chain.Add(new CellStyle(null) { Align = cl.AlignData });
            chain.Add(styles[isFixed ? "Fixed" : "Normal"]);
            var s = new CellStyle(null) { BackColor = Color.Empty, ForeColor = Color.Empty };
            foreach (var st in chain)
            {
                if (st == null) continue;
                if (s.BackColor.IsEmpty) s.BackColor = st.BackColor;
                if (s.ForeColor.IsEmpty) s.ForeColor = st.ForeColor;
                if (s.Font == null) s.Font = st.Font;
                if (s.Format == null) s.Format = st.Format;
                if (!s.Align.HasValue) s.Align = st.Align;
            }
            if (isFixed && r < rows.Fixed && cl.AlignFixed.HasValue) s.Align = cl.AlignFixed;
            s.Font = s.Font ?? Font;
            s.Format = s.Format ?? cl.Format;
            return s;
        }

        bool IsSelected(int r, int c)
        {
            if (cols[c].Selected || rows[r].Selected) return true;
            if (row < 0 || col < 0) return false;
            bool inRows = r >= Math.Min(row, rowSel) && r <= Math.Max(row, rowSel);
            if (SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange) return inRows;
            if (SelectionMode == SelectionModeEnum.Cell || (r == row && c == col)) return false;
            return inRows && c >= Math.Min(col, colSel) && c <= Math.Max(col, colSel);
        }

        string CellText(int r, int c) => CellText(GetData(r, c), Resolve(r, c).Format);

        static string CellText(object v, string format)
        {
            if (v == null || v is DBNull) return "";
            if (!string.IsNullOrEmpty(format) && v is IFormattable f) return f.ToString(format, CultureInfo.CurrentCulture);
            return v.ToString();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            if (colX.Length != cols.Count + 1 || rowY.Length != rows.Count + 1) LayoutChanged();
            var all = ClientRectangle;
            // scrolling cells first, then the fixed rows, the fixed columns and their corner over them
            PaintArea(g, Rectangle.FromLTRB(fixedW, fixedH, all.Right, all.Bottom), rows.Fixed, rows.Count, cols.Fixed, cols.Count);
            PaintArea(g, Rectangle.FromLTRB(fixedW, 0, all.Right, fixedH), 0, rows.Fixed, cols.Fixed, cols.Count);
            PaintArea(g, Rectangle.FromLTRB(0, fixedH, fixedW, all.Bottom), rows.Fixed, rows.Count, 0, cols.Fixed);
            PaintArea(g, Rectangle.FromLTRB(0, 0, fixedW, fixedH), 0, rows.Fixed, 0, cols.Fixed);
            g.ResetClip();
            if (borderStyle == Util.BaseControls.BorderStyleEnum.FixedSingle)
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            base.OnPaint(e);
        }

        void PaintArea(Graphics g, Rectangle clip, int r0, int r1, int c0, int c1)
        {
            if (clip.Width <= 0 || clip.Height <= 0) return;
            g.SetClip(clip);
            using (var fmt = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                for (int r = Math.Min(r0, rows.Count); r < Math.Min(r1, rows.Count); r++)
                {
                    for (int c = Math.Min(c0, cols.Count); c < Math.Min(c1, cols.Count); c++)
                    {
                        var rc = CellRect(r, c);
                        if (rc.Width <= 0 || rc.Height <= 0 || !rc.IntersectsWith(clip)) continue;
                        PaintCell(g, fmt, r, c, rc);
                    }
                    if (cols.Count > 0 && CellRect(r, 0).Top > clip.Bottom) break;
                }
        }

        void PaintCellCore(Graphics g, StringFormat fmt, int r, int c, Rectangle rc)
        {
            var s = Resolve(r, c);
            bool isFixed = r < rows.Fixed || c < cols.Fixed;
            using (var back = new SolidBrush(s.BackColor)) g.FillRectangle(back, rc);
            if (styles["Normal"].Border.Style != BorderStyleEnum.None)
                g.DrawRectangle(isFixed ? SystemPens.ControlDark : SystemPens.ControlLight, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
            var v = GetData(r, c);
            var align = s.Align ?? (isFixed ? TextAlignEnum.CenterCenter : TextAlignEnum.GeneralCenter);
            int h = (int)align / 3, vpos = (int)align % 3;
            if (h == 3) h = v is string || v is DateTime || v == null ? 0 : 2;
            fmt.Alignment = (StringAlignment)h;
            fmt.LineAlignment = (StringAlignment)vpos;
            var text = CellText(v, s.Format);
            if (text.Length > 0)
                using (var fore = new SolidBrush(s.ForeColor))
                    g.DrawString(text, s.Font, fore, new RectangleF(rc.X + 2, rc.Y + 1, rc.Width - 4, rc.Height - 2), fmt);
            if (r == row && c == col && Focused && SelectionMode != SelectionModeEnum.Row && SelectionMode != SelectionModeEnum.RowRange)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -1, -1));
        }

        // ---- mouse and keys ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (editRow >= 0 && !FinishEditing()) return;
            Focus();
            if (BeforeMouseDownHandled(e)) return;
            if (e.Button == MouseButtons.Left && HitTest(e.Location, out int r, out int c) && r >= rows.Fixed && c >= cols.Fixed)
                MoveCursor(r, c, (ModifierKeys & Keys.Shift) != 0 && SelectionMode != SelectionModeEnum.Cell);
            base.OnMouseDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            var p = PointToClient(MousePosition);
            var before = new BeforeMouseDownEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0);
            BeforeDoubleClick?.Invoke(this, before);
            if (before.Cancel) return;
            base.OnDoubleClick(e);
            if (editRow < 0 && AllowEditing) BeginEdit(row, col, false);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HitTest(e.Location, out int r, out int c)) r = c = -1;
            if (r == hoverRow && c == hoverCol) return;
            if (hoverRow >= 0) MouseLeaveCell?.Invoke(this, new RowColEventArgs(hoverRow, hoverCol));
            hoverRow = r;
            hoverCol = c;
            if (r >= 0) MouseEnterCell?.Invoke(this, new RowColEventArgs(r, c));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hoverRow >= 0 && !RectangleToScreen(ClientRectangle).Contains(MousePosition))
            {
                MouseLeaveCell?.Invoke(this, new RowColEventArgs(hoverRow, hoverCol));
                hoverRow = hoverCol = -1;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || row < 0 || col < 0) return;
            bool extend = e.Shift && SelectionMode != SelectionModeEnum.Cell;
            int r = extend ? rowSel : row, c = extend ? colSel : col;
            switch (e.KeyCode)
            {
                case Keys.Up: r--; break;
                case Keys.Down: case Keys.Enter: r++; break;
                case Keys.Left: c--; break;
                case Keys.Right: c++; break;
                case Keys.F2: BeginEdit(row, col, false); return;
                default: return;
            }
            if (r >= rows.Fixed && r < rows.Count && c >= cols.Fixed && c < cols.Count) MoveCursor(r, c, extend);
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && editRow < 0 && BeginEdit(row, col, false))
            {
                e.Handled = true;
                var k = new KeyPressEditEventArgs(editRow, editCol, e.KeyChar);
                KeyPressEdit?.Invoke(this, k);
                if (k.Handled || !(activeEditor is TextBox box)) return;
                box.Text = e.KeyChar.ToString();
                box.SelectionStart = 1;
            }
        }

        protected override void OnScroll(ScrollEventArgs se) { RaiseBeforeScroll(); base.OnScroll(se); Invalidate(); }
        protected override void OnMouseWheel(MouseEventArgs e) { RaiseBeforeScroll(); base.OnMouseWheel(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // ---- editing ----

        /// <summary>Opens the editor on the cursor cell, even where AllowEditing is false (fixed cells too).</summary>
        public bool StartEditing() => BeginEdit(row, col, true);

        /// <summary>Moves the cursor to the cell and opens its editor (see StartEditing()).</summary>
        public bool StartEditing(int r, int c) => BeginEdit(r, c, true);

        /// <summary>Opens the editor; the user's keys and double-clicks (force false) need the grid, row and column to allow editing.</summary>
        bool BeginEdit(int r, int c, bool force)
        {
            if (editRow >= 0 && !FinishEditing()) return false;
            if (r < 0 || c < 0 || r >= rows.Count || c >= cols.Count || !cols[c].Visible) return false;
            if (!force && (!AllowEditing || r < rows.Fixed || c < cols.Fixed || !rows[r].AllowEditing || !cols[c].AllowEditing)) return false;
            if (r != row || c != col) MoveCursor(r, c, false);
            var e = new RowColEventArgs(r, c);
            BeforeEdit?.Invoke(this, e);
            if (!e.Cancel) StartEdit?.Invoke(this, e);
            if (e.Cancel) return false;
            var list = cols[c].ComboList;
            if (string.IsNullOrEmpty(list))
            {
                if (editor == null)
                {
                    editor = new CellTextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
                    HookEditor(editor);
                }
                activeEditor = editor;
            }
            else
            {
                if (combo == null)
                {
                    combo = new ComboBox { Visible = false };
                    HookEditor(combo);
                    combo.DropDown += (s, a) => ComboDropDown?.Invoke(this, new RowColEventArgs(editRow, editCol));
                    combo.DropDownClosed += (s, a) => ComboCloseUp?.Invoke(this, new RowColEventArgs(editRow, editCol));
                }
                combo.Items.Clear();
                foreach (var item in list.Split('|')) if (item.Length > 0) combo.Items.Add(item);
                combo.DropDownStyle = list.StartsWith("|") ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                activeEditor = combo;
            }
            if (customEditor != null) activeEditor = TakeCustomEditor(r, c);
            editRow = r;
            editCol = c;
            EnsureVisible(r);
            var rc = CellRect(r, c);
            var st = Resolve(r, c);
            activeEditor.Font = st.Font;
            activeEditor.BackColor = styles["Editor"].BackColor.IsEmpty ? SystemColors.Window : styles["Editor"].BackColor;
            activeEditor.Bounds = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
            var text = CellText(GetData(r, c), st.Format);
            if (activeEditor == combo)
            {
                int at = combo.FindStringExact(text);
                if (at < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = text; else combo.SelectedIndex = at;
            }
            else editor.Text = text;
            SetupEditor?.Invoke(this, new RowColEventArgs(r, c));
            activeEditor.Visible = true;
            activeEditor.Focus();
            if (activeEditor == editor) editor.SelectAll();
            return true;
        }

        Control activeEditor;
        ComboBox combo;

        void HookEditor(Control c)
        {
            c.KeyDown += EditorKeyDown;
            c.KeyPress += (s, a) =>
            {
                if (editRow < 0) return;
                var k = new KeyPressEditEventArgs(editRow, editCol, a.KeyChar);
                KeyPressEdit?.Invoke(this, k);
                a.Handled = k.Handled;
            };
            c.TextChanged += (s, a) => { if (editRow >= 0) ChangeEdit?.Invoke(this, EventArgs.Empty); };
            c.Leave += (s, a) => { if (editRow >= 0) FinishEditing(); };
            Controls.Add(c);
        }

        void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (editRow >= 0) KeyDownEdit?.Invoke(this, new KeyEditEventArgs(editRow, editCol, e.KeyData));
            if (sender == combo && combo.DroppedDown && e.KeyCode != Keys.Escape && e.KeyCode != Keys.Enter) return;
            switch (e.KeyCode)
            {
                case Keys.Escape: EndEditing(); break;
                case Keys.Enter: case Keys.Tab: FinishEditing(); break;
                case Keys.Up: case Keys.Down:
                    if (sender == combo) return;
                    int r = row + (e.KeyCode == Keys.Up ? -1 : 1);
                    if (FinishEditing() && r >= rows.Fixed && r < rows.Count) MoveCursor(r, col, false);
                    break;
                default: return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Raises ValidateEdit; unless cancelled, stores the text (converted to the column's DataType, or to a
        /// number when the cell held a number, when the text reads as one), closes the editor and raises
        /// AfterEdit and LeaveEdit. With no editor open it does nothing and gives true.
        /// </summary>
        public bool FinishEditing()
        {
            if (editRow < 0) return true;
            var e = new ValidateEditEventArgs(editRow, editCol);
            ValidateEdit?.Invoke(this, e);
            if (e.Cancel) { activeEditor.Focus(); return false; }
            var old = GetData(editRow, editCol);
            object value = activeEditor.Text;
            var type = cols[editCol].DataType ?? (old is IConvertible && !(old is string) && !(old is DateTime) ? old.GetType() : null);
            if (type != null && TryConvert(value, type, out var converted) && converted != null) value = converted;
            SetData(editRow, editCol, value);
            int r = editRow, c = editCol;
            EndEditing();
            AfterEdit?.Invoke(this, new RowColEventArgs(r, c));
            return true;
        }

        void EndEditing()
        {
            int r = editRow, c = editCol;
            editRow = editCol = -1;
            bool had = activeEditor.Focused;
            activeEditor.Visible = false;
            if (had) Focus();
            LeaveEdit?.Invoke(this, new RowColEventArgs(r, c));
            Invalidate();
        }
    }
}
