namespace MeisterSearch
{
    partial class FoodSearch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoodSearch));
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
            this.containerFoodSelect = new GrapeCity.Win.Containers.GcContainer();
            this.btnCancelSel = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelAll = new GrapeCity.Win.Buttons.GcButton();
            this.flexFoodSelectList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.radioTenkabutsu = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioSeihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioHanseihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioShikomihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioGenzairyo = new GrapeCity.Win.Buttons.GcRadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.containerFoodSearch = new GrapeCity.Win.Containers.GcContainer();
            this.txtFoodCode = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.cmbNotUse = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton8 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblNotUse = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbGmo = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton7 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblGmo = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbUsage = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton6 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblUsage = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbAllergy = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton5 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblAllergy = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbOrigin = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
            this.cmbFoodGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton1 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblFoodRecord = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodGroup = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodCode = new GrapeCity.Win.Buttons.GcLabel();
            this.lblOrigin = new GrapeCity.Win.Buttons.GcLabel();
            this.flexFoodSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gcLabel6 = new GrapeCity.Win.Buttons.GcLabel();
            this.lblDate = new GrapeCity.Win.Buttons.GcLabel();
            this.containerItemSearch = new GrapeCity.Win.Containers.GcContainer();
            this.txtDateT = new GrapeCity.Win.Editors.GcDate(this.components);
            this.btnDateT = new GrapeCity.Win.Editors.DropDownButton();
            this.txtDateF = new GrapeCity.Win.Editors.GcDate(this.components);
            this.btnDateF = new GrapeCity.Win.Editors.DropDownButton();
            this.cmbItemGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton9 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblItemGroup = new GrapeCity.Win.Buttons.GcLabel();
            this.lblItemRecord = new GrapeCity.Win.Buttons.GcLabel();
            this.txtItemCode = new GrapeCity.Win.Input.Interop.Edit();
            this.flexItemSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblItemName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblItemCode = new GrapeCity.Win.Buttons.GcLabel();
            this.txtItemName = new GrapeCity.Win.Input.Interop.Edit();
            this.Shortcut = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.containerFoodSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodSelectList)).BeginInit();
            this.containerFoodSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNotUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAllergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodSearchList)).BeginInit();
            this.containerItemSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexItemSearchList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).BeginInit();
            this.SuspendLayout();
            // 
            // containerFoodSelect
            // 
            this.containerFoodSelect.BackColor = System.Drawing.Color.FromArgb(252, 248, 201);
            this.containerFoodSelect.Controls.Add(this.btnCancelSel);
            this.containerFoodSelect.Controls.Add(this.btnCancelAll);
            this.containerFoodSelect.Controls.Add(this.flexFoodSelectList);
            this.containerFoodSelect.Controls.Add(this.radioTenkabutsu);
            this.containerFoodSelect.Controls.Add(this.radioSeihin);
            this.containerFoodSelect.Controls.Add(this.radioHanseihin);
            this.containerFoodSelect.Controls.Add(this.radioShikomihin);
            this.containerFoodSelect.Controls.Add(this.radioGenzairyo);
            this.containerFoodSelect.Location = new System.Drawing.Point(2, 4);
            this.containerFoodSelect.Name = "containerFoodSelect";
            this.containerFoodSelect.Size = new System.Drawing.Size(244, 556);
            this.containerFoodSelect.TabIndex = 8;
            // 
            // btnCancelSel
            // 
            this.btnCancelSel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelSel.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelSel.Location = new System.Drawing.Point(127, 524);
            this.btnCancelSel.Name = "btnCancelSel";
            this.btnCancelSel.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancelSel.Size = new System.Drawing.Size(111, 26);
            this.btnCancelSel.TabIndex = 28;
            this.btnCancelSel.TabStop = false;
            this.btnCancelSel.Text = "選択削除";
            this.btnCancelSel.UseVisualStyleBackColor = false;
            this.btnCancelSel.Click += new System.EventHandler(this.btnCancelSel_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelAll.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelAll.Location = new System.Drawing.Point(6, 524);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancelAll.Size = new System.Drawing.Size(111, 26);
            this.btnCancelAll.TabIndex = 27;
            this.btnCancelAll.TabStop = false;
            this.btnCancelAll.Text = "全削除";
            this.btnCancelAll.UseVisualStyleBackColor = false;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // flexFoodSelectList
            // 
            this.flexFoodSelectList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexFoodSelectList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexFoodSelectList.ColumnInfo = resources.GetString("flexFoodSelectList.ColumnInfo");
            this.flexFoodSelectList.ExtendLastCol = true;
            this.flexFoodSelectList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexFoodSelectList.Location = new System.Drawing.Point(3, 117);
            this.flexFoodSelectList.Name = "flexFoodSelectList";
            this.flexFoodSelectList.Rows.Count = 21;
            this.flexFoodSelectList.Rows.DefaultSize = 19;
            this.flexFoodSelectList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexFoodSelectList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexFoodSelectList.Size = new System.Drawing.Size(242, 401);
            this.flexFoodSelectList.StyleInfo = resources.GetString("flexFoodSelectList.StyleInfo");
            this.flexFoodSelectList.TabIndex = 8;
            this.flexFoodSelectList.TabStop = false;
            this.flexFoodSelectList.UseCompatibleTextRendering = true;
            this.flexFoodSelectList.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodSelectList_CellChecked);
            // 
            // radioTenkabutsu
            // 
            this.radioTenkabutsu.AutoCheck = false;
            this.radioTenkabutsu.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioTenkabutsu.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioTenkabutsu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioTenkabutsu.Location = new System.Drawing.Point(125, 27);
            this.radioTenkabutsu.Name = "radioTenkabutsu";
            this.radioTenkabutsu.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioTenkabutsu.Size = new System.Drawing.Size(102, 29);
            this.radioTenkabutsu.TabIndex = 26;
            this.radioTenkabutsu.Text = "添加物検索";
            this.radioTenkabutsu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioTenkabutsu.UseVisualStyleBackColor = false;
            this.radioTenkabutsu.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioTenkabutsu.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioSeihin
            // 
            this.radioSeihin.AutoCheck = false;
            this.radioSeihin.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioSeihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioSeihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSeihin.Location = new System.Drawing.Point(17, 97);
            this.radioSeihin.Name = "radioSeihin";
            this.radioSeihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioSeihin.Size = new System.Drawing.Size(102, 29);
            this.radioSeihin.TabIndex = 25;
            this.radioSeihin.Text = "製品検索";
            this.radioSeihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioSeihin.UseVisualStyleBackColor = false;
            this.radioSeihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioSeihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioHanseihin
            // 
            this.radioHanseihin.AutoCheck = false;
            this.radioHanseihin.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioHanseihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioHanseihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioHanseihin.Location = new System.Drawing.Point(125, 62);
            this.radioHanseihin.Name = "radioHanseihin";
            this.radioHanseihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioHanseihin.Size = new System.Drawing.Size(102, 29);
            this.radioHanseihin.TabIndex = 24;
            this.radioHanseihin.Text = "半製品検索";
            this.radioHanseihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioHanseihin.UseVisualStyleBackColor = false;
            this.radioHanseihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioHanseihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioShikomihin
            // 
            this.radioShikomihin.AutoCheck = false;
            this.radioShikomihin.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioShikomihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioShikomihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioShikomihin.Location = new System.Drawing.Point(17, 62);
            this.radioShikomihin.Name = "radioShikomihin";
            this.radioShikomihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioShikomihin.Size = new System.Drawing.Size(102, 29);
            this.radioShikomihin.TabIndex = 23;
            this.radioShikomihin.Text = "仕込品検索";
            this.radioShikomihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioShikomihin.UseVisualStyleBackColor = false;
            this.radioShikomihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioShikomihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioGenzairyo
            // 
            this.radioGenzairyo.AutoCheck = false;
            this.radioGenzairyo.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.radioGenzairyo.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioGenzairyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGenzairyo.Location = new System.Drawing.Point(17, 27);
            this.radioGenzairyo.Name = "radioGenzairyo";
            this.radioGenzairyo.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioGenzairyo.Size = new System.Drawing.Size(102, 29);
            this.radioGenzairyo.TabIndex = 22;
            this.radioGenzairyo.Text = "食品検索";
            this.radioGenzairyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioGenzairyo.UseVisualStyleBackColor = false;
            this.radioGenzairyo.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioGenzairyo.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnOK.Location = new System.Drawing.Point(957, 527);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 27);
            this.btnOK.TabIndex = 99;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // containerFoodSearch
            // 
            this.containerFoodSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.containerFoodSearch.BackColor = System.Drawing.Color.FromArgb(252, 248, 201);
            this.containerFoodSearch.Controls.Add(this.txtFoodCode);
            this.containerFoodSearch.Controls.Add(this.txtFoodName);
            this.containerFoodSearch.Controls.Add(this.cmbNotUse);
            this.containerFoodSearch.Controls.Add(this.lblNotUse);
            this.containerFoodSearch.Controls.Add(this.cmbGmo);
            this.containerFoodSearch.Controls.Add(this.lblGmo);
            this.containerFoodSearch.Controls.Add(this.cmbUsage);
            this.containerFoodSearch.Controls.Add(this.lblUsage);
            this.containerFoodSearch.Controls.Add(this.cmbAllergy);
            this.containerFoodSearch.Controls.Add(this.lblAllergy);
            this.containerFoodSearch.Controls.Add(this.cmbOrigin);
            this.containerFoodSearch.Controls.Add(this.cmbFoodGroup);
            this.containerFoodSearch.Controls.Add(this.lblFoodRecord);
            this.containerFoodSearch.Controls.Add(this.lblFoodGroup);
            this.containerFoodSearch.Controls.Add(this.lblFoodName);
            this.containerFoodSearch.Controls.Add(this.lblFoodCode);
            this.containerFoodSearch.Controls.Add(this.lblOrigin);
            this.containerFoodSearch.Controls.Add(this.flexFoodSearchList);
            this.containerFoodSearch.Location = new System.Drawing.Point(248, 4);
            this.containerFoodSearch.Name = "containerFoodSearch";
            this.containerFoodSearch.Size = new System.Drawing.Size(800, 523);
            this.containerFoodSearch.TabIndex = 0;
            // 
            // txtFoodCode
            // 
            this.txtFoodCode.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.txtFoodCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFoodCode.Location = new System.Drawing.Point(263, 32);
            this.txtFoodCode.Name = "txtFoodCode";
            this.Shortcut.SetShortcuts(this.txtFoodCode, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.F2,
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.txtFoodCode,
                this.Shortcut,
                this.Shortcut}, new string[] {
                "ShortcutClear",
                "NextControl",
                "PreviousControl"}));
            this.txtFoodCode.Size = new System.Drawing.Size(75, 19);
            this.txtFoodCode.TabIndex = 8;
            this.txtFoodCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFoodCode_KeyUp);
            this.txtFoodCode.Leave += new System.EventHandler(this.txtFoodCode_Leave);
            // 
            // txtFoodName
            // 
            this.txtFoodName.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.txtFoodName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFoodName.Location = new System.Drawing.Point(344, 32);
            this.txtFoodName.Name = "txtFoodName";
            this.Shortcut.SetShortcuts(this.txtFoodName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.F2,
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.txtFoodName,
                this.Shortcut,
                this.Shortcut}, new string[] {
                "ShortcutClear",
                "NextControl",
                "PreviousControl"}));
            this.txtFoodName.Size = new System.Drawing.Size(379, 19);
            this.txtFoodName.TabIndex = 10;
            this.txtFoodName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFoodName_KeyUp);
            this.txtFoodName.Leave += new System.EventHandler(this.txtFoodName_Leave);
            // 
            // cmbNotUse
            // 
            this.cmbNotUse.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbNotUse.DropDown.AllowResize = false;
            this.cmbNotUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNotUse.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbNotUse.ListHeaderPane.Visible = false;
            this.cmbNotUse.Location = new System.Drawing.Point(578, 76);
            this.cmbNotUse.Name = "cmbNotUse";
            this.cmbNotUse.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbNotUse, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbNotUse.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton8});
            this.cmbNotUse.Size = new System.Drawing.Size(145, 19);
            this.cmbNotUse.TabIndex = 22;
            this.cmbNotUse.UseCompatibleDrawing = true;
            this.cmbNotUse.SelectedIndexChanged += new System.EventHandler(this.cmbNotUse_SelectedIndexChanged);
            // 
            // dropDownButton8
            // 
            this.dropDownButton8.Name = "dropDownButton8";
            // 
            // lblNotUse
            // 
            this.lblNotUse.AutoSize = true;
            this.lblNotUse.Location = new System.Drawing.Point(578, 56);
            this.lblNotUse.Name = "lblNotUse";
            this.lblNotUse.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblNotUse.Size = new System.Drawing.Size(60, 20);
            this.lblNotUse.TabIndex = 21;
            this.lblNotUse.Text = "使用禁止";
            // 
            // cmbGmo
            // 
            this.cmbGmo.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbGmo.DropDown.AllowResize = false;
            this.cmbGmo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGmo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbGmo.ListHeaderPane.Visible = false;
            this.cmbGmo.Location = new System.Drawing.Point(416, 76);
            this.cmbGmo.Name = "cmbGmo";
            this.cmbGmo.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbGmo, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbGmo.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton7});
            this.cmbGmo.Size = new System.Drawing.Size(156, 19);
            this.cmbGmo.TabIndex = 20;
            this.cmbGmo.UseCompatibleDrawing = true;
            this.cmbGmo.SelectedIndexChanged += new System.EventHandler(this.cmbGmo_SelectedIndexChanged);
            // 
            // dropDownButton7
            // 
            this.dropDownButton7.Name = "dropDownButton7";
            // 
            // lblGmo
            // 
            this.lblGmo.AutoSize = true;
            this.lblGmo.Location = new System.Drawing.Point(416, 56);
            this.lblGmo.Name = "lblGmo";
            this.lblGmo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblGmo.Size = new System.Drawing.Size(35, 20);
            this.lblGmo.TabIndex = 19;
            this.lblGmo.Text = "GMO";
            // 
            // cmbUsage
            // 
            this.cmbUsage.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbUsage.DropDown.AllowResize = false;
            this.cmbUsage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsage.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbUsage.ListHeaderPane.Visible = false;
            this.cmbUsage.Location = new System.Drawing.Point(263, 76);
            this.cmbUsage.Name = "cmbUsage";
            this.cmbUsage.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbUsage, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbUsage.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton6});
            this.cmbUsage.Size = new System.Drawing.Size(147, 19);
            this.cmbUsage.TabIndex = 18;
            this.cmbUsage.UseCompatibleDrawing = true;
            this.cmbUsage.SelectedIndexChanged += new System.EventHandler(this.cmbUsage_SelectedIndexChanged);
            // 
            // dropDownButton6
            // 
            this.dropDownButton6.Name = "dropDownButton6";
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new System.Drawing.Point(263, 56);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblUsage.Size = new System.Drawing.Size(34, 20);
            this.lblUsage.TabIndex = 17;
            this.lblUsage.Text = "用途";
            // 
            // cmbAllergy
            // 
            this.cmbAllergy.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbAllergy.DropDown.AllowResize = false;
            this.cmbAllergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllergy.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAllergy.ListHeaderPane.Visible = false;
            this.cmbAllergy.Location = new System.Drawing.Point(135, 76);
            this.cmbAllergy.Name = "cmbAllergy";
            this.cmbAllergy.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbAllergy, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbAllergy.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton5});
            this.cmbAllergy.Size = new System.Drawing.Size(122, 19);
            this.cmbAllergy.TabIndex = 14;
            this.cmbAllergy.UseCompatibleDrawing = true;
            this.cmbAllergy.SelectedIndexChanged += new System.EventHandler(this.cmbAllergy_SelectedIndexChanged);
            // 
            // dropDownButton5
            // 
            this.dropDownButton5.Name = "dropDownButton5";
            // 
            // lblAllergy
            // 
            this.lblAllergy.AutoSize = true;
            this.lblAllergy.Location = new System.Drawing.Point(135, 56);
            this.lblAllergy.Name = "lblAllergy";
            this.lblAllergy.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblAllergy.Size = new System.Drawing.Size(69, 20);
            this.lblAllergy.TabIndex = 13;
            this.lblAllergy.Text = "アレルギー";
            // 
            // cmbOrigin
            // 
            this.cmbOrigin.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbOrigin.DropDown.AllowResize = false;
            this.cmbOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrigin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbOrigin.ListHeaderPane.Visible = false;
            this.cmbOrigin.Location = new System.Drawing.Point(7, 76);
            this.cmbOrigin.Name = "cmbOrigin";
            this.cmbOrigin.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbOrigin, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbOrigin.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton4});
            this.cmbOrigin.Size = new System.Drawing.Size(122, 19);
            this.cmbOrigin.TabIndex = 12;
            this.cmbOrigin.UseCompatibleDrawing = true;
            this.cmbOrigin.SelectedIndexChanged += new System.EventHandler(this.cmbOrigin_SelectedIndexChanged);
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbFoodGroup.DropDown.AllowResize = false;
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbFoodGroup.ListHeaderPane.Visible = false;
            this.cmbFoodGroup.Location = new System.Drawing.Point(7, 32);
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbFoodGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbFoodGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton1});
            this.cmbFoodGroup.Size = new System.Drawing.Size(250, 19);
            this.cmbFoodGroup.TabIndex = 5;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFoodGroup_SelectedIndexChanged);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Name = "dropDownButton1";
            // 
            // lblFoodRecord
            // 
            this.lblFoodRecord.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodRecord.Location = new System.Drawing.Point(706, 100);
            this.lblFoodRecord.Name = "lblFoodRecord";
            this.lblFoodRecord.Size = new System.Drawing.Size(86, 15);
            this.lblFoodRecord.TabIndex = 24;
            this.lblFoodRecord.Text = "0/0";
            this.lblFoodRecord.TextHAlign = GrapeCity.Win.Common.TextHAlign.Right;
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(7, 12);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblFoodGroup.Size = new System.Drawing.Size(74, 20);
            this.lblFoodGroup.TabIndex = 4;
            this.lblFoodGroup.Text = "原材料分類";
            // 
            // lblFoodName
            // 
            this.lblFoodName.AutoSize = true;
            this.lblFoodName.Location = new System.Drawing.Point(342, 12);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblFoodName.Size = new System.Drawing.Size(60, 20);
            this.lblFoodName.TabIndex = 9;
            this.lblFoodName.Text = "原材料名";
            // 
            // lblFoodCode
            // 
            this.lblFoodCode.AutoSize = true;
            this.lblFoodCode.Location = new System.Drawing.Point(261, 12);
            this.lblFoodCode.Name = "lblFoodCode";
            this.lblFoodCode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblFoodCode.Size = new System.Drawing.Size(74, 20);
            this.lblFoodCode.TabIndex = 7;
            this.lblFoodCode.Text = "原材料番号";
            // 
            // lblOrigin
            // 
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.Location = new System.Drawing.Point(7, 56);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblOrigin.Size = new System.Drawing.Size(47, 20);
            this.lblOrigin.TabIndex = 11;
            this.lblOrigin.Text = "原産地";
            // 
            // flexFoodSearchList
            // 
            this.flexFoodSearchList.AllowEditing = false;
            this.flexFoodSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexFoodSearchList.ColumnInfo = resources.GetString("flexFoodSearchList.ColumnInfo");
            this.flexFoodSearchList.ExtendLastCol = true;
            this.flexFoodSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexFoodSearchList.Location = new System.Drawing.Point(7, 117);
            this.flexFoodSearchList.Name = "flexFoodSearchList";
            this.flexFoodSearchList.Rows.Count = 21;
            this.flexFoodSearchList.Rows.DefaultSize = 19;
            this.flexFoodSearchList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexFoodSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexFoodSearchList.Size = new System.Drawing.Size(785, 401);
            this.flexFoodSearchList.StyleInfo = resources.GetString("flexFoodSearchList.StyleInfo");
            this.flexFoodSearchList.TabIndex = 23;
            this.flexFoodSearchList.TabStop = false;
            this.flexFoodSearchList.UseCompatibleTextRendering = true;
            this.flexFoodSearchList.AfterSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flexSearchList_BeforeSort);
            this.flexFoodSearchList.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeScroll);
            this.flexFoodSearchList.RowColChange += new System.EventHandler(this.flexSearchList_RowColChange);
            this.flexFoodSearchList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.flexSearchList_MouseDoubleClick);
            // 
            // gcLabel6
            // 
            this.gcLabel6.AutoSize = true;
            this.gcLabel6.Location = new System.Drawing.Point(104, 32);
            this.gcLabel6.Name = "gcLabel6";
            this.gcLabel6.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.gcLabel6.Size = new System.Drawing.Size(20, 20);
            this.gcLabel6.TabIndex = 2;
            this.gcLabel6.Text = "～";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(7, 12);
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblDate.Size = new System.Drawing.Size(47, 20);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "年月日";
            // 
            // containerItemSearch
            // 
            this.containerItemSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.containerItemSearch.Controls.Add(this.txtDateT);
            this.containerItemSearch.Controls.Add(this.txtDateF);
            this.containerItemSearch.Controls.Add(this.cmbItemGroup);
            this.containerItemSearch.Controls.Add(this.lblItemGroup);
            this.containerItemSearch.Controls.Add(this.lblItemRecord);
            this.containerItemSearch.Controls.Add(this.txtItemCode);
            this.containerItemSearch.Controls.Add(this.flexItemSearchList);
            this.containerItemSearch.Controls.Add(this.lblItemName);
            this.containerItemSearch.Controls.Add(this.lblItemCode);
            this.containerItemSearch.Controls.Add(this.gcLabel6);
            this.containerItemSearch.Controls.Add(this.txtItemName);
            this.containerItemSearch.Controls.Add(this.lblDate);
            this.containerItemSearch.Location = new System.Drawing.Point(248, 4);
            this.containerItemSearch.Name = "containerItemSearch";
            this.containerItemSearch.Size = new System.Drawing.Size(800, 523);
            this.containerItemSearch.TabIndex = 7;
            // 
            // txtDateT
            // 
            dateYearDisplayField1.ShowLeadingZero = true;
            dateLiteralDisplayField1.Text = "/";
            dateMonthDisplayField1.ShowLeadingZero = true;
            dateLiteralDisplayField2.Text = "/";
            dateDayDisplayField1.ShowLeadingZero = true;
            this.txtDateT.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.DateDisplayField[] {
            dateYearDisplayField1,
            dateLiteralDisplayField1,
            dateMonthDisplayField1,
            dateLiteralDisplayField2,
            dateDayDisplayField1});
            this.txtDateT.DropDownCalendar.LegendStyle = new GrapeCity.Win.Editors.Style(System.Drawing.SystemColors.Window, new GrapeCity.Win.Editors.Bevel(System.Drawing.SystemColors.Control, 0, 25, -25), System.Drawing.SystemColors.WindowFrame, System.Windows.Forms.BorderStyle.None, new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))), GrapeCity.Win.Editors.TextEffect.Flat, System.Drawing.SystemColors.WindowText, System.Drawing.ContentAlignment.MiddleCenter);
            this.txtDateT.DropDownCalendar.ShowToday = true;
            this.txtDateT.DropDownCalendar.TodayImage = null;
            dateLiteralField1.Text = "/";
            dateLiteralField2.Text = "/";
            this.txtDateT.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField1,
            dateLiteralField1,
            dateMonthField1,
            dateLiteralField2,
            dateDayField1});
            this.txtDateT.HighlightText = GrapeCity.Win.Editors.HighlightText.All;
            this.txtDateT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDateT.Location = new System.Drawing.Point(124, 32);
            this.txtDateT.MaxMinBehavior = GrapeCity.Win.Editors.MaxMinBehavior.Clip;
            this.txtDateT.Name = "txtDateT";
            this.Shortcut.SetShortcuts(this.txtDateT, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.txtDateT.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnDateT});
            this.txtDateT.Size = new System.Drawing.Size(95, 19);
            this.txtDateT.TabIndex = 3;
            this.txtDateT.Value = null;
            this.txtDateT.Leave += new System.EventHandler(this.txtDateT_Leave);
            // 
            // btnDateT
            // 
            this.btnDateT.Name = "btnDateT";
            // 
            // txtDateF
            // 
            dateYearDisplayField2.ShowLeadingZero = true;
            dateLiteralDisplayField3.Text = "/";
            dateMonthDisplayField2.ShowLeadingZero = true;
            dateLiteralDisplayField4.Text = "/";
            dateDayDisplayField2.ShowLeadingZero = true;
            this.txtDateF.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.DateDisplayField[] {
            dateYearDisplayField2,
            dateLiteralDisplayField3,
            dateMonthDisplayField2,
            dateLiteralDisplayField4,
            dateDayDisplayField2});
            this.txtDateF.DropDownCalendar.LegendStyle = new GrapeCity.Win.Editors.Style(System.Drawing.SystemColors.Window, new GrapeCity.Win.Editors.Bevel(System.Drawing.SystemColors.Control, 0, 25, -25), System.Drawing.SystemColors.WindowFrame, System.Windows.Forms.BorderStyle.None, new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))), GrapeCity.Win.Editors.TextEffect.Flat, System.Drawing.SystemColors.WindowText, System.Drawing.ContentAlignment.MiddleCenter);
            this.txtDateF.DropDownCalendar.ShowToday = true;
            this.txtDateF.DropDownCalendar.TodayImage = null;
            dateLiteralField3.Text = "/";
            dateLiteralField4.Text = "/";
            this.txtDateF.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField2,
            dateLiteralField3,
            dateMonthField2,
            dateLiteralField4,
            dateDayField2});
            this.txtDateF.HighlightText = GrapeCity.Win.Editors.HighlightText.All;
            this.txtDateF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDateF.Location = new System.Drawing.Point(7, 32);
            this.txtDateF.MaxMinBehavior = GrapeCity.Win.Editors.MaxMinBehavior.Clip;
            this.txtDateF.Name = "txtDateF";
            this.Shortcut.SetShortcuts(this.txtDateF, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.txtDateF.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.btnDateF});
            this.txtDateF.Size = new System.Drawing.Size(95, 19);
            this.txtDateF.TabIndex = 1;
            this.txtDateF.Value = null;
            this.txtDateF.Leave += new System.EventHandler(this.txtDateF_Leave);
            // 
            // btnDateF
            // 
            this.btnDateF.Name = "btnDateF";
            // 
            // cmbItemGroup
            // 
            this.cmbItemGroup.ActiveBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.cmbItemGroup.DropDown.AllowResize = false;
            this.cmbItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemGroup.HighlightText = true;
            this.cmbItemGroup.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbItemGroup.ListHeaderPane.Visible = false;
            this.cmbItemGroup.Location = new System.Drawing.Point(7, 76);
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Padding = new System.Windows.Forms.Padding(0);
            this.Shortcut.SetShortcuts(this.cmbItemGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbItemGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton9});
            this.cmbItemGroup.Size = new System.Drawing.Size(212, 19);
            this.cmbItemGroup.TabIndex = 5;
            this.cmbItemGroup.UseCompatibleDrawing = true;
            this.cmbItemGroup.SelectedIndexChanged += new System.EventHandler(this.cmbItemGroup_SelectedIndexChanged);
            // 
            // dropDownButton9
            // 
            this.dropDownButton9.Name = "dropDownButton9";
            // 
            // lblItemGroup
            // 
            this.lblItemGroup.AutoSize = true;
            this.lblItemGroup.Location = new System.Drawing.Point(7, 56);
            this.lblItemGroup.Name = "lblItemGroup";
            this.lblItemGroup.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblItemGroup.Size = new System.Drawing.Size(60, 20);
            this.lblItemGroup.TabIndex = 4;
            this.lblItemGroup.Text = "製品分類";
            // 
            // lblItemRecord
            // 
            this.lblItemRecord.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblItemRecord.Location = new System.Drawing.Point(706, 99);
            this.lblItemRecord.Name = "lblItemRecord";
            this.lblItemRecord.Size = new System.Drawing.Size(86, 15);
            this.lblItemRecord.TabIndex = 10;
            this.lblItemRecord.Text = "0/0";
            this.lblItemRecord.TextHAlign = GrapeCity.Win.Common.TextHAlign.Right;
            // 
            // txtItemCode
            // 
            this.txtItemCode.AutoSize = true;
            this.txtItemCode.HighlightText = true;
            this.txtItemCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtItemCode.Location = new System.Drawing.Point(224, 76);
            this.txtItemCode.MaxLength = MaxFindCount;
            this.txtItemCode.Name = "txtItemCode";
            this.Shortcut.SetShortcuts(this.txtItemCode, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtItemCode.Size = new System.Drawing.Size(110, 19);
            this.txtItemCode.TabIndex = 7;
            this.txtItemCode.Leave += new System.EventHandler(this.txtItemCode_Leave);
            // 
            // flexItemSearchList
            // 
            this.flexItemSearchList.AllowEditing = false;
            this.flexItemSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexItemSearchList.ColumnInfo = resources.GetString("flexItemSearchList.ColumnInfo");
            this.flexItemSearchList.ExtendLastCol = true;
            this.flexItemSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexItemSearchList.Location = new System.Drawing.Point(7, 117);
            this.flexItemSearchList.Name = "flexItemSearchList";
            this.flexItemSearchList.Rows.Count = 21;
            this.flexItemSearchList.Rows.DefaultSize = 19;
            this.flexItemSearchList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexItemSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexItemSearchList.Size = new System.Drawing.Size(785, 401);
            this.flexItemSearchList.StyleInfo = resources.GetString("flexItemSearchList.StyleInfo");
            this.flexItemSearchList.TabIndex = 10;
            this.flexItemSearchList.TabStop = false;
            this.flexItemSearchList.UseCompatibleTextRendering = true;
            this.flexItemSearchList.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flexSearchList_BeforeSort);
            this.flexItemSearchList.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeScroll);
            this.flexItemSearchList.RowColChange += new System.EventHandler(this.flexSearchList_RowColChange);
            this.flexItemSearchList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.flexSearchList_MouseDoubleClick);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(340, 59);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(47, 17);
            this.lblItemName.TabIndex = 8;
            this.lblItemName.Text = "製品名";
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Location = new System.Drawing.Point(224, 59);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(67, 17);
            this.lblItemCode.TabIndex = 6;
            this.lblItemCode.Text = "製品コード";
            // 
            // txtItemName
            // 
            this.txtItemName.AutoSize = true;
            this.txtItemName.Format = "Ｚ";
            this.txtItemName.HighlightText = true;
            this.txtItemName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtItemName.Location = new System.Drawing.Point(340, 76);
            this.txtItemName.MaxLength = MaxFindCount;
            this.txtItemName.Name = "txtItemName";
            this.Shortcut.SetShortcuts(this.txtItemName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Return,
                System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift}, new object[] {
                this.Shortcut,
                this.Shortcut}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtItemName.Size = new System.Drawing.Size(244, 19);
            this.txtItemName.TabIndex = 9;
            this.txtItemName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtItemName_KeyUp);
            this.txtItemName.Leave += new System.EventHandler(this.txtItemName_Leave);
            // 
            // FoodSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(252, 248, 201);
            this.ClientSize = new System.Drawing.Size(1049, 560);
            this.Controls.Add(this.containerFoodSelect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.containerItemSearch);
            this.Controls.Add(this.containerFoodSearch);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.Name = "FoodSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "食品マイスター - 検索";
            this.Load += new System.EventHandler(this.FoodSearch_Load);
            this.Shown += new System.EventHandler(this.FoodSearch_Shown);
            this.containerFoodSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodSelectList)).EndInit();
            this.containerFoodSearch.ResumeLayout(false);
            this.containerFoodSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNotUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAllergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodSearchList)).EndInit();
            this.containerItemSearch.ResumeLayout(false);
            this.containerItemSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbItemGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexItemSearchList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private C1.Win.C1FlexGrid.C1FlexGrid flexFoodSearchList;
        private GrapeCity.Win.Buttons.GcLabel lblFoodCode;
        private GrapeCity.Win.Buttons.GcLabel lblFoodName;
        private GrapeCity.Win.Buttons.GcLabel lblFoodGroup;
        private GrapeCity.Win.Containers.GcContainer containerFoodSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid flexFoodSelectList;
        private GrapeCity.Win.Containers.GcContainer containerItemSearch;
        private C1.Win.C1FlexGrid.C1FlexGrid flexItemSearchList;
        private GrapeCity.Win.Input.Interop.Edit txtItemCode;
        private GrapeCity.Win.Buttons.GcLabel lblItemName;
        private GrapeCity.Win.Buttons.GcLabel lblItemCode;
        private GrapeCity.Win.Input.Interop.Edit txtItemName;
        private GrapeCity.Win.Containers.GcContainer containerFoodSelect;
        private GrapeCity.Win.Buttons.GcLabel lblFoodRecord;
        private GrapeCity.Win.Buttons.GcLabel lblItemRecord;
        private GrapeCity.Win.Editors.GcComboBox cmbFoodGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton1;
        private GrapeCity.Win.Buttons.GcRadioButton radioSeihin;
        private GrapeCity.Win.Buttons.GcRadioButton radioHanseihin;
        private GrapeCity.Win.Buttons.GcRadioButton radioShikomihin;
        private GrapeCity.Win.Buttons.GcRadioButton radioGenzairyo;
        private GrapeCity.Win.Editors.GcComboBox cmbNotUse;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton8;
        private GrapeCity.Win.Buttons.GcLabel lblNotUse;
        private GrapeCity.Win.Editors.GcComboBox cmbGmo;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton7;
        private GrapeCity.Win.Buttons.GcLabel lblGmo;
        private GrapeCity.Win.Buttons.GcLabel gcLabel6;
        private GrapeCity.Win.Editors.GcComboBox cmbUsage;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton6;
        private GrapeCity.Win.Buttons.GcLabel lblUsage;
        private GrapeCity.Win.Editors.GcShortcut Shortcut;
        private GrapeCity.Win.Editors.GcComboBox cmbAllergy;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton5;
        private GrapeCity.Win.Buttons.GcLabel lblAllergy;
        private GrapeCity.Win.Editors.GcComboBox cmbOrigin;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
        private GrapeCity.Win.Buttons.GcLabel lblOrigin;
        private GrapeCity.Win.Buttons.GcLabel lblDate;
        private GrapeCity.Win.Editors.GcTextBox txtFoodCode;
        private GrapeCity.Win.Editors.GcTextBox txtFoodName;
        private GrapeCity.Win.Buttons.GcRadioButton radioTenkabutsu;
        private GrapeCity.Win.Editors.GcComboBox cmbItemGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton9;
        private GrapeCity.Win.Buttons.GcLabel lblItemGroup;
        private GrapeCity.Win.Editors.GcDate txtDateF;
        private GrapeCity.Win.Editors.DropDownButton btnDateF;
        private GrapeCity.Win.Editors.GcDate txtDateT;
        private GrapeCity.Win.Editors.DropDownButton btnDateT;
        private GrapeCity.Win.Buttons.GcButton btnCancelSel;
        private GrapeCity.Win.Buttons.GcButton btnCancelAll;
    }
}
