namespace NutritionPersonalInf.Forms
{
    partial class IntakeRecord
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntakeRecord));
            this.grdItemMenuList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.picMenuImage = new System.Windows.Forms.PictureBox();
            this.grdMealNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdMenuList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblMealNutrient = new System.Windows.Forms.Label();
            this.btnDate1 = new System.Windows.Forms.Button();
            this.btnDate2 = new System.Windows.Forms.Button();
            this.btnDate3 = new System.Windows.Forms.Button();
            this.btnDate4 = new System.Windows.Forms.Button();
            this.btnDate5 = new System.Windows.Forms.Button();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNutrientDetail = new System.Windows.Forms.Button();
            this.boxSearch = new System.Windows.Forms.GroupBox();
            this.txtKeyword3 = new System.Windows.Forms.TextBox();
            this.txtKeyword2 = new System.Windows.Forms.TextBox();
            this.txtKeyword1 = new System.Windows.Forms.TextBox();
            this.cboClassificationSeason = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboMinorDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboMajorDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboClassificationCooking = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblClassificationMeterial = new System.Windows.Forms.Label();
            this.cboClassificationKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblMajorDivision = new System.Windows.Forms.Label();
            this.lblClassificationCooking = new System.Windows.Forms.Label();
            this.cboClassificationMeterial = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblClassificationSeason = new System.Windows.Forms.Label();
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblMinorDivision = new System.Windows.Forms.Label();
            this.lblClassificationKind = new System.Windows.Forms.Label();
            this.dtMenuDate = new GrapeCity.Win.Input.Interop.Date();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblHistoryData = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemMenuList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).BeginInit();
            this.boxSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMinorDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMajorDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationCooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationMeterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate)).BeginInit();
            this.SuspendLayout();
            // 
            // grdItemMenuList
            // 
            this.grdItemMenuList.ColumnInfo = resources.GetString("grdItemMenuList.ColumnInfo");
            this.grdItemMenuList.ExtendLastCol = true;
            this.grdItemMenuList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdItemMenuList.Location = new System.Drawing.Point(499, 48);
            this.grdItemMenuList.Name = "grdItemMenuList";
            this.grdItemMenuList.Rows.Count = 30;
            this.grdItemMenuList.Rows.DefaultSize = 16;
            this.grdItemMenuList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdItemMenuList.Size = new System.Drawing.Size(371, 484);
            this.grdItemMenuList.StyleInfo = resources.GetString("grdItemMenuList.StyleInfo");
            this.grdItemMenuList.TabIndex = 16;
            this.grdItemMenuList.Click += new System.EventHandler(this.grdItemMenuList_Click);
            this.grdItemMenuList.DoubleClick += new System.EventHandler(this.grdItemMenuList_DoubleClick);
            this.grdItemMenuList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdItemMenuList_KeyUp);
            // 
            // picMenuImage
            // 
            this.picMenuImage.BackColor = System.Drawing.Color.White;
            this.picMenuImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picMenuImage.Location = new System.Drawing.Point(332, 48);
            this.picMenuImage.Name = "picMenuImage";
            this.picMenuImage.Size = new System.Drawing.Size(145, 145);
            this.picMenuImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMenuImage.TabIndex = 87;
            this.picMenuImage.TabStop = false;
            // 
            // grdMealNutrient
            // 
            this.grdMealNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMealNutrient.AllowEditing = false;
            this.grdMealNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMealNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMealNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMealNutrient.ColumnInfo = resources.GetString("grdMealNutrient.ColumnInfo");
            this.grdMealNutrient.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdMealNutrient.Location = new System.Drawing.Point(65, 375);
            this.grdMealNutrient.Name = "grdMealNutrient";
            this.grdMealNutrient.Rows.Count = 6;
            this.grdMealNutrient.Rows.DefaultSize = 16;
            this.grdMealNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMealNutrient.Size = new System.Drawing.Size(258, 92);
            this.grdMealNutrient.StyleInfo = resources.GetString("grdMealNutrient.StyleInfo");
            this.grdMealNutrient.TabIndex = 3;
            this.grdMealNutrient.TabStop = false;
            this.grdMealNutrient.Visible = false;
            // 
            // grdMenuList
            // 
            this.grdMenuList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMenuList.AllowEditing = false;
            this.grdMenuList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Free;
            this.grdMenuList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMenuList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMenuList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMenuList.ColumnInfo = "16,0,0,0,0,80,Columns:0{Name:\"TimeID\";}\t1{Name:\"MenuName\";}\t";
            this.grdMenuList.ExtendLastCol = true;
            this.grdMenuList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdMenuList.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdMenuList.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.grdMenuList.Location = new System.Drawing.Point(12, 88);
            this.grdMenuList.Name = "grdMenuList";
            this.grdMenuList.Rows.DefaultSize = 16;
            this.grdMenuList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMenuList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdMenuList.Size = new System.Drawing.Size(299, 347);
            this.grdMenuList.StyleInfo = resources.GetString("grdMenuList.StyleInfo");
            this.grdMenuList.TabIndex = 2;
            this.grdMenuList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMenuList_MouseDown);
            // 
            // lblMealNutrient
            // 
            this.lblMealNutrient.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMealNutrient.Location = new System.Drawing.Point(12, 438);
            this.lblMealNutrient.Name = "lblMealNutrient";
            this.lblMealNutrient.Size = new System.Drawing.Size(85, 13);
            this.lblMealNutrient.TabIndex = 102;
            this.lblMealNutrient.Text = "時間毎栄養量";
            this.lblMealNutrient.Visible = false;
            // 
            // btnDate1
            // 
            this.btnDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate1.Location = new System.Drawing.Point(12, 34);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.Size = new System.Drawing.Size(55, 22);
            this.btnDate1.TabIndex = 20;
            this.btnDate1.Text = "１日目";
            this.btnDate1.UseVisualStyleBackColor = false;
            this.btnDate1.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnDate2
            // 
            this.btnDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate2.Location = new System.Drawing.Point(73, 34);
            this.btnDate2.Name = "btnDate2";
            this.btnDate2.Size = new System.Drawing.Size(55, 22);
            this.btnDate2.TabIndex = 21;
            this.btnDate2.Text = "２日目";
            this.btnDate2.UseVisualStyleBackColor = false;
            this.btnDate2.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnDate3
            // 
            this.btnDate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate3.Location = new System.Drawing.Point(134, 34);
            this.btnDate3.Name = "btnDate3";
            this.btnDate3.Size = new System.Drawing.Size(55, 22);
            this.btnDate3.TabIndex = 22;
            this.btnDate3.Text = "３日目";
            this.btnDate3.UseVisualStyleBackColor = false;
            this.btnDate3.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnDate4
            // 
            this.btnDate4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate4.Location = new System.Drawing.Point(195, 34);
            this.btnDate4.Name = "btnDate4";
            this.btnDate4.Size = new System.Drawing.Size(55, 22);
            this.btnDate4.TabIndex = 23;
            this.btnDate4.Text = "４日目";
            this.btnDate4.UseVisualStyleBackColor = false;
            this.btnDate4.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnDate5
            // 
            this.btnDate5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate5.Location = new System.Drawing.Point(256, 34);
            this.btnDate5.Name = "btnDate5";
            this.btnDate5.Size = new System.Drawing.Size(55, 22);
            this.btnDate5.TabIndex = 24;
            this.btnDate5.Text = "５日目";
            this.btnDate5.UseVisualStyleBackColor = false;
            this.btnDate5.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnRegistration.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegistration.Location = new System.Drawing.Point(698, 548);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(83, 27);
            this.btnRegistration.TabIndex = 18;
            this.btnRegistration.Text = "登録";
            this.btnRegistration.UseVisualStyleBackColor = false;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(787, 548);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 27);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.Location = new System.Drawing.Point(512, 535);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(55, 22);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNutrientDetail
            // 
            this.btnNutrientDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnNutrientDetail.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnNutrientDetail.Location = new System.Drawing.Point(48, 546);
            this.btnNutrientDetail.Name = "btnNutrientDetail";
            this.btnNutrientDetail.Size = new System.Drawing.Size(113, 25);
            this.btnNutrientDetail.TabIndex = 4;
            this.btnNutrientDetail.Text = "栄養詳細";
            this.btnNutrientDetail.UseVisualStyleBackColor = false;
            this.btnNutrientDetail.Visible = false;
            this.btnNutrientDetail.Click += new System.EventHandler(this.btnNutrientDetail_Click);
            // 
            // boxSearch
            // 
            this.boxSearch.Controls.Add(this.txtKeyword3);
            this.boxSearch.Controls.Add(this.txtKeyword2);
            this.boxSearch.Controls.Add(this.txtKeyword1);
            this.boxSearch.Controls.Add(this.cboClassificationSeason);
            this.boxSearch.Controls.Add(this.cboMinorDivision);
            this.boxSearch.Controls.Add(this.cboMajorDivision);
            this.boxSearch.Controls.Add(this.cboClassificationCooking);
            this.boxSearch.Controls.Add(this.lblClassificationMeterial);
            this.boxSearch.Controls.Add(this.cboClassificationKind);
            this.boxSearch.Controls.Add(this.lblMajorDivision);
            this.boxSearch.Controls.Add(this.lblClassificationCooking);
            this.boxSearch.Controls.Add(this.cboClassificationMeterial);
            this.boxSearch.Controls.Add(this.lblClassificationSeason);
            this.boxSearch.Controls.Add(this.lblKeyword);
            this.boxSearch.Controls.Add(this.lblMinorDivision);
            this.boxSearch.Controls.Add(this.lblClassificationKind);
            this.boxSearch.Location = new System.Drawing.Point(317, 199);
            this.boxSearch.Name = "boxSearch";
            this.boxSearch.Size = new System.Drawing.Size(176, 373);
            this.boxSearch.TabIndex = 6;
            this.boxSearch.TabStop = false;
            this.boxSearch.Text = "検索条件";
            // 
            // txtKeyword3
            // 
            this.txtKeyword3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKeyword3.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKeyword3.Location = new System.Drawing.Point(12, 176);
            this.txtKeyword3.Name = "txtKeyword3";
            this.txtKeyword3.Size = new System.Drawing.Size(148, 19);
            this.txtKeyword3.TabIndex = 11;
            this.txtKeyword3.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
            // 
            // txtKeyword2
            // 
            this.txtKeyword2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKeyword2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKeyword2.Location = new System.Drawing.Point(12, 150);
            this.txtKeyword2.Name = "txtKeyword2";
            this.txtKeyword2.Size = new System.Drawing.Size(148, 19);
            this.txtKeyword2.TabIndex = 10;
            this.txtKeyword2.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
            // 
            // txtKeyword1
            // 
            this.txtKeyword1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtKeyword1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtKeyword1.Location = new System.Drawing.Point(12, 124);
            this.txtKeyword1.Name = "txtKeyword1";
            this.txtKeyword1.Size = new System.Drawing.Size(148, 19);
            this.txtKeyword1.TabIndex = 9;
            this.txtKeyword1.TextChanged += new System.EventHandler(this.txtKeyword_TextChanged);
            // 
            // cboClassificationSeason
            // 
            this.cboClassificationSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationSeason.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationSeason.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationSeason.ItemTip = true;
            this.cboClassificationSeason.Location = new System.Drawing.Point(12, 227);
            this.cboClassificationSeason.Name = "cboClassificationSeason";
            this.cboClassificationSeason.Size = new System.Drawing.Size(148, 20);
            this.cboClassificationSeason.TabIndex = 12;
            this.cboClassificationSeason.UseCompatibleDrawing = true;
            this.cboClassificationSeason.Value = "";
            this.cboClassificationSeason.SelectedIndexChanged += new System.EventHandler(this.cboClassificationSeason_SelectedIndexChanged);
            // 
            // cboMinorDivision
            // 
            this.cboMinorDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMinorDivision.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboMinorDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboMinorDivision.Location = new System.Drawing.Point(12, 77);
            this.cboMinorDivision.Name = "cboMinorDivision";
            this.cboMinorDivision.Size = new System.Drawing.Size(148, 20);
            this.cboMinorDivision.TabIndex = 8;
            this.cboMinorDivision.UseCompatibleDrawing = true;
            this.cboMinorDivision.Value = "";
            this.cboMinorDivision.SelectedIndexChanged += new System.EventHandler(this.cboMinorDivision_SelectedIndexChanged);
            // 
            // cboMajorDivision
            // 
            this.cboMajorDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMajorDivision.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboMajorDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboMajorDivision.ItemTip = true;
            this.cboMajorDivision.Location = new System.Drawing.Point(12, 33);
            this.cboMajorDivision.Name = "cboMajorDivision";
            this.cboMajorDivision.ScrollBarMode = GrapeCity.Win.Input.Interop.ScrollBarMode.Fixed;
            this.cboMajorDivision.Size = new System.Drawing.Size(148, 20);
            this.cboMajorDivision.TabIndex = 7;
            this.cboMajorDivision.UseCompatibleDrawing = true;
            this.cboMajorDivision.Value = "";
            this.cboMajorDivision.SelectedIndexChanged += new System.EventHandler(this.cboMajorDivision_SelectedIndexChanged);
            // 
            // cboClassificationCooking
            // 
            this.cboClassificationCooking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationCooking.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationCooking.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationCooking.ItemTip = true;
            this.cboClassificationCooking.Location = new System.Drawing.Point(12, 347);
            this.cboClassificationCooking.Name = "cboClassificationCooking";
            this.cboClassificationCooking.Size = new System.Drawing.Size(148, 20);
            this.cboClassificationCooking.TabIndex = 15;
            this.cboClassificationCooking.UseCompatibleDrawing = true;
            this.cboClassificationCooking.Value = "";
            this.cboClassificationCooking.SelectedIndexChanged += new System.EventHandler(this.cboClassificationCooking_SelectedIndexChanged);
            // 
            // lblClassificationMeterial
            // 
            this.lblClassificationMeterial.AutoSize = true;
            this.lblClassificationMeterial.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationMeterial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationMeterial.Location = new System.Drawing.Point(12, 292);
            this.lblClassificationMeterial.Name = "lblClassificationMeterial";
            this.lblClassificationMeterial.Size = new System.Drawing.Size(77, 12);
            this.lblClassificationMeterial.TabIndex = 113;
            this.lblClassificationMeterial.Text = "分類（材料別）";
            // 
            // cboClassificationKind
            // 
            this.cboClassificationKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationKind.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationKind.ItemTip = true;
            this.cboClassificationKind.Location = new System.Drawing.Point(12, 266);
            this.cboClassificationKind.Name = "cboClassificationKind";
            this.cboClassificationKind.Size = new System.Drawing.Size(148, 20);
            this.cboClassificationKind.TabIndex = 13;
            this.cboClassificationKind.UseCompatibleDrawing = true;
            this.cboClassificationKind.Value = "";
            this.cboClassificationKind.SelectedIndexChanged += new System.EventHandler(this.cboClassificationKind_SelectedIndexChanged);
            // 
            // lblMajorDivision
            // 
            this.lblMajorDivision.AutoSize = true;
            this.lblMajorDivision.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMajorDivision.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMajorDivision.Location = new System.Drawing.Point(12, 18);
            this.lblMajorDivision.Name = "lblMajorDivision";
            this.lblMajorDivision.Size = new System.Drawing.Size(41, 12);
            this.lblMajorDivision.TabIndex = 115;
            this.lblMajorDivision.Text = "大分類";
            // 
            // lblClassificationCooking
            // 
            this.lblClassificationCooking.AutoSize = true;
            this.lblClassificationCooking.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationCooking.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationCooking.Location = new System.Drawing.Point(12, 332);
            this.lblClassificationCooking.Name = "lblClassificationCooking";
            this.lblClassificationCooking.Size = new System.Drawing.Size(77, 12);
            this.lblClassificationCooking.TabIndex = 112;
            this.lblClassificationCooking.Text = "分類（調理別）";
            // 
            // cboClassificationMeterial
            // 
            this.cboClassificationMeterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassificationMeterial.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboClassificationMeterial.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboClassificationMeterial.ItemTip = true;
            this.cboClassificationMeterial.Location = new System.Drawing.Point(12, 307);
            this.cboClassificationMeterial.Name = "cboClassificationMeterial";
            this.cboClassificationMeterial.Size = new System.Drawing.Size(148, 20);
            this.cboClassificationMeterial.TabIndex = 14;
            this.cboClassificationMeterial.UseCompatibleDrawing = true;
            this.cboClassificationMeterial.Value = "";
            this.cboClassificationMeterial.SelectedIndexChanged += new System.EventHandler(this.cboClassificationMeterial_SelectedIndexChanged);
            // 
            // lblClassificationSeason
            // 
            this.lblClassificationSeason.AutoSize = true;
            this.lblClassificationSeason.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationSeason.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationSeason.Location = new System.Drawing.Point(12, 212);
            this.lblClassificationSeason.Name = "lblClassificationSeason";
            this.lblClassificationSeason.Size = new System.Drawing.Size(77, 12);
            this.lblClassificationSeason.TabIndex = 116;
            this.lblClassificationSeason.Text = "分類（季節別）";
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKeyword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKeyword.Location = new System.Drawing.Point(12, 109);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(53, 12);
            this.lblKeyword.TabIndex = 117;
            this.lblKeyword.Text = "キーワード";
            // 
            // lblMinorDivision
            // 
            this.lblMinorDivision.AutoSize = true;
            this.lblMinorDivision.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMinorDivision.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMinorDivision.Location = new System.Drawing.Point(12, 62);
            this.lblMinorDivision.Name = "lblMinorDivision";
            this.lblMinorDivision.Size = new System.Drawing.Size(41, 12);
            this.lblMinorDivision.TabIndex = 114;
            this.lblMinorDivision.Text = "小分類";
            // 
            // lblClassificationKind
            // 
            this.lblClassificationKind.AutoSize = true;
            this.lblClassificationKind.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClassificationKind.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClassificationKind.Location = new System.Drawing.Point(12, 251);
            this.lblClassificationKind.Name = "lblClassificationKind";
            this.lblClassificationKind.Size = new System.Drawing.Size(77, 12);
            this.lblClassificationKind.TabIndex = 111;
            this.lblClassificationKind.Text = "分類（種類別）";
            // 
            // dtMenuDate
            // 
            this.dtMenuDate.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtMenuDate.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtMenuDate.DropDownCalendar.TodayImage = null;
            this.dtMenuDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtMenuDate.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtMenuDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate.Location = new System.Drawing.Point(12, 62);
            this.dtMenuDate.Name = "dtMenuDate";
            this.dtMenuDate.Size = new System.Drawing.Size(92, 20);
            this.dtMenuDate.TabIndex = 1;
            this.dtMenuDate.Value = null;
            this.dtMenuDate.ValueChanged += new System.EventHandler(this.dtMenuDate_ValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSearch.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(167, 546);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 25);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "一日献立取込";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblHistoryData
            // 
            this.lblHistoryData.AutoSize = true;
            this.lblHistoryData.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHistoryData.Location = new System.Drawing.Point(12, 9);
            this.lblHistoryData.Name = "lblHistoryData";
            this.lblHistoryData.Size = new System.Drawing.Size(307, 12);
            this.lblHistoryData.TabIndex = 296;
            this.lblHistoryData.Text = "\u3000指導日：ｙｙｙｙ年mm月dd日\u3000患者様（性別：年齢）\u3000主病名\u3000";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRemarks.Location = new System.Drawing.Point(10, 450);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(22, 12);
            this.lblRemarks.TabIndex = 298;
            this.lblRemarks.Text = "メモ";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRemarks.Location = new System.Drawing.Point(12, 465);
            this.txtRemarks.MaxLength = 500;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(299, 75);
            this.txtRemarks.TabIndex = 3;
            this.txtRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            // 
            // IntakeRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.CancelButton = this.btnClear;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClientSize = new System.Drawing.Size(888, 588);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblHistoryData);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dtMenuDate);
            this.Controls.Add(this.boxSearch);
            this.Controls.Add(this.btnNutrientDetail);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDate5);
            this.Controls.Add(this.btnDate4);
            this.Controls.Add(this.btnDate3);
            this.Controls.Add(this.btnDate2);
            this.Controls.Add(this.btnDate1);
            this.Controls.Add(this.grdMenuList);
            this.Controls.Add(this.picMenuImage);
            this.Controls.Add(this.grdItemMenuList);
            this.Controls.Add(this.lblMealNutrient);
            this.Controls.Add(this.grdMealNutrient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntakeRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "食事記録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IntakeRecord_FormClosing);
            this.Load += new System.EventHandler(this.IntakeRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdItemMenuList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).EndInit();
            this.boxSearch.ResumeLayout(false);
            this.boxSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMinorDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMajorDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationCooking)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboClassificationMeterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtMenuDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grdItemMenuList;
        private System.Windows.Forms.PictureBox picMenuImage;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMealNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenuList;
        private System.Windows.Forms.Label lblMealNutrient;
        private System.Windows.Forms.Button btnDate1;
        private System.Windows.Forms.Button btnDate2;
        private System.Windows.Forms.Button btnDate3;
        private System.Windows.Forms.Button btnDate4;
        private System.Windows.Forms.Button btnDate5;
        private System.Windows.Forms.Button btnRegistration;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNutrientDetail;
        private System.Windows.Forms.GroupBox boxSearch;
        private System.Windows.Forms.TextBox txtKeyword3;
        private System.Windows.Forms.TextBox txtKeyword2;
        private System.Windows.Forms.TextBox txtKeyword1;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboMinorDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboMajorDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboClassificationCooking;
        private System.Windows.Forms.Label lblClassificationMeterial;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboClassificationKind;
        private System.Windows.Forms.Label lblMajorDivision;
        private System.Windows.Forms.Label lblClassificationCooking;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboClassificationMeterial;
        private System.Windows.Forms.Label lblClassificationSeason;
        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.Label lblMinorDivision;
        private System.Windows.Forms.Label lblClassificationKind;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboClassificationSeason;
        private GrapeCity.Win.Input.Interop.Date dtMenuDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblHistoryData;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
    }
}
