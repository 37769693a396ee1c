using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionPersonalInf.BLogic;
using NutritionPersonalInf.BObject;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionManagement.Forms
{
    /// <summary>
    /// アレルギー確認：献立の材料に、個人記録の食品アレルギー（禁止）に当たる食品がある人を一覧にする
    /// （個人記録へ登録するときの確認と同じ判定）。
    /// </summary>
    public class MenuAllergy : Form
    {
        private Label lblMenuName;
        private Label lblResult;
        private ListView lstPersonal;
        private Button btnClose;

        public MenuAllergy()
        {
            InitializeComponent();
        }

        /// <summary>献立名</summary>
        public string MenuName
        {
            get { return lblMenuName.Text; }
            set { lblMenuName.Text = value; }
        }

        /// <summary>献立の材料</summary>
        public List<OneItemMenuMeterialMaster> MeterialMasterList { get; set; }

        /// <summary>アレルギーに当たる人（名前）</summary>
        public List<string> AllergyPersons { get; } = new List<string>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            List<OneItemMenuMeterialMaster> materials = MeterialMasterList ?? new List<OneItemMenuMeterialMaster>();
            int personId = -1;
            string name = "", furigana = "", postno = "", adr = "", umare = "", tel = "", mobiletel = "", fax = "", mail = "";
            foreach (PersonalSearchData history in PersonalSearchDataManager.GetList(new PrintSearchData()))
            {
                if (personId != history.患者Id)
                {
                    personId = history.患者Id;
                    PrNameConvertManager.GetHistryNameConvert(NMService.isGroupId, personId, ref name, ref furigana, ref postno, ref adr, ref umare, ref tel, ref mobiletel, ref fax, ref mail);
                }
                if (AllergyPersons.Contains(name) || !IsAllergy(history.履歴データID, materials)) continue;
                AllergyPersons.Add(name);
                lstPersonal.Items.Add(new ListViewItem(new[] { name, history.指導日 }));
            }
            lblResult.Text = AllergyPersons.Count > 0 ? "次の方の食品アレルギーに当たる食品があります。" : "食品アレルギーに当たる方はいません。";
        }

        /// <summary>履歴の食品アレルギー（登録した食品、次に食品群）に材料が当たるか</summary>
        private static bool IsAllergy(int historyId, List<OneItemMenuMeterialMaster> materials)
        {
            using (PersonalAllergyDataManager manager = new PersonalAllergyDataManager())
            {
                List<PersonalAllergyData> allergies = manager.GetList(NMService.isGroupId, historyId);
                if (allergies.Count > 0 && PersonalAllergyDataManager.IsAllergy(allergies, materials)) return true;
                return PersonalAllergyDataManager.IsAllergy(manager.GetList(historyId, ""), materials);
            }
        }

        private void InitializeComponent()
        {
            this.lblMenuName = new Label();
            this.lblResult = new Label();
            this.lstPersonal = new ListView();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblMenuName.Location = new Point(12, 12);
            this.lblMenuName.Size = new Size(400, 20);
            this.lblMenuName.Name = "lblMenuName";
            this.lblResult.Location = new Point(12, 36);
            this.lblResult.Size = new Size(400, 20);
            this.lblResult.Name = "lblResult";
            this.lstPersonal.Location = new Point(12, 60);
            this.lstPersonal.Size = new Size(400, 240);
            this.lstPersonal.Name = "lstPersonal";
            this.lstPersonal.View = View.Details;
            this.lstPersonal.FullRowSelect = true;
            this.lstPersonal.Columns.Add("氏名", 250);
            this.lstPersonal.Columns.Add("指導日", 120);
            this.btnClose.Location = new Point(337, 310);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "閉じる";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(424, 345);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lstPersonal);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuAllergy";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "アレルギー確認";
            this.ResumeLayout(false);
        }
    }
}
