using System;
using System.Windows.Forms;
using NutritionControls.UserControlClasses;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 食品管理：食品を検索して選び（または新規にして）、食品番号・名称・食品群・廃棄率・重量変化率と
    /// 100g あたりの栄養成分を入力して登録する（食品と成分の 4 表を FoodManagementService.SaveIngredient で保存）。
    /// </summary>
    public partial class FoodManagement : UserControl
    {
        private bool isLoad;
        private FoodIngredient food;

        public FoodManagement()
        {
            InitializeComponent();
            grdNutrient.Rows.Count = IngradientGrids.Nutrients.GetLength(0) + 1;
            for (int i = 0; i < IngradientGrids.Nutrients.GetLength(0); i++)
            {
                grdNutrient[i + 1, "Name"] = IngradientGrids.Nutrients[i, 1] + "(" + IngradientGrids.Nutrients[i, 2] + ")";
            }
        }

        /// <summary>true で食品群の一覧を読み、入力を新規にする</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (!value) return;
                ComboItem.FillFoodGroups(cboSFoodGroup, true);
                ComboItem.FillFoodGroups(cboFoodGroup, false);
                cboSFoodGroup.SelectedIndex = 0;
                ShowFood(null);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FoodManagementService.SearchFoodIngredient(grdSearch, txtSFoodNumber.Text.Trim(), ComboItem.Selected(cboSFoodGroup), txtSFurigana.Text.Trim());
        }

        private void grdSearch_Click(object sender, EventArgs e)
        {
            int row = grdSearch.Row;
            if (row < 2 || grdSearch[row, 0] == null || grdSearch[row, 0] == DBNull.Value || Convert.ToInt32(grdSearch[row, 0]) <= 0) return;
            ShowFood(FoodIngredientManager.GetItem(Convert.ToInt32(grdSearch[row, 0]), true));
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowFood(null);
        }

        /// <summary>食品を入力欄に表示する（null は新規）</summary>
        private void ShowFood(FoodIngredient value)
        {
            food = value;
            txtFoodNumber.Text = value != null ? value.FoodNumber : "";
            txtFoodName.Text = value != null ? value.FoodName : "";
            txtIngradientName.Text = value != null ? value.IngradientName : "";
            txtFurigana.Text = value != null ? value.Furigana : "";
            txtScrapageRate.Text = value != null ? value.ScrapageRate.ToString() : "0";
            txtWeightchngRate.Text = value != null ? value.WeightchngRate.ToString() : "0";
            ComboItem.Select(cboFoodGroup, value != null ? value.FoodGroupID : 0);
            for (int i = 0; i < IngradientGrids.Nutrients.GetLength(0); i++)
            {
                object tomato = value != null ? value.FdIngTomato : null;
                grdNutrient[i + 1, "Value"] = tomato != null ? tomato.GetType().GetProperty(IngradientGrids.Nutrients[i, 0]).GetValue(tomato, null) : 0d;
            }
        }

        /// <summary>入力した食品と成分を登録する。新規で食品番号が既にあれば、確認してその食品を上書きする</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            if (txtFoodNumber.Text.Trim().Length == 0 || txtFoodName.Text.Trim().Length == 0 || cboFoodGroup.SelectedIndex < 0
                || !NMService.IsNumeric(txtScrapageRate.Text) || !NMService.IsNumeric(txtWeightchngRate.Text))
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
                return;
            }
            FoodIngredient saving = food;
            if (saving == null)
            {
                saving = FoodIngredientManager.GetItem(txtFoodNumber.Text.Trim());
                if (saving != null)
                {
                    if (!DisplayMessage.ShowDialogMessage(0, "C3029", MessageType.Question)) return;
                    saving = FoodIngredientManager.GetItem(saving.FoodID, true);
                }
                else
                {
                    saving = new FoodIngredient { FoodID = -1 };
                }
            }
            else if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question))
            {
                return;
            }
            saving.FoodNumber = txtFoodNumber.Text.Trim();
            saving.FoodName = txtFoodName.Text.Trim();
            saving.IngradientName = txtIngradientName.Text.Trim();
            saving.Furigana = txtFurigana.Text.Trim();
            saving.FoodGroupID = ComboItem.Selected(cboFoodGroup);
            saving.ScrapageRate = NMService.ConvertToDouble(txtScrapageRate.Text);
            saving.WeightchngRate = NMService.ConvertToDouble(txtWeightchngRate.Text);
            FoodIngredientTomato tomato = saving.FdIngTomato ?? new FoodIngredientTomato();
            for (int i = 0; i < IngradientGrids.Nutrients.GetLength(0); i++)
            {
                tomato.GetType().GetProperty(IngradientGrids.Nutrients[i, 0]).SetValue(tomato, NMService.ConvertToDouble(Convert.ToString(grdNutrient[i + 1, "Value"])), null);
            }
            tomato.FoodGroupID = saving.FoodGroupID;
            saving.FdIngTomato = tomato;
            FoodIngredient saved = FoodManagementService.SaveIngredient(NMService.isGroupId, saving);
            if (saved == null || saved.FoodID <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2001", MessageType.Error);
                return;
            }
            food = saved;
            DisplayMessage.ShowDialogMessage(0, "I2000", MessageType.Information);
        }
    }
}
