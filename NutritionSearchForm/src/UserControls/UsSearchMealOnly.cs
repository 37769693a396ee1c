using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionSearchForm.UserControls
{
    /// <summary>
    /// 献立検索パネル the print and CSV screens embed: finds one day, meal or dish menu by period,
    /// food kind and name. SearchMenuType decides which kinds may be searched; WSearchMenuType
    /// tells which kind the choice is (DayMenu, MealMenu or OneItemMenu).
    /// </summary>
    public class UsSearchMealOnly : UserControl
    {
        protected const int COL_MARK = 0, COL_ID = 1, COL_DATE = 2, COL_KIND = 3, COL_NAME = 4;
        protected Button btnDay = new Button { Text = "一日献立", Location = new Point(8, 8), Size = new Size(100, 26) };
        protected Button btnMeal = new Button { Text = "一食献立", Location = new Point(112, 8), Size = new Size(100, 26) };
        protected Button btnItem = new Button { Text = "一品献立", Location = new Point(216, 8), Size = new Size(100, 26) };
        protected Date dtFrom = new Date { Location = new Point(50, 42), Width = 100, Format = new DateFormat("yyyy/MM/dd", "", ""), DisplayFormat = new DateDisplayFormat("yyyy/MM/dd", "", "") };
        protected Date dtTo = new Date { Location = new Point(172, 42), Width = 100, Format = new DateFormat("yyyy/MM/dd", "", ""), DisplayFormat = new DateDisplayFormat("yyyy/MM/dd", "", "") };
        protected ClassicComboBox cmbFoodKind = new ClassicComboBox { Location = new Point(330, 42), Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        protected TextBox txtMenuName = new TextBox { Location = new Point(550, 42), Width = 180 };
        protected C1FlexGrid grdMenu = new C1FlexGrid { Location = new Point(8, 74), AllowEditing = false, SelectionMode = SelectionModeEnum.Row, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
        protected Button btnOk = new Button { Text = "OK", Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        private SearchType searchMenuType = SearchType.DayMenu;
        private bool inited;
        private DateTime dateFrom = DateTime.Today, dateTo = DateTime.MaxValue;

        /// <summary>OK was pressed.</summary>
        public event EventHandler OnOk;

        public UsSearchMealOnly()
        {
            Size = new Size(820, 500);
            grdMenu.Size = new Size(804, 380);
            btnOk.Location = new Point(722, 462);
            Button btnSearch = new Button { Text = "検索", Location = new Point(740, 41), Size = new Size(70, 24) };
            Controls.AddRange(new Control[] { btnDay, btnMeal, btnItem, new Label { Text = "期間", Location = new Point(8, 46), Width = 40 }, dtFrom,
                new Label { Text = "～", Location = new Point(152, 46), Width = 18 }, dtTo, new Label { Text = "食種", Location = new Point(290, 46), Width = 40 }, cmbFoodKind,
                new Label { Text = "献立名", Location = new Point(500, 46), Width = 50 }, txtMenuName, btnSearch, grdMenu, btnOk });
            btnDay.Click += (s, e) => ChangeKind(SearchType.DayMenu);
            btnMeal.Click += (s, e) => ChangeKind(SearchType.MealMenu);
            btnItem.Click += (s, e) => ChangeKind(SearchType.OneItemMenu);
            btnSearch.Click += (s, e) => Search();
            txtMenuName.KeyUp += (s, e) => { if (e.KeyCode == Keys.Return) Search(); };
            grdMenu.DoubleClick += (s, e) => GridDoubleClick();
            btnOk.Click += (s, e) => Ok();
        }

        /// <summary>The group searched is the one signed in, as in SearchControl; a value set is kept aside.</summary>
        public string GroupCode
        {
            get { return NMService.isGroupId; }
            set { groupCode = value; }
        }
        private string groupCode;

        public bool ItemMsg { get; set; }
        public bool MealMsg { get; set; }
        public bool DayMsg { get; set; }
        /// <summary>The most menus a search lists.</summary>
        public int MaxMenuCount { get; set; } = 250;
        public int FoodKindIdx { get; set; }
        public string MenuName { get; set; }
        /// <summary>The food kind chosen on OK, and its name.</summary>
        public int FoodKindCode { get; private set; } = -1;
        public string FoodKindItem { get; private set; } = "";
        public int DayMenuID { get; set; } = -1;
        public int MealMenuMasterID { get; set; } = -1;
        public int OneItemMenuId { get; set; } = -1;
        public SearchType WSearchMenuType { get; set; } = SearchType.DayMenu;

        public DateTime DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        /// <summary>DateTime.MaxValue leaves the period open.</summary>
        public DateTime DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }

        public SearchType SearchMenuType
        {
            get { return searchMenuType; }
            set
            {
                searchMenuType = value;
                if (inited) ApplyType();
            }
        }

        /// <summary>A panel its host does not set up itself starts with the conditions it was given.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!inited) InitDsp();
        }

        /// <summary>Shows the stored conditions and searches with them.</summary>
        public void InitDsp()
        {
            dtFrom.Value = null;
            dtTo.Value = null;
            if (dateFrom > DateTime.MinValue) dtFrom.Value = dateFrom;
            if (dateTo < DateTime.MaxValue) dtTo.Value = dateTo;
            if (cmbFoodKind.Items.Count == 0) DBService.FillCombo(cmbFoodKind, "Select FoodKindID,FoodKindName From FoodKindMaster ORDER BY FoodKindCode ");
            cmbFoodKind.SelectedIndex = FoodKindIdx < cmbFoodKind.Items.Count ? FoodKindIdx : -1;
            txtMenuName.Text = MenuName ?? "";
            inited = true;
            ApplyType();
        }

        /// <summary>
        /// One kind only (day for the calendar and supplies searches, meal or dish for their own
        /// searches), or all three for DayMenu, DayKondate and All.
        /// </summary>
        private void ApplyType()
        {
            SearchType t = searchMenuType;
            bool item = t == SearchType.OneITEM || t == SearchType.OneItemMenu || t == SearchType.ItemMenu;
            bool meal = t == SearchType.OneMEAL || t == SearchType.MealMenu || t == SearchType.MEAL_MENU;
            bool all = t == SearchType.DayMenu || t == SearchType.All || t == SearchType.DayKondate;
            btnDay.Visible = all || !item && !meal;
            btnMeal.Visible = all || meal;
            btnItem.Visible = all || item;
            ChangeKind(item ? SearchType.OneItemMenu : meal ? SearchType.MealMenu : SearchType.DayMenu);
        }

        private void ChangeKind(SearchType kind)
        {
            WSearchMenuType = kind;
            btnDay.Enabled = kind != SearchType.DayMenu;
            btnMeal.Enabled = kind != SearchType.MealMenu;
            btnItem.Enabled = kind != SearchType.OneItemMenu;
            BackColor = kind == SearchType.OneItemMenu ? Color.PaleTurquoise : Color.Honeydew;
            Search();
        }

        private static DateTime RangeDate(Date box, DateTime open)
        {
            return box.Value != null && box.Text.IndexOf("_") < 0 ? ((DateTime)box.Value).Date : open;
        }

        /// <summary>Lists the menus of the current kind that meet the conditions.</summary>
        protected void Search()
        {
            DateTime from = RangeDate(dtFrom, DateTime.MinValue), to = RangeDate(dtTo, DateTime.MaxValue);
            int kind = cmbFoodKind.SelectedValue != null ? Convert.ToInt32(cmbFoodKind.SelectedValue) : -1;
            string name = txtMenuName.Text.Trim();
            List<object[]> rows = new List<object[]>();
            if (WSearchMenuType == SearchType.DayMenu)
            {
                List<int> seen = new List<int>();
                foreach (OneDayMenuData d in OneDayMenuDataManager.GetListDetail(GroupCode, from, to, kind, name, 2, false) ?? new List<OneDayMenuData>())
                {
                    if (seen.Contains(d.OneDayMenuID)) continue;
                    seen.Add(d.OneDayMenuID);
                    rows.Add(new object[] { d.OneDayMenuID, d.MenuDate, d.FoodKind != null ? d.FoodKind.FoodKindName : "", d.MenuName });
                }
            }
            else if (WSearchMenuType == SearchType.MealMenu)
            {
                foreach (OneMealMenuMaster m in OneMealMenuMasterManager.GetListDetail(GroupCode, from, to, kind, name, 2) ?? new List<OneMealMenuMaster>())
                {
                    rows.Add(new object[] { m.MealMenuMasterID, m.MenuDate, m.FoodKind != null ? m.FoodKind.FoodKindName : "", m.MenuName });
                }
            }
            else
            {
                OneItemMenuMaster cond = new OneItemMenuMaster { Name = name != "" ? name : null, FoodKind = kind, MajorDivisionID = -1, MinorDivisionID = -1, CompanyID = -1,
                    ItemClassificationID1 = -1, ItemClassificationID2 = -1, ItemClassificationID3 = -1, ItemClassificationID4 = -1 };
                if (from > DateTime.MinValue) cond.DateFrom = from;
                if (to < DateTime.MaxValue) cond.DateTo = to;
                foreach (OneItemMenuMaster m in OneItemMenuMasterManager.GetList(GroupCode, cond, 1) ?? OneItemMenuMasterManager.GetList(GroupCode, cond, 2) ?? new List<OneItemMenuMaster>())
                {
                    rows.Add(new object[] { m.OneItemMasterID, m.ItemCreationDate, m.FoodKindName, m.Name });
                }
            }
            if (rows.Count > MaxMenuCount)
            {
                bool msg = WSearchMenuType == SearchType.DayMenu ? DayMsg : WSearchMenuType == SearchType.MealMenu ? MealMsg : ItemMsg;
                if (msg) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                rows.Clear();
            }
            DayMsg = MealMsg = ItemMsg = true;

            grdMenu.Cols.Count = 5;
            grdMenu.Cols.Fixed = 1;
            grdMenu.Rows.Count = 1;
            grdMenu.Rows.Fixed = 1;
            grdMenu.Rows.Count = Math.Max(rows.Count + 1, 2);
            string[] titles = { "ID", "年月日", "食種", "献立名" };
            int[] widths = { 0, 90, 160, 500 };
            for (int c = 1; c < 5; c++)
            {
                grdMenu[0, c] = titles[c - 1];
                grdMenu.Cols[c].Width = widths[c - 1];
                for (int r = 0; r < rows.Count; r++) grdMenu[r + 1, c] = rows[r][c - 1];
            }
            grdMenu.Cols[COL_ID].Visible = false;
            grdMenu.Cols[COL_MARK].Width = 24;
            grdMenu.Cols[COL_DATE].Format = "yyyy/MM/dd";
            grdMenu.Row = rows.Count > 0 ? 1 : -1;
        }

        protected int RowId(int row)
        {
            int id;
            return row > 0 && row < grdMenu.Rows.Count && int.TryParse(Convert.ToString(grdMenu[row, COL_ID]), out id) ? id : 0;
        }

        protected virtual void GridDoubleClick()
        {
            if (RowId(grdMenu.Row) > 0) Ok();
        }

        /// <summary>Keeps the conditions, takes the choice of the current kind and tells the host.</summary>
        protected void Ok()
        {
            dateFrom = RangeDate(dtFrom, DateTime.MinValue);
            dateTo = RangeDate(dtTo, DateTime.MaxValue);
            FoodKindIdx = cmbFoodKind.SelectedIndex;
            FoodKindCode = cmbFoodKind.SelectedValue != null ? Convert.ToInt32(cmbFoodKind.SelectedValue) : -1;
            FoodKindItem = cmbFoodKind.Text;
            MenuName = txtMenuName.Text;
            if (!TakeChoice()) return;
            if (OnOk != null) OnOk(this, EventArgs.Empty);
        }

        /// <summary>False when no menu row is chosen: OK then does nothing, as the double click.</summary>
        protected virtual bool TakeChoice()
        {
            int id = RowId(grdMenu.Row);
            if (id <= 0) return false;
            DayMenuID = WSearchMenuType == SearchType.DayMenu ? id : -1;
            MealMenuMasterID = WSearchMenuType == SearchType.MealMenu ? id : -1;
            OneItemMenuId = WSearchMenuType == SearchType.OneItemMenu ? id : -1;
            return true;
        }
    }
}
