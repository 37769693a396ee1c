using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 栄養目標の自動設定：登録された約束食事箋から一つを選ぶ。
    /// 開く前に設定した int約束食事箋ID の行を選んでおき、OKで選んだ行のIDを返す。
    /// </summary>
    public class TargetAutoSetting : Form
    {
        private ListView lvwYakusoku;
        private Button btnOK;
        private Button btnCancel;
        private int yakusokuID = -1;

        public TargetAutoSetting()
        {
            InitializeComponent();
            using (YakusokuSyokujiSenDataManager manager = new YakusokuSyokujiSenDataManager())
            {
                foreach (YakusokuSyokujiSenData d in manager.GetList())
                {
                    ListViewItem item = new ListViewItem(new string[] { d.食種名, d.目標エネルギー.ToString(),
                        d.基準たんぱく質g.ToString(), d.基準脂質g.ToString(), d.基準炭水化物g.ToString() });
                    item.Tag = d.約束食事箋ID;
                    lvwYakusoku.Items.Add(item);
                }
            }
        }

        /// <summary>選ばれている約束食事箋のID</summary>
        public int int約束食事箋ID
        {
            get { return yakusokuID; }
            set
            {
                yakusokuID = value;
                foreach (ListViewItem item in lvwYakusoku.Items) item.Selected = (int)item.Tag == value;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvwYakusoku.SelectedItems.Count == 0) return;
            yakusokuID = (int)lvwYakusoku.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lvwYakusoku = new ListView { Name = "lvwYakusoku", Location = new Point(12, 12), Size = new Size(456, 260), View = View.Details,
                FullRowSelect = true, MultiSelect = false, HideSelection = false };
            lvwYakusoku.Columns.Add("食種名", 160);
            lvwYakusoku.Columns.Add("エネルギー(kcal)", 80, HorizontalAlignment.Right);
            lvwYakusoku.Columns.Add("たんぱく質(g)", 70, HorizontalAlignment.Right);
            lvwYakusoku.Columns.Add("脂質(g)", 70, HorizontalAlignment.Right);
            lvwYakusoku.Columns.Add("炭水化物(g)", 70, HorizontalAlignment.Right);
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(312, 282), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(393, 282), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            lvwYakusoku.DoubleClick += new EventHandler(btnOK_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lvwYakusoku, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(480, 318);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "約束食事箋の選択";
        }
    }
}
