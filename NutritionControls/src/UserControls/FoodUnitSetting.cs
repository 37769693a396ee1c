using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 単位設定：食品の単位（表 1、表 2…）の名称の一覧と、1 単位のエネルギー（基準単位 kcal）。名称を入力・変更し
    /// （空にした行は削除）、「登録」で単位を一覧の順に 1 から番号を付けて保存する（FoodUnitMaster、NameMaster）。
    /// </summary>
    public partial class FoodUnitSetting : UserControl
    {
        private bool isLoad;

        public FoodUnitSetting()
        {
            InitializeComponent();
        }

        /// <summary>true で単位の一覧と基準単位を読む</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (value) ShowUnits();
            }
        }

        private void ShowUnits()
        {
            DataTable table = GridTable.Create("FoodUnitMasterID", typeof(int), "FoodUnitName", typeof(string));
            foreach (FoodUnitMaster unit in FoodUnitMasterManager.GetList())
            {
                table.Rows.Add(unit.FoodUnitMasterID, unit.FoodUnitName);
            }
            GridTable.Bind(grdFoodUnitMaster, table, 10);
            txtBaseUnit.Text = NameMasterManager.BaseUnitGet().ToString();
        }

        private void btnRegistMaster_Click(object sender, EventArgs e)
        {
            DataTable table = grdFoodUnitMaster.DataSource as DataTable;
            if (table == null) return;
            if (!NMService.IsNumeric(txtBaseUnit.Text) || NMService.ConvertToInt(txtBaseUnit.Text) <= 0)
            {
                DisplayMessage.ShowDialogMessage(0, "I2006", MessageType.Information);
                return;
            }
            if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            List<FoodUnitMaster> units = new List<FoodUnitMaster>();
            foreach (DataRow row in table.Rows)
            {
                if (GridTable.Text(row, "FoodUnitName").Length == 0) continue;
                units.Add(new FoodUnitMaster { FoodUnitMasterID = units.Count + 1, FoodUnitName = GridTable.Text(row, "FoodUnitName") });
            }
            bool ok = FoodUnitMasterManager.Save(units) && NameMasterManager.BaseUnitSave(NMService.ConvertToInt(txtBaseUnit.Text));
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            ShowUnits();
        }

        private void btnResetMaster_Click(object sender, EventArgs e)
        {
            ShowUnits();
        }
    }
}
