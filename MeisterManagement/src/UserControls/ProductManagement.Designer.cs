namespace MeisterManagement.UserControls
{
    partial class ProductManagement
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GrapeCity.Win.Editors.ListItem listItem1 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem1 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem2 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem2 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem3 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem3 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem4 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem4 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem5 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem5 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem6 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem6 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem7 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem7 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem8 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem8 = new GrapeCity.Win.Editors.SubItem();
            GrapeCity.Win.Editors.ListItem listItem9 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.SubItem subItem9 = new GrapeCity.Win.Editors.SubItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductManagement));
            GrapeCity.Win.Editors.Fields.DateYearDisplayField dateYearDisplayField1 = new GrapeCity.Win.Editors.Fields.DateYearDisplayField();
            GrapeCity.Win.Editors.Fields.DateLiteralDisplayField dateLiteralDisplayField1 = new GrapeCity.Win.Editors.Fields.DateLiteralDisplayField();
            GrapeCity.Win.Editors.Fields.DateMonthDisplayField dateMonthDisplayField1 = new GrapeCity.Win.Editors.Fields.DateMonthDisplayField();
            GrapeCity.Win.Editors.Fields.DateLiteralDisplayField dateLiteralDisplayField2 = new GrapeCity.Win.Editors.Fields.DateLiteralDisplayField();
            GrapeCity.Win.Editors.Fields.DateDayDisplayField dateDayDisplayField1 = new GrapeCity.Win.Editors.Fields.DateDayDisplayField();
            GrapeCity.Win.Editors.Fields.DateYearField dateYearField1 = new GrapeCity.Win.Editors.Fields.DateYearField();
            GrapeCity.Win.Editors.Fields.DateLiteralField dateLiteralField1 = new GrapeCity.Win.Editors.Fields.DateLiteralField();
            GrapeCity.Win.Editors.Fields.DateMonthField dateMonthField1 = new GrapeCity.Win.Editors.Fields.DateMonthField();
            GrapeCity.Win.Editors.Fields.DateLiteralField dateLiteralField2 = new GrapeCity.Win.Editors.Fields.DateLiteralField();
            GrapeCity.Win.Editors.Fields.DateDayField dateDayField1 = new GrapeCity.Win.Editors.Fields.DateDayField();
            GrapeCity.Win.Editors.Fields.DateYearDisplayField dateYearDisplayField2 = new GrapeCity.Win.Editors.Fields.DateYearDisplayField();
            GrapeCity.Win.Editors.Fields.DateLiteralDisplayField dateLiteralDisplayField3 = new GrapeCity.Win.Editors.Fields.DateLiteralDisplayField();
            GrapeCity.Win.Editors.Fields.DateMonthDisplayField dateMonthDisplayField2 = new GrapeCity.Win.Editors.Fields.DateMonthDisplayField();
            GrapeCity.Win.Editors.Fields.DateLiteralDisplayField dateLiteralDisplayField4 = new GrapeCity.Win.Editors.Fields.DateLiteralDisplayField();
            GrapeCity.Win.Editors.Fields.DateDayDisplayField dateDayDisplayField2 = new GrapeCity.Win.Editors.Fields.DateDayDisplayField();
            GrapeCity.Win.Editors.Fields.DateYearField dateYearField2 = new GrapeCity.Win.Editors.Fields.DateYearField();
            GrapeCity.Win.Editors.Fields.DateLiteralField dateLiteralField3 = new GrapeCity.Win.Editors.Fields.DateLiteralField();
            GrapeCity.Win.Editors.Fields.DateMonthField dateMonthField2 = new GrapeCity.Win.Editors.Fields.DateMonthField();
            GrapeCity.Win.Editors.Fields.DateLiteralField dateLiteralField4 = new GrapeCity.Win.Editors.Fields.DateLiteralField();
            GrapeCity.Win.Editors.Fields.DateDayField dateDayField2 = new GrapeCity.Win.Editors.Fields.DateDayField();
            this.flexNutrition = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.Shortcut = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.txtProductName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtProductCode = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtProductDisp = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtProductKana = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtContaminationText = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtStorageProcedure = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.numCapacityValue = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.dropDownButton6 = new GrapeCity.Win.Editors.DropDownButton();
            this.txtLabelWeightText = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtExpirationText = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtRecipe = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnRecipe = new GrapeCity.Win.Editors.SymbolButton();
            this.txtRemarks = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnRemarks = new GrapeCity.Win.Editors.SymbolButton();
            this.txtSeller = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnSeller = new GrapeCity.Win.Editors.SymbolButton();
            this.txtProcessor = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnProcessor = new GrapeCity.Win.Editors.SymbolButton();
            this.txtImporter = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnImporter = new GrapeCity.Win.Editors.SymbolButton();
            this.txtManufacturer = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnManufacturer = new GrapeCity.Win.Editors.SymbolButton();
            this.numLabelWeightValue = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.gcTextBox3 = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.btnNutritionLeft = new GrapeCity.Win.Editors.SymbolButton();
            this.btnNutritionRight = new GrapeCity.Win.Editors.SymbolButton();
            this.cmbProductGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton2 = new GrapeCity.Win.Editors.DropDownButton();
            this.chkContaminationShow = new GrapeCity.Win.Buttons.GcCheckBox();
            this.btnExpirationSyohi = new GrapeCity.Win.Buttons.GcRadioButton();
            this.btnExpirationSyomi = new GrapeCity.Win.Buttons.GcRadioButton();
            this.chkExpirationDate = new GrapeCity.Win.Buttons.GcCheckBox();
            this.cmbCapacityUnit = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton3 = new GrapeCity.Win.Editors.DropDownButton();
            this.radioImage4 = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioImage3 = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioImage2 = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioImage1 = new GrapeCity.Win.Buttons.GcRadioButton();
            this.cmbDspStandard = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
            this.numAllWhite = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.dropDownButton5 = new GrapeCity.Win.Editors.DropDownButton();
            this.menuImageButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemImageRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemImageDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lblProductGroup = new GrapeCity.Win.Buttons.GcLabel();
            this.lblProductName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblProductCode = new GrapeCity.Win.Buttons.GcLabel();
            this.lblProductDisp = new GrapeCity.Win.Buttons.GcLabel();
            this.flexFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.menuFoodList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDown = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblProductKana = new GrapeCity.Win.Buttons.GcLabel();
            this.lblStorageProcedure = new GrapeCity.Win.Buttons.GcLabel();
            this.lblRemarks = new GrapeCity.Win.Buttons.GcLabel();
            this.gcLabel3 = new GrapeCity.Win.Buttons.GcLabel();
            this.lblLabelWeight = new GrapeCity.Win.Buttons.GcLabel();
            this.lblRecipe = new GrapeCity.Win.Buttons.GcLabel();
            this.lblLabelWeightUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.symbolButton7 = new GrapeCity.Win.Editors.SymbolButton();
            this.symbolButton8 = new GrapeCity.Win.Editors.SymbolButton();
            this.flexFoodTotal = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gcContainer1 = new GrapeCity.Win.Containers.GcContainer();
            this.btnImage = new GrapeCity.Win.Buttons.GcDropDownButton();
            this.lstCompany = new GrapeCity.Win.Editors.GcListBox();
            this.txtCreationDate = new GrapeCity.Win.Editors.GcDate(this.components);
            this.btnDateF = new GrapeCity.Win.Editors.DropDownButton();
            this.txtExpirationDate = new GrapeCity.Win.Editors.GcDate(this.components);
            this.dropDownButton1 = new GrapeCity.Win.Editors.DropDownButton();
            this.gcIme1 = new GrapeCity.Win.Editors.GcIme();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.radAssortment = new System.Windows.Forms.RadioButton();
            this.radAssortment2 = new System.Windows.Forms.RadioButton();
            this.picImageOnline = new System.Windows.Forms.PictureBox();
            this.chkCompoundingRate = new System.Windows.Forms.CheckBox();
            this.lblAllWhite = new GrapeCity.Win.Buttons.GcLabel();
            ((System.ComponentModel.ISupportInitialize)(this.flexNutrition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaminationText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorageProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCapacityValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelWeightText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManufacturer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelWeightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCapacityUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDspStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAllWhite)).BeginInit();
            this.menuImageButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodList)).BeginInit();
            this.menuFoodList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodTotal)).BeginInit();
            this.gcContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // flexNutrition
            // 
            this.flexNutrition.AllowEditing = false;
            this.flexNutrition.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexNutrition.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexNutrition.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexNutrition.ColumnInfo = "6,0,0,0,70,90,Columns:";
            this.flexNutrition.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.flexNutrition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.flexNutrition.Location = new System.Drawing.Point(423, 540);
            this.flexNutrition.Name = "flexNutrition";
            this.flexNutrition.Rows.Count = 2;
            this.flexNutrition.Rows.DefaultSize = 18;
            this.flexNutrition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.flexNutrition.Size = new System.Drawing.Size(422, 37);
            this.flexNutrition.TabIndex = 33;
            this.flexNutrition.TabStop = false;
            // 
            // txtProductName
            // 
            this.txtProductName.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtProductName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtProductName.HighlightText = true;
            this.txtProductName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.gcIme1.SetKanaMode(this.txtProductName, GrapeCity.Win.Editors.KanaMode.Hiragana);
            this.txtProductName.Location = new System.Drawing.Point(4, 296);
            this.txtProductName.Name = "txtProductName";
            this.gcIme1.SetReadingStringOutput(this.txtProductName, new GrapeCity.Win.Editors.ReadingStringOutput(this.txtProductKana, GrapeCity.Win.Editors.ReadingStringOutputMode.Both, false));
            this.Shortcut.SetShortcuts(this.txtProductName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtProductName,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtProductName.Size = new System.Drawing.Size(234, 19);
            this.txtProductName.TabIndex = 7;
            this.txtProductName.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtProductName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtProductName.Leave += new System.EventHandler(this.control_Leave);
            // 
            // txtProductCode
            // 
            this.txtProductCode.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtProductCode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtProductCode.HighlightText = true;
            this.txtProductCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtProductCode.Location = new System.Drawing.Point(155, 258);
            this.txtProductCode.Name = "txtProductCode";
            this.Shortcut.SetShortcuts(this.txtProductCode, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtProductCode,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtProductCode.Size = new System.Drawing.Size(83, 19);
            this.txtProductCode.TabIndex = 5;
            this.txtProductCode.TextChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // txtProductDisp
            // 
            this.txtProductDisp.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtProductDisp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtProductDisp.HighlightText = true;
            this.txtProductDisp.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtProductDisp.Location = new System.Drawing.Point(4, 334);
            this.txtProductDisp.Name = "txtProductDisp";
            this.Shortcut.SetShortcuts(this.txtProductDisp, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtProductDisp,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtProductDisp.Size = new System.Drawing.Size(234, 19);
            this.txtProductDisp.TabIndex = 9;
            this.txtProductDisp.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtProductDisp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtProductDisp.Leave += new System.EventHandler(this.control_Leave);
            // 
            // txtProductKana
            // 
            this.txtProductKana.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtProductKana.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtProductKana.HighlightText = true;
            this.txtProductKana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtProductKana.Location = new System.Drawing.Point(4, 372);
            this.txtProductKana.Name = "txtProductKana";
            this.Shortcut.SetShortcuts(this.txtProductKana, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtProductKana,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtProductKana.Size = new System.Drawing.Size(234, 19);
            this.txtProductKana.TabIndex = 11;
            this.txtProductKana.TextChanged += new System.EventHandler(this.control_TextChanged);
            // 
            // txtContaminationText
            // 
            this.txtContaminationText.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtContaminationText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtContaminationText.HighlightText = true;
            this.txtContaminationText.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtContaminationText.LineSpace = 2;
            this.txtContaminationText.Location = new System.Drawing.Point(4, 540);
            this.txtContaminationText.Multiline = true;
            this.txtContaminationText.Name = "txtContaminationText";
            this.Shortcut.SetShortcuts(this.txtContaminationText, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtContaminationText,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtContaminationText.Size = new System.Drawing.Size(234, 33);
            this.txtContaminationText.TabIndex = 23;
            this.txtContaminationText.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtContaminationText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtContaminationText.Leave += new System.EventHandler(this.control_Leave);
            // 
            // txtStorageProcedure
            // 
            this.txtStorageProcedure.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtStorageProcedure.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtStorageProcedure.HighlightText = true;
            this.txtStorageProcedure.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtStorageProcedure.LineSpace = 2;
            this.txtStorageProcedure.Location = new System.Drawing.Point(4, 487);
            this.txtStorageProcedure.Multiline = true;
            this.txtStorageProcedure.Name = "txtStorageProcedure";
            this.Shortcut.SetShortcuts(this.txtStorageProcedure, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtStorageProcedure,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtStorageProcedure.Size = new System.Drawing.Size(234, 33);
            this.txtStorageProcedure.TabIndex = 21;
            this.txtStorageProcedure.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtStorageProcedure.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtStorageProcedure.Leave += new System.EventHandler(this.control_Leave);
            // 
            // numCapacityValue
            // 
            this.numCapacityValue.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.numCapacityValue.Fields.IntegerPart.MinDigits = 1;
            this.numCapacityValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.numCapacityValue.HighlightText = true;
            this.numCapacityValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numCapacityValue.Location = new System.Drawing.Point(4, 410);
            this.numCapacityValue.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            65536});
            this.numCapacityValue.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numCapacityValue.Name = "numCapacityValue";
            this.Shortcut.SetShortcuts(this.numCapacityValue, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Return}, new object[] {
            this.numCapacityValue,
            this.numCapacityValue,
            this.numCapacityValue,
            this.Shortcut}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "NextControl"}));
            this.numCapacityValue.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton6});
            this.numCapacityValue.Size = new System.Drawing.Size(69, 19);
            this.numCapacityValue.TabIndex = 13;
            this.numCapacityValue.Value = null;
            this.numCapacityValue.ValueChanged += new System.EventHandler(this.control_ValueChanged);
            this.numCapacityValue.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.numCapacityValue.Leave += new System.EventHandler(this.control_Leave);
            // 
            // dropDownButton6
            // 
            this.dropDownButton6.Name = "dropDownButton6";
            this.dropDownButton6.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtLabelWeightText
            // 
            this.txtLabelWeightText.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtLabelWeightText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtLabelWeightText.HighlightText = true;
            this.txtLabelWeightText.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtLabelWeightText.Location = new System.Drawing.Point(244, 540);
            this.txtLabelWeightText.Name = "txtLabelWeightText";
            this.Shortcut.SetShortcuts(this.txtLabelWeightText, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtLabelWeightText,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtLabelWeightText.Size = new System.Drawing.Size(100, 19);
            this.txtLabelWeightText.TabIndex = 30;
            this.txtLabelWeightText.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtLabelWeightText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtLabelWeightText.Leave += new System.EventHandler(this.control_Leave);
            // 
            // txtExpirationText
            // 
            this.txtExpirationText.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtExpirationText.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtExpirationText.HighlightText = true;
            this.txtExpirationText.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtExpirationText.Location = new System.Drawing.Point(4, 449);
            this.txtExpirationText.Name = "txtExpirationText";
            this.Shortcut.SetShortcuts(this.txtExpirationText, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtExpirationText,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtExpirationText.Size = new System.Drawing.Size(234, 19);
            this.txtExpirationText.TabIndex = 19;
            this.txtExpirationText.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtExpirationText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.control_KeyUp);
            this.txtExpirationText.Leave += new System.EventHandler(this.control_Leave);
            // 
            // txtRecipe
            // 
            this.txtRecipe.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtRecipe.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRecipe.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRecipe.LineSpace = 2;
            this.txtRecipe.Location = new System.Drawing.Point(246, 605);
            this.txtRecipe.Multiline = true;
            this.txtRecipe.Name = "txtRecipe";
            this.txtRecipe.ReadOnly = true;
            this.txtRecipe.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtRecipe, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtRecipe,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtRecipe.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnRecipe});
            this.txtRecipe.Size = new System.Drawing.Size(303, 47);
            this.txtRecipe.TabIndex = 36;
            this.txtRecipe.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtRecipe.Enter += new System.EventHandler(this.txtMultiline_Enter);
            this.txtRecipe.Leave += new System.EventHandler(this.txtMultiline_Leave);
            this.txtRecipe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtMultiline_MouseClick);
            this.txtRecipe.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtMultiline_MouseMove);
            // 
            // btnRecipe
            // 
            this.btnRecipe.Name = "btnRecipe";
            this.btnRecipe.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            // 
            // txtRemarks
            // 
            this.txtRemarks.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtRemarks.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRemarks.LineSpace = 2;
            this.txtRemarks.Location = new System.Drawing.Point(558, 605);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ReadOnly = true;
            this.txtRemarks.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtRemarks, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtRemarks,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtRemarks.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnRemarks});
            this.txtRemarks.Size = new System.Drawing.Size(303, 47);
            this.txtRemarks.TabIndex = 38;
            this.txtRemarks.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtRemarks.Enter += new System.EventHandler(this.txtMultiline_Enter);
            this.txtRemarks.Leave += new System.EventHandler(this.txtMultiline_Leave);
            // 
            // btnRemarks
            // 
            this.btnRemarks.Name = "btnRemarks";
            this.btnRemarks.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            // 
            // txtSeller
            // 
            this.txtSeller.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtSeller.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSeller.ForeColor = System.Drawing.Color.DarkGray;
            this.txtSeller.Location = new System.Drawing.Point(4, 579);
            this.txtSeller.Name = "txtSeller";
            this.txtSeller.ReadOnly = true;
            this.txtSeller.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtSeller, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtSeller,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtSeller.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnSeller});
            this.txtSeller.Size = new System.Drawing.Size(234, 19);
            this.txtSeller.TabIndex = 24;
            this.txtSeller.Text = "販売者";
            this.txtSeller.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtSeller.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCompany_KeyUp);
            this.txtSeller.Leave += new System.EventHandler(this.control_Leave);
            // 
            // btnSeller
            // 
            this.btnSeller.Name = "btnSeller";
            this.btnSeller.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            this.btnSeller.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // txtProcessor
            // 
            this.txtProcessor.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtProcessor.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtProcessor.ForeColor = System.Drawing.Color.DarkGray;
            this.txtProcessor.Location = new System.Drawing.Point(4, 597);
            this.txtProcessor.Name = "txtProcessor";
            this.txtProcessor.ReadOnly = true;
            this.txtProcessor.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtProcessor, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtProcessor,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtProcessor.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnProcessor});
            this.txtProcessor.Size = new System.Drawing.Size(234, 19);
            this.txtProcessor.TabIndex = MaxShowCount;
            this.txtProcessor.Text = "加工者";
            this.txtProcessor.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtProcessor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCompany_KeyUp);
            this.txtProcessor.Leave += new System.EventHandler(this.control_Leave);
            // 
            // btnProcessor
            // 
            this.btnProcessor.Name = "btnProcessor";
            this.btnProcessor.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            this.btnProcessor.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // txtImporter
            // 
            this.txtImporter.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtImporter.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtImporter.ForeColor = System.Drawing.Color.DarkGray;
            this.txtImporter.Location = new System.Drawing.Point(4, 615);
            this.txtImporter.Name = "txtImporter";
            this.txtImporter.ReadOnly = true;
            this.txtImporter.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtImporter, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtImporter,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtImporter.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnImporter});
            this.txtImporter.Size = new System.Drawing.Size(234, 19);
            this.txtImporter.TabIndex = 26;
            this.txtImporter.Text = "輸入者";
            this.txtImporter.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtImporter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCompany_KeyUp);
            this.txtImporter.Leave += new System.EventHandler(this.control_Leave);
            // 
            // btnImporter
            // 
            this.btnImporter.Name = "btnImporter";
            this.btnImporter.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            this.btnImporter.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtManufacturer.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtManufacturer.ForeColor = System.Drawing.Color.DarkGray;
            this.txtManufacturer.Location = new System.Drawing.Point(4, 633);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ReadOnly = true;
            this.txtManufacturer.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.txtManufacturer, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.txtManufacturer,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.txtManufacturer.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnManufacturer});
            this.txtManufacturer.Size = new System.Drawing.Size(234, 19);
            this.txtManufacturer.TabIndex = 27;
            this.txtManufacturer.Text = "製造者";
            this.txtManufacturer.TextChanged += new System.EventHandler(this.control_TextChanged);
            this.txtManufacturer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCompany_KeyUp);
            this.txtManufacturer.Leave += new System.EventHandler(this.control_Leave);
            // 
            // btnManufacturer
            // 
            this.btnManufacturer.Name = "btnManufacturer";
            this.btnManufacturer.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            this.btnManufacturer.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // numLabelWeightValue
            // 
            this.numLabelWeightValue.Fields.DecimalPart.MaxDigits = 2;
            this.numLabelWeightValue.Fields.DecimalPart.MinDigits = 2;
            this.numLabelWeightValue.Fields.IntegerPart.MaxDigits = 6;
            this.numLabelWeightValue.Fields.IntegerPart.MinDigits = 1;
            this.numLabelWeightValue.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numLabelWeightValue.HighlightText = true;
            this.numLabelWeightValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numLabelWeightValue.Location = new System.Drawing.Point(343, 540);
            this.numLabelWeightValue.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            131072});
            this.numLabelWeightValue.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numLabelWeightValue.Name = "numLabelWeightValue";
            this.numLabelWeightValue.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Shortcut.SetShortcuts(this.numLabelWeightValue, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Control)}, new object[] {
            this.numLabelWeightValue,
            this.numLabelWeightValue,
            this.numLabelWeightValue,
            this.numLabelWeightValue}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.numLabelWeightValue.Size = new System.Drawing.Size(46, 19);
            this.numLabelWeightValue.Spin.AllowSpin = false;
            this.numLabelWeightValue.TabIndex = 31;
            this.numLabelWeightValue.ValueChanged += new System.EventHandler(this.numLabelWeightValue_ValueChanged);
            this.numLabelWeightValue.Leave += new System.EventHandler(this.control_Leave);
            // 
            // gcTextBox3
            // 
            this.gcTextBox3.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gcTextBox3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcTextBox3.LineSpace = 2;
            this.gcTextBox3.Location = new System.Drawing.Point(407, 540);
            this.gcTextBox3.Multiline = true;
            this.gcTextBox3.Name = "gcTextBox3";
            this.gcTextBox3.ReadOnly = true;
            this.gcTextBox3.ReadOnlyBackColor = System.Drawing.Color.Honeydew;
            this.Shortcut.SetShortcuts(this.gcTextBox3, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.gcTextBox3,
            this.Shortcut,
            this.Shortcut}, new string[] {
            "ShortcutClear",
            "NextControl",
            "PreviousControl"}));
            this.gcTextBox3.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnNutritionLeft,
            this.btnNutritionRight});
            this.gcTextBox3.Size = new System.Drawing.Size(454, 37);
            this.gcTextBox3.TabIndex = 34;
            this.gcTextBox3.TabStop = false;
            // 
            // btnNutritionLeft
            // 
            this.btnNutritionLeft.ButtonWidth = 15;
            this.btnNutritionLeft.Name = "btnNutritionLeft";
            this.btnNutritionLeft.Position = GrapeCity.Win.Editors.ButtonPosition.Left;
            this.btnNutritionLeft.Symbol = GrapeCity.Win.Editors.Symbols.ChevronLeft;
            this.btnNutritionLeft.Click += new System.EventHandler(this.btnNutritionLeft_Click);
            // 
            // btnNutritionRight
            // 
            this.btnNutritionRight.ButtonWidth = 15;
            this.btnNutritionRight.Name = "btnNutritionRight";
            this.btnNutritionRight.Symbol = GrapeCity.Win.Editors.Symbols.ChevronLeft;
            this.btnNutritionRight.SymbolDirection = GrapeCity.Win.Editors.SymbolDirection.Right;
            this.btnNutritionRight.Click += new System.EventHandler(this.btnNutritionRight_Click);
            // 
            // cmbProductGroup
            // 
            this.cmbProductGroup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbProductGroup.DropDown.AllowResize = false;
            this.cmbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbProductGroup.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cmbProductGroup.ListHeaderPane.Height = 19;
            this.cmbProductGroup.ListHeaderPane.Visible = false;
            this.cmbProductGroup.Location = new System.Drawing.Point(4, 258);
            this.cmbProductGroup.Name = "cmbProductGroup";
            this.cmbProductGroup.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbProductGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.cmbProductGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton2});
            this.cmbProductGroup.Size = new System.Drawing.Size(146, 19);
            this.cmbProductGroup.TabIndex = 3;
            this.cmbProductGroup.UseCompatibleDrawing = true;
            this.cmbProductGroup.SelectedIndexChanged += new System.EventHandler(this.control_SelectedIndexChanged);
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.Name = "dropDownButton2";
            // 
            // chkContaminationShow
            // 
            this.chkContaminationShow.AutoSize = true;
            this.chkContaminationShow.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkContaminationShow.Location = new System.Drawing.Point(6, 522);
            this.chkContaminationShow.Name = "chkContaminationShow";
            this.Shortcut.SetShortcuts(this.chkContaminationShow, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.chkContaminationShow.Size = new System.Drawing.Size(140, 16);
            this.chkContaminationShow.TabIndex = 22;
            this.chkContaminationShow.Text = "コンタミネーション表示";
            this.chkContaminationShow.UseVisualStyleBackColor = false;
            this.chkContaminationShow.CheckStateChanged += new System.EventHandler(this.chkContaminationShow_CheckedChanged);
            // 
            // btnExpirationSyohi
            // 
            this.btnExpirationSyohi.AutoSize = true;
            this.btnExpirationSyohi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExpirationSyohi.Location = new System.Drawing.Point(6, 431);
            this.btnExpirationSyohi.Name = "btnExpirationSyohi";
            this.Shortcut.SetShortcuts(this.btnExpirationSyohi, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.btnExpirationSyohi.Size = new System.Drawing.Size(75, 16);
            this.btnExpirationSyohi.TabIndex = 15;
            this.btnExpirationSyohi.TabStop = true;
            this.btnExpirationSyohi.Text = "消費期限";
            this.btnExpirationSyohi.UseVisualStyleBackColor = true;
            this.btnExpirationSyohi.CheckedChanged += new System.EventHandler(this.btnExpirationDate_CheckedChanged);
            // 
            // btnExpirationSyomi
            // 
            this.btnExpirationSyomi.AutoSize = true;
            this.btnExpirationSyomi.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExpirationSyomi.Location = new System.Drawing.Point(85, 431);
            this.btnExpirationSyomi.Name = "btnExpirationSyomi";
            this.Shortcut.SetShortcuts(this.btnExpirationSyomi, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.btnExpirationSyomi.Size = new System.Drawing.Size(75, 16);
            this.btnExpirationSyomi.TabIndex = 16;
            this.btnExpirationSyomi.TabStop = true;
            this.btnExpirationSyomi.Text = "賞味期限";
            this.btnExpirationSyomi.UseVisualStyleBackColor = true;
            this.btnExpirationSyomi.CheckedChanged += new System.EventHandler(this.btnExpirationDate_CheckedChanged);
            // 
            // chkExpirationDate
            // 
            this.chkExpirationDate.AutoSize = true;
            this.chkExpirationDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkExpirationDate.Location = new System.Drawing.Point(164, 431);
            this.chkExpirationDate.Name = "chkExpirationDate";
            this.Shortcut.SetShortcuts(this.chkExpirationDate, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.chkExpirationDate.Size = new System.Drawing.Size(75, 16);
            this.chkExpirationDate.TabIndex = 17;
            this.chkExpirationDate.Text = "日付指定";
            this.chkExpirationDate.UseVisualStyleBackColor = false;
            this.chkExpirationDate.CheckedChanged += new System.EventHandler(this.chkExpirationDate_CheckedChanged);
            // 
            // cmbCapacityUnit
            // 
            this.cmbCapacityUnit.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbCapacityUnit.DropDown.AllowResize = false;
            this.cmbCapacityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCapacityUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCapacityUnit.HighlightText = true;
            this.cmbCapacityUnit.ImeMode = System.Windows.Forms.ImeMode.On;
            subItem1.Value = "g";
            listItem1.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem1});
            subItem2.Value = "Kg";
            listItem2.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem2});
            subItem3.Value = "ml";
            listItem3.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem3});
            subItem4.Value = "個";
            listItem4.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem4});
            subItem5.Value = "枚";
            listItem5.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem5});
            this.cmbCapacityUnit.Items.AddRange(new GrapeCity.Win.Editors.ListItem[] {
            listItem1,
            listItem2,
            listItem3,
            listItem4,
            listItem5});
            this.cmbCapacityUnit.ListHeaderPane.Height = 19;
            this.cmbCapacityUnit.ListHeaderPane.Visible = false;
            this.cmbCapacityUnit.Location = new System.Drawing.Point(79, 410);
            this.cmbCapacityUnit.Name = "cmbCapacityUnit";
            this.cmbCapacityUnit.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbCapacityUnit, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.cmbCapacityUnit.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton3});
            this.cmbCapacityUnit.Size = new System.Drawing.Size(67, 19);
            this.cmbCapacityUnit.TabIndex = 14;
            this.cmbCapacityUnit.UseCompatibleDrawing = true;
            this.cmbCapacityUnit.SelectedIndexChanged += new System.EventHandler(this.control_SelectedIndexChanged);
            this.cmbCapacityUnit.Leave += new System.EventHandler(this.control_Leave);
            // 
            // dropDownButton3
            // 
            this.dropDownButton3.Name = "dropDownButton3";
            // 
            // radioImage4
            // 
            this.radioImage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioImage4.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Explorer;
            this.radioImage4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioImage4.Location = new System.Drawing.Point(131, 4);
            this.radioImage4.Name = "radioImage4";
            this.radioImage4.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Shortcut.SetShortcuts(this.radioImage4, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.radioImage4.Size = new System.Drawing.Size(24, 24);
            this.radioImage4.TabIndex = 4;
            this.radioImage4.Text = "4";
            this.radioImage4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioImage4.UseVisualStyleBackColor = false;
            this.radioImage4.CheckedChanged += new System.EventHandler(this.radioImage_CheckedChanged);
            // 
            // radioImage3
            // 
            this.radioImage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioImage3.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Explorer;
            this.radioImage3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioImage3.Location = new System.Drawing.Point(106, 4);
            this.radioImage3.Name = "radioImage3";
            this.radioImage3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Shortcut.SetShortcuts(this.radioImage3, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.radioImage3.Size = new System.Drawing.Size(24, 24);
            this.radioImage3.TabIndex = 3;
            this.radioImage3.Text = "3";
            this.radioImage3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioImage3.UseVisualStyleBackColor = false;
            this.radioImage3.CheckedChanged += new System.EventHandler(this.radioImage_CheckedChanged);
            // 
            // radioImage2
            // 
            this.radioImage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioImage2.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Explorer;
            this.radioImage2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioImage2.Location = new System.Drawing.Point(81, 4);
            this.radioImage2.Name = "radioImage2";
            this.radioImage2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Shortcut.SetShortcuts(this.radioImage2, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.radioImage2.Size = new System.Drawing.Size(24, 24);
            this.radioImage2.TabIndex = 2;
            this.radioImage2.Text = "2";
            this.radioImage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioImage2.UseVisualStyleBackColor = false;
            this.radioImage2.CheckedChanged += new System.EventHandler(this.radioImage_CheckedChanged);
            // 
            // radioImage1
            // 
            this.radioImage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioImage1.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Explorer;
            this.radioImage1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioImage1.Location = new System.Drawing.Point(56, 4);
            this.radioImage1.Name = "radioImage1";
            this.radioImage1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Shortcut.SetShortcuts(this.radioImage1, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.radioImage1.Size = new System.Drawing.Size(24, 24);
            this.radioImage1.TabIndex = 1;
            this.radioImage1.Text = "1";
            this.radioImage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioImage1.UseVisualStyleBackColor = false;
            this.radioImage1.CheckedChanged += new System.EventHandler(this.radioImage_CheckedChanged);
            // 
            // cmbDspStandard
            // 
            this.cmbDspStandard.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbDspStandard.DropDown.AllowResize = false;
            this.cmbDspStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDspStandard.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDspStandard.ImeMode = System.Windows.Forms.ImeMode.On;
            subItem6.Value = "この表示値は、目安です。";
            listItem6.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem6});
            subItem7.Value = "推定値";
            listItem7.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem7});
            listItem7.ToolTipText = "推定値";
            subItem8.Value = "日本食品標準成分表2010の計算による推定値";
            listItem8.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem8});
            subItem9.Value = "サンプル品分析による推定値";
            listItem9.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] {
            subItem9});
            listItem9.ToolTipText = "サンプル品分析による推定値";
            this.cmbDspStandard.Items.AddRange(new GrapeCity.Win.Editors.ListItem[] {
            listItem6,
            listItem7,
            listItem8,
            listItem9});
            this.cmbDspStandard.ListHeaderPane.Height = 19;
            this.cmbDspStandard.ListHeaderPane.Visible = false;
            this.cmbDspStandard.Location = new System.Drawing.Point(244, 558);
            this.cmbDspStandard.Name = "cmbDspStandard";
            this.cmbDspStandard.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbDspStandard, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.Return,
            (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift)}, new object[] {
            this.Shortcut,
            this.Shortcut}, new string[] {
            "NextControl",
            "PreviousControl"}));
            this.cmbDspStandard.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton4});
            this.cmbDspStandard.Size = new System.Drawing.Size(159, 19);
            this.cmbDspStandard.TabIndex = 116;
            this.cmbDspStandard.UseCompatibleDrawing = true;
            this.cmbDspStandard.SelectedIndexChanged += new System.EventHandler(this.cmbDspStandard_SelectedIndexChanged);
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            // 
            // numAllWhite
            // 
            this.numAllWhite.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.numAllWhite.Enabled = false;
            this.numAllWhite.Fields.IntegerPart.MinDigits = 1;
            this.numAllWhite.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numAllWhite.HighlightText = true;
            this.numAllWhite.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numAllWhite.Location = new System.Drawing.Point(407, 1);
            this.numAllWhite.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            65536});
            this.numAllWhite.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAllWhite.Name = "numAllWhite";
            this.Shortcut.SetShortcuts(this.numAllWhite, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Return}, new object[] {
            this.numAllWhite,
            this.numAllWhite,
            this.numAllWhite,
            this.Shortcut}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "NextControl"}));
            this.numAllWhite.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton5});
            this.numAllWhite.Size = new System.Drawing.Size(87, 19);
            this.numAllWhite.TabIndex = 119;
            this.numAllWhite.Value = null;
            this.numAllWhite.Visible = false;
            this.numAllWhite.TextChanged += new System.EventHandler(this.numAllWhite_TextChanged);
            this.numAllWhite.Leave += new System.EventHandler(this.numAllWhite_Leave);
            // 
            // dropDownButton5
            // 
            this.dropDownButton5.Name = "dropDownButton5";
            this.dropDownButton5.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // menuImageButton
            // 
            this.menuImageButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemImageRegist,
            this.menuItemImageDelete});
            this.menuImageButton.Name = "contextMenuStrip1";
            this.menuImageButton.ShowImageMargin = false;
            this.menuImageButton.Size = new System.Drawing.Size(134, 48);
            // 
            // menuItemImageRegist
            // 
            this.menuItemImageRegist.Name = "menuItemImageRegist";
            this.menuItemImageRegist.Size = new System.Drawing.Size(133, 22);
            this.menuItemImageRegist.Text = "画像データの変更";
            // 
            // menuItemImageDelete
            // 
            this.menuItemImageDelete.Name = "menuItemImageDelete";
            this.menuItemImageDelete.Size = new System.Drawing.Size(133, 22);
            this.menuItemImageDelete.Text = "画像データの削除";
            // 
            // lblProductGroup
            // 
            this.lblProductGroup.AutoSize = true;
            this.lblProductGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductGroup.Location = new System.Drawing.Point(4, 240);
            this.lblProductGroup.Name = "lblProductGroup";
            this.lblProductGroup.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblProductGroup.Size = new System.Drawing.Size(68, 18);
            this.lblProductGroup.TabIndex = 2;
            this.lblProductGroup.Text = "仕込品分類";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductName.Location = new System.Drawing.Point(4, 278);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblProductName.Size = new System.Drawing.Size(56, 18);
            this.lblProductName.TabIndex = 6;
            this.lblProductName.Text = "仕込品名";
            // 
            // lblProductCode
            // 
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductCode.Location = new System.Drawing.Point(155, 240);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblProductCode.Size = new System.Drawing.Size(74, 18);
            this.lblProductCode.TabIndex = 4;
            this.lblProductCode.Text = "仕込品コード";
            // 
            // lblProductDisp
            // 
            this.lblProductDisp.AutoSize = true;
            this.lblProductDisp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductDisp.Location = new System.Drawing.Point(4, 316);
            this.lblProductDisp.Name = "lblProductDisp";
            this.lblProductDisp.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblProductDisp.Size = new System.Drawing.Size(44, 18);
            this.lblProductDisp.TabIndex = 8;
            this.lblProductDisp.Text = "表示名";
            // 
            // flexFoodList
            // 
            this.flexFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexFoodList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.flexFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexFoodList.ColumnInfo = resources.GetString("flexFoodList.ColumnInfo");
            this.flexFoodList.ContextMenuStrip = this.menuFoodList;
            this.flexFoodList.ExtendLastCol = true;
            this.flexFoodList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexFoodList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexFoodList.Location = new System.Drawing.Point(244, 24);
            this.flexFoodList.Name = "flexFoodList";
            this.flexFoodList.Rows.Count = 26;
            this.flexFoodList.Rows.DefaultSize = 18;
            this.flexFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexFoodList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.flexFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexFoodList.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.flexFoodList.Size = new System.Drawing.Size(615, 470);
            this.flexFoodList.StyleInfo = resources.GetString("flexFoodList.StyleInfo");
            this.flexFoodList.TabIndex = 39;
            this.flexFoodList.UseCompatibleTextRendering = true;
            this.flexFoodList.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_MouseEnterCell);
            this.flexFoodList.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_MouseLeaveCell);
            this.flexFoodList.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexFoodList_BeforeRowColChange);
            this.flexFoodList.RowColChange += new System.EventHandler(this.flexFoodList_RowColChange);
            this.flexFoodList.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_StartEdit);
            this.flexFoodList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_AfterEdit);
            this.flexFoodList.ChangeEdit += new System.EventHandler(this.flexFoodList_ChangeEdit);
            this.flexFoodList.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.flexFoodList_KeyDownEdit);
            this.flexFoodList.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_AfterCollapse);
            this.flexFoodList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexFoodList_MouseClick);
            // 
            // menuFoodList
            // 
            this.menuFoodList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSort,
            this.toolStripSeparator1,
            this.menuItemUp,
            this.menuItemDown,
            this.menuItemTop,
            this.menuItemBottom,
            this.toolStripSeparator2,
            this.menuItemDelete});
            this.menuFoodList.Name = "contextMenuStrip1";
            this.menuFoodList.Size = new System.Drawing.Size(118, 148);
            this.menuFoodList.Opening += new System.ComponentModel.CancelEventHandler(this.menuFoodList_Opening);
            this.menuFoodList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuFoodList_ItemClicked);
            // 
            // menuItemSort
            // 
            this.menuItemSort.Name = "menuItemSort";
            this.menuItemSort.Size = new System.Drawing.Size(117, 22);
            this.menuItemSort.Text = "並び替え";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            // 
            // menuItemUp
            // 
            this.menuItemUp.Name = "menuItemUp";
            this.menuItemUp.Size = new System.Drawing.Size(117, 22);
            this.menuItemUp.Text = "１つ上へ";
            // 
            // menuItemDown
            // 
            this.menuItemDown.Name = "menuItemDown";
            this.menuItemDown.Size = new System.Drawing.Size(117, 22);
            this.menuItemDown.Text = "１つ下へ";
            // 
            // menuItemTop
            // 
            this.menuItemTop.Name = "menuItemTop";
            this.menuItemTop.Size = new System.Drawing.Size(117, 22);
            this.menuItemTop.Text = "先頭へ";
            // 
            // menuItemBottom
            // 
            this.menuItemBottom.Name = "menuItemBottom";
            this.menuItemBottom.Size = new System.Drawing.Size(117, 22);
            this.menuItemBottom.Text = "末尾へ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(114, 6);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Name = "menuItemDelete";
            this.menuItemDelete.Size = new System.Drawing.Size(117, 22);
            this.menuItemDelete.Text = "削除";
            // 
            // lblProductKana
            // 
            this.lblProductKana.AutoSize = true;
            this.lblProductKana.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductKana.Location = new System.Drawing.Point(4, 354);
            this.lblProductKana.Name = "lblProductKana";
            this.lblProductKana.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblProductKana.Size = new System.Drawing.Size(52, 18);
            this.lblProductKana.TabIndex = 10;
            this.lblProductKana.Text = "ふりがな";
            // 
            // lblStorageProcedure
            // 
            this.lblStorageProcedure.AutoSize = true;
            this.lblStorageProcedure.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStorageProcedure.Location = new System.Drawing.Point(4, 469);
            this.lblStorageProcedure.Name = "lblStorageProcedure";
            this.lblStorageProcedure.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblStorageProcedure.Size = new System.Drawing.Size(56, 18);
            this.lblStorageProcedure.TabIndex = 20;
            this.lblStorageProcedure.Text = "保存方法";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRemarks.Location = new System.Drawing.Point(560, 587);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblRemarks.Size = new System.Drawing.Size(31, 18);
            this.lblRemarks.TabIndex = 37;
            this.lblRemarks.Text = "備考";
            // 
            // gcLabel3
            // 
            this.gcLabel3.AutoSize = true;
            this.gcLabel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcLabel3.Location = new System.Drawing.Point(4, 392);
            this.gcLabel3.Name = "gcLabel3";
            this.gcLabel3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.gcLabel3.Size = new System.Drawing.Size(44, 18);
            this.gcLabel3.TabIndex = 12;
            this.gcLabel3.Text = "内容量";
            // 
            // lblLabelWeight
            // 
            this.lblLabelWeight.AutoSize = true;
            this.lblLabelWeight.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLabelWeight.Location = new System.Drawing.Point(243, 520);
            this.lblLabelWeight.Name = "lblLabelWeight";
            this.lblLabelWeight.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLabelWeight.Size = new System.Drawing.Size(81, 18);
            this.lblLabelWeight.TabIndex = 29;
            this.lblLabelWeight.Text = "栄養成分表示";
            // 
            // lblRecipe
            // 
            this.lblRecipe.AutoSize = true;
            this.lblRecipe.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecipe.Location = new System.Drawing.Point(246, 586);
            this.lblRecipe.Name = "lblRecipe";
            this.lblRecipe.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblRecipe.Size = new System.Drawing.Size(39, 18);
            this.lblRecipe.TabIndex = 35;
            this.lblRecipe.Text = "レシピ";
            // 
            // lblLabelWeightUnit
            // 
            this.lblLabelWeightUnit.BackColor = System.Drawing.SystemColors.Window;
            this.lblLabelWeightUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLabelWeightUnit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLabelWeightUnit.Location = new System.Drawing.Point(388, 540);
            this.lblLabelWeightUnit.Name = "lblLabelWeightUnit";
            this.lblLabelWeightUnit.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblLabelWeightUnit.Size = new System.Drawing.Size(15, 19);
            this.lblLabelWeightUnit.TabIndex = 32;
            this.lblLabelWeightUnit.Text = "g";
            this.lblLabelWeightUnit.TextHAlign = GrapeCity.Win.Common.TextHAlign.Center;
            // 
            // symbolButton7
            // 
            this.symbolButton7.Name = "symbolButton7";
            this.symbolButton7.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            // 
            // symbolButton8
            // 
            this.symbolButton8.Name = "symbolButton8";
            this.symbolButton8.Symbol = GrapeCity.Win.Editors.Symbols.Zoom;
            // 
            // flexFoodTotal
            // 
            this.flexFoodTotal.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexFoodTotal.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.flexFoodTotal.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexFoodTotal.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexFoodTotal.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexFoodTotal.ColumnInfo = resources.GetString("flexFoodTotal.ColumnInfo");
            this.flexFoodTotal.ExtendLastCol = true;
            this.flexFoodTotal.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexFoodTotal.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexFoodTotal.Location = new System.Drawing.Point(244, 493);
            this.flexFoodTotal.Name = "flexFoodTotal";
            this.flexFoodTotal.Rows.Count = 1;
            this.flexFoodTotal.Rows.DefaultSize = 18;
            this.flexFoodTotal.Rows.Fixed = 0;
            this.flexFoodTotal.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.flexFoodTotal.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.flexFoodTotal.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexFoodTotal.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.flexFoodTotal.Size = new System.Drawing.Size(615, 20);
            this.flexFoodTotal.StyleInfo = resources.GetString("flexFoodTotal.StyleInfo");
            this.flexFoodTotal.TabIndex = 40;
            this.flexFoodTotal.UseCompatibleTextRendering = true;
            // 
            // gcContainer1
            // 
            this.gcContainer1.Controls.Add(this.btnImage);
            this.gcContainer1.Controls.Add(this.radioImage4);
            this.gcContainer1.Controls.Add(this.radioImage3);
            this.gcContainer1.Controls.Add(this.radioImage2);
            this.gcContainer1.Controls.Add(this.radioImage1);
            this.gcContainer1.Location = new System.Drawing.Point(45, 191);
            this.gcContainer1.Name = "gcContainer1";
            this.gcContainer1.Size = new System.Drawing.Size(159, 32);
            this.gcContainer1.TabIndex = 1;
            // 
            // btnImage
            // 
            this.btnImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImage.DropDown = this.menuImageButton;
            this.btnImage.Location = new System.Drawing.Point(4, 4);
            this.btnImage.Name = "btnImage";
            this.btnImage.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.btnImage.ShowDropDownArrow = false;
            this.btnImage.Size = new System.Drawing.Size(48, 24);
            this.btnImage.TabIndex = 0;
            this.btnImage.TabStop = false;
            this.btnImage.Text = "画像";
            this.btnImage.UseVisualStyleBackColor = false;
            this.btnImage.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.btnImage_DropDownOpening);
            this.btnImage.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.btnImage_DropDownItemClicked);
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lstCompany
            // 
            this.lstCompany.ListHeaderPane.Height = 19;
            this.lstCompany.Location = new System.Drawing.Point(236, 392);
            this.lstCompany.Name = "lstCompany";
            this.lstCompany.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lstCompany.Size = new System.Drawing.Size(283, 261);
            this.lstCompany.TabIndex = 28;
            this.lstCompany.Visible = false;
            this.lstCompany.Click += new System.EventHandler(this.lstCompany_Click);
            this.lstCompany.Leave += new System.EventHandler(this.lstCompany_Leave);
            // 
            // txtCreationDate
            // 
            dateYearDisplayField1.ShowLeadingZero = true;
            dateLiteralDisplayField1.Text = "/";
            dateMonthDisplayField1.ShowLeadingZero = true;
            dateLiteralDisplayField2.Text = "/";
            dateDayDisplayField1.ShowLeadingZero = true;
            this.txtCreationDate.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.DateDisplayField[] {
            dateYearDisplayField1,
            dateLiteralDisplayField1,
            dateMonthDisplayField1,
            dateLiteralDisplayField2,
            dateDayDisplayField1});
            this.txtCreationDate.DropDownCalendar.LegendStyle = new GrapeCity.Win.Editors.Style(System.Drawing.SystemColors.Window, new GrapeCity.Win.Editors.Bevel(System.Drawing.SystemColors.Control, 0, MaxShowCount, -25), System.Drawing.SystemColors.WindowFrame, System.Windows.Forms.BorderStyle.None, new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))), GrapeCity.Win.Editors.TextEffect.None, System.Drawing.SystemColors.WindowText, System.Drawing.ContentAlignment.MiddleCenter);
            this.txtCreationDate.DropDownCalendar.ShowToday = true;
            this.txtCreationDate.DropDownCalendar.TodayImage = null;
            dateLiteralField1.Text = "/";
            dateLiteralField2.Text = "/";
            this.txtCreationDate.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField1,
            dateLiteralField1,
            dateMonthField1,
            dateLiteralField2,
            dateDayField1});
            this.txtCreationDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCreationDate.Location = new System.Drawing.Point(79, 24);
            this.txtCreationDate.MaxMinBehavior = GrapeCity.Win.Editors.MaxMinBehavior.PreventOutOfRange;
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnDateF});
            this.txtCreationDate.Size = new System.Drawing.Size(95, 19);
            this.txtCreationDate.TabIndex = 0;
            this.txtCreationDate.Value = null;
            // 
            // btnDateF
            // 
            this.btnDateF.Name = "btnDateF";
            // 
            // txtExpirationDate
            // 
            dateYearDisplayField2.ShowLeadingZero = true;
            dateLiteralDisplayField3.Text = "/";
            dateMonthDisplayField2.ShowLeadingZero = true;
            dateLiteralDisplayField4.Text = "/";
            dateDayDisplayField2.ShowLeadingZero = true;
            this.txtExpirationDate.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.DateDisplayField[] {
            dateYearDisplayField2,
            dateLiteralDisplayField3,
            dateMonthDisplayField2,
            dateLiteralDisplayField4,
            dateDayDisplayField2});
            this.txtExpirationDate.DropDownCalendar.LegendStyle = new GrapeCity.Win.Editors.Style(System.Drawing.SystemColors.Window, new GrapeCity.Win.Editors.Bevel(System.Drawing.SystemColors.Control, 0, MaxShowCount, -25), System.Drawing.SystemColors.WindowFrame, System.Windows.Forms.BorderStyle.None, new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))), GrapeCity.Win.Editors.TextEffect.None, System.Drawing.SystemColors.WindowText, System.Drawing.ContentAlignment.MiddleCenter);
            this.txtExpirationDate.DropDownCalendar.ShowToday = true;
            this.txtExpirationDate.DropDownCalendar.TodayImage = null;
            dateLiteralField3.Text = "/";
            dateLiteralField4.Text = "/";
            this.txtExpirationDate.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField2,
            dateLiteralField3,
            dateMonthField2,
            dateLiteralField4,
            dateDayField2});
            this.txtExpirationDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtExpirationDate.Location = new System.Drawing.Point(4, 449);
            this.txtExpirationDate.MaxMinBehavior = GrapeCity.Win.Editors.MaxMinBehavior.PreventOutOfRange;
            this.txtExpirationDate.Name = "txtExpirationDate";
            this.txtExpirationDate.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton1});
            this.txtExpirationDate.Size = new System.Drawing.Size(95, 19);
            this.txtExpirationDate.TabIndex = 18;
            this.txtExpirationDate.Value = null;
            this.txtExpirationDate.Leave += new System.EventHandler(this.control_Leave);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Name = "dropDownButton1";
            // 
            // picImage
            // 
            this.picImage.BackColor = System.Drawing.Color.Transparent;
            this.picImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picImage.Location = new System.Drawing.Point(50, 51);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(150, 136);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 86;
            this.picImage.TabStop = false;
            // 
            // radAssortment
            // 
            this.radAssortment.AutoSize = true;
            this.radAssortment.Location = new System.Drawing.Point(696, 5);
            this.radAssortment.Name = "radAssortment";
            this.radAssortment.Size = new System.Drawing.Size(47, 16);
            this.radAssortment.TabIndex = 114;
            this.radAssortment.TabStop = true;
            this.radAssortment.Text = "通常";
            this.radAssortment.UseVisualStyleBackColor = true;
            this.radAssortment.CheckedChanged += new System.EventHandler(this.radAssortment_CheckedChanged);
            // 
            // radAssortment2
            // 
            this.radAssortment2.AutoSize = true;
            this.radAssortment2.Location = new System.Drawing.Point(749, 5);
            this.radAssortment2.Name = "radAssortment2";
            this.radAssortment2.Size = new System.Drawing.Size(59, 16);
            this.radAssortment2.TabIndex = 115;
            this.radAssortment2.TabStop = true;
            this.radAssortment2.Text = "詰合せ";
            this.radAssortment2.UseVisualStyleBackColor = true;
            this.radAssortment2.CheckedChanged += new System.EventHandler(this.radAssortment2_CheckedChanged);
            // 
            // picImageOnline
            // 
            this.picImageOnline.BackColor = System.Drawing.Color.Transparent;
            this.picImageOnline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImageOnline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picImageOnline.Location = new System.Drawing.Point(50, 51);
            this.picImageOnline.Name = "picImageOnline";
            this.picImageOnline.Size = new System.Drawing.Size(150, 136);
            this.picImageOnline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImageOnline.TabIndex = 117;
            this.picImageOnline.TabStop = false;
            // 
            // chkCompoundingRate
            // 
            this.chkCompoundingRate.AutoSize = true;
            this.chkCompoundingRate.Location = new System.Drawing.Point(255, 2);
            this.chkCompoundingRate.Name = "chkCompoundingRate";
            this.chkCompoundingRate.Size = new System.Drawing.Size(84, 16);
            this.chkCompoundingRate.TabIndex = 118;
            this.chkCompoundingRate.Text = "配合率入力";
            this.chkCompoundingRate.UseVisualStyleBackColor = true;
            this.chkCompoundingRate.CheckedChanged += new System.EventHandler(this.chkCompoundingRate_CheckedChanged);
            // 
            // lblAllWhite
            // 
            this.lblAllWhite.AutoSize = true;
            this.lblAllWhite.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblAllWhite.Location = new System.Drawing.Point(357, 2);
            this.lblAllWhite.Name = "lblAllWhite";
            this.lblAllWhite.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblAllWhite.Size = new System.Drawing.Size(44, 18);
            this.lblAllWhite.TabIndex = 120;
            this.lblAllWhite.Text = "総重量";
            // 
            // ProductManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblAllWhite);
            this.Controls.Add(this.numAllWhite);
            this.Controls.Add(this.chkCompoundingRate);
            this.Controls.Add(this.picImageOnline);
            this.Controls.Add(this.radAssortment2);
            this.Controls.Add(this.radAssortment);
            this.Controls.Add(this.lstCompany);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtRecipe);
            this.Controls.Add(this.flexNutrition);
            this.Controls.Add(this.txtExpirationDate);
            this.Controls.Add(this.flexFoodTotal);
            this.Controls.Add(this.gcTextBox3);
            this.Controls.Add(this.numLabelWeightValue);
            this.Controls.Add(this.cmbCapacityUnit);
            this.Controls.Add(this.lblLabelWeightUnit);
            this.Controls.Add(this.txtImporter);
            this.Controls.Add(this.txtProcessor);
            this.Controls.Add(this.txtManufacturer);
            this.Controls.Add(this.txtSeller);
            this.Controls.Add(this.txtLabelWeightText);
            this.Controls.Add(this.numCapacityValue);
            this.Controls.Add(this.txtStorageProcedure);
            this.Controls.Add(this.txtContaminationText);
            this.Controls.Add(this.lblStorageProcedure);
            this.Controls.Add(this.txtProductKana);
            this.Controls.Add(this.txtProductDisp);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.cmbProductGroup);
            this.Controls.Add(this.flexFoodList);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.txtExpirationText);
            this.Controls.Add(this.lblRecipe);
            this.Controls.Add(this.lblLabelWeight);
            this.Controls.Add(this.gcLabel3);
            this.Controls.Add(this.chkExpirationDate);
            this.Controls.Add(this.btnExpirationSyomi);
            this.Controls.Add(this.btnExpirationSyohi);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.chkContaminationShow);
            this.Controls.Add(this.lblProductKana);
            this.Controls.Add(this.lblProductDisp);
            this.Controls.Add(this.lblProductCode);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblProductGroup);
            this.Controls.Add(this.gcContainer1);
            this.Controls.Add(this.txtCreationDate);
            this.Controls.Add(this.cmbDspStandard);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ProductManagement";
            this.Size = new System.Drawing.Size(866, 660);
            this.Load += new System.EventHandler(this.FoodProduct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexNutrition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContaminationText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorageProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCapacityValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLabelWeightText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManufacturer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelWeightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProductGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCapacityUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDspStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAllWhite)).EndInit();
            this.menuImageButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodList)).EndInit();
            this.menuFoodList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodTotal)).EndInit();
            this.gcContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpirationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageOnline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
