// Stand-in for the C1FlexGrid cell range (see C1FlexGrid.cs).
namespace C1.Win.C1FlexGrid
{
    /// <summary>A block of cells from (r1, c1) to (r2, c2); setting Data writes the value into every cell.</summary>
    public struct CellRange
    {
        readonly C1FlexGrid grid;

        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            this.grid = grid;
            this.r1 = System.Math.Min(r1, r2); this.r2 = System.Math.Max(r1, r2);
            this.c1 = System.Math.Min(c1, c2); this.c2 = System.Math.Max(c1, c2);
        }

        public int r1, c1, r2, c2;

        /// <summary>The value of the first cell; setting it sets every cell of the range.</summary>
        public object Data
        {
            get => grid.GetData(r1, c1);
            set { for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) grid.SetData(r, c, value); }
        }

        /// <summary>The first cell's own style, or null when it has none; setting it sets every cell's.</summary>
        public CellStyle Style
        {
            get => grid.Rows[r1].CellStyles.TryGetValue(grid.Cols[c1], out CellStyle s) ? s : null;
            set { for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) grid.SetCellStyle(r, c, value); }
        }

        public int TopRow => r1;
        public int LeftCol => c1;
        public bool IsSingleCell => r1 == r2 && c1 == c2;

        /// <summary>The first cell's user data; setting it sets every cell's.</summary>
        public object UserData
        {
            get => grid.GetUserData(r1, c1);
            set { for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) grid.SetUserData(r, c, value); }
        }

        /// <summary>The range's own style (made when the first cell has none), set on every cell of the range.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle s = Style ?? new CellStyle(null);
                for (int r = r1; r <= r2; r++) for (int c = c1; c <= c2; c++) grid.SetCellStyle(r, c, s);
                return s;
            }
        }
    }
}
