/*
 * Shows InfoAllergy entries as allergy name and food name rows in a grid, ordered by Sort.
 * SetListAllergy sorts the list and rebuilds the rows, and ClrListAllergy empties them. Both
 * finish with AdjustDataRow, which keeps at least MaxShowCount rows by adding blank padding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MeisterControls.UserControls
{
    public partial class ListAllergy : UserControl
    {
        private const int MaxShowCount = 32;

        public ListAllergy()
        {
            InitializeComponent();
            grdAllergy.Cols["AllergyName"].Style = grdAllergy.Styles["AllergyName"];
        }

        private void Allergy_Load(object sender, EventArgs e)
        {
        }
        
        public void ClrListAllergy()
        {
            // Rows.Fixed is 0, so this drops every row before the padding puts 32 blank ones back.
            grdAllergy.Rows.Count = grdAllergy.Rows.Fixed;
            AdjustDataRow();
        }

        public void SetListAllergy(List<InfoAllergy> allergyList)
        {
            allergyList.Sort(Compare);

            grdAllergy.Rows.Count = grdAllergy.Rows.Fixed;
            foreach (InfoAllergy info in allergyList)
            {
                // Each entry adds one row and fills that new last row, so the grid rows follow the
                // sorted list order.
                grdAllergy.Rows.Count = grdAllergy.Rows.Count + 1;
                grdAllergy.SetData(grdAllergy.Rows.Count - 1, "AllergyName", info.AllergyName);
                grdAllergy.SetData(grdAllergy.Rows.Count - 1, "FoodName", info.FoodName);
            }

            AdjustDataRow();
        }

        private void AdjustDataRow()
        {
            if (grdAllergy.Rows.Count < MaxShowCount)
            {
                grdAllergy.Rows.Count = MaxShowCount;
            }
        }
        
        /// <summary>
        /// Orders ascending by Sort, using &gt; and &lt; instead of subtraction so extreme int
        /// values cannot overflow.
        /// </summary>
        private int Compare(InfoAllergy x, InfoAllergy y)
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

    public class InfoAllergy
    {
        public string AllergyName { get; set; }
        public string FoodName    { get; set; }
        public int    Sort        { get; set; }
    }
}
