using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.UserControls
{
    /// <summary>
    /// 個人レポート：履歴の指導コメント（留意点、栄養、過不足、食習慣、総合評価、特記事項）と、
    /// 栄養バランスの選択と目標値（InfoBalance）を入力して保存する。印刷タブのレポートはこれを読む。
    /// </summary>
    public class PersonalReport : UserControl
    {
        /// <summary>コメント欄：見出しとコメントの区分（LargeKbn）。栄養、過不足、食習慣は複数欄。</summary>
        private static readonly string[] Titles = { "留意点", "栄養1", "栄養2", "栄養3", "栄養4", "過不足1", "過不足2", "過不足3",
            "食習慣1", "食習慣2", "食習慣3", "総合評価", "特記事項" };
        private static readonly int[] Kinds = { 0, 1, 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 5 };

        private Label lblHistoryData;
        private InfoBalance infoBalance1;
        private Panel pnlComment;
        private ComboBox[] cboGroup = new ComboBox[Titles.Length];
        private ComboBox[] cboComment = new ComboBox[Titles.Length];
        private Button btnRegistration;

        private bool m_IsLoad = false;
        private int m_HistoryID = -1;
        private int m_Sex = 0;
        private int m_Rousaku = -1;
        private string GroupCode = NMService.isGroupId;

        public PersonalReport()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>初期化したか。trueにするとコメントの区分を読み、表示中の履歴を読み直す。</summary>
        public bool IsLoad
        {
            get { return m_IsLoad; }
            set
            {
                m_IsLoad = value;
                if (m_IsLoad)
                {
                    infoBalance1.IsLoad = true;
                    for (int i = 0; i < Titles.Length; i++) FillGroup(i);
                    LoadReport();
                }
            }
        }

        /// <summary>表示する履歴のID（設定のみ、読み直さない）</summary>
        public int 履歴データID
        {
            get { return m_HistoryID; }
            set { m_HistoryID = value; }
        }

        /// <summary>タブに表示する履歴のID：設定するとその履歴のレポートを読む。</summary>
        public int tab_履歴データID
        {
            get { return m_HistoryID; }
            set
            {
                m_HistoryID = value;
                if (m_IsLoad) LoadReport();
            }
        }

        public string str履歴情報
        {
            set { lblHistoryData.Text = value; }
        }

        /// <summary>性別（1：男、2：女）</summary>
        public int Sex
        {
            get { return m_Sex; }
            set { m_Sex = value; }
        }

        /// <summary>労作（1～3、-1：未設定）</summary>
        public int Rousaku
        {
            get { return m_Rousaku; }
            set { m_Rousaku = value; }
        }

        public int Instruction
        {
            get { return infoBalance1.Instruction; }
            set { infoBalance1.Instruction = value; }
        }

        public bool MokuhyoAllSet
        {
            get { return infoBalance1.MokuhyoAllSet; }
            set { infoBalance1.MokuhyoAllSet = value; }
        }

        public YakusokuSyokujiSenData YakusokuData
        {
            get { return infoBalance1.YakusokuData; }
            set { infoBalance1.YakusokuData = value; }
        }

        public EiyoTargetData EiyoTargetData
        {
            get { return infoBalance1.EiyoTargetData; }
            set { infoBalance1.EiyoTargetData = value; }
        }

        /// <summary>栄養バランスの選択（全日と1～5日目の6件）</summary>
        public PersonalBalanceSelectData[] SelectData
        {
            get { return infoBalance1.SelectData; }
            set { infoBalance1.SelectData = value; }
        }

        /// <summary>栄養バランスの目標値（全日と1～5日目の6件）</summary>
        public PersonalBalanceMokuhyouData[] MokuhyouData
        {
            get { return infoBalance1.MokuhyouData; }
            set { infoBalance1.MokuhyouData = value; }
        }

        #endregion

        #region 読込

        /// <summary>
        /// 履歴のレポート：保存されたコメントを各欄に、保存された選択と目標値（無ければ計算値）を栄養バランスに表示する。
        /// </summary>
        private void LoadReport()
        {
            if (m_HistoryID <= 0) return;

            PersonalReportData data;
            using (PersonalReportDataManager mgr = new PersonalReportDataManager())
            {
                data = mgr.GetReportData(GroupCode, m_HistoryID);
            }
            for (int i = 0; i < Titles.Length; i++)
            {
                cboGroup[i].SelectedIndex = -1;
                cboGroup[i].Text = Convert.ToString(ReportField(data, FieldName(i, false, false)));
                cboComment[i].DataSource = null;
                cboComment[i].Text = Convert.ToString(ReportField(data, FieldName(i, true, false)));
            }

            InfoIntakeDataManager.GetIngredient(m_HistoryID, out int 年齢, out int 労作, out int 性別, out int 妊婦加算);
            using (PersonalBalanse balanse = new PersonalBalanse())
            {
                balanse.Age = 年齢;
                balanse.Sex = m_Sex;
                balanse.Rousa = m_Rousaku;
                infoBalance1.SelectData = balanse.GetSelectData(m_HistoryID);
                infoBalance1.MokuhyouData = balanse.GetMokuhyouData(m_HistoryID, YakusokuData, EiyoTargetData, Instruction == 1);
            }
            infoBalance1.MDayId = 0;
            infoBalance1.int履歴データID = m_HistoryID;
        }

        /// <summary>
        /// 欄iのレポートの項目名：区分名（「栄養1」）、コメント（「栄養コメント1」）、そのID（「栄養1ID」「栄養コメント1ID」）。
        /// </summary>
        private static string FieldName(int i, bool comment, bool id)
        {
            string title = Titles[i];
            string number = char.IsDigit(title[title.Length - 1]) ? title.Substring(title.Length - 1) : "";
            return title.Substring(0, title.Length - number.Length) + (comment ? "コメント" : "") + number + (id ? "ID" : "");
        }

        private static object ReportField(PersonalReportData data, string name)
        {
            return typeof(PersonalReportData).GetField(name).GetValue(data);
        }

        private static void SetReportField(PersonalReportData data, string name, object value)
        {
            typeof(PersonalReportData).GetField(name).SetValue(data, value);
        }

        /// <summary>欄iのコメント区分（その LargeKbn の区分名）の一覧</summary>
        private void FillGroup(int i)
        {
            cboGroup[i].DataSource = Select("SELECT CommentGroupId, CommentGroupName FROM PrGuidanceCommentGroupMaster"
                + " WHERE groupcode = @groupcode AND LargeKbn = @kbn ORDER BY SmallKbn", Kinds[i]);
            cboGroup[i].ValueMember = "CommentGroupId";
            cboGroup[i].DisplayMember = "CommentGroupName";
            cboGroup[i].SelectedIndex = -1;
        }

        /// <summary>選ばれたコメント区分のコメントの一覧</summary>
        private void cboGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int i = Array.IndexOf(cboGroup, sender);
            cboComment[i].DataSource = Select("SELECT CommentId, Comment FROM PrGuidanceCommentMaster"
                + " WHERE groupcode = @groupcode AND CommentGroupId = @kbn ORDER BY SortId", Convert.ToInt32(cboGroup[i].SelectedValue));
            cboComment[i].ValueMember = "CommentId";
            cboComment[i].DisplayMember = "Comment";
        }

        private DataTable Select(string sql, int kbn)
        {
            DataTable table = new DataTable();
            bool open = DBService.GetConnection();
            using (NpgsqlCommand command = new PosGreService().GetCommand(sql))
            {
                command.Parameters.AddWithValue("@groupcode", GroupCode);
                command.Parameters.AddWithValue("@kbn", kbn);
                using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command)) adapter.Fill(table);
            }
            if (open) DBService.DisposeConnection();
            return table;
        }

        #endregion

        #region 登録

        /// <summary>
        /// 登録：新しく入力したコメント区分とコメントをマスタに加え、レポートのコメント、栄養バランスの選択と目標値を保存する。
        /// </summary>
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            if (m_HistoryID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I3142", MessageType.Information);
                return;
            }
            if (!DisplayMessage.ShowDialogMessage(0, "C3024", MessageType.Question)) return;

            PersonalReportData data = new PersonalReportData();
            bool saved;
            using (PersonalReportDataManager mgr = new PersonalReportDataManager())
            {
                for (int i = 0; i < Titles.Length; i++)
                {
                    string group = cboGroup[i].Text.Trim();
                    string comment = cboComment[i].Text.Trim();
                    long commentID = cboComment[i].SelectedValue != null ? Convert.ToInt64(cboComment[i].SelectedValue) : -1;
                    if (group.Length > 0 && comment.Length > 0 && commentID < 0)
                    {
                        mgr.SaveGroupData(GroupCode, Kinds[i], group);
                        long groupID = Convert.ToInt64(Select("SELECT CommentGroupId, CommentGroupName FROM PrGuidanceCommentGroupMaster"
                            + " WHERE groupcode = @groupcode AND LargeKbn = @kbn", Kinds[i]).Select("CommentGroupName = '" + group.Replace("'", "''") + "'")[0][0]);
                        mgr.SaveCommentData(GroupCode, groupID, comment);
                        commentID = Convert.ToInt64(Select("SELECT CommentId, Comment FROM PrGuidanceCommentMaster"
                            + " WHERE groupcode = @groupcode AND CommentGroupId = @kbn", (int)groupID).Select("Comment = '" + comment.Replace("'", "''") + "'")[0][0]);
                    }
                    SetReportField(data, FieldName(i, false, false), group);
                    SetReportField(data, FieldName(i, true, false), comment);
                    SetReportField(data, FieldName(i, true, true), commentID);
                }

                infoBalance1.StoreDay();
                saved = mgr.Save(GroupCode, m_HistoryID, data)
                    && mgr.SelectSave(GroupCode, m_HistoryID, infoBalance1.SelectData)
                    && mgr.MokuhyouSave(GroupCode, m_HistoryID, infoBalance1.MokuhyouData);
            }
            DisplayMessage.ShowDialogMessage(0, saved ? "I2000" : "I2001", MessageType.Information);
            for (int i = 0; i < Titles.Length; i++) FillGroup(i);
            LoadReport();
        }

        #endregion

        #region コンポーネント

        private void InitializeComponent()
        {
            lblHistoryData = new Label { Name = "lblHistoryData", Location = new Point(4, 4), Size = new Size(700, 18) };
            infoBalance1 = new InfoBalance { Name = "infoBalance1", Location = new Point(4, 26), Width = 412 };
            pnlComment = new Panel { Name = "pnlComment", Location = new Point(infoBalance1.Right + 8, 26), Size = new Size(520, 540), AutoScroll = true };
            for (int i = 0; i < Titles.Length; i++)
            {
                pnlComment.Controls.Add(new Label { Text = Titles[i], Location = new Point(0, 4 + i * 40), Size = new Size(70, 18) });
                cboGroup[i] = new ComboBox { Name = "cboGroup" + i, Location = new Point(72, i * 40), Size = new Size(420, 20) };
                cboComment[i] = new ComboBox { Name = "cboComment" + i, Location = new Point(72, 19 + i * 40), Size = new Size(420, 20) };
                cboGroup[i].SelectionChangeCommitted += new EventHandler(cboGroup_SelectionChangeCommitted);
                pnlComment.Controls.Add(cboGroup[i]);
                pnlComment.Controls.Add(cboComment[i]);
            }
            btnRegistration = new Button { Name = "btnRegistration", Text = "登録", Location = new Point(pnlComment.Left + 420, pnlComment.Bottom + 6), Size = new Size(75, 28),
                BackColor = Color.FromArgb(251, 185, 195) };
            btnRegistration.Click += new EventHandler(btnRegistration_Click);
            Controls.AddRange(new Control[] { lblHistoryData, infoBalance1, pnlComment, btnRegistration });
            BackColor = Color.FromArgb(221, 251, 197);
            Size = new Size(pnlComment.Right + 8, btnRegistration.Bottom + 8);
            Name = "PersonalReport";
        }

        #endregion
    }
}
