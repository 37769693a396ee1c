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
    /// 目安分量：食品ごとの目安単位（1 個、1 枚…）とその重量（g）の一覧。食品群で絞り、単位と重量を変更し、
    /// 空行に食品番号を入れて追加し、「登録」で保存する（FoodStandardUnit）。
    /// </summary>
    public partial class FoodSetting : UserControl
    {
        private bool isLoad;
        private List<StandardUnit> units = new List<StandardUnit>();

        public FoodSetting()
        {
            InitializeComponent();
        }

        /// <summary>true で食品群と目安単位の一覧を読み、目安分量を表示する</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (!value) return;
                ComboItem.FillFoodGroups(cboFoodGroup, true);
                units = StandardUnitManager.GetList(NMService.isGroupId) ?? new List<StandardUnit>();
                string list = "";
                foreach (StandardUnit unit in units)
                {
                    list += "|" + UnitText(unit);
                }
                grdFoodSetting.Cols["Unit"].ComboList = list.TrimStart('|');
                cboFoodGroup.SelectedIndex = 0;
            }
        }

        /// <summary>一覧を編集して登録していないか</summary>
        public bool EditFlg { get; set; }

        private static string UnitText(StandardUnit unit)
        {
            return unit.PerUnit + " " + unit.DisplayUnit;
        }

        private void cboFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable table = GridTable.Create("FoodStandardUnitID", typeof(int), "FoodID", typeof(int), "FoodNumber", typeof(string),
                "FoodName", typeof(string), "Unit", typeof(string), "StandardQuantity", typeof(double));
            foreach (FoodStandardUnit item in FoodStandardUnitManager.GetListDetail(ComboItem.Selected(cboFoodGroup)))
            {
                table.Rows.Add(item.FoodStandardUnitID, item.FoodID, item.FoodNumber, item.FoodName, item.PerUnit + " " + item.DisplayUnit, item.StandardQuantity);
            }
            GridTable.Bind(grdFoodSetting, table, 10);
            EditFlg = false;
        }

        /// <summary>空行に入れた食品番号から食品を引く</summary>
        private void grdFoodSetting_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            EditFlg = true;
            if (grdFoodSetting.Cols[e.Col].Name != "FoodNumber") return;
            FoodIngredient food = FoodIngredientManager.GetItem(Convert.ToString(grdFoodSetting[e.Row, "FoodNumber"]).Trim());
            grdFoodSetting[e.Row, "FoodID"] = food != null ? (object)food.FoodID : DBNull.Value;
            grdFoodSetting[e.Row, "FoodName"] = food != null ? food.FoodName : "";
        }

        /// <summary>追加・変更した行を保存する（食品・単位・重量のそろった行だけ）</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdFoodSetting.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            bool ok = true;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                StandardUnit unit = units.Find(u => UnitText(u) == GridTable.Text(row, "Unit"));
                if (GridTable.Int(row, "FoodID") <= 0 || unit == null || GridTable.Number(row, "StandardQuantity") <= 0) continue;
                FoodIngredient food = new FoodIngredient { FoodID = GridTable.Int(row, "FoodID") };
                food.FoodStandardUnit = new FoodStandardUnit
                {
                    FoodStandardUnitID = GridTable.Int(row, "FoodStandardUnitID"),
                    FoodID = food.FoodID,
                    StandardUnitID = unit.StandardUnitID,
                    StandardQuantity = GridTable.Number(row, "StandardQuantity"),
                };
                ok &= FoodIngredientManager.SaveFoodStandardUnit(NMService.isGroupId, food) > 0;
            }
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            cboFoodGroup_SelectedIndexChanged(sender, e);
        }
    }
}
