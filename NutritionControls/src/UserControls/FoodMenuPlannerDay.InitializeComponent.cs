/*
 * Builds the one-day menu planner layout inside a single panel. The top row holds a date picker, a
 * four-choice scrappage list, a food-kind list, a menu-name box and a person-count combo. Below
 * it, a left image panel has four meal slots, each with a check label, a caption, a picture box
 * and an image button. A menu list grid sits in the middle, with item and per-meal nutrient grids
 * under it, and a food list grid on the right, with a basic nutrient grid below it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace NutritionControls.UserControls
{
    public partial class FoodMenuPlannerDay : UserControl
    {
        /// <summary>
        /// Layout is suspended and each grid, combo and picture box enters BeginInit before its
        /// properties are set, so their EndInit and ResumeLayout calls at the end apply all
        /// settings in one batch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoodMenuPlannerDay));
            this.pnlOneDay = new System.Windows.Forms.Panel();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.cboNoOfPersons = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.lblNoOfPersons = new System.Windows.Forms.Label();
            this.dtMenuDate = new System.Windows.Forms.DateTimePicker();
            this.cboFoodKind = new System.Windows.Forms.ComboBox();
            this.cboScrappageFlg = new System.Windows.Forms.ComboBox();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.grdItemNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdMealNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdMenuList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblMealNutrient = new System.Windows.Forms.Label();
            this.lblItemNutrient = new System.Windows.Forms.Label();
            this.lblFoodNutrient = new System.Windows.Forms.Label();
            this.pnlImages = new System.Windows.Forms.Panel();
            this.lblSnacksCheck = new System.Windows.Forms.Label();
            this.lblDinnerCheck = new System.Windows.Forms.Label();
            this.lblLunchCheck = new System.Windows.Forms.Label();
            this.lblBreakFastCheck = new System.Windows.Forms.Label();
            this.lblDinner = new System.Windows.Forms.Label();
            this.lblLunch = new System.Windows.Forms.Label();
            this.lblBreakFast = new System.Windows.Forms.Label();
            this.lblSnacks = new System.Windows.Forms.Label();
            this.picSnacks = new System.Windows.Forms.PictureBox();
            this.picDinner = new System.Windows.Forms.PictureBox();
            this.picLunch = new System.Windows.Forms.PictureBox();
            this.picBreakFast = new System.Windows.Forms.PictureBox();
            this.btnImageReg4 = new System.Windows.Forms.Button();
            this.btnImageReg3 = new System.Windows.Forms.Button();
            this.btnImageReg2 = new System.Windows.Forms.Button();
            this.btnImageReg1 = new System.Windows.Forms.Button();
            this.pnlOneDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).BeginInit();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSnacks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLunch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakFast)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlOneDay
            // 
            this.pnlOneDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.pnlOneDay.Controls.Add(this.txtMenuName);
            this.pnlOneDay.Controls.Add(this.cboNoOfPersons);
            this.pnlOneDay.Controls.Add(this.lblMenuName);
            this.pnlOneDay.Controls.Add(this.lblNoOfPersons);
            this.pnlOneDay.Controls.Add(this.dtMenuDate);
            this.pnlOneDay.Controls.Add(this.cboFoodKind);
            this.pnlOneDay.Controls.Add(this.cboScrappageFlg);
            this.pnlOneDay.Controls.Add(this.lblFoodKind);
            this.pnlOneDay.Controls.Add(this.grdItemNutrient);
            this.pnlOneDay.Controls.Add(this.grdFoodNutrient);
            this.pnlOneDay.Controls.Add(this.grdMealNutrient);
            this.pnlOneDay.Controls.Add(this.grdMenuList);
            this.pnlOneDay.Controls.Add(this.grdFoodList);
            this.pnlOneDay.Controls.Add(this.lblMealNutrient);
            this.pnlOneDay.Controls.Add(this.lblItemNutrient);
            this.pnlOneDay.Controls.Add(this.lblFoodNutrient);
            this.pnlOneDay.Controls.Add(this.pnlImages);
            this.pnlOneDay.Location = new System.Drawing.Point(0, 0);
            this.pnlOneDay.Name = "pnlOneDay";
            this.pnlOneDay.Size = new System.Drawing.Size(807, 625);
            this.pnlOneDay.TabIndex = 26;
            this.pnlOneDay.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOneDay_Paint);
            // 
            // txtMenuName
            // 
            this.txtMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(470, 10);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(211, 20);
            this.txtMenuName.TabIndex = 126;
            this.txtMenuName.TextChanged += new System.EventHandler(this.txtMenuName_TextChanged);
            // 
            // cboNoOfPersons
            // 
            this.cboNoOfPersons.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboNoOfPersons.Location = new System.Drawing.Point(741, 10);
            this.cboNoOfPersons.Name = "cboNoOfPersons";
            this.cboNoOfPersons.Size = new System.Drawing.Size(59, 20);
            this.cboNoOfPersons.TabIndex = 132;
            this.cboNoOfPersons.TextHAlign = GrapeCity.Win.Input.Interop.AlignHorizontal.Right;
            this.cboNoOfPersons.TextVAlign = GrapeCity.Win.Input.Interop.AlignVertical.Bottom;
            this.cboNoOfPersons.Value = "";
            this.cboNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cboNoOfPersons_SelectedIndexChanged);
            this.cboNoOfPersons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboNoOfPersons_KeyPress);
            this.cboNoOfPersons.Leave += new System.EventHandler(this.cboNoOfPersons_Leave);
            // 
            // lblMenuName
            // 
            this.lblMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenuName.Location = new System.Drawing.Point(424, 14);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblMenuName.TabIndex = 131;
            this.lblMenuName.Text = "献立名";
            // 
            // lblNoOfPersons
            // 
            this.lblNoOfPersons.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoOfPersons.Location = new System.Drawing.Point(704, 14);
            this.lblNoOfPersons.Name = "lblNoOfPersons";
            this.lblNoOfPersons.Size = new System.Drawing.Size(38, 13);
            this.lblNoOfPersons.TabIndex = 127;
            this.lblNoOfPersons.Text = "人数";
            // 
            // dtMenuDate
            // 
            this.dtMenuDate.CustomFormat = "yyyy/MM/dd";
            this.dtMenuDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.dtMenuDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMenuDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate.Location = new System.Drawing.Point(6, 10);
            this.dtMenuDate.Name = "dtMenuDate";
            this.dtMenuDate.Size = new System.Drawing.Size(100, 20);
            this.dtMenuDate.TabIndex = 125;
            this.dtMenuDate.ValueChanged += new System.EventHandler(this.dtMenuDate_ValueChanged);
            // 
            // cboFoodKind
            // 
            this.cboFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind.FormattingEnabled = true;
            this.cboFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind.Location = new System.Drawing.Point(268, 10);
            this.cboFoodKind.Name = "cboFoodKind";
            this.cboFoodKind.Size = new System.Drawing.Size(143, 21);
            this.cboFoodKind.TabIndex = 124;
            this.cboFoodKind.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind_SelectedIndexChanged);
            // 
            // cboScrappageFlg
            // 
            this.cboScrappageFlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScrappageFlg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboScrappageFlg.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboScrappageFlg.FormattingEnabled = true;
            this.cboScrappageFlg.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboScrappageFlg.Items.AddRange(new object[] {
            "廃棄率有",
            "廃棄率無",
            "重量有 廃棄有",
            "重量有 廃棄無"});
            this.cboScrappageFlg.Location = new System.Drawing.Point(118, 10);
            this.cboScrappageFlg.Name = "cboScrappageFlg";
            this.cboScrappageFlg.Size = new System.Drawing.Size(105, 21);
            this.cboScrappageFlg.TabIndex = 123;
            this.cboScrappageFlg.SelectedIndexChanged += new System.EventHandler(this.cboScrappageFlg_SelectedIndexChanged);
            // 
            // lblFoodKind
            // 
            this.lblFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodKind.Location = new System.Drawing.Point(234, 14);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Size = new System.Drawing.Size(33, 13);
            this.lblFoodKind.TabIndex = 130;
            this.lblFoodKind.Text = "食種";
            // 
            // grdItemNutrient
            // 
            this.grdItemNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdItemNutrient.AllowEditing = false;
            this.grdItemNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdItemNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdItemNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdItemNutrient.ColumnInfo = resources.GetString("grdItemNutrient.ColumnInfo");
            this.grdItemNutrient.Enabled = false;
            this.grdItemNutrient.ExtendLastCol = true;
            this.grdItemNutrient.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.grdItemNutrient.Location = new System.Drawing.Point(124, 411);
            this.grdItemNutrient.Name = "grdItemNutrient";
            this.grdItemNutrient.Rows.Count = 2;
            this.grdItemNutrient.Rows.DefaultSize = 15;
            this.grdItemNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdItemNutrient.Size = new System.Drawing.Size(250, 31);
            this.grdItemNutrient.StyleInfo = resources.GetString("grdItemNutrient.StyleInfo");
            this.grdItemNutrient.TabIndex = 122;
            // 
            // grdFoodNutrient
            // 
            this.grdFoodNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodNutrient.AllowEditing = false;
            this.grdFoodNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdFoodNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodNutrient.ColumnInfo = resources.GetString("grdFoodNutrient.ColumnInfo");
            this.grdFoodNutrient.Enabled = false;
            this.grdFoodNutrient.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.grdFoodNutrient.Location = new System.Drawing.Point(379, 576);
            this.grdFoodNutrient.Name = "grdFoodNutrient";
            this.grdFoodNutrient.Rows.Count = 1;
            this.grdFoodNutrient.Rows.DefaultSize = 15;
            this.grdFoodNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFoodNutrient.Size = new System.Drawing.Size(424, 16);
            this.grdFoodNutrient.StyleInfo = resources.GetString("grdFoodNutrient.StyleInfo");
            this.grdFoodNutrient.TabIndex = 121;
            // 
            // grdMealNutrient
            // 
            this.grdMealNutrient.AllowAddNew = true;
            this.grdMealNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMealNutrient.AllowEditing = false;
            this.grdMealNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMealNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMealNutrient.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grdMealNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMealNutrient.ColumnInfo = "6,0,0,0,0,80,Columns:";
            this.grdMealNutrient.ExtendLastCol = true;
            this.grdMealNutrient.Font = new System.Drawing.Font("MS UI Gothic", 7.5F);
            this.grdMealNutrient.Location = new System.Drawing.Point(124, 471);
            this.grdMealNutrient.Name = "grdMealNutrient";
            this.grdMealNutrient.Rows.DefaultSize = 16;
            this.grdMealNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMealNutrient.Size = new System.Drawing.Size(252, 122);
            this.grdMealNutrient.StyleInfo = resources.GetString("grdMealNutrient.StyleInfo");
            this.grdMealNutrient.TabIndex = 101;
            this.grdMealNutrient.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMealNutrient_AfterEdit);
            this.grdMealNutrient.Click += new System.EventHandler(this.grdMealNutrient_Click);
            this.grdMealNutrient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMealNutrient_KeyDown);
            this.grdMealNutrient.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMealNutrient_MouseDown);
            // 
            // grdMenuList
            // 
            this.grdMenuList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMenuList.AllowEditing = false;
            this.grdMenuList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.grdMenuList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMenuList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMenuList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.grdMenuList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMenuList.ColumnInfo = "5,0,0,0,0,80,Columns:0{Name:\"TimeID\";}\t1{Name:\"MenuName\";}\t";
            this.grdMenuList.ExtendLastCol = true;
            this.grdMenuList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.grdMenuList.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdMenuList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdMenuList.Location = new System.Drawing.Point(124, 38);
            this.grdMenuList.Name = "grdMenuList";
            this.grdMenuList.Rows.DefaultSize = 16;
            this.grdMenuList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMenuList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdMenuList.Size = new System.Drawing.Size(252, 347);
            this.grdMenuList.StyleInfo = resources.GetString("grdMenuList.StyleInfo");
            this.grdMenuList.TabIndex = 99;
            this.grdMenuList.EnterCell += new System.EventHandler(this.grdMenuList_EnterCell);
            this.grdMenuList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMenuList_AfterEdit);
            this.grdMenuList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMenuList_SetupEditor);
            this.grdMenuList.ChangeEdit += new System.EventHandler(this.grdMenuList_ChangeEdit);
            this.grdMenuList.Click += new System.EventHandler(this.grdMenuList_Click);
            this.grdMenuList.DoubleClick += new System.EventHandler(this.grdMenuList_DoubleClick);
            this.grdMenuList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdMenuList_KeyUp);
            this.grdMenuList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMenuList_MouseDown);
            // 
            // grdFoodList
            // 
            this.grdFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodList.ColumnInfo = "6,0,0,0,0,85,Columns:";
            this.grdFoodList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.grdFoodList.Location = new System.Drawing.Point(379, 38);
            this.grdFoodList.Name = "grdFoodList";
            this.grdFoodList.Rows.DefaultSize = 17;
            this.grdFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodList.Size = new System.Drawing.Size(424, 512);
            this.grdFoodList.StyleInfo = resources.GetString("grdFoodList.StyleInfo");
            this.grdFoodList.TabIndex = 98;
            this.grdFoodList.EnterCell += new System.EventHandler(this.grdFoodList_EnterCell);
            this.grdFoodList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_BeforeEdit);
            this.grdFoodList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_AfterEdit);
            this.grdFoodList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_SetupEditor);
            this.grdFoodList.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdFoodList_ValidateEdit);
            this.grdFoodList.ChangeEdit += new System.EventHandler(this.grdFoodList_ChangeEdit);
            this.grdFoodList.ComboCloseUp += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_ComboCloseUp);
            this.grdFoodList.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdFoodList_KeyPressEdit);
            this.grdFoodList.Click += new System.EventHandler(this.grdFoodList_Click);
            this.grdFoodList.DoubleClick += new System.EventHandler(this.grdFoodList_DoubleClick);
            this.grdFoodList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdFoodList_KeyPress);
            this.grdFoodList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdFoodList_KeyUp);
            this.grdFoodList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodList_MouseDown);
            // 
            // lblMealNutrient
            // 
            this.lblMealNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMealNutrient.Location = new System.Drawing.Point(127, 452);
            this.lblMealNutrient.Name = "lblMealNutrient";
            this.lblMealNutrient.Size = new System.Drawing.Size(85, 13);
            this.lblMealNutrient.TabIndex = 26;
            this.lblMealNutrient.Text = "時間毎栄養量";
            // 
            // lblItemNutrient
            // 
            this.lblItemNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemNutrient.Location = new System.Drawing.Point(127, 395);
            this.lblItemNutrient.Name = "lblItemNutrient";
            this.lblItemNutrient.Size = new System.Drawing.Size(72, 13);
            this.lblItemNutrient.TabIndex = 25;
            this.lblItemNutrient.Text = "一品栄養量";
            // 
            // lblFoodNutrient
            // 
            this.lblFoodNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFoodNutrient.Location = new System.Drawing.Point(380, 558);
            this.lblFoodNutrient.Name = "lblFoodNutrient";
            this.lblFoodNutrient.Size = new System.Drawing.Size(72, 13);
            this.lblFoodNutrient.TabIndex = 27;
            this.lblFoodNutrient.Text = "基本栄養量";
            // 
            // pnlImages
            // 
            this.pnlImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(197)))), ((int)(((byte)(90)))));
            this.pnlImages.Controls.Add(this.lblSnacksCheck);
            this.pnlImages.Controls.Add(this.lblDinnerCheck);
            this.pnlImages.Controls.Add(this.lblLunchCheck);
            this.pnlImages.Controls.Add(this.lblBreakFastCheck);
            this.pnlImages.Controls.Add(this.lblDinner);
            this.pnlImages.Controls.Add(this.lblLunch);
            this.pnlImages.Controls.Add(this.lblBreakFast);
            this.pnlImages.Controls.Add(this.lblSnacks);
            this.pnlImages.Controls.Add(this.picSnacks);
            this.pnlImages.Controls.Add(this.picDinner);
            this.pnlImages.Controls.Add(this.picLunch);
            this.pnlImages.Controls.Add(this.picBreakFast);
            this.pnlImages.Controls.Add(this.btnImageReg4);
            this.pnlImages.Controls.Add(this.btnImageReg3);
            this.pnlImages.Controls.Add(this.btnImageReg2);
            this.pnlImages.Controls.Add(this.btnImageReg1);
            this.pnlImages.Location = new System.Drawing.Point(4, 38);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(115, 555);
            this.pnlImages.TabIndex = 20;
            // 
            // lblSnacksCheck
            // 
            this.lblSnacksCheck.Location = new System.Drawing.Point(3, 411);
            this.lblSnacksCheck.Name = "lblSnacksCheck";
            this.lblSnacksCheck.Size = new System.Drawing.Size(21, 21);
            this.lblSnacksCheck.TabIndex = 108;
            this.lblSnacksCheck.Click += new System.EventHandler(this.lblSnacksCheck_Click);
            // 
            // lblDinnerCheck
            // 
            this.lblDinnerCheck.Location = new System.Drawing.Point(3, 276);
            this.lblDinnerCheck.Name = "lblDinnerCheck";
            this.lblDinnerCheck.Size = new System.Drawing.Size(21, 21);
            this.lblDinnerCheck.TabIndex = 107;
            this.lblDinnerCheck.Click += new System.EventHandler(this.lblDinnerCheck_Click);
            // 
            // lblLunchCheck
            // 
            this.lblLunchCheck.Location = new System.Drawing.Point(4, 139);
            this.lblLunchCheck.Name = "lblLunchCheck";
            this.lblLunchCheck.Size = new System.Drawing.Size(25, 21);
            this.lblLunchCheck.TabIndex = 106;
            this.lblLunchCheck.Click += new System.EventHandler(this.lblLunchCheck_Click);
            // 
            // lblBreakFastCheck
            // 
            this.lblBreakFastCheck.Location = new System.Drawing.Point(4, 3);
            this.lblBreakFastCheck.Name = "lblBreakFastCheck";
            this.lblBreakFastCheck.Size = new System.Drawing.Size(21, 21);
            this.lblBreakFastCheck.TabIndex = 105;
            this.lblBreakFastCheck.Click += new System.EventHandler(this.lblBreakFastCheck_Click);
            // 
            // lblDinner
            // 
            this.lblDinner.Location = new System.Drawing.Point(43, 287);
            this.lblDinner.Name = "lblDinner";
            this.lblDinner.Size = new System.Drawing.Size(29, 12);
            this.lblDinner.TabIndex = 11;
            this.lblDinner.Text = "夕食";
            // 
            // lblLunch
            // 
            this.lblLunch.Location = new System.Drawing.Point(43, 148);
            this.lblLunch.Name = "lblLunch";
            this.lblLunch.Size = new System.Drawing.Size(39, 12);
            this.lblLunch.TabIndex = 9;
            this.lblLunch.Text = "昼食";
            // 
            // lblBreakFast
            // 
            this.lblBreakFast.Location = new System.Drawing.Point(43, 12);
            this.lblBreakFast.Name = "lblBreakFast";
            this.lblBreakFast.Size = new System.Drawing.Size(129, 12);
            this.lblBreakFast.TabIndex = 8;
            this.lblBreakFast.Text = "朝食00";
            // 
            // lblSnacks
            // 
            this.lblSnacks.Location = new System.Drawing.Point(43, 423);
            this.lblSnacks.Name = "lblSnacks";
            this.lblSnacks.Size = new System.Drawing.Size(29, 12);
            this.lblSnacks.TabIndex = 10;
            this.lblSnacks.Text = "間食";
            // 
            // picSnacks
            // 
            this.picSnacks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(197)))), ((int)(((byte)(90)))));
            this.picSnacks.Location = new System.Drawing.Point(6, 435);
            this.picSnacks.Name = "picSnacks";
            this.picSnacks.Size = new System.Drawing.Size(102, 85);
            this.picSnacks.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSnacks.TabIndex = 7;
            this.picSnacks.TabStop = false;
            this.picSnacks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picSnacks_MouseDown);
            // 
            // picDinner
            // 
            this.picDinner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(197)))), ((int)(((byte)(90)))));
            this.picDinner.Location = new System.Drawing.Point(6, 300);
            this.picDinner.Name = "picDinner";
            this.picDinner.Size = new System.Drawing.Size(102, 85);
            this.picDinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDinner.TabIndex = 7;
            this.picDinner.TabStop = false;
            this.picDinner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDinner_MouseDown);
            // 
            // picLunch
            // 
            this.picLunch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(197)))), ((int)(((byte)(90)))));
            this.picLunch.Location = new System.Drawing.Point(6, 160);
            this.picLunch.Name = "picLunch";
            this.picLunch.Size = new System.Drawing.Size(102, 85);
            this.picLunch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLunch.TabIndex = 7;
            this.picLunch.TabStop = false;
            this.picLunch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLunch_MouseDown);
            // 
            // picBreakFast
            // 
            this.picBreakFast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(197)))), ((int)(((byte)(90)))));
            this.picBreakFast.Location = new System.Drawing.Point(6, 24);
            this.picBreakFast.Name = "picBreakFast";
            this.picBreakFast.Size = new System.Drawing.Size(102, 85);
            this.picBreakFast.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBreakFast.TabIndex = 7;
            this.picBreakFast.TabStop = false;
            this.picBreakFast.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBreakFast_MouseDown);
            // 
            // btnImageReg4
            // 
            this.btnImageReg4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImageReg4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImageReg4.Location = new System.Drawing.Point(36, 522);
            this.btnImageReg4.Name = "btnImageReg4";
            this.btnImageReg4.Size = new System.Drawing.Size(45, 22);
            this.btnImageReg4.TabIndex = 0;
            this.btnImageReg4.Text = "画像";
            this.btnImageReg4.UseVisualStyleBackColor = false;
            this.btnImageReg4.Click += new System.EventHandler(this.btnImageReg4_Click);
            // 
            // btnImageReg3
            // 
            this.btnImageReg3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImageReg3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnImageReg3.Location = new System.Drawing.Point(36, 387);
            this.btnImageReg3.Name = "btnImageReg3";
            this.btnImageReg3.Size = new System.Drawing.Size(45, 22);
            this.btnImageReg3.TabIndex = 0;
            this.btnImageReg3.Text = "画像";
            this.btnImageReg3.UseVisualStyleBackColor = false;
            this.btnImageReg3.Click += new System.EventHandler(this.btnImageReg3_Click);
            // 
            // btnImageReg2
            // 
            this.btnImageReg2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImageReg2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnImageReg2.Location = new System.Drawing.Point(36, 247);
            this.btnImageReg2.Name = "btnImageReg2";
            this.btnImageReg2.Size = new System.Drawing.Size(45, 22);
            this.btnImageReg2.TabIndex = 0;
            this.btnImageReg2.Text = "画像";
            this.btnImageReg2.UseVisualStyleBackColor = false;
            this.btnImageReg2.Click += new System.EventHandler(this.btnImageReg2_Click);
            // 
            // btnImageReg1
            // 
            this.btnImageReg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImageReg1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnImageReg1.Location = new System.Drawing.Point(36, 111);
            this.btnImageReg1.Name = "btnImageReg1";
            this.btnImageReg1.Size = new System.Drawing.Size(45, 22);
            this.btnImageReg1.TabIndex = 0;
            this.btnImageReg1.Text = "画像";
            this.btnImageReg1.UseVisualStyleBackColor = false;
            this.btnImageReg1.Click += new System.EventHandler(this.btnImageReg1_Click);
            // 
            // FoodMenuPlannerDay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(170)))));
            this.Controls.Add(this.pnlOneDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.Name = "FoodMenuPlannerDay";
            this.Size = new System.Drawing.Size(807, 625);
            this.pnlOneDay.ResumeLayout(false);
            this.pnlOneDay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).EndInit();
            this.pnlImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSnacks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLunch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBreakFast)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlOneDay;
        private System.Windows.Forms.TextBox txtMenuName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboNoOfPersons;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.Label lblNoOfPersons;
        private System.Windows.Forms.DateTimePicker dtMenuDate;
        private System.Windows.Forms.ComboBox cboFoodKind;
        private System.Windows.Forms.ComboBox cboScrappageFlg;
        private System.Windows.Forms.Label lblFoodKind;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItemNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMealNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenuList;
        /// <summary>
        /// Unlike the other controls, this grid is public, so code outside the class can reach it.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid grdFoodList;
        private System.Windows.Forms.Label lblMealNutrient;
        private System.Windows.Forms.Label lblItemNutrient;
        private System.Windows.Forms.Label lblFoodNutrient;
        private System.Windows.Forms.Panel pnlImages;
        private System.Windows.Forms.Label lblSnacksCheck;
        private System.Windows.Forms.Label lblDinnerCheck;
        private System.Windows.Forms.Label lblLunchCheck;
        private System.Windows.Forms.Label lblBreakFastCheck;
        private System.Windows.Forms.Label lblDinner;
        private System.Windows.Forms.Label lblLunch;
        private System.Windows.Forms.Label lblBreakFast;
        private System.Windows.Forms.Label lblSnacks;
        private System.Windows.Forms.PictureBox picSnacks;
        private System.Windows.Forms.PictureBox picDinner;
        private System.Windows.Forms.PictureBox picLunch;
        private System.Windows.Forms.PictureBox picBreakFast;
        private System.Windows.Forms.Button btnImageReg4;
        private System.Windows.Forms.Button btnImageReg3;
        private System.Windows.Forms.Button btnImageReg2;
        private System.Windows.Forms.Button btnImageReg1;
    }
}
