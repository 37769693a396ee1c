using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// 復旧のパスワード入力：登録済みのパスワード（個人情報の認証と同じもの）が入力されたら Recovery_OK を true にして閉じる。
    /// </summary>
    public class frmFileBackupPassword : Form
    {
        private TextBox txtPasswd;
        private Button btnOK;
        private Button btnCancel;

        public frmFileBackupPassword()
        {
            InitializeComponent();
        }

        /// <summary>復旧してよいか（パスワードが合ったか）</summary>
        public bool Recovery_OK { get; set; }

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
            Recovery_OK = true;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Label lblPasswd = new Label { Text = "パスワード", Location = new Point(16, 20), AutoSize = true };
            txtPasswd = new TextBox { Name = "txtPasswd", Location = new Point(100, 16), Size = new Size(140, 19), PasswordChar = '*', MaxLength = 8, ImeMode = ImeMode.Disable };
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(84, 54), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", Location = new Point(165, 54), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { lblPasswd, txtPasswd, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(260, 92);
            Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFileBackupPassword";
            StartPosition = FormStartPosition.CenterParent;
            Text = "復旧のパスワード";
        }
    }
}
