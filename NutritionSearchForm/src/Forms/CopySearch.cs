using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.Win.Input.Interop;
using NutritionSearchForm.UserControls;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionSearchForm.Forms
{
    /// <summary>
    /// 献立コピー: the day menu search whose OK saves a copy of the menu chosen, meals and dishes
    /// included, as the day menu of the date under コピー先.
    /// </summary>
    public class CopySearch : NutritionSearchMealOnly
    {
        private Date dtCopyTo = new Date { Location = new Point(80, 6), Width = 100, Format = new DateFormat("yyyy/MM/dd", "", ""), DisplayFormat = new DateDisplayFormat("yyyy/MM/dd", "", "") };

        public CopySearch() : base(new UsSearchMealOnly(), SearchType.DayMenuOnly)
        {
            Text = "献立コピー";
            Panel pnlCopy = new Panel { Dock = DockStyle.Bottom, Height = 34, BackColor = Color.Honeydew };
            pnlCopy.Controls.AddRange(new Control[] { new Label { Text = "コピー先", Location = new Point(8, 10), Width = 70 }, dtCopyTo });
            Controls.Add(pnlCopy);
            dtCopyTo.Value = DateTime.Today;
            usSearch.OnOk += (s, e) => CopyDayMenu();
        }

        private void CopyDayMenu()
        {
            if (usSearch.DayMenuID <= 0 || dtCopyTo.Value == null) return;
            OneDayMenuData day = OneDayMenuDataManager.GetItem(NMService.isGroupId, usSearch.DayMenuID, true);
            day.OneDayMenuID = 0;
            // The meals are read with their dishes under the meal master; Save takes them from the meal.
            if (day.OneMealMenuDataList != null) foreach (OneMealMenuData meal in day.OneMealMenuDataList) meal.ObjOneItemMenuDataList = meal.ObjOneMealMenuMaster.ObjOneItemMenuData;
            day.MenuDate = ((DateTime)dtCopyTo.Value).Date;
            OneDayMenuDataManager.Save(NMService.isGroupId, day);
        }
    }
}
