using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NutritionSearchForm.UserControls;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;
using NutritionStatistics.Forms;
using NutritionStatistics.StatisticsToolClasses;
using NutritionStatistics.UserControlClasses;

namespace NutritionStatistics
{
    /// <summary>
    /// 統計ツール画面（統計タブ）: the menus marked in the search panel are totalled by
    /// StatisticsToolManager; each report button fills its StaticsSpPrint report from those totals.
    /// </summary>
    public class NutritionStatisticsTool : UserControl
    {
        /// <summary>帳票名（ボタンの並び順）</summary>
        private static readonly string[] ReportNames = { "栄養成分統計グラフ", "一日栄養成分統計グラフ", "食品群別摂取量対比グラフ",
            "食品群別使用量集計表", "食品群別栄養量表", "食品群別荷重平均成分表", "献立表", "献立栄養成分集計表", "栄養成分詳細表",
            "食品別使用量集計表", "一食毎人数指定食品集計表", "一品毎人数指定食品集計表" };

        // 集計した献立の種類とID、集計結果
        private SearchType searchType = SearchType.None;
        private List<int> menuIdList = new List<int>();
        private StatisticsToolManager totals;

        // 集計中画面とそのスレッド
        private System.Threading.Thread threadB;
        private PrintMessages frmMessage;

        // ボタン背景色（押せる・押せない）
        private Color defColor = Color.FromArgb(192, 192, 255);
        private Color chgColor = Color.FromArgb(212, 212, 255);

        private Panel panel1;
        private ComboBox cboBalanceTarget;
        private ComboBox cboFoodKbnGroup;
        private Button[] btnReports;
        private UsStatisticsSearch usStatisticsSearch1;

        public NutritionStatisticsTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ファイル名取得: the document the tab shows; the main form keeps it while another tab is open.
        /// The reports open in their own window, so the tool itself shows none.
        /// </summary>
        public string FilePath { get; set; } = "";

        /// <summary>画面のファイルを閉じる</summary>
        public void axOfficeViewer_Close()
        {
            FilePath = "";
        }

        /// <summary>The main form releases the document viewers on closing; this tool has none.</summary>
        public void axOfficeViewer_Dispose()
        {
        }

        /// <summary>集計中画面を閉じる</summary>
        public void ThreadB_Dispose()
        {
            try
            {
                if (frmMessage != null && frmMessage.IsHandleCreated)
                {
                    frmMessage.Invoke(new MethodInvoker(frmMessage.Close));
                }
            }
            catch
            {
            }
            try
            {
                threadB.Abort();
            }
            catch
            {
            }
            frmMessage = null;
            threadB = null;
        }

        /// <summary>The progress window runs as its thread's own window, so it draws while the totals run.</summary>
        private void ThreadB_Method()
        {
            try
            {
                Application.Run(frmMessage);
            }
            catch
            {
            }
        }

        private void NutritionStatisticsTool_Load(object sender, EventArgs e)
        {
            cboBalanceTarget.Items.Add(new KeyValuePair<int, string>(0, "指定なし"));
            foreach (BalanceTargetData target in BalanceTargetDataManager.GetListItem(true))
            {
                cboBalanceTarget.Items.Add(new KeyValuePair<int, string>(target.BalanceTargetCode, target.Name));
            }
            cboFoodKbnGroup.Items.Add(new KeyValuePair<int, string>(0, "食品群"));
            foreach (FoodKbnGroupMaster group in FoodKbnGroupMasterManager.GetList(NMService.isGroupId) ?? new List<FoodKbnGroupMaster>())
            {
                cboFoodKbnGroup.Items.Add(new KeyValuePair<int, string>(group.FoodKbnGroupId, group.FoodKbnGroupName));
            }
            cboBalanceTarget.SelectedIndex = 0;
            cboFoodKbnGroup.SelectedIndex = 0;
            ChangeButtonEnabled();
        }

