using System;
using System.IO;
using System.Windows.Forms;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;
using PrisaFen.Service.DLayer;

// 処理名　：　認証（パソコン登録）　クラス

namespace PrisaFen.Service.Forms
{
    public partial class Form1 : Form
    {
        //'栄養 0, 食品 1
        //'栄養（ＷＥＢ版） 2, 食品（ＷＥＢ版） 3
        private int job;
        private string ver;
        private string Knm;

        /// <summary>
        /// mode "O"（オンライン認証）では体験版の登録と、ローカルデータの移行先の入力も出す。
        /// </summary>
        public Form1(int job, string ver, string mode)
        {
            InitializeComponent();
            this.job = job;
            this.ver = ver;
            Knm = NinsyouService.GetRegKey();
            grpOnline.Visible = mode == "O" && job >= 2;
        }

        /// <summary>
        /// V90 のオンライン版（栄養）は V90 のクラスで体験版・データ移行を行う。
        /// </summary>
        private bool IsV90
        {
            get { return ver.EndsWith("90"); }
        }

        /// <summary>
        /// このパソコンを登録する（認証情報と一致し、登録台数に空きがある時だけ）。
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string userId = txtUserId.Text.Trim();
            if (userId == "" || txtPassword.Text == "")
            {
                NinsyouService.MessgShow("ユーザーIDとパスワードを入力してください。", this.Text, false);
                return;
            }

            UserNinsyou user = new UserNinsyou();
            int netKbn = 0;
            string groupId = "";
            string schema = "";
            string pcid = Regst.GetPcid();
            int ret = NinsyouManager.GetLoginNinsyou(userId, txtPassword.Text, pcid, Environment.MachineName, Environment.UserName, Regst.GetKey(), ref user, ref netKbn, ref groupId, ref schema, ver);
            if (ret == -1)
            {
                NinsyouService.MessgShow("認証できませんでした。\nユーザーID・パスワードをご確認ください。", this.Text, false);
                return;
            }
            if (ret != 0)
            {
                NinsyouService.MessgShow("登録できるパソコンの台数を超えています。\n「パソコン削除」で旧パソコン情報を削除してから、再度登録してください。", this.Text, false);
                return;
            }

            // 起動時の照合（Program）は Kdv のパソコンIDと Kn の認証キーを読む。
            Regst.SetStrReg("SOFTWARE\\Kdv" + Knm, "Kdv" + Knm, pcid);
            Regst.SetStrReg("SOFTWARE\\Kn" + Knm, "Kn" + Knm, user.Key);
            if (schema != "")
            {
                SetOnlineData(userId, schema);
            }
            NinsyouService.MessgShow("パソコンの登録が完了しました。", this.Text, false);
            this.Close();
        }

        /// <summary>
        /// オンライン版の登録後：体験版のデータを登録ユーザーに複写し、移行元のフォルダがあればローカルデータを移行する。
        /// </summary>
        private void SetOnlineData(string userId, string schema)
        {
            string trialId = Regst.GetStrReg("SOFTWARE\\Ktu" + Knm, "Ktu" + Knm);
            if (trialId != "")
            {
                if (job == 3)
                {
                    if (TrialFoodCopyManager.TrialChk(trialId, ver)) TrialFoodCopyManager.TrialCopy(trialId, userId, ver);
                }
                else if (IsV90)
                {
                    if (V90TrialCopyManager.TrialChk(trialId)) V90TrialCopyManager.TrialCopy(trialId, userId);
                }
                else if (TrialCopyManager.TrialChk(trialId))
                {
                    TrialCopyManager.TrialCopy(trialId, userId);
                }
            }

            string path = txtDbPath.Text.Trim();
            if (path == "")
            {
                return;
            }
            // データファイル名はフォルダ名にそのまま続けるので、区切りで終わらせる。
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                path += Path.DirectorySeparatorChar;
            }
            bool ok;
            if (job == 3)
            {
                ok = MdbFoodConvertManager.MdbConvert(schema, userId, path, ver);
            }
            else if (IsV90)
            {
                ok = V90MdbConvertManager.MdbUserChk(userId) && V90MdbConvertManager.MdbConvert(schema, userId, path);
            }
            else
            {
                ok = MdbConvertManager.MdbUserChk(userId) && MdbConvertManager.MdbConvert(userId, path);
            }
            NinsyouService.MessgShow(ok ? "データの移行が完了しました。" : "データの移行ができませんでした。", this.Text, false);
        }

        /// <summary>
        /// 体験版の登録：インストール時に予約した体験版ユーザー（Ktu）のデータベースを作る。
        /// </summary>
        private void btnTrial_Click(object sender, EventArgs e)
        {
            string trialId = Regst.GetStrReg("SOFTWARE\\Ktu" + Knm, "Ktu" + Knm);
            if (trialId == "")
            {
                NinsyouService.MessgShow("体験版のユーザーIDが登録されていません。", this.Text, false);
                return;
            }

            int ret;
            bool IsDBInitFg = job == 3 ? EiyouDBService.GetFoodConnection(ver) : IsV90 ? V90EiyouDBService.GetConnection() : EiyouDBService.GetConnection();
            if (job == 3)
            {
                using (FoodDL dl = new FoodDL()) ret = dl.Insert(trialId, txtMail.Text.Trim(), ver);
            }
            else if (IsV90)
            {
                using (V90EiyouDL dl = new V90EiyouDL()) ret = dl.Insert(trialId, txtMail.Text.Trim());
            }
            else
            {
                using (EiyouDL dl = new EiyouDL()) ret = dl.Insert(trialId, txtMail.Text.Trim());
            }
            if (IsDBInitFg)
            {
                EiyouDBService.DisposeConnection();
            }
            NinsyouService.MessgShow(ret > 0 ? "体験版を登録しました。\nユーザーID：" + trialId : "体験版を登録できませんでした。", this.Text, false);
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
