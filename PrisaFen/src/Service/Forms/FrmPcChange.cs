using System;
using System.Windows.Forms;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;

// 処理名　：　パソコンの変更（使用するパソコンの切り替え）　クラス

namespace PrisaFen.Service.Forms
{
    /// <summary>
    /// このパソコンは登録済だが、認証情報の使用中パソコン（Activekey）が別のパソコンの時に開く。
    /// 別のパソコンが使用中でなければ、使用中パソコンをこのパソコンに切り替える。
    /// </summary>
    public partial class FrmPcChange : Form
    {
        private int job;
        private string ver;
        private string key = "";
        private string UserId = "";

        public FrmPcChange(int job, string ver)
        {
            InitializeComponent();
            this.job = job;
            this.ver = ver;
        }

        private void FrmPcChange_Load(object sender, EventArgs e)
        {
            key = Regst.GetKey();
            UserId = Angou.GetUserId00(key.Substring(3, 12));
            int use = 0;
            UserNinsyou active = NinsyouManager.GetActiv(UserId, ref use);
            lblActivePc.Text = active.Pcname + "　" + active.Username;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // 押した時点の状態を読み直す。使用中（InUse = 1）の間は切り替えない。
            int use = 0;
            UserNinsyou active = NinsyouManager.GetActiv(UserId, ref use);
            if (use == 1)
            {
                NinsyouService.MessgShow(active.Pcname + "が使用中です。\n終了後、「パソコン変更」ボタンをクリックしてください。", this.Text, false);
                return;
            }

            UserNinsyou mine = NinsyouManager.GetUser(UserId).Find(u => u.Key == key);
            if (mine == null || NinsyouManager.SetActiveNinsyou(mine) <= 0)
            {
                NinsyouService.MessgShow("パソコン変更ができませんでした。", this.Text, false);
                return;
            }
            NinsyouService.MessgShow("パソコン変更が完了しました。\n再度起動してください。", this.Text, false);
            this.Close();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
