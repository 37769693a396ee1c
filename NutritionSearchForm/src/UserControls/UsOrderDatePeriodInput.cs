using System;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionSearchForm.UserControls
{
    /// <summary>
    /// 印刷対象期間入力: the date input with a second box, so a report gets its first and last date
    /// (StartDate is the first box, i.e. Date).
    /// </summary>
    public class UsOrderDatePeriodInput : UsOrderDateInput
    {
        private ComboBox cmbEnd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(270, 116), Width = 121 };
        private DateTime endDate = DateTime.MaxValue;

        public UsOrderDatePeriodInput()
        {
            Controls.Add(new Label { Text = "～", Location = new Point(245, 119), Width = 20 });
            Controls.Add(cmbEnd);
            lblMessage1.Text = "印刷の対象となる期間を下記に入力してください。";
        }

        public DateTime StartDate
        {
            get { return Date; }
            set { Date = value; }
        }

        public DateTime EndDate
        {
            get { return cmbEnd.SelectedIndex >= 0 ? dateList[cmbEnd.SelectedIndex] : endDate; }
            set { endDate = value; if (dateList.Contains(value)) cmbEnd.SelectedIndex = dateList.IndexOf(value); }
        }

        /// <summary>The dates come newest first: the last (oldest) starts the period and the first ends it.</summary>
        protected override void ShowDates()
        {
            base.ShowDates();
            cmbEnd.Items.Clear();
            foreach (object item in dtDate.Items) cmbEnd.Items.Add(item);
            dtDate.SelectedIndex = dtDate.Items.Count - 1;
            cmbEnd.SelectedIndex = Math.Min(0, cmbEnd.Items.Count - 1);
        }
    }
}
