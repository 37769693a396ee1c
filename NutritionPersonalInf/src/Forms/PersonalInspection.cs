using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 身体計測等（検査値）の登録：履歴の検査日ごとに、検査項目（名前、単位、基準値、検査値、コメント、反映）を入力して保存する。
    /// 新しい検査日は前回の検査項目を引き継ぐ。保存したらDialogResult.OKで閉じる。
    /// </summary>
    public class PersonalInspection : Form
    {
        /// <summary>検査日1件あたりの検査項目の数（PrLaboratoryData の20行、1行25項目）</summary>
        private const int ITEM_COUNT = 500;

        private Label lblHistoryData;
        private Label lblHistory;
        private ComboBox cboInspectionHistory;
        private Label lblDate;
        private DateTimePicker dtInspectionDate;
        private DataGridView grdInspection;
        private Button btnRegistration;
        private Button btnClose;

        private int m_HistoryID = -1;
        private DataTable m_Items;
        private string GroupCode = NMService.isGroupId;

        public PersonalInspection()
        {
            InitializeComponent();
        }

        public int int履歴データID
        {
            get { return m_HistoryID; }
            set { m_HistoryID = value; }
        }

        public string str履歴情報
        {
            set { lblHistoryData.Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillHistory();
            ShowItems(-1);
        }

        /// <summary>履歴の検査日の一覧（先頭は新しい検査日）</summary>
        private void FillHistory()
        {
            DataTable dates = new DataTable();
            dates.Columns.Add("ID", typeof(long));
            dates.Columns.Add("DATE", typeof(string));
            dates.Rows.Add(-1L, "（新しい検査日）");
            using (PersonalInspectionDataManager mgr = new PersonalInspectionDataManager())
            {
                foreach (PersonalInspectionHistory h in mgr.GetHistory(m_HistoryID))
                    dates.Rows.Add(h.検査日付データID, h.検査日.ToString("yyyy/MM/dd"));
            }
            cboInspectionHistory.DataSource = null;
            cboInspectionHistory.ValueMember = "ID";
            cboInspectionHistory.DisplayMember = "DATE";
            cboInspectionHistory.DataSource = dates;
        }

        /// <summary>検査日の項目（-1：新しい検査日。前回の検査項目を値なしで）</summary>
        private void ShowItems(long dateID)
        {
            List<PersonalInspectionData> items;
            using (PersonalInspectionDataManager mgr = new PersonalInspectionDataManager())
            {
                items = mgr.GetList(dateID);
            }
            m_Items = new DataTable();
            m_Items.Columns.Add("項目名", typeof(string));
            m_Items.Columns.Add("単位", typeof(string));
            m_Items.Columns.Add("基準値下限", typeof(string));
            m_Items.Columns.Add("基準値上限", typeof(string));
            m_Items.Columns.Add("検査値", typeof(string));
            m_Items.Columns.Add("コメント", typeof(string));
            m_Items.Columns.Add("反映", typeof(bool));
            for (int i = 0; i < ITEM_COUNT; i++)
            {
                PersonalInspectionData d = i < items.Count ? items[i] : new PersonalInspectionData();
                m_Items.Rows.Add(d.項目名 ?? "", d.単位 ?? "", d.基準値下限 ?? "", d.基準値上限 ?? "", d.検査値 ?? "", d.コメント ?? "", d.反映フラグ);
            }
            grdInspection.DataSource = m_Items;
        }

        private void cboInspectionHistory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            long dateID = Convert.ToInt64(cboInspectionHistory.SelectedValue);
            if (dateID > 0) dtInspectionDate.Value = DateTime.Parse(cboInspectionHistory.Text);
            ShowItems(dateID);
        }

        /// <summary>登録：表示中の検査日（新しい検査日なら指定の日付で追加）に検査項目を保存する。</summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            grdInspection.EndEdit();
            List<PersonalInspectionData> items = new List<PersonalInspectionData>();
            for (int i = 0; i < m_Items.Rows.Count; i++)
            {
                DataRow row = m_Items.Rows[i];
                items.Add(new PersonalInspectionData
                {
                    項目番号 = i + 1,
                    項目名 = Convert.ToString(row["項目名"]),
                    単位 = Convert.ToString(row["単位"]),
                    基準値下限 = Convert.ToString(row["基準値下限"]),
                    基準値上限 = Convert.ToString(row["基準値上限"]),
                    検査値 = Convert.ToString(row["検査値"]),
                    コメント = Convert.ToString(row["コメント"]),
                    反映フラグ = row["反映"] is bool b && b
                });
            }
            PersonalInspectionHistory history = new PersonalInspectionHistory
            {
                検査日付データID = Convert.ToInt64(cboInspectionHistory.SelectedValue ?? -1L),
                履歴データID = m_HistoryID,
                検査日 = dtInspectionDate.Value.Date
            };
            bool duplicate = false;
            bool saved;
            using (PersonalInspectionDataManager mgr = new PersonalInspectionDataManager())
            {
                saved = mgr.Save(GroupCode, items, history, ref duplicate);
            }
            if (!saved)
            {
                DisplayMessage.ShowDialogMessage(0, duplicate ? "I2021" : "I2001", MessageType.Information);
                return;
            }
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblHistoryData = new Label { Name = "lblHistoryData", Location = new Point(12, 8), Size = new Size(700, 18) };
            lblHistory = new Label { Text = "検査日", Location = new Point(12, 36), AutoSize = true };
            cboInspectionHistory = new ComboBox { Name = "cboInspectionHistory", Location = new Point(70, 32), Size = new Size(140, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            lblDate = new Label { Text = "日付", Location = new Point(230, 36), AutoSize = true };
            dtInspectionDate = new DateTimePicker { Name = "dtInspectionDate", Location = new Point(270, 32), Size = new Size(110, 20), Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd" };
            grdInspection = new DataGridView { Name = "grdInspection", Location = new Point(12, 60), Size = new Size(720, 420), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            btnRegistration = new Button { Name = "btnRegistration", Text = "登録", Location = new Point(576, 490), Size = new Size(75, 28), BackColor = Color.FromArgb(251, 185, 195) };
            btnClose = new Button { Name = "btnClose", Text = "閉じる", Location = new Point(657, 490), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            cboInspectionHistory.SelectionChangeCommitted += new EventHandler(cboInspectionHistory_SelectionChangeCommitted);
            btnRegistration.Click += new EventHandler(btnRegistration_Click);
            Controls.AddRange(new Control[] { lblHistoryData, lblHistory, cboInspectionHistory, lblDate, dtInspectionDate, grdInspection, btnRegistration, btnClose });
            CancelButton = btnClose;
            BackColor = Color.FromArgb(221, 251, 197);
            ClientSize = new Size(744, 530);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "身体計測等情報の登録";
        }
    }
}