        /// <summary>集計する: totals the marked menus of one kind.</summary>
        private void usStatisticsSearch1_OnOk(object sender, EventArgs e)
        {
            if (!OptionService.blOption[(int)OptionType.StatisticsTool])
            {
                DisplayMessage.ShowDialogMessage(0, "I3032", MessageType.Information);
                return;
            }
            SearchType type;
            List<int> ids;
            string code, title;
            if (usStatisticsSearch1.DayMenuIDList.Count > 0)
            {
                type = SearchType.Day;
                ids = usStatisticsSearch1.DayMenuIDList;
                code = "C3041";
                title = "一日献立　";
            }
            else if (usStatisticsSearch1.MealMenuMasterIDList.Count > 0)
            {
                type = SearchType.Meal;
                ids = usStatisticsSearch1.MealMenuMasterIDList;
                code = "C3042";
                title = "一食献立　";
            }
            else if (usStatisticsSearch1.OneItemMenuIdList.Count > 0)
            {
                type = SearchType.Item;
                ids = usStatisticsSearch1.OneItemMenuIdList;
                code = "C3043";
                title = "一品献立　";
            }
            else
            {
                return;
            }
            if (!DisplayMessage.ShowDialogMessage(0, code, MessageType.QST))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            frmMessage = new PrintMessages();
            frmMessage.lblTitle.Text = title + ids.Count + " 件　集計中です．．．．．";
            threadB = new System.Threading.Thread(ThreadB_Method);
            threadB.Start();

            StatisticsToolManager manager = new StatisticsToolManager();
            manager.ListMenuID = ids;
            manager.BalanceTargetCode = ((KeyValuePair<int, string>)cboBalanceTarget.SelectedItem).Key;
            manager.FoodKbnTagetCode = ((KeyValuePair<int, string>)cboFoodKbnGroup.SelectedItem).Key;
            manager.Scrappage = usStatisticsSearch1.ScrappageRate;
            bool done = manager.Pf_Total(NMService.isGroupId, type, (int)usStatisticsSearch1.SettingKbn);

            ThreadB_Dispose();
            Cursor.Current = Cursors.Default;
            if (totals != null)
            {
                totals.Dispose();
            }
            totals = done ? manager : null;
            searchType = done ? type : SearchType.None;
            menuIdList = ids;
            ChangeButtonEnabled();
        }

        /// <summary>The reports can be opened after a total (the 一食毎 one for day and meal menus).</summary>
        private void ChangeButtonEnabled()
        {
            for (int i = 0; i < btnReports.Length; i++)
            {
                btnReports[i].Enabled = totals != null && (i != 10 || searchType != SearchType.Item);
                btnReports[i].BackColor = btnReports[i].Enabled ? defColor : chgColor;
            }
        }

