namespace MeisterManagement.UserControls
{
    partial class CompanyManagement
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GrapeCity.Win.Editors.Fields.MaskPatternField maskPatternField1 = new GrapeCity.Win.Editors.Fields.MaskPatternField();
            GrapeCity.Win.Editors.Fields.MaskLiteralField maskLiteralField1 = new GrapeCity.Win.Editors.Fields.MaskLiteralField();
            GrapeCity.Win.Editors.Fields.MaskPatternField maskPatternField2 = new GrapeCity.Win.Editors.Fields.MaskPatternField();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyManagement));
            this.Shortcut = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.txtCompanyCode = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtCompanyId = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtRemarks = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtManufacturerNo = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.chkManufacturer = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkImporter = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkProcessor = new GrapeCity.Win.Buttons.GcCheckBox();
            this.txtCompanyKana = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtCompanyName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.cmbAddress = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton2 = new GrapeCity.Win.Editors.DropDownButton();
            this.mskPostNo = new GrapeCity.Win.Editors.GcMask(this.components);
            this.txtAddress = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.chkSeller = new GrapeCity.Win.Buttons.GcCheckBox();
            this.companyContainer = new GrapeCity.Win.Containers.GcContainer();
            this.lblUsed = new GrapeCity.Win.Buttons.GcLabel();
            this.btnRegist = new GrapeCity.Win.Buttons.GcButton();
            this.btnDelete = new GrapeCity.Win.Buttons.GcButton();
            this.lblAddress = new GrapeCity.Win.Buttons.GcLabel();
            this.lblCompanyKana = new GrapeCity.Win.Buttons.GcLabel();
            this.lblCompanyId = new GrapeCity.Win.Buttons.GcLabel();
            this.lblPostNo = new GrapeCity.Win.Buttons.GcLabel();
            this.lblManufacturerNumber = new GrapeCity.Win.Buttons.GcLabel();
            this.lblCompanyName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblCompanyCode = new GrapeCity.Win.Buttons.GcLabel();
            this.lblRemarks = new GrapeCity.Win.Buttons.GcLabel();
            this.flexSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gcIme1 = new GrapeCity.Win.Editors.GcIme();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManufacturerNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskPostNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).BeginInit();
            this.companyContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCompanyCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCompanyCode.Location = new System.Drawing.Point(23, 77);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.Shortcut.SetShortcuts(this.txtCompanyCode, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtCompanyCode.Size = new System.Drawing.Size(99, 19);
            this.txtCompanyCode.TabIndex = 3;
            this.txtCompanyCode.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // txtCompanyId
            // 
            this.txtCompanyId.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCompanyId.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCompanyId.Location = new System.Drawing.Point(23, 35);
            this.txtCompanyId.Name = "txtCompanyId";
            this.Shortcut.SetShortcuts(this.txtCompanyId, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtCompanyId.Size = new System.Drawing.Size(75, 19);
            this.txtCompanyId.TabIndex = 1;
            this.txtCompanyId.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // txtRemarks
            // 
            this.txtRemarks.AutoSize = true;
            this.txtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRemarks.Location = new System.Drawing.Point(23, 437);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.Shortcut.SetShortcuts(this.txtRemarks, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtRemarks.Size = new System.Drawing.Size(459, 76);
            this.txtRemarks.TabIndex = 20;
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // txtManufacturerNo
            // 
            this.txtManufacturerNo.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtManufacturerNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtManufacturerNo.Location = new System.Drawing.Point(203, 379);
            this.txtManufacturerNo.Name = "txtManufacturerNo";
            this.Shortcut.SetShortcuts(this.txtManufacturerNo, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtManufacturerNo.Size = new System.Drawing.Size(111, 19);
            this.txtManufacturerNo.TabIndex = 18;
            this.txtManufacturerNo.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // chkManufacturer
            // 
            this.chkManufacturer.AutoSize = true;
            this.chkManufacturer.Location = new System.Drawing.Point(23, 381);
            this.chkManufacturer.Name = "chkManufacturer";
            this.Shortcut.SetShortcuts(this.chkManufacturer, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.chkManufacturer.Size = new System.Drawing.Size(63, 16);
            this.chkManufacturer.TabIndex = 16;
            this.chkManufacturer.Text = "製造者";
            this.chkManufacturer.UseVisualStyleBackColor = true;
            this.chkManufacturer.CheckedChanged += new System.EventHandler(this.chkControl_CheckedChanged);
            // 
            // chkImporter
            // 
            this.chkImporter.AutoSize = true;
            this.chkImporter.Location = new System.Drawing.Point(23, 359);
            this.chkImporter.Name = "chkImporter";
            this.Shortcut.SetShortcuts(this.chkImporter, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.chkImporter.Size = new System.Drawing.Size(63, 16);
            this.chkImporter.TabIndex = 15;
            this.chkImporter.Text = "輸入者";
            this.chkImporter.UseVisualStyleBackColor = true;
            this.chkImporter.CheckedChanged += new System.EventHandler(this.chkControl_CheckedChanged);
            // 
            // chkProcessor
            // 
            this.chkProcessor.AutoSize = true;
            this.chkProcessor.Location = new System.Drawing.Point(23, 337);
            this.chkProcessor.Name = "chkProcessor";
            this.Shortcut.SetShortcuts(this.chkProcessor, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.chkProcessor.Size = new System.Drawing.Size(63, 16);
            this.chkProcessor.TabIndex = 14;
            this.chkProcessor.Text = "加工者";
            this.chkProcessor.UseVisualStyleBackColor = true;
            this.chkProcessor.CheckedChanged += new System.EventHandler(this.chkControl_CheckedChanged);
            // 
            // txtCompanyKana
            // 
            this.txtCompanyKana.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCompanyKana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtCompanyKana.Location = new System.Drawing.Point(23, 161);
            this.txtCompanyKana.Name = "txtCompanyKana";
            this.Shortcut.SetShortcuts(this.txtCompanyKana, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtCompanyKana.Size = new System.Drawing.Size(459, 19);
            this.txtCompanyKana.TabIndex = 7;
            this.txtCompanyKana.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCompanyName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.gcIme1.SetKanaMode(this.txtCompanyName, GrapeCity.Win.Editors.KanaMode.Hiragana);
            this.txtCompanyName.Location = new System.Drawing.Point(23, 119);
            this.txtCompanyName.Name = "txtCompanyName";
            this.gcIme1.SetReadingStringOutput(this.txtCompanyName, new GrapeCity.Win.Editors.ReadingStringOutput(this.txtCompanyKana, GrapeCity.Win.Editors.ReadingStringOutputMode.Append, false));
            this.Shortcut.SetShortcuts(this.txtCompanyName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtCompanyName.Size = new System.Drawing.Size(459, 19);
            this.txtCompanyName.TabIndex = 5;
            this.txtCompanyName.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // cmbAddress
            // 
            this.cmbAddress.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbAddress.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbAddress.DropDown.AllowResize = false;
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmbAddress.ListHeaderPane.Height = 19;
            this.cmbAddress.ListHeaderPane.Visible = false;
            this.cmbAddress.Location = new System.Drawing.Point(23, 245);
            this.cmbAddress.Name = "cmbAddress";
            this.Shortcut.SetShortcuts(this.cmbAddress, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.cmbAddress.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
                this.dropDownButton2});
            this.cmbAddress.Size = new System.Drawing.Size(88, 19);
            this.cmbAddress.TabIndex = 11;
            this.cmbAddress.UseCompatibleDrawing = true;
            this.cmbAddress.SelectedIndexChanged += new System.EventHandler(this.cmbControl_SelectedIndexChanged);
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.Name = "dropDownButton2";
            // 
            // mskPostNo
            // 
            this.mskPostNo.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            maskPatternField1.MaxLength = 3;
            maskPatternField1.MinLength = 3;
            maskPatternField1.Pattern = "\\D";
            maskLiteralField1.Text = "-";
            maskPatternField2.MaxLength = 4;
            maskPatternField2.MinLength = 4;
            maskPatternField2.Pattern = "\\D";
            this.mskPostNo.Fields.AddRange(new GrapeCity.Win.Editors.Fields.MaskField[] {
                maskPatternField1,
                maskLiteralField1,
                maskPatternField2});
            this.mskPostNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.mskPostNo.Location = new System.Drawing.Point(23, 203);
            this.mskPostNo.Name = "mskPostNo";
            this.Shortcut.SetShortcuts(this.mskPostNo, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.mskPostNo.Size = new System.Drawing.Size(61, 19);
            this.mskPostNo.TabIndex = 9;
            this.mskPostNo.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAddress.Location = new System.Drawing.Point(23, 270);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.Shortcut.SetShortcuts(this.txtAddress, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "NextControl"}));
            this.txtAddress.Size = new System.Drawing.Size(459, 35);
            this.txtAddress.TabIndex = 12;
            this.txtAddress.TextChanged += new System.EventHandler(this.txtControl_TextChanged);
            // 
            // chkSeller
            // 
            this.chkSeller.AutoSize = true;
            this.chkSeller.Location = new System.Drawing.Point(23, 315);
            this.chkSeller.Name = "chkSeller";
            this.Shortcut.SetShortcuts(this.chkSeller, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
                System.Windows.Forms.Keys.Enter,
                System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Enter}, new object[] {
                ((object)(this.Shortcut)),
                ((object)(this.Shortcut))}, new string[] {
                "NextControl",
                "PreviousControl"}));
            this.chkSeller.Size = new System.Drawing.Size(63, 16);
            this.chkSeller.TabIndex = 13;
            this.chkSeller.Text = "販売者";
            this.chkSeller.UseVisualStyleBackColor = true;
            this.chkSeller.CheckedChanged += new System.EventHandler(this.chkControl_CheckedChanged);
            // 
            // companyContainer
            // 
            this.companyContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.companyContainer.Controls.Add(this.lblUsed);
            this.companyContainer.Controls.Add(this.btnRegist);
            this.companyContainer.Controls.Add(this.btnDelete);
            this.companyContainer.Controls.Add(this.txtCompanyCode);
            this.companyContainer.Controls.Add(this.txtCompanyId);
            this.companyContainer.Controls.Add(this.txtRemarks);
            this.companyContainer.Controls.Add(this.txtManufacturerNo);
            this.companyContainer.Controls.Add(this.chkManufacturer);
            this.companyContainer.Controls.Add(this.chkImporter);
            this.companyContainer.Controls.Add(this.chkProcessor);
            this.companyContainer.Controls.Add(this.lblAddress);
            this.companyContainer.Controls.Add(this.txtCompanyKana);
            this.companyContainer.Controls.Add(this.txtCompanyName);
            this.companyContainer.Controls.Add(this.lblCompanyKana);
            this.companyContainer.Controls.Add(this.lblCompanyId);
            this.companyContainer.Controls.Add(this.cmbAddress);
            this.companyContainer.Controls.Add(this.lblPostNo);
            this.companyContainer.Controls.Add(this.mskPostNo);
            this.companyContainer.Controls.Add(this.txtAddress);
            this.companyContainer.Controls.Add(this.chkSeller);
            this.companyContainer.Controls.Add(this.lblManufacturerNumber);
            this.companyContainer.Controls.Add(this.lblCompanyName);
            this.companyContainer.Controls.Add(this.lblCompanyCode);
            this.companyContainer.Controls.Add(this.lblRemarks);
            this.companyContainer.Location = new System.Drawing.Point(631, 10);
            this.companyContainer.Name = "companyContainer";
            this.companyContainer.Size = new System.Drawing.Size(570, 648);
            this.companyContainer.TabIndex = 8;
            // 
            // lblUsed
            // 
            this.lblUsed.AutoSize = true;
            this.lblUsed.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUsed.ForeColor = System.Drawing.Color.Red;
            this.lblUsed.Location = new System.Drawing.Point(134, 550);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(143, 16);
            this.lblUsed.TabIndex = 111;
            this.lblUsed.Text = "使用されている業者です";
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnRegist.Location = new System.Drawing.Point(23, 544);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Padding = new System.Windows.Forms.Padding(3);
            this.btnRegist.Size = new System.Drawing.Size(80, 27);
            this.btnRegist.TabIndex = 63;
            this.btnRegist.TabStop = false;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDelete.Location = new System.Drawing.Point(134, 544);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(3);
            this.btnDelete.Size = new System.Drawing.Size(165, 27);
            this.btnDelete.TabIndex = 62;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "データベースから削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(23, 228);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(31, 16);
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "住所";
            // 
            // lblCompanyKana
            // 
            this.lblCompanyKana.AutoSize = true;
            this.lblCompanyKana.Location = new System.Drawing.Point(23, 144);
            this.lblCompanyKana.Name = "lblCompanyKana";
            this.lblCompanyKana.Size = new System.Drawing.Size(56, 16);
            this.lblCompanyKana.TabIndex = 6;
            this.lblCompanyKana.Text = "ふりがな";
            // 
            // lblCompanyId
            // 
            this.lblCompanyId.AutoSize = true;
            this.lblCompanyId.Location = new System.Drawing.Point(23, 18);
            this.lblCompanyId.Name = "lblCompanyId";
            this.lblCompanyId.Size = new System.Drawing.Size(44, 16);
            this.lblCompanyId.TabIndex = 0;
            this.lblCompanyId.Text = "業者ID";
            // 
            // lblPostNo
            // 
            this.lblPostNo.AutoSize = true;
            this.lblPostNo.Location = new System.Drawing.Point(23, 186);
            this.lblPostNo.Name = "lblPostNo";
            this.lblPostNo.Size = new System.Drawing.Size(56, 16);
            this.lblPostNo.TabIndex = 8;
            this.lblPostNo.Text = "郵便番号";
            // 
            // lblManufacturerNumber
            // 
            this.lblManufacturerNumber.AutoSize = true;
            this.lblManufacturerNumber.Location = new System.Drawing.Point(104, 382);
            this.lblManufacturerNumber.Name = "lblManufacturerNumber";
            this.lblManufacturerNumber.Size = new System.Drawing.Size(93, 16);
            this.lblManufacturerNumber.TabIndex = 17;
            this.lblManufacturerNumber.Text = "製造所固有番号";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(23, 102);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(44, 16);
            this.lblCompanyName.TabIndex = 4;
            this.lblCompanyName.Text = "業者名";
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.AutoSize = true;
            this.lblCompanyCode.Location = new System.Drawing.Point(23, 60);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Size = new System.Drawing.Size(68, 16);
            this.lblCompanyCode.TabIndex = 2;
            this.lblCompanyCode.Text = "業者コード";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(23, 420);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(31, 16);
            this.lblRemarks.TabIndex = 19;
            this.lblRemarks.Text = "備考";
            // 
            // flexSearchList
            // 
            this.flexSearchList.AllowEditing = false;
            this.flexSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexSearchList.ColumnInfo = resources.GetString("flexSearchList.ColumnInfo");
            this.flexSearchList.ExtendLastCol = true;
            this.flexSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexSearchList.Location = new System.Drawing.Point(10, 10);
            this.flexSearchList.Name = "flexSearchList";
            this.flexSearchList.Rows.Count = 34;
            this.flexSearchList.Rows.DefaultSize = 19;
            this.flexSearchList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexSearchList.Size = new System.Drawing.Size(610, 648);
            this.flexSearchList.StyleInfo = resources.GetString("flexSearchList.StyleInfo");
            this.flexSearchList.TabIndex = 9;
            this.flexSearchList.TabStop = false;
            this.flexSearchList.UseCompatibleTextRendering = true;
            this.flexSearchList.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flexSearchList_BeforeSort);
            this.flexSearchList.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeScroll);
            this.flexSearchList.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeRowColChange);
            this.flexSearchList.RowColChange += new System.EventHandler(this.flexSearchList_RowColChange);
            // 
            // CompanyManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.companyContainer);
            this.Controls.Add(this.flexSearchList);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CompanyManagement";
            this.Size = new System.Drawing.Size(1236, 687);
            this.Load += new System.EventHandler(this.CompanyManagement_Load);
            this.VisibleChanged += new System.EventHandler(this.CompanyManagement_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManufacturerNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mskPostNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress)).EndInit();
            this.companyContainer.ResumeLayout(false);
            this.companyContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Editors.GcShortcut Shortcut;
        private GrapeCity.Win.Containers.GcContainer companyContainer;
        private GrapeCity.Win.Buttons.GcButton btnRegist;
        private GrapeCity.Win.Buttons.GcButton btnDelete;
        private GrapeCity.Win.Editors.GcTextBox txtCompanyCode;
        private GrapeCity.Win.Editors.GcTextBox txtCompanyId;
        private GrapeCity.Win.Editors.GcTextBox txtRemarks;
        private GrapeCity.Win.Editors.GcTextBox txtManufacturerNo;
        private GrapeCity.Win.Buttons.GcCheckBox chkManufacturer;
        private GrapeCity.Win.Buttons.GcCheckBox chkImporter;
        private GrapeCity.Win.Buttons.GcCheckBox chkProcessor;
        private GrapeCity.Win.Buttons.GcLabel lblAddress;
        private GrapeCity.Win.Editors.GcTextBox txtCompanyKana;
        private GrapeCity.Win.Editors.GcTextBox txtCompanyName;
        private GrapeCity.Win.Buttons.GcLabel lblCompanyKana;
        private GrapeCity.Win.Buttons.GcLabel lblCompanyId;
        private GrapeCity.Win.Editors.GcComboBox cmbAddress;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton2;
        private GrapeCity.Win.Buttons.GcLabel lblPostNo;
        private GrapeCity.Win.Editors.GcMask mskPostNo;
        private GrapeCity.Win.Editors.GcTextBox txtAddress;
        private GrapeCity.Win.Buttons.GcCheckBox chkSeller;
        private GrapeCity.Win.Buttons.GcLabel lblManufacturerNumber;
        private GrapeCity.Win.Buttons.GcLabel lblCompanyName;
        private GrapeCity.Win.Buttons.GcLabel lblCompanyCode;
        private GrapeCity.Win.Buttons.GcLabel lblRemarks;
        private C1.Win.C1FlexGrid.C1FlexGrid flexSearchList;
        private GrapeCity.Win.Editors.GcIme gcIme1;
        private GrapeCity.Win.Buttons.GcLabel lblUsed;
    }
}
