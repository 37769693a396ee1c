using System;
using System.Drawing;
using System.Windows.Forms;
using NutritionSearchForm.UserControls;
using NutritionService.Enums;

namespace NutritionSearchForm
{
    /// <summary>
    /// 献立検索 dialog: the UsSearchMealOnly panel on its own. After ShowDialog, DayMenuID,
    /// MealMenuMasterID or OneItemMenuId holds the menu chosen (0 or less: none).
    /// </summary>
    public class NutritionSearchMealOnly : Form
    {
        protected UsSearchMealOnly usSearch;

        public NutritionSearchMealOnly() : this(SearchType.All)
        {
        }

        public NutritionSearchMealOnly(SearchType type) : this(new UsSearchMealOnly(), type)
        {
        }

        protected NutritionSearchMealOnly(UsSearchMealOnly panel, SearchType type)
        {
            Text = "献立検索";
            ClientSize = new Size(820, 500);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = ShowInTaskbar = false;
            usSearch = panel;
            usSearch.Dock = DockStyle.Fill;
            usSearch.SearchMenuType = type;
            Controls.Add(usSearch);
            usSearch.OnOk += (s, e) => Close();
            Load += (s, e) =>
            {
                usSearch.DayMenuID = usSearch.MealMenuMasterID = usSearch.OneItemMenuId = -1;
                usSearch.InitDsp();
            };
        }

        public SearchType SearchMenuType { get { return usSearch.SearchMenuType; } set { usSearch.SearchMenuType = value; } }
        public DateTime DateFrom { get { return usSearch.DateFrom; } set { usSearch.DateFrom = value; } }
        public DateTime DateTo { get { return usSearch.DateTo; } set { usSearch.DateTo = value; } }
        public int FoodKindIdx { get { return usSearch.FoodKindIdx; } set { usSearch.FoodKindIdx = value; } }
        public string MenuName { get { return usSearch.MenuName; } set { usSearch.MenuName = value; } }
        public int DayMenuID { get { return usSearch.DayMenuID; } }
        public int MealMenuMasterID { get { return usSearch.MealMenuMasterID; } }
        public int OneItemMenuId { get { return usSearch.OneItemMenuId; } }
    }
}
