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
    /// フレイル目標：性別・年齢区分・労作ごとのフレイル予防の目標値（血清値とエネルギー、たんぱく質、分岐鎖アミノ酸、
    /// カルシウム、ビタミンD）の一覧。値を変更して「登録」で保存する（FlailTargetData）。
    /// </summary>
    public partial class FlailSet : UserControl
    {
        /// <summary>変更できる目標値（FlailTargetData の項目名）</summary>
        private static readonly string[] Targets =
            { "Albumin", "ACholesterol", "AHemoglobin", "Calorie", "Protein", "Valine", "Leucine", "Isoleucin", "Calcium", "VitaminD" };

        private List<FlailTargetData> targets = new List<FlailTargetData>();

        public FlailSet()
        {
            InitializeComponent();
        }

        private void FlailSet_Load(object sender, EventArgs e)
        {
            ShowTargets();
        }

        private void ShowTargets()
        {
            DataTable table = GridTable.Create("Index", typeof(int), "Name", typeof(string), "Sex", typeof(string), "Age", typeof(string), "ElaborationKbn", typeof(int));
            foreach (string name in Targets)
            {
                table.Columns.Add(name, typeof(double));
            }
            targets = FlailTargetDataManager.GetListItem() ?? new List<FlailTargetData>();
            for (int i = 0; i < targets.Count; i++)
            {
                FlailTargetData data = targets[i];
                DataRow row = table.NewRow();
                row["Index"] = i;
                row["Name"] = data.Name;
                row["Sex"] = data.Sex == 2 ? "女" : "男";
                row["Age"] = data.Age == 0 ? "75歳未満" : "75歳以上";
                row["ElaborationKbn"] = data.ElaborationKbn;
                foreach (string name in Targets)
                {
                    row[name] = Value(data, name);
                }
                table.Rows.Add(row);
            }
            GridTable.Bind(grdFlail, table, 0);
        }

        /// <summary>目標値（FlailTargetData の項目は変数と属性が混じる）</summary>
        private static object Value(FlailTargetData data, string name)
        {
            System.Reflection.FieldInfo field = typeof(FlailTargetData).GetField(name);
            return field != null ? field.GetValue(data) : typeof(FlailTargetData).GetProperty(name).GetValue(data, null);
        }

        private static void SetValue(FlailTargetData data, string name, double value)
        {
            System.Reflection.FieldInfo field = typeof(FlailTargetData).GetField(name);
            if (field != null) field.SetValue(data, value); else typeof(FlailTargetData).GetProperty(name).SetValue(data, value, null);
        }

        /// <summary>変更した行の目標値を保存する</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdFlail.DataSource as DataTable;
            if (table == null || !DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            List<FlailTargetData> list = new List<FlailTargetData>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                FlailTargetData data = targets[GridTable.Int(row, "Index")];
                foreach (string name in Targets)
                {
                    SetValue(data, name, GridTable.Number(row, name));
                }
                list.Add(data);
            }
            bool ok = FlailTargetDataManager.Save(list);
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            ShowTargets();
        }
    }
}
