// Stand-in for GrapeCity's GrapeCity.Win.Containers.GcTableLayoutContainer: a WinForms TableLayoutPanel whose
// columns and rows come from the TableColumn and TableRow lists (applied at EndInit).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GrapeCity.Win.Containers
{
    public class GcTableLayoutContainer : TableLayoutPanel, ISupportInitialize
    {
        public List<TableColumn> Columns { get; } = new List<TableColumn>();
        public List<TableRow> Rows { get; } = new List<TableRow>();

        /// <summary>The cells' borders and backgrounds; kept.</summary>
        public List<CellInfo> CellInfos { get; } = new List<CellInfo>();

        public void BeginInit() { }

        public void EndInit()
        {
            ColumnCount = Columns.Count;
            RowCount = Rows.Count;
            ColumnStyles.Clear();
            foreach (var column in Columns) ColumnStyles.Add(new ColumnStyle(column.SizeType, column.Width));
            RowStyles.Clear();
            foreach (var row in Rows) RowStyles.Add(new RowStyle(row.SizeType, row.Height));
        }
    }
}
