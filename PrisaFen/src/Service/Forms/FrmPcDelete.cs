/*
 * Shows up to four PCs registered to one user id, each in its own panel with a delete button, and
 * lets the user remove one of them. On load it fetches the user's authentication record and PC
 * list through NinsyouManager, fills slots 0 to 3 in list order, enables only the filled slots and
 * marks the one whose key matches the record's active key. Each delete handler re-reads the
 * record, refuses while it is flagged in use, asks for confirmation and deletes by the slot's No.
 * If the deleted PC was the active one, the handler resets the record and promotes the first
 * remaining PC. The constructor must receive the id before Load runs, since Load reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrisaFen.Service.BLogic;
using PrisaFen.Service.Classes;
using PrisaFen.Service.Data;

// 処理名　：　パソコンの変更（削除）　クラス

namespace PrisaFen.Service.Forms
{
    public partial class FrmPcDelete : Form
    {

        //'栄養マイスター 0, 食品マイスター 1
        //'栄養マイスター（ＷＥＢ版） 2, 食品マイスター（ＷＥＢ版） 3

        private int job;
        /// <summary>
        /// Product code chosen by the caller; Load hides the lower row of slots for 0 and 1,
        /// leaving room for two PCs, and shows all four for 2 and 3.
        /// </summary>
        public int Job
        {
            get { return job; }
            set { job = value; }
        }

        /// <summary>
        /// Authentication record for UserId; replaced on Load and re-read by each delete handler so
        /// the in-use flag and active key are current.
        /// </summary>
        NinsyouData Dat = new NinsyouData();
        string UserId = "";
        /// <summary>
        /// Registered PCs as loaded in FrmPcDelete_Load; index n feeds slot n and is not reloaded
        /// after a delete, so each button keeps deleting the entry it was filled from.
        /// </summary>
        List<UserNinsyou> UserList = new List<UserNinsyou>();
        /// <summary>
        /// Product name used in the title and in the in-use message; stays empty for a job outside
        /// 0 to 3.
        /// </summary>
        string PgName = "";

        /// <summary>
        /// Job is set before InitializeComponent and UserId after it; both are only read later, in
        /// Load.
        /// </summary>
        public FrmPcDelete(string Id, int job)
        {
            Job = job;
            InitializeComponent();
            UserId = Id;

        }

        private void FrmPcDelete_Load(object sender, EventArgs e)
        {
            // Every slot button starts disabled (the lower two already are in the designer); each
            // is enabled only when the list has an entry for it.
            btnAnother.Enabled = false;
            btnMy.Enabled = false;

            Dat = NinsyouManager.GetNinsyou(UserId);
            UserList = NinsyouManager.GetUser(UserId);

            // With zero PCs a notice is shown but the method continues, so the title is still set
            // and every button stays disabled.
            int c = UserList.Count;
            if (c == 0)
            {
                NinsyouService.MessgShow("現在、登録中のパソコンはありません。", "パソコン削除", false);
            }

            if (job == 0)
            {
                PgName = "栄養マイスター";
                panel3.Visible = false;
                panel4.Visible = false;
                btnDelete3.Visible = false;
                btnDelete4.Visible = false;
            }
            else if (job == 1)
            {
                PgName = "食品マイスター";
                panel3.Visible = false;
                panel4.Visible = false;
                btnDelete3.Visible = false;
                btnDelete4.Visible = false;
            }
            else if (job == 2)
            {
                PgName = "栄養マイスターOnline";
            }
            else if (job == 3)
            {
                PgName = "食品マイスターOnline";
            }
            // The product name is prefixed to the title; with an unknown job the title starts with
            // a space.
            this.Text = PgName + " パソコン変更（登録済パソコンの削除）";

            // Slots are filled by count: with c = 3, slots 0, 1 and 2 are filled and btnDelete4
            // stays disabled. If several keys matched, the last match would decide where lblActive
            // sits.
            if (c > 0)
            {
                // lblActive is moved beside the panel of the active PC; each position lines up
                // with that slot's panel.
                if (Dat.Head.Activekey == UserList[0].Key)
                {
                    lblActive.Text = "現在使用中パソコン";
                    lblActive.Location = new System.Drawing.Point(160, 77);
                }
                lblAnotherPc.Text = UserList[0].Pcname;
                lblAnotherUser.Text = UserList[0].Username;

                btnAnother.BackColor = Color.Orange;
                btnAnother.Enabled = true;
            }

            if (c > 1)
            {
                if (Dat.Head.Activekey == UserList[1].Key)
                {
                    lblActive.Text = "現在使用中パソコン";
                    lblActive.Location = new System.Drawing.Point(500, 77);
                }
                lblMyPc.Text = UserList[1].Pcname;
                lblMyUser.Text = UserList[1].Username;

                btnMy.BackColor = Color.Orange;
                btnMy.Enabled = true;
            }

            if (c > 2)
            {
                if (Dat.Head.Activekey == UserList[2].Key)
                {
                    lblActive.Text = "現在使用中パソコン";
                    lblActive.Location = new System.Drawing.Point(160, 165);
                }
                lblPc3.Text = UserList[2].Pcname;
                lblUser3.Text = UserList[2].Username;

                btnDelete3.BackColor = Color.Orange;
                btnDelete3.Enabled = true;
            }

            if (c > 3)
            {
                if (Dat.Head.Activekey == UserList[3].Key)
                {
                    lblActive.Text = "現在使用中パソコン";
                    lblActive.Location = new System.Drawing.Point(500, 165);
                }
                lblPc4.Text = UserList[3].Pcname;
                lblUser4.Text = UserList[3].Username;

                btnDelete4.BackColor = Color.Orange;
                btnDelete4.Enabled = true;
            }
        }

        private void btnAnother_Click(object sender, EventArgs e)
        {
            // Re-read so that a PC which started using the product after the form opened is caught
            // here.
            Dat = NinsyouManager.GetNinsyou(UserId);
            if (Dat.Head.InUse == 1)
            {
                NinsyouService.MessgShow(lblAnotherPc.Text + "が、" + PgName + "を使用中です。\n終了後、「パソコン削除」ボタンをクリックしてください。", "パソコン削除", false);
                return;
            }

            // Only an OK answer continues; the returned int is compared with the DialogResult
            // value.
            if (NinsyouService.MessgShow(lblAnotherPc.Text + " パソコン情報を削除します。よろしいでしょうか。。", "パソコン削除", true)  != (int)DialogResult.OK)
            {
                return;
            }

            // A count above zero means the row was deleted; otherwise nothing on the form changes
            // and no message is shown.
            if (NinsyouManager.DeleteUserNinsyou(UserId, (UserList[0].No)) > 0)
            {
                // The active marker is cleared whichever slot is deleted, even when another PC was
                // the active one.
                lblActive.Text = "";
                btnAnother.BackColor = Color.White;
                btnAnother.Enabled = false;
                lblAnotherPc.Text = "";
                lblAnotherUser.Text = "";

               // Compared with the key read before the delete; when the removed PC was active, the
               // record is reset and the first PC in a freshly read list becomes active. The list
               // here is a local and does not replace the field.
               if (Dat.Head.Activekey == UserList[0].Key)
                {
                    NinsyouManager.SetResNinsyou(UserId);
                    List<UserNinsyou> UserList = new List<UserNinsyou>();
                    UserList = NinsyouManager.GetUser(UserId);
                    if (UserList.Count > 0)
                    {
                        NinsyouManager.SetActiveNinsyou(UserList[0]);
                    }
                }

                NinsyouService.MessgShow("パソコン削除が完了しました。", "パソコン削除", false);
            }

        }

        /// <summary>
        /// Same flow as btnAnother_Click, applied to slot 1 (UserList[1]) and its panel.
        /// </summary>
        private void btnMy_Click(object sender, EventArgs e)
        {
            Dat = NinsyouManager.GetNinsyou(UserId);
            if (Dat.Head.InUse == 1)
            {
                NinsyouService.MessgShow(lblMyPc.Text + "が、" + PgName + "を使用中です。\n終了後、「パソコン削除」ボタンをクリックしてください。", "パソコン削除", false);
                return;
            }


            if (NinsyouService.MessgShow(lblMyPc.Text + " パソコン情報を削除します。よろしいでしょうか。。", "パソコン削除", true) != (int)DialogResult.OK)
            {
                return;
            }

            if (NinsyouManager.DeleteUserNinsyou(UserId, (UserList[1].No)) > 0)
            {
                lblActive.Text = "";
                btnMy.BackColor = Color.White;
                btnMy.Enabled = false;
                lblMyPc.Text = "";
                lblMyUser.Text = "";

                if (Dat.Head.Activekey == UserList[1].Key)
                {
                    NinsyouManager.SetResNinsyou(UserId);
                    List<UserNinsyou> UserList = new List<UserNinsyou>();
                    UserList = NinsyouManager.GetUser(UserId);
                    if (UserList.Count > 0)
                    {
                        NinsyouManager.SetActiveNinsyou(UserList[0]);
                    }
                }

                NinsyouService.MessgShow("パソコン削除が完了しました。", "パソコン削除", false);
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            //フォームを閉じる。
            this.Close();
        }

        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Same flow for slot 2; the button is only enabled when at least three PCs were loaded.
        /// </summary>
        private void btnDelete3_Click(object sender, EventArgs e)
        {
            Dat = NinsyouManager.GetNinsyou(UserId);
            if (Dat.Head.InUse == 1)
            {
                NinsyouService.MessgShow(lblPc3.Text + "が、" + PgName + "を使用中です。\n終了後、「パソコン削除」ボタンをクリックしてください。", "パソコン削除", false);
                return;
            }

            if (NinsyouService.MessgShow(lblPc3.Text + " パソコン情報を削除します。よろしいでしょうか。。", "パソコン削除", true) != (int)DialogResult.OK)
            {
                return;
            }

            if (NinsyouManager.DeleteUserNinsyou(UserId, (UserList[2].No)) > 0)
            {
                lblActive.Text = "";
                btnDelete3.BackColor = Color.White;
                btnDelete3.Enabled = false;
                lblPc3.Text = "";
                lblUser3.Text = "";

                if (Dat.Head.Activekey == UserList[2].Key)
                {
                    NinsyouManager.SetResNinsyou(UserId);
                    List<UserNinsyou> UserList = new List<UserNinsyou>();
                    UserList = NinsyouManager.GetUser(UserId);
                    if (UserList.Count > 0)
                    {
                        NinsyouManager.SetActiveNinsyou(UserList[0]);
                    }
                }

                NinsyouService.MessgShow("パソコン削除が完了しました。", "パソコン削除", false);
            }
        }

        /// <summary>
        /// Same flow for slot 3, reachable only when four PCs were loaded and job is 2 or 3, since
        /// the lower slots are hidden otherwise.
        /// </summary>
        private void btnDelete4_Click(object sender, EventArgs e)
        {
            Dat = NinsyouManager.GetNinsyou(UserId);
            if (Dat.Head.InUse == 1)
            {
                NinsyouService.MessgShow(lblPc4.Text + "が、" + PgName + "を使用中です。\n終了後、「パソコン削除」ボタンをクリックしてください。", "パソコン削除", false);
                return;
            }

            if (NinsyouService.MessgShow(lblPc4.Text + " パソコン情報を削除します。よろしいでしょうか。。", "パソコン削除", true) != (int)DialogResult.OK)
            {
                return;
            }

            if (NinsyouManager.DeleteUserNinsyou(UserId, (UserList[3].No)) > 0)
            {
                lblActive.Text = "";
                btnDelete4.BackColor = Color.White;
                btnDelete4.Enabled = false;
                lblPc4.Text = "";
                lblUser4.Text = "";

                if (Dat.Head.Activekey == UserList[3].Key)
                {
                    NinsyouManager.SetResNinsyou(UserId);
                    List<UserNinsyou> UserList = new List<UserNinsyou>();
                    UserList = NinsyouManager.GetUser(UserId);
                    if (UserList.Count > 0)
                    {
                        NinsyouManager.SetActiveNinsyou(UserList[0]);
                    }
                }

                NinsyouService.MessgShow("パソコン削除が完了しました。", "パソコン削除", false);
            }
        }
    }
}
