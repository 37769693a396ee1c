using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using NutritionSearchForm.BObject;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;
using NutritionService.Forms;

namespace NutritionSearchForm
{
    /// <summary>
    /// メニュー週検索画面: the layout, the three searches and the month calendars the menus are
    /// placed on. A calendar has a weekday header row and six week blocks; a block is a row of
    /// day numbers, hidden id rows (1 for day, 8 for meal, 10 for item menus) and a row that
    /// shows "●" once a menu is placed.
    /// </summary>
    public partial class WeekSearch : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            pnlMain = Put(this, new Panel { Dock = DockStyle.Fill }, 0, 0, 1000, null);
            btnDayMenu = Put(pnlMain, new Button(), 8, 8, 110, "一日献立検索");
            btnMealMenu = Put(pnlMain, new Button(), 122, 8, 110, "一食献立検索");
            btnItemMenu = Put(pnlMain, new Button(), 236, 8, 110, "一品献立検索");
            lblYymm = Put(pnlMain, new Label { Font = new Font(Font.FontFamily, 12F, FontStyle.Bold) }, 370, 10, 120, null);
            grpAllergy = Put(pnlMain, new GroupBox { Height = 40 }, 560, 0, 300, "アレルギー一括条件");
            chkAllergy1 = Put(grpAllergy, new CheckBox { Checked = true }, 10, 15, 65, "第1");
            chkAllergy2 = Put(grpAllergy, new CheckBox { Checked = true }, 80, 15, 65, "第2");
            chkAllergy3 = Put(grpAllergy, new CheckBox { Checked = true }, 150, 15, 65, "第3");
            chkAllergy4 = Put(grpAllergy, new CheckBox { Checked = true }, 220, 15, 65, "第4");

            pnlDaySearch = Put(pnlMain, new Panel { Height = 630 }, 8, 44, 984, null);
            label13 = Put(pnlDaySearch, new Label(), 8, 10, 40, "期間");
            dayDateFrom = Put(pnlDaySearch, NewDate(), 50, 6, 100, null);
            label14 = Put(pnlDaySearch, new Label(), 152, 10, 18, "～");
            dayDateTo = Put(pnlDaySearch, NewDate(), 172, 6, 100, null);
            label15 = Put(pnlDaySearch, new Label(), 290, 10, 40, "食種");
            cmbDayFoodKind = Put(pnlDaySearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 332, 6, 170, null);
            label16 = Put(pnlDaySearch, new Label(), 520, 10, 50, "献立名");
            txtDayMenuName = Put(pnlDaySearch, new TextBox(), 572, 6, 220, null);
            lblDayMenuName = Put(pnlDaySearch, new Label { ForeColor = Color.Blue }, 8, 274, 900, "一覧をダブルクリックすると献立をカレンダーに置きます。日付をクリックしてから選ぶとその日に置きます。");
            grdDayMenu = Put(pnlDaySearch, NewGrid(), 8, 34, 968, null);
            grdDayCalender = Put(pnlDaySearch, NewGrid(), 8, 294, 968, null);

            pnlMealSearch = Put(pnlMain, new Panel { Height = 630 }, 8, 44, 984, null);
            lblDate = Put(pnlMealSearch, new Label(), 8, 10, 40, "期間");
            mealDateFrom = Put(pnlMealSearch, NewDate(), 50, 6, 100, null);
            datMealFrom = Put(pnlMealSearch, new DateTimePicker { Visible = false }, 0, 0, 10, null);
            lblTo = Put(pnlMealSearch, new Label(), 152, 10, 18, "～");
            mealDateTo = Put(pnlMealSearch, NewDate(), 172, 6, 100, null);
            FoodKind = Put(pnlMealSearch, new Label(), 290, 10, 40, "食種");
            cmbMealFoodKind = Put(pnlMealSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 332, 6, 170, null);
            lblMenuName = Put(pnlMealSearch, new Label(), 520, 10, 50, "献立名");
            txtMealMenuName = Put(pnlMealSearch, new TextBox(), 572, 6, 220, null);
            grdMealMenu = Put(pnlMealSearch, NewGrid(), 8, 34, 968, null);
            grdMealCalender = Put(pnlMealSearch, NewGrid(), 8, 294, 968, null);

