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
    /// アレルギー食品登録：食品を検索して選び、その食品が含むアレルギー（AllergyMaster の全区分）に印を付けて
    /// 登録する（FoodAllergyData を置き換え、食品のアレルギー有無を付け直す）。一覧の ● はアレルギーのある食品。
    /// </summary>
    public partial class AllergyFoodMnt : UserControl
    {
        private int foodId;

        public AllergyFoodMnt()
        {
            InitializeComponent();
        }

        private void AllergyFoodMnt_Load(object sender, EventArgs e)
        {
            ComboItem.FillFoodGroups(cboFoodGroup, true);
            cboFoodGroup.SelectedIndex = 0;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FoodManagementService.SearchKobetuFood(grdFood, txtFoodNumber.Text.Trim(), ComboItem.Selected(cboFoodGroup), txtFurigana.Text.Trim());
        }

        /// <summary>選んだ食品のアレルギーを、全てのアレルギーの一覧に印で表示する</summary>
        private void grdFood_Click(object sender, EventArgs e)
        {
            int row = grdFood.Row;
            if (row < 1 || grdFood[row, 0] == null || grdFood[row, 0] == DBNull.Value || Convert.ToInt32(grdFood[row, 0]) <= 0) return;
            foodId = Convert.ToInt32(grdFood[row, 0]);
            lblFoodName.Text = Convert.ToString(grdFood[row, 2]) + "　" + Convert.ToString(grdFood[row, 3]);
            List<string> has = new List<string>();
            foreach (FoodAllergyData data in FoodAllergyDataManager.GetList(foodId))
            {
                has.Add(data.AllergyCategory);
            }
            DataTable table = GridTable.Create("Check", typeof(bool), "AllergyCategory", typeof(string), "AllergyName", typeof(string));
            foreach (AllergyMasterData master in FoodAllergyDataManager.GetMasterList(-1))
            {
                table.Rows.Add(has.Contains(master.AllergyCategory), master.AllergyCategory, master.AllergyName);
            }
            GridTable.Bind(grdAllergy, table, 0);
        }

        /// <summary>印を付けたアレルギーでその食品のアレルギーを置き換える</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdAllergy.DataSource as DataTable;
            if (foodId <= 0 || table == null) return;
            if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            List<FoodAllergyData> list = new List<FoodAllergyData>();
            foreach (DataRow row in table.Rows)
            {
                if (row["Check"] is bool && (bool)row["Check"])
                {
                    list.Add(new FoodAllergyData { FoodID = foodId, AllergyCategory = GridTable.Text(row, "AllergyCategory") });
                }
            }
            if (FoodAllergyDataManager.Save(list, foodId) && FoodAllergyDataManager.SetAllergy(foodId, list.Count > 0 ? 1 : 0))
            {
                DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
                btnSearch_Click(sender, e);
            }
            else
            {
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Error);
            }
        }
    }
}
