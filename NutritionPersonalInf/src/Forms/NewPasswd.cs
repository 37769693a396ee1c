using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 個人情報のパスワード新規設定（パスワードがまだ無いときに開く）。
    /// 同じパスワードを2回入力してOKを押すと登録し、DialogResult.OKで閉じる。
    /// </summary>
    public class NewPasswd : Form
    {
        private Label lblPasswd;
        private Label lblConfirm;
        private TextBox txtPasswd;
        private TextBox txtConfirm;
        private Button btnOK;
        private Button btnCancel;

        public NewPasswd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登録：未入力、確認の不一致はメッセージを出して戻る。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPasswd.Text.Length == 0)
            {
                DisplayMessage.ShowDialogMessage(0, "E3901", MessageType.Error);
                txtPasswd.Focus();
                return;
            }
            if (txtPasswd.Text != txtConfirm.Text)
            {
                DisplayMessage.ShowDialogMessage(0, "E3902", MessageType.Error);
                txtConfirm.Focus();
                return;
            }
            using (PasswdManager manager = new PasswdManager())
            {
                if (!manager.Create(new PasswdData { Passwd = txtPasswd.Text })) return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblPasswd = new Label { Text = "パスワード", Location = new Point(16, 20), AutoSize = true };
            lblConfirm = new Label { Text = "パスワード（確認）", Location = new Point(16, 52), AutoSize = true };
            txtPasswd = new TextBox { Name = "txtPasswd", Location = new Point(130, 16), Size = new Size(140, 19), PasswordChar = '*', MaxLength = 8, ImeMode = ImeMode.Disable };
            txtConfirm = new TextBox { Name = "txtConfirm", Location = new Point(130, 48), Size = new Size(140, 19), PasswordChar = '*', MaxLength = 8, ImeMode = ImeMode.Disable };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(114, 86), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(195, 86), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblPasswd, txtPasswd, lblConfirm, txtConfirm, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(290, 124);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "パスワードの設定";
        }
    }
}
