/*
 * Lists InfoOrigin entries as origin name and food name rows in a grid, sorted by Sort.
 * SetListOrigin reorders the passed list and rewrites all rows, and ClrListOrigin removes them.
 * Each then calls AdjustDataRow, so the grid keeps at least MaxShowCount rows, unused ones left
 * blank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeisterControls.UserControls
{
    public partial class ListOrigin : UserControl
    {
        private const int MaxShowCount = 32;

        public ListOrigin()
        {
            InitializeComponent();
            grdOrigin.Cols["OriginName"].Style = grdOrigin.Styles["OriginName"];
        }

        private void ListOrigin_Load(object sender, EventArgs e)
        {
        }
        
        public void ClrListOrigin()
        {
            grdOrigin.Rows.Count = grdOrigin.Rows.Fixed;
            AdjustDataRow();
        }

        public void SetListOrigin(List<InfoOrigin> originList)
        {
            // The sort changes the order of the caller's list too. Equal Sort values have no
            // guaranteed order, and a null list throws before the grid is touched.
            originList.Sort(Compare);

            grdOrigin.Rows.Count = grdOrigin.Rows.Fixed;
            foreach (InfoOrigin info in originList)
            {
                grdOrigin.Rows.Count = grdOrigin.Rows.Count + 1;
                grdOrigin.SetData(grdOrigin.Rows.Count - 1, "OriginName", info.OriginName);
                grdOrigin.SetData(grdOrigin.Rows.Count - 1, "FoodName", info.FoodName);
            }

            AdjustDataRow();
        }

        private void AdjustDataRow()
        {
            // Only pads and never trims. For example, 3 entries give Count 3, raised to 32, while
            // 50 entries stay at 50 rows.
            if (grdOrigin.Rows.Count < MaxShowCount)
            {
                grdOrigin.Rows.Count = MaxShowCount;
            }
        }

        private int Compare(InfoOrigin x, InfoOrigin y)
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

    public class InfoOrigin
    {
        public string OriginName { get; set; }
        public string FoodName   { get; set; }
        public int    Sort       { get; set; }
    }
}
