using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionSearchForm.BObject;

namespace NutritionSearchForm.Forms
{
    /// <summary>
    /// カレンダー明細: the menus placed on one day of the week search calendar. 削除 takes them
    /// off the day (UpdateFlg tells the calendar to clear the day).
    /// </summary>
    public class CalenderMei : Form
    {
        private ListView lstMenu = new ListView { View = View.Details, FullRowSelect = true, Location = new Point(8, 36), Size = new Size(464, 180) };
        private Label lblDay = new Label { Location = new Point(8, 10), AutoSize = true };
        private Button btnDelete = new Button { Text = "削除", Location = new Point(286, 224), Size = new Size(90, 28) };
        private Button btnClose = new Button { Text = "閉じる", Location = new Point(382, 224), Size = new Size(90, 28), DialogResult = DialogResult.Cancel };

        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
        /// <summary>"Day", "Meal" or "Item": which of the lists below the calendar belongs to.</summary>
        public string MenuKbn { get; set; } = "";
        public List<DayWeekSeachData> DaySeachData { get; set; } = new List<DayWeekSeachData>();
        public List<MealWeekSeachData> MealSeachData { get; set; } = new List<MealWeekSeachData>();
        public List<ItemWeekSeachData> ItemSeachData { get; set; } = new List<ItemWeekSeachData>();
        public bool UpdateFlg { get; private set; }

        public CalenderMei()
        {
            Text = "カレンダー明細";
            ClientSize = new Size(480, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            lstMenu.Columns.Add("献立名", 240);
            lstMenu.Columns.Add("食種", 130);
            lstMenu.Columns.Add("", 40);
            Controls.AddRange(new Control[] { lblDay, lstMenu, btnDelete, btnClose });
            CancelButton = btnClose;
            btnDelete.Click += btnDelete_Click;
            Load += CalenderMei_Load;
        }

        private void CalenderMei_Load(object sender, EventArgs e)
        {
            lblDay.Text = Year + "年" + Month + "月" + Day + "日";
            if (MenuKbn == "Day")
            {
                foreach (DayWeekSeachData d in DaySeachData) if (d.Day == Day && d.Id > 0) lstMenu.Items.Add(new ListViewItem(new[] { d.Menu, d.Kind, d.Allergy }));
            }
            else if (MenuKbn == "Meal")
            {
                foreach (MealWeekSeachData d in MealSeachData) if (d.Day == Day && d.Id > 0) lstMenu.Items.Add(new ListViewItem(new[] { d.Menu, d.Kind, d.Allergy }));
            }
            else
            {
                foreach (ItemWeekSeachData d in ItemSeachData) if (d.Day == Day && d.Id > 0) lstMenu.Items.Add(new ListViewItem(new[] { d.Menu, "", d.Allergy }));
            }
            btnDelete.Enabled = lstMenu.Items.Count > 0;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The day menu list is cleared by the calendar itself; meal and item menus are dropped here.
            MealSeachData.RemoveAll(d => d.Day == Day);
            ItemSeachData.RemoveAll(d => d.Day == Day);
            UpdateFlg = true;
            Close();
        }
    }
}
