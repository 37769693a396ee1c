using System;
using System.Drawing;
using System.Windows.Forms;

using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

using NutritionMenuExpand.BObject;
using NutritionMenuExpand.Blogic;

namespace NutritionMenuExpand
{
    /// <summary>
    /// 各種設定（献立展開の印刷の廃棄率と実施献立指示表の横献立数）
    /// </summary>
    public class MenuExpandSeting : UserControl
    {
        private NumericUpDown numListKbn;
        private NumericUpDown numHatuKbn;
        private NumericUpDown numDspKbn;
        private NumericUpDown numBesideMenuNum;
        private Button btnRegister;

        private bool isLoaded = false;

        public MenuExpandSeting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初めて表示されたときに各種設定を読み込む
        /// </summary>
        private void MenuExpandSeting_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !isLoaded)
            {
                isLoaded = true;
                bool isOpen = DBService.GetConnection();
                VariousSettingsData data = VariousSettingsDataManeger.GetItem();
                if (isOpen)
                {
                    DBService.DisposeConnection();
                }
                numListKbn.Value = data.予定実施献立一覧廃棄率;
                numHatuKbn.Value = data.予定実施献立発注用廃棄率;
                numDspKbn.Value = data.実施献立表示廃棄率;
                numBesideMenuNum.Value = data.実施献立指示横献立数;
            }
        }

        /// <summary>
        /// 登録：各種設定を保存する
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            VariousSettingsData data = new VariousSettingsData();
            data.予定実施献立一覧廃棄率 = (int)numListKbn.Value;
            data.予定実施献立発注用廃棄率 = (int)numHatuKbn.Value;
            data.実施献立表示廃棄率 = (int)numDspKbn.Value;
            data.実施献立指示横献立数 = (int)numBesideMenuNum.Value;

            bool isOpen = DBService.GetConnection();
            data = VariousSettingsDataManeger.SaveData(data);
            if (isOpen)
            {
                DBService.DisposeConnection();
            }
            DisplayMessage.ShowDialogMessage(0, data == null ? "I2021" : "I2000", MessageType.Information);
        }

        private NumericUpDown AddSetting(string caption, string name, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(10, top + 3);
            label.Text = caption;
            NumericUpDown num = new NumericUpDown();
            num.Location = new Point(260, top);
            num.Name = name;
            num.Size = new Size(60, 20);
            this.Controls.Add(label);
            this.Controls.Add(num);
            return num;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.numListKbn = AddSetting("予定実施献立一覧表　廃棄率", "numListKbn", 10);
            this.numHatuKbn = AddSetting("予定実施献立発注用　廃棄率", "numHatuKbn", 40);
            this.numDspKbn = AddSetting("実施献立表・実施献立指示表　廃棄率", "numDspKbn", 70);
            this.numBesideMenuNum = AddSetting("実施献立指示表　横献立数", "numBesideMenuNum", 100);
            this.btnRegister = new Button();
            this.btnRegister.Location = new Point(220, 140);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(100, 30);
            this.btnRegister.Text = "登録";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.Controls.Add(this.btnRegister);
            this.Name = "MenuExpandSeting";
            this.Size = new Size(340, 180);
            this.VisibleChanged += new EventHandler(this.MenuExpandSeting_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
