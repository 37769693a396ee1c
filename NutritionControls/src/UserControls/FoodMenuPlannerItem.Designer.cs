using C1.Win.C1FlexGrid;
using GrapeCity.Win.Input.Interop;
using System.ComponentModel;
using System.Windows.Forms;

namespace NutritionControls.UserControls
{
    partial class FoodMenuPlannerItem
    {
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoodMenuPlannerItem));
            this.grdFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cboClassificationSeason = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboClassificationCooking = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboClassificationMeterial = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboClassificationKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboMinorDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboMajorDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.lblFoodNutrient = new System.Windows.Forms.Label();
            this.lblPretreatment = new System.Windows.Forms.Label();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.lblClassificationMeterial = new System.Windows.Forms.Label();
            this.lblClassificationCooking = new System.Windows.Forms.Label();
            this.lblClassificationKind = new System.Windows.Forms.Label();
            this.lblClassificationSeason = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblMinorDivision = new System.Windows.Forms.Label();
            this.lblMajorDivision = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.grdMealNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdFoodNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnImage = new System.Windows.Forms.Button();
            this.txtRecipe = new System.Windows.Forms.TextBox();
            this.cboNoOfPersons = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.lblNoOfPersons = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.dtMenuDate = new System.Windows.Forms.DateTimePicker();
            this.cboFoodKind = new System.Windows.Forms.ComboBox();
            this.cboScrappageFlg = new System.Windows.Forms.ComboBox();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.lblImageCheck = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.txtPretreatment = new System.Windows.Forms.TextBox();
            this.lblRecipe = new System.Windows.Forms.Label();
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.btnCoefficient = new System.Windows.Forms.Button();
            this.picMenuImage = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationCooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationMeterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMinorDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMajorDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdFoodList
            // 
            this.grdFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.grdFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodList.ColumnInfo = resources.GetString("grdFoodList.ColumnInfo");
            this.grdFoodList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdFoodList.Location = new System.Drawing.Point(300, 41);
            this.grdFoodList.Name = "grdFoodList";
            this.grdFoodList.Rows.Count = 13;
            this.grdFoodList.Rows.DefaultSize = 18;
            this.grdFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ColumnRange;
            this.grdFoodList.Size = new System.Drawing.Size(500, 344);
            this.grdFoodList.StyleInfo = resources.GetString("grdFoodList.StyleInfo");
            this.grdFoodList.TabIndex = 14;
            this.grdFoodList.EnterCell += new System.EventHandler(this.grdFoodList_EnterCell);
            this.grdFoodList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_BeforeEdit);
            this.grdFoodList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_AfterEdit);
            this.grdFoodList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_SetupEditor);
            this.grdFoodList.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdFoodList_ValidateEdit);
            this.grdFoodList.ChangeEdit += new System.EventHandler( this.grdFoodList_ChangeEdit);
            this.grdFoodList.ComboDropDown += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_ComboDropDown);
            this.grdFoodList.ComboCloseUp += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_ComboCloseUp);
            this.grdFoodList.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdFoodList_KeyPressEdit);
            this.grdFoodList.AfterAddRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_AfterAddRow);
            this.grdFoodList.Click += new System.EventHandler(this.grdFoodList_Click);
            this.grdFoodList.DoubleClick += new System.EventHandler(this.grdFoodList_DoubleClick);
            this.grdFoodList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdFoodList_KeyPress);
            this.grdFoodList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdFoodList_KeyUp);
            this.grdFoodList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodList_MouseDown);
            // 
            // cboClassificationSeason
            // 
            this.cboClassificationSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationSeason.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationSeason.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationSeason.Location = new System.Drawing.Point(16, 526);
            this.cboClassificationSeason.Name = "cboClassificationSeason";
            this.cboClassificationSeason.Size = new System.Drawing.Size(116, 20);
            this.cboClassificationSeason.TabIndex = 10;
            this.cboClassificationSeason.UseCompatibleDrawing = true;
            this.cboClassificationSeason.Value = "";
            this.cboClassificationSeason.SelectedIndexChanged += new System.EventHandler(this.cboClassificationSeason_SelectedIndexChanged);
            // 
            // cboClassificationCooking
            // 
            this.cboClassificationCooking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationCooking.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationCooking.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationCooking.Location = new System.Drawing.Point(150, 573);
            this.cboClassificationCooking.Name = "cboClassificationCooking";
            this.cboClassificationCooking.Size = new System.Drawing.Size(116, 20);
            this.cboClassificationCooking.TabIndex = 13;
            this.cboClassificationCooking.UseCompatibleDrawing = true;
            this.cboClassificationCooking.Value = "";
            this.cboClassificationCooking.SelectedIndexChanged += new System.EventHandler(this.cboClassificationCooking_SelectedIndexChanged);
            // 
            // cboClassificationMeterial
            // 
            this.cboClassificationMeterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationMeterial.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationMeterial.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationMeterial.Location = new System.Drawing.Point(16, 573);
            this.cboClassificationMeterial.Name = "cboClassificationMeterial";
            this.cboClassificationMeterial.Size = new System.Drawing.Size(116, 20);
            this.cboClassificationMeterial.TabIndex = 12;
            this.cboClassificationMeterial.UseCompatibleDrawing = true;
            this.cboClassificationMeterial.Value = "";
            this.cboClassificationMeterial.SelectedIndexChanged += new System.EventHandler(this.cboClassificationMeterial_SelectedIndexChanged);
            // 
            // cboClassificationKind
            // 
            this.cboClassificationKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationKind.Location = new System.Drawing.Point(150, 526);
            this.cboClassificationKind.Name = "cboClassificationKind";
            this.cboClassificationKind.Size = new System.Drawing.Size(116, 20);
            this.cboClassificationKind.TabIndex = 11;
            this.cboClassificationKind.UseCompatibleDrawing = true;
            this.cboClassificationKind.Value = "";
            this.cboClassificationKind.SelectedIndexChanged += new System.EventHandler(this.cboClassificationKind_SelectedIndexChanged);
            // 
            // cboCompany
            // 
            this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompany.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboCompany.IntegralHeight = false;
            this.cboCompany.Location = new System.Drawing.Point(2, 84);
            this.cboCompany.Name = "cboCompany";
            this.cboCompany.Size = new System.Drawing.Size(54, 20);
            this.cboCompany.TabIndex = 90;
            this.cboCompany.Value = "";
            this.cboCompany.Visible = false;
            // 
            // cboMinorDivision
            // 
            this.cboMinorDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMinorDivision.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboMinorDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboMinorDivision.Location = new System.Drawing.Point(16, 440);
            this.cboMinorDivision.Name = "cboMinorDivision";
            this.cboMinorDivision.Size = new System.Drawing.Size(250, 20);
            this.cboMinorDivision.TabIndex = 8;
            this.cboMinorDivision.UseCompatibleDrawing = true;
            this.cboMinorDivision.Value = "";
            this.cboMinorDivision.SelectedIndexChanged += new System.EventHandler(this.cboMinorDivision_SelectedIndexChanged);
            this.cboMinorDivision.Click += new System.EventHandler(this.cboMinorDivision_Click);
            // 
            // cboMajorDivision
            // 
            this.cboMajorDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMajorDivision.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboMajorDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboMajorDivision.ItemTip = true;
            this.cboMajorDivision.Location = new System.Drawing.Point(16, 396);
            this.cboMajorDivision.Name = "cboMajorDivision";
            this.cboMajorDivision.ScrollBarMode = GrapeCity.Win.Input.Interop.ScrollBarMode.Automatic;
            this.cboMajorDivision.Size = new System.Drawing.Size(250, 20);
            this.cboMajorDivision.TabIndex = 7;
            this.cboMajorDivision.UseCompatibleDrawing = true;
            this.cboMajorDivision.Value = "";
            this.cboMajorDivision.SelectedIndexChanged += new System.EventHandler(this.cboMajorDivision_SelectedIndexChanged);
            // 
            // txtFurigana
            // 
            this.txtFurigana.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Location = new System.Drawing.Point(300, 403);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(337, 20);
            this.txtFurigana.TabIndex = 15;
            this.txtFurigana.TextChanged += new System.EventHandler(this.txtFurigana_TextChanged);
            // 
            // lblFoodNutrient
            // 
            this.lblFoodNutrient.AutoSize = true;
            this.lblFoodNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodNutrient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFoodNutrient.Location = new System.Drawing.Point(645, 425);
            this.lblFoodNutrient.Name = "lblFoodNutrient";
            this.lblFoodNutrient.Size = new System.Drawing.Size(72, 13);
            this.lblFoodNutrient.TabIndex = 74;
            this.lblFoodNutrient.Text = "基本栄養素";
            // 
            // lblPretreatment
            // 
            this.lblPretreatment.AutoSize = true;
            this.lblPretreatment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPretreatment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPretreatment.Location = new System.Drawing.Point(300, 428);
            this.lblPretreatment.Name = "lblPretreatment";
            this.lblPretreatment.Size = new System.Drawing.Size(46, 13);
            this.lblPretreatment.TabIndex = 73;
            this.lblPretreatment.Text = "下処理";
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFurigana.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFurigana.Location = new System.Drawing.Point(300, 388);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(55, 13);
            this.lblFurigana.TabIndex = 72;
            this.lblFurigana.Text = "ふりがな";
            // 
            // lblClassificationMeterial
            // 
            this.lblClassificationMeterial.AutoSize = true;
            this.lblClassificationMeterial.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationMeterial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationMeterial.Location = new System.Drawing.Point(16, 557);
            this.lblClassificationMeterial.Name = "lblClassificationMeterial";
            this.lblClassificationMeterial.Size = new System.Drawing.Size(86, 13);
            this.lblClassificationMeterial.TabIndex = 77;
            this.lblClassificationMeterial.Text = "分類（材料別）";
            // 
            // lblClassificationCooking
            // 
            this.lblClassificationCooking.AutoSize = true;
            this.lblClassificationCooking.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationCooking.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationCooking.Location = new System.Drawing.Point(150, 557);
            this.lblClassificationCooking.Name = "lblClassificationCooking";
            this.lblClassificationCooking.Size = new System.Drawing.Size(86, 13);
            this.lblClassificationCooking.TabIndex = 76;
            this.lblClassificationCooking.Text = "分類（調理別）";
            // 
            // lblClassificationKind
            // 
            this.lblClassificationKind.AutoSize = true;
            this.lblClassificationKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationKind.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationKind.Location = new System.Drawing.Point(150, 510);
            this.lblClassificationKind.Name = "lblClassificationKind";
            this.lblClassificationKind.Size = new System.Drawing.Size(86, 13);
            this.lblClassificationKind.TabIndex = 75;
            this.lblClassificationKind.Text = "分類（種類別）";
            // 
            // lblClassificationSeason
            // 
            this.lblClassificationSeason.AutoSize = true;
            this.lblClassificationSeason.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationSeason.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationSeason.Location = new System.Drawing.Point(16, 510);
            this.lblClassificationSeason.Name = "lblClassificationSeason";
            this.lblClassificationSeason.Size = new System.Drawing.Size(86, 13);
            this.lblClassificationSeason.TabIndex = 81;
            this.lblClassificationSeason.Text = "分類（季節別）";
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKeyword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeyword.Location = new System.Drawing.Point(16, 466);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(64, 13);
            this.lblKeyword.TabIndex = 82;
            this.lblKeyword.Text = "キーワード";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCompany.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCompany.Location = new System.Drawing.Point(-1, 107);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(41, 12);
            this.lblCompany.TabIndex = 83;
            this.lblCompany.Text = "企業名";
            this.lblCompany.Visible = false;
            // 
            // lblMinorDivision
            // 
            this.lblMinorDivision.AutoSize = true;
            this.lblMinorDivision.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMinorDivision.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinorDivision.Location = new System.Drawing.Point(16, 425);
            this.lblMinorDivision.Name = "lblMinorDivision";
            this.lblMinorDivision.Size = new System.Drawing.Size(46, 13);
            this.lblMinorDivision.TabIndex = 78;
            this.lblMinorDivision.Text = "小分類";
            // 
            // lblMajorDivision
            // 
            this.lblMajorDivision.AutoSize = true;
            this.lblMajorDivision.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMajorDivision.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMajorDivision.Location = new System.Drawing.Point(16, 381);
            this.lblMajorDivision.Name = "lblMajorDivision";
            this.lblMajorDivision.Size = new System.Drawing.Size(46, 13);
            this.lblMajorDivision.TabIndex = 80;
            this.lblMajorDivision.Text = "大分類";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKeyword.Location = new System.Drawing.Point(16, 481);
            this.txtKeyword.MaxLength = 500;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(250, 20);
            this.txtKeyword.TabIndex = 9;
            this.txtKeyword.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
            // 
            // grdMealNutrient
            // 
            this.grdMealNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMealNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMealNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMealNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMealNutrient.ColumnInfo = "9,0,0,0,0,85,Columns:";
            this.grdMealNutrient.ContextMenuStrip = this.mnuRightClick;
            this.grdMealNutrient.ExtendLastCol = true;
            this.grdMealNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 8F);
            this.grdMealNutrient.Location = new System.Drawing.Point(16, 304);
            this.grdMealNutrient.Name = "grdMealNutrient";
            this.grdMealNutrient.Rows.DefaultSize = 17;
            this.grdMealNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMealNutrient.Size = new System.Drawing.Size(275, 70);
            this.grdMealNutrient.StyleInfo = resources.GetString("grdMealNutrient.StyleInfo");
            this.grdMealNutrient.TabIndex = 6;
            this.grdMealNutrient.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMealNutrient_AfterEdit);
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.Name = "mnuRightClick";
            this.mnuRightClick.Size = new System.Drawing.Size(61, 4);
            // 
            // grdFoodNutrient
            // 
            this.grdFoodNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodNutrient.ColumnInfo = "2,0,0,0,0,90,Columns:1{Style:\"TextAlign:RightCenter;\";}\t";
            this.grdFoodNutrient.Enabled = false;
            this.grdFoodNutrient.ExtendLastCol = true;
            this.grdFoodNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdFoodNutrient.Location = new System.Drawing.Point(645, 440);
            this.grdFoodNutrient.Name = "grdFoodNutrient";
            this.grdFoodNutrient.Rows.DefaultSize = 18;
            this.grdFoodNutrient.Rows.Fixed = 0;
            this.grdFoodNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFoodNutrient.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdFoodNutrient.Size = new System.Drawing.Size(141, 76);
            this.grdFoodNutrient.StyleInfo = resources.GetString("grdFoodNutrient.StyleInfo");
            this.grdFoodNutrient.TabIndex = 17;
            // 
            // btnImage
            // 
            this.btnImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnImage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImage.Location = new System.Drawing.Point(118, 225);
            this.btnImage.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(55, 25);
            this.btnImage.TabIndex = 4;
            this.btnImage.Text = "画像";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.picMenuImage_Click);
            // 
            // txtRecipe
            // 
            this.txtRecipe.BackColor = System.Drawing.Color.White;
            this.txtRecipe.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRecipe.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRecipe.Location = new System.Drawing.Point(300, 529);
            this.txtRecipe.MaxLength = 1000;
            this.txtRecipe.Multiline = true;
            this.txtRecipe.Name = "txtRecipe";
            this.txtRecipe.ReadOnly = true;
            this.txtRecipe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecipe.Size = new System.Drawing.Size(337, 70);
            this.txtRecipe.TabIndex = 16;
            this.txtRecipe.Click += new System.EventHandler(this.txtRecipe_Click);
            this.txtRecipe.TextChanged += new System.EventHandler(this.txtRecipe_TextChanged);
            // 
            // cboNoOfPersons
            // 
            this.cboNoOfPersons.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboNoOfPersons.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboNoOfPersons.Location = new System.Drawing.Point(738, 10);
            this.cboNoOfPersons.Name = "cboNoOfPersons";
            this.cboNoOfPersons.Size = new System.Drawing.Size(59, 20);
            this.cboNoOfPersons.TabIndex = 3;
            this.cboNoOfPersons.TextHAlign = GrapeCity.Win.Input.Interop.AlignHorizontal.Right;
            this.cboNoOfPersons.TextVAlign = GrapeCity.Win.Input.Interop.AlignVertical.Center;
            this.cboNoOfPersons.Value = "";
            this.cboNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cboNoOfPersons_SelectedIndexChanged);
            this.cboNoOfPersons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboNoOfPersons_KeyPress);
            this.cboNoOfPersons.Leave += new System.EventHandler(this.cboNoOfPersons_Leave);
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenuName.Location = new System.Drawing.Point(413, 14);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblMenuName.TabIndex = 102;
            this.lblMenuName.Text = "献立名";
            // 
            // lblNoOfPersons
            // 
            this.lblNoOfPersons.AutoSize = true;
            this.lblNoOfPersons.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoOfPersons.Location = new System.Drawing.Point(706, 14);
            this.lblNoOfPersons.Name = "lblNoOfPersons";
            this.lblNoOfPersons.Size = new System.Drawing.Size(33, 13);
            this.lblNoOfPersons.TabIndex = 98;
            this.lblNoOfPersons.Text = "人数";
            // 
            // txtMenuName
            // 
            this.txtMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(459, 11);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(211, 20);
            this.txtMenuName.TabIndex = 2;
            this.txtMenuName.TextChanged += new System.EventHandler(this.txtMenuName_TextChanged);
            // 
            // dtMenuDate
            // 
            this.dtMenuDate.CustomFormat = "yyyy/MM/dd";
            this.dtMenuDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.dtMenuDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMenuDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate.Location = new System.Drawing.Point(8, 10);
            this.dtMenuDate.Name = "dtMenuDate";
            this.dtMenuDate.Size = new System.Drawing.Size(100, 20);
            this.dtMenuDate.TabIndex = 0;
            // 
            // cboFoodKind
            // 
            this.cboFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboFoodKind.FormattingEnabled = true;
            this.cboFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind.Location = new System.Drawing.Point(264, 10);
            this.cboFoodKind.Name = "cboFoodKind";
            this.cboFoodKind.Size = new System.Drawing.Size(143, 21);
            this.cboFoodKind.TabIndex = 2;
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
            this.cboScrappageFlg.Location = new System.Drawing.Point(119, 10);
            this.cboScrappageFlg.Name = "cboScrappageFlg";
            this.cboScrappageFlg.Size = new System.Drawing.Size(105, 21);
            this.cboScrappageFlg.TabIndex = 1;
            this.cboScrappageFlg.SelectedIndexChanged += new System.EventHandler(this.cboScrappageFlg_SelectedIndexChanged);
            // 
            // lblFoodKind
            // 
            this.lblFoodKind.AutoSize = true;
            this.lblFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodKind.Location = new System.Drawing.Point(229, 14);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Size = new System.Drawing.Size(33, 13);
            this.lblFoodKind.TabIndex = 101;
            this.lblFoodKind.Text = "食種";
            // 
            // lblImageCheck
            // 
            this.lblImageCheck.Location = new System.Drawing.Point(19, 45);
            this.lblImageCheck.Name = "lblImageCheck";
            this.lblImageCheck.Size = new System.Drawing.Size(21, 21);
            this.lblImageCheck.TabIndex = 103;
            this.lblImageCheck.Click += new System.EventHandler(this.lblImageCheck_Click);
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblId.Location = new System.Drawing.Point(3, 33);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(0, 13);
            this.lblId.TabIndex = 104;
            this.lblId.Visible = false;
            // 
            // txtPretreatment
            // 
            this.txtPretreatment.BackColor = System.Drawing.Color.White;
            this.txtPretreatment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPretreatment.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtPretreatment.Location = new System.Drawing.Point(300, 443);
            this.txtPretreatment.MaxLength = 1000;
            this.txtPretreatment.Multiline = true;
            this.txtPretreatment.Name = "txtPretreatment";
            this.txtPretreatment.ReadOnly = true;
            this.txtPretreatment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPretreatment.Size = new System.Drawing.Size(337, 68);
            this.txtPretreatment.TabIndex = 16;
            this.txtPretreatment.Click += new System.EventHandler(this.txtPretreatment_Click);
            // 
            // lblRecipe
            // 
            this.lblRecipe.AutoSize = true;
            this.lblRecipe.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecipe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRecipe.Location = new System.Drawing.Point(300, 513);
            this.lblRecipe.Name = "lblRecipe";
            this.lblRecipe.Size = new System.Drawing.Size(41, 13);
            this.lblRecipe.TabIndex = 106;
            this.lblRecipe.Text = "レシピ";
            // 
            // btnCoefficient
            // 
            this.btnCoefficient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCoefficient.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCoefficient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.btnCoefficient.Image = global::NutritionControls.Properties.Resources.係数;
            this.btnCoefficient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCoefficient.Location = new System.Drawing.Point(670, 9);
            this.btnCoefficient.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnCoefficient.Name = "btnCoefficient";
            this.btnCoefficient.Size = new System.Drawing.Size(35, 25);
            this.btnCoefficient.TabIndex = 108;
            this.btnCoefficient.UseVisualStyleBackColor = true;
            this.btnCoefficient.Click += new System.EventHandler(this.btnCoefficient_Click);
            // 
            // picMenuImage
            // 
            this.picMenuImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.picMenuImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picMenuImage.Location = new System.Drawing.Point(40, 45);
            this.picMenuImage.Name = "picMenuImage";
            this.picMenuImage.Size = new System.Drawing.Size(210, 175);
            this.picMenuImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMenuImage.TabIndex = 86;
            this.picMenuImage.TabStop = false;
            this.picMenuImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMenuImage_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(99, 224);
            this.contextMenuStrip1.Click += new System.EventHandler(this.contextMenuStrip1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem1.Text = "係数";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem3.Text = "  0.9";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem4.Text = "  0.8";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem5.Text = "  0.7";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem6.Text = "  0.6";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem7.Text = "  0.5";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem8.Text = "  0.4";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem9.Text = "  0.3";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem10.Text = "  0.2";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItem11.Text = "  0.1";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
            // 
            // FoodMenuPlannerItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.Controls.Add(this.txtRecipe);
            this.Controls.Add(this.cboClassificationMeterial);
            this.Controls.Add(this.btnCoefficient);
            this.Controls.Add(this.lblRecipe);
            this.Controls.Add(this.txtPretreatment);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lblImageCheck);
            this.Controls.Add(this.cboNoOfPersons);
            this.Controls.Add(this.lblNoOfPersons);
            this.Controls.Add(this.txtMenuName);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.dtMenuDate);
            this.Controls.Add(this.cboScrappageFlg);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.cboFoodKind);
            this.Controls.Add(this.cboCompany);
            this.Controls.Add(this.grdFoodList);
            this.Controls.Add(this.lblFoodKind);
            this.Controls.Add(this.grdFoodNutrient);
            this.Controls.Add(this.cboClassificationSeason);
            this.Controls.Add(this.grdMealNutrient);
            this.Controls.Add(this.cboMinorDivision);
            this.Controls.Add(this.picMenuImage);
            this.Controls.Add(this.cboMajorDivision);
            this.Controls.Add(this.cboClassificationCooking);
            this.Controls.Add(this.lblClassificationMeterial);
            this.Controls.Add(this.cboClassificationKind);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblMajorDivision);
            this.Controls.Add(this.lblClassificationCooking);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblClassificationSeason);
            this.Controls.Add(this.lblPretreatment);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.lblMinorDivision);
            this.Controls.Add(this.lblFoodNutrient);
            this.Controls.Add(this.lblClassificationKind);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "FoodMenuPlannerItem";
            this.Size = new System.Drawing.Size(807, 600);
            this.Load += new System.EventHandler(this.FoodMenuPlannerItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationCooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationMeterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMinorDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMajorDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private ClassicComboBox cboMajorDivision;
        private System.Windows.Forms.Label lblMajorDivision;
        private ClassicComboBox cboMinorDivision;
        private System.Windows.Forms.Label lblMinorDivision;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Label lblPretreatment;
        private ClassicComboBox cboClassificationKind;
        private System.Windows.Forms.Label lblClassificationKind;
        private System.Windows.Forms.Label lblFoodNutrient;
        private ClassicComboBox cboClassificationSeason;
        private System.Windows.Forms.Label lblClassificationSeason;
        private System.Windows.Forms.Label lblClassificationMeterial;
        private C1FlexGrid grdMealNutrient;
        private C1FlexGrid grdFoodNutrient;
        private C1FlexGrid grdFoodList;
        private ClassicComboBox cboClassificationCooking;
        private System.Windows.Forms.Label lblClassificationCooking;
        private ClassicComboBox cboClassificationMeterial;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtKeyword;
        private ClassicComboBox cboCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.TextBox txtRecipe;
        private System.Windows.Forms.PictureBox picMenuImage;
        private ClassicComboBox cboNoOfPersons;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.Label lblNoOfPersons;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.DateTimePicker dtMenuDate;
        private ComboBox cboFoodKind;
        private ComboBox cboScrappageFlg;
        private Label lblFoodKind;
        private Label lblImageCheck;
        private Label lblId;
        private TextBox txtPretreatment;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private Label lblRecipe;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button btnCoefficient;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ContextMenuStrip mnuRightClick;
        private System.ComponentModel.IContainer components;
    }
}
