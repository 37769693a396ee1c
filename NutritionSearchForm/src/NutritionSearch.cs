/*
 * Builds the search dialog: several same-sized search panels stacked in one main panel, with
 * selector buttons, result grids and event handlers attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using NutritionService;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
#pragma warning disable 1591

namespace NutritionSearchForm
{
    public partial class NutritionSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended and each BeginInit is paired with an EndInit, so the properties set
        /// between them take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionSearch));
            this.pnlItemSearch = new System.Windows.Forms.Panel();
            this.cmbFoodKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lblItemKeyWord2 = new System.Windows.Forms.Label();
            this.itemDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.itemDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.lblItemMenuDay = new System.Windows.Forms.Label();
            this.lblItemMenuFrom = new System.Windows.Forms.Label();
            this.lblItemCompany = new System.Windows.Forms.Label();
            this.edKeyWord2 = new GrapeCity.Win.Input.Interop.Edit();
            this.edKeyWord1 = new GrapeCity.Win.Input.Interop.Edit();
            this.cmbCook = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbMaterial = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemCal = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbSeason = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbMinorDiv = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbMajorDiv = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.edName = new GrapeCity.Win.Input.Interop.Edit();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblItemMinorDiv = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItemMajorDiv = new System.Windows.Forms.Label();
            this.lblItemKeyWord1 = new System.Windows.Forms.Label();
            this.lblItemMenuName = new System.Windows.Forms.Label();
            this.grdItemMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlMealSearch = new System.Windows.Forms.Panel();
            this.mealDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.mealDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.cmbMealFoodKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.grdMealMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblMaalDate = new System.Windows.Forms.Label();
            this.lblMealDayFrom = new System.Windows.Forms.Label();
            this.lblMealFoodKind = new System.Windows.Forms.Label();
            this.lblMealMenuName = new System.Windows.Forms.Label();
            this.txtMealMenuName = new System.Windows.Forms.TextBox();
            this.pnlGroupSearch = new System.Windows.Forms.Panel();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.grdFoodGroup = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlFoodSearch = new System.Windows.Forms.Panel();
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cmbFoodGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblFoodnumber = new System.Windows.Forms.Label();
            this.lblhiragana = new System.Windows.Forms.Label();
            this.txtFoodNumber = new System.Windows.Forms.TextBox();
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.pnlDaySearch = new System.Windows.Forms.Panel();
            this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.cmbDayFoodKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDayMenuName = new System.Windows.Forms.Label();
            this.lblDayFoodKind = new System.Windows.Forms.Label();
            this.lblDayDateFrom = new System.Windows.Forms.Label();
            this.lblDayDate = new System.Windows.Forms.Label();
            this.txtDayMenuName = new System.Windows.Forms.TextBox();
            this.grdDayMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnItemMenu = new System.Windows.Forms.Button();
            this.btnFood = new System.Windows.Forms.Button();
            this.btnMealMenu = new System.Windows.Forms.Button();
            this.btnDayMenu = new System.Windows.Forms.Button();
            this.btnGroup = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlWeekMenuSearch = new System.Windows.Forms.Panel();
            this.weekDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.weekDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWeekGroupName = new System.Windows.Forms.TextBox();
            this.grdWeekGroupMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlItemWSearch = new System.Windows.Forms.Panel();
            this.cmbItemWFoodKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.itemWDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.itemWDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.listItemMenu = new System.Windows.Forms.ListView();
            this.献立名 = new System.Windows.Forms.ColumnHeader();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.label18 = new System.Windows.Forms.Label();
            this.edItemWKeyWord2 = new GrapeCity.Win.Input.Interop.Edit();
            this.edItemWKeyWord1 = new GrapeCity.Win.Input.Interop.Edit();
            this.cmbItemWCook = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWMaterial = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWCal = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWSeason = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWMinorDiv = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cmbItemWMajorDiv = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.edItemWName = new GrapeCity.Win.Input.Interop.Edit();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.grdItemWMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDeleteList = new System.Windows.Forms.Button();
            this.btnDeleteListAll = new System.Windows.Forms.Button();
            this.pnlFoodWSearch = new System.Windows.Forms.Panel();
            this.listFoodMenu = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.grdFoodW = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cmbFoodWGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtFoodWNumber = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtFoodWFurigana = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlItemSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyWord2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyWord1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemCal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMajorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemMenu)).BeginInit();
            this.pnlMealSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mealDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mealDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMealFoodKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealMenu)).BeginInit();
            this.pnlGroupSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodGroup)).BeginInit();
            this.pnlFoodSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            this.pnlDaySearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDayFoodKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDayMenu)).BeginInit();
            this.pnlWeekMenuSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekGroupMenu)).BeginInit();
            this.pnlItemWSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWFoodKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWKeyWord2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWKeyWord1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMinorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMajorDiv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemWMenu)).BeginInit();
            this.pnlFoodWSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodWGroup)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItemSearch
            // 
            this.pnlItemSearch.BackColor = System.Drawing.Color.PaleTurquoise;
            this.pnlItemSearch.Controls.Add(this.cmbFoodKind);
            this.pnlItemSearch.Controls.Add(this.label29);
            this.pnlItemSearch.Controls.Add(this.lblItemKeyWord2);
            this.pnlItemSearch.Controls.Add(this.itemDateTo);
            this.pnlItemSearch.Controls.Add(this.itemDateFrom);
            this.pnlItemSearch.Controls.Add(this.lblItemMenuDay);
            this.pnlItemSearch.Controls.Add(this.lblItemMenuFrom);
            this.pnlItemSearch.Controls.Add(this.lblItemCompany);
            this.pnlItemSearch.Controls.Add(this.edKeyWord2);
            this.pnlItemSearch.Controls.Add(this.edKeyWord1);
            this.pnlItemSearch.Controls.Add(this.cmbCook);
            this.pnlItemSearch.Controls.Add(this.cmbMaterial);
            this.pnlItemSearch.Controls.Add(this.cmbKind);
            this.pnlItemSearch.Controls.Add(this.cmbItemCal);
            this.pnlItemSearch.Controls.Add(this.cmbSeason);
            this.pnlItemSearch.Controls.Add(this.cmbCompany);
            this.pnlItemSearch.Controls.Add(this.cmbMinorDiv);
            this.pnlItemSearch.Controls.Add(this.cmbMajorDiv);
            this.pnlItemSearch.Controls.Add(this.edName);
            this.pnlItemSearch.Controls.Add(this.label7);
            this.pnlItemSearch.Controls.Add(this.label4);
            this.pnlItemSearch.Controls.Add(this.label6);
            this.pnlItemSearch.Controls.Add(this.label12);
            this.pnlItemSearch.Controls.Add(this.label8);
            this.pnlItemSearch.Controls.Add(this.lblItemMinorDiv);
            this.pnlItemSearch.Controls.Add(this.label5);
            this.pnlItemSearch.Controls.Add(this.lblItemMajorDiv);
            this.pnlItemSearch.Controls.Add(this.lblItemKeyWord1);
            this.pnlItemSearch.Controls.Add(this.lblItemMenuName);
            this.pnlItemSearch.Controls.Add(this.grdItemMenu);
            this.pnlItemSearch.Location = new System.Drawing.Point(10, 70);
            this.pnlItemSearch.Name = "pnlItemSearch";
            this.pnlItemSearch.Size = new System.Drawing.Size(770, 460);
            this.pnlItemSearch.TabIndex = 20;
            // 
            // cmbFoodKind
            // 
            this.cmbFoodKind.AllowDrop = true;
            this.cmbFoodKind.AutoDropDown = true;
            this.cmbFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodKind.Location = new System.Drawing.Point(54, 57);
            this.cmbFoodKind.Name = "cmbFoodKind";
            this.cmbFoodKind.Size = new System.Drawing.Size(170, 20);
            this.cmbFoodKind.TabIndex = 28;
            this.cmbFoodKind.UseCompatibleDrawing = true;
            this.cmbFoodKind.Value = "";
            this.cmbFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbFoodKind_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(8, 60);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 13);
            this.label29.TabIndex = 29;
            this.label29.Text = "食 種";
            // 
            // lblItemKeyWord2
            // 
            this.lblItemKeyWord2.AutoSize = true;
            this.lblItemKeyWord2.Location = new System.Drawing.Point(358, 62);
            this.lblItemKeyWord2.Name = "lblItemKeyWord2";
            this.lblItemKeyWord2.Size = new System.Drawing.Size(64, 13);
            this.lblItemKeyWord2.TabIndex = 22;
            this.lblItemKeyWord2.Text = "キーワード";
            // 
            // itemDateTo
            // 
            this.itemDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.itemDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemDateTo.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.itemDateTo.DropDownCalendar.TodayImage = null;
            this.itemDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.itemDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.itemDateTo.Location = new System.Drawing.Point(437, 83);
            this.itemDateTo.Name = "itemDateTo";
            this.itemDateTo.Size = new System.Drawing.Size(92, 22);
            this.itemDateTo.TabIndex = 8;
            this.itemDateTo.Value = null;
            this.itemDateTo.ValueChanged += new System.EventHandler(this.itemDateTo_ValueChanged);
            this.itemDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemDateTo_KeyDown);
            this.itemDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemDateTo_KeyUp);
            // 
            // itemDateFrom
            // 
            this.itemDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.itemDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemDateFrom.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.Single;
            this.itemDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemDateFrom.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.itemDateFrom.DropDownCalendar.TodayImage = null;
            this.itemDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.itemDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.itemDateFrom.Location = new System.Drawing.Point(326, 83);
            this.itemDateFrom.Name = "itemDateFrom";
            this.itemDateFrom.Size = new System.Drawing.Size(92, 22);
            this.itemDateFrom.TabIndex = 7;
            this.itemDateFrom.Value = null;
            this.itemDateFrom.ValueChanged += new System.EventHandler(this.itemDateFrom_ValueChanged);
            this.itemDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemDateFrom_KeyDown);
            this.itemDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemDateFrom_KeyUp);
            // 
            // lblItemMenuDay
            // 
            this.lblItemMenuDay.AutoSize = true;
            this.lblItemMenuDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemMenuDay.Location = new System.Drawing.Point(276, 86);
            this.lblItemMenuDay.Name = "lblItemMenuDay";
            this.lblItemMenuDay.Size = new System.Drawing.Size(46, 13);
            this.lblItemMenuDay.TabIndex = 20;
            this.lblItemMenuDay.Text = "年月日";
            // 
            // lblItemMenuFrom
            // 
            this.lblItemMenuFrom.AutoSize = true;
            this.lblItemMenuFrom.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemMenuFrom.Location = new System.Drawing.Point(417, 83);
            this.lblItemMenuFrom.Name = "lblItemMenuFrom";
            this.lblItemMenuFrom.Size = new System.Drawing.Size(22, 23);
            this.lblItemMenuFrom.TabIndex = 21;
            this.lblItemMenuFrom.Text = "~";
            // 
            // lblItemCompany
            // 
            this.lblItemCompany.AutoSize = true;
            this.lblItemCompany.Location = new System.Drawing.Point(8, 85);
            this.lblItemCompany.Name = "lblItemCompany";
            this.lblItemCompany.Size = new System.Drawing.Size(46, 13);
            this.lblItemCompany.TabIndex = 13;
            this.lblItemCompany.Text = "企業名";
            // 
            // edKeyWord2
            // 
            this.edKeyWord2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edKeyWord2.Location = new System.Drawing.Point(425, 56);
            this.edKeyWord2.Name = "edKeyWord2";
            this.edKeyWord2.Size = new System.Drawing.Size(105, 20);
            this.edKeyWord2.TabIndex = 6;
            this.edKeyWord2.TextChanged += new System.EventHandler(this.edMinorKW_TextChanged);
            // 
            // edKeyWord1
            // 
            this.edKeyWord1.AcceptsReturn = true;
            this.edKeyWord1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edKeyWord1.Location = new System.Drawing.Point(425, 30);
            this.edKeyWord1.Name = "edKeyWord1";
            this.edKeyWord1.Size = new System.Drawing.Size(105, 20);
            this.edKeyWord1.TabIndex = 5;
            this.edKeyWord1.TextChanged += new System.EventHandler(this.edMajorKW_TextChanged);
            // 
            // cmbCook
            // 
            this.cmbCook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCook.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbCook.Location = new System.Drawing.Point(579, 84);
            this.cmbCook.Name = "cmbCook";
            this.cmbCook.Size = new System.Drawing.Size(170, 20);
            this.cmbCook.TabIndex = 12;
            this.cmbCook.UseCompatibleDrawing = true;
            this.cmbCook.Value = "";
            this.cmbCook.SelectedIndexChanged += new System.EventHandler(this.cmbCook_SelectedIndexChanged);
            // 
            // cmbMaterial
            // 
            this.cmbMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaterial.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbMaterial.Location = new System.Drawing.Point(579, 57);
            this.cmbMaterial.Name = "cmbMaterial";
            this.cmbMaterial.Size = new System.Drawing.Size(170, 20);
            this.cmbMaterial.TabIndex = 11;
            this.cmbMaterial.UseCompatibleDrawing = true;
            this.cmbMaterial.Value = "";
            this.cmbMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbMaterial_SelectedIndexChanged);
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbKind.Location = new System.Drawing.Point(579, 31);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(170, 20);
            this.cmbKind.TabIndex = 10;
            this.cmbKind.UseCompatibleDrawing = true;
            this.cmbKind.Value = "";
            this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.cmbKind_SelectedIndexChanged);
            // 
            // cmbItemCal
            // 
            this.cmbItemCal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemCal.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbItemCal.Items.AddRange(new GrapeCity.Win.Input.Interop.ClassicComboItem[] {
            new GrapeCity.Win.Input.Interop.ClassicComboItem(0, null, null, "50", "50", System.Drawing.Color.Transparent, true, System.Drawing.Color.Empty, null, true),
            new GrapeCity.Win.Input.Interop.ClassicComboItem(0, null, null, null, null, System.Drawing.Color.Transparent, true, System.Drawing.Color.Empty, null, true)});
            this.cmbItemCal.Location = new System.Drawing.Point(392, 6);
            this.cmbItemCal.Name = "cmbItemCal";
            this.cmbItemCal.Size = new System.Drawing.Size(138, 20);
            this.cmbItemCal.TabIndex = 5;
            this.cmbItemCal.UseCompatibleDrawing = true;
            this.cmbItemCal.Value = "";
            this.cmbItemCal.SelectedIndexChanged += new System.EventHandler(this.cmbItemCal_SelectedIndexChanged);
            // 
            // cmbSeason
            // 
            this.cmbSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeason.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbSeason.Location = new System.Drawing.Point(579, 5);
            this.cmbSeason.Name = "cmbSeason";
            this.cmbSeason.Size = new System.Drawing.Size(170, 20);
            this.cmbSeason.TabIndex = 9;
            this.cmbSeason.UseCompatibleDrawing = true;
            this.cmbSeason.Value = "";
            this.cmbSeason.SelectedIndexChanged += new System.EventHandler(this.cmbSeason_SelectedIndexChanged);
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbCompany.Location = new System.Drawing.Point(54, 82);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(170, 20);
            this.cmbCompany.TabIndex = 3;
            this.cmbCompany.UseCompatibleDrawing = true;
            this.cmbCompany.Value = "";
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            // 
            // cmbMinorDiv
            // 
            this.cmbMinorDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinorDiv.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbMinorDiv.Location = new System.Drawing.Point(212, 27);
            this.cmbMinorDiv.Name = "cmbMinorDiv";
            this.cmbMinorDiv.Size = new System.Drawing.Size(110, 20);
            this.cmbMinorDiv.TabIndex = 2;
            this.cmbMinorDiv.UseCompatibleDrawing = true;
            this.cmbMinorDiv.Value = "";
            this.cmbMinorDiv.SelectedIndexChanged += new System.EventHandler(this.cmbMinorDiv_SelectedIndexChanged);
            // 
            // cmbMajorDiv
            // 
            this.cmbMajorDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMajorDiv.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbMajorDiv.Location = new System.Drawing.Point(54, 29);
            this.cmbMajorDiv.Name = "cmbMajorDiv";
            this.cmbMajorDiv.Size = new System.Drawing.Size(110, 20);
            this.cmbMajorDiv.TabIndex = 1;
            this.cmbMajorDiv.UseCompatibleDrawing = true;
            this.cmbMajorDiv.Value = "";
            this.cmbMajorDiv.SelectedIndexChanged += new System.EventHandler(this.cmbMajorDiv_SelectedIndexChanged);
            // 
            // edName
            // 
            this.edName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edName.Location = new System.Drawing.Point(54, 5);
            this.edName.MaxLength = 100;
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(220, 20);
            this.edName.TabIndex = 0;
            this.edName.TextChanged += new System.EventHandler(this.edName_TextChanged);
            this.edName.Enter += new System.EventHandler(this.edName_Enter);
            this.edName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edName_KeyUp);
            this.edName.Leave += new System.EventHandler(this.edName_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(544, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "調理";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = " ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(544, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "材料";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(340, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "カロリー";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(543, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "季節";
            // 
            // lblItemMinorDiv
            // 
            this.lblItemMinorDiv.AutoSize = true;
            this.lblItemMinorDiv.Location = new System.Drawing.Point(166, 31);
            this.lblItemMinorDiv.Name = "lblItemMinorDiv";
            this.lblItemMinorDiv.Size = new System.Drawing.Size(46, 13);
            this.lblItemMinorDiv.TabIndex = 1;
            this.lblItemMinorDiv.Text = "小分類";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(544, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "種類";
            // 
            // lblItemMajorDiv
            // 
            this.lblItemMajorDiv.AutoSize = true;
            this.lblItemMajorDiv.Location = new System.Drawing.Point(8, 34);
            this.lblItemMajorDiv.Name = "lblItemMajorDiv";
            this.lblItemMajorDiv.Size = new System.Drawing.Size(46, 13);
            this.lblItemMajorDiv.TabIndex = 1;
            this.lblItemMajorDiv.Text = "大分類";
            // 
            // lblItemKeyWord1
            // 
            this.lblItemKeyWord1.AutoSize = true;
            this.lblItemKeyWord1.Location = new System.Drawing.Point(358, 36);
            this.lblItemKeyWord1.Name = "lblItemKeyWord1";
            this.lblItemKeyWord1.Size = new System.Drawing.Size(64, 13);
            this.lblItemKeyWord1.TabIndex = 1;
            this.lblItemKeyWord1.Text = "キーワード";
            // 
            // lblItemMenuName
            // 
            this.lblItemMenuName.AutoSize = true;
            this.lblItemMenuName.Location = new System.Drawing.Point(8, 7);
            this.lblItemMenuName.Name = "lblItemMenuName";
            this.lblItemMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblItemMenuName.TabIndex = 1;
            this.lblItemMenuName.Text = "献立名";
            // 
            // grdItemMenu
            // 
            this.grdItemMenu.AllowEditing = false;
            this.grdItemMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdItemMenu.ColumnInfo = resources.GetString("grdItemMenu.ColumnInfo");
            this.grdItemMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdItemMenu.Location = new System.Drawing.Point(8, 112);
            this.grdItemMenu.Name = "grdItemMenu";
            this.grdItemMenu.Rows.Count = 27;
            this.grdItemMenu.Rows.DefaultSize = 17;
            this.grdItemMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdItemMenu.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.grdItemMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdItemMenu.Size = new System.Drawing.Size(760, 340);
            this.grdItemMenu.StyleInfo = resources.GetString("grdItemMenu.StyleInfo");
            this.grdItemMenu.TabIndex = 13;
            this.grdItemMenu.DoubleClick += new System.EventHandler(this.grdItemMenu_DoubleClick);
            this.grdItemMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdItemMenu_KeyDown);
            this.grdItemMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdItemMenu_KeyUp);
            // 
            // pnlMealSearch
            // 
            this.pnlMealSearch.BackColor = System.Drawing.Color.FromArgb(226, 240, 225);
            this.pnlMealSearch.Controls.Add(this.mealDateTo);
            this.pnlMealSearch.Controls.Add(this.mealDateFrom);
            this.pnlMealSearch.Controls.Add(this.cmbMealFoodKind);
            this.pnlMealSearch.Controls.Add(this.grdMealMenu);
            this.pnlMealSearch.Controls.Add(this.lblMaalDate);
            this.pnlMealSearch.Controls.Add(this.lblMealDayFrom);
            this.pnlMealSearch.Controls.Add(this.lblMealFoodKind);
            this.pnlMealSearch.Controls.Add(this.lblMealMenuName);
            this.pnlMealSearch.Controls.Add(this.txtMealMenuName);
            this.pnlMealSearch.Location = new System.Drawing.Point(10, 70);
            this.pnlMealSearch.Name = "pnlMealSearch";
            this.pnlMealSearch.Size = new System.Drawing.Size(770, 460);
            this.pnlMealSearch.TabIndex = 26;
            // 
            // mealDateTo
            // 
            this.mealDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.mealDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.mealDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.mealDateTo.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.mealDateTo.DropDownCalendar.TodayImage = null;
            this.mealDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.mealDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.mealDateTo.Location = new System.Drawing.Point(170, 14);
            this.mealDateTo.Name = "mealDateTo";
            this.mealDateTo.Size = new System.Drawing.Size(96, 20);
            this.mealDateTo.TabIndex = 1;
            this.mealDateTo.Value = null;
            this.mealDateTo.ValueChanged += new System.EventHandler(this.mealDateTo_ValueChanged);
            this.mealDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mealDateTo_KeyDown);
            this.mealDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mealDateTo_KeyUp);
            // 
            // mealDateFrom
            // 
            this.mealDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.mealDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.mealDateFrom.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.Single;
            this.mealDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.mealDateFrom.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.mealDateFrom.DropDownCalendar.TodayImage = null;
            this.mealDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.mealDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.mealDateFrom.Location = new System.Drawing.Point(56, 14);
            this.mealDateFrom.Name = "mealDateFrom";
            this.mealDateFrom.Size = new System.Drawing.Size(92, 20);
            this.mealDateFrom.TabIndex = 0;
            this.mealDateFrom.Value = null;
            this.mealDateFrom.ValueChanged += new System.EventHandler(this.mealDateFrom_ValueChanged);
            this.mealDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mealDateFrom_KeyDown);
            this.mealDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mealDateFrom_KeyUp);
            this.mealDateFrom.Leave += new System.EventHandler(this.mealDateFrom_Leave);
            // 
            // cmbMealFoodKind
            // 
            this.cmbMealFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMealFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMealFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbMealFoodKind.Location = new System.Drawing.Point(325, 14);
            this.cmbMealFoodKind.Name = "cmbMealFoodKind";
            this.cmbMealFoodKind.Size = new System.Drawing.Size(157, 20);
            this.cmbMealFoodKind.TabIndex = 2;
            this.cmbMealFoodKind.UseCompatibleDrawing = true;
            this.cmbMealFoodKind.Value = "";
            this.cmbMealFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbMealFoodKind_SelectedIndexChanged);
            // 
            // grdMealMenu
            // 
            this.grdMealMenu.AllowEditing = false;
            this.grdMealMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMealMenu.ColumnInfo = "10,0,0,0,0,90,Columns:";
            this.grdMealMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdMealMenu.Location = new System.Drawing.Point(8, 44);
            this.grdMealMenu.Name = "grdMealMenu";
            this.grdMealMenu.Rows.DefaultSize = 18;
            this.grdMealMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMealMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdMealMenu.Size = new System.Drawing.Size(755, 409);
            this.grdMealMenu.StyleInfo = resources.GetString("grdMealMenu.StyleInfo");
            this.grdMealMenu.TabIndex = 4;
            this.grdMealMenu.DoubleClick += new System.EventHandler(this.grdMealMenu_DoubleClick);
            this.grdMealMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMealMenu_KeyDown);
            this.grdMealMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdMealMenu_KeyUp);
            // 
            // lblMaalDate
            // 
            this.lblMaalDate.AutoSize = true;
            this.lblMaalDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaalDate.Location = new System.Drawing.Point(12, 18);
            this.lblMaalDate.Name = "lblMaalDate";
            this.lblMaalDate.Size = new System.Drawing.Size(46, 13);
            this.lblMaalDate.TabIndex = 8;
            this.lblMaalDate.Text = "年月日";
            // 
            // lblMealDayFrom
            // 
            this.lblMealDayFrom.AutoSize = true;
            this.lblMealDayFrom.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMealDayFrom.Location = new System.Drawing.Point(150, 13);
            this.lblMealDayFrom.Name = "lblMealDayFrom";
            this.lblMealDayFrom.Size = new System.Drawing.Size(22, 23);
            this.lblMealDayFrom.TabIndex = 9;
            this.lblMealDayFrom.Text = "~";
            // 
            // lblMealFoodKind
            // 
            this.lblMealFoodKind.AutoSize = true;
            this.lblMealFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMealFoodKind.Location = new System.Drawing.Point(286, 18);
            this.lblMealFoodKind.Name = "lblMealFoodKind";
            this.lblMealFoodKind.Size = new System.Drawing.Size(33, 13);
            this.lblMealFoodKind.TabIndex = 10;
            this.lblMealFoodKind.Text = "食種";
            // 
            // lblMealMenuName
            // 
            this.lblMealMenuName.AutoSize = true;
            this.lblMealMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMealMenuName.Location = new System.Drawing.Point(492, 18);
            this.lblMealMenuName.Name = "lblMealMenuName";
            this.lblMealMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblMealMenuName.TabIndex = 11;
            this.lblMealMenuName.Text = "献立名";
            // 
            // txtMealMenuName
            // 
            this.txtMealMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMealMenuName.Location = new System.Drawing.Point(540, 14);
            this.txtMealMenuName.MaxLength = 100;
            this.txtMealMenuName.Name = "txtMealMenuName";
            this.txtMealMenuName.Size = new System.Drawing.Size(196, 20);
            this.txtMealMenuName.TabIndex = 3;
            this.txtMealMenuName.TextChanged += new System.EventHandler(this.txtMealMenuName_TextChanged);
            this.txtMealMenuName.Enter += new System.EventHandler(this.txtMealMenuName_Enter);
            this.txtMealMenuName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMealMenuName_KeyUp);
            this.txtMealMenuName.Leave += new System.EventHandler(this.txtMealMenuName_Leave);
            // 
            // pnlGroupSearch
            // 
            this.pnlGroupSearch.BackColor = System.Drawing.Color.FromArgb(197, 236, 93);
            this.pnlGroupSearch.Controls.Add(this.txtGroupName);
            this.pnlGroupSearch.Controls.Add(this.label17);
            this.pnlGroupSearch.Controls.Add(this.grdFoodGroup);
            this.pnlGroupSearch.Location = new System.Drawing.Point(10, 70);
            this.pnlGroupSearch.Name = "pnlGroupSearch";
            this.pnlGroupSearch.Size = new System.Drawing.Size(770, 460);
            this.pnlGroupSearch.TabIndex = 25;
            // 
            // txtGroupName
            // 
            this.txtGroupName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtGroupName.Location = new System.Drawing.Point(259, 12);
            this.txtGroupName.MaxLength = 20;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(193, 20);
            this.txtGroupName.TabIndex = 0;
            this.txtGroupName.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            this.txtGroupName.Enter += new System.EventHandler(this.txtGroupName_Enter);
            this.txtGroupName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGroupName_KeyUp);
            this.txtGroupName.Leave += new System.EventHandler(this.txtGroupName_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(216, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(33, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "名称";
            // 
            // grdFoodGroup
            // 
            this.grdFoodGroup.AllowEditing = false;
            this.grdFoodGroup.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.grdFoodGroup.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodGroup.BackColor = System.Drawing.Color.White;
            this.grdFoodGroup.ColumnInfo = "11,0,0,0,0,90,Columns:10{Width:185;}\t";
            this.grdFoodGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFoodGroup.Location = new System.Drawing.Point(8, 45);
            this.grdFoodGroup.Name = "grdFoodGroup";
            this.grdFoodGroup.Rows.DefaultSize = 18;
            this.grdFoodGroup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodGroup.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdFoodGroup.Size = new System.Drawing.Size(755, 409);
            this.grdFoodGroup.StyleInfo = resources.GetString("grdFoodGroup.StyleInfo");
            this.grdFoodGroup.TabIndex = 1;
            this.grdFoodGroup.Click += new System.EventHandler(this.grdFoodGroup_Click);
            this.grdFoodGroup.DoubleClick += new System.EventHandler(this.grdFoodGroup_DoubleClick);
            // 
            // pnlFoodSearch
            // 
            this.pnlFoodSearch.BackColor = System.Drawing.Color.FromArgb(252, 248, 201);
            this.pnlFoodSearch.Controls.Add(this.grdFood);
            this.pnlFoodSearch.Controls.Add(this.cmbFoodGroup);
            this.pnlFoodSearch.Controls.Add(this.lblFoodnumber);
            this.pnlFoodSearch.Controls.Add(this.lblhiragana);
            this.pnlFoodSearch.Controls.Add(this.txtFoodNumber);
            this.pnlFoodSearch.Controls.Add(this.lblFoodGroup);
            this.pnlFoodSearch.Controls.Add(this.txtFurigana);
            this.pnlFoodSearch.Location = new System.Drawing.Point(10, 700);
            this.pnlFoodSearch.Name = "pnlFoodSearch";
            this.pnlFoodSearch.Size = new System.Drawing.Size(770, 460);
            this.pnlFoodSearch.TabIndex = 1;
            // 
            // grdFood
            // 
            this.grdFood.AllowEditing = false;
            this.grdFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFood.ColumnInfo = "10,0,0,0,0,90,Columns:";
            this.grdFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFood.Location = new System.Drawing.Point(8, 45);
            this.grdFood.Name = "grdFood";
            this.grdFood.Rows.DefaultSize = 18;
            this.grdFood.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.Size = new System.Drawing.Size(755, 409);
            this.grdFood.StyleInfo = resources.GetString("grdFood.StyleInfo");
            this.grdFood.TabIndex = 3;
            this.grdFood.DoubleClick += new System.EventHandler(this.grdFood_DoubleClick);
            this.grdFood.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdFood_KeyDown);
            this.grdFood.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdFood_KeyUp);
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodGroup.Location = new System.Drawing.Point(193, 18);
            this.cmbFoodGroup.MaxDropDownItems = 20;
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Size = new System.Drawing.Size(213, 20);
            this.cmbFoodGroup.TabIndex = 1;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.Value = "";
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFoodGroup_SelectedIndexChanged);
            // 
            // lblFoodnumber
            // 
            this.lblFoodnumber.AutoSize = true;
            this.lblFoodnumber.Location = new System.Drawing.Point(3, 3);
            this.lblFoodnumber.Name = "lblFoodnumber";
            this.lblFoodnumber.Size = new System.Drawing.Size(59, 13);
            this.lblFoodnumber.TabIndex = 3;
            this.lblFoodnumber.Text = "食品番号";
            // 
            // lblhiragana
            // 
            this.lblhiragana.AutoSize = true;
            this.lblhiragana.Location = new System.Drawing.Point(501, 3);
            this.lblhiragana.Name = "lblhiragana";
            this.lblhiragana.Size = new System.Drawing.Size(93, 13);
            this.lblhiragana.TabIndex = 6;
            this.lblhiragana.Text = "食品名ひらがな";
            // 
            // txtFoodNumber
            // 
            this.txtFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFoodNumber.Location = new System.Drawing.Point(8, 18);
            this.txtFoodNumber.MaxLength = 10;
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.txtFoodNumber.Size = new System.Drawing.Size(95, 20);
            this.txtFoodNumber.TabIndex = 1;
            this.txtFoodNumber.TextChanged += new System.EventHandler(this.txtFoodNumber_TextChanged);
            this.txtFoodNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFoodNumber_KeyDown);
            this.txtFoodNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFoodNumber_KeyUp);
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(188, 2);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(46, 13);
            this.lblFoodGroup.TabIndex = 6;
            this.lblFoodGroup.Text = "食品群";
            // 
            // txtFurigana
            // 
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Location = new System.Drawing.Point(506, 18);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(222, 20);
            this.txtFurigana.TabIndex = 0;
            this.txtFurigana.TextChanged += new System.EventHandler(this.txtFurigana_TextChanged);
            this.txtFurigana.Enter += new System.EventHandler(this.txtFurigana_Enter);
            this.txtFurigana.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFurigana_KeyDown);
            this.txtFurigana.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFurigana_KeyUp);
            this.txtFurigana.Leave += new System.EventHandler(this.txtFurigana_Leave);
            // 
            // pnlDaySearch
            // 
            this.pnlDaySearch.BackColor = System.Drawing.Color.FromArgb(226, 240, 225);
            this.pnlDaySearch.Controls.Add(this.dayDateTo);
            this.pnlDaySearch.Controls.Add(this.dayDateFrom);
            this.pnlDaySearch.Controls.Add(this.cmbDayFoodKind);
            this.pnlDaySearch.Controls.Add(this.lblDayMenuName);
            this.pnlDaySearch.Controls.Add(this.lblDayFoodKind);
            this.pnlDaySearch.Controls.Add(this.lblDayDateFrom);
            this.pnlDaySearch.Controls.Add(this.lblDayDate);
            this.pnlDaySearch.Controls.Add(this.txtDayMenuName);
            this.pnlDaySearch.Controls.Add(this.grdDayMenu);
            this.pnlDaySearch.Location = new System.Drawing.Point(10, 70);
            this.pnlDaySearch.Name = "pnlDaySearch";
            this.pnlDaySearch.Size = new System.Drawing.Size(770, 460);
            this.pnlDaySearch.TabIndex = 0;
            // 
            // dayDateTo
            // 
            this.dayDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.dayDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.dayDateTo.DropDownCalendar.TodayImage = null;
            this.dayDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.dayDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateTo.Location = new System.Drawing.Point(170, 14);
            this.dayDateTo.Name = "dayDateTo";
            this.dayDateTo.Size = new System.Drawing.Size(102, 20);
            this.dayDateTo.TabIndex = 1;
            this.dayDateTo.Value = null;
            this.dayDateTo.ValueChanged += new System.EventHandler(this.dayDateTo_ValueChanged);
            this.dayDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dayDateTo_KeyDown);
            this.dayDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dayDateTo_KeyUp);
            this.dayDateTo.Leave += new System.EventHandler(this.dayDateTo_Leave);
            // 
            // dayDateFrom
            // 
            this.dayDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.dayDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.dayDateFrom.DropDownCalendar.TodayImage = null;
            this.dayDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dayDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateFrom.Location = new System.Drawing.Point(56, 14);
            this.dayDateFrom.Name = "dayDateFrom";
            this.dayDateFrom.Size = new System.Drawing.Size(92, 20);
            this.dayDateFrom.TabIndex = 0;
            this.dayDateFrom.Value = null;
            this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
            this.dayDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dayDateFrom_KeyDown);
            this.dayDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dayDateFrom_KeyUp);
            this.dayDateFrom.Leave += new System.EventHandler(this.dayDateFrom_Leave);
            // 
            // cmbDayFoodKind
            // 
            this.cmbDayFoodKind.AllowDrop = true;
            this.cmbDayFoodKind.AutoDropDown = true;
            this.cmbDayFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbDayFoodKind.Location = new System.Drawing.Point(325, 14);
            this.cmbDayFoodKind.Name = "cmbDayFoodKind";
            this.cmbDayFoodKind.Size = new System.Drawing.Size(157, 20);
            this.cmbDayFoodKind.TabIndex = 2;
            this.cmbDayFoodKind.UseCompatibleDrawing = true;
            this.cmbDayFoodKind.Value = "";
            this.cmbDayFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbDayFoodKind_SelectedIndexChanged);
            // 
            // lblDayMenuName
            // 
            this.lblDayMenuName.AutoSize = true;
            this.lblDayMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayMenuName.Location = new System.Drawing.Point(492, 18);
            this.lblDayMenuName.Name = "lblDayMenuName";
            this.lblDayMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblDayMenuName.TabIndex = 11;
            this.lblDayMenuName.Text = "献立名";
            // 
            // lblDayFoodKind
            // 
            this.lblDayFoodKind.AutoSize = true;
            this.lblDayFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayFoodKind.Location = new System.Drawing.Point(286, 18);
            this.lblDayFoodKind.Name = "lblDayFoodKind";
            this.lblDayFoodKind.Size = new System.Drawing.Size(33, 13);
            this.lblDayFoodKind.TabIndex = 10;
            this.lblDayFoodKind.Text = "食種";
            // 
            // lblDayDateFrom
            // 
            this.lblDayDateFrom.AutoSize = true;
            this.lblDayDateFrom.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayDateFrom.Location = new System.Drawing.Point(150, 13);
            this.lblDayDateFrom.Name = "lblDayDateFrom";
            this.lblDayDateFrom.Size = new System.Drawing.Size(22, 23);
            this.lblDayDateFrom.TabIndex = 9;
            this.lblDayDateFrom.Text = "~";
            // 
            // lblDayDate
            // 
            this.lblDayDate.AutoSize = true;
            this.lblDayDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayDate.Location = new System.Drawing.Point(12, 18);
            this.lblDayDate.Name = "lblDayDate";
            this.lblDayDate.Size = new System.Drawing.Size(46, 13);
            this.lblDayDate.TabIndex = 8;
            this.lblDayDate.Text = "年月日";
            // 
            // txtDayMenuName
            // 
            this.txtDayMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtDayMenuName.Location = new System.Drawing.Point(540, 14);
            this.txtDayMenuName.MaxLength = 100;
            this.txtDayMenuName.Name = "txtDayMenuName";
            this.txtDayMenuName.Size = new System.Drawing.Size(196, 20);
            this.txtDayMenuName.TabIndex = 3;
            this.txtDayMenuName.TextChanged += new System.EventHandler(this.txtDayMenuName_TextChanged);
            this.txtDayMenuName.Enter += new System.EventHandler(this.txtDayMenuName_Enter);
            this.txtDayMenuName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDayMenuName_KeyUp);
            this.txtDayMenuName.Leave += new System.EventHandler(this.txtDayMenuName_Leave);
            // 
            // grdDayMenu
            // 
            this.grdDayMenu.AllowEditing = false;
            this.grdDayMenu.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.grdDayMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdDayMenu.ColumnInfo = "11,0,0,0,0,85,Columns:10{Width:185;}\t";
            this.grdDayMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdDayMenu.Location = new System.Drawing.Point(8, 44);
            this.grdDayMenu.Name = "grdDayMenu";
            this.grdDayMenu.Rows.DefaultSize = 17;
            this.grdDayMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdDayMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdDayMenu.Size = new System.Drawing.Size(755, 409);
            this.grdDayMenu.StyleInfo = resources.GetString("grdDayMenu.StyleInfo");
            this.grdDayMenu.TabIndex = 4;
            this.grdDayMenu.DoubleClick += new System.EventHandler(this.grdDayMenu_DoubleClick);
            this.grdDayMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDayMenu_KeyDown);
            this.grdDayMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdDayMenu_KeyUp);
            // 
            // btnItemMenu
            // 
            this.btnItemMenu.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnItemMenu.Location = new System.Drawing.Point(192, 31);
            this.btnItemMenu.Name = "btnItemMenu";
            this.btnItemMenu.Size = new System.Drawing.Size(104, 27);
            this.btnItemMenu.TabIndex = 79;
            this.btnItemMenu.Text = "一品献立検索";
            this.btnItemMenu.UseVisualStyleBackColor = false;
            this.btnItemMenu.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // btnFood
            // 
            this.btnFood.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnFood.Location = new System.Drawing.Point(62, 31);
            this.btnFood.Name = "btnFood";
            this.btnFood.Size = new System.Drawing.Size(104, 27);
            this.btnFood.TabIndex = 78;
            this.btnFood.Text = "食品検索";
            this.btnFood.UseVisualStyleBackColor = false;
            this.btnFood.Click += new System.EventHandler(this.btnFoodSearch_Click);
            // 
            // btnMealMenu
            // 
            this.btnMealMenu.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnMealMenu.Location = new System.Drawing.Point(317, 31);
            this.btnMealMenu.Name = "btnMealMenu";
            this.btnMealMenu.Size = new System.Drawing.Size(104, 27);
            this.btnMealMenu.TabIndex = 80;
            this.btnMealMenu.Text = "一食献立検索";
            this.btnMealMenu.UseVisualStyleBackColor = false;
            this.btnMealMenu.Click += new System.EventHandler(this.btnMealSearch_Click);
            // 
            // btnDayMenu
            // 
            this.btnDayMenu.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnDayMenu.Location = new System.Drawing.Point(442, 31);
            this.btnDayMenu.Name = "btnDayMenu";
            this.btnDayMenu.Size = new System.Drawing.Size(104, 27);
            this.btnDayMenu.TabIndex = 81;
            this.btnDayMenu.Text = "一日献立検索";
            this.btnDayMenu.UseVisualStyleBackColor = false;
            this.btnDayMenu.Click += new System.EventHandler(this.btnDaySearch_Click);
            // 
            // btnGroup
            // 
            this.btnGroup.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnGroup.Location = new System.Drawing.Point(567, 31);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(104, 27);
            this.btnGroup.TabIndex = 82;
            this.btnGroup.Text = "グループ検索";
            this.btnGroup.UseVisualStyleBackColor = false;
            this.btnGroup.Click += new System.EventHandler(this.btnGroupSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(674, 535);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 27);
            this.btnCancel.TabIndex = 83;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(582, 535);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 27);
            this.btnOK.TabIndex = 84;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlWeekMenuSearch
            // 
            this.pnlWeekMenuSearch.BackColor = System.Drawing.Color.FromArgb(226, 240, 225);
            this.pnlWeekMenuSearch.Controls.Add(this.weekDateTo);
            this.pnlWeekMenuSearch.Controls.Add(this.weekDateFrom);
            this.pnlWeekMenuSearch.Controls.Add(this.label1);
            this.pnlWeekMenuSearch.Controls.Add(this.label3);
            this.pnlWeekMenuSearch.Controls.Add(this.label9);
            this.pnlWeekMenuSearch.Controls.Add(this.txtWeekGroupName);
            this.pnlWeekMenuSearch.Controls.Add(this.grdWeekGroupMenu);
            this.pnlWeekMenuSearch.Location = new System.Drawing.Point(10, 70);
            this.pnlWeekMenuSearch.Name = "pnlWeekMenuSearch";
            this.pnlWeekMenuSearch.Size = new System.Drawing.Size(770, 460);
            this.pnlWeekMenuSearch.TabIndex = 85;
            // 
            // weekDateTo
            // 
            this.weekDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.weekDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.weekDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.weekDateTo.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.weekDateTo.DropDownCalendar.TodayImage = null;
            this.weekDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.weekDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.weekDateTo.Location = new System.Drawing.Point(170, 14);
            this.weekDateTo.Name = "weekDateTo";
            this.weekDateTo.Size = new System.Drawing.Size(102, 20);
            this.weekDateTo.TabIndex = 1;
            this.weekDateTo.Value = null;
            this.weekDateTo.ValueChanged += new System.EventHandler(this.weekDateTo_ValueChanged);
            this.weekDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.weekDateTo_KeyDown);
            this.weekDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.weekDateTo_KeyUp);
            this.weekDateTo.Leave += new System.EventHandler(this.weekDateTo_Leave);
            // 
            // weekDateFrom
            // 
            this.weekDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.weekDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.weekDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.weekDateFrom.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.weekDateFrom.DropDownCalendar.TodayImage = null;
            this.weekDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.weekDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.weekDateFrom.Location = new System.Drawing.Point(56, 14);
            this.weekDateFrom.Name = "weekDateFrom";
            this.weekDateFrom.Size = new System.Drawing.Size(92, 20);
            this.weekDateFrom.TabIndex = 0;
            this.weekDateFrom.Value = null;
            this.weekDateFrom.ValueChanged += new System.EventHandler(this.weekDateFrom_ValueChanged);
            this.weekDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.weekDateFrom_KeyDown);
            this.weekDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.weekDateFrom_KeyUp);
            this.weekDateFrom.Leave += new System.EventHandler(this.weekDateFrom_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(292, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "献立展開グループ名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(150, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 23);
            this.label3.TabIndex = 9;
            this.label3.Text = "~";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(12, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "年月日";
            // 
            // txtWeekGroupName
            // 
            this.txtWeekGroupName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtWeekGroupName.Location = new System.Drawing.Point(420, 14);
            this.txtWeekGroupName.MaxLength = 100;
            this.txtWeekGroupName.Name = "txtWeekGroupName";
            this.txtWeekGroupName.Size = new System.Drawing.Size(196, 20);
            this.txtWeekGroupName.TabIndex = 3;
            this.txtWeekGroupName.TextChanged += new System.EventHandler(this.txtWeekGroupName_TextChanged);
            this.txtWeekGroupName.Enter += new System.EventHandler(this.txtWeekGroupName_Enter);
            this.txtWeekGroupName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtWeekGroupName_KeyUp);
            this.txtWeekGroupName.Leave += new System.EventHandler(this.txtWeekGroupName_Leave);
            // 
            // grdWeekGroupMenu
            // 
            this.grdWeekGroupMenu.AllowEditing = false;
            this.grdWeekGroupMenu.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.grdWeekGroupMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdWeekGroupMenu.ColumnInfo = "11,0,0,0,0,85,Columns:10{Width:185;}\t";
            this.grdWeekGroupMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdWeekGroupMenu.Location = new System.Drawing.Point(8, 44);
            this.grdWeekGroupMenu.Name = "grdWeekGroupMenu";
            this.grdWeekGroupMenu.Rows.DefaultSize = 17;
            this.grdWeekGroupMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdWeekGroupMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.grdWeekGroupMenu.Size = new System.Drawing.Size(740, 409);
            this.grdWeekGroupMenu.StyleInfo = resources.GetString("grdWeekGroupMenu.StyleInfo");
            this.grdWeekGroupMenu.TabIndex = 4;
            this.grdWeekGroupMenu.DoubleClick += new System.EventHandler(this.grdWeekGroupMenu_DoubleClick);
            this.grdWeekGroupMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdWeekGroupMenu_KeyDown);
            this.grdWeekGroupMenu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdWeekGroupMenu_KeyUp);
            // 
            // pnlItemWSearch
            // 
            this.pnlItemWSearch.BackColor = System.Drawing.Color.PaleTurquoise;
            this.pnlItemWSearch.Controls.Add(this.cmbItemWFoodKind);
            this.pnlItemWSearch.Controls.Add(this.label28);
            this.pnlItemWSearch.Controls.Add(this.itemWDateTo);
            this.pnlItemWSearch.Controls.Add(this.itemWDateFrom);
            this.pnlItemWSearch.Controls.Add(this.label19);
            this.pnlItemWSearch.Controls.Add(this.label20);
            this.pnlItemWSearch.Controls.Add(this.listItemMenu);
            this.pnlItemWSearch.Controls.Add(this.label18);
            this.pnlItemWSearch.Controls.Add(this.edItemWKeyWord2);
            this.pnlItemWSearch.Controls.Add(this.edItemWKeyWord1);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWCook);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWMaterial);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWKind);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWCal);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWSeason);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWCompany);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWMinorDiv);
            this.pnlItemWSearch.Controls.Add(this.cmbItemWMajorDiv);
            this.pnlItemWSearch.Controls.Add(this.edItemWName);
            this.pnlItemWSearch.Controls.Add(this.label2);
            this.pnlItemWSearch.Controls.Add(this.label10);
            this.pnlItemWSearch.Controls.Add(this.label11);
            this.pnlItemWSearch.Controls.Add(this.label13);
            this.pnlItemWSearch.Controls.Add(this.label14);
            this.pnlItemWSearch.Controls.Add(this.label15);
            this.pnlItemWSearch.Controls.Add(this.label16);
            this.pnlItemWSearch.Controls.Add(this.label21);
            this.pnlItemWSearch.Controls.Add(this.label23);
            this.pnlItemWSearch.Controls.Add(this.label24);
            this.pnlItemWSearch.Controls.Add(this.label25);
            this.pnlItemWSearch.Controls.Add(this.grdItemWMenu);
            this.pnlItemWSearch.Location = new System.Drawing.Point(0, 70);
            this.pnlItemWSearch.Name = "pnlItemWSearch";
            this.pnlItemWSearch.Size = new System.Drawing.Size(795, 460);
            this.pnlItemWSearch.TabIndex = 86;
            // 
            // cmbItemWFoodKind
            // 
            this.cmbItemWFoodKind.AllowDrop = true;
            this.cmbItemWFoodKind.AutoDropDown = true;
            this.cmbItemWFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWFoodKind.Location = new System.Drawing.Point(212, 58);
            this.cmbItemWFoodKind.Name = "cmbItemWFoodKind";
            this.cmbItemWFoodKind.Size = new System.Drawing.Size(150, 20);
            this.cmbItemWFoodKind.TabIndex = 26;
            this.cmbItemWFoodKind.UseCompatibleDrawing = true;
            this.cmbItemWFoodKind.Value = "";
            this.cmbItemWFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbItemWFoodKind_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(166, 61);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 13);
            this.label28.TabIndex = 27;
            this.label28.Text = "食 種";
            // 
            // itemWDateTo
            // 
            this.itemWDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.itemWDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemWDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemWDateTo.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.itemWDateTo.DropDownCalendar.TodayImage = null;
            this.itemWDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.itemWDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.itemWDateTo.Location = new System.Drawing.Point(543, 85);
            this.itemWDateTo.Name = "itemWDateTo";
            this.itemWDateTo.Size = new System.Drawing.Size(92, 20);
            this.itemWDateTo.TabIndex = 8;
            this.itemWDateTo.Value = null;
            this.itemWDateTo.ValueChanged += new System.EventHandler(this.itemWDateTo_ValueChanged);
            this.itemWDateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemWDateTo_KeyDown);
            this.itemWDateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemWDateTo_KeyUp);
            // 
            // itemWDateFrom
            // 
            this.itemWDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat(
            "yyyy/MM/dd", "", "");
            this.itemWDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemWDateFrom.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.Single;
            this.itemWDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.itemWDateFrom.DropDownCalendar.Size = new System.Drawing.Size(172, 173);
            this.itemWDateFrom.DropDownCalendar.TodayImage = null;
            this.itemWDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.itemWDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.itemWDateFrom.Location = new System.Drawing.Point(432, 85);
            this.itemWDateFrom.Name = "itemWDateFrom";
            this.itemWDateFrom.Size = new System.Drawing.Size(92, 20);
            this.itemWDateFrom.TabIndex = 7;
            this.itemWDateFrom.Value = null;
            this.itemWDateFrom.ValueChanged += new System.EventHandler(this.itemWDateFrom_ValueChanged);
            this.itemWDateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemWDateFrom_KeyDown);
            this.itemWDateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemWDateFrom_KeyUp);
            this.itemWDateFrom.Leave += new System.EventHandler(this.itemWDateFrom_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(375, 88);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 24;
            this.label19.Text = "年月日";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(523, 85);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 23);
            this.label20.TabIndex = 25;
            this.label20.Text = "~";
            // 
            // listItemMenu
            // 
            this.listItemMenu.CheckBoxes = true;
            this.listItemMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.献立名,
            this.ID});
            this.listItemMenu.Location = new System.Drawing.Point(4, 6);
            this.listItemMenu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.listItemMenu.Name = "listItemMenu";
            this.listItemMenu.Size = new System.Drawing.Size(160, 407);
            this.listItemMenu.TabIndex = 14;
            this.listItemMenu.TabStop = false;
            this.listItemMenu.UseCompatibleStateImageBehavior = false;
            this.listItemMenu.View = System.Windows.Forms.View.Details;
            // 
            // 献立名
            // 
            this.献立名.DisplayIndex = 1;
            this.献立名.Text = "選択されている献立名";
            this.献立名.Width = 400;
            // 
            // ID
            // 
            this.ID.DisplayIndex = 0;
            this.ID.Text = "";
            this.ID.Width = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(166, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "企業名";
            // 
            // edItemWKeyWord2
            // 
            this.edItemWKeyWord2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edItemWKeyWord2.Location = new System.Drawing.Point(535, 58);
            this.edItemWKeyWord2.Name = "edItemWKeyWord2";
            this.edItemWKeyWord2.Size = new System.Drawing.Size(100, 20);
            this.edItemWKeyWord2.TabIndex = 6;
            this.edItemWKeyWord2.TextChanged += new System.EventHandler(this.edItemWKeyWord2_TextChanged);
            // 
            // edItemWKeyWord1
            // 
            this.edItemWKeyWord1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edItemWKeyWord1.Location = new System.Drawing.Point(535, 32);
            this.edItemWKeyWord1.Name = "edItemWKeyWord1";
            this.edItemWKeyWord1.Size = new System.Drawing.Size(100, 20);
            this.edItemWKeyWord1.TabIndex = 5;
            this.edItemWKeyWord1.TextChanged += new System.EventHandler(this.edItemWKeyWord1_TextChanged);
            // 
            // cmbItemWCook
            // 
            this.cmbItemWCook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWCook.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWCook.Location = new System.Drawing.Point(671, 85);
            this.cmbItemWCook.Name = "cmbItemWCook";
            this.cmbItemWCook.Size = new System.Drawing.Size(120, 20);
            this.cmbItemWCook.TabIndex = 12;
            this.cmbItemWCook.UseCompatibleDrawing = true;
            this.cmbItemWCook.Value = "";
            this.cmbItemWCook.SelectedIndexChanged += new System.EventHandler(this.cmbItemWCook_SelectedIndexChanged);
            // 
            // cmbItemWMaterial
            // 
            this.cmbItemWMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWMaterial.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWMaterial.Location = new System.Drawing.Point(671, 58);
            this.cmbItemWMaterial.Name = "cmbItemWMaterial";
            this.cmbItemWMaterial.Size = new System.Drawing.Size(120, 20);
            this.cmbItemWMaterial.TabIndex = 11;
            this.cmbItemWMaterial.UseCompatibleDrawing = true;
            this.cmbItemWMaterial.Value = "";
            this.cmbItemWMaterial.SelectedIndexChanged += new System.EventHandler(this.cmbItemWMaterial_SelectedIndexChanged);
            // 
            // cmbItemWKind
            // 
            this.cmbItemWKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWKind.Location = new System.Drawing.Point(671, 32);
            this.cmbItemWKind.Name = "cmbItemWKind";
            this.cmbItemWKind.Size = new System.Drawing.Size(120, 20);
            this.cmbItemWKind.TabIndex = 10;
            this.cmbItemWKind.UseCompatibleDrawing = true;
            this.cmbItemWKind.Value = "";
            this.cmbItemWKind.SelectedIndexChanged += new System.EventHandler(this.cmbItemWKind_SelectedIndexChanged);
            // 
            // cmbItemWCal
            // 
            this.cmbItemWCal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWCal.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbItemWCal.Items.AddRange(new GrapeCity.Win.Input.Interop.ClassicComboItem[] {
            new GrapeCity.Win.Input.Interop.ClassicComboItem(0, null, null, "50", "50", System.Drawing.Color.Transparent, true, System.Drawing.Color.Empty, null, true),
            new GrapeCity.Win.Input.Interop.ClassicComboItem(0, null, null, null, null, System.Drawing.Color.Transparent, true, System.Drawing.Color.Empty, null, true)});
            this.cmbItemWCal.Location = new System.Drawing.Point(516, 7);
            this.cmbItemWCal.Name = "cmbItemWCal";
            this.cmbItemWCal.Size = new System.Drawing.Size(119, 20);
            this.cmbItemWCal.TabIndex = 4;
            this.cmbItemWCal.UseCompatibleDrawing = true;
            this.cmbItemWCal.Value = "";
            this.cmbItemWCal.SelectedIndexChanged += new System.EventHandler(this.cmbItemWCal_SelectedIndexChanged);
            // 
            // cmbItemWSeason
            // 
            this.cmbItemWSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWSeason.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWSeason.Location = new System.Drawing.Point(671, 6);
            this.cmbItemWSeason.Name = "cmbItemWSeason";
            this.cmbItemWSeason.Size = new System.Drawing.Size(120, 20);
            this.cmbItemWSeason.TabIndex = 9;
            this.cmbItemWSeason.UseCompatibleDrawing = true;
            this.cmbItemWSeason.Value = "";
            this.cmbItemWSeason.SelectedIndexChanged += new System.EventHandler(this.cmbItemWSeason_SelectedIndexChanged);
            // 
            // cmbItemWCompany
            // 
            this.cmbItemWCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWCompany.Location = new System.Drawing.Point(212, 83);
            this.cmbItemWCompany.Name = "cmbItemWCompany";
            this.cmbItemWCompany.Size = new System.Drawing.Size(150, 20);
            this.cmbItemWCompany.TabIndex = 3;
            this.cmbItemWCompany.UseCompatibleDrawing = true;
            this.cmbItemWCompany.Value = "";
            this.cmbItemWCompany.SelectedIndexChanged += new System.EventHandler(this.cmbItemWCompany_SelectedIndexChanged);
            // 
            // cmbItemWMinorDiv
            // 
            this.cmbItemWMinorDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWMinorDiv.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWMinorDiv.Location = new System.Drawing.Point(372, 31);
            this.cmbItemWMinorDiv.Name = "cmbItemWMinorDiv";
            this.cmbItemWMinorDiv.Size = new System.Drawing.Size(85, 20);
            this.cmbItemWMinorDiv.TabIndex = 2;
            this.cmbItemWMinorDiv.UseCompatibleDrawing = true;
            this.cmbItemWMinorDiv.Value = "";
            this.cmbItemWMinorDiv.SelectedIndexChanged += new System.EventHandler(this.cmbItemWMinorDiv_SelectedIndexChanged);
            // 
            // cmbItemWMajorDiv
            // 
            this.cmbItemWMajorDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWMajorDiv.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbItemWMajorDiv.Location = new System.Drawing.Point(212, 30);
            this.cmbItemWMajorDiv.Name = "cmbItemWMajorDiv";
            this.cmbItemWMajorDiv.Size = new System.Drawing.Size(110, 20);
            this.cmbItemWMajorDiv.TabIndex = 1;
            this.cmbItemWMajorDiv.UseCompatibleDrawing = true;
            this.cmbItemWMajorDiv.Value = "";
            this.cmbItemWMajorDiv.SelectedIndexChanged += new System.EventHandler(this.cmbItemWMajorDiv_SelectedIndexChanged);
            // 
            // edItemWName
            // 
            this.edItemWName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.edItemWName.Location = new System.Drawing.Point(212, 6);
            this.edItemWName.MaxLength = 100;
            this.edItemWName.Name = "edItemWName";
            this.edItemWName.Size = new System.Drawing.Size(171, 20);
            this.edItemWName.TabIndex = 0;
            this.edItemWName.TextChanged += new System.EventHandler(this.edItemWName_TextChanged);
            this.edItemWName.Enter += new System.EventHandler(this.edItemWName_Enter);
            this.edItemWName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edItemWName_KeyUp);
            this.edItemWName.Leave += new System.EventHandler(this.edItemWName_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(638, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "調理";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = " ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(638, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "材料";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(469, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 1;
            this.label13.Text = "カロリー";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(637, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "季節";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(326, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "小分類";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(638, 36);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 1;
            this.label16.Text = "種類";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(166, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(46, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "大分類";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(469, 63);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "キーワード";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(469, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "キーワード";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(166, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(46, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "献立名";
            // 
            // grdItemWMenu
            // 
            this.grdItemWMenu.AllowEditing = false;
            this.grdItemWMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdItemWMenu.ColumnInfo = resources.GetString("grdItemWMenu.ColumnInfo");
            this.grdItemWMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdItemWMenu.Location = new System.Drawing.Point(165, 113);
            this.grdItemWMenu.Name = "grdItemWMenu";
            this.grdItemWMenu.Rows.Count = 25;
            this.grdItemWMenu.Rows.DefaultSize = 17;
            this.grdItemWMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdItemWMenu.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.grdItemWMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdItemWMenu.Size = new System.Drawing.Size(620, 300);
            this.grdItemWMenu.StyleInfo = resources.GetString("grdItemWMenu.StyleInfo");
            this.grdItemWMenu.TabIndex = 13;
            this.grdItemWMenu.DoubleClick += new System.EventHandler(this.grdItemMenuW_DoubleClick);
            // 
            // btnDeleteList
            // 
            this.btnDeleteList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteList.Location = new System.Drawing.Point(79, 537);
            this.btnDeleteList.Name = "btnDeleteList";
            this.btnDeleteList.Size = new System.Drawing.Size(155, 25);
            this.btnDeleteList.TabIndex = 88;
            this.btnDeleteList.Text = "選択されている献立を削除";
            this.btnDeleteList.UseVisualStyleBackColor = false;
            this.btnDeleteList.Click += new System.EventHandler(this.btnDeleteList_Click);
            // 
            // btnDeleteListAll
            // 
            this.btnDeleteListAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteListAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteListAll.Location = new System.Drawing.Point(8, 537);
            this.btnDeleteListAll.Name = "btnDeleteListAll";
            this.btnDeleteListAll.Size = new System.Drawing.Size(65, 25);
            this.btnDeleteListAll.TabIndex = 89;
            this.btnDeleteListAll.Text = "全削除";
            this.btnDeleteListAll.UseVisualStyleBackColor = false;
            this.btnDeleteListAll.Click += new System.EventHandler(this.btnDeleteListAll_Click);
            // 
            // pnlFoodWSearch
            // 
            this.pnlFoodWSearch.BackColor = System.Drawing.Color.FromArgb(252, 248, 201);
            this.pnlFoodWSearch.Controls.Add(this.listFoodMenu);
            this.pnlFoodWSearch.Controls.Add(this.grdFoodW);
            this.pnlFoodWSearch.Controls.Add(this.cmbFoodWGroup);
            this.pnlFoodWSearch.Controls.Add(this.label22);
            this.pnlFoodWSearch.Controls.Add(this.label26);
            this.pnlFoodWSearch.Controls.Add(this.txtFoodWNumber);
            this.pnlFoodWSearch.Controls.Add(this.label27);
            this.pnlFoodWSearch.Controls.Add(this.txtFoodWFurigana);
            this.pnlFoodWSearch.Location = new System.Drawing.Point(0, 70);
            this.pnlFoodWSearch.Name = "pnlFoodWSearch";
            this.pnlFoodWSearch.Size = new System.Drawing.Size(795, 460);
            this.pnlFoodWSearch.TabIndex = 91;
            this.pnlFoodWSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFoodWSearch_Paint);
            // 
            // listFoodMenu
            // 
            this.listFoodMenu.CheckBoxes = true;
            this.listFoodMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listFoodMenu.Location = new System.Drawing.Point(4, 6);
            this.listFoodMenu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.listFoodMenu.Name = "listFoodMenu";
            this.listFoodMenu.Size = new System.Drawing.Size(160, 446);
            this.listFoodMenu.TabIndex = 15;
            this.listFoodMenu.TabStop = false;
            this.listFoodMenu.UseCompatibleStateImageBehavior = false;
            this.listFoodMenu.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 1;
            this.columnHeader1.Text = "選択されている献立名";
            this.columnHeader1.Width = 400;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 0;
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 0;
            // 
            // grdFoodW
            // 
            this.grdFoodW.AllowEditing = false;
            this.grdFoodW.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodW.ColumnInfo = "10,0,0,0,0,90,Columns:";
            this.grdFoodW.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFoodW.Location = new System.Drawing.Point(165, 45);
            this.grdFoodW.Name = "grdFoodW";
            this.grdFoodW.Rows.DefaultSize = 18;
            this.grdFoodW.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodW.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodW.Size = new System.Drawing.Size(625, 409);
            this.grdFoodW.StyleInfo = resources.GetString("grdFoodW.StyleInfo");
            this.grdFoodW.TabIndex = 3;
            this.grdFoodW.DoubleClick += new System.EventHandler(this.grdFoodW_DoubleClick);
            // 
            // cmbFoodWGroup
            // 
            this.cmbFoodWGroup.AllowDrop = true;
            this.cmbFoodWGroup.AutoDropDown = true;
            this.cmbFoodWGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodWGroup.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodWGroup.Location = new System.Drawing.Point(344, 21);
            this.cmbFoodWGroup.MaxDropDownItems = 20;
            this.cmbFoodWGroup.Name = "cmbFoodWGroup";
            this.cmbFoodWGroup.Size = new System.Drawing.Size(202, 20);
            this.cmbFoodWGroup.TabIndex = 1;
            this.cmbFoodWGroup.UseCompatibleDrawing = true;
            this.cmbFoodWGroup.Value = "";
            this.cmbFoodWGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFoodWGroup_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(172, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "食品番号";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(572, 3);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(93, 13);
            this.label26.TabIndex = 6;
            this.label26.Text = "食品名ひらがな";
            // 
            // txtFoodWNumber
            // 
            this.txtFoodWNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFoodWNumber.Location = new System.Drawing.Point(177, 21);
            this.txtFoodWNumber.MaxLength = 10;
            this.txtFoodWNumber.Name = "txtFoodWNumber";
            this.txtFoodWNumber.Size = new System.Drawing.Size(95, 20);
            this.txtFoodWNumber.TabIndex = 1;
            this.txtFoodWNumber.TextChanged += new System.EventHandler(this.txtFoodWNumber_TextChanged);
            this.txtFoodWNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFoodWNumber_KeyDown);
            this.txtFoodWNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFoodWNumber_KeyUp);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(339, 2);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 13);
            this.label27.TabIndex = 6;
            this.label27.Text = "食品群";
            // 
            // txtFoodWFurigana
            // 
            this.txtFoodWFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFoodWFurigana.Location = new System.Drawing.Point(572, 21);
            this.txtFoodWFurigana.MaxLength = 100;
            this.txtFoodWFurigana.Name = "txtFoodWFurigana";
            this.txtFoodWFurigana.Size = new System.Drawing.Size(189, 20);
            this.txtFoodWFurigana.TabIndex = 0;
            this.txtFoodWFurigana.TextChanged += new System.EventHandler(this.txtFoodWFurigana_TextChanged);
            this.txtFoodWFurigana.Enter += new System.EventHandler(this.txtFoodWFurigana_Enter);
            this.txtFoodWFurigana.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFoodWFurigana_KeyDown);
            this.txtFoodWFurigana.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFoodWFurigana_KeyUp);
            this.txtFoodWFurigana.Leave += new System.EventHandler(this.txtFoodWFurigana_Leave);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.pnlFoodWSearch);
            this.pnlMain.Controls.Add(this.btnDeleteListAll);
            this.pnlMain.Controls.Add(this.btnDeleteList);
            this.pnlMain.Controls.Add(this.pnlItemWSearch);
            this.pnlMain.Controls.Add(this.pnlWeekMenuSearch);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnGroup);
            this.pnlMain.Controls.Add(this.btnDayMenu);
            this.pnlMain.Controls.Add(this.btnMealMenu);
            this.pnlMain.Controls.Add(this.btnFood);
            this.pnlMain.Controls.Add(this.btnItemMenu);
            this.pnlMain.Controls.Add(this.pnlDaySearch);
            this.pnlMain.Controls.Add(this.pnlFoodSearch);
            this.pnlMain.Controls.Add(this.pnlGroupSearch);
            this.pnlMain.Controls.Add(this.pnlMealSearch);
            this.pnlMain.Controls.Add(this.pnlItemSearch);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 568);
            this.pnlMain.TabIndex = 0;
            // 
            // NutritionSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(794, 570);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "NutritionSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "栄養マイスター - 検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NutritionSearch_FormClosing);
            this.Load += new System.EventHandler(this.NutritionSearch_Load);
            this.ResizeEnd += new System.EventHandler(this.NutritionSearch_ResizeEnd);
            this.pnlItemSearch.ResumeLayout(false);
            this.pnlItemSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyWord2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edKeyWord1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemCal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMajorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemMenu)).EndInit();
            this.pnlMealSearch.ResumeLayout(false);
            this.pnlMealSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mealDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mealDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMealFoodKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealMenu)).EndInit();
            this.pnlGroupSearch.ResumeLayout(false);
            this.pnlGroupSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodGroup)).EndInit();
            this.pnlFoodSearch.ResumeLayout(false);
            this.pnlFoodSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            this.pnlDaySearch.ResumeLayout(false);
            this.pnlDaySearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDayFoodKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDayMenu)).EndInit();
            this.pnlWeekMenuSearch.ResumeLayout(false);
            this.pnlWeekMenuSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weekDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekGroupMenu)).EndInit();
            this.pnlItemWSearch.ResumeLayout(false);
            this.pnlItemWSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWFoodKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemWDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWKeyWord2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWKeyWord1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMinorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemWMajorDiv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edItemWName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemWMenu)).EndInit();
            this.pnlFoodWSearch.ResumeLayout(false);
            this.pnlFoodWSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodWGroup)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
