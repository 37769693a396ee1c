using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BObject;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 禁止食品の設定：食品の一覧（ItemList）で禁止にする食品にチェックを付ける。
    /// OKで各食品の禁止フラグ（1：禁止、0：なし）を書き込み、DialogResult.OKで閉じる。
    /// </summary>
    public class AllergySetting : Form
    {
        private Label lblFind;
        private TextBox txtFind;
        private CheckedListBox lstFood;
        private Button btnOK;
        private Button btnCancel;

        private List<PersonalAllergyData> itemList = new List<PersonalAllergyData>();
        /// <summary>チェックの状態（絞込みで見えない食品の分も持つ）</summary>
        private Dictionary<PersonalAllergyData, bool> check = new Dictionary<PersonalAllergyData, bool>();

        public AllergySetting()
        {
            InitializeComponent();
        }

        /// <summary>食品の一覧と禁止フラグ</summary>
        public List<PersonalAllergyData> ItemList
        {
            get { return itemList; }
            set
            {
                itemList = value ?? new List<PersonalAllergyData>();
                check.Clear();
                foreach (PersonalAllergyData d in itemList) check[d] = d.禁止フラグ == 1;
                FillList();
            }
        }

        /// <summary>食品番号または名称に検索文字を含む食品を表示する</summary>
        private void FillList()
        {
            lstFood.BeginUpdate();
            lstFood.Items.Clear();
            foreach (PersonalAllergyData d in itemList)
            {
                if (txtFind.Text.Length > 0 && !(d.食品番号 ?? "").Contains(txtFind.Text) && !(d.食品名称 ?? "").Contains(txtFind.Text)) continue;
                lstFood.Items.Add(new FoodItem(d), check[d]);
            }
            lstFood.EndUpdate();
        }

        private void lstFood_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            check[((FoodItem)lstFood.Items[e.Index]).Data] = e.NewValue == CheckState.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (PersonalAllergyData d in itemList) d.禁止フラグ = check[d] ? 1 : 0;
            DialogResult = DialogResult.OK;
        }

        /// <summary>一覧の1行（食品番号と名称を表示する）</summary>
        private class FoodItem
        {
            public readonly PersonalAllergyData Data;
            public FoodItem(PersonalAllergyData data) { Data = data; }
            public override string ToString() { return Data.食品番号 + "  " + Data.食品名称; }
        }

        private void InitializeComponent()
        {
            lblFind = new Label { Text = "検索", Location = new Point(12, 15), AutoSize = true };
            txtFind = new TextBox { Name = "txtFind", Location = new Point(60, 12), Size = new Size(200, 19) };
            lstFood = new CheckedListBox { Name = "lstFood", Location = new Point(12, 40), Size = new Size(396, 360), CheckOnClick = true };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(252, 410), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(333, 410), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            txtFind.TextChanged += (s, e) => FillList();
            lstFood.ItemCheck += new ItemCheckEventHandler(lstFood_ItemCheck);
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblFind, txtFind, lstFood, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(420, 446);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "禁止食品の設定";
        }
    }
}