            pnlItemSearch = Put(pnlMain, new Panel { Height = 630 }, 8, 44, 984, null);
            label1 = Put(pnlItemSearch, new Label(), 8, 8, 40, "名称");
            edName = Put(pnlItemSearch, new Edit(), 50, 4, 200, null);
            label2 = Put(pnlItemSearch, new Label(), 260, 8, 50, "カロリー");
            cmbCal = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 312, 4, 130, null);
            cmbCal.Items.Add("");
            label17 = Put(pnlItemSearch, new Label(), 450, 8, 40, "食種");
            cmbItemFoodKind = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 492, 4, 150, null);
            label18 = Put(pnlItemSearch, new Label(), 650, 8, 50, "作成日");
            itemDateFrom = Put(pnlItemSearch, NewDate(), 702, 4, 100, null);
            label19 = Put(pnlItemSearch, new Label(), 804, 8, 18, "～");
            itemDateTo = Put(pnlItemSearch, NewDate(), 824, 4, 100, null);
            label3 = Put(pnlItemSearch, new Label(), 8, 34, 40, "大分類");
            cmbMajorDiv = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 50, 30, 120, null);
            label4 = Put(pnlItemSearch, new Label(), 176, 34, 40, "中分類");
            cmbMinorDiv = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 218, 30, 120, null);
            label5 = Put(pnlItemSearch, new Label(), 350, 34, 70, "キーワード1");
            edMajorKW = Put(pnlItemSearch, new Edit(), 422, 30, 100, null);
            label6 = Put(pnlItemSearch, new Label(), 530, 34, 70, "キーワード2");
            edMinorKW = Put(pnlItemSearch, new Edit(), 602, 30, 100, null);
            label7 = Put(pnlItemSearch, new Label(), 710, 34, 40, "会社");
            cmbCompany = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 752, 30, 120, null);
            edCompanyKW = Put(pnlItemSearch, new Edit(), 876, 30, 90, null);
            label8 = Put(pnlItemSearch, new Label(), 8, 60, 40, "季節");
            cmbSeason = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 50, 56, 150, null);
            label9 = Put(pnlItemSearch, new Label(), 210, 60, 40, "種類");
            cmbKind = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 252, 56, 150, null);
            label10 = Put(pnlItemSearch, new Label(), 412, 60, 40, "材料");
            cmbMaterial = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 454, 56, 150, null);
            label11 = Put(pnlItemSearch, new Label(), 614, 60, 50, "調理法");
            cmbCook = Put(pnlItemSearch, new ClassicComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 666, 56, 150, null);
            label12 = Put(pnlItemSearch, new Label(), 830, 60, 1, null);
            label20 = Put(pnlItemSearch, new Label(), 830, 60, 1, null);
            grdItemMenu = Put(pnlItemSearch, NewGrid(), 8, 84, 968, null);
            grdItemMenu.Height = 190;
            grdItemCalender = Put(pnlItemSearch, NewGrid(), 8, 294, 968, null);

            btnSelectMenuAll = Put(pnlMain, new Button(), 8, 680, 110, "一括選択");
            btnDeleteListAll = Put(pnlMain, new Button(), 122, 680, 110, "全削除");
            btnOK = Put(pnlMain, new Button { DialogResult = DialogResult.OK }, 790, 680, 96, "OK");
            btnCancel = Put(pnlMain, new Button { DialogResult = DialogResult.Cancel }, 892, 680, 96, "キャンセル");
            foreach (Control c in new Control[] { btnDayMenu, btnMealMenu, btnItemMenu, btnSelectMenuAll, btnDeleteListAll, btnOK, btnCancel }) c.Height = 28;
            grdDayCalender.Height = grdMealCalender.Height = grdItemCalender.Height = 330;

            btnDayMenu.Click += btnDayMenu_Click;
            btnMealMenu.Click += btnMealMenu_Click;
            btnItemMenu.Click += btnItemMenu_Click;
            btnSelectMenuAll.Click += btnSelectMenuAll_Click;
            btnDeleteListAll.Click += btnDeleteListAll_Click;
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            dayDateFrom.ValueChanged += dayDateFrom_ValueChanged;
            dayDateFrom.KeyDown += dayDateFrom_KeyDown;
            dayDateFrom.KeyUp += dayDateFrom_KeyUp;
            dayDateFrom.Leave += dayDateFrom_Leave;
            dayDateTo.ValueChanged += dayDateTo_ValueChanged;
            dayDateTo.KeyDown += dayDateTo_KeyDown;
            dayDateTo.KeyUp += dayDateTo_KeyUp;
            cmbDayFoodKind.SelectedIndexChanged += cmbDayFoodKind_SelectedIndexChanged;
            txtDayMenuName.Enter += txtDayMenuName_Enter;
            txtDayMenuName.KeyUp += txtDayMenuName_KeyUp;
            txtDayMenuName.Leave += txtDayMenuName_Leave;
            txtDayMenuName.TextChanged += txtDayMenuName_TextChanged;
            grdDayMenu.Click += grdDayMenu_Click;
            grdDayMenu.DoubleClick += grdDayMenu_DoubleClick;
            grdDayCalender.Click += grdDayCalender_Click;
            grdDayCalender.DoubleClick += grdDayCalender_DoubleClick;
            mealDateFrom.ValueChanged += mealDateFrom_ValueChanged;
            mealDateFrom.KeyDown += mealDateFrom_KeyDown;
            mealDateFrom.KeyUp += mealDateFrom_KeyUp;
            mealDateFrom.Leave += mealDateFrom_Leave;
            mealDateTo.ValueChanged += mealDateTo_ValueChanged;
            mealDateTo.KeyDown += mealDateTo_KeyDown;
            mealDateTo.KeyUp += mealDateTo_KeyUp;
            cmbMealFoodKind.SelectedIndexChanged += cmbMealFoodKind_SelectedIndexChanged;
            txtMealMenuName.Enter += txtMealMenuName_Enter;
            txtMealMenuName.KeyUp += txtMealMenuName_KeyUp;
            txtMealMenuName.Leave += txtMealMenuName_Leave;
            txtMealMenuName.TextChanged += txtMealMenuName_TextChanged;
            grdMealMenu.Click += grdMealMenu_Click;
            grdMealMenu.DoubleClick += grdMealMenu_DoubleClick;
            grdMealCalender.Click += grdMealCalender_Click;
            grdMealCalender.DoubleClick += grdMealCalender_DoubleClick;
            edName.Enter += edName_Enter;
            edName.KeyUp += edName_KeyUp;
            edName.Leave += edName_Leave;
            edName.TextChanged += edName_TextChanged;
            cmbCal.SelectedIndexChanged += cmbCal_SelectedIndexChanged;
            cmbItemFoodKind.SelectedIndexChanged += cmbItemFoodKind_SelectedIndexChanged;
            itemDateFrom.ValueChanged += itemDateFrom_ValueChanged;
            itemDateFrom.KeyDown += itemDateFrom_KeyDown;
            itemDateFrom.KeyUp += itemDateFrom_KeyUp;
            itemDateTo.ValueChanged += itemDateTo_ValueChanged;
            itemDateTo.KeyDown += itemDateTo_KeyDown;
            itemDateTo.KeyUp += itemDateTo_KeyUp;
            cmbMajorDiv.SelectedIndexChanged += cmbMajorDiv_SelectedIndexChanged;
            cmbMinorDiv.SelectedIndexChanged += cmbMinorDiv_SelectedIndexChanged;
            edMajorKW.TextChanged += edMajorKW_TextChanged;
            edMinorKW.TextChanged += edMinorKW_TextChanged;
            cmbCompany.SelectedIndexChanged += cmbCompany_SelectedIndexChanged;
            edCompanyKW.TextChanged += edCompanyKW_TextChanged;
            cmbSeason.SelectedIndexChanged += cmbSeason_ValueChanged;
            cmbKind.SelectedIndexChanged += cmbKind_SelectedIndexChanged;
            cmbMaterial.SelectedIndexChanged += cmbMaterial_SelectedIndexChanged;
            cmbCook.SelectedIndexChanged += cmbCook_SelectedIndexChanged;
            grdItemMenu.Click += grdItemMenu_Click;
            grdItemMenu.DoubleClick += grdItemMenu_DoubleClick;
            grdItemCalender.Click += grdItemCalender_Click;
            grdItemCalender.DoubleClick += grdItemCalender_DoubleClick;
            Load += WeekSearch_Load;

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(1000, 716);
            Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "カレンダー検索";
            ResumeLayout(false);
        }

        private static T Put<T>(Control parent, T c, int x, int y, int width, string text) where T : Control
        {
            c.Location = new Point(x, y);
            c.Width = width;
            if (text != null) c.Text = text;
            if (c is Label) (c as Label).AutoSize = true;
            parent.Controls.Add(c);
            return c;
        }

        private static Date NewDate()
        {
            return new Date { Format = new DateFormat("yyyy/MM/dd", "", ""), DisplayFormat = new DateDisplayFormat("yyyy/MM/dd", "", ""), Value = null };
        }

        private static C1FlexGrid NewGrid()
        {
            return new C1FlexGrid { Height = 230, AllowEditing = false, AllowSorting = AllowSortingEnum.None, SelectionMode = SelectionModeEnum.Row };
        }

        private bool InitOneMealMenuSearch()
        {
            pnlItemSearch.Visible = false;
            pnlDaySearch.Visible = false;
            pnlMealSearch.Visible = true;
            pnlMain.BackColor = Color.FromArgb(226, 240, 225);
            FillFoodKindCombo();
            FillMealMenuGrid(true);
            grdMealMenu.Row = grdMealMenu.Rows.Count > 1 ? 1 : -1;
            return true;
        }

        private bool InitOneItemMenuSearch()
        {
            pnlDaySearch.Visible = false;
            pnlMealSearch.Visible = false;
            pnlItemSearch.Visible = true;
            pnlMain.BackColor = Color.PaleTurquoise;
            FillCombos();
            FillItemMenuGrid(true);
            grdItemMenu.Row = grdItemMenu.Rows.Count > 1 ? 1 : -1;
            return true;
        }

        /// <summary>A search range: an empty or half-typed date leaves that side open.</summary>
        private static DateTime RangeDate(Date box, DateTime open)
        {
            return box.Value != null && box.Text.IndexOf("_") < 0 ? ((DateTime)box.Value).Date : open;
        }

        private static int ComboId(ClassicComboBox cmb)
        {
            return cmb.SelectedValue != null ? Convert.ToInt32(cmb.SelectedValue) : -1;
        }

        /// <summary>Sizes a result grid: the Select column is the fixed row header, row 0 the titles.</summary>
        private static void GridRows(C1FlexGrid grd, int cols, int rows, int count, string[] titles)
        {
            grd.DataSource = null;
            grd.Cols.Count = cols;
            grd.Cols.Fixed = 1;
            grd.Rows.Count = 1;
            grd.Rows.Fixed = 1;
            grd.Rows.Count = Math.Max(rows, count + 1);
            for (int r = 1; r < grd.Rows.Count; r++) grd[r, 1] = "";
            for (int c = 1; c < cols; c++) grd[0, c] = titles[c - 1];
            grd.Cols[0].Width = 20;
        }

        /// <summary>一日献立一覧: one row per day menu, the dishes of each time zone on their own column.</summary>
        private void FillOneDayMenuGrid(bool rFlgDay)
        {
            if (changeFlgDay || !rFlgDay) return;
            changeFlgDay = true;
            List<OneDayMenuData> list = OneDayMenuDataManager.GetListDetail(groupCode, RangeDate(dayDateFrom, DateTime.MinValue), RangeDate(dayDateTo, DateTime.MaxValue),
                ComboId(cmbDayFoodKind), txtDayMenuName.Text.Trim(), 2, false) ?? new List<OneDayMenuData>();
            // The detail rows come one per dish, those of one menu next to each other.
            List<OneDayMenuData> menus = new List<OneDayMenuData>();
            Dictionary<int, string[]> meals = new Dictionary<int, string[]>();
            Dictionary<int, bool> allergy = new Dictionary<int, bool>();
            foreach (OneDayMenuData d in list)
            {
                if (!meals.ContainsKey(d.OneDayMenuID))
                {
                    menus.Add(d);
                    meals[d.OneDayMenuID] = new string[4];
                    allergy[d.OneDayMenuID] = false;
                }
                string[] m = meals[d.OneDayMenuID];
                string[] part = { d.ItemMenu.BreakFast, d.ItemMenu.Lunch, d.ItemMenu.Dinner, d.ItemMenu.Snacks };
                for (int t = 0; t < 4; t++) if (!string.IsNullOrEmpty(part[t])) m[t] = m[t] == null ? part[t] : m[t] + "\n" + part[t];
                allergy[d.OneDayMenuID] |= d.ItemMenu.Allergy > 0;
            }
            if (menus.Count > maxCount)
            {
                if (DayMsg) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                menus.Clear();
            }
            DayMsg = true;
            GridRows(grdDayMenu, (int)GrdDayMenuCol.Max, (int)GrdDayMenuRow.Max, menus.Count, new string[10]);
            for (int r = 0; r < menus.Count; r++)
            {
                OneDayMenuData d = menus[r];
                string[] m = meals[d.OneDayMenuID];
                grdDayMenu[r + 1, (int)GrdDayMenuCol.ID] = d.OneDayMenuID;
                grdDayMenu[r + 1, (int)GrdDayMenuCol.Allergy] = allergy[d.OneDayMenuID] ? strSelected : "";
                grdDayMenu[r + 1, (int)GrdDayMenuCol.Date] = d.MenuDate;
                grdDayMenu[r + 1, (int)GrdDayMenuCol.FoodKindCode] = d.FoodKindCode;
                grdDayMenu[r + 1, (int)GrdDayMenuCol.FoodKind] = d.FoodKind != null ? d.FoodKind.FoodKindName : "";
                grdDayMenu[r + 1, (int)GrdDayMenuCol.MenuName] = d.MenuName;
                for (int t = 0; t < 4; t++) grdDayMenu[r + 1, (int)GrdDayMenuCol.BreakFast + t] = m[t];
            }
            SetStyleDayMenu();
            grdDayMenu.AutoSizeRows();
        }

        private void SetStyleDayMenu()
        {
            string[] titles = { "ID", "", "年月日", "食種コード", "食種", "献立名", NMService.isTimeZone[0].TimeName, NMService.isTimeZone[1].TimeName, NMService.isTimeZone[2].TimeName, NMService.isTimeZone[3].TimeName };
            int[] widths = { 0, 20, 80, 0, 90, 130, 150, 150, 150, 150 };
            for (int c = 1; c < (int)GrdDayMenuCol.Max && c < grdDayMenu.Cols.Count; c++)
            {
                grdDayMenu[0, c] = titles[c - 1];
                grdDayMenu.Cols[c].Width = widths[c - 1];
                grdDayMenu.Cols[c].Visible = widths[c - 1] > 0 && (c != (int)GrdDayMenuCol.Allergy || allergyKbn);
            }
            if (grdDayMenu.Cols.Count > (int)GrdDayMenuCol.Date) grdDayMenu.Cols[(int)GrdDayMenuCol.Date].Format = "yyyy/MM/dd";
        }

        /// <summary>一食献立一覧 with the dishes of each meal.</summary>
        private void FillMealMenuGrid(bool rFlgMeal)
        {
            if (changeFlgMeal || !rFlgMeal) return;
            changeFlgMeal = true;
            DateTime from = RangeDate(mealDateFrom, DateTime.MinValue), to = RangeDate(mealDateTo, DateTime.MaxValue);
            int kind = ComboId(cmbMealFoodKind);
            string name = txtMealMenuName.Text.Trim();
            List<OneMealMenuMaster> list = null;
            if (OneMealMenuMasterManager.GetListDetailCount(groupCode, from, to, kind, name) <= maxCount)
            {
                list = OneMealMenuMasterManager.GetListDetail(groupCode, from, to, kind, name, 2);
            }
            else if (MealMsg)
            {
                DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
            }
            MealMsg = true;
            if (list == null) list = new List<OneMealMenuMaster>();
            GridRows(grdMealMenu, (int)GrdMealMenuCol.Max, (int)GrdMealMenuRow.Max, list.Count, new[] { "ID", "", "年月日", "食種コード", "食種", "献立名", "メニュー" });
            for (int r = 0; r < list.Count; r++)
            {
                OneMealMenuMaster m = list[r];
                string dishes = "";
                int allergy = 0;
                List<OneItemMenuMaster> items = OneItemMenuMasterManager.GetList(groupCode, m.MealMenuMasterID);
                if (items != null)
                {
                    foreach (OneItemMenuMaster item in items)
                    {
                        dishes += (dishes == "" ? "" : "，") + item.Name;
                        allergy += item.Allergy;
                    }
                }
                grdMealMenu[r + 1, (int)GrdMealMenuCol.ID] = m.MealMenuMasterID;
                grdMealMenu[r + 1, (int)GrdMealMenuCol.Allergy] = allergy > 0 ? strSelected : "";
                grdMealMenu[r + 1, (int)GrdMealMenuCol.Date] = m.MenuDate;
                grdMealMenu[r + 1, (int)GrdMealMenuCol.FoodKindCode] = m.FoodKindCode;
                grdMealMenu[r + 1, (int)GrdMealMenuCol.FoodKind] = m.FoodKind != null ? m.FoodKind.FoodKindName : "";
                grdMealMenu[r + 1, (int)GrdMealMenuCol.MenuName] = m.MenuName;
                grdMealMenu[r + 1, (int)GrdMealMenuCol.MenuMaterial] = dishes;
            }
            int[] widths = { 0, 20, 80, 0, 120, 200, 500 };
            for (int c = 1; c < (int)GrdMealMenuCol.Max; c++)
            {
                grdMealMenu.Cols[c].Width = widths[c - 1];
                grdMealMenu.Cols[c].Visible = widths[c - 1] > 0 && (c != (int)GrdMealMenuCol.Allergy || allergyKbn);
            }
            grdMealMenu.Cols[(int)GrdMealMenuCol.Date].Format = "yyyy/MM/dd";
        }

        /// <summary>一品献立一覧 for the item conditions, as in the dish search.</summary>
        private void FillItemMenuGrid(bool rFlgItem)
        {
            if (changeFlgItem || !rFlgItem) return;
            changeFlgItem = true;
            OneItemMenuMaster cond = new OneItemMenuMaster();
            cond.Calorie = cmbCal.SelectedIndex;
            cond.Name = edName.Text.Trim().Length != 0 ? edName.Text.Trim() : null;
            cond.MajorDivKW = edMajorKW.Text.Trim().Length != 0 ? edMajorKW.Text.Trim() : null;
            cond.MinorDivKW = edMinorKW.Text.Trim().Length != 0 ? edMinorKW.Text.Trim() : null;
            cond.CompanyKW = edCompanyKW.Text.Trim().Length != 0 ? edCompanyKW.Text.Trim() : null;
            cond.MajorDivisionID = ComboId(cmbMajorDiv);
            cond.MinorDivisionID = ComboId(cmbMinorDiv);
            cond.FoodKind = ComboId(cmbItemFoodKind);
            cond.CompanyID = ComboId(cmbCompany);
            cond.ItemClassificationID1 = ComboId(cmbSeason);
            cond.ItemClassificationID4 = ComboId(cmbKind);
            cond.ItemClassificationID3 = ComboId(cmbMaterial);
            cond.ItemClassificationID2 = ComboId(cmbCook);
            if (itemDateFrom.Value != null) cond.DateFrom = RangeDate(itemDateFrom, DateTime.MinValue);
            if (itemDateTo.Value != null) cond.DateTo = RangeDate(itemDateTo, DateTime.MaxValue);
            List<OneItemMenuMaster> list = OneItemMenuMasterManager.GetList(groupCode, cond, 1) ?? OneItemMenuMasterManager.GetList(groupCode, cond, 2) ?? new List<OneItemMenuMaster>();
            if (list.Count > maxCount)
            {
                if (ItemMsg) DisplayMessage.ShowDialogMessage(0, "E4017", MessageType.OKOnly, "");
                list.Clear();
            }
            ItemMsg = true;
            GridRows(grdItemMenu, (int)GrdItemMenuCol.Max, (int)GrdItemMenuRow.Max, list.Count, new[] { "ID", "", "名称", "食種", "熱量", "蛋白質", "脂質", "炭水化物", "食塩" });
            for (int r = 0; r < list.Count; r++)
            {
                OneItemMenuMaster m = list[r];
                object[] row = { m.OneItemMasterID, m.Allergy > 0 ? strSelected : "", m.Name, m.FoodKindName, Math.Round(m.Calorie, 0, MidpointRounding.AwayFromZero),
                    Math.Round(m.Protein, 1, MidpointRounding.AwayFromZero), Math.Round(m.Fat, 1, MidpointRounding.AwayFromZero), Math.Round(m.Sugar, 1, MidpointRounding.AwayFromZero), Math.Round(m.Salt, 1, MidpointRounding.AwayFromZero) };
                for (int c = 0; c < row.Length; c++) grdItemMenu[r + 1, c + 1] = row[c];
            }
            int[] widths = { 0, 20, 300, 150, 90, 90, 90, 90, 90 };
            for (int c = 1; c < (int)GrdItemMenuCol.Max; c++)
            {
                grdItemMenu.Cols[c].Width = widths[c - 1];
                grdItemMenu.Cols[c].Visible = widths[c - 1] > 0 && (c != (int)GrdItemMenuCol.Allergy || allergyKbn);
            }
        }

        // A double click on a result row places that menu on the calendar.
        private void grdDayMenu_DoubleClick(object sender, EventArgs e) { if (grdDayMenu.Row > 0) ChangeSearchList("Day"); }
        private void grdMealMenu_DoubleClick(object sender, EventArgs e) { if (grdMealMenu.Row > 0) ChangeSearchList("Meal"); }
        private void grdItemMenu_DoubleClick(object sender, EventArgs e) { if (grdItemMenu.Row > 0) ChangeSearchList("Item"); }

        /// <summary>The placed menus, in day order, as the print screens read them.</summary>
        private static List<WeepPrintId> PlacedIds<T>(List<T> data, Func<T, int> day, Func<T, int> id)
        {
            List<WeepPrintId> ids = new List<WeepPrintId>();
            foreach (T d in data) if (id(d) > 0) ids.Add(new WeepPrintId { Id = id(d), Day = day(d) });
            ids.Sort((a, b) => a.Day.CompareTo(b.Day));
            return ids;
        }

        private void GetDayMenuID() { dayMenuIDList = PlacedIds(daySeachData, d => d.Day, d => d.Id); }
        private void GetMealMenuID() { mealMenuMasterIDList = PlacedIds(mealSeachData, d => d.Day, d => d.Id); }
        private void GetItemMenuID() { oneItemMenuIdList = PlacedIds(itemSeachData, d => d.Day, d => d.Id); }

        /// <summary>Lays out the month of Year/Month: weekday titles, day numbers, id and mark rows.</summary>
        private void FillCalendarGrid(C1FlexGrid grd, int block, int markHeight)
        {
            grd.SelectionMode = SelectionModeEnum.Cell;
            grd.Cols.Count = 7;
            grd.Cols.Fixed = 0;
            grd.Rows.Count = 1 + block * 6;
            grd.Rows.Fixed = 1;
            for (int c = 0; c < 7; c++)
            {
                grd.Cols[c].Width = 136;
                grd[0, c] = "月火水木金土日".Substring(c, 1);
                for (int w = 0; w < 6; w++) grd[w * block + 1, c] = "";
            }
            for (int w = 0; w < 6; w++)
            {
                grd.Rows[w * block + 1].Height = HIGHT_DATE_AREA;
                for (int k = 2; k < block; k++) grd.Rows[w * block + k].Visible = false;
                grd.Rows[w * block + block].Height = markHeight;
            }
            for (int day = 1; day <= DateTime.DaysInMonth(Year, Month); day++)
            {
                int row = 0, col = 0;
                GetrCelPosition(day, ref row, ref col);
                grd[row * block + 1, col] = day;
            }
        }

        /// <summary>Empties the id and mark rows of one day, or of every day when day is 0.</summary>
        private void FillCalendarPointClear(C1FlexGrid grd, int block, int day)
        {
            for (int w = 0; w < 6; w++)
            {
                for (int c = 0; c < 7; c++)
                {
                    if (day > 0 && !day.Equals(grd[w * block + 1, c])) continue;
                    for (int k = 2; k < block; k++) grd[w * block + k, c] = 0;
                    grd[w * block + block, c] = "";
                    grd.SetCellStyle(w * block + block, c, grd.Styles["Editor"]);
                }
            }
        }

        private void FillDayCalendarGrid() { FillCalendarGrid(grdDayCalender, DAY_GRD_NUM, HIGHT_DATA_AREA2); }
        private void FillMealCalendarGrid() { FillCalendarGrid(grdMealCalender, MEAL_GRD_NUM, HIGHT_DATA_AREA1); }
        private void FillItemCalendarGrid() { FillCalendarGrid(grdItemCalender, ITEM_GRD_NUM, HIGHT_DATA_AREA3); }
        private void FillDayCalendarPointClear(int day) { FillCalendarPointClear(grdDayCalender, DAY_GRD_NUM, day); }
        private void FillMealCalendarPointClear(int day) { FillCalendarPointClear(grdMealCalender, MEAL_GRD_NUM, day); }
        private void FillItemCalendarPointClear(int day) { FillCalendarPointClear(grdItemCalender, ITEM_GRD_NUM, day); }

        // Clearing a whole calendar also forgets the menus placed on it.
        private void FillDayCalendarGridClear()
        {
            FillDayCalendarPointClear(0);
            daySeachData = new List<DayWeekSeachData>();
            DaySelectRow = DaySelectCol = 0;
            DayCalender = false;
        }

        private void FillMealCalendarGridClear()
        {
            FillMealCalendarPointClear(0);
            mealSeachData = new List<MealWeekSeachData>();
            MealSelectRow = MealSelectCol = 0;
        }

        private void FillItemCalendarGridClear()
        {
            FillItemCalendarPointClear(0);
            itemSeachData = new List<ItemWeekSeachData>();
            ItemSelectRow = ItemSelectCol = 0;
        }
    }
}
