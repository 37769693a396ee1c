using System;
using System.Windows.Forms;

namespace NutritionWeekMenu.Forms
{
    /// <summary>
    /// グループ名称設定: the name of a bracketed group of dishes. Result is 1 when 登録 stores GName, -1 when
    /// 削除 (shown with DeleteKbn) clears it, 0 when the dialog is closed otherwise.
    /// </summary>
    public class GroupName : Form
    {
        private TextBox txtGroupName;
        private Button btnOK;
        private Button btnDelete;
        private Button btnCancel;

        public GroupName()
        {
            InitializeComponent();
        }

        /// <summary>グループ名</summary>
        public string GName
        {
            get { return txtGroupName.Text.Trim(); }
            set { txtGroupName.Text = value; }
        }

        /// <summary>削除ボタンを表示するか</summary>
        public bool DeleteKbn
        {
            get { return btnDelete.Visible; }
            set { btnDelete.Visible = value; }
        }

        /// <summary>1: 登録, -1: 削除, 0: キャンセル</summary>
        public int Result { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Result = 1;
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Result = -1;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = 0;
            Close();
        }

        private void InitializeComponent()
        {
            Label lblGroupName = new Label();
            this.txtGroupName = new TextBox();
            this.btnOK = new Button();
            this.btnDelete = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblGroupName.Location = new System.Drawing.Point(12, 15);
            lblGroupName.Size = new System.Drawing.Size(70, 20);
            lblGroupName.Text = "グループ名";
            this.txtGroupName.Location = new System.Drawing.Point(88, 12);
            this.txtGroupName.Size = new System.Drawing.Size(280, 20);
            this.txtGroupName.MaxLength = 50;
            this.txtGroupName.ImeMode = ImeMode.Hiragana;
            this.txtGroupName.Name = "txtGroupName";
            this.btnOK.Location = new System.Drawing.Point(131, 45);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "登録";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnDelete.Location = new System.Drawing.Point(212, 45);
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "削除";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnCancel.Location = new System.Drawing.Point(293, 45);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 80);
            this.Controls.Add(lblGroupName);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupName";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "グループ名称設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
