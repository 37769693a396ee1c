namespace MeisterControls.UserControls
{
    partial class ProductSelect
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSelect));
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
            this.btnCancelSelected = new GrapeCity.Win.Buttons.GcButton();
            this.btnCancelAll = new GrapeCity.Win.Buttons.GcButton();
            this.flexSelectList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.radioSeihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioHanseihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioShikomihin = new GrapeCity.Win.Buttons.GcRadioButton();
            this.containerFoodSearch = new GrapeCity.Win.Containers.GcContainer();
            this.gcContainer1 = new GrapeCity.Win.Containers.GcContainer();
            this.txtDateT = new GrapeCity.Win.Editors.GcDate(this.components);
            this.btnDateT = new GrapeCity.Win.Editors.DropDownButton();
            this.txtDateF = new GrapeCity.Win.Editors.GcDate(this.components);
            this.btnDateF = new GrapeCity.Win.Editors.DropDownButton();
            this.txtProductName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtProductCode = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.gcLabel1 = new GrapeCity.Win.Buttons.GcLabel();
            this.gcLabel6 = new GrapeCity.Win.Buttons.GcLabel();
            this.lblProductCode = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbProductGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton9 = new GrapeCity.Win.Editors.DropDownButton();
            this.lblProductName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblProductGroup = new GrapeCity.Win.Buttons.GcLabel();
            this.btnSelect = new GrapeCity.Win.Buttons.GcButton();
            this.flexSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblProductRecord = new GrapeCity.Win.Buttons.GcLabel();
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.containerFoodSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexSelectList)).BeginInit();
            this.containerFoodSearch.SuspendLayout();
            this.gcContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).BeginInit();
            this.SuspendLayout();
            // 
            // containerFoodSelect
            // 
            this.containerFoodSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.containerFoodSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerFoodSelect.Controls.Add(this.btnCancelSelected);
            this.containerFoodSelect.Controls.Add(this.btnCancelAll);
            this.containerFoodSelect.Controls.Add(this.flexSelectList);
            this.containerFoodSelect.Location = new System.Drawing.Point(1, 1);
            this.containerFoodSelect.Name = "containerFoodSelect";
            this.containerFoodSelect.Size = new System.Drawing.Size(350, 604);
            this.containerFoodSelect.TabIndex = 0;
            // 
            // btnCancelSelected
            // 
            this.btnCancelSelected.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelSelected.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelSelected.Location = new System.Drawing.Point(125, 527);
            this.btnCancelSelected.Name = "btnCancelSelected";
            this.btnCancelSelected.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancelSelected.Size = new System.Drawing.Size(214, 26);
            this.btnCancelSelected.TabIndex = 2;
            this.btnCancelSelected.TabStop = false;
            this.btnCancelSelected.Text = "選択削除";
            this.btnCancelSelected.UseVisualStyleBackColor = false;
            this.btnCancelSelected.Click += new System.EventHandler(this.btnCancelSelected_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancelAll.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnCancelAll.Location = new System.Drawing.Point(10, 527);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Padding = new System.Windows.Forms.Padding(3);
            this.btnCancelAll.Size = new System.Drawing.Size(111, 26);
            this.btnCancelAll.TabIndex = 1;
            this.btnCancelAll.TabStop = false;
            this.btnCancelAll.Text = "全削除";
            this.btnCancelAll.UseVisualStyleBackColor = false;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // flexSelectList
            // 
            this.flexSelectList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexSelectList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexSelectList.ColumnInfo = resources.GetString("flexSelectList.ColumnInfo");
            this.flexSelectList.ExtendLastCol = true;
            this.flexSelectList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexSelectList.Location = new System.Drawing.Point(10, 9);
            this.flexSelectList.Name = "flexSelectList";
            this.flexSelectList.Rows.Count = 27;
            this.flexSelectList.Rows.DefaultSize = 19;
            this.flexSelectList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexSelectList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexSelectList.Size = new System.Drawing.Size(329, 515);
            this.flexSelectList.StyleInfo = resources.GetString("flexSelectList.StyleInfo");
            this.flexSelectList.TabIndex = 0;
            this.flexSelectList.TabStop = false;
            this.flexSelectList.UseCompatibleTextRendering = true;
            this.flexSelectList.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexSelectList_CellChecked);
            // 
            // radioSeihin
            // 
            this.radioSeihin.AutoCheck = false;
            this.radioSeihin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radioSeihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioSeihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSeihin.Location = new System.Drawing.Point(9, 8);
            this.radioSeihin.Name = "radioSeihin";
            this.radioSeihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioSeihin.Size = new System.Drawing.Size(102, 29);
            this.radioSeihin.TabIndex = 0;
            this.radioSeihin.Text = "製品検索";
            this.radioSeihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioSeihin.UseVisualStyleBackColor = false;
            this.radioSeihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioSeihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioHanseihin
            // 
            this.radioHanseihin.AutoCheck = false;
            this.radioHanseihin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radioHanseihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioHanseihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioHanseihin.Location = new System.Drawing.Point(9, 43);
            this.radioHanseihin.Name = "radioHanseihin";
            this.radioHanseihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioHanseihin.Size = new System.Drawing.Size(102, 29);
            this.radioHanseihin.TabIndex = 1;
            this.radioHanseihin.Text = "半製品検索";
            this.radioHanseihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioHanseihin.UseVisualStyleBackColor = false;
            this.radioHanseihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioHanseihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioShikomihin
            // 
            this.radioShikomihin.AutoCheck = false;
            this.radioShikomihin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.radioShikomihin.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioShikomihin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioShikomihin.Location = new System.Drawing.Point(9, 78);
            this.radioShikomihin.Name = "radioShikomihin";
            this.radioShikomihin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioShikomihin.Size = new System.Drawing.Size(102, 29);
            this.radioShikomihin.TabIndex = 2;
            this.radioShikomihin.Text = "仕込品検索";
            this.radioShikomihin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioShikomihin.UseVisualStyleBackColor = false;
            this.radioShikomihin.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioShikomihin.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // containerFoodSearch
            // 
            this.containerFoodSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.containerFoodSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerFoodSearch.Controls.Add(this.radioSeihin);
            this.containerFoodSearch.Controls.Add(this.gcContainer1);
            this.containerFoodSearch.Controls.Add(this.btnSelect);
            this.containerFoodSearch.Controls.Add(this.radioShikomihin);
            this.containerFoodSearch.Controls.Add(this.flexSearchList);
            this.containerFoodSearch.Controls.Add(this.radioHanseihin);
            this.containerFoodSearch.Controls.Add(this.lblProductRecord);
            this.containerFoodSearch.Location = new System.Drawing.Point(362, 1);
            this.containerFoodSearch.Name = "containerFoodSearch";
            this.containerFoodSearch.Size = new System.Drawing.Size(851, 604);
            this.containerFoodSearch.TabIndex = 1;
            // 
            // gcContainer1
            // 
            this.gcContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcContainer1.Controls.Add(this.txtDateT);
            this.gcContainer1.Controls.Add(this.txtDateF);
            this.gcContainer1.Controls.Add(this.txtProductName);
            this.gcContainer1.Controls.Add(this.txtProductCode);
            this.gcContainer1.Controls.Add(this.gcLabel1);
            this.gcContainer1.Controls.Add(this.gcLabel6);
            this.gcContainer1.Controls.Add(this.lblProductCode);
            this.gcContainer1.Controls.Add(this.cmbProductGroup);
            this.gcContainer1.Controls.Add(this.lblProductName);
            this.gcContainer1.Controls.Add(this.lblProductGroup);
            this.gcContainer1.Location = new System.Drawing.Point(137, 9);
            this.gcContainer1.Name = "gcContainer1";
            this.gcContainer1.Size = new System.Drawing.Size(702, 97);
            this.gcContainer1.TabIndex = 3;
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
            dateLiteralField3.Text = "/";
            dateLiteralField4.Text = "/";
            this.txtDateT.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField2,
            dateLiteralField3,
            dateMonthField2,
            dateLiteralField4,
            dateDayField2});
            this.txtDateT.HighlightText = GrapeCity.Win.Editors.HighlightText.All;
            this.txtDateT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDateT.Location = new System.Drawing.Point(132, 25);
            this.txtDateT.MaxMinBehavior = (GrapeCity.Win.Editors.MaxMinBehavior)1;
            this.txtDateT.Name = "txtDateT";
            this.gcShortcut1.SetShortcuts(this.txtDateT, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift}, new object[] {
                this.gcShortcut1,
                this.gcShortcut1}, new string[] {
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
            dateLiteralField1.Text = "/";
            dateLiteralField2.Text = "/";
            this.txtDateF.Fields.AddRange(new GrapeCity.Win.Editors.Fields.DateField[] {
            dateYearField1,
            dateLiteralField1,
            dateMonthField1,
            dateLiteralField2,
            dateDayField1});
            this.txtDateF.HighlightText = GrapeCity.Win.Editors.HighlightText.All;
            this.txtDateF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDateF.Location = new System.Drawing.Point(15, 25);
            this.txtDateF.MaxMinBehavior = (GrapeCity.Win.Editors.MaxMinBehavior)1;
            this.txtDateF.Name = "txtDateF";
            this.gcShortcut1.SetShortcuts(this.txtDateF, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift}, new object[] {
                this.gcShortcut1,
                this.gcShortcut1}, new string[] {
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
            // txtProductName
            // 
            this.txtProductName.AutoSize = true;
            this.txtProductName.HighlightText = true;
            this.txtProductName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtProductName.Location = new System.Drawing.Point(348, 64);
            this.txtProductName.Name = "txtProductName";
            this.gcShortcut1.SetShortcuts(this.txtProductName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                        System.Windows.Forms.Keys.Enter,
                        System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift}, new object[] {
                this.gcShortcut1,
                this.gcShortcut1}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.txtProductName.Size = new System.Drawing.Size(327, 18);
            this.txtProductName.TabIndex = 9;
            this.txtProductName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtProductName_KeyUp);
            this.txtProductName.Leave += new System.EventHandler(this.txtProductName_Leave);
            // 
            // txtProductCode
            // 
            this.txtProductCode.AutoSize = true;
            this.txtProductCode.HighlightText = true;
            this.txtProductCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtProductCode.Location = new System.Drawing.Point(233, 65);
            this.txtProductCode.Name = "txtProductCode";
            this.gcShortcut1.SetShortcuts(this.txtProductCode, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift}, new object[] {
                this.gcShortcut1,
                this.gcShortcut1}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.txtProductCode.Size = new System.Drawing.Size(109, 18);
            this.txtProductCode.TabIndex = 7;
            this.txtProductCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtProductCode_KeyUp);
            this.txtProductCode.Leave += new System.EventHandler(this.txtProductCode_Leave);
            // 
            // gcLabel1
            // 
            this.gcLabel1.AutoSize = true;
            this.gcLabel1.Location = new System.Drawing.Point(15, 6);
            this.gcLabel1.Name = "gcLabel1";
            this.gcLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.gcLabel1.Size = new System.Drawing.Size(44, 19);
            this.gcLabel1.TabIndex = 0;
            this.gcLabel1.Text = "年月日";
            // 
            // gcLabel6
            // 
            this.gcLabel6.AutoSize = true;
            this.gcLabel6.Location = new System.Drawing.Point(112, 25);
            this.gcLabel6.Name = "gcLabel6";
            this.gcLabel6.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.gcLabel6.Size = new System.Drawing.Size(19, 19);
            this.gcLabel6.TabIndex = 2;
            this.gcLabel6.Text = "～";
            // 
            // lblProductCode
            // 
            this.lblProductCode.AutoSize = true;
            this.lblProductCode.Location = new System.Drawing.Point(232, 49);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(62, 16);
            this.lblProductCode.TabIndex = 6;
            this.lblProductCode.Text = "製品コード";
            // 
            // cmbProductGroup
            // 
            this.cmbProductGroup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.cmbProductGroup.DropDown.AllowResize = false;
            this.cmbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductGroup.HighlightText = true;
            this.cmbProductGroup.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbProductGroup.ListHeaderPane.Height = 19;
            this.cmbProductGroup.ListHeaderPane.Visible = false;
            this.cmbProductGroup.Location = new System.Drawing.Point(15, 65);
            this.cmbProductGroup.Name = "cmbProductGroup";
            this.cmbProductGroup.Padding = new System.Windows.Forms.Padding(0);
            this.gcShortcut1.SetShortcuts(this.cmbProductGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                        System.Windows.Forms.Keys.Enter,
                        System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Shift}, new object[] {
                        this.gcShortcut1,
                        this.gcShortcut1}, new string[] {
                        "NextControl",
                        "PreviousControl"}));
            this.cmbProductGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton9});
            this.cmbProductGroup.Size = new System.Drawing.Size(212, 19);
            this.cmbProductGroup.TabIndex = 5;
            this.cmbProductGroup.UseCompatibleDrawing = true;
            this.cmbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cmbProductGoup_SelectedIndexChanged);
            // 
            // dropDownButton9
            // 
            this.dropDownButton9.Name = "dropDownButton9";
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(348, 49);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(44, 16);
            this.lblProductName.TabIndex = 8;
            this.lblProductName.Text = "製品名";
            // 
            // lblProductGroup
            // 
            this.lblProductGroup.AutoSize = true;
            this.lblProductGroup.Location = new System.Drawing.Point(15, 46);
            this.lblProductGroup.Name = "lblProductGroup";
            this.lblProductGroup.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblProductGroup.Size = new System.Drawing.Size(56, 19);
            this.lblProductGroup.TabIndex = 4;
            this.lblProductGroup.Text = "製品分類";
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSelect.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnSelect.Location = new System.Drawing.Point(8, 527);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new System.Windows.Forms.Padding(3);
            this.btnSelect.Size = new System.Drawing.Size(225, 26);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "表示されている製品をすべて選択";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // flexSearchList
            // 
            this.flexSearchList.AllowEditing = false;
            this.flexSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexSearchList.ColumnInfo = resources.GetString("flexSearchList.ColumnInfo");
            this.flexSearchList.ExtendLastCol = true;
            this.flexSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexSearchList.Location = new System.Drawing.Point(9, 123);
            this.flexSearchList.Name = "flexSearchList";
            this.flexSearchList.Rows.Count = 21;
            this.flexSearchList.Rows.DefaultSize = 19;
            this.flexSearchList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexSearchList.Size = new System.Drawing.Size(830, 401);
            this.flexSearchList.StyleInfo = resources.GetString("flexSearchList.StyleInfo");
            this.flexSearchList.TabIndex = 4;
            this.flexSearchList.TabStop = false;
            this.flexSearchList.UseCompatibleTextRendering = true;
            this.flexSearchList.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flexSearchList_BeforeSort);
            this.flexSearchList.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeScroll);
            this.flexSearchList.RowColChange += new System.EventHandler(this.flexSearchList_RowColChange);
            this.flexSearchList.DoubleClick += new System.EventHandler(this.flexSearchList_DoubleClick);
            // 
            // lblProductRecord
            // 
            this.lblProductRecord.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblProductRecord.Location = new System.Drawing.Point(753, 108);
            this.lblProductRecord.Name = "lblProductRecord";
            this.lblProductRecord.Size = new System.Drawing.Size(86, 15);
            this.lblProductRecord.TabIndex = 5;
            this.lblProductRecord.Text = "0/0";
            this.lblProductRecord.TextHAlign = GrapeCity.Win.Common.TextHAlign.Right;
            // 
            // ProductSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.containerFoodSelect);
            this.Controls.Add(this.containerFoodSearch);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ProductSelect";
            this.Size = new System.Drawing.Size(1220, 607);
            this.Load += new System.EventHandler(this.ProductSelect_Load);
            this.VisibleChanged += new System.EventHandler(this.ProductSelect_VisibleChanged);
            this.containerFoodSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexSelectList)).EndInit();
            this.containerFoodSearch.ResumeLayout(false);
            this.gcContainer1.ResumeLayout(false);
            this.gcContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProductGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Containers.GcContainer containerFoodSelect;
        private C1.Win.C1FlexGrid.C1FlexGrid flexSelectList;
        private GrapeCity.Win.Buttons.GcRadioButton radioSeihin;
        private GrapeCity.Win.Buttons.GcRadioButton radioHanseihin;
        private GrapeCity.Win.Buttons.GcRadioButton radioShikomihin;
        private GrapeCity.Win.Containers.GcContainer containerFoodSearch;
        private GrapeCity.Win.Editors.GcComboBox cmbProductGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton9;
        private GrapeCity.Win.Buttons.GcLabel lblProductGroup;
        private GrapeCity.Win.Buttons.GcLabel lblProductRecord;
        private C1.Win.C1FlexGrid.C1FlexGrid flexSearchList;
        private GrapeCity.Win.Buttons.GcLabel lblProductName;
        private GrapeCity.Win.Buttons.GcLabel lblProductCode;
        private GrapeCity.Win.Buttons.GcLabel gcLabel6;
        private GrapeCity.Win.Buttons.GcLabel gcLabel1;
        private GrapeCity.Win.Buttons.GcButton btnSelect;
        private GrapeCity.Win.Buttons.GcButton btnCancelSelected;
        private GrapeCity.Win.Buttons.GcButton btnCancelAll;
        private GrapeCity.Win.Editors.GcTextBox txtProductName;
        private GrapeCity.Win.Editors.GcTextBox txtProductCode;
        private GrapeCity.Win.Containers.GcContainer gcContainer1;
        private GrapeCity.Win.Editors.GcDate txtDateT;
        private GrapeCity.Win.Editors.DropDownButton btnDateT;
        private GrapeCity.Win.Editors.GcDate txtDateF;
        private GrapeCity.Win.Editors.DropDownButton btnDateF;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
    }
}
