using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionSearchForm.UserControls
{
    /// <summary>
    /// 集計用献立検索パネル: the menu search of UsSearchMealOnly where several menus are marked
    /// (a click marks or unmarks a row) for the statistics, shopping-list and CSV outputs, with
    /// the scrappage choice and the allergy conditions 1-4.
    /// </summary>
    public class UsStatisticsSearch : UsSearchMealOnly
    {
        public enum SETTING_KBN { NORMAL }

        private ComboBox cmbScrappage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(340, 10), Width = 120 };
        private GroupBox grpAllergy = new GroupBox { Text = "アレルギー", Location = new Point(480, 0), Size = new Size(280, 36) };
        private CheckBox[] chkAllergy = new CheckBox[4];

        public UsStatisticsSearch()
        {
            cmbScrappage.Items.AddRange(new object[] { "", "廃棄率あり", "廃棄率なし" });
            cmbScrappage.SelectedIndex = (int)ScrapageRateType.On;
            for (int k = 0; k < 4; k++)
            {
                chkAllergy[k] = new CheckBox { Text = "第" + (k + 1), Location = new Point(8 + k * 66, 13), Width = 60 };
                grpAllergy.Controls.Add(chkAllergy[k]);
            }
            grpAllergy.Visible = false;
            Button btnAll = new Button { Text = "全選択", Size = new Size(90, 28), Location = new Point(8, btnOk.Top), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.AddRange(new Control[] { cmbScrappage, grpAllergy, btnAll });
            btnAll.Click += (s, e) => { for (int r = 1; r < grdMenu.Rows.Count; r++) if (RowId(r) > 0) grdMenu[r, COL_MARK] = "●"; };
            grdMenu.Click += (s, e) => Mark(grdMenu.Row);
        }

        public List<int> DayMenuIDList { get; set; } = new List<int>();
        public List<int> MealMenuMasterIDList { get; set; } = new List<int>();
        public List<int> OneItemMenuIdList { get; set; } = new List<int>();
        /// <summary>The most menus that may be marked.</summary>
        public int ListSelectMax { get; set; } = 9999;
        public int MaxStaCount { get; set; }
        public int GridWidth { get; set; }
        public bool Setting { get; set; }
        public SETTING_KBN SettingKbn { get; set; }

        /// <summary>1: the CSV output's large lists; otherwise the screen's 250 menus at most.</summary>
        public int flg
        {
            set { MaxMenuCount = value == 1 ? 65000 : 250; }
        }

        /// <summary>ScrapageRateType of the scrappage choice.</summary>
        public int ScrappageRateIdx
        {
            get { return cmbScrappage.SelectedIndex; }
            set { cmbScrappage.SelectedIndex = value; }
        }

        public bool ScrappageRate
        {
            get { return cmbScrappage.SelectedIndex == (int)ScrapageRateType.On; }
            set { cmbScrappage.SelectedIndex = (int)(value ? ScrapageRateType.On : ScrapageRateType.Off); }
        }

        public bool ScrappageRateShow
        {
            get { return cmbScrappage.Visible; }
            set { cmbScrappage.Visible = value; }
        }

        public bool AllergyShow
        {
            get { return grpAllergy.Visible; }
            set { grpAllergy.Visible = value; }
        }

        public bool AllergyChk1 { get { return chkAllergy[0].Checked; } set { chkAllergy[0].Checked = value; } }
        public bool AllergyChk2 { get { return chkAllergy[1].Checked; } set { chkAllergy[1].Checked = value; } }
        public bool AllergyChk3 { get { return chkAllergy[2].Checked; } set { chkAllergy[2].Checked = value; } }
        public bool AllergyChk4 { get { return chkAllergy[3].Checked; } set { chkAllergy[3].Checked = value; } }

        private void Mark(int row)
        {
            if (RowId(row) > 0) grdMenu[row, COL_MARK] = Convert.ToString(grdMenu[row, COL_MARK]) == "●" ? "" : "●";
        }

        protected override void GridDoubleClick()
        {
        }

        /// <summary>The marked menus (the current one when none is marked) go into the list of their kind.</summary>
        protected override bool TakeChoice()
        {
            List<int> ids = new List<int>();
            for (int r = 1; r < grdMenu.Rows.Count; r++) if (Convert.ToString(grdMenu[r, COL_MARK]) == "●" && RowId(r) > 0) ids.Add(RowId(r));
            if (ids.Count == 0 && RowId(grdMenu.Row) > 0) ids.Add(RowId(grdMenu.Row));
            if (ids.Count > ListSelectMax)
            {
                DisplayMessage.ShowDialogMessage(0, "E3044", MessageType.Error, ListSelectMax + "件まで選択できます。");
                ids.Clear();
            }
            DayMenuIDList = WSearchMenuType == SearchType.DayMenu ? ids : new List<int>();
            MealMenuMasterIDList = WSearchMenuType == SearchType.MealMenu ? ids : new List<int>();
            OneItemMenuIdList = WSearchMenuType == SearchType.OneItemMenu ? ids : new List<int>();
            return true;
        }
    }
}
