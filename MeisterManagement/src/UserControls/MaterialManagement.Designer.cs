namespace MeisterManagement.UserControls
{
    /// <summary>
    /// 原材料管理画面。
    /// </summary>
    public partial class MaterialManagement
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
        /// デザイナー サポートに必要なメソッドです。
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
            GrapeCity.Win.Editors.ListItem listItem6 = new GrapeCity.Win.Editors.ListItem();
            GrapeCity.Win.Editors.ListItem listItem7 = new GrapeCity.Win.Editors.ListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialManagement));
            this.panelManagemnt = new System.Windows.Forms.Panel();
            this.lblUsed = new GrapeCity.Win.Buttons.GcLabel();
            this.gcLabel3 = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbTableType = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton5 = new GrapeCity.Win.Editors.DropDownButton();
            this.gcLabel1 = new GrapeCity.Win.Buttons.GcLabel();
            this.btnClear = new GrapeCity.Win.Buttons.GcButton();
            this.btnRegist = new GrapeCity.Win.Buttons.GcButton();
            this.btnDelete = new GrapeCity.Win.Buttons.GcButton();
            this.radioSeisen = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioKakou = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioTenka = new GrapeCity.Win.Buttons.GcRadioButton();
            this.ctrlAmino = new MeisterControls.UserControls.IngredientAmino();
            this.ctrlCar = new MeisterControls.UserControls.IngredientCar();
            this.gcContainer1 = new GrapeCity.Win.Containers.GcContainer();
            this.lblMark1 = new GrapeCity.Win.Buttons.GcLabel();
            this.lblMark2 = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbSource = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton3 = new GrapeCity.Win.Editors.DropDownButton();
            this.lstUsage = new GrapeCity.Win.Editors.GcListBox();
            this.gcLabel2 = new GrapeCity.Win.Buttons.GcLabel();
            this.containerAllergy = new GrapeCity.Win.Containers.GcContainer();
            this.chkAllergy30 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy29 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy28 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy27 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy26 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy25 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy24 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy23 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy22 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy21 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy20 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy19 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy18 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy17 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy16 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy15 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy14 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy13 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy12 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy11 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy10 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy09 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy08 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy07 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy06 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy05 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy04 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy03 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy02 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.chkAllergy01 = new GrapeCity.Win.Buttons.GcCheckBox();
            this.lblWeightChangeRateUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.lblScrappageRateUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.numWeightChangeRate = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.numScrappageRate = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.numCost = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.numWeight = new GrapeCity.Win.Editors.GcNumber(this.components);
            this.txtNote = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.cmbGmo = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton1 = new GrapeCity.Win.Editors.DropDownButton();
            this.txtOrigin = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodDisp = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtIngName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodKana = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodNumber = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtFoodId = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.lblFoodId = new GrapeCity.Win.Buttons.GcLabel();
            this.cmbFoodGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton2 = new GrapeCity.Win.Editors.DropDownButton();
            this.chkNotUse = new GrapeCity.Win.Buttons.GcCheckBox();
            this.lblCostUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.lblWeightChangeRate = new GrapeCity.Win.Buttons.GcLabel();
            this.lblWeightUnit = new GrapeCity.Win.Buttons.GcLabel();
            this.lblScrappageRate = new GrapeCity.Win.Buttons.GcLabel();
            this.lblCost = new GrapeCity.Win.Buttons.GcLabel();
            this.lblWeight = new GrapeCity.Win.Buttons.GcLabel();
            this.lblGmo = new GrapeCity.Win.Buttons.GcLabel();
            this.lblOrigin = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodDisp = new GrapeCity.Win.Buttons.GcLabel();
            this.lblIngName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodKana = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodNumber = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodGroup = new GrapeCity.Win.Buttons.GcLabel();
            this.lblNote = new GrapeCity.Win.Buttons.GcLabel();
            this.lblUsage = new GrapeCity.Win.Buttons.GcLabel();
            this.gcTabControl2 = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage10 = new GrapeCity.Win.Containers.GcTabPage();
            this.cmbSearchFoodGroup = new GrapeCity.Win.Editors.GcComboBox(this.components);
            this.dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
            this.txtSearchFoodNumber = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.txtSearchFoodName = new GrapeCity.Win.Editors.GcTextBox(this.components);
            this.flexSearchList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblSearchFoodNumber = new GrapeCity.Win.Buttons.GcLabel();
            this.lblSearchFoodName = new GrapeCity.Win.Buttons.GcLabel();
            this.lblSearchFoodClass = new GrapeCity.Win.Buttons.GcLabel();
            this.lblFoodRecordCount = new GrapeCity.Win.Buttons.GcLabel();
            this.ctrlFatty = new MeisterControls.UserControls.IngredientFatty();
            this.ctrlTomato = new MeisterControls.UserControls.IngredientTomato();
            this.gcShortcut = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.gcIme1 = new GrapeCity.Win.Editors.GcIme();
            this.panelManagemnt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTableType)).BeginInit();
            this.gcContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUsage)).BeginInit();
            this.containerAllergy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeightChangeRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrappageRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIngName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodKana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl2)).BeginInit();
            this.gcTabControl2.SuspendLayout();
            this.gcTabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelManagemnt
            // 
            this.panelManagemnt.Controls.Add(this.lblUsed);
            this.panelManagemnt.Controls.Add(this.gcLabel3);
            this.panelManagemnt.Controls.Add(this.cmbTableType);
            this.panelManagemnt.Controls.Add(this.gcLabel1);
            this.panelManagemnt.Controls.Add(this.btnClear);
            this.panelManagemnt.Controls.Add(this.btnRegist);
            this.panelManagemnt.Controls.Add(this.btnDelete);
            this.panelManagemnt.Controls.Add(this.radioSeisen);
            this.panelManagemnt.Controls.Add(this.radioKakou);
            this.panelManagemnt.Controls.Add(this.radioTenka);
            this.panelManagemnt.Controls.Add(this.ctrlAmino);
            this.panelManagemnt.Controls.Add(this.ctrlCar);
            this.panelManagemnt.Controls.Add(this.gcContainer1);
            this.panelManagemnt.Controls.Add(this.gcTabControl2);
            this.panelManagemnt.Controls.Add(this.ctrlFatty);
            this.panelManagemnt.Controls.Add(this.ctrlTomato);
            this.panelManagemnt.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelManagemnt.Location = new System.Drawing.Point(0, 0);
            this.panelManagemnt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelManagemnt.Name = "panelManagemnt";
            this.panelManagemnt.Size = new System.Drawing.Size(1221, 687);
            this.panelManagemnt.TabIndex = 0;
            // 
            // lblUsed
            // 
            this.lblUsed.AutoSize = true;
            this.lblUsed.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUsed.ForeColor = System.Drawing.Color.Red;
            this.lblUsed.Location = new System.Drawing.Point(559, 658);
            this.lblUsed.Name = "lblUsed";
            this.lblUsed.Size = new System.Drawing.Size(155, 16);
            this.lblUsed.TabIndex = 110;
            this.lblUsed.Text = "使用されている原材料です";
            // 
            // gcLabel3
            // 
            this.gcLabel3.AutoSize = true;
            this.gcLabel3.Font = new System.Drawing.Font("ＭＳ ゴシック", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcLabel3.Location = new System.Drawing.Point(265, 652);
            this.gcLabel3.Name = "gcLabel3";
            this.gcLabel3.Size = new System.Drawing.Size(154, 13);
            this.gcLabel3.TabIndex = 109;
            this.gcLabel3.Text = "日本食品標準成分表2020(八訂)準拠";
            // 
            // cmbTableType
            // 
            this.cmbTableType.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbTableType.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbTableType.DropDown.AllowResize = false;
            this.cmbTableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableType.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbTableType.ImeMode = System.Windows.Forms.ImeMode.On;
            subItem1.Value = "成分表";
            listItem1.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] { subItem1 });
            subItem2.Value = "アミノ酸";
            listItem2.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] { subItem2 });
            subItem3.Value = "脂肪酸";
            listItem3.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] { subItem3 });
            subItem4.Value = "炭水化物";
            listItem4.SubItems.AddRange(new GrapeCity.Win.Editors.SubItem[] { subItem4 });
            this.cmbTableType.Items.AddRange(new GrapeCity.Win.Editors.ListItem[] { listItem1, listItem2, listItem3, listItem4 });
            this.cmbTableType.ListHeaderPane.Height = 19;
            this.cmbTableType.ListHeaderPane.Visible = false;
            this.cmbTableType.Location = new System.Drawing.Point(437, 24);
            this.cmbTableType.Name = "cmbTableType";
            this.cmbTableType.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.gcShortcut.SetShortcuts(this.cmbTableType, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.cmbTableType.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] { this.dropDownButton5 });
            this.cmbTableType.Size = new System.Drawing.Size(111, 19);
            this.cmbTableType.TabIndex = 108;
            this.cmbTableType.UseCompatibleDrawing = true;
            this.cmbTableType.SelectedIndexChanged += new System.EventHandler(this.cmbTableType_SelectedIndexChanged);
            // 
            // dropDownButton5
            // 
            this.dropDownButton5.Name = "dropDownButton5";
            // 
            // gcLabel1
            // 
            this.gcLabel1.AutoSize = true;
            this.gcLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcLabel1.Location = new System.Drawing.Point(613, 29);
            this.gcLabel1.Name = "gcLabel1";
            this.gcLabel1.Size = new System.Drawing.Size(186, 16);
            this.gcLabel1.TabIndex = 107;
            this.gcLabel1.Text = "可食部100ｇあたりの栄養成分値";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.btnClear.Location = new System.Drawing.Point(8, 652);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(3);
            this.btnClear.Size = new System.Drawing.Size(81, 27);
            this.btnClear.TabIndex = 106;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnRegist.Location = new System.Drawing.Point(720, 652);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Padding = new System.Windows.Forms.Padding(3);
            this.btnRegist.Size = new System.Drawing.Size(81, 27);
            this.btnRegist.TabIndex = 105;
            this.btnRegist.TabStop = false;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDelete.Location = new System.Drawing.Point(546, 652);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(3);
            this.btnDelete.Size = new System.Drawing.Size(168, 27);
            this.btnDelete.TabIndex = 104;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "データベースから削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // radioSeisen
            // 
            this.radioSeisen.AutoCheck = false;
            this.radioSeisen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.radioSeisen.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioSeisen.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioSeisen.Location = new System.Drawing.Point(8, 12);
            this.radioSeisen.Name = "radioSeisen";
            this.radioSeisen.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioSeisen.Size = new System.Drawing.Size(102, 27);
            this.radioSeisen.TabIndex = 0;
            this.radioSeisen.Text = "生鮮食品";
            this.radioSeisen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioSeisen.UseVisualStyleBackColor = false;
            this.radioSeisen.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioSeisen.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioKakou
            // 
            this.radioKakou.AutoCheck = false;
            this.radioKakou.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.radioKakou.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioKakou.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioKakou.Location = new System.Drawing.Point(116, 12);
            this.radioKakou.Name = "radioKakou";
            this.radioKakou.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioKakou.Size = new System.Drawing.Size(102, 27);
            this.radioKakou.TabIndex = 1;
            this.radioKakou.Text = "加工食品";
            this.radioKakou.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioKakou.UseVisualStyleBackColor = false;
            this.radioKakou.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioKakou.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioTenka
            // 
            this.radioTenka.AutoCheck = false;
            this.radioTenka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(185)))), ((int)(((byte)(250)))));
            this.radioTenka.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Button;
            this.radioTenka.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioTenka.Location = new System.Drawing.Point(224, 12);
            this.radioTenka.Name = "radioTenka";
            this.radioTenka.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.radioTenka.Size = new System.Drawing.Size(102, 27);
            this.radioTenka.TabIndex = 2;
            this.radioTenka.Text = "添加物";
            this.radioTenka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioTenka.UseVisualStyleBackColor = false;
            this.radioTenka.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioTenka.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // ctrlAmino
            // 
            this.ctrlAmino.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ctrlAmino.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlAmino.Location = new System.Drawing.Point(437, 48);
            this.ctrlAmino.Name = "ctrlAmino";
            this.ctrlAmino.Size = new System.Drawing.Size(362, 258);
            this.ctrlAmino.TabIndex = 6;
            // 
            // ctrlCar
            // 
            this.ctrlCar.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlCar.Location = new System.Drawing.Point(437, 48);
            this.ctrlCar.Name = "ctrlCar";
            this.ctrlCar.Size = new System.Drawing.Size(362, 373);
            this.ctrlCar.TabIndex = 8;
            // 
            // gcContainer1
            // 
            this.gcContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gcContainer1.Controls.Add(this.lblMark1);
            this.gcContainer1.Controls.Add(this.lblMark2);
            this.gcContainer1.Controls.Add(this.cmbSource);
            this.gcContainer1.Controls.Add(this.lstUsage);
            this.gcContainer1.Controls.Add(this.gcLabel2);
            this.gcContainer1.Controls.Add(this.containerAllergy);
            this.gcContainer1.Controls.Add(this.lblWeightChangeRateUnit);
            this.gcContainer1.Controls.Add(this.lblScrappageRateUnit);
            this.gcContainer1.Controls.Add(this.numWeightChangeRate);
            this.gcContainer1.Controls.Add(this.numScrappageRate);
            this.gcContainer1.Controls.Add(this.numCost);
            this.gcContainer1.Controls.Add(this.numWeight);
            this.gcContainer1.Controls.Add(this.txtNote);
            this.gcContainer1.Controls.Add(this.cmbGmo);
            this.gcContainer1.Controls.Add(this.txtOrigin);
            this.gcContainer1.Controls.Add(this.txtFoodDisp);
            this.gcContainer1.Controls.Add(this.txtIngName);
            this.gcContainer1.Controls.Add(this.txtFoodKana);
            this.gcContainer1.Controls.Add(this.txtFoodName);
            this.gcContainer1.Controls.Add(this.txtFoodNumber);
            this.gcContainer1.Controls.Add(this.txtFoodId);
            this.gcContainer1.Controls.Add(this.lblFoodId);
            this.gcContainer1.Controls.Add(this.cmbFoodGroup);
            this.gcContainer1.Controls.Add(this.chkNotUse);
            this.gcContainer1.Controls.Add(this.lblCostUnit);
            this.gcContainer1.Controls.Add(this.lblWeightChangeRate);
            this.gcContainer1.Controls.Add(this.lblWeightUnit);
            this.gcContainer1.Controls.Add(this.lblScrappageRate);
            this.gcContainer1.Controls.Add(this.lblCost);
            this.gcContainer1.Controls.Add(this.lblWeight);
            this.gcContainer1.Controls.Add(this.lblGmo);
            this.gcContainer1.Controls.Add(this.lblOrigin);
            this.gcContainer1.Controls.Add(this.lblFoodDisp);
            this.gcContainer1.Controls.Add(this.lblIngName);
            this.gcContainer1.Controls.Add(this.lblFoodKana);
            this.gcContainer1.Controls.Add(this.lblFoodName);
            this.gcContainer1.Controls.Add(this.lblFoodNumber);
            this.gcContainer1.Controls.Add(this.lblFoodGroup);
            this.gcContainer1.Controls.Add(this.lblNote);
            this.gcContainer1.Controls.Add(this.lblUsage);
            this.gcContainer1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gcContainer1.Location = new System.Drawing.Point(9, 49);
            this.gcContainer1.Name = "gcContainer1";
            this.gcContainer1.Size = new System.Drawing.Size(410, 593);
            this.gcContainer1.TabIndex = 3;
            // 
            // lblMark1
            // 
            this.lblMark1.AutoSize = true;
            this.lblMark1.Location = new System.Drawing.Point(88, 59);
            this.lblMark1.Name = "lblMark1";
            this.lblMark1.Size = new System.Drawing.Size(19, 16);
            this.lblMark1.TabIndex = 39;
            this.lblMark1.Text = "※";
            // 
            // lblMark2
            // 
            this.lblMark2.AutoSize = true;
            this.lblMark2.Location = new System.Drawing.Point(88, 154);
            this.lblMark2.Name = "lblMark2";
            this.lblMark2.Size = new System.Drawing.Size(19, 16);
            this.lblMark2.TabIndex = 38;
            this.lblMark2.Text = "※";
            // 
            // cmbSource
            // 
            this.cmbSource.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbSource.DropDown.AllowResize = false;
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSource.ImeMode = System.Windows.Forms.ImeMode.On;
            this.cmbSource.ListHeaderPane.Height = 19;
            this.cmbSource.ListHeaderPane.Visible = false;
            this.cmbSource.Location = new System.Drawing.Point(195, 32);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Padding = new System.Windows.Forms.Padding(0);
            this.gcShortcut.SetShortcuts(this.cmbSource, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.cmbSource.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] { this.dropDownButton3 });
            this.cmbSource.Size = new System.Drawing.Size(201, 19);
            this.cmbSource.TabIndex = 4;
            this.cmbSource.UseCompatibleDrawing = true;
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmbData_SelectedIndexChanged);
            // 
            // dropDownButton3
            // 
            this.dropDownButton3.Name = "dropDownButton3";
            // 
            // lstUsage
            // 
            this.lstUsage.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lstUsage.Items.AddRange(new GrapeCity.Win.Editors.ListItem[] { listItem5, listItem6, listItem7 });
            this.lstUsage.ListHeaderPane.Height = 19;
            this.lstUsage.ListHeaderPane.Visible = false;
            this.lstUsage.Location = new System.Drawing.Point(113, 225);
            this.lstUsage.Name = "lstUsage";
            this.lstUsage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gcShortcut.SetShortcuts(this.lstUsage, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.lstUsage.ShowCheckBox = true;
            this.lstUsage.Size = new System.Drawing.Size(283, 50);
            this.lstUsage.TabIndex = 20;
            this.lstUsage.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstUsage_ItemCheck);
            this.lstUsage.Enter += new System.EventHandler(this.lstUsage_Enter);
            this.lstUsage.Leave += new System.EventHandler(this.lstUsage_Leave);
            // 
            // gcLabel2
            // 
            this.gcLabel2.AutoSize = true;
            this.gcLabel2.Location = new System.Drawing.Point(10, 439);
            this.gcLabel2.Name = "gcLabel2";
            this.gcLabel2.Size = new System.Drawing.Size(64, 16);
            this.gcLabel2.TabIndex = 35;
            this.gcLabel2.Text = "アレルギー";
            // 
            // containerAllergy
            // 
            this.containerAllergy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerAllergy.Controls.Add(this.chkAllergy30);
            this.containerAllergy.Controls.Add(this.chkAllergy29);
            this.containerAllergy.Controls.Add(this.chkAllergy28);
            this.containerAllergy.Controls.Add(this.chkAllergy27);
            this.containerAllergy.Controls.Add(this.chkAllergy26);
            this.containerAllergy.Controls.Add(this.chkAllergy25);
            this.containerAllergy.Controls.Add(this.chkAllergy24);
            this.containerAllergy.Controls.Add(this.chkAllergy23);
            this.containerAllergy.Controls.Add(this.chkAllergy22);
            this.containerAllergy.Controls.Add(this.chkAllergy21);
            this.containerAllergy.Controls.Add(this.chkAllergy20);
            this.containerAllergy.Controls.Add(this.chkAllergy19);
            this.containerAllergy.Controls.Add(this.chkAllergy18);
            this.containerAllergy.Controls.Add(this.chkAllergy17);
            this.containerAllergy.Controls.Add(this.chkAllergy16);
            this.containerAllergy.Controls.Add(this.chkAllergy15);
            this.containerAllergy.Controls.Add(this.chkAllergy14);
            this.containerAllergy.Controls.Add(this.chkAllergy13);
            this.containerAllergy.Controls.Add(this.chkAllergy12);
            this.containerAllergy.Controls.Add(this.chkAllergy11);
            this.containerAllergy.Controls.Add(this.chkAllergy10);
            this.containerAllergy.Controls.Add(this.chkAllergy09);
            this.containerAllergy.Controls.Add(this.chkAllergy08);
            this.containerAllergy.Controls.Add(this.chkAllergy07);
            this.containerAllergy.Controls.Add(this.chkAllergy06);
            this.containerAllergy.Controls.Add(this.chkAllergy05);
            this.containerAllergy.Controls.Add(this.chkAllergy04);
            this.containerAllergy.Controls.Add(this.chkAllergy03);
            this.containerAllergy.Controls.Add(this.chkAllergy02);
            this.containerAllergy.Controls.Add(this.chkAllergy01);
            this.containerAllergy.Location = new System.Drawing.Point(11, 457);
            this.containerAllergy.Name = "containerAllergy";
            this.containerAllergy.Size = new System.Drawing.Size(385, 115);
            this.containerAllergy.TabIndex = 37;
            // 
            // chkAllergy30
            // 
            this.chkAllergy30.AutoSize = true;
            this.chkAllergy30.Location = new System.Drawing.Point(309, 93);
            this.chkAllergy30.Name = "chkAllergy30";
            this.gcShortcut.SetShortcuts(this.chkAllergy30, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy30.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy30.TabIndex = 29;
            this.chkAllergy30.Text = "○○○○";
            this.chkAllergy30.UseVisualStyleBackColor = true;
            this.chkAllergy30.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy29
            // 
            this.chkAllergy29.AutoSize = true;
            this.chkAllergy29.Location = new System.Drawing.Point(233, 93);
            this.chkAllergy29.Name = "chkAllergy29";
            this.gcShortcut.SetShortcuts(this.chkAllergy29, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy29.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy29.TabIndex = 28;
            this.chkAllergy29.Text = "○○○○";
            this.chkAllergy29.UseVisualStyleBackColor = true;
            this.chkAllergy29.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy28
            // 
            this.chkAllergy28.AutoSize = true;
            this.chkAllergy28.Location = new System.Drawing.Point(157, 93);
            this.chkAllergy28.Name = "chkAllergy28";
            this.gcShortcut.SetShortcuts(this.chkAllergy28, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy28.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy28.TabIndex = 27;
            this.chkAllergy28.Text = "○○○○";
            this.chkAllergy28.UseVisualStyleBackColor = true;
            this.chkAllergy28.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy27
            // 
            this.chkAllergy27.AutoSize = true;
            this.chkAllergy27.Location = new System.Drawing.Point(81, 93);
            this.chkAllergy27.Name = "chkAllergy27";
            this.gcShortcut.SetShortcuts(this.chkAllergy27, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy27.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy27.TabIndex = 26;
            this.chkAllergy27.Text = "○○○○";
            this.chkAllergy27.UseVisualStyleBackColor = true;
            this.chkAllergy27.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy26
            // 
            this.chkAllergy26.AutoSize = true;
            this.chkAllergy26.Location = new System.Drawing.Point(5, 93);
            this.chkAllergy26.Name = "chkAllergy26";
            this.gcShortcut.SetShortcuts(this.chkAllergy26, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy26.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy26.TabIndex = 25;
            this.chkAllergy26.Text = "○○○○";
            this.chkAllergy26.UseVisualStyleBackColor = true;
            this.chkAllergy26.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy25
            // 
            this.chkAllergy25.AutoSize = true;
            this.chkAllergy25.Location = new System.Drawing.Point(309, 75);
            this.chkAllergy25.Name = "chkAllergy25";
            this.gcShortcut.SetShortcuts(this.chkAllergy25, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy25.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy25.TabIndex = 24;
            this.chkAllergy25.Text = "○○○○";
            this.chkAllergy25.UseVisualStyleBackColor = true;
            this.chkAllergy25.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy24
            // 
            this.chkAllergy24.AutoSize = true;
            this.chkAllergy24.Location = new System.Drawing.Point(233, 75);
            this.chkAllergy24.Name = "chkAllergy24";
            this.gcShortcut.SetShortcuts(this.chkAllergy24, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy24.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy24.TabIndex = 23;
            this.chkAllergy24.Text = "○○○○";
            this.chkAllergy24.UseVisualStyleBackColor = true;
            this.chkAllergy24.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy23
            // 
            this.chkAllergy23.AutoSize = true;
            this.chkAllergy23.Location = new System.Drawing.Point(157, 75);
            this.chkAllergy23.Name = "chkAllergy23";
            this.gcShortcut.SetShortcuts(this.chkAllergy23, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy23.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy23.TabIndex = 22;
            this.chkAllergy23.Text = "○○○○";
            this.chkAllergy23.UseVisualStyleBackColor = true;
            this.chkAllergy23.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy22
            // 
            this.chkAllergy22.AutoSize = true;
            this.chkAllergy22.Location = new System.Drawing.Point(81, 75);
            this.chkAllergy22.Name = "chkAllergy22";
            this.gcShortcut.SetShortcuts(this.chkAllergy22, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy22.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy22.TabIndex = 21;
            this.chkAllergy22.Text = "○○○○";
            this.chkAllergy22.UseVisualStyleBackColor = true;
            this.chkAllergy22.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy21
            // 
            this.chkAllergy21.AutoSize = true;
            this.chkAllergy21.Location = new System.Drawing.Point(5, 75);
            this.chkAllergy21.Name = "chkAllergy21";
            this.gcShortcut.SetShortcuts(this.chkAllergy21, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy21.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy21.TabIndex = 20;
            this.chkAllergy21.Text = "○○○○";
            this.chkAllergy21.UseVisualStyleBackColor = true;
            this.chkAllergy21.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy20
            // 
            this.chkAllergy20.AutoSize = true;
            this.chkAllergy20.Location = new System.Drawing.Point(309, 57);
            this.chkAllergy20.Name = "chkAllergy20";
            this.gcShortcut.SetShortcuts(this.chkAllergy20, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy20.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy20.TabIndex = 19;
            this.chkAllergy20.Text = "○○○○";
            this.chkAllergy20.UseVisualStyleBackColor = true;
            this.chkAllergy20.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy19
            // 
            this.chkAllergy19.AutoSize = true;
            this.chkAllergy19.Location = new System.Drawing.Point(233, 57);
            this.chkAllergy19.Name = "chkAllergy19";
            this.gcShortcut.SetShortcuts(this.chkAllergy19, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy19.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy19.TabIndex = 18;
            this.chkAllergy19.Text = "○○○○";
            this.chkAllergy19.UseVisualStyleBackColor = true;
            this.chkAllergy19.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy18
            // 
            this.chkAllergy18.AutoSize = true;
            this.chkAllergy18.Location = new System.Drawing.Point(157, 57);
            this.chkAllergy18.Name = "chkAllergy18";
            this.gcShortcut.SetShortcuts(this.chkAllergy18, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy18.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy18.TabIndex = 17;
            this.chkAllergy18.Text = "○○○○";
            this.chkAllergy18.UseVisualStyleBackColor = true;
            this.chkAllergy18.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy17
            // 
            this.chkAllergy17.AutoSize = true;
            this.chkAllergy17.Location = new System.Drawing.Point(81, 57);
            this.chkAllergy17.Name = "chkAllergy17";
            this.gcShortcut.SetShortcuts(this.chkAllergy17, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy17.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy17.TabIndex = 16;
            this.chkAllergy17.Text = "○○○○";
            this.chkAllergy17.UseVisualStyleBackColor = true;
            this.chkAllergy17.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy16
            // 
            this.chkAllergy16.AutoSize = true;
            this.chkAllergy16.Location = new System.Drawing.Point(5, 57);
            this.chkAllergy16.Name = "chkAllergy16";
            this.gcShortcut.SetShortcuts(this.chkAllergy16, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy16.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy16.TabIndex = 15;
            this.chkAllergy16.Text = "○○○○";
            this.chkAllergy16.UseVisualStyleBackColor = true;
            this.chkAllergy16.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy15
            // 
            this.chkAllergy15.AutoSize = true;
            this.chkAllergy15.Location = new System.Drawing.Point(309, 39);
            this.chkAllergy15.Name = "chkAllergy15";
            this.gcShortcut.SetShortcuts(this.chkAllergy15, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy15.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy15.TabIndex = 14;
            this.chkAllergy15.Text = "○○○○";
            this.chkAllergy15.UseVisualStyleBackColor = true;
            this.chkAllergy15.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy14
            // 
            this.chkAllergy14.AutoSize = true;
            this.chkAllergy14.Location = new System.Drawing.Point(233, 39);
            this.chkAllergy14.Name = "chkAllergy14";
            this.gcShortcut.SetShortcuts(this.chkAllergy14, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy14.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy14.TabIndex = 13;
            this.chkAllergy14.Text = "○○○○";
            this.chkAllergy14.UseVisualStyleBackColor = true;
            this.chkAllergy14.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy13
            // 
            this.chkAllergy13.AutoSize = true;
            this.chkAllergy13.Location = new System.Drawing.Point(157, 39);
            this.chkAllergy13.Name = "chkAllergy13";
            this.gcShortcut.SetShortcuts(this.chkAllergy13, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy13.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy13.TabIndex = 12;
            this.chkAllergy13.Text = "○○○○";
            this.chkAllergy13.UseVisualStyleBackColor = true;
            this.chkAllergy13.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy12
            // 
            this.chkAllergy12.AutoSize = true;
            this.chkAllergy12.Location = new System.Drawing.Point(81, 39);
            this.chkAllergy12.Name = "chkAllergy12";
            this.gcShortcut.SetShortcuts(this.chkAllergy12, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy12.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy12.TabIndex = 11;
            this.chkAllergy12.Text = "○○○○";
            this.chkAllergy12.UseVisualStyleBackColor = true;
            this.chkAllergy12.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy11
            // 
            this.chkAllergy11.AutoSize = true;
            this.chkAllergy11.Location = new System.Drawing.Point(5, 39);
            this.chkAllergy11.Name = "chkAllergy11";
            this.gcShortcut.SetShortcuts(this.chkAllergy11, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy11.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy11.TabIndex = 10;
            this.chkAllergy11.Text = "○○○○";
            this.chkAllergy11.UseVisualStyleBackColor = true;
            this.chkAllergy11.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy10
            // 
            this.chkAllergy10.AutoSize = true;
            this.chkAllergy10.Location = new System.Drawing.Point(309, 21);
            this.chkAllergy10.Name = "chkAllergy10";
            this.gcShortcut.SetShortcuts(this.chkAllergy10, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy10.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy10.TabIndex = 9;
            this.chkAllergy10.Text = "○○○○";
            this.chkAllergy10.UseVisualStyleBackColor = true;
            this.chkAllergy10.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy09
            // 
            this.chkAllergy09.AutoSize = true;
            this.chkAllergy09.Location = new System.Drawing.Point(233, 21);
            this.chkAllergy09.Name = "chkAllergy09";
            this.gcShortcut.SetShortcuts(this.chkAllergy09, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy09.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy09.TabIndex = 8;
            this.chkAllergy09.Text = "○○○○";
            this.chkAllergy09.UseVisualStyleBackColor = true;
            this.chkAllergy09.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy08
            // 
            this.chkAllergy08.AutoSize = true;
            this.chkAllergy08.Location = new System.Drawing.Point(157, 21);
            this.chkAllergy08.Name = "chkAllergy08";
            this.gcShortcut.SetShortcuts(this.chkAllergy08, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy08.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy08.TabIndex = 7;
            this.chkAllergy08.Text = "○○○○";
            this.chkAllergy08.UseVisualStyleBackColor = true;
            this.chkAllergy08.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy07
            // 
            this.chkAllergy07.AutoSize = true;
            this.chkAllergy07.Location = new System.Drawing.Point(81, 21);
            this.chkAllergy07.Name = "chkAllergy07";
            this.gcShortcut.SetShortcuts(this.chkAllergy07, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy07.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy07.TabIndex = 6;
            this.chkAllergy07.Text = "○○○○";
            this.chkAllergy07.UseVisualStyleBackColor = true;
            this.chkAllergy07.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy06
            // 
            this.chkAllergy06.AutoSize = true;
            this.chkAllergy06.Location = new System.Drawing.Point(5, 21);
            this.chkAllergy06.Name = "chkAllergy06";
            this.gcShortcut.SetShortcuts(this.chkAllergy06, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy06.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy06.TabIndex = 5;
            this.chkAllergy06.Text = "○○○○";
            this.chkAllergy06.UseVisualStyleBackColor = true;
            this.chkAllergy06.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy05
            // 
            this.chkAllergy05.AutoSize = true;
            this.chkAllergy05.Location = new System.Drawing.Point(309, 3);
            this.chkAllergy05.Name = "chkAllergy05";
            this.gcShortcut.SetShortcuts(this.chkAllergy05, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy05.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy05.TabIndex = 4;
            this.chkAllergy05.Text = "○○○○";
            this.chkAllergy05.UseVisualStyleBackColor = true;
            this.chkAllergy05.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy04
            // 
            this.chkAllergy04.AutoSize = true;
            this.chkAllergy04.Location = new System.Drawing.Point(233, 3);
            this.chkAllergy04.Name = "chkAllergy04";
            this.gcShortcut.SetShortcuts(this.chkAllergy04, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy04.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy04.TabIndex = 3;
            this.chkAllergy04.Text = "○○○○";
            this.chkAllergy04.UseVisualStyleBackColor = true;
            this.chkAllergy04.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy03
            // 
            this.chkAllergy03.AutoSize = true;
            this.chkAllergy03.Location = new System.Drawing.Point(157, 3);
            this.chkAllergy03.Name = "chkAllergy03";
            this.gcShortcut.SetShortcuts(this.chkAllergy03, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy03.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy03.TabIndex = 2;
            this.chkAllergy03.Text = "○○○○";
            this.chkAllergy03.UseVisualStyleBackColor = true;
            this.chkAllergy03.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy02
            // 
            this.chkAllergy02.AutoSize = true;
            this.chkAllergy02.Location = new System.Drawing.Point(81, 3);
            this.chkAllergy02.Name = "chkAllergy02";
            this.gcShortcut.SetShortcuts(this.chkAllergy02, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy02.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy02.TabIndex = 1;
            this.chkAllergy02.Text = "○○○○";
            this.chkAllergy02.UseVisualStyleBackColor = true;
            this.chkAllergy02.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // chkAllergy01
            // 
            this.chkAllergy01.AutoSize = true;
            this.chkAllergy01.Location = new System.Drawing.Point(5, 3);
            this.chkAllergy01.Name = "chkAllergy01";
            this.gcShortcut.SetShortcuts(this.chkAllergy01, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkAllergy01.Size = new System.Drawing.Size(75, 16);
            this.chkAllergy01.TabIndex = 0;
            this.chkAllergy01.Text = "○○○○";
            this.chkAllergy01.UseVisualStyleBackColor = true;
            this.chkAllergy01.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // lblWeightChangeRateUnit
            // 
            this.lblWeightChangeRateUnit.AutoSize = true;
            this.lblWeightChangeRateUnit.Location = new System.Drawing.Point(186, 355);
            this.lblWeightChangeRateUnit.Name = "lblWeightChangeRateUnit";
            this.lblWeightChangeRateUnit.Size = new System.Drawing.Size(13, 16);
            this.lblWeightChangeRateUnit.TabIndex = 32;
            this.lblWeightChangeRateUnit.Text = "%";
            // 
            // lblScrappageRateUnit
            // 
            this.lblScrappageRateUnit.AutoSize = true;
            this.lblScrappageRateUnit.Location = new System.Drawing.Point(186, 331);
            this.lblScrappageRateUnit.Name = "lblScrappageRateUnit";
            this.lblScrappageRateUnit.Size = new System.Drawing.Size(13, 16);
            this.lblScrappageRateUnit.TabIndex = 29;
            this.lblScrappageRateUnit.Text = "%";
            // 
            // numWeightChangeRate
            // 
            this.numWeightChangeRate.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.numWeightChangeRate.Fields.DecimalPart.MaxDigits = 0;
            this.numWeightChangeRate.Fields.IntegerPart.MaxDigits = 4;
            this.numWeightChangeRate.Fields.IntegerPart.MinDigits = 1;
            this.numWeightChangeRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numWeightChangeRate.HighlightText = true;
            this.numWeightChangeRate.Location = new System.Drawing.Point(113, 352);
            this.numWeightChangeRate.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numWeightChangeRate.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWeightChangeRate.Name = "numWeightChangeRate";
            this.numWeightChangeRate.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.numWeightChangeRate, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.numWeightChangeRate.Size = new System.Drawing.Size(70, 19);
            this.numWeightChangeRate.Spin.AllowSpin = false;
            this.numWeightChangeRate.TabIndex = 31;
            this.numWeightChangeRate.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // numScrappageRate
            // 
            this.numScrappageRate.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.numScrappageRate.Fields.DecimalPart.MaxDigits = 0;
            this.numScrappageRate.Fields.IntegerPart.MaxDigits = 3;
            this.numScrappageRate.Fields.IntegerPart.MinDigits = 1;
            this.numScrappageRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numScrappageRate.HighlightText = true;
            this.numScrappageRate.Location = new System.Drawing.Point(113, 328);
            this.numScrappageRate.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.numScrappageRate.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numScrappageRate.Name = "numScrappageRate";
            this.numScrappageRate.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.numScrappageRate, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.numScrappageRate.Size = new System.Drawing.Size(70, 19);
            this.numScrappageRate.Spin.AllowSpin = false;
            this.numScrappageRate.TabIndex = 28;
            this.numScrappageRate.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // numCost
            // 
            this.numCost.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.numCost.Fields.DecimalPart.MaxDigits = 1;
            this.numCost.Fields.DecimalPart.MinDigits = 1;
            this.numCost.Fields.IntegerPart.MaxDigits = 6;
            this.numCost.Fields.IntegerPart.MinDigits = 1;
            this.numCost.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numCost.HighlightText = true;
            this.numCost.Location = new System.Drawing.Point(113, 304);
            this.numCost.MaxValue = new decimal(new int[] { 9999999, 0, 0, 131072 });
            this.numCost.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numCost.Name = "numCost";
            this.numCost.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.numCost, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.numCost.Size = new System.Drawing.Size(70, 19);
            this.numCost.Spin.AllowSpin = false;
            this.numCost.TabIndex = 25;
            this.numCost.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // numWeight
            // 
            this.numWeight.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.numWeight.Fields.DecimalPart.MaxDigits = 2;
            this.numWeight.Fields.DecimalPart.MinDigits = 2;
            this.numWeight.Fields.IntegerPart.MaxDigits = 6;
            this.numWeight.Fields.IntegerPart.MinDigits = 1;
            this.numWeight.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numWeight.HighlightText = true;
            this.numWeight.Location = new System.Drawing.Point(113, 279);
            this.numWeight.MaxValue = new decimal(new int[] { 9999999, 0, 0, 131072 });
            this.numWeight.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numWeight.Name = "numWeight";
            this.numWeight.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.numWeight, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.numWeight.Size = new System.Drawing.Size(70, 19);
            this.numWeight.Spin.AllowSpin = false;
            this.numWeight.TabIndex = 22;
            this.numWeight.ValueChanged += new System.EventHandler(this.numData_ValueChanged);
            // 
            // txtNote
            // 
            this.txtNote.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtNote.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtNote.HighlightText = true;
            this.txtNote.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtNote.Location = new System.Drawing.Point(113, 376);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Padding = new System.Windows.Forms.Padding(2);
            this.gcShortcut.SetShortcuts(this.txtNote, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtNote.Size = new System.Drawing.Size(283, 55);
            this.txtNote.TabIndex = 34;
            this.txtNote.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // cmbGmo
            // 
            this.cmbGmo.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbGmo.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbGmo.DropDown.AllowResize = false;
            this.cmbGmo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGmo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbGmo.ListHeaderPane.Height = 19;
            this.cmbGmo.ListHeaderPane.Visible = false;
            this.cmbGmo.Location = new System.Drawing.Point(113, 177);
            this.cmbGmo.Name = "cmbGmo";
            this.cmbGmo.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.gcShortcut.SetShortcuts(this.cmbGmo, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.cmbGmo.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] { this.dropDownButton1 });
            this.cmbGmo.Size = new System.Drawing.Size(195, 19);
            this.cmbGmo.TabIndex = 16;
            this.cmbGmo.UseCompatibleDrawing = true;
            this.cmbGmo.SelectedIndexChanged += new System.EventHandler(this.cmbData_SelectedIndexChanged);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Name = "dropDownButton1";
            // 
            // txtOrigin
            // 
            this.txtOrigin.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtOrigin.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtOrigin.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOrigin.HighlightText = true;
            this.txtOrigin.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOrigin.Location = new System.Drawing.Point(113, 201);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtOrigin, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtOrigin.Size = new System.Drawing.Size(101, 19);
            this.txtOrigin.TabIndex = 18;
            this.txtOrigin.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtFoodDisp
            // 
            this.txtFoodDisp.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtFoodDisp.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodDisp.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodDisp.HighlightText = true;
            this.txtFoodDisp.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFoodDisp.Location = new System.Drawing.Point(113, 129);
            this.txtFoodDisp.Name = "txtFoodDisp";
            this.txtFoodDisp.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtFoodDisp, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtFoodDisp.Size = new System.Drawing.Size(283, 19);
            this.txtFoodDisp.TabIndex = 12;
            this.txtFoodDisp.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtIngName
            // 
            this.txtIngName.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtIngName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtIngName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIngName.HighlightText = true;
            this.txtIngName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtIngName.Location = new System.Drawing.Point(113, 105);
            this.txtIngName.Name = "txtIngName";
            this.txtIngName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtIngName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtIngName.Size = new System.Drawing.Size(283, 19);
            this.txtIngName.TabIndex = 10;
            this.txtIngName.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtFoodKana
            // 
            this.txtFoodKana.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtFoodKana.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodKana.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodKana.HighlightText = true;
            this.txtFoodKana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFoodKana.Location = new System.Drawing.Point(113, 81);
            this.txtFoodKana.Name = "txtFoodKana";
            this.txtFoodKana.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtFoodKana, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtFoodKana.Size = new System.Drawing.Size(283, 19);
            this.txtFoodKana.TabIndex = 8;
            this.txtFoodKana.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtFoodName
            // 
            this.txtFoodName.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtFoodName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodName.HighlightText = true;
            this.txtFoodName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.gcIme1.SetKanaMode(this.txtFoodName, ((GrapeCity.Win.Editors.KanaMode)(2)));
            this.txtFoodName.Location = new System.Drawing.Point(113, 57);
            this.txtFoodName.Name = "txtFoodName";
            this.txtFoodName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcIme1.SetReadingStringOutput(this.txtFoodName, new GrapeCity.Win.Editors.ReadingStringOutput(this.txtFoodKana, ((GrapeCity.Win.Editors.ReadingStringOutputMode)(2)), false));
            this.gcShortcut.SetShortcuts(this.txtFoodName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtFoodName.Size = new System.Drawing.Size(283, 19);
            this.txtFoodName.TabIndex = 6;
            this.txtFoodName.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtFoodNumber
            // 
            this.txtFoodNumber.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtFoodNumber.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodNumber.HighlightText = true;
            this.txtFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFoodNumber.Location = new System.Drawing.Point(113, 32);
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.txtFoodNumber.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtFoodNumber, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtFoodNumber.Size = new System.Drawing.Size(76, 19);
            this.txtFoodNumber.TabIndex = 3;
            this.txtFoodNumber.TextChanged += new System.EventHandler(this.txtFoodNumber_TextChanged);
            this.txtFoodNumber.Enter += new System.EventHandler(this.txtFoodNumber_Enter);
            this.txtFoodNumber.Leave += new System.EventHandler(this.txtFoodNumber_Leave);
            this.txtFoodNumber.Validated += new System.EventHandler(this.txtFoodNumber_Validated);
            // 
            // txtFoodId
            // 
            this.txtFoodId.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtFoodId.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFoodId.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFoodId.HighlightText = true;
            this.txtFoodId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFoodId.Location = new System.Drawing.Point(113, 8);
            this.txtFoodId.Name = "txtFoodId";
            this.txtFoodId.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtFoodId, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtFoodId.Size = new System.Drawing.Size(76, 19);
            this.txtFoodId.TabIndex = 1;
            this.txtFoodId.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // lblFoodId
            // 
            this.lblFoodId.AutoSize = true;
            this.lblFoodId.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodId.Location = new System.Drawing.Point(10, 10);
            this.lblFoodId.Name = "lblFoodId";
            this.lblFoodId.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblFoodId.Size = new System.Drawing.Size(55, 18);
            this.lblFoodId.TabIndex = 0;
            this.lblFoodId.Text = "原材料ID";
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbFoodGroup.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbFoodGroup.DropDown.AllowResize = false;
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFoodGroup.ListHeaderPane.Height = 19;
            this.cmbFoodGroup.ListHeaderPane.Visible = false;
            this.cmbFoodGroup.Location = new System.Drawing.Point(113, 153);
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.gcShortcut.SetShortcuts(this.cmbFoodGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.cmbFoodGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] { this.dropDownButton2 });
            this.cmbFoodGroup.Size = new System.Drawing.Size(195, 19);
            this.cmbFoodGroup.TabIndex = 14;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbData_SelectedIndexChanged);
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.Name = "dropDownButton2";
            // 
            // chkNotUse
            // 
            this.chkNotUse.AutoSize = true;
            this.chkNotUse.Location = new System.Drawing.Point(323, 9);
            this.chkNotUse.Name = "chkNotUse";
            this.gcShortcut.SetShortcuts(this.chkNotUse, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.chkNotUse.Size = new System.Drawing.Size(75, 16);
            this.chkNotUse.TabIndex = 36;
            this.chkNotUse.Text = "使用禁止";
            this.chkNotUse.UseVisualStyleBackColor = true;
            this.chkNotUse.CheckedChanged += new System.EventHandler(this.chkData_CheckedChanged);
            // 
            // lblCostUnit
            // 
            this.lblCostUnit.AutoSize = true;
            this.lblCostUnit.Location = new System.Drawing.Point(186, 307);
            this.lblCostUnit.Name = "lblCostUnit";
            this.lblCostUnit.Size = new System.Drawing.Size(19, 16);
            this.lblCostUnit.TabIndex = 26;
            this.lblCostUnit.Text = "円";
            // 
            // lblWeightChangeRate
            // 
            this.lblWeightChangeRate.AutoSize = true;
            this.lblWeightChangeRate.Location = new System.Drawing.Point(10, 355);
            this.lblWeightChangeRate.Name = "lblWeightChangeRate";
            this.lblWeightChangeRate.Size = new System.Drawing.Size(68, 16);
            this.lblWeightChangeRate.TabIndex = 30;
            this.lblWeightChangeRate.Text = "重量変化率";
            // 
            // lblWeightUnit
            // 
            this.lblWeightUnit.AutoSize = true;
            this.lblWeightUnit.Location = new System.Drawing.Point(186, 282);
            this.lblWeightUnit.Name = "lblWeightUnit";
            this.lblWeightUnit.Size = new System.Drawing.Size(12, 16);
            this.lblWeightUnit.TabIndex = 23;
            this.lblWeightUnit.Text = "g";
            // 
            // lblScrappageRate
            // 
            this.lblScrappageRate.AutoSize = true;
            this.lblScrappageRate.Location = new System.Drawing.Point(10, 331);
            this.lblScrappageRate.Name = "lblScrappageRate";
            this.lblScrappageRate.Size = new System.Drawing.Size(44, 16);
            this.lblScrappageRate.TabIndex = 27;
            this.lblScrappageRate.Text = "廃棄率";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(10, 307);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(31, 16);
            this.lblCost.TabIndex = 24;
            this.lblCost.Text = "原価";
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(10, 282);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(31, 16);
            this.lblWeight.TabIndex = 21;
            this.lblWeight.Text = "重量";
            // 
            // lblGmo
            // 
            this.lblGmo.AutoSize = true;
            this.lblGmo.Location = new System.Drawing.Point(10, 178);
            this.lblGmo.Name = "lblGmo";
            this.lblGmo.Size = new System.Drawing.Size(79, 16);
            this.lblGmo.TabIndex = 15;
            this.lblGmo.Text = "遺伝子組換え";
            // 
            // lblOrigin
            // 
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.Location = new System.Drawing.Point(10, 203);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(44, 16);
            this.lblOrigin.TabIndex = 17;
            this.lblOrigin.Text = "原産地";
            // 
            // lblFoodDisp
            // 
            this.lblFoodDisp.AutoSize = true;
            this.lblFoodDisp.Location = new System.Drawing.Point(10, 131);
            this.lblFoodDisp.Name = "lblFoodDisp";
            this.lblFoodDisp.Size = new System.Drawing.Size(44, 16);
            this.lblFoodDisp.TabIndex = 11;
            this.lblFoodDisp.Text = "表示名";
            // 
            // lblIngName
            // 
            this.lblIngName.AutoSize = true;
            this.lblIngName.Location = new System.Drawing.Point(10, 107);
            this.lblIngName.Name = "lblIngName";
            this.lblIngName.Size = new System.Drawing.Size(92, 16);
            this.lblIngName.TabIndex = 9;
            this.lblIngName.Text = "成分表での名称";
            // 
            // lblFoodKana
            // 
            this.lblFoodKana.AutoSize = true;
            this.lblFoodKana.Location = new System.Drawing.Point(10, 84);
            this.lblFoodKana.Name = "lblFoodKana";
            this.lblFoodKana.Size = new System.Drawing.Size(52, 16);
            this.lblFoodKana.TabIndex = 7;
            this.lblFoodKana.Text = "ふりがな";
            // 
            // lblFoodName
            // 
            this.lblFoodName.AutoSize = true;
            this.lblFoodName.Location = new System.Drawing.Point(10, 59);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Size = new System.Drawing.Size(56, 16);
            this.lblFoodName.TabIndex = 5;
            this.lblFoodName.Text = "原材料名";
            // 
            // lblFoodNumber
            // 
            this.lblFoodNumber.AutoSize = true;
            this.lblFoodNumber.Location = new System.Drawing.Point(10, 34);
            this.lblFoodNumber.Name = "lblFoodNumber";
            this.lblFoodNumber.Size = new System.Drawing.Size(68, 16);
            this.lblFoodNumber.TabIndex = 2;
            this.lblFoodNumber.Text = "原材料番号";
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(10, 154);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(68, 16);
            this.lblFoodGroup.TabIndex = 13;
            this.lblFoodGroup.Text = "原材料分類";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(10, 378);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(31, 16);
            this.lblNote.TabIndex = 33;
            this.lblNote.Text = "備考";
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new System.Drawing.Point(10, 226);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(31, 16);
            this.lblUsage.TabIndex = 19;
            this.lblUsage.Text = "用途";
            // 
            // gcTabControl2
            // 
            this.gcTabControl2.Appearance = ((GrapeCity.Win.Containers.TabAppearance)(6));
            this.gcTabControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(234)))), ((int)(((byte)(246)))));
            this.gcTabControl2.Flat = true;
            this.gcTabControl2.HotTrack = true;
            this.gcTabControl2.HotTrackEffect = ((GrapeCity.Win.Containers.HotTrackEffect)(1));
            this.gcTabControl2.Location = new System.Drawing.Point(817, 24);
            this.gcTabControl2.Name = "gcTabControl2";
            this.gcTabControl2.ShowFocus = false;
            this.gcTabControl2.Size = new System.Drawing.Size(395, 618);
            this.gcTabControl2.TabIndex = 64;
            this.gcTabControl2.TabPages.Add(this.gcTabPage10);
            this.gcTabControl2.TransparentBackground = true;
            // 
            // gcTabPage10
            // 
            this.gcTabPage10.Controls.Add(this.cmbSearchFoodGroup);
            this.gcTabPage10.Controls.Add(this.txtSearchFoodNumber);
            this.gcTabPage10.Controls.Add(this.txtSearchFoodName);
            this.gcTabPage10.Controls.Add(this.flexSearchList);
            this.gcTabPage10.Controls.Add(this.lblSearchFoodNumber);
            this.gcTabPage10.Controls.Add(this.lblSearchFoodName);
            this.gcTabPage10.Controls.Add(this.lblSearchFoodClass);
            this.gcTabPage10.Controls.Add(this.lblFoodRecordCount);
            this.gcTabPage10.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gcTabPage10.Name = "gcTabPage10";
            this.gcTabPage10.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gcTabPage10.Size = new System.Drawing.Size(387, 591);
            this.gcTabPage10.TabIndex = 3;
            this.gcTabPage10.Text = "原材料検索";
            this.gcTabPage10.UseVisualStyleBackColor = true;
            // 
            // cmbSearchFoodGroup
            // 
            this.cmbSearchFoodGroup.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.cmbSearchFoodGroup.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbSearchFoodGroup.DropDown.AllowResize = false;
            this.cmbSearchFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchFoodGroup.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSearchFoodGroup.ListHeaderPane.Height = 19;
            this.cmbSearchFoodGroup.ListHeaderPane.Visible = false;
            this.cmbSearchFoodGroup.Location = new System.Drawing.Point(9, 25);
            this.cmbSearchFoodGroup.Name = "cmbSearchFoodGroup";
            this.cmbSearchFoodGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.gcShortcut.SetShortcuts(this.cmbSearchFoodGroup, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.cmbSearchFoodGroup.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] { this.dropDownButton4 });
            this.cmbSearchFoodGroup.Size = new System.Drawing.Size(195, 19);
            this.cmbSearchFoodGroup.TabIndex = 1;
            this.cmbSearchFoodGroup.UseCompatibleDrawing = true;
            this.cmbSearchFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbSearchFoodGroup_SelectedIndexChanged);
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            // 
            // txtSearchFoodNumber
            // 
            this.txtSearchFoodNumber.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtSearchFoodNumber.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSearchFoodNumber.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSearchFoodNumber.HighlightText = true;
            this.txtSearchFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSearchFoodNumber.Location = new System.Drawing.Point(210, 25);
            this.txtSearchFoodNumber.Name = "txtSearchFoodNumber";
            this.txtSearchFoodNumber.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtSearchFoodNumber, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtSearchFoodNumber.Size = new System.Drawing.Size(69, 19);
            this.txtSearchFoodNumber.TabIndex = 3;
            this.txtSearchFoodNumber.Enter += new System.EventHandler(this.txtSearchFoodNumber_Enter);
            this.txtSearchFoodNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchFoodNumber_KeyUp);
            this.txtSearchFoodNumber.Leave += new System.EventHandler(this.txtSearchFoodNumber_Leave);
            // 
            // txtSearchFoodName
            // 
            this.txtSearchFoodName.ActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.txtSearchFoodName.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSearchFoodName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSearchFoodName.HighlightText = true;
            this.txtSearchFoodName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSearchFoodName.Location = new System.Drawing.Point(9, 63);
            this.txtSearchFoodName.Name = "txtSearchFoodName";
            this.txtSearchFoodName.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.gcShortcut.SetShortcuts(this.txtSearchFoodName, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] { System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.Return | System.Windows.Forms.Keys.Shift }, new object[] { this.gcShortcut, this.gcShortcut }, new string[] { "NextControl", "PreviousControl" }));
            this.txtSearchFoodName.Size = new System.Drawing.Size(270, 19);
            this.txtSearchFoodName.TabIndex = 5;
            this.txtSearchFoodName.Enter += new System.EventHandler(this.txtSearchFoodName_Enter);
            this.txtSearchFoodName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchFoodName_KeyUp);
            this.txtSearchFoodName.Leave += new System.EventHandler(this.txtSearchFoodName_Leave);
            // 
            // flexSearchList
            // 
            this.flexSearchList.AllowEditing = false;
            this.flexSearchList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexSearchList.ColumnInfo = resources.GetString("flexSearchList.ColumnInfo");
            this.flexSearchList.ExtendLastCol = true;
            this.flexSearchList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexSearchList.Location = new System.Drawing.Point(6, 91);
            this.flexSearchList.Name = "flexSearchList";
            this.flexSearchList.Rows.Count = 26;
            this.flexSearchList.Rows.DefaultSize = 18;
            this.flexSearchList.Rows.MinSize = 19;
            this.flexSearchList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexSearchList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexSearchList.Size = new System.Drawing.Size(374, 496);
            this.flexSearchList.StyleInfo = resources.GetString("flexSearchList.StyleInfo");
            this.flexSearchList.TabIndex = 6;
            this.flexSearchList.TabStop = false;
            this.flexSearchList.UseCompatibleTextRendering = true;
            this.flexSearchList.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.flexSearchList_BeforeSort);
            this.flexSearchList.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexSearchList_BeforeScroll);
            this.flexSearchList.RowColChange += new System.EventHandler(this.flexSearchList_RowColChange);
            this.flexSearchList.Click += new System.EventHandler(this.flexSearchList_Click);
            // 
            // lblSearchFoodNumber
            // 
            this.lblSearchFoodNumber.AutoSize = true;
            this.lblSearchFoodNumber.Location = new System.Drawing.Point(210, 9);
            this.lblSearchFoodNumber.Name = "lblSearchFoodNumber";
            this.lblSearchFoodNumber.Size = new System.Drawing.Size(68, 16);
            this.lblSearchFoodNumber.TabIndex = 2;
            this.lblSearchFoodNumber.Text = "原材料番号";
            // 
            // lblSearchFoodName
            // 
            this.lblSearchFoodName.AutoSize = true;
            this.lblSearchFoodName.Location = new System.Drawing.Point(9, 47);
            this.lblSearchFoodName.Name = "lblSearchFoodName";
            this.lblSearchFoodName.Size = new System.Drawing.Size(56, 16);
            this.lblSearchFoodName.TabIndex = 4;
            this.lblSearchFoodName.Text = "原材料名";
            // 
            // lblSearchFoodClass
            // 
            this.lblSearchFoodClass.AutoSize = true;
            this.lblSearchFoodClass.Location = new System.Drawing.Point(9, 9);
            this.lblSearchFoodClass.Name = "lblSearchFoodClass";
            this.lblSearchFoodClass.Size = new System.Drawing.Size(68, 16);
            this.lblSearchFoodClass.TabIndex = 0;
            this.lblSearchFoodClass.Text = "原材料分類";
            // 
            // lblFoodRecordCount
            // 
            this.lblFoodRecordCount.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodRecordCount.Location = new System.Drawing.Point(294, 75);
            this.lblFoodRecordCount.Name = "lblFoodRecordCount";
            this.lblFoodRecordCount.Size = new System.Drawing.Size(86, 15);
            this.lblFoodRecordCount.TabIndex = 11;
            this.lblFoodRecordCount.Text = "0/0";
            this.lblFoodRecordCount.TextHAlign = GrapeCity.Win.Common.TextHAlign.Right;
            // 
            // ctrlFatty
            // 
            this.ctrlFatty.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlFatty.Location = new System.Drawing.Point(437, 48);
            this.ctrlFatty.Name = "ctrlFatty";
            this.ctrlFatty.Size = new System.Drawing.Size(362, 530);
            this.ctrlFatty.TabIndex = 7;
            // 
            // ctrlTomato
            // 
            this.ctrlTomato.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlTomato.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.ctrlTomato.Location = new System.Drawing.Point(437, 48);
            this.ctrlTomato.Name = "ctrlTomato";
            this.ctrlTomato.Size = new System.Drawing.Size(362, 546);
            this.ctrlTomato.TabIndex = 6;
            // 
            // MaterialManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelManagemnt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "MaterialManagement";
            this.Size = new System.Drawing.Size(1236, 687);
            this.Load += new System.EventHandler(this.MaterialManagement_Load);
            this.VisibleChanged += new System.EventHandler(this.MaterialManagement_VisibleChanged);
            this.panelManagemnt.ResumeLayout(false);
            this.panelManagemnt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTableType)).EndInit();
            this.gcContainer1.ResumeLayout(false);
            this.gcContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstUsage)).EndInit();
            this.containerAllergy.ResumeLayout(false);
            this.containerAllergy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWeightChangeRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrappageRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIngName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodKana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFoodId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl2)).EndInit();
            this.gcTabControl2.ResumeLayout(false);
            this.gcTabPage10.ResumeLayout(false);
            this.gcTabPage10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFoodName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexSearchList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelManagemnt;
        private GrapeCity.Win.Containers.GcTabControl gcTabControl2;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage10;
        private GrapeCity.Win.Containers.GcContainer gcContainer1;
        private GrapeCity.Win.Buttons.GcCheckBox chkNotUse;
        private GrapeCity.Win.Buttons.GcLabel lblCostUnit;
        private GrapeCity.Win.Buttons.GcLabel lblWeightChangeRate;
        private GrapeCity.Win.Buttons.GcLabel lblWeightUnit;
        private GrapeCity.Win.Buttons.GcLabel lblScrappageRate;
        private GrapeCity.Win.Buttons.GcLabel lblCost;
        private GrapeCity.Win.Buttons.GcLabel lblWeight;
        private GrapeCity.Win.Buttons.GcLabel lblNote;
        private GrapeCity.Win.Buttons.GcLabel lblUsage;
        private GrapeCity.Win.Buttons.GcLabel lblGmo;
        private GrapeCity.Win.Buttons.GcLabel lblOrigin;
        private GrapeCity.Win.Buttons.GcLabel lblFoodDisp;
        private GrapeCity.Win.Buttons.GcLabel lblIngName;
        private GrapeCity.Win.Buttons.GcLabel lblFoodKana;
        private GrapeCity.Win.Buttons.GcLabel lblFoodName;
        private GrapeCity.Win.Buttons.GcLabel lblFoodNumber;
        private GrapeCity.Win.Buttons.GcLabel lblFoodGroup;
        private GrapeCity.Win.Buttons.GcLabel lblSearchFoodNumber;
        private GrapeCity.Win.Buttons.GcLabel lblSearchFoodName;
        private GrapeCity.Win.Buttons.GcLabel lblSearchFoodClass;
        private GrapeCity.Win.Editors.GcTextBox txtFoodId;
        private GrapeCity.Win.Buttons.GcLabel lblFoodId;
        private GrapeCity.Win.Editors.GcComboBox cmbFoodGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton2;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut;
        private GrapeCity.Win.Editors.GcTextBox txtNote;
        private GrapeCity.Win.Editors.GcComboBox cmbGmo;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton1;
        private GrapeCity.Win.Editors.GcTextBox txtOrigin;
        private GrapeCity.Win.Editors.GcTextBox txtFoodDisp;
        private GrapeCity.Win.Editors.GcTextBox txtIngName;
        private GrapeCity.Win.Editors.GcTextBox txtFoodKana;
        private GrapeCity.Win.Editors.GcTextBox txtFoodName;
        private GrapeCity.Win.Editors.GcTextBox txtFoodNumber;
        private GrapeCity.Win.Buttons.GcLabel lblWeightChangeRateUnit;
        private GrapeCity.Win.Buttons.GcLabel lblScrappageRateUnit;
        private GrapeCity.Win.Editors.GcNumber numWeightChangeRate;
        private GrapeCity.Win.Editors.GcNumber numScrappageRate;
        private GrapeCity.Win.Editors.GcNumber numCost;
        private GrapeCity.Win.Editors.GcNumber numWeight;
        private GrapeCity.Win.Buttons.GcRadioButton radioSeisen;
        private GrapeCity.Win.Buttons.GcRadioButton radioKakou;
        private GrapeCity.Win.Buttons.GcRadioButton radioTenka;
        private GrapeCity.Win.Editors.GcComboBox cmbSearchFoodGroup;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton4;
        private GrapeCity.Win.Editors.GcTextBox txtSearchFoodNumber;
        private GrapeCity.Win.Editors.GcTextBox txtSearchFoodName;
        private C1.Win.C1FlexGrid.C1FlexGrid flexSearchList;
        private GrapeCity.Win.Buttons.GcButton btnClear;
        private GrapeCity.Win.Buttons.GcButton btnRegist;
        private GrapeCity.Win.Buttons.GcButton btnDelete;
        private GrapeCity.Win.Editors.GcListBox lstUsage;
        private GrapeCity.Win.Editors.GcComboBox cmbTableType;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton5;
        private GrapeCity.Win.Buttons.GcLabel gcLabel1;
        private GrapeCity.Win.Buttons.GcLabel gcLabel2;
        private GrapeCity.Win.Containers.GcContainer containerAllergy;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy30;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy29;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy28;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy27;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy26;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy25;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy24;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy23;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy22;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy21;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy20;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy19;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy18;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy17;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy16;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy15;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy14;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy13;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy12;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy11;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy10;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy09;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy08;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy07;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy06;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy05;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy04;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy03;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy02;
        private GrapeCity.Win.Buttons.GcCheckBox chkAllergy01;
        private MeisterControls.UserControls.IngredientFatty ctrlFatty;
        private MeisterControls.UserControls.IngredientAmino ctrlAmino;
        private MeisterControls.UserControls.IngredientTomato ctrlTomato;
        private MeisterControls.UserControls.IngredientCar ctrlCar;
        private GrapeCity.Win.Buttons.GcLabel lblFoodRecordCount;
        private GrapeCity.Win.Editors.GcIme gcIme1;
        private GrapeCity.Win.Buttons.GcLabel gcLabel3;
        private GrapeCity.Win.Editors.GcComboBox cmbSource;
        private GrapeCity.Win.Editors.DropDownButton dropDownButton3;
        private GrapeCity.Win.Buttons.GcLabel lblUsed;
        private GrapeCity.Win.Buttons.GcLabel lblMark1;
        private GrapeCity.Win.Buttons.GcLabel lblMark2;
    }

}
