using System;
using System.Windows.Forms;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;

// 処理名　：　ログイン（登録済パソコンの削除の前）　クラス

namespace PrisaFen.Service.Forms
{
    public partial class DlgLogin : Form
    {
        /// <summary>
        /// ユーザーIDとパスワードが認証情報（kanrininsyou）と一致した時だけ true。
        /// </summary>
        public bool Login { get; private set; }

        public string UserId { get; private set; } = "";

        public DlgLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // 一致しなければメッセージを出して、入力し直せるように開いたままにする。
            if (!NinsyouManager.ChkNinsyou(txtUserId.Text.Trim(), txtPassword.Text))
            {
                NinsyouService.MessgShow("ユーザーIDまたはパスワードが違います。", "ログイン", false);
                return;
            }
            Login = true;
            UserId = txtUserId.Text.Trim();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtPassword.Focus();
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnLogin.PerformClick();
            }
        }
    }
}
