using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionOrder.Forms
{
    /// <summary>
    /// 発注設定: day, meal or dish menus are searched, double-clicked into the list on the right with their head
    /// counts, and OK hands the list of the kind shown and the order date to NutritionOrder.
    /// </summary>
    public partial class OrderSearch : Form
    {
        private string GroupCode = NMService.isGroupId;
        private int maxCount = 250;
        private int j;
        private int MajorID = -1;
        private bool changeFlgDay, changeFlgMeal, changeFlgItem;
        private bool initFlgDay, initFlgMeal, initFlgItem;
        private bool DayMsg, MealMsg, ItemMsg;
        private string OldDayMenuName = "", OldMealMenuName = "", OldItemMenuName = "";
        private OneItemMenuMaster SearchOIM = new OneItemMenuMaster();
        private DateTime orderDate = DateTime.Today;
        private int dayMenuID, MealMenuMasterID, oneItemMenuId, foodId;
        private List<int> dayMenuIDList = new List<int>(), dayMenuTimeList = new List<int>(), dayMenuNoList = new List<int>();
        private List<string> dayNoOfFoodKindList = new List<string>();
        private List<int> mealMenuMasterIDList = new List<int>(), mealMenuMasterNoList = new List<int>();
        private List<int> oneItemMenuIdList = new List<int>(), oneItemMenuNoList = new List<int>();

        public OrderSearch(SearchType searchType)
        {
            InitializeComponent();
            datDayOrder.Value = DateTime.Today;
            datMealOrder.Value = DateTime.Today;
            datItemOrder.Value = DateTime.Today;
            ShowSearch(searchType);
        }

        public List<int> DayMenuIDList => dayMenuIDList;
        public List<int> DayMenuTimeList => dayMenuTimeList;
        public List<int> DayMenuNoList => dayMenuNoList;
        public List<string> DayNoOfFoodKindList => dayNoOfFoodKindList;
        /// <summary>食数伝票: the slip name chosen for the day menus ("" for none).</summary>
        public string DayNoOfFood => cmbDayNoOfFood.Text;
        public List<int> MealMenuMasterIDList => mealMenuMasterIDList;
        public List<int> MealMenuMasterNoList => mealMenuMasterNoList;
        public List<int> OneItemMenuIdList => oneItemMenuIdList;
        public List<int> OneItemMenuNoList => oneItemMenuNoList;
        public DateTime OrderDate => orderDate;

        private void ShowSearch(SearchType searchType)
        {
            if (searchType == SearchType.ItemMenu)
            {
                InitOneItemMenuSearch();
                initFlgItem = true;
            }
            else if (searchType == SearchType.MealMenu)
            {
                pnlMealSearch.Visible = true;
                pnlItemSearch.Visible = false;
                pnlDaySearch.Visible = false;
                pnlMain.BackColor = Color.LightPink;
                FillMealFoodKindCombo();
                FillNoOfPersonsCombo();
                if (mealDateFrom.Value == null) mealDateFrom.Value = DateTime.Today;
                FillMealMenuGrid(true);
                initFlgMeal = true;
            }
            else
            {
                pnlDaySearch.Visible = true;
                pnlMealSearch.Visible = false;
                pnlItemSearch.Visible = false;
                pnlMain.BackColor = Color.FromArgb(253, 218, 62);
                FillFoodKindDayCombo();
                FillFoodKindDivDayCombo();
                FillNoOfPersonsDayCombo();
                FillNoOfFoodsDayCombo();
                if (dayDateFrom.Value == null) dayDateFrom.Value = DateTime.Today;
                FillOneDayMenuGrid(true);
                initFlgDay = true;
            }
        }

        private void FillCombos()
        {
            FillcmbCal();
            FillcmbMajorDiv();
            FillcmbMinorDiv();
            FillcmbCompany();
            FillcmbSeason();
            FillcmbKind();
            FillcmbCook();
            FillcmbMaterial();
            FillcmbNoOfPersons();
        }

        /// <summary>The columns 0 to 6 follow the order of the table built in FillMealMenuGrid.</summary>
        private void SetStyleMealMenu()
        {
            grdMealMenu.Cols[0].Caption = "選択";
            grdMealMenu.Cols[2].Caption = "年月日";
            grdMealMenu.Cols[4].Caption = "食種";
            grdMealMenu.Cols[5].Caption = "献立名";
            grdMealMenu.Cols[6].Caption = "メニュー";
            grdMealMenu.Cols[0].Width = 0;
            grdMealMenu.Cols[2].Width = 80;
            grdMealMenu.Cols[4].Width = 100;
            grdMealMenu.Cols[5].Width = 170;
            grdMealMenu.Cols[6].Width = 250;
            grdMealMenu.Cols[2].Format = "yyyy/MM/dd";
            grdMealMenu.Rows[0].Style = grdMealMenu.Styles["StyleOneDay"];
            grdMealMenu.Cols[1].Visible = false;
            grdMealMenu.Cols[3].Visible = false;
        }

        private void btnDayMenu_Click(object sender, EventArgs e)
        {
            ShowSearch(SearchType.DayMenu);
        }

        private void btnMealMenu_Click(object sender, EventArgs e)
        {
            ShowSearch(SearchType.MealMenu);
        }

        private void btnItemMenu_Click(object sender, EventArgs e)
        {
            ShowSearch(SearchType.ItemMenu);
        }

        private void DayCondition_Changed(object sender, EventArgs e)
        {
            changeFlgDay = false;
            FillOneDayMenuGrid(initFlgDay);
        }

        private void MealCondition_Changed(object sender, EventArgs e)
        {
            changeFlgMeal = false;
            FillMealMenuGrid(initFlgMeal);
        }

        private void ItemCondition_Changed(object sender, EventArgs e)
        {
            changeFlgItem = false;
            FillGrid(initFlgItem);
        }

        /// <summary>The minor divisions follow the major one chosen.</summary>
        private void cmbMajorDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            MajorID = cmbMajorDiv.SelectedValue == null ? -1 : NMService.ConvertToInt(cmbMajorDiv.SelectedValue.ToString());
            FillcmbMinorDiv();
            ItemCondition_Changed(sender, e);
        }

        /// <summary>OK takes the list of the menu kind shown; the dialog closes once a menu is under the cursor.</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (pnlItemSearch.Visible)
            {
                GetItemMenuID();
            }
            else if (pnlMealSearch.Visible)
            {
                GetMealMenuID();
            }
            else
            {
                GetDayMenuID();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            dayMenuIDList.Clear();
            mealMenuMasterIDList.Clear();
            oneItemMenuIdList.Clear();
            Close();
        }
    }
}
