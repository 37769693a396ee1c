using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionPersonalInf.Forms
{
    /// <summary>
    /// 個人情報のパスワード入力。登録済みのパスワードと一致すればDialogResult.OKで閉じる。
    /// </summary>
    public class PasswdBox : Form
    {
        private Label lblPasswd;
        private TextBox txtPasswd;
        private Button btnOK;
        private Button btnCancel;

        public PasswdBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 認証：違うときはメッセージを出して入力し直させる。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string passwd;
            using (PasswdManager manager = new PasswdManager())
            {
                passwd = manager.GetItem().Passwd;
            }
            if (txtPasswd.Text.Length == 0 || txtPasswd.Text != passwd)
            {
                DisplayMessage.ShowDialogMessage(0, "E3903", MessageType.Error);
                txtPasswd.SelectAll();
                txtPasswd.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            lblPasswd = new Label { Text = "パスワード", Location = new Point(16, 20), AutoSize = true };
            txtPasswd = new TextBox { Name = "txtPasswd", Location = new Point(100, 16), Size = new Size(140, 19), PasswordChar = '*', MaxLength = 8, ImeMode = ImeMode.Disable };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(84, 54), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(165, 54), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblPasswd, txtPasswd, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(260, 92);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "個人情報の認証";
        }
    }
}