        /// <summary>帳票を表示する: fills the report of the button from the totals and shows it.</summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            int report = Array.IndexOf(btnReports, sender);
            // 帳票区分: 1 一日献立, 2 一食献立, 3 一品献立
            int prKbn = searchType == SearchType.Day ? 1 : searchType == SearchType.Meal ? 2 : 3;
            int count = menuIdList.Count;
            DateTime from = totals.StartDate, to = totals.ToDate;
            List<FoodKbnMokuhyo> groups = FoodKbnMokuhyoManager.GetList(totals.GroupCode, totals.FoodKbnTagetCode);
            using (StaticsSpPrint frm = new StaticsSpPrint())
            {
                frm.TitleName = ReportNames[report];
                switch (report)
                {
                    case 0:
                        frm.Pr栄養成分統計グラフ出力(0, prKbn, totals.BalanceTargetCode, menuIdList,
                            BalanceTargetDataManager.GetItem(totals.BalanceTargetCode, ""), totals.TomatoAll, totals.FattyAll, totals.AminoAll, from, to);
                        break;
                    case 1:
                        frm.Pr一日栄養成分統計グラフ出力(0, prKbn, totals.BalanceTargetCode,
                            DataCalc.TotalFoodKbnDataAllAverge(totals.FoodKbnDataAll, count), from, to);
                        break;
                    case 2:
                        List<PrFoodKbnWeight> weights = totals.FoodKbnData
                            .Select((d, i) => new PrFoodKbnWeight { FoodKbnId = i + 1, AllWeight = d.AllWeight }).ToList();
                        frm.Pr食品群別摂取量グラフ出力(prKbn, groups, weights, count, from, to);
                        break;
                    case 3:
                        frm.Pr食品群別使用量集計表出力(prKbn, groups, totals.FoodKbnWeight);
                        break;
                    case 4:
                        frm.Pr食品群別栄養量表出力(prKbn, count, groups, totals.FoodKbnData,
                            DataCalc.TotalFoodKbnDataAllAverge(totals.FoodKbnDataAll, count), from, to);
                        break;
                    case 5:
                        frm.Pr食品群別荷重平均成分表出力(prKbn, count, groups, DataCalc.TotalFoodKbnDataAverge(totals.FoodKbnData, count), from, to);
                        break;
                    case 6:
                        frm.Pr献立表出力(prKbn, totals.PrMenu);
                        break;
                    case 7:
                        frm.Pr献立栄養成分集計表出力(prKbn, totals.MenuEiyouData, DataCalc.TotalFoodKbnData(totals.MenuEiyouData), from, to);
                        break;
                    case 8:
                        frm.Pr栄養成分詳細表一日出力(prKbn, totals.PrMenu);
                        break;
                    case 9:
                        frm.Pr食品別使用量集計表出力(prKbn, totals.PrFoodList, from, to);
                        break;
                    case 10:
                        frm.Pr一食毎人数指定食品集計出力(prKbn, totals.PrMenu);
                        break;
                    default:
                        frm.Pr一品毎人数指定食品集計一日出力(prKbn, totals.PrItem);
                        break;
                }
                frm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && totals != null)
            {
                totals.Dispose();
                totals = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel { BorderStyle = BorderStyle.FixedSingle, Location = new Point(2, 12), Size = new Size(190, 560) };
            cboBalanceTarget = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", Location = new Point(4, 22), Width = 180 };
            cboFoodKbnGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", Location = new Point(4, 66), Width = 180 };
            panel1.Controls.Add(new Label { Text = "所要量の対象者", Location = new Point(4, 4), AutoSize = true });
            panel1.Controls.Add(cboBalanceTarget);
            panel1.Controls.Add(new Label { Text = "食品群の分類", Location = new Point(4, 48), AutoSize = true });
            panel1.Controls.Add(cboFoodKbnGroup);
            btnReports = new Button[ReportNames.Length];
            for (int i = 0; i < ReportNames.Length; i++)
            {
                btnReports[i] = new Button
                {
                    Name = "btnReport" + i,
                    Text = ReportNames[i],
                    TextAlign = ContentAlignment.MiddleLeft,
                    Location = new Point(4, 100 + i * 34),
                    Size = new Size(180, 30),
                };
                btnReports[i].Click += btnReport_Click;
                panel1.Controls.Add(btnReports[i]);
            }
            usStatisticsSearch1 = new UsStatisticsSearch
            {
                Name = "usStatisticsSearch1",
                Location = new Point(198, 12),
                Size = new Size(885, 560),
                BorderStyle = BorderStyle.FixedSingle,
                SearchMenuType = SearchType.All,
                DateFrom = DateTime.Today,
                DateTo = DateTime.MaxValue,
                ScrappageRateShow = true,
            };
            usStatisticsSearch1.OnOk += usStatisticsSearch1_OnOk;
            BackColor = Color.FromArgb(144, 248, 187);
            Controls.Add(usStatisticsSearch1);
            Controls.Add(panel1);
            Name = "NutritionStatisticsTool";
            Size = new Size(1208, 590);
            Load += NutritionStatisticsTool_Load;
        }
    }
}
