/*
 * A print-date picker control that shows a fixed list of dates in a drop-down and raises OnOk when
 * OK is clicked. Setting DateList or CustomFormat rebuilds the items through ShowDates and selects
 * the first one. Date reads the list entry at the selected index, so the drop-down items and
 * dateList must stay in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NutritionSearchForm.UserControls
{
    /// <summary>
    /// 印刷対象日付入力
    /// </summary>
    public partial class UsOrderDateInput : UserControl
    {
        /// <summary>
        /// Item i of the drop-down is always built from element i of this list.
        /// </summary>
        protected List<DateTime> dateList = new List<DateTime>();
        protected string customFormat = "";
        /// <summary>
        /// Fallback returned by Date only while nothing is selected, such as when the list is
        /// empty.
        /// </summary>
        private DateTime date = DateTime.MaxValue;

        /// <summary>OK was pressed; Date holds the date chosen.</summary>
        public event EventHandler OnOk;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsOrderDateInput()
        {
            InitializeComponent();
            // Blocks typed input, so SelectedIndex is either -1 or a valid index into dateList.
            dtDate.DropDownStyle = ComboBoxStyle.DropDownList;
            // Handlers read the chosen value from Date; the event carries no date of its own.
            btnOk.Click += (s, e) => { if (OnOk != null) OnOk(this, EventArgs.Empty); };
        }

        /// <summary>The dates that may be printed; the first is chosen.</summary>
        public List<DateTime> DateList
        {
            get { return dateList; }
            // A null list becomes an empty one, so Date and ShowDates never index into null.
            set { dateList = value ?? new List<DateTime>(); ShowDates(); }
        }

        public string TitleName
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>How the dates are shown, e.g. yyyy/MM for a month.</summary>
        public string CustomFormat
        {
            get { return customFormat; }
            // A new format redisplays the items and resets the selection to the first date.
            set { customFormat = value ?? ""; ShowDates(); }
        }

        public DateTime Date
        {
            // If the list is {1 Apr, 1 May} and the user picks the second item, index 1 returns 1
            // May from dateList, not the displayed text.
            get { return dtDate.SelectedIndex >= 0 ? dateList[dtDate.SelectedIndex] : date; }
            // An unknown date leaves the current selection in place, so the getter keeps returning
            // the selected date. The stored value shows only when nothing is selected.
            set { date = value; if (dateList.Contains(value)) dtDate.SelectedIndex = dateList.IndexOf(value); }
        }

        /// <summary>
        /// Derived controls can override how items are displayed, but they must keep one item per
        /// dateList entry in the same order.
        /// </summary>
        protected virtual void ShowDates()
        {
            dtDate.Items.Clear();
            foreach (DateTime d in dateList) dtDate.Items.Add(customFormat == "" ? d.ToShortDateString() : d.ToString(customFormat));
            // An empty list leaves SelectedIndex at -1, so Date then falls back to the stored
            // date.
            if (dtDate.Items.Count > 0) dtDate.SelectedIndex = 0;
        }
    }
}
