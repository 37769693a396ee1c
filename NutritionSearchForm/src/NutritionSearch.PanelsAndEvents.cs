using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionManagement.Classes.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionSearchForm
{
    /// <summary>
    /// 検索画面: the controls InitializeComponent creates, the choice the caller reads after
    /// ShowDialog, and the handlers the designer wires.
    /// </summary>
    public partial class NutritionSearch : Form
    {
        private System.Windows.Forms.Panel pnlItemSearch, pnlMealSearch, pnlGroupSearch, pnlFoodSearch, pnlDaySearch, pnlWeekMenuSearch, pnlItemWSearch, pnlFoodWSearch, pnlMain;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFoodKind, cmbCook, cmbMaterial, cmbKind, cmbItemCal, cmbSeason, cmbCompany, cmbMinorDiv, cmbMajorDiv, cmbMealFoodKind, cmbFoodGroup, cmbDayFoodKind, cmbItemWFoodKind, cmbItemWCook, cmbItemWMaterial, cmbItemWKind, cmbItemWCal, cmbItemWSeason, cmbItemWCompany, cmbItemWMinorDiv, cmbItemWMajorDiv, cmbFoodWGroup;
        private System.Windows.Forms.Label label29, lblItemKeyWord2, lblItemMenuDay, lblItemMenuFrom, lblItemCompany, label7, label4, label6, label12, label8, lblItemMinorDiv, label5, lblItemMajorDiv, lblItemKeyWord1, lblItemMenuName, lblMaalDate, lblMealDayFrom, lblMealFoodKind, lblMealMenuName, label17, lblFoodnumber, lblhiragana, lblFoodGroup, lblDayMenuName, lblDayFoodKind, lblDayDateFrom, lblDayDate, label1, label3, label9, label28, label19, label20, label18, label2, label10, label11, label13, label14, label15, label16, label21, label23, label24, label25, label22, label26, label27;
        private GrapeCity.Win.Input.Interop.Date itemDateTo, itemDateFrom, mealDateTo, mealDateFrom, dayDateTo, dayDateFrom, weekDateTo, weekDateFrom, itemWDateTo, itemWDateFrom;
        private GrapeCity.Win.Input.Interop.Edit edKeyWord2, edKeyWord1, edName, edItemWKeyWord2, edItemWKeyWord1, edItemWName;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItemMenu, grdMealMenu, grdFoodGroup, grdFood, grdDayMenu, grdWeekGroupMenu, grdItemWMenu, grdFoodW;
        private System.Windows.Forms.TextBox txtMealMenuName, txtGroupName, txtFoodNumber, txtFurigana, txtDayMenuName, txtWeekGroupName, txtFoodWNumber, txtFoodWFurigana;
        private System.Windows.Forms.Button btnItemMenu, btnFood, btnMealMenu, btnDayMenu, btnGroup, btnCancel, btnOK, btnDeleteList, btnDeleteListAll;
        private System.Windows.Forms.ListView listItemMenu, listFoodMenu;
        private System.Windows.Forms.ColumnHeader 献立名, ID, columnHeader1, columnHeader2;

        // Loop counters shared by the fillers, the major division that picks the minor list, and
        // the "already searched" flags: a filler runs only while its flag is false.
        private int i, j, MajorID = -1;
        private bool selectW, changeFlgDay, changeFlgMeal, changeFlgItem, changeFlgWeek;
        // False while a panel is being set up, so the change events its filling raises search nothing.
        private bool initFlg;
        private string oldText = "";
        private List<List<OneItemMenuMeterialMaster>> foodGroupList = new List<List<OneItemMenuMeterialMaster>>();
        private FrmNaviContlor frmNavi;

        public NutritionSearch()
        {
            InitializeComponent();
        }

        private string GroupCode
        {
            get { return NMService.isGroupId; }
        }

        /// <summary>true: the dish and food panels collect several picks in a list.</summary>
        public bool SelectW
        {
            get { return selectW; }
            set { selectW = value; }
        }

        public bool ItemMsg { get; set; }
        public bool MealMsg { get; set; }
        public bool DayMsg { get; set; }
        public SearchType SearchMenuType { get; set; } = SearchType.ItemMenu;
        public string NaviGamenName { get; set; } = "";
        public int NaviLevel { get; set; }
        public int NaviSyoriKbn { get; set; }

        // The choice: a group of materials, one dish, one food, one meal, one day, one week group,
        // the foods of the food list or the dishes of the dish list.
        public bool IsGroupSelected { get; private set; }
        public List<OneItemMenuMeterialMaster> ItemMenuMeterialMasterList { get; private set; } = new List<OneItemMenuMeterialMaster>();
        public int OneItemMenuId { get; private set; }
        public int FoodId { get; private set; }
        public string FoodName { get; private set; } = "";
        public string FoodNumber { get; private set; } = "";
        public int MealMenuMasterID { get; private set; }
        public int DayMenuID { get; private set; }
        public int WeekMenuID { get; private set; }
        public List<int> OneItemMenuIdList { get; private set; } = new List<int>();
        public List<int> OneMealMenuIdList { get; private set; } = new List<int>();

        private void NutritionSearch_Load(object sender, EventArgs e)
        {
            // Every opening starts with nothing chosen, so a cancelled search returns nothing.
            IsGroupSelected = false;
            ItemMenuMeterialMasterList = new List<OneItemMenuMeterialMaster>();
            OneItemMenuId = FoodId = MealMenuMasterID = DayMenuID = WeekMenuID = 0;
            FoodName = FoodNumber = "";
            OneItemMenuIdList = new List<int>();
            OneMealMenuIdList = new List<int>();
            listItemMenu.Items.Clear();
            listFoodMenu.Items.Clear();
            switch (SearchMenuType)
            {
                case SearchType.Food:
                case SearchType.MenuSearch: ShowPanel(btnFood); break;
                case SearchType.MealMenu: ShowPanel(btnMealMenu); break;
                case SearchType.DayMenu: ShowPanel(btnDayMenu); break;
                case SearchType.FoodGroup: ShowPanel(btnGroup); break;
                case SearchType.WeekMenu: ShowPanel(null); break;
                default: ShowPanel(btnItemMenu); break;
            }
            // The caller's guide window is closed while this dialog is open; with a level set, the
            // dialog shows its own beside it, as the main screen does.
            if (NaviLevel > 0 && NMService.isNaviDsp)
            {
                frmNavi = new FrmNaviContlor(NaviGamenName, Top, Left + Width + 10, NaviLevel);
                frmNavi.NaviListSet(NaviGamenName, Top, Left, NaviLevel, NaviSyoriKbn);
                frmNavi.Show();
            }
        }

        private void NutritionSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmNavi != null)
            {
                frmNavi.Close();
                frmNavi = null;
            }
        }

        private void NutritionSearch_ResizeEnd(object sender, EventArgs e)
        {
            if (frmNavi != null) frmNavi.MainMove(Top, Left + Width + 10);
        }

        /// <summary>
        /// Shows the panel of the given switch button (null: the week menu panel) with a fresh
        /// search, and leaves the other switch buttons usable.
        /// </summary>
        private void ShowPanel(Button btn)
        {
            changeFlgDay = changeFlgMeal = changeFlgItem = changeFlgWeek = false;
            initFlg = false;
            if (btn == btnFood) InitFoodSearch();
            else if (btn == btnMealMenu) InitOneMealMenuSearch();
            else if (btn == btnDayMenu) InitOneDayMenuSearch();
            else if (btn == btnGroup) InitFoodGroupSearch();
            else if (btn == btnItemMenu) InitOneItemMenuSearch();
            else InitWeekMenuSearch();
            foreach (Button b in new[] { btnItemMenu, btnFood, btnMealMenu, btnDayMenu, btnGroup }) b.Enabled = b != btn;
            initFlg = true;
        }

        private bool InitFoodSearch()
        {
            pnlItemSearch.Visible = false;
            pnlItemWSearch.Visible = false;
            pnlMealSearch.Visible = false;
            pnlDaySearch.Visible = false;
            pnlGroupSearch.Visible = false;
            pnlWeekMenuSearch.Visible = false;
            // The designer keeps the single-pick food panel below the form; it opens where the others do.
            pnlFoodSearch.Location = pnlMealSearch.Location;
            pnlFoodSearch.Visible = !selectW;
            pnlFoodWSearch.Visible = selectW;
            SelectListBtn(selectW);
            pnlMain.BackColor = pnlFoodSearch.BackColor;
            FiilCombo();
            if (selectW) FillSearchFoodWGrid(); else FillSearchFoodGrid();
            return true;
        }

        /// <summary>The list delete buttons belong to the panels with a pick list.</summary>
        private void SelectListBtn(bool visible)
        {
            btnDeleteList.Visible = visible;
            btnDeleteListAll.Visible = visible;
        }

        private void FillItemCombos()
        {
            FillItemComboCal();
            FillItemComboMajorDiv();
            FillcmbCompany();
            FillcmbSeason();
            FillcmbKind();
            FillcmbMaterial();
            FillcmbCook();
            if (!selectW) FillcmbFoodKind();
        }

        /// <summary>Rounds half away from zero (四捨五入) to the given number of decimals.</summary>
        private double ToHalfAdjust(double dValue, int iDigits)
        {
            return Math.Round(dValue, iDigits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The dish search of the list panel: the same conditions and columns as FillItemMenuGrid,
        /// read from the W controls.
        /// </summary>
        private void FillItemWMenuGrid(bool rFlgItem)
        {
            if (changeFlgItem || !rFlgItem) return;
            changeFlgItem = true;
            OneItemMenuMaster cond = new OneItemMenuMaster();
            cond.Calorie = cmbItemWCal.SelectedIndex;
            cond.Name = edItemWName.Text.Trim().Length != 0 ? edItemWName.Text.Trim() : null;
            cond.MajorDivKW = edItemWKeyWord1.Text.Trim().Length != 0 ? edItemWKeyWord1.Text.Trim() : null;
            cond.MinorDivKW = edItemWKeyWord2.Text.Trim().Length != 0 ? edItemWKeyWord2.Text.Trim() : null;
            cond.CompanyKW = null;
            if (cmbItemWMajorDiv.Items.Count != 0) cond.MajorDivisionID = Convert.ToInt32(cmbItemWMajorDiv.SelectedItem.Value);
            if (cmbItemWMinorDiv.Items.Count != 0) cond.MinorDivisionID = Convert.ToInt32(cmbItemWMinorDiv.SelectedItem.Value);
            if (cmbItemWFoodKind.Items.Count != 0) cond.FoodKind = Convert.ToInt32(cmbItemWFoodKind.SelectedItem.Value);
            if (cmbItemWCompany.Items.Count != 0) cond.CompanyID = Convert.ToInt32(cmbItemWCompany.SelectedItem.Value);
            if (cmbItemWSeason.Items.Count != 0) cond.ItemClassificationID1 = Convert.ToInt32(cmbItemWSeason.SelectedItem.Value);
            if (cmbItemWKind.Items.Count != 0) cond.ItemClassificationID4 = Convert.ToInt32(cmbItemWKind.SelectedItem.Value);
            if (cmbItemWMaterial.Items.Count != 0) cond.ItemClassificationID3 = Convert.ToInt32(cmbItemWMaterial.SelectedItem.Value);
            if (cmbItemWCook.Items.Count != 0) cond.ItemClassificationID2 = Convert.ToInt32(cmbItemWCook.SelectedItem.Value);
            if (itemWDateFrom.Text.IndexOf("_") < 0 && itemWDateFrom.Value != null) cond.DateFrom = (DateTime)itemWDateFrom.Value;
            if (itemWDateTo.Text.IndexOf("_") < 0 && itemWDateTo.Value != null) cond.DateTo = (DateTime)itemWDateTo.Value;

            DataTable dt = new DataTable();
            foreach (string name in new[] { "OneItemMenuMasterID", " ", "名称", "食種", "熱量", "蛋白質", "脂質", "炭水化物", "食塩" }) dt.Columns.Add(name);
            // Mode 2 is asked only when mode 1 finds nothing, as on the single-pick panel.
            List<OneItemMenuMaster> list = OneItemMenuMasterManager.GetList(GroupCode, cond, 1) ?? OneItemMenuMasterManager.GetList(GroupCode, cond, 2);
            if (list != null && list.Count > NMService.SearchMax)
            {
                if (ItemMsg) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
            }
            else if (list != null)
            {
                foreach (OneItemMenuMaster item in list)
                {
                    dt.Rows.Add(item.OneItemMasterID, item.Allergy > 0 ? "●" : "", item.Name, item.FoodKindName, ToHalfAdjust(item.Calorie, 0),
                        ToHalfAdjust(item.Protein, 1), ToHalfAdjust(item.Fat, 1), ToHalfAdjust(item.Sugar, 1), ToHalfAdjust(item.Salt, 1));
                }
            }
            ItemMsg = true;
            while (dt.Rows.Count < 24) dt.Rows.Add(dt.NewRow());
            grdItemWMenu.DataSource = dt;
            grdItemWMenu.Cols[0].Visible = false;
            bool allergy = OptionService.blOption[Convert.ToInt32(OptionType.Allergy)];
            grdItemWMenu.Cols[1].Width = allergy ? 20 : 0;
            grdItemWMenu.Cols[1].Visible = allergy;
            grdItemWMenu.Cols[2].Width = allergy ? 130 : 150;
            for (int c = 3; c < 9; c++) grdItemWMenu.Cols[c].Width = 75;
        }

        /// <summary>
        /// Lists the bracketed material groups (┓ … ┛) of the saved dishes whose group name
        /// holds the text typed. Row 0 is data; column 4 keeps the group's place in foodGroupList.
        /// </summary>
        private void FillfoodGroupGrid()
        {
            string name = txtGroupName.Text.Trim();
            List<OneItemMenuMeterialMaster> list = OneItemMenuMeterialMasterManager.GetListDetail(GroupCode);
            Dictionary<int, string> dishes = new Dictionary<int, string>();
            List<OneItemMenuMaster> dishList = OneItemMenuMasterManager.GetList(GroupCode);
            if (dishList != null) foreach (OneItemMenuMaster dish in dishList) dishes[dish.OneItemMasterID] = dish.Name;

            foodGroupList = new List<List<OneItemMenuMeterialMaster>>();
            if (list != null)
            {
                foreach (OneItemMenuMeterialMaster m in list)
                {
                    List<OneItemMenuMeterialMaster> last = foodGroupList.Count > 0 ? foodGroupList[foodGroupList.Count - 1] : null;
                    if (last == null || (m.Parenthesis ?? "").Trim() == "┓" || last[0].OneItemMenuMasterID != m.OneItemMenuMasterID)
                    {
                        foodGroupList.Add(last = new List<OneItemMenuMeterialMaster>());
                    }
                    last.Add(m);
                }
            }
            DataTable dt = new DataTable();
            foreach (string col in new[] { "GroupName", "FoodNumber", "IngredientName", "QuantityConsumed", "GroupNo", "Parenthesis", "MenuName", "Allergy", "OneItemMenuMasterID", "FoodID" }) dt.Columns.Add(col);
            for (int g = 0; g < foodGroupList.Count; g++)
            {
                string groupName = foodGroupList[g][0].GroupName ?? "";
                if (name != "" && groupName.IndexOf(name) < 0) continue;
                foreach (OneItemMenuMeterialMaster m in foodGroupList[g])
                {
                    string dish;
                    dishes.TryGetValue(m.OneItemMenuMasterID, out dish);
                    dt.Rows.Add(groupName, m.FoodNumber, m.IngredientName, m.QuantityConsumed, g, m.Parenthesis, dish, m.Allergy > 0 ? "●" : "", m.OneItemMenuMasterID, m.FoodID);
                }
            }
            grdFoodGroup.DataSource = dt;
        }

        /// <summary>The number in the given column of the grid's current row; 0 on a blank row.</summary>
        private static int RowId(C1FlexGrid grd, int col)
        {
            int id;
            return grd.Row >= grd.Rows.Fixed && grd.Row < grd.Rows.Count && int.TryParse(Convert.ToString(grd[grd.Row, col]), out id) ? id : 0;
        }

        /// <summary>Takes the choice of the panel on show: the current row, or the pick list.</summary>
        private void PickRow()
        {
            if (pnlItemSearch.Visible) OneItemMenuId = RowId(grdItemMenu, 0);
            else if (pnlMealSearch.Visible) MealMenuMasterID = RowId(grdMealMenu, 0);
            else if (pnlDaySearch.Visible) DayMenuID = RowId(grdDayMenu, 0);
            else if (pnlWeekMenuSearch.Visible) WeekMenuID = RowId(grdWeekGroupMenu, 0);
            else if (pnlFoodSearch.Visible)
            {
                FoodId = RowId(grdFood, 0);
                if (FoodId > 0)
                {
                    FoodNumber = Convert.ToString(grdFood[grdFood.Row, "FoodNumber"]);
                    FoodName = Convert.ToString(grdFood[grdFood.Row, "FoodName"]);
                }
            }
            else if (pnlGroupSearch.Visible && grdFoodGroup.Row >= 0 && grdFoodGroup.Row < grdFoodGroup.Rows.Count)
            {
                ItemMenuMeterialMasterList = foodGroupList[RowId(grdFoodGroup, 4)];
                IsGroupSelected = true;
            }
            else if (pnlItemWSearch.Visible || pnlFoodWSearch.Visible)
            {
                List<int> ids = pnlItemWSearch.Visible ? OneMealMenuIdList : OneItemMenuIdList;
                foreach (ListViewItem item in (pnlItemWSearch.Visible ? listItemMenu : listFoodMenu).Items) ids.Add(Convert.ToInt32(item.SubItems[1].Text));
            }
        }

        /// <summary>A double click or Enter on a result row: picks and closes, or adds to the pick list.</summary>
        private void GridChoose(C1FlexGrid grd)
        {
            if (RowId(grd, 0) <= 0) return;
            if (grd == grdItemWMenu || grd == grdFoodW)
            {
                ListView list = grd == grdFoodW ? listFoodMenu : listItemMenu;
                list.Items.Add(new ListViewItem(new[] { Convert.ToString(grd[grd.Row, grd == grdFoodW ? 3 : 2]), RowId(grd, 0).ToString() }));
                return;
            }
            PickRow();
            Close();
        }

        /// <summary>A condition changed: the panel on show searches again.</summary>
        private void Changed()
        {
            changeFlgDay = changeFlgMeal = changeFlgItem = changeFlgWeek = false;
            Refill();
        }

        /// <summary>Searches the panel on show again unless its result already fits its conditions.</summary>
        private void Refill()
        {
            if (!initFlg) return;
            if (pnlItemSearch.Visible) FillItemMenuGrid(true);
            else if (pnlItemWSearch.Visible) FillItemWMenuGrid(true);
            else if (pnlMealSearch.Visible) FillMealMenuGrid(true);
            else if (pnlDaySearch.Visible) FillOneDayMenuGrid(true);
            else if (pnlWeekMenuSearch.Visible) FillOneWeekMenuGrid(true);
            else if (pnlGroupSearch.Visible) FillfoodGroupGrid();
            else if (pnlFoodSearch.Visible) FillSearchFoodGrid();
            else if (pnlFoodWSearch.Visible) FillSearchFoodWGrid();
        }

        // A text condition searches on Enter or on leaving the box, when its text changed.
        private void TextEnter(Control box) { oldText = box.Text; }
        private void TextDone(Control box)
        {
            if (oldText == box.Text) return;
            oldText = box.Text;
            Changed();
        }
        private void TextKeyUp(Control box, KeyEventArgs e) { if (e.KeyCode == Keys.Return) TextDone(box); }
        private static void DownToGrid(KeyEventArgs e, C1FlexGrid grd) { if (e.KeyCode == Keys.Down) grd.Focus(); }
        private void GridKeyDown(KeyEventArgs e, C1FlexGrid grd) { if (e.KeyCode == Keys.Return) GridChoose(grd); }

        private void MajorDivChanged(GrapeCity.Win.Input.Interop.ClassicComboBox cmb)
        {
            if (cmb.SelectedValue == null) return;
            MajorID = Convert.ToInt32(cmb.SelectedValue);
            FillcmbMinorDiv();
            Changed();
        }

        private void btnItemSearch_Click(object sender, EventArgs e) { ItemMsg = false; ShowPanel(btnItemMenu); }
        private void btnFoodSearch_Click(object sender, EventArgs e) { ShowPanel(btnFood); }
        private void btnMealSearch_Click(object sender, EventArgs e) { MealMsg = false; ShowPanel(btnMealMenu); }
        private void btnDaySearch_Click(object sender, EventArgs e) { DayMsg = false; ShowPanel(btnDayMenu); }
        private void btnGroupSearch_Click(object sender, EventArgs e) { ShowPanel(btnGroup); }
        private void btnOK_Click(object sender, EventArgs e) { PickRow(); Close(); }
        private void btnCancel_Click(object sender, EventArgs e) { Close(); }

        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            ListView list = pnlItemWSearch.Visible ? listItemMenu : listFoodMenu;
            foreach (ListViewItem item in new List<ListViewItem>(System.Linq.Enumerable.Cast<ListViewItem>(list.CheckedItems))) list.Items.Remove(item);
        }

        private void btnDeleteListAll_Click(object sender, EventArgs e)
        {
            (pnlItemWSearch.Visible ? listItemMenu : listFoodMenu).Items.Clear();
        }

        // 一品献立
        private void cmbFoodKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbCook_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbMaterial_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemCal_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbSeason_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbMinorDiv_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbMajorDiv_SelectedIndexChanged(object sender, EventArgs e) { MajorDivChanged(cmbMajorDiv); }
        private void itemDateTo_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void itemDateTo_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdItemMenu); }
        private void itemDateTo_KeyUp(object sender, KeyEventArgs e) { }
        private void itemDateFrom_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void itemDateFrom_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdItemMenu); }
        private void itemDateFrom_KeyUp(object sender, KeyEventArgs e) { }
        private void edMajorKW_TextChanged(object sender, EventArgs e) { Changed(); }
        private void edMinorKW_TextChanged(object sender, EventArgs e) { Changed(); }
        private void edName_TextChanged(object sender, EventArgs e) { }
        private void edName_Enter(object sender, EventArgs e) { TextEnter(edName); }
        private void edName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(edName, e); }
        private void edName_Leave(object sender, EventArgs e) { TextDone(edName); }
        private void grdItemMenu_DoubleClick(object sender, EventArgs e) { GridChoose(grdItemMenu); }
        private void grdItemMenu_KeyDown(object sender, KeyEventArgs e) { GridKeyDown(e, grdItemMenu); }
        private void grdItemMenu_KeyUp(object sender, KeyEventArgs e) { }

        // 一品献立（複数選択）
        private void cmbItemWFoodKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWCook_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWMaterial_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWCal_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWSeason_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWCompany_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWMinorDiv_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void cmbItemWMajorDiv_SelectedIndexChanged(object sender, EventArgs e) { MajorDivChanged(cmbItemWMajorDiv); }
        private void itemWDateTo_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void itemWDateTo_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdItemWMenu); }
        private void itemWDateTo_KeyUp(object sender, KeyEventArgs e) { }
        private void itemWDateFrom_ValueChanged(object sender, EventArgs e) { changeFlgItem = false; }
        private void itemWDateFrom_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdItemWMenu); }
        private void itemWDateFrom_KeyUp(object sender, KeyEventArgs e) { }
        private void itemWDateFrom_Leave(object sender, EventArgs e) { Refill(); }
        private void edItemWKeyWord1_TextChanged(object sender, EventArgs e) { Changed(); }
        private void edItemWKeyWord2_TextChanged(object sender, EventArgs e) { Changed(); }
        private void edItemWName_TextChanged(object sender, EventArgs e) { }
        private void edItemWName_Enter(object sender, EventArgs e) { TextEnter(edItemWName); }
        private void edItemWName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(edItemWName, e); }
        private void edItemWName_Leave(object sender, EventArgs e) { TextDone(edItemWName); }
        private void grdItemMenuW_DoubleClick(object sender, EventArgs e) { GridChoose(grdItemWMenu); }

        // 一食献立
        private void mealDateTo_ValueChanged(object sender, EventArgs e) { Changed(); }
        private void mealDateTo_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdMealMenu); }
        private void mealDateTo_KeyUp(object sender, KeyEventArgs e) { }
        private void mealDateFrom_ValueChanged(object sender, EventArgs e) { changeFlgMeal = false; }
        private void mealDateFrom_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdMealMenu); }
        private void mealDateFrom_KeyUp(object sender, KeyEventArgs e) { }
        private void mealDateFrom_Leave(object sender, EventArgs e) { Refill(); }
        private void cmbMealFoodKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void txtMealMenuName_TextChanged(object sender, EventArgs e) { }
        private void txtMealMenuName_Enter(object sender, EventArgs e) { TextEnter(txtMealMenuName); }
        private void txtMealMenuName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtMealMenuName, e); }
        private void txtMealMenuName_Leave(object sender, EventArgs e) { TextDone(txtMealMenuName); }
        private void grdMealMenu_DoubleClick(object sender, EventArgs e) { GridChoose(grdMealMenu); }
        private void grdMealMenu_KeyDown(object sender, KeyEventArgs e) { GridKeyDown(e, grdMealMenu); }
        private void grdMealMenu_KeyUp(object sender, KeyEventArgs e) { }

        // 一日献立
        private void dayDateTo_ValueChanged(object sender, EventArgs e) { changeFlgDay = false; }
        private void dayDateTo_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdDayMenu); }
        private void dayDateTo_KeyUp(object sender, KeyEventArgs e) { }
        private void dayDateTo_Leave(object sender, EventArgs e) { Refill(); }
        private void dayDateFrom_ValueChanged(object sender, EventArgs e) { changeFlgDay = false; }
        private void dayDateFrom_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdDayMenu); }
        private void dayDateFrom_KeyUp(object sender, KeyEventArgs e) { }
        private void dayDateFrom_Leave(object sender, EventArgs e) { Refill(); }
        private void cmbDayFoodKind_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void txtDayMenuName_TextChanged(object sender, EventArgs e) { }
        private void txtDayMenuName_Enter(object sender, EventArgs e) { TextEnter(txtDayMenuName); }
        private void txtDayMenuName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtDayMenuName, e); }
        private void txtDayMenuName_Leave(object sender, EventArgs e) { TextDone(txtDayMenuName); }
        private void grdDayMenu_DoubleClick(object sender, EventArgs e) { GridChoose(grdDayMenu); }
        private void grdDayMenu_KeyDown(object sender, KeyEventArgs e) { GridKeyDown(e, grdDayMenu); }
        private void grdDayMenu_KeyUp(object sender, KeyEventArgs e) { }

        // 週献立
        private void weekDateTo_ValueChanged(object sender, EventArgs e) { changeFlgWeek = false; }
        private void weekDateTo_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdWeekGroupMenu); }
        private void weekDateTo_KeyUp(object sender, KeyEventArgs e) { }
        private void weekDateTo_Leave(object sender, EventArgs e) { Refill(); }
        private void weekDateFrom_ValueChanged(object sender, EventArgs e) { changeFlgWeek = false; }
        private void weekDateFrom_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdWeekGroupMenu); }
        private void weekDateFrom_KeyUp(object sender, KeyEventArgs e) { }
        private void weekDateFrom_Leave(object sender, EventArgs e) { Refill(); }
        private void txtWeekGroupName_TextChanged(object sender, EventArgs e) { }
        private void txtWeekGroupName_Enter(object sender, EventArgs e) { TextEnter(txtWeekGroupName); }
        private void txtWeekGroupName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtWeekGroupName, e); }
        private void txtWeekGroupName_Leave(object sender, EventArgs e) { TextDone(txtWeekGroupName); }
        private void grdWeekGroupMenu_DoubleClick(object sender, EventArgs e) { GridChoose(grdWeekGroupMenu); }
        private void grdWeekGroupMenu_KeyDown(object sender, KeyEventArgs e) { GridKeyDown(e, grdWeekGroupMenu); }
        private void grdWeekGroupMenu_KeyUp(object sender, KeyEventArgs e) { }

        // グループ
        private void txtGroupName_TextChanged(object sender, EventArgs e) { }
        private void txtGroupName_Enter(object sender, EventArgs e) { TextEnter(txtGroupName); }
        private void txtGroupName_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtGroupName, e); }
        private void txtGroupName_Leave(object sender, EventArgs e) { TextDone(txtGroupName); }
        private void grdFoodGroup_Click(object sender, EventArgs e) { }
        private void grdFoodGroup_DoubleClick(object sender, EventArgs e)
        {
            if (grdFoodGroup.Row < 0 || grdFoodGroup.Row >= grdFoodGroup.Rows.Count) return;
            PickRow();
            Close();
        }

        // 食品
        private void cmbFoodGroup_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void txtFoodNumber_TextChanged(object sender, EventArgs e) { }
        private void txtFoodNumber_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdFood); }
        private void txtFoodNumber_KeyUp(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) Changed(); }
        private void txtFurigana_TextChanged(object sender, EventArgs e) { }
        private void txtFurigana_Enter(object sender, EventArgs e) { TextEnter(txtFurigana); }
        private void txtFurigana_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdFood); }
        private void txtFurigana_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtFurigana, e); }
        private void txtFurigana_Leave(object sender, EventArgs e) { TextDone(txtFurigana); }
        private void grdFood_DoubleClick(object sender, EventArgs e) { GridChoose(grdFood); }
        private void grdFood_KeyDown(object sender, KeyEventArgs e) { GridKeyDown(e, grdFood); }
        private void grdFood_KeyUp(object sender, KeyEventArgs e) { }

        // 食品（複数選択）
        private void pnlFoodWSearch_Paint(object sender, PaintEventArgs e) { }
        private void cmbFoodWGroup_SelectedIndexChanged(object sender, EventArgs e) { Changed(); }
        private void txtFoodWNumber_TextChanged(object sender, EventArgs e) { }
        private void txtFoodWNumber_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdFoodW); }
        private void txtFoodWNumber_KeyUp(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) Changed(); }
        private void txtFoodWFurigana_TextChanged(object sender, EventArgs e) { }
        private void txtFoodWFurigana_Enter(object sender, EventArgs e) { TextEnter(txtFoodWFurigana); }
        private void txtFoodWFurigana_KeyDown(object sender, KeyEventArgs e) { DownToGrid(e, grdFoodW); }
        private void txtFoodWFurigana_KeyUp(object sender, KeyEventArgs e) { TextKeyUp(txtFoodWFurigana, e); }
        private void txtFoodWFurigana_Leave(object sender, EventArgs e) { TextDone(txtFoodWFurigana); }
        private void grdFoodW_DoubleClick(object sender, EventArgs e) { GridChoose(grdFoodW); }
    }
}
