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
    /// 一品食種登録：一品献立を食種と名前で検索し、印を付けた献立の食種をまとめて変更する。
    /// </summary>
    public partial class ItemKindSet : UserControl
    {
        public ItemKindSet()
        {
            InitializeComponent();
        }

        /// <summary>グループコード</summary>
        public string GroupCode { get; set; }

        /// <summary>件数超過メッセージを出すか（一度出さずに済ませると true に戻る）</summary>
        public bool ItemMsg { get; set; }

        private void ItemKindSet_Load(object sender, EventArgs e)
        {
            cboSFoodKind.Items.Clear();
            cboFoodKind.Items.Clear();
            cboSFoodKind.Items.Add(new ComboItem(-1, "全て"));
            foreach (FoodKindMaster kind in FoodKindMasterManager.GetList())
            {
                cboSFoodKind.Items.Add(new ComboItem(kind.FoodKindCode, kind.FoodKindName));
                cboFoodKind.Items.Add(new ComboItem(kind.FoodKindCode, kind.FoodKindName));
            }
            cboSFoodKind.SelectedIndex = 0;
        }

        /// <summary>食種と名前で一品献立を検索する。件数が上限を超えるときは表示せず、メッセージを出す</summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable table = GridTable.Create("Check", typeof(bool), "MenuId", typeof(int), "MenuName", typeof(string), "FoodKindName", typeof(string));
            int kind = cboSFoodKind.SelectedIndex > 0 ? ComboItem.Selected(cboSFoodKind) : -1;
            string name = txtMenuName.Text.Trim();
            foreach (OneItemMenuMaster item in OneItemMenuMasterManager.GetList(NMService.isGroupId))
            {
                if ((kind < 0 || item.FoodKindCode == kind) && (name.Length == 0 || (item.Name ?? "").Contains(name)))
                {
                    table.Rows.Add(false, item.OneItemMasterID, item.Name, item.FoodKindName);
                }
            }
            if (table.Rows.Count > NMService.SearchMax)
            {
                if (ItemMsg) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.Information);
                table.Rows.Clear();
            }
            ItemMsg = true;
            GridTable.Bind(grdItem, table, 0);
        }

        /// <summary>印を付けた一品献立の食種を選んだ食種にする</summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            DataTable table = grdItem.DataSource as DataTable;
            if (table == null) return;
            List<int> ids = GridTable.Checked(table);
            if (ids.Count == 0 || cboFoodKind.SelectedIndex < 0) return;
            if (!DisplayMessage.ShowDialogMessage(0, "C3004", MessageType.Question)) return;
            bool ok = OneItemMenuMasterManager.KindChang(NMService.isGroupId, ids, ComboItem.Selected(cboFoodKind));
            DisplayMessage.ShowDialogMessage(0, ok ? "I2000" : "I2001", ok ? MessageType.Information : MessageType.Error);
            btnSearch_Click(sender, e);
        }
    }
}
