using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// アレルギー献立登録：献立（一日・一食・一品）を選び、その材料の食品のうち、その献立で個別にアレルギーとして
    /// 扱う食品に ○ を付けて登録する（KobetuAllergyData）。● は食品そのものにアレルギーがあるもの。
    /// </summary>
    public partial class AllergyKobetuSet : UserControl
    {
        private bool isLoad;
        private List<KobetuAllergyData> kobetuList;

        public AllergyKobetuSet()
        {
            InitializeComponent();
        }

        /// <summary>グループコード</summary>
        public string GroupCode { get; set; }

        /// <summary>true で献立の一覧を読み直す</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (value) ShowMenus();
            }
        }

        /// <summary>献立区分：1 一日、2 一食、3 一品</summary>
        private int MenuKbn
        {
            get { return rdoDay.Checked ? 1 : rdoMeal.Checked ? 2 : 3; }
        }

        private void ShowMenus()
        {
            GridTable.Bind(grdMenu, GridTable.Menus(MenuKbn, txtMenuName.Text.Trim()), 0);
            kobetuList = null;
            grdFood.DataSource = null;
        }

        private void rdoKbn_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked && isLoad) ShowMenus();
        }

        private void btnMenuSearch_Click(object sender, EventArgs e)
        {
            ShowMenus();
        }

        /// <summary>印を付けた献立の食品を、食品番号で絞って表示する</summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable menus = grdMenu.DataSource as DataTable;
            if (menus == null) return;
            kobetuList = KobetuAllergyDataManager.GetKobetuAllergyFood(MenuKbn, GridTable.Checked(menus));
            FoodManagementService.KobetuFoodList(grdFood, kobetuList, txtFoodNumber.Text.Trim(), 0);
        }

        /// <summary>印の列のクリックで ○ を付け外しする</summary>
        private void grdFood_Click(object sender, EventArgs e)
        {
            int row = grdFood.Row;
            if (kobetuList == null || row < 1 || grdFood.Col != 1 || grdFood[row, "No"] == null || grdFood[row, "No"] == DBNull.Value) return;
            grdFood[row, "Col1"] = Convert.ToString(grdFood[row, "Col1"]) == "○" ? "" : "○";
            grdFood[row, "Update"] = 1;
        }

        /// <summary>付け外しした食品を、その献立の個別アレルギーとして登録・解除する</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdFood.DataSource as DataTable;
            if (kobetuList == null || table == null) return;
            if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            bool ok = true;
            foreach (DataRow row in table.Rows)
            {
                if (GridTable.Text(row, "Update") != "1") continue;
                KobetuAllergyData data = kobetuList[GridTable.Int(row, "No")];
                List<int> menu = new List<int> { data.MenuId };
                ok &= GridTable.Text(row, "Col1") == "○"
                    ? KobetuAllergyDataManager.InsertAll(data.MenuKbn, data.FoodID, menu)
                    : KobetuAllergyDataManager.DeleteAll(data.MenuKbn, data.FoodID, menu);
            }
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            btnShow_Click(sender, e);
        }
    }
}
