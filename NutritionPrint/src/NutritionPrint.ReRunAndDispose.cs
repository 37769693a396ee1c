/*
 * Re-runs a named print job against the currently selected menu, and releases the control's
 * resources on disposal. ReRun shows a wait cursor and starts a background thread on
 * ThreadB_Method. It then maps the run name and the current searchType to one of five print
 * methods, passing the ID of the one-day menu, the meal menu master or the one-item master.
 * Dispose releases components and then calls ThreadB_Dispose.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using GrapeCity.Win.Editors;
namespace NutritionPrint
{
    public partial class NutritionPrint : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// RunName must match one of the five case labels exactly. Any other string skips the
        /// switch, so nothing prints and m_OldBtn keeps its value.
        /// </summary>
        private void ReRun(string RunName)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Each call overwrites threadB and frmMessage, so ThreadB_Dispose can only reach the
            // thread from the latest run.
            threadB = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadB_Method));
            // The form is assigned before Start, so it is already in frmMessage when
            // ThreadB_Method begins running.
            frmMessage = new NutritionAllergyInf.Forms.StatisticsMessages();
            threadB.Start();

            switch (RunName)
            {
                case "献立栄養印刷":
                    // Example: with searchType OneDay, 献立栄養印刷 receives
                    // oneDayMenuData.OneDayMenuID. If searchType is none of the three values, no
                    // print runs and m_OldBtn is cleared to an empty string; every case below
                    // follows this pattern.
                    if (searchType == NutritionService.Enums.SearchType.OneDay) { 献立栄養印刷(oneDayMenuData.OneDayMenuID, NutritionService.Enums.SearchType.OneDay); }
                    else if (searchType == NutritionService.Enums.SearchType.Individual) { 献立栄養印刷(oneMealMenuMaster.MealMenuMasterID, NutritionService.Enums.SearchType.Individual); }
                    else if (searchType == NutritionService.Enums.SearchType.OneDish) { 献立栄養印刷(oneItemMenuMaster.OneItemMasterID, NutritionService.Enums.SearchType.OneDish); }
                    else m_OldBtn = "";
                    break;
                case "栄養詳細印刷":
                    if (searchType == NutritionService.Enums.SearchType.OneDay) { 栄養詳細印刷(oneDayMenuData.OneDayMenuID, NutritionService.Enums.SearchType.OneDay); }
                    else if (searchType == NutritionService.Enums.SearchType.Individual) { 栄養詳細印刷(oneMealMenuMaster.MealMenuMasterID, NutritionService.Enums.SearchType.Individual); }
                    else if (searchType == NutritionService.Enums.SearchType.OneDish) { 栄養詳細印刷(oneItemMenuMaster.OneItemMasterID, NutritionService.Enums.SearchType.OneDish); }
                    else m_OldBtn = "";
                    break;
                case "レシピ材料印刷":
                    if (searchType == NutritionService.Enums.SearchType.OneDay) { レシピ材料印刷(oneDayMenuData.OneDayMenuID, NutritionService.Enums.SearchType.OneDay); }
                    else if (searchType == NutritionService.Enums.SearchType.Individual) { レシピ材料印刷(oneMealMenuMaster.MealMenuMasterID, NutritionService.Enums.SearchType.Individual); }
                    else if (searchType == NutritionService.Enums.SearchType.OneDish) { レシピ材料印刷(oneItemMenuMaster.OneItemMasterID, NutritionService.Enums.SearchType.OneDish); }
                    else m_OldBtn = "";
                    break;
                case "食品単位印刷":
                    if (searchType == NutritionService.Enums.SearchType.OneDay) { 食品単位印刷(oneDayMenuData.OneDayMenuID, NutritionService.Enums.SearchType.OneDay); }
                    else if (searchType == NutritionService.Enums.SearchType.Individual) { 食品単位印刷(oneMealMenuMaster.MealMenuMasterID, NutritionService.Enums.SearchType.Individual); }
                    else if (searchType == NutritionService.Enums.SearchType.OneDish) { 食品単位印刷(oneItemMenuMaster.OneItemMasterID, NutritionService.Enums.SearchType.OneDish); }
                    else m_OldBtn = "";
                    break;
                case "料理カード印刷":
                    if (searchType == NutritionService.Enums.SearchType.OneDay) { 料理カード印刷(oneDayMenuData.OneDayMenuID, NutritionService.Enums.SearchType.OneDay); }
                    else if (searchType == NutritionService.Enums.SearchType.Individual) { 料理カード印刷(oneMealMenuMaster.MealMenuMasterID, NutritionService.Enums.SearchType.Individual); }
                    else if (searchType == NutritionService.Enums.SearchType.OneDish) { 料理カード印刷(oneItemMenuMaster.OneItemMasterID, NutritionService.Enums.SearchType.OneDish); }
                    else m_OldBtn = "";
                    break;
             }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    // ThreadB_Dispose runs only when components is non-null and disposing is true,
                    // so it is skipped on the finalizer path and whenever components is null.
                    ThreadB_Dispose();
                }
            }
            // The base class is disposed on every path, whether or not the managed cleanup above
            // ran.
            base.Dispose(disposing);
        }
    }
}
