using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 食事バランスガイド：食品ごとの区分（主食・副菜…、FoodGuideMaster の 1〜5）のサービング数（SV1〜SV5）の一覧。
    /// 食品群で絞り、値を変更して「登録」で保存する（FoodGuideData）。
    /// </summary>
    public partial class FoodGuideSetting : UserControl
    {
        private bool isLoad;

        public FoodGuideSetting()
        {
            InitializeComponent();
        }

        /// <summary>true で食品群とバランスガイドの区分を読み、一覧を表示する</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (!value) return;
                foreach (FoodGuideMaster master in FoodGuideMasterManager.GetList() ?? new List<FoodGuideMaster>())
                {
                    if (master.FoodGuideMasterID >= 1 && master.FoodGuideMasterID <= 5)
                    {
                        grdFoodGuide.Cols["SV" + master.FoodGuideMasterID].Caption = master.FoodGuideName;
                    }
                }
                ComboItem.FillFoodGroups(cboFoodGroup, true);
                cboFoodGroup.SelectedIndex = 0;
            }
        }

        private void cboFoodGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable table = GridTable.Create("FoodID", typeof(int), "FoodNumber", typeof(string), "FoodName", typeof(string),
                "SV1", typeof(double), "SV2", typeof(double), "SV3", typeof(double), "SV4", typeof(double), "SV5", typeof(double));
            FoodGuideData filter = new FoodGuideData { FoodGuideMasterID = 0, FoodGroupID = ComboItem.Selected(cboFoodGroup) };
            foreach (FoodGuideData data in FoodGuideDataManager.GetList(filter) ?? new List<FoodGuideData>())
            {
                table.Rows.Add(data.FoodID, data.FoodNumber, data.FoodName, data.SV1, data.SV2, data.SV3, data.SV4, data.SV5);
            }
            GridTable.Bind(grdFoodGuide, table, 0);
        }

        /// <summary>変更した食品のサービング数を保存する</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdFoodGuide.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            List<FoodGuideData> list = new List<FoodGuideData>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                list.Add(new FoodGuideData
                {
                    FoodID = GridTable.Int(row, "FoodID"),
                    SV1 = GridTable.Number(row, "SV1"),
                    SV2 = GridTable.Number(row, "SV2"),
                    SV3 = GridTable.Number(row, "SV3"),
                    SV4 = GridTable.Number(row, "SV4"),
                    SV5 = GridTable.Number(row, "SV5"),
                });
            }
            bool ok = FoodGuideDataManager.Save(list);
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            cboFoodGroup_SelectedIndexChanged(sender, e);
        }
    }
}
