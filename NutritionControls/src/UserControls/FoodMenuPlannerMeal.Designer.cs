namespace NutritionControls.UserControls
{
    partial class FoodMenuPlannerMeal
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoodMenuPlannerMeal));
            this.pnlOneMeal = new System.Windows.Forms.Panel();
            this.lblId = new System.Windows.Forms.Label();
            this.lblImageCheck = new System.Windows.Forms.Label();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.cboNoOfPersons = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.lblNoOfPersons = new System.Windows.Forms.Label();
            this.dtMenuDate = new System.Windows.Forms.DateTimePicker();
            this.cboFoodKind = new System.Windows.Forms.ComboBox();
            this.cboScrappageFlg = new System.Windows.Forms.ComboBox();
            this.lblFoodKind = new System.Windows.Forms.Label();
            this.grdMealNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdItemNutrient = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdMenuList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.picMenuImage = new System.Windows.Forms.PictureBox();
            this.lblMealNutrient = new System.Windows.Forms.Label();
            this.lblItemNutrient = new System.Windows.Forms.Label();
            this.lblMenuList = new System.Windows.Forms.Label();
            this.btnImage = new System.Windows.Forms.Button();
            this.lblFoodNutrient = new System.Windows.Forms.Label();
            this.pnlOneMeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemNutrient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlOneMeal
            // 
            this.pnlOneMeal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.pnlOneMeal.Controls.Add(this.lblId);
            this.pnlOneMeal.Controls.Add(this.lblImageCheck);
            this.pnlOneMeal.Controls.Add(this.txtMenuName);
            this.pnlOneMeal.Controls.Add(this.cboNoOfPersons);
            this.pnlOneMeal.Controls.Add(this.lblMenuName);
            this.pnlOneMeal.Controls.Add(this.lblNoOfPersons);
            this.pnlOneMeal.Controls.Add(this.dtMenuDate);
            this.pnlOneMeal.Controls.Add(this.cboFoodKind);
            this.pnlOneMeal.Controls.Add(this.cboScrappageFlg);
            this.pnlOneMeal.Controls.Add(this.lblFoodKind);
            this.pnlOneMeal.Controls.Add(this.grdMealNutrient);
            this.pnlOneMeal.Controls.Add(this.grdFoodNutrient);
            this.pnlOneMeal.Controls.Add(this.grdItemNutrient);
            this.pnlOneMeal.Controls.Add(this.grdMenuList);
            this.pnlOneMeal.Controls.Add(this.grdFoodList);
            this.pnlOneMeal.Controls.Add(this.picMenuImage);
            this.pnlOneMeal.Controls.Add(this.lblMealNutrient);
            this.pnlOneMeal.Controls.Add(this.lblItemNutrient);
            this.pnlOneMeal.Controls.Add(this.lblMenuList);
            this.pnlOneMeal.Controls.Add(this.btnImage);
            this.pnlOneMeal.Controls.Add(this.lblFoodNutrient);
            this.pnlOneMeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOneMeal.Location = new System.Drawing.Point(0, 0);
            this.pnlOneMeal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlOneMeal.Name = "pnlOneMeal";
            this.pnlOneMeal.Size = new System.Drawing.Size(807, 600);
            this.pnlOneMeal.TabIndex = 24;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblId.Location = new System.Drawing.Point(4, 32);
            this.lblId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(0, 13);
            this.lblId.TabIndex = 105;
            this.lblId.Visible = false;
            // 
            // lblImageCheck
            // 
            this.lblImageCheck.Location = new System.Drawing.Point(16, 45);
            this.lblImageCheck.Name = "lblImageCheck";
            this.lblImageCheck.Size = new System.Drawing.Size(21, 21);
            this.lblImageCheck.TabIndex = 104;
            this.lblImageCheck.Click += new System.EventHandler(this.lblImageCheck_Click);
            // 
            // txtMenuName
            // 
            this.txtMenuName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(469, 10);
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(211, 20);
            this.txtMenuName.TabIndex = 82;
            this.txtMenuName.TextChanged += new System.EventHandler(this.txtMenuName_TextChanged);
            // 
            // cboNoOfPersons
            // 
            this.cboNoOfPersons.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboNoOfPersons.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboNoOfPersons.Location = new System.Drawing.Point(735, 10);
            this.cboNoOfPersons.Name = "cboNoOfPersons";
            this.cboNoOfPersons.Size = new System.Drawing.Size(59, 20);
            this.cboNoOfPersons.TabIndex = 88;
            this.cboNoOfPersons.TextHAlign = GrapeCity.Win.Input.Interop.AlignHorizontal.Center;
            this.cboNoOfPersons.TextVAlign = GrapeCity.Win.Input.Interop.AlignVertical.Middle;
            this.cboNoOfPersons.Value = "";
            this.cboNoOfPersons.SelectedIndexChanged += new System.EventHandler(this.cboNoOfPersons_SelectedIndexChanged);
            this.cboNoOfPersons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboNoOfPersons_KeyPress);
            this.cboNoOfPersons.Leave += new System.EventHandler(this.cboNoOfPersons_Leave);
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMenuName.Location = new System.Drawing.Point(421, 14);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblMenuName.TabIndex = 87;
            this.lblMenuName.Text = "献立名";
            // 
            // lblNoOfPersons
            // 
            this.lblNoOfPersons.AutoSize = true;
            this.lblNoOfPersons.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNoOfPersons.Location = new System.Drawing.Point(697, 14);
            this.lblNoOfPersons.Name = "lblNoOfPersons";
            this.lblNoOfPersons.Size = new System.Drawing.Size(33, 13);
            this.lblNoOfPersons.TabIndex = 83;
            this.lblNoOfPersons.Text = "人数";
            // 
            // dtMenuDate
            // 
            this.dtMenuDate.CustomFormat = "yyyy/MM/dd";
            this.dtMenuDate.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dtMenuDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMenuDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtMenuDate.Location = new System.Drawing.Point(11, 10);
            this.dtMenuDate.Name = "dtMenuDate";
            this.dtMenuDate.Size = new System.Drawing.Size(100, 20);
            this.dtMenuDate.TabIndex = 81;
            this.dtMenuDate.ValueChanged += new System.EventHandler(this.dtMenuDate_ValueChanged);
            // 
            // cboFoodKind
            // 
            this.cboFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFoodKind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFoodKind.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboFoodKind.FormattingEnabled = true;
            this.cboFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFoodKind.Location = new System.Drawing.Point(266, 10);
            this.cboFoodKind.Name = "cboFoodKind";
            this.cboFoodKind.Size = new System.Drawing.Size(143, 21);
            this.cboFoodKind.TabIndex = 80;
            this.cboFoodKind.SelectedIndexChanged += new System.EventHandler(this.cboFoodKind_SelectedIndexChanged);
            // 
            // cboScrappageFlg
            // 
            this.cboScrappageFlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScrappageFlg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboScrappageFlg.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cboScrappageFlg.FormattingEnabled = true;
            this.cboScrappageFlg.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboScrappageFlg.Items.AddRange(new object[] {
            "廃棄率有",
            "廃棄率無",
            "重量有 廃棄有",
            "重量有 廃棄無"});
            this.cboScrappageFlg.Location = new System.Drawing.Point(121, 10);
            this.cboScrappageFlg.Name = "cboScrappageFlg";
            this.cboScrappageFlg.Size = new System.Drawing.Size(105, 21);
            this.cboScrappageFlg.TabIndex = 79;
            this.cboScrappageFlg.SelectedIndexChanged += new System.EventHandler(this.cboScrappageFlg_SelectedIndexChanged);
            // 
            // lblFoodKind
            // 
            this.lblFoodKind.AutoSize = true;
            this.lblFoodKind.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodKind.Location = new System.Drawing.Point(233, 14);
            this.lblFoodKind.Name = "lblFoodKind";
            this.lblFoodKind.Size = new System.Drawing.Size(33, 13);
            this.lblFoodKind.TabIndex = 86;
            this.lblFoodKind.Text = "食種";
            // 
            // grdMealNutrient
            // 
            this.grdMealNutrient.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMealNutrient.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMealNutrient.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMealNutrient.BackColor = System.Drawing.Color.White;
            this.grdMealNutrient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMealNutrient.ColumnInfo = resources.GetString("grdMealNutrient.ColumnInfo");
            this.grdMealNutrient.ExtendLastCol = true;
            this.grdMealNutrient.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.grdMealNutrient.Location = new System.Drawing.Point(16, 527);
            this.grdMealNutrient.Name = "grdMealNutrient";
            this.grdMealNutrient.Rows.Count = 4;
            this.grdMealNutrient.Rows.DefaultSize = 15;
            this.grdMealNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdMealNutrient.Size = new System.Drawing.Size(255, 66);
            this.grdMealNutrient.StyleInfo = resources.GetString("grdMealNutrient.StyleInfo");
            this.grdMealNutrient.TabIndex = 78;
            this.grdMealNutrient.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMealNutrient_AfterEdit);
            this.grdMealNutrient.DoubleClick += new System.EventHandler(this.grdMealNutrient_DoubleClick);
            this.grdMealNutrient.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMealNutrient_MouseDown);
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
            this.grdFoodNutrient.ExtendLastCol = true;
            this.grdFoodNutrient.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.grdFoodNutrient.Location = new System.Drawing.Point(300, 575);
            this.grdFoodNutrient.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdFoodNutrient.Name = "grdFoodNutrient";
            this.grdFoodNutrient.Rows.Count = 1;
            this.grdFoodNutrient.Rows.DefaultSize = 15;
            this.grdFoodNutrient.Rows.Fixed = 0;
            this.grdFoodNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFoodNutrient.Size = new System.Drawing.Size(500, 20);
            this.grdFoodNutrient.StyleInfo = resources.GetString("grdFoodNutrient.StyleInfo");
            this.grdFoodNutrient.TabIndex = 77;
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
            this.grdItemNutrient.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.grdItemNutrient.Location = new System.Drawing.Point(16, 471);
            this.grdItemNutrient.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdItemNutrient.Name = "grdItemNutrient";
            this.grdItemNutrient.Rows.Count = 2;
            this.grdItemNutrient.Rows.DefaultSize = 15;
            this.grdItemNutrient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdItemNutrient.Size = new System.Drawing.Size(250, 32);
            this.grdItemNutrient.StyleInfo = resources.GetString("grdItemNutrient.StyleInfo");
            this.grdItemNutrient.TabIndex = 76;
            // 
            // grdMenuList
            // 
            this.grdMenuList.AllowAddNew = true;
            this.grdMenuList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdMenuList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdMenuList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMenuList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdMenuList.ColumnInfo = resources.GetString("grdMenuList.ColumnInfo");
            this.grdMenuList.ExtendLastCol = true;
            this.grdMenuList.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grdMenuList.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdMenuList.Location = new System.Drawing.Point(16, 275);
            this.grdMenuList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdMenuList.Name = "grdMenuList";
            this.grdMenuList.Rows.Count = 9;
            this.grdMenuList.Rows.DefaultSize = 17;
            this.grdMenuList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMenuList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdMenuList.Size = new System.Drawing.Size(250, 172);
            this.grdMenuList.StyleInfo = resources.GetString("grdMenuList.StyleInfo");
            this.grdMenuList.TabIndex = 31;
            this.grdMenuList.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.grdMenuList_BeforeDoubleClick);
            this.grdMenuList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMenuList_BeforeEdit);
            this.grdMenuList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMenuList_AfterEdit);
            this.grdMenuList.ChangeEdit += new System.EventHandler(this.grdMenuList_ChangeEdit);
            this.grdMenuList.Click += new System.EventHandler(this.grdMenuList_Click);
            this.grdMenuList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMenuList_MouseDown);
            // 
            // grdFoodList
            // 
            this.grdFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.grdFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodList.ColumnInfo = resources.GetString("grdFoodList.ColumnInfo");
            this.grdFoodList.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grdFoodList.Location = new System.Drawing.Point(300, 45);
            this.grdFoodList.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdFoodList.Name = "grdFoodList";
            this.grdFoodList.Rows.Count = 30;
            this.grdFoodList.Rows.DefaultSize = 17;
            this.grdFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodList.Size = new System.Drawing.Size(500, 512);
            this.grdFoodList.StyleInfo = resources.GetString("grdFoodList.StyleInfo");
            this.grdFoodList.TabIndex = 30;
            this.grdFoodList.EnterCell += new System.EventHandler(this.grdFoodList_EnterCell);
            this.grdFoodList.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_BeforeEdit);
            this.grdFoodList.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_AfterEdit);
            this.grdFoodList.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodList_SetupEditor);
            this.grdFoodList.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdFoodList_ValidateEdit);
            this.grdFoodList.ChangeEdit += new System.EventHandler(this.grdFoodList_ChangeEdit);
            this.grdFoodList.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.grdFoodList_KeyPressEdit);
            this.grdFoodList.Click += new System.EventHandler(this.grdFoodList_Click);
            this.grdFoodList.DoubleClick += new System.EventHandler(this.grdFoodList_DoubleClick);
            this.grdFoodList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdFoodList_KeyPress);
            this.grdFoodList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodList_MouseDown);
            // 
            // picMenuImage
            // 
            this.picMenuImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(249)))), ((int)(((byte)(179)))));
            this.picMenuImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picMenuImage.Location = new System.Drawing.Point(40, 45);
            this.picMenuImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picMenuImage.Name = "picMenuImage";
            this.picMenuImage.Size = new System.Drawing.Size(210, 175);
            this.picMenuImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMenuImage.TabIndex = 14;
            this.picMenuImage.TabStop = false;
            this.picMenuImage.Tag = "";
            this.picMenuImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picMenuImage_MouseDown);
            // 
            // lblMealNutrient
            // 
            this.lblMealNutrient.AutoSize = true;
            this.lblMealNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMealNutrient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMealNutrient.Location = new System.Drawing.Point(16, 511);
            this.lblMealNutrient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMealNutrient.Name = "lblMealNutrient";
            this.lblMealNutrient.Size = new System.Drawing.Size(85, 13);
            this.lblMealNutrient.TabIndex = 10;
            this.lblMealNutrient.Text = "時間毎栄養量";
            // 
            // lblItemNutrient
            // 
            this.lblItemNutrient.AutoSize = true;
            this.lblItemNutrient.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemNutrient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblItemNutrient.Location = new System.Drawing.Point(16, 455);
            this.lblItemNutrient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemNutrient.Name = "lblItemNutrient";
            this.lblItemNutrient.Size = new System.Drawing.Size(72, 13);
            this.lblItemNutrient.TabIndex = 13;
            this.lblItemNutrient.Text = "一品栄養量";
            // 
            // lblMenuList
            // 
            this.lblMenuList.AutoSize = true;
            this.lblMenuList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMenuList.Location = new System.Drawing.Point(16, 260);
            this.lblMenuList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMenuList.Name = "lblMenuList";
            this.lblMenuList.Size = new System.Drawing.Size(46, 13);
            this.lblMenuList.TabIndex = 12;
            this.lblMenuList.Text = "献立名";
            this.lblMenuList.Visible = false;
            // 
            // btnImage
            // 
            this.btnImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImage.Location = new System.Drawing.Point(118, 225);
            this.btnImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(55, 25);
            this.btnImage.TabIndex = 9;
            this.btnImage.Text = "画像";
            this.btnImage.UseVisualStyleBackColor = false;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // lblFoodNutrient
            // 
            this.lblFoodNutrient.AutoSize = true;
            this.lblFoodNutrient.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFoodNutrient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFoodNutrient.Location = new System.Drawing.Point(297, 560);
            this.lblFoodNutrient.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFoodNutrient.Name = "lblFoodNutrient";
            this.lblFoodNutrient.Size = new System.Drawing.Size(72, 13);
            this.lblFoodNutrient.TabIndex = 11;
            this.lblFoodNutrient.Text = "基本栄養素";
            // 
            // FoodMenuPlannerMeal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(247)))), ((int)(((byte)(221)))));
            this.Controls.Add(this.pnlOneMeal);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FoodMenuPlannerMeal";
            this.Size = new System.Drawing.Size(807, 600);
            this.pnlOneMeal.ResumeLayout(false);
            this.pnlOneMeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboNoOfPersons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMealNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItemNutrient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenuList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOneMeal;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblImageCheck;
        private System.Windows.Forms.TextBox txtMenuName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboNoOfPersons;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.Label lblNoOfPersons;
        private System.Windows.Forms.DateTimePicker dtMenuDate;
        private System.Windows.Forms.ComboBox cboFoodKind;
        private System.Windows.Forms.ComboBox cboScrappageFlg;
        private System.Windows.Forms.Label lblFoodKind;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMealNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdItemNutrient;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenuList;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodList;
        private System.Windows.Forms.PictureBox picMenuImage;
        private System.Windows.Forms.Label lblMealNutrient;
        private System.Windows.Forms.Label lblItemNutrient;
        private System.Windows.Forms.Label lblMenuList;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.Label lblFoodNutrient;
    }
}
