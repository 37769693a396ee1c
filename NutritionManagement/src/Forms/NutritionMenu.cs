using System;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// 開始メニュー（個人管理のオプションがあるとき起動時に表示）：開く画面を選ぶ。
    /// SelectMenuID はメイン画面のタブの番号。終了で閉じるとプログラムを終える。
    /// </summary>
    public class NutritionMenu : Form
    {
        /// <summary>メイン画面のタブ（並び順）</summary>
        private static readonly string[] MenuNames = { "献立作成", "設定", "印刷", "個人管理", "統計", "発注", "調理実施指示", "アレルギー", "献立展開" };

        /// <summary>選んだ画面（メイン画面のタブの番号）</summary>
        public int SelectMenuID { get; private set; }

        public NutritionMenu()
        {
            this.SuspendLayout();
            for (int i = 0; i < MenuNames.Length; i++)
            {
                Button btnMenu = new Button();
                btnMenu.Location = new Point(20 + (i % 3) * 170, 20 + (i / 3) * 60);
                btnMenu.Size = new Size(160, 50);
                btnMenu.Name = "btnMenu" + i;
                btnMenu.Text = MenuNames[i];
                btnMenu.Tag = i;
                btnMenu.Click += new EventHandler(this.btnMenu_Click);
                this.Controls.Add(btnMenu);
            }
            Button btnEnd = new Button();
            btnEnd.Location = new Point(390, 210);
            btnEnd.Size = new Size(140, 30);
            btnEnd.Name = "btnEnd";
            btnEnd.Text = "終了";
            btnEnd.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnEnd);
            this.CancelButton = btnEnd;
            this.ClientSize = new Size(550, 255);
            this.Font = new Font("ＭＳ Ｐゴシック", 12F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NutritionMenu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "メニュー";
            this.ResumeLayout(false);
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            SelectMenuID = (int)((Button)sender).Tag;
            this.DialogResult = DialogResult.OK;
        }
    }
}
