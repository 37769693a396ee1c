using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionControls.UserControlClasses;
using NutritionSearchForm;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionWeekMenu.Forms;

namespace NutritionWeekMenu.UserControls
{
    /// <summary>
    /// 週間献立印刷: the main form's week print tab. A saved week (献立グループ) is chosen with the week search and
    /// its 献立展開 report opens in WeekSpPrint (print, preview, Excel output).
    /// </summary>
    public class WeekMenuPrint : UserControl
    {
        private Button btnPrint;
        private string groupCode = NMService.isGroupId;

        public WeekMenuPrint()
        {
            InitializeComponent();
        }

        /// <summary>ファイル名: the report file the tab shows; the tab opens its reports in their own window.</summary>
        public string FilePath { get; set; } = "";

        /// <summary>The tab holds no browser, so there is nothing to release.</summary>
        public void axOfficeViewer_Dispose()
        {
        }

        /// <summary>The tab starts no message thread, so there is nothing to end.</summary>
        public void ThreadB_Dispose()
        {
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            int weekId;
            using (NutritionSearch searchFrm = new NutritionSearch())
            {
                searchFrm.SearchMenuType = SearchType.WeekMenu;
                searchFrm.ShowDialog();
                weekId = searchFrm.WeekMenuID;
            }
            if (weekId > 0)
            {
                using (WeekSpPrint frm = CreatePrint(weekId))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The report of one week: its days in stored order, each meal time as many rows as its longest day
        /// (at least four, as in the week editor).
        /// </summary>
        private WeekSpPrint CreatePrint(int weekId)
        {
            WeekMenuMaster week = WeekMenuMasterManager.GetItem(groupCode, weekId);
            List<int> dayIds = new List<int>();
            int[] gridNum = { 4, 4, 4, 4 };
            foreach (WeekMenuData wd in WeekMenuDataManager.GetList(groupCode, weekId))
            {
                dayIds.Add(wd.DayMenuID);
                OneDayMenuData day;
                DataSet ds = FoodMenuPlannerDayService.CreateWeekMenuTable(groupCode, wd.DayMenuID, out day);
                for (int i = 0; ds != null && i < 4; i++)
                {
                    gridNum[i] = Math.Max(gridNum[i], ds.Tables[i + 1].Rows.Count);
                }
            }
            WeekSpPrint frm = new WeekSpPrint();
            frm.TitleName = "週間献立　" + week.WeekName;
            frm.PrSetExcel(groupCode, gridNum, dayIds, week.WeekName);
            return frm;
        }

        private void InitializeComponent()
        {
            this.btnPrint = new Button();
            this.SuspendLayout();
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.btnPrint.Location = new System.Drawing.Point(20, 20);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(180, 30);
            this.btnPrint.Text = "週間献立 印刷";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.Controls.Add(this.btnPrint);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "WeekMenuPrint";
            this.Size = new System.Drawing.Size(1186, 583);
            this.ResumeLayout(false);
        }
    }
}
