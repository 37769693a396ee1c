namespace NutritionOrder.UserControls
{
    partial class OrderCompany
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderCompany));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPlural = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtZipCode = new System.Windows.Forms.MaskedTextBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCompanyID = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblTel = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblPref = new System.Windows.Forms.Label();
            this.txtPref = new System.Windows.Forms.TextBox();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblChargeName = new System.Windows.Forms.Label();
            this.txtChargeName = new System.Windows.Forms.TextBox();
            this.lblPostName = new System.Windows.Forms.Label();
            this.txtPostName = new System.Windows.Forms.TextBox();
            this.lblCompaniName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.grdCompany = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOrderInput = new System.Windows.Forms.Button();
            this.btnOrderOutput = new System.Windows.Forms.Button();
            this.cmbDecimalPoint = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.txtOwnZipCode = new System.Windows.Forms.MaskedTextBox();
            this.btnOwnCancel = new System.Windows.Forms.Button();
            this.cmbScrappageRate = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbFractions = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnOwnRegist = new System.Windows.Forms.Button();
            this.txtOwnRemarks = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOwnEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOwnFax = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOwnTel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOwnAddress2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOwnAddress1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOwnPref = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtOwnChargeName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOwnPostName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOwnCompanyName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimalPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScrappageRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFractions)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(255)))), ((int)(((byte)(212)))));
            this.panel1.Controls.Add(this.chkPlural);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtZipCode);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtCompanyID);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnRegist);
            this.panel1.Controls.Add(this.txtRemarks);
            this.panel1.Controls.Add(this.lblRemarks);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.txtEmail);
            this.panel1.Controls.Add(this.lblFax);
            this.panel1.Controls.Add(this.txtFax);
            this.panel1.Controls.Add(this.lblTel);
            this.panel1.Controls.Add(this.txtTel);
            this.panel1.Controls.Add(this.lblAddress2);
            this.panel1.Controls.Add(this.txtAddress2);
            this.panel1.Controls.Add(this.lblAddress1);
            this.panel1.Controls.Add(this.txtAddress1);
            this.panel1.Controls.Add(this.lblPref);
            this.panel1.Controls.Add(this.txtPref);
            this.panel1.Controls.Add(this.lblZipCode);
            this.panel1.Controls.Add(this.lblChargeName);
            this.panel1.Controls.Add(this.txtChargeName);
            this.panel1.Controls.Add(this.lblPostName);
            this.panel1.Controls.Add(this.txtPostName);
            this.panel1.Controls.Add(this.lblCompaniName);
            this.panel1.Controls.Add(this.txtCompanyName);
            this.panel1.Controls.Add(this.grdCompany);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(579, 580);
            this.panel1.TabIndex = 79;
            // 
            // chkPlural
            // 
            this.chkPlural.AutoSize = true;
            this.chkPlural.Location = new System.Drawing.Point(327, 17);
            this.chkPlural.Name = "chkPlural";
            this.chkPlural.Size = new System.Drawing.Size(219, 16);
            this.chkPlural.TabIndex = 135;
            this.chkPlural.Text = "一食材に複数業者あるもののみ表示する";
            this.chkPlural.UseVisualStyleBackColor = true;
            this.chkPlural.CheckedChanged += new System.EventHandler(this.chkPlural_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(241, 352);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(51, 22);
            this.btnSearch.TabIndex = 134;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtZipCode
            // 
            this.txtZipCode.Location = new System.Drawing.Point(83, 411);
            this.txtZipCode.Mask = "000-0000";
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.Size = new System.Drawing.Size(84, 19);
            this.txtZipCode.TabIndex = 112;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnNew.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNew.Location = new System.Drawing.Point(459, 352);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(51, 22);
            this.btnNew.TabIndex = 133;
            this.btnNew.Text = "新規";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label17.Location = new System.Drawing.Point(20, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 12);
            this.label17.TabIndex = 132;
            this.label17.Text = "\u3000仕入業者\u3000";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(306, 358);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 12);
            this.label16.TabIndex = 131;
            this.label16.Text = "仕入先ID";
            // 
            // txtCompanyID
            // 
            this.txtCompanyID.BackColor = System.Drawing.SystemColors.Window;
            this.txtCompanyID.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCompanyID.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtCompanyID.Location = new System.Drawing.Point(369, 355);
            this.txtCompanyID.MaxLength = 100;
            this.txtCompanyID.Name = "txtCompanyID";
            this.txtCompanyID.ReadOnly = true;
            this.txtCompanyID.Size = new System.Drawing.Size(84, 19);
            this.txtCompanyID.TabIndex = 105;
            this.txtCompanyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnDelete.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete.Location = new System.Drawing.Point(461, 540);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 27);
            this.btnDelete.TabIndex = 129;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnRegist.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegist.Location = new System.Drawing.Point(461, 507);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(96, 27);
            this.btnRegist.TabIndex = 128;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRemarks.Location = new System.Drawing.Point(83, 518);
            this.txtRemarks.MaxLength = 1000;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(337, 49);
            this.txtRemarks.TabIndex = 126;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRemarks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemarks.Location = new System.Drawing.Point(19, 521);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(33, 13);
            this.lblRemarks.TabIndex = 127;
            this.lblRemarks.Text = "備考";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(20, 496);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(57, 12);
            this.lblEmail.TabIndex = 125;
            this.lblEmail.Text = "電子メール";
            // 
            // txtEmail
            // 
            this.txtEmail.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtEmail.Location = new System.Drawing.Point(83, 493);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(209, 19);
            this.txtEmail.TabIndex = 124;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(306, 464);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(24, 12);
            this.lblFax.TabIndex = 123;
            this.lblFax.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFax.Location = new System.Drawing.Point(369, 461);
            this.txtFax.MaxLength = 30;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(134, 19);
            this.txtFax.TabIndex = 122;
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(20, 464);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(53, 12);
            this.lblTel.TabIndex = 121;
            this.lblTel.Text = "電話番号";
            // 
            // txtTel
            // 
            this.txtTel.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtTel.Location = new System.Drawing.Point(83, 461);
            this.txtTel.MaxLength = 30;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(134, 19);
            this.txtTel.TabIndex = 120;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(306, 439);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(54, 12);
            this.lblAddress2.TabIndex = 119;
            this.lblAddress2.Text = "ビル名など";
            // 
            // txtAddress2
            // 
            this.txtAddress2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAddress2.Location = new System.Drawing.Point(369, 436);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(196, 19);
            this.txtAddress2.TabIndex = 118;
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(20, 439);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(29, 12);
            this.lblAddress1.TabIndex = 117;
            this.lblAddress1.Text = "住所";
            // 
            // txtAddress1
            // 
            this.txtAddress1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAddress1.Location = new System.Drawing.Point(83, 436);
            this.txtAddress1.MaxLength = 250;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(209, 19);
            this.txtAddress1.TabIndex = 116;
            // 
            // lblPref
            // 
            this.lblPref.AutoSize = true;
            this.lblPref.Location = new System.Drawing.Point(199, 414);
            this.lblPref.Name = "lblPref";
            this.lblPref.Size = new System.Drawing.Size(29, 12);
            this.lblPref.TabIndex = 115;
            this.lblPref.Text = "県名";
            // 
            // txtPref
            // 
            this.txtPref.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtPref.Location = new System.Drawing.Point(262, 411);
            this.txtPref.MaxLength = 20;
            this.txtPref.Name = "txtPref";
            this.txtPref.Size = new System.Drawing.Size(84, 19);
            this.txtPref.TabIndex = 114;
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Location = new System.Drawing.Point(20, 414);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(53, 12);
            this.lblZipCode.TabIndex = 113;
            this.lblZipCode.Text = "郵便番号";
            // 
            // lblChargeName
            // 
            this.lblChargeName.AutoSize = true;
            this.lblChargeName.Location = new System.Drawing.Point(306, 383);
            this.lblChargeName.Name = "lblChargeName";
            this.lblChargeName.Size = new System.Drawing.Size(53, 12);
            this.lblChargeName.TabIndex = 111;
            this.lblChargeName.Text = "担当者名";
            // 
            // txtChargeName
            // 
            this.txtChargeName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtChargeName.Location = new System.Drawing.Point(369, 380);
            this.txtChargeName.MaxLength = 50;
            this.txtChargeName.Name = "txtChargeName";
            this.txtChargeName.Size = new System.Drawing.Size(196, 19);
            this.txtChargeName.TabIndex = 110;
            // 
            // lblPostName
            // 
            this.lblPostName.AutoSize = true;
            this.lblPostName.Location = new System.Drawing.Point(20, 383);
            this.lblPostName.Name = "lblPostName";
            this.lblPostName.Size = new System.Drawing.Size(41, 12);
            this.lblPostName.TabIndex = 109;
            this.lblPostName.Text = "部署名";
            // 
            // txtPostName
            // 
            this.txtPostName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtPostName.Location = new System.Drawing.Point(83, 380);
            this.txtPostName.MaxLength = 50;
            this.txtPostName.Name = "txtPostName";
            this.txtPostName.Size = new System.Drawing.Size(209, 19);
            this.txtPostName.TabIndex = 108;
            // 
            // lblCompaniName
            // 
            this.lblCompaniName.AutoSize = true;
            this.lblCompaniName.Location = new System.Drawing.Point(20, 358);
            this.lblCompaniName.Name = "lblCompaniName";
            this.lblCompaniName.Size = new System.Drawing.Size(41, 12);
            this.lblCompaniName.TabIndex = 107;
            this.lblCompaniName.Text = "会社名";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtCompanyName.Location = new System.Drawing.Point(83, 355);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(152, 19);
            this.txtCompanyName.TabIndex = 106;
            // 
            // grdCompany
            // 
            this.grdCompany.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdCompany.AllowEditing = false;
            this.grdCompany.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdCompany.ColumnInfo = resources.GetString("grdCompany.ColumnInfo");
            this.grdCompany.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdCompany.Location = new System.Drawing.Point(22, 39);
            this.grdCompany.Name = "grdCompany";
            this.grdCompany.Rows.Count = 13;
            this.grdCompany.Rows.DefaultSize = 18;
            this.grdCompany.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdCompany.Size = new System.Drawing.Size(535, 277);
            this.grdCompany.StyleInfo = resources.GetString("grdCompany.StyleInfo");
            this.grdCompany.TabIndex = 104;
            this.grdCompany.Click += new System.EventHandler(this.grdCompany_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(255)))), ((int)(((byte)(212)))));
            this.panel2.Controls.Add(this.btnOrderInput);
            this.panel2.Controls.Add(this.btnOrderOutput);
            this.panel2.Controls.Add(this.cmbDecimalPoint);
            this.panel2.Controls.Add(this.txtOwnZipCode);
            this.panel2.Controls.Add(this.btnOwnCancel);
            this.panel2.Controls.Add(this.cmbScrappageRate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.cmbFractions);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.btnOwnRegist);
            this.panel2.Controls.Add(this.txtOwnRemarks);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtOwnEmail);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtOwnFax);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtOwnTel);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtOwnAddress2);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txtOwnAddress1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtOwnPref);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtOwnChargeName);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtOwnPostName);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtOwnCompanyName);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Location = new System.Drawing.Point(612, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(542, 580);
            this.panel2.TabIndex = 80;
            // 
            // btnOrderInput
            // 
            this.btnOrderInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOrderInput.Location = new System.Drawing.Point(360, 539);
            this.btnOrderInput.Name = "btnOrderInput";
            this.btnOrderInput.Size = new System.Drawing.Size(161, 24);
            this.btnOrderInput.TabIndex = 167;
            this.btnOrderInput.Text = "発注原価情報 取込";
            this.btnOrderInput.UseVisualStyleBackColor = false;
            this.btnOrderInput.Click += new System.EventHandler(this.btnOrderInput_Click);
            // 
            // btnOrderOutput
            // 
            this.btnOrderOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOrderOutput.Location = new System.Drawing.Point(360, 507);
            this.btnOrderOutput.Name = "btnOrderOutput";
            this.btnOrderOutput.Size = new System.Drawing.Size(161, 24);
            this.btnOrderOutput.TabIndex = 166;
            this.btnOrderOutput.Text = "発注原価情報 出力";
            this.btnOrderOutput.UseVisualStyleBackColor = false;
            this.btnOrderOutput.Click += new System.EventHandler(this.btnOrderOutput_Click);
            // 
            // cmbDecimalPoint
            // 
            this.cmbDecimalPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDecimalPoint.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbDecimalPoint.Location = new System.Drawing.Point(158, 456);
            this.cmbDecimalPoint.MaxDropDownItems = 20;
            this.cmbDecimalPoint.Name = "cmbDecimalPoint";
            this.cmbDecimalPoint.Size = new System.Drawing.Size(115, 20);
            this.cmbDecimalPoint.TabIndex = 165;
            this.cmbDecimalPoint.UseCompatibleDrawing = true;
            this.cmbDecimalPoint.Value = "";
            // 
            // txtOwnZipCode
            // 
            this.txtOwnZipCode.Location = new System.Drawing.Point(124, 125);
            this.txtOwnZipCode.Mask = "000-0000";
            this.txtOwnZipCode.Name = "txtOwnZipCode";
            this.txtOwnZipCode.Size = new System.Drawing.Size(84, 19);
            this.txtOwnZipCode.TabIndex = 139;
            // 
            // btnOwnCancel
            // 
            this.btnOwnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnOwnCancel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOwnCancel.Location = new System.Drawing.Point(425, 452);
            this.btnOwnCancel.Name = "btnOwnCancel";
            this.btnOwnCancel.Size = new System.Drawing.Size(96, 27);
            this.btnOwnCancel.TabIndex = 164;
            this.btnOwnCancel.Text = "取消";
            this.btnOwnCancel.UseVisualStyleBackColor = false;
            this.btnOwnCancel.Click += new System.EventHandler(this.btnOwnCancel_Click);
            // 
            // cmbScrappageRate
            // 
            this.cmbScrappageRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScrappageRate.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbScrappageRate.Location = new System.Drawing.Point(158, 426);
            this.cmbScrappageRate.MaxDropDownItems = 20;
            this.cmbScrappageRate.Name = "cmbScrappageRate";
            this.cmbScrappageRate.Size = new System.Drawing.Size(115, 20);
            this.cmbScrappageRate.TabIndex = 157;
            this.cmbScrappageRate.UseCompatibleDrawing = true;
            this.cmbScrappageRate.Value = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(61, 429);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 163;
            this.label15.Text = "廃棄率";
            // 
            // cmbFractions
            // 
            this.cmbFractions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFractions.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFractions.Location = new System.Drawing.Point(158, 400);
            this.cmbFractions.MaxDropDownItems = 20;
            this.cmbFractions.Name = "cmbFractions";
            this.cmbFractions.Size = new System.Drawing.Size(115, 20);
            this.cmbFractions.TabIndex = 156;
            this.cmbFractions.UseCompatibleDrawing = true;
            this.cmbFractions.Value = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(61, 403);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 161;
            this.label14.Text = "端数計算";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(61, 461);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 158;
            this.label12.Text = "原価計算小数点";
            // 
            // btnOwnRegist
            // 
            this.btnOwnRegist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnOwnRegist.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOwnRegist.Location = new System.Drawing.Point(425, 419);
            this.btnOwnRegist.Name = "btnOwnRegist";
            this.btnOwnRegist.Size = new System.Drawing.Size(96, 27);
            this.btnOwnRegist.TabIndex = 158;
            this.btnOwnRegist.Text = "登録";
            this.btnOwnRegist.UseVisualStyleBackColor = false;
            this.btnOwnRegist.Click += new System.EventHandler(this.btnOwnRegist_Click);
            // 
            // txtOwnRemarks
            // 
            this.txtOwnRemarks.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOwnRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnRemarks.Location = new System.Drawing.Point(124, 300);
            this.txtOwnRemarks.MaxLength = 1000;
            this.txtOwnRemarks.Multiline = true;
            this.txtOwnRemarks.Name = "txtOwnRemarks";
            this.txtOwnRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOwnRemarks.Size = new System.Drawing.Size(337, 81);
            this.txtOwnRemarks.TabIndex = 154;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(60, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 155;
            this.label1.Text = "備考";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 278);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 153;
            this.label2.Text = "電子メール";
            // 
            // txtOwnEmail
            // 
            this.txtOwnEmail.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOwnEmail.Location = new System.Drawing.Point(124, 275);
            this.txtOwnEmail.MaxLength = 50;
            this.txtOwnEmail.Name = "txtOwnEmail";
            this.txtOwnEmail.Size = new System.Drawing.Size(134, 19);
            this.txtOwnEmail.TabIndex = 152;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 253);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 12);
            this.label3.TabIndex = 151;
            this.label3.Text = "Fax";
            // 
            // txtOwnFax
            // 
            this.txtOwnFax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOwnFax.Location = new System.Drawing.Point(124, 250);
            this.txtOwnFax.MaxLength = 30;
            this.txtOwnFax.Name = "txtOwnFax";
            this.txtOwnFax.Size = new System.Drawing.Size(134, 19);
            this.txtOwnFax.TabIndex = 150;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(61, 228);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 149;
            this.label4.Text = "電話番号";
            // 
            // txtOwnTel
            // 
            this.txtOwnTel.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOwnTel.Location = new System.Drawing.Point(124, 225);
            this.txtOwnTel.MaxLength = 30;
            this.txtOwnTel.Name = "txtOwnTel";
            this.txtOwnTel.Size = new System.Drawing.Size(134, 19);
            this.txtOwnTel.TabIndex = 148;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(61, 203);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.TabIndex = 147;
            this.label5.Text = "ビル名など";
            // 
            // txtOwnAddress2
            // 
            this.txtOwnAddress2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnAddress2.Location = new System.Drawing.Point(124, 200);
            this.txtOwnAddress2.MaxLength = 50;
            this.txtOwnAddress2.Name = "txtOwnAddress2";
            this.txtOwnAddress2.Size = new System.Drawing.Size(209, 19);
            this.txtOwnAddress2.TabIndex = 146;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(61, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 145;
            this.label6.Text = "住所";
            // 
            // txtOwnAddress1
            // 
            this.txtOwnAddress1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnAddress1.Location = new System.Drawing.Point(124, 175);
            this.txtOwnAddress1.MaxLength = 250;
            this.txtOwnAddress1.Name = "txtOwnAddress1";
            this.txtOwnAddress1.Size = new System.Drawing.Size(209, 19);
            this.txtOwnAddress1.TabIndex = 144;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(61, 153);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 143;
            this.label7.Text = "県名";
            // 
            // txtOwnPref
            // 
            this.txtOwnPref.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnPref.Location = new System.Drawing.Point(124, 150);
            this.txtOwnPref.MaxLength = 20;
            this.txtOwnPref.Name = "txtOwnPref";
            this.txtOwnPref.Size = new System.Drawing.Size(84, 19);
            this.txtOwnPref.TabIndex = 142;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(61, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 141;
            this.label8.Text = "郵便番号";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(61, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 139;
            this.label9.Text = "担当者名";
            // 
            // txtOwnChargeName
            // 
            this.txtOwnChargeName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnChargeName.Location = new System.Drawing.Point(124, 100);
            this.txtOwnChargeName.MaxLength = 50;
            this.txtOwnChargeName.Name = "txtOwnChargeName";
            this.txtOwnChargeName.Size = new System.Drawing.Size(209, 19);
            this.txtOwnChargeName.TabIndex = 138;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(61, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 137;
            this.label10.Text = "部署名";
            // 
            // txtOwnPostName
            // 
            this.txtOwnPostName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnPostName.Location = new System.Drawing.Point(124, 75);
            this.txtOwnPostName.MaxLength = 50;
            this.txtOwnPostName.Name = "txtOwnPostName";
            this.txtOwnPostName.Size = new System.Drawing.Size(209, 19);
            this.txtOwnPostName.TabIndex = 136;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(61, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 135;
            this.label11.Text = "会社名";
            // 
            // txtOwnCompanyName
            // 
            this.txtOwnCompanyName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtOwnCompanyName.Location = new System.Drawing.Point(124, 50);
            this.txtOwnCompanyName.MaxLength = 50;
            this.txtOwnCompanyName.Name = "txtOwnCompanyName";
            this.txtOwnCompanyName.Size = new System.Drawing.Size(209, 19);
            this.txtOwnCompanyName.TabIndex = 134;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label18.Location = new System.Drawing.Point(28, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 12);
            this.label18.TabIndex = 133;
            this.label18.Text = "\u3000自社\u3000";
            // 
            // OrderCompany
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "OrderCompany";
            this.Size = new System.Drawing.Size(1171, 595);
            this.VisibleChanged += new System.EventHandler(this.OrderCompany_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDecimalPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScrappageRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFractions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCompanyID;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblAddress1;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblPref;
        private System.Windows.Forms.TextBox txtPref;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.Label lblChargeName;
        private System.Windows.Forms.TextBox txtChargeName;
        private System.Windows.Forms.Label lblPostName;
        private System.Windows.Forms.TextBox txtPostName;
        private System.Windows.Forms.Label lblCompaniName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private C1.Win.C1FlexGrid.C1FlexGrid grdCompany;
        private System.Windows.Forms.Panel panel2;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbScrappageRate;
        private System.Windows.Forms.Label label15;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFractions;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnOwnRegist;
        private System.Windows.Forms.TextBox txtOwnRemarks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOwnEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOwnFax;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOwnTel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtOwnAddress2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOwnAddress1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOwnPref;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtOwnChargeName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOwnPostName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOwnCompanyName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnOwnCancel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.MaskedTextBox txtZipCode;
        private System.Windows.Forms.MaskedTextBox txtOwnZipCode;
        private System.Windows.Forms.CheckBox chkPlural;
        private System.Windows.Forms.Button btnSearch;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbDecimalPoint;
        private System.Windows.Forms.Button btnOrderOutput;
        private System.Windows.Forms.Button btnOrderInput;
    }
}
