// Stand-in for a C1FlexGrid column (see C1FlexGrid.cs for the ColumnInfo text that sets it up).
namespace C1.Win.C1FlexGrid
{
    /// <summary>One grid column: name, header caption, width, display format and header alignment.</summary>
    public class Column : RowCol
    {
        internal TextAlignEnum? AlignFixed;
        internal TextAlignEnum? AlignData;
        string caption;
        bool selected;

        internal Column(C1FlexGrid grid) : base(grid) { }

        public override int Index => Grid.Cols.IndexOf(this);
        /// <summary>The column's key in Cols["..."]; "" when none was given.</summary>
        public string Name { get => name ?? ""; set => name = value; }
        string name;

        /// <summary>The header text: what the first fixed row shows in this column.</summary>
        public string Caption { get => caption; set { caption = value; Grid.Invalidate(); } }

        /// <summary>Pixels; until set, the collection's DefaultSize.</summary>
        public int Width { get => Size < 0 ? Grid.Cols.DefaultSize : Size; set { Size = value; Grid.LayoutChanged(); } }

        public TextAlignEnum TextAlignFixed { get => AlignFixed ?? TextAlignEnum.CenterCenter; set { AlignFixed = value; Grid.Invalidate(); } }

        /// <summary>A .NET format string for the column's values, e.g. "yyyy/MM/dd" or "0.0".</summary>
        public string Format { get; set; }

        /// <summary>The style of this column's header cells.</summary>
        public CellStyle StyleFixed { get; set; }

        /// <summary>How the column's data cells align their text (a cell, row or column style may say otherwise).</summary>
        public TextAlignEnum TextAlign { get => AlignData ?? TextAlignEnum.GeneralCenter; set { AlignData = value; Grid.Invalidate(); } }

        /// <summary>"|"-separated choices: a cell of this column is edited in a drop-down list of them.
        /// A leading "|" lets the user type other text too. Empty or null: a text box.</summary>
        public string ComboList { get; set; } = "";

        /// <summary>The type an edited text is converted to (when it reads as one) before it is stored.</summary>
        public System.Type DataType { get; set; }

        /// <summary>Kept; the stand-in draws every cell on its own.</summary>
        public bool AllowMerging { get; set; }

        /// <summary>Values shown in place of the cell values (key: the value, value: the text).</summary>
        public System.Collections.IDictionary DataMap { get; set; }

        /// <summary>The width the column shows with (0 when hidden).</summary>
        public int WidthDisplay => Visible ? Width : 0;

        /// <summary>Kept; the stand-in neither sorts nor drags columns by the mouse.</summary>
        public bool AllowSorting { get; set; } = true;
        public bool AllowDragging { get; set; } = true;

        /// <summary>Any object the program keeps with the column.</summary>
        public object UserData { get; set; }

        /// <summary>A selected column is drawn highlighted.</summary>
        public bool Selected { get => selected; set { selected = value; Grid.Invalidate(); } }
    }
}
