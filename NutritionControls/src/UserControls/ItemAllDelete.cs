using System;
using System.Data;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 一括削除：一品・一食・一日の献立を名前で検索し、印を付けた献立をまとめて削除する。ほかの献立で使われている
    /// 一品・一食は削除しない。一日献立は個人の記録からも外す。
    /// </summary>
    public partial class ItemAllDelete : UserControl
    {
        public ItemAllDelete()
        {
            InitializeComponent();
        }

        /// <summary>一日献立の件数超過メッセージを出すか（一度出さずに済ませると true に戻る）</summary>
        public bool DayMsg { get; set; }

        /// <summary>一品献立の件数超過メッセージを出すか</summary>
        public bool ItemMsg { get; set; }

        /// <summary>一食献立の件数超過メッセージを出すか</summary>
        public bool MealMsg { get; set; }

        /// <summary>献立区分：1 一日、2 一食、3 一品</summary>
        private int MenuKbn
        {
            get { return rdoDay.Checked ? 1 : rdoMeal.Checked ? 2 : 3; }
        }

        /// <summary>検索した献立を表示する。件数が上限を超えるときは表示せず、メッセージを出す</summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataTable table = GridTable.Menus(MenuKbn, txtMenuName.Text.Trim());
            bool message = MenuKbn == 1 ? DayMsg : MenuKbn == 2 ? MealMsg : ItemMsg;
            if (table.Rows.Count > NMService.SearchMax)
            {
                if (message) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.Information);
                table.Rows.Clear();
            }
            if (MenuKbn == 1) DayMsg = true; else if (MenuKbn == 2) MealMsg = true; else ItemMsg = true;
            GridTable.Bind(grdMenu, table, 0);
        }

        /// <summary>印を付けた献立を削除する</summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataTable table = grdMenu.DataSource as DataTable;
            if (table == null || GridTable.Checked(table).Count == 0) return;
            int kbn = MenuKbn;
            if (!DisplayMessage.ShowDialogMessage(0, kbn == 1 ? "I3029" : kbn == 2 ? "I3028" : "I3027", MessageType.Question)) return;
            string group = NMService.isGroupId;
            bool inUse = false;
            bool ok = true;
            foreach (int id in GridTable.Checked(table))
            {
                if (kbn == 3)
                {
                    if (OneItemMenuDataManager.GetCountWithItemMenuId(group, id) > 0) { inUse = true; continue; }
                    ok &= OneItemMenuMasterManager.Delete(group, id);
                }
                else if (kbn == 2)
                {
                    if (OneMealMenuDataManager.SearchOneMealMenuDataWithMealMenuMasterID(group, id) > 0) { inUse = true; continue; }
                    ok &= OneMealMenuMasterManager.Delete(group, id);
                }
                else
                {
                    ok &= OneDayMenuDataManager.Delete(group, id) && PersonalManager.HistoryDayDeleteAll(id);
                }
            }
            if (inUse) DisplayMessage.ShowDialogMessage(0, kbn == 3 ? "I2031" : "I2032", MessageType.Information);
            DisplayMessage.ShowDialogMessage(0, ok ? "I2003" : "I2004", ok ? MessageType.Information : MessageType.Error);
            btnSearch_Click(sender, e);
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SetChecks(true);
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            SetChecks(false);
        }

        private void SetChecks(bool value)
        {
            DataTable table = grdMenu.DataSource as DataTable;
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                row["Check"] = value;
            }
        }
    }
}
