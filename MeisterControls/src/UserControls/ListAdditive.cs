/*
 * Shows InfoAdditive entries in a two-column grid of name and display text, ordered by Sort.
 * SetListAdditive sorts and rebuilds the rows, and ClrListAdditive empties them. Both then call
 * AdjustDataRow, so the grid never has fewer than MaxShowCount rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeisterControls.UserControls
{
    public partial class ListAdditive : UserControl
    {
        /// <summary>
        /// Minimum row count, equal to the 32 rows the designer creates, so a short or cleared list
        /// is padded with blank rows.
        /// </summary>
        private const int MaxShowCount = 32;

        public ListAdditive()
        {
            InitializeComponent();
            grdAdditive.Cols["FoodName"].Style = grdAdditive.Styles["FoodName"];
        }

        private void ListAdditive_Load(object sender, EventArgs e)
        {
        }

        public void ClrListAdditive()
        {
            grdAdditive.Rows.Count = grdAdditive.Rows.Fixed;
            AdjustDataRow();
        }

        public void SetListAdditive(List<InfoAdditive> additiveList)
        {
            // Sorts the caller's own list in place, ascending by Sort. List.Sort is not stable, so
            // entries with equal Sort may change order, and a null list throws here.
            additiveList.Sort(Compare);

            grdAdditive.Rows.Count = grdAdditive.Rows.Fixed;
            foreach (InfoAdditive info in additiveList)
            {
                grdAdditive.Rows.Count = grdAdditive.Rows.Count + 1;
                grdAdditive.SetData(grdAdditive.Rows.Count - 1, "FoodName", info.FoodName);
                grdAdditive.SetData(grdAdditive.Rows.Count - 1, "FoodDisp", info.FoodDisp);
            }

            AdjustDataRow();
        }

        private void AdjustDataRow()
        {
            // With 5 entries, Count is 5 here and becomes 32, leaving 27 blank rows. With 40
            // entries nothing is removed and the grid scrolls.
            if (grdAdditive.Rows.Count < MaxShowCount)
            {
                grdAdditive.Rows.Count = MaxShowCount;
            }
        }

        private int Compare(InfoAdditive x, InfoAdditive y)
        {
            if (x.Sort > y.Sort)
            {
                return 1;
            }
            else if (x.Sort < y.Sort)
            {
                return -1;
            }
            return 0;
        }
    }

    public class InfoAdditive
    {
        public string FoodName { get; set; }
        public string FoodDisp { get; set; }
        public int    Sort     { get; set; }
    }
}
