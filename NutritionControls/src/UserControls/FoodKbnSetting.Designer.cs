namespace NutritionControls.UserControls
{
    partial class FoodKbnSetting
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoodKbnSetting));
            this.gcTabControl1 = new GrapeCity.Win.Containers.GcTabControl();
            this.gcTabPage1 = new GrapeCity.Win.Containers.GcTabPage();
            this.pnlFoodKbnSetting = new System.Windows.Forms.Panel();
            this.btnFoodKindKbnMasterCancel = new System.Windows.Forms.Button();
            this.btnFoodKindKbnMasterOk = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFoodKindKbn = new System.Windows.Forms.Label();
            this.grdFoodKindKbnMaster = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnResetSetting = new System.Windows.Forms.Button();
            this.btnResetMaster = new System.Windows.Forms.Button();
            this.btnRegistMaster = new System.Windows.Forms.Button();
            this.grdFoodKbnMaster = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblUFoodUnit2 = new System.Windows.Forms.Label();
            this.cboUFoodKbn = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblUFoodUnit1 = new System.Windows.Forms.Label();
            this.btnUnSelectMenuAll = new System.Windows.Forms.Button();
            this.btnSelectMenuAll = new System.Windows.Forms.Button();
            this.cboSFoodGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.grdFoodKbnSetting = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRegistSetting = new System.Windows.Forms.Button();
            this.gcTabPage2 = new GrapeCity.Win.Containers.GcTabPage();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlBord = new System.Windows.Forms.Panel();
            this.lblName20 = new System.Windows.Forms.Label();
            this.lblName19 = new System.Windows.Forms.Label();
            this.lblName18 = new System.Windows.Forms.Label();
            this.lblName17 = new System.Windows.Forms.Label();
            this.lblName16 = new System.Windows.Forms.Label();
            this.lblName15 = new System.Windows.Forms.Label();
            this.lblName14 = new System.Windows.Forms.Label();
            this.lblName13 = new System.Windows.Forms.Label();
            this.lblName12 = new System.Windows.Forms.Label();
            this.lblName11 = new System.Windows.Forms.Label();
            this.lblName10 = new System.Windows.Forms.Label();
            this.lblName09 = new System.Windows.Forms.Label();
            this.lblName08 = new System.Windows.Forms.Label();
            this.lblName07 = new System.Windows.Forms.Label();
            this.lblName06 = new System.Windows.Forms.Label();
            this.lblName05 = new System.Windows.Forms.Label();
            this.lblName04 = new System.Windows.Forms.Label();
            this.lblName03 = new System.Windows.Forms.Label();
            this.lblName02 = new System.Windows.Forms.Label();
            this.lblName01 = new System.Windows.Forms.Label();
            this.btnClear20 = new System.Windows.Forms.Button();
            this.btnClear19 = new System.Windows.Forms.Button();
            this.btnClear18 = new System.Windows.Forms.Button();
            this.btnClear17 = new System.Windows.Forms.Button();
            this.btnClear16 = new System.Windows.Forms.Button();
            this.grdGroup20 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup19 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup18 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup17 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup16 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear15 = new System.Windows.Forms.Button();
            this.grdGroup15 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear14 = new System.Windows.Forms.Button();
            this.grdGroup14 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear13 = new System.Windows.Forms.Button();
            this.grdGroup13 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear12 = new System.Windows.Forms.Button();
            this.grdGroup12 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear11 = new System.Windows.Forms.Button();
            this.grdGroup11 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear10 = new System.Windows.Forms.Button();
            this.btnClear09 = new System.Windows.Forms.Button();
            this.btnClear08 = new System.Windows.Forms.Button();
            this.btnClear07 = new System.Windows.Forms.Button();
            this.btnClear06 = new System.Windows.Forms.Button();
            this.grdGroup10 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup09 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup08 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup07 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdGroup06 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear05 = new System.Windows.Forms.Button();
            this.grdGroup05 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear04 = new System.Windows.Forms.Button();
            this.grdGroup04 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear03 = new System.Windows.Forms.Button();
            this.grdGroup03 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear02 = new System.Windows.Forms.Button();
            this.grdGroup02 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear01 = new System.Windows.Forms.Button();
            this.grdGroup01 = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).BeginInit();
            this.gcTabControl1.SuspendLayout();
            this.gcTabPage1.SuspendLayout();
            this.pnlFoodKbnSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindKbnMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKbnMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUFoodKbn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKbnSetting)).BeginInit();
            this.gcTabPage2.SuspendLayout();
            this.pnlBord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup01)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTabControl1
            // 
            this.gcTabControl1.Appearance = GrapeCity.Win.Containers.TabAppearance.Button;
            this.gcTabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabControl1.Flat = true;
            this.gcTabControl1.Location = new System.Drawing.Point(2, 0);
            this.gcTabControl1.Name = "gcTabControl1";
            this.gcTabControl1.NavigatorStyle = new GrapeCity.Win.Containers.NavigatorStyle(System.Drawing.Color.Empty, System.Drawing.Color.Empty, GrapeCity.Win.Containers.VisualStyle.Custom, GrapeCity.Win.Containers.TabNavigatorType.ScrollButton, new System.Drawing.Size(0, 0), "", "", "", "");
            this.gcTabControl1.Size = new System.Drawing.Size(1177, 583);
            this.gcTabControl1.TabIndex = 109;
            this.gcTabControl1.TabPages.Add(this.gcTabPage1);
            this.gcTabControl1.TabPages.Add(this.gcTabPage2);
            this.gcTabControl1.TabSpace = 10;
            // 
            // gcTabPage1
            // 
            this.gcTabPage1.Controls.Add(this.pnlFoodKbnSetting);
            this.gcTabPage1.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage1.Name = "gcTabPage1";
            this.gcTabPage1.Size = new System.Drawing.Size(1169, 556);
            this.gcTabPage1.TabIndex = 0;
            this.gcTabPage1.Text = "食品群分類設定";
            this.gcTabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlFoodKbnSetting
            // 
            this.pnlFoodKbnSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.pnlFoodKbnSetting.Controls.Add(this.btnFoodKindKbnMasterCancel);
            this.pnlFoodKbnSetting.Controls.Add(this.btnFoodKindKbnMasterOk);
            this.pnlFoodKbnSetting.Controls.Add(this.label2);
            this.pnlFoodKbnSetting.Controls.Add(this.lblFoodKindKbn);
            this.pnlFoodKbnSetting.Controls.Add(this.grdFoodKindKbnMaster);
            this.pnlFoodKbnSetting.Controls.Add(this.btnResetSetting);
            this.pnlFoodKbnSetting.Controls.Add(this.btnResetMaster);
            this.pnlFoodKbnSetting.Controls.Add(this.btnRegistMaster);
            this.pnlFoodKbnSetting.Controls.Add(this.grdFoodKbnMaster);
            this.pnlFoodKbnSetting.Controls.Add(this.lblUFoodUnit2);
            this.pnlFoodKbnSetting.Controls.Add(this.cboUFoodKbn);
            this.pnlFoodKbnSetting.Controls.Add(this.lblUFoodUnit1);
            this.pnlFoodKbnSetting.Controls.Add(this.btnUnSelectMenuAll);
            this.pnlFoodKbnSetting.Controls.Add(this.btnSelectMenuAll);
            this.pnlFoodKbnSetting.Controls.Add(this.cboSFoodGroup);
            this.pnlFoodKbnSetting.Controls.Add(this.lblFoodGroup);
            this.pnlFoodKbnSetting.Controls.Add(this.grdFoodKbnSetting);
            this.pnlFoodKbnSetting.Controls.Add(this.btnRegistSetting);
            this.pnlFoodKbnSetting.Location = new System.Drawing.Point(0, 0);
            this.pnlFoodKbnSetting.Name = "pnlFoodKbnSetting";
            this.pnlFoodKbnSetting.Size = new System.Drawing.Size(1104, 600);
            this.pnlFoodKbnSetting.TabIndex = 109;
            // 
            // btnFoodKindKbnMasterCancel
            // 
            this.btnFoodKindKbnMasterCancel.AutoSize = true;
            this.btnFoodKindKbnMasterCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFoodKindKbnMasterCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFoodKindKbnMasterCancel.Location = new System.Drawing.Point(298, 408);
            this.btnFoodKindKbnMasterCancel.Name = "btnFoodKindKbnMasterCancel";
            this.btnFoodKindKbnMasterCancel.Size = new System.Drawing.Size(55, 24);
            this.btnFoodKindKbnMasterCancel.TabIndex = 129;
            this.btnFoodKindKbnMasterCancel.Text = "取消";
            this.btnFoodKindKbnMasterCancel.UseVisualStyleBackColor = false;
            this.btnFoodKindKbnMasterCancel.Click += new System.EventHandler(this.btnFoodKindKbnMasterCancel_Click);
            // 
            // btnFoodKindKbnMasterOk
            // 
            this.btnFoodKindKbnMasterOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFoodKindKbnMasterOk.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFoodKindKbnMasterOk.Location = new System.Drawing.Point(239, 408);
            this.btnFoodKindKbnMasterOk.Name = "btnFoodKindKbnMasterOk";
            this.btnFoodKindKbnMasterOk.Size = new System.Drawing.Size(55, 23);
            this.btnFoodKindKbnMasterOk.TabIndex = 130;
            this.btnFoodKindKbnMasterOk.Text = "登録";
            this.btnFoodKindKbnMasterOk.UseVisualStyleBackColor = false;
            this.btnFoodKindKbnMasterOk.Click += new System.EventHandler(this.btnFoodKindKbnMasterOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.75F);
            this.label2.Location = new System.Drawing.Point(763, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 128;
            this.label2.Text = "食品群分類名";
            // 
            // lblFoodKindKbn
            // 
            this.lblFoodKindKbn.BackColor = System.Drawing.Color.White;
            this.lblFoodKindKbn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFoodKindKbn.Location = new System.Drawing.Point(848, 8);
            this.lblFoodKindKbn.Name = "lblFoodKindKbn";
            this.lblFoodKindKbn.Size = new System.Drawing.Size(130, 20);
            this.lblFoodKindKbn.TabIndex = 127;
            this.lblFoodKindKbn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grdFoodKindKbnMaster
            // 
            this.grdFoodKindKbnMaster.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodKindKbnMaster.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodKindKbnMaster.ColumnInfo = "1,0,0,0,0,85,Columns:0{Width:198;AllowSorting:False;Name:\"FoodKbnName\";Caption:\"食品" +
    "群分類名称\";AllowDragging:False;AllowResizing:False;StyleFixed:\"TextAlign:CenterCenter" +
    ";\";}\t";
            this.grdFoodKindKbnMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdFoodKindKbnMaster.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdFoodKindKbnMaster.Location = new System.Drawing.Point(216, 41);
            this.grdFoodKindKbnMaster.Name = "grdFoodKindKbnMaster";
            this.grdFoodKindKbnMaster.Rows.Count = 21;
            this.grdFoodKindKbnMaster.Rows.DefaultSize = 17;
            this.grdFoodKindKbnMaster.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFoodKindKbnMaster.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdFoodKindKbnMaster.Size = new System.Drawing.Size(170, 360);
            this.grdFoodKindKbnMaster.StyleInfo = resources.GetString("grdFoodKindKbnMaster.StyleInfo");
            this.grdFoodKindKbnMaster.TabIndex = 126;
            this.grdFoodKindKbnMaster.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodKindKbnMaster_BeforeEdit);
            this.grdFoodKindKbnMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodKindKbnMaster_MouseDown);
            // 
            // btnResetSetting
            // 
            this.btnResetSetting.AutoSize = true;
            this.btnResetSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnResetSetting.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnResetSetting.Location = new System.Drawing.Point(928, 505);
            this.btnResetSetting.Name = "btnResetSetting";
            this.btnResetSetting.Size = new System.Drawing.Size(55, 24);
            this.btnResetSetting.TabIndex = 117;
            this.btnResetSetting.Text = "取消";
            this.btnResetSetting.UseVisualStyleBackColor = false;
            this.btnResetSetting.Click += new System.EventHandler(this.btnResetSetting_Click);
            // 
            // btnResetMaster
            // 
            this.btnResetMaster.AutoSize = true;
            this.btnResetMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnResetMaster.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnResetMaster.Location = new System.Drawing.Point(110, 407);
            this.btnResetMaster.Name = "btnResetMaster";
            this.btnResetMaster.Size = new System.Drawing.Size(55, 24);
            this.btnResetMaster.TabIndex = 109;
            this.btnResetMaster.Text = "取消";
            this.btnResetMaster.UseVisualStyleBackColor = false;
            this.btnResetMaster.Click += new System.EventHandler(this.btnResetMaster_Click);
            // 
            // btnRegistMaster
            // 
            this.btnRegistMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistMaster.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegistMaster.Location = new System.Drawing.Point(51, 407);
            this.btnRegistMaster.Name = "btnRegistMaster";
            this.btnRegistMaster.Size = new System.Drawing.Size(55, 23);
            this.btnRegistMaster.TabIndex = 110;
            this.btnRegistMaster.Text = "登録";
            this.btnRegistMaster.UseVisualStyleBackColor = false;
            this.btnRegistMaster.Click += new System.EventHandler(this.btnRegistMaster_Click);
            // 
            // grdFoodKbnMaster
            // 
            this.grdFoodKbnMaster.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodKbnMaster.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodKbnMaster.ColumnInfo = resources.GetString("grdFoodKbnMaster.ColumnInfo");
            this.grdFoodKbnMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdFoodKbnMaster.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdFoodKbnMaster.Location = new System.Drawing.Point(3, 39);
            this.grdFoodKbnMaster.Name = "grdFoodKbnMaster";
            this.grdFoodKbnMaster.Rows.Count = 100;
            this.grdFoodKbnMaster.Rows.DefaultSize = 17;
            this.grdFoodKbnMaster.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFoodKbnMaster.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdFoodKbnMaster.Size = new System.Drawing.Size(200, 362);
            this.grdFoodKbnMaster.StyleInfo = resources.GetString("grdFoodKbnMaster.StyleInfo");
            this.grdFoodKbnMaster.TabIndex = 108;
            this.grdFoodKbnMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFoodUnitMaster_MouseDown);
            // 
            // lblUFoodUnit2
            // 
            this.lblUFoodUnit2.AutoSize = true;
            this.lblUFoodUnit2.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.75F);
            this.lblUFoodUnit2.Location = new System.Drawing.Point(692, 513);
            this.lblUFoodUnit2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUFoodUnit2.Name = "lblUFoodUnit2";
            this.lblUFoodUnit2.Size = new System.Drawing.Size(101, 12);
            this.lblUFoodUnit2.TabIndex = 122;
            this.lblUFoodUnit2.Text = "に一括設定する。";
            // 
            // cboUFoodKbn
            // 
            this.cboUFoodKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUFoodKbn.Location = new System.Drawing.Point(532, 510);
            this.cboUFoodKbn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboUFoodKbn.MaxDropDownItems = 20;
            this.cboUFoodKbn.Name = "cboUFoodKbn";
            this.cboUFoodKbn.Size = new System.Drawing.Size(153, 20);
            this.cboUFoodKbn.TabIndex = 116;
            this.cboUFoodKbn.UseCompatibleDrawing = true;
            this.cboUFoodKbn.Value = "";
            this.cboUFoodKbn.SelectedIndexChanged += new System.EventHandler(this.cboUFoodUnit_SelectedIndexChanged);
            // 
            // lblUFoodUnit1
            // 
            this.lblUFoodUnit1.AutoSize = true;
            this.lblUFoodUnit1.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.75F);
            this.lblUFoodUnit1.Location = new System.Drawing.Point(411, 513);
            this.lblUFoodUnit1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUFoodUnit1.Name = "lblUFoodUnit1";
            this.lblUFoodUnit1.Size = new System.Drawing.Size(113, 12);
            this.lblUFoodUnit1.TabIndex = 121;
            this.lblUFoodUnit1.Text = "選択している食品を";
            // 
            // btnUnSelectMenuAll
            // 
            this.btnUnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnUnSelectMenuAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUnSelectMenuAll.Location = new System.Drawing.Point(511, 473);
            this.btnUnSelectMenuAll.Name = "btnUnSelectMenuAll";
            this.btnUnSelectMenuAll.Size = new System.Drawing.Size(80, 25);
            this.btnUnSelectMenuAll.TabIndex = 115;
            this.btnUnSelectMenuAll.Text = "選択解除";
            this.btnUnSelectMenuAll.UseVisualStyleBackColor = false;
            this.btnUnSelectMenuAll.Click += new System.EventHandler(this.btnUnSelectMenuAll_Click);
            // 
            // btnSelectMenuAll
            // 
            this.btnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSelectMenuAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelectMenuAll.Location = new System.Drawing.Point(413, 473);
            this.btnSelectMenuAll.Name = "btnSelectMenuAll";
            this.btnSelectMenuAll.Size = new System.Drawing.Size(80, 25);
            this.btnSelectMenuAll.TabIndex = 114;
            this.btnSelectMenuAll.Text = "すべて選択";
            this.btnSelectMenuAll.UseVisualStyleBackColor = false;
            this.btnSelectMenuAll.Click += new System.EventHandler(this.btnSelectMenuAll_Click);
            // 
            // cboSFoodGroup
            // 
            this.cboSFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSFoodGroup.Location = new System.Drawing.Point(484, 8);
            this.cboSFoodGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cboSFoodGroup.MaxDropDownItems = 20;
            this.cboSFoodGroup.Name = "cboSFoodGroup";
            this.cboSFoodGroup.Size = new System.Drawing.Size(153, 20);
            this.cboSFoodGroup.TabIndex = 112;
            this.cboSFoodGroup.UseCompatibleDrawing = true;
            this.cboSFoodGroup.Value = "";
            this.cboSFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cboSFoodGroup_SelectedIndexChanged);
            this.cboSFoodGroup.Click += new System.EventHandler(this.cboSFoodGroup_Click);
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.75F);
            this.lblFoodGroup.Location = new System.Drawing.Point(411, 13);
            this.lblFoodGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(65, 12);
            this.lblFoodGroup.TabIndex = 119;
            this.lblFoodGroup.Text = "食品群検索";
            // 
            // grdFoodKbnSetting
            // 
            this.grdFoodKbnSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodKbnSetting.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodKbnSetting.ColumnInfo = resources.GetString("grdFoodKbnSetting.ColumnInfo");
            this.grdFoodKbnSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grdFoodKbnSetting.Location = new System.Drawing.Point(413, 39);
            this.grdFoodKbnSetting.Name = "grdFoodKbnSetting";
            this.grdFoodKbnSetting.Rows.DefaultSize = 17;
            this.grdFoodKbnSetting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdFoodKbnSetting.Size = new System.Drawing.Size(675, 421);
            this.grdFoodKbnSetting.StyleInfo = resources.GetString("grdFoodKbnSetting.StyleInfo");
            this.grdFoodKbnSetting.TabIndex = 113;
            this.grdFoodKbnSetting.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFoodUnitSetting_AfterEdit);
            this.grdFoodKbnSetting.Click += new System.EventHandler(this.grdFoodUnitSetting_Click);
            // 
            // btnRegistSetting
            // 
            this.btnRegistSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegistSetting.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegistSetting.Location = new System.Drawing.Point(867, 505);
            this.btnRegistSetting.Name = "btnRegistSetting";
            this.btnRegistSetting.Size = new System.Drawing.Size(55, 23);
            this.btnRegistSetting.TabIndex = 118;
            this.btnRegistSetting.Text = "登録";
            this.btnRegistSetting.UseVisualStyleBackColor = false;
            this.btnRegistSetting.Click += new System.EventHandler(this.btnRegistSetting_Click);
            // 
            // gcTabPage2
            // 
            this.gcTabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.gcTabPage2.Controls.Add(this.btnUpdate);
            this.gcTabPage2.Controls.Add(this.btnOK);
            this.gcTabPage2.Controls.Add(this.pnlBord);
            this.gcTabPage2.Location = new System.Drawing.Point(4, 23);
            this.gcTabPage2.Name = "gcTabPage2";
            this.gcTabPage2.Size = new System.Drawing.Size(1169, 556);
            this.gcTabPage2.TabIndex = 1;
            this.gcTabPage2.Text = "食品群目標";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUpdate.Location = new System.Drawing.Point(602, 530);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(55, 23);
            this.btnUpdate.TabIndex = 150;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(537, 530);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(55, 23);
            this.btnOK.TabIndex = 149;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlBord
            // 
            this.pnlBord.AutoScroll = true;
            this.pnlBord.Controls.Add(this.lblName20);
            this.pnlBord.Controls.Add(this.lblName19);
            this.pnlBord.Controls.Add(this.lblName18);
            this.pnlBord.Controls.Add(this.lblName17);
            this.pnlBord.Controls.Add(this.lblName16);
            this.pnlBord.Controls.Add(this.lblName15);
            this.pnlBord.Controls.Add(this.lblName14);
            this.pnlBord.Controls.Add(this.lblName13);
            this.pnlBord.Controls.Add(this.lblName12);
            this.pnlBord.Controls.Add(this.lblName11);
            this.pnlBord.Controls.Add(this.lblName10);
            this.pnlBord.Controls.Add(this.lblName09);
            this.pnlBord.Controls.Add(this.lblName08);
            this.pnlBord.Controls.Add(this.lblName07);
            this.pnlBord.Controls.Add(this.lblName06);
            this.pnlBord.Controls.Add(this.lblName05);
            this.pnlBord.Controls.Add(this.lblName04);
            this.pnlBord.Controls.Add(this.lblName03);
            this.pnlBord.Controls.Add(this.lblName02);
            this.pnlBord.Controls.Add(this.lblName01);
            this.pnlBord.Controls.Add(this.btnClear20);
            this.pnlBord.Controls.Add(this.btnClear19);
            this.pnlBord.Controls.Add(this.btnClear18);
            this.pnlBord.Controls.Add(this.btnClear17);
            this.pnlBord.Controls.Add(this.btnClear16);
            this.pnlBord.Controls.Add(this.grdGroup20);
            this.pnlBord.Controls.Add(this.grdGroup19);
            this.pnlBord.Controls.Add(this.grdGroup18);
            this.pnlBord.Controls.Add(this.grdGroup17);
            this.pnlBord.Controls.Add(this.grdGroup16);
            this.pnlBord.Controls.Add(this.btnClear15);
            this.pnlBord.Controls.Add(this.grdGroup15);
            this.pnlBord.Controls.Add(this.btnClear14);
            this.pnlBord.Controls.Add(this.grdGroup14);
            this.pnlBord.Controls.Add(this.btnClear13);
            this.pnlBord.Controls.Add(this.grdGroup13);
            this.pnlBord.Controls.Add(this.btnClear12);
            this.pnlBord.Controls.Add(this.grdGroup12);
            this.pnlBord.Controls.Add(this.btnClear11);
            this.pnlBord.Controls.Add(this.grdGroup11);
            this.pnlBord.Controls.Add(this.btnClear10);
            this.pnlBord.Controls.Add(this.btnClear09);
            this.pnlBord.Controls.Add(this.btnClear08);
            this.pnlBord.Controls.Add(this.btnClear07);
            this.pnlBord.Controls.Add(this.btnClear06);
            this.pnlBord.Controls.Add(this.grdGroup10);
            this.pnlBord.Controls.Add(this.grdGroup09);
            this.pnlBord.Controls.Add(this.grdGroup08);
            this.pnlBord.Controls.Add(this.grdGroup07);
            this.pnlBord.Controls.Add(this.grdGroup06);
            this.pnlBord.Controls.Add(this.btnClear05);
            this.pnlBord.Controls.Add(this.grdGroup05);
            this.pnlBord.Controls.Add(this.btnClear04);
            this.pnlBord.Controls.Add(this.grdGroup04);
            this.pnlBord.Controls.Add(this.btnClear03);
            this.pnlBord.Controls.Add(this.grdGroup03);
            this.pnlBord.Controls.Add(this.btnClear02);
            this.pnlBord.Controls.Add(this.grdGroup02);
            this.pnlBord.Controls.Add(this.btnClear01);
            this.pnlBord.Controls.Add(this.grdGroup01);
            this.pnlBord.Location = new System.Drawing.Point(0, 1);
            this.pnlBord.Name = "pnlBord";
            this.pnlBord.Size = new System.Drawing.Size(1169, 526);
            this.pnlBord.TabIndex = 1;
            // 
            // lblName20
            // 
            this.lblName20.BackColor = System.Drawing.Color.White;
            this.lblName20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName20.Location = new System.Drawing.Point(3840, 4);
            this.lblName20.Name = "lblName20";
            this.lblName20.Size = new System.Drawing.Size(190, 19);
            this.lblName20.TabIndex = 147;
            this.lblName20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName19
            // 
            this.lblName19.BackColor = System.Drawing.Color.White;
            this.lblName19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName19.Location = new System.Drawing.Point(3638, 4);
            this.lblName19.Name = "lblName19";
            this.lblName19.Size = new System.Drawing.Size(190, 19);
            this.lblName19.TabIndex = 146;
            this.lblName19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName18
            // 
            this.lblName18.BackColor = System.Drawing.Color.White;
            this.lblName18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName18.Location = new System.Drawing.Point(3436, 4);
            this.lblName18.Name = "lblName18";
            this.lblName18.Size = new System.Drawing.Size(190, 19);
            this.lblName18.TabIndex = 145;
            this.lblName18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName17
            // 
            this.lblName17.BackColor = System.Drawing.Color.White;
            this.lblName17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName17.Location = new System.Drawing.Point(3234, 4);
            this.lblName17.Name = "lblName17";
            this.lblName17.Size = new System.Drawing.Size(190, 19);
            this.lblName17.TabIndex = 144;
            this.lblName17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName16
            // 
            this.lblName16.BackColor = System.Drawing.Color.White;
            this.lblName16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName16.Location = new System.Drawing.Point(3032, 4);
            this.lblName16.Name = "lblName16";
            this.lblName16.Size = new System.Drawing.Size(190, 19);
            this.lblName16.TabIndex = 143;
            this.lblName16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName15
            // 
            this.lblName15.BackColor = System.Drawing.Color.White;
            this.lblName15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName15.Location = new System.Drawing.Point(2830, 4);
            this.lblName15.Name = "lblName15";
            this.lblName15.Size = new System.Drawing.Size(190, 19);
            this.lblName15.TabIndex = 142;
            this.lblName15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName14
            // 
            this.lblName14.BackColor = System.Drawing.Color.White;
            this.lblName14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName14.Location = new System.Drawing.Point(2628, 4);
            this.lblName14.Name = "lblName14";
            this.lblName14.Size = new System.Drawing.Size(190, 19);
            this.lblName14.TabIndex = 141;
            this.lblName14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName13
            // 
            this.lblName13.BackColor = System.Drawing.Color.White;
            this.lblName13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName13.Location = new System.Drawing.Point(2426, 4);
            this.lblName13.Name = "lblName13";
            this.lblName13.Size = new System.Drawing.Size(190, 19);
            this.lblName13.TabIndex = 140;
            this.lblName13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName12
            // 
            this.lblName12.BackColor = System.Drawing.Color.White;
            this.lblName12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName12.Location = new System.Drawing.Point(2224, 4);
            this.lblName12.Name = "lblName12";
            this.lblName12.Size = new System.Drawing.Size(190, 19);
            this.lblName12.TabIndex = 139;
            this.lblName12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName11
            // 
            this.lblName11.BackColor = System.Drawing.Color.White;
            this.lblName11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName11.Location = new System.Drawing.Point(2022, 4);
            this.lblName11.Name = "lblName11";
            this.lblName11.Size = new System.Drawing.Size(190, 19);
            this.lblName11.TabIndex = 138;
            this.lblName11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName10
            // 
            this.lblName10.BackColor = System.Drawing.Color.White;
            this.lblName10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName10.Location = new System.Drawing.Point(1820, 4);
            this.lblName10.Name = "lblName10";
            this.lblName10.Size = new System.Drawing.Size(190, 19);
            this.lblName10.TabIndex = 137;
            this.lblName10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName09
            // 
            this.lblName09.BackColor = System.Drawing.Color.White;
            this.lblName09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName09.Location = new System.Drawing.Point(1618, 4);
            this.lblName09.Name = "lblName09";
            this.lblName09.Size = new System.Drawing.Size(190, 19);
            this.lblName09.TabIndex = 136;
            this.lblName09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName08
            // 
            this.lblName08.BackColor = System.Drawing.Color.White;
            this.lblName08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName08.Location = new System.Drawing.Point(1416, 4);
            this.lblName08.Name = "lblName08";
            this.lblName08.Size = new System.Drawing.Size(190, 19);
            this.lblName08.TabIndex = 135;
            this.lblName08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName07
            // 
            this.lblName07.BackColor = System.Drawing.Color.White;
            this.lblName07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName07.Location = new System.Drawing.Point(1214, 4);
            this.lblName07.Name = "lblName07";
            this.lblName07.Size = new System.Drawing.Size(190, 19);
            this.lblName07.TabIndex = 134;
            this.lblName07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName06
            // 
            this.lblName06.BackColor = System.Drawing.Color.White;
            this.lblName06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName06.Location = new System.Drawing.Point(1012, 3);
            this.lblName06.Name = "lblName06";
            this.lblName06.Size = new System.Drawing.Size(190, 20);
            this.lblName06.TabIndex = 133;
            this.lblName06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName05
            // 
            this.lblName05.BackColor = System.Drawing.Color.White;
            this.lblName05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName05.Location = new System.Drawing.Point(810, 3);
            this.lblName05.Name = "lblName05";
            this.lblName05.Size = new System.Drawing.Size(190, 20);
            this.lblName05.TabIndex = 132;
            this.lblName05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName04
            // 
            this.lblName04.BackColor = System.Drawing.Color.White;
            this.lblName04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName04.Location = new System.Drawing.Point(608, 3);
            this.lblName04.Name = "lblName04";
            this.lblName04.Size = new System.Drawing.Size(190, 20);
            this.lblName04.TabIndex = 131;
            this.lblName04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName03
            // 
            this.lblName03.BackColor = System.Drawing.Color.White;
            this.lblName03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName03.Location = new System.Drawing.Point(406, 3);
            this.lblName03.Name = "lblName03";
            this.lblName03.Size = new System.Drawing.Size(190, 20);
            this.lblName03.TabIndex = 130;
            this.lblName03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName02
            // 
            this.lblName02.BackColor = System.Drawing.Color.White;
            this.lblName02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName02.Location = new System.Drawing.Point(204, 3);
            this.lblName02.Name = "lblName02";
            this.lblName02.Size = new System.Drawing.Size(190, 20);
            this.lblName02.TabIndex = 129;
            this.lblName02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName01
            // 
            this.lblName01.BackColor = System.Drawing.Color.White;
            this.lblName01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName01.Location = new System.Drawing.Point(2, 3);
            this.lblName01.Name = "lblName01";
            this.lblName01.Size = new System.Drawing.Size(190, 20);
            this.lblName01.TabIndex = 128;
            this.lblName01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear20
            // 
            this.btnClear20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear20.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear20.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear20.Location = new System.Drawing.Point(3959, 484);
            this.btnClear20.Name = "btnClear20";
            this.btnClear20.Size = new System.Drawing.Size(55, 22);
            this.btnClear20.TabIndex = 121;
            this.btnClear20.Text = "取消";
            this.btnClear20.UseVisualStyleBackColor = false;
            this.btnClear20.Click += new System.EventHandler(this.btnClear20_Click);
            // 
            // btnClear19
            // 
            this.btnClear19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear19.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear19.Location = new System.Drawing.Point(3757, 485);
            this.btnClear19.Name = "btnClear19";
            this.btnClear19.Size = new System.Drawing.Size(55, 22);
            this.btnClear19.TabIndex = 120;
            this.btnClear19.Text = "取消";
            this.btnClear19.UseVisualStyleBackColor = false;
            this.btnClear19.Click += new System.EventHandler(this.btnClear19_Click);
            // 
            // btnClear18
            // 
            this.btnClear18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear18.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear18.Location = new System.Drawing.Point(3555, 485);
            this.btnClear18.Name = "btnClear18";
            this.btnClear18.Size = new System.Drawing.Size(55, 22);
            this.btnClear18.TabIndex = 119;
            this.btnClear18.Text = "取消";
            this.btnClear18.UseVisualStyleBackColor = false;
            this.btnClear18.Click += new System.EventHandler(this.btnClear18_Click);
            // 
            // btnClear17
            // 
            this.btnClear17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear17.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear17.Location = new System.Drawing.Point(3353, 485);
            this.btnClear17.Name = "btnClear17";
            this.btnClear17.Size = new System.Drawing.Size(55, 22);
            this.btnClear17.TabIndex = 118;
            this.btnClear17.Text = "取消";
            this.btnClear17.UseVisualStyleBackColor = false;
            this.btnClear17.Click += new System.EventHandler(this.btnClear17_Click);
            // 
            // btnClear16
            // 
            this.btnClear16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear16.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear16.Location = new System.Drawing.Point(3153, 485);
            this.btnClear16.Name = "btnClear16";
            this.btnClear16.Size = new System.Drawing.Size(55, 22);
            this.btnClear16.TabIndex = 117;
            this.btnClear16.Text = "取消";
            this.btnClear16.UseVisualStyleBackColor = false;
            this.btnClear16.Click += new System.EventHandler(this.btnClear16_Click);
            // 
            // grdGroup20
            // 
            this.grdGroup20.AutoResize = true;
            this.grdGroup20.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup20.ColumnInfo = resources.GetString("grdGroup20.ColumnInfo");
            this.grdGroup20.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup20.Location = new System.Drawing.Point(3840, 27);
            this.grdGroup20.Name = "grdGroup20";
            this.grdGroup20.Rows.Count = 39;
            this.grdGroup20.Rows.DefaultSize = 18;
            this.grdGroup20.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup20.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup20.Size = new System.Drawing.Size(192, 455);
            this.grdGroup20.StyleInfo = resources.GetString("grdGroup20.StyleInfo");
            this.grdGroup20.TabIndex = 115;
            this.grdGroup20.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup20.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup20_BeforeEdit);
            // 
            // grdGroup19
            // 
            this.grdGroup19.AutoResize = true;
            this.grdGroup19.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup19.ColumnInfo = resources.GetString("grdGroup19.ColumnInfo");
            this.grdGroup19.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup19.Location = new System.Drawing.Point(3638, 27);
            this.grdGroup19.Name = "grdGroup19";
            this.grdGroup19.Rows.Count = 39;
            this.grdGroup19.Rows.DefaultSize = 18;
            this.grdGroup19.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup19.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup19.Size = new System.Drawing.Size(192, 455);
            this.grdGroup19.StyleInfo = resources.GetString("grdGroup19.StyleInfo");
            this.grdGroup19.TabIndex = 113;
            this.grdGroup19.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup19.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup19_BeforeEdit);
            // 
            // grdGroup18
            // 
            this.grdGroup18.AutoResize = true;
            this.grdGroup18.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup18.ColumnInfo = resources.GetString("grdGroup18.ColumnInfo");
            this.grdGroup18.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup18.Location = new System.Drawing.Point(3436, 27);
            this.grdGroup18.Name = "grdGroup18";
            this.grdGroup18.Rows.Count = 39;
            this.grdGroup18.Rows.DefaultSize = 18;
            this.grdGroup18.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup18.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup18.Size = new System.Drawing.Size(192, 455);
            this.grdGroup18.StyleInfo = resources.GetString("grdGroup18.StyleInfo");
            this.grdGroup18.TabIndex = 111;
            this.grdGroup18.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup18.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup18_BeforeEdit);
            // 
            // grdGroup17
            // 
            this.grdGroup17.AutoResize = true;
            this.grdGroup17.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup17.ColumnInfo = resources.GetString("grdGroup17.ColumnInfo");
            this.grdGroup17.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup17.Location = new System.Drawing.Point(3234, 27);
            this.grdGroup17.Name = "grdGroup17";
            this.grdGroup17.Rows.Count = 39;
            this.grdGroup17.Rows.DefaultSize = 18;
            this.grdGroup17.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup17.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup17.Size = new System.Drawing.Size(192, 455);
            this.grdGroup17.StyleInfo = resources.GetString("grdGroup17.StyleInfo");
            this.grdGroup17.TabIndex = 109;
            this.grdGroup17.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup17.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup17_BeforeEdit);
            // 
            // grdGroup16
            // 
            this.grdGroup16.AutoResize = true;
            this.grdGroup16.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup16.ColumnInfo = resources.GetString("grdGroup16.ColumnInfo");
            this.grdGroup16.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup16.Location = new System.Drawing.Point(3032, 27);
            this.grdGroup16.Name = "grdGroup16";
            this.grdGroup16.Rows.Count = 39;
            this.grdGroup16.Rows.DefaultSize = 18;
            this.grdGroup16.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup16.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup16.Size = new System.Drawing.Size(192, 455);
            this.grdGroup16.StyleInfo = resources.GetString("grdGroup16.StyleInfo");
            this.grdGroup16.TabIndex = 107;
            this.grdGroup16.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup16.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup16_BeforeEdit);
            // 
            // btnClear15
            // 
            this.btnClear15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear15.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear15.Location = new System.Drawing.Point(2951, 485);
            this.btnClear15.Name = "btnClear15";
            this.btnClear15.Size = new System.Drawing.Size(55, 22);
            this.btnClear15.TabIndex = 106;
            this.btnClear15.Text = "取消";
            this.btnClear15.UseVisualStyleBackColor = false;
            this.btnClear15.Click += new System.EventHandler(this.btnClear15_Click);
            // 
            // grdGroup15
            // 
            this.grdGroup15.AutoResize = true;
            this.grdGroup15.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup15.ColumnInfo = resources.GetString("grdGroup15.ColumnInfo");
            this.grdGroup15.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup15.Location = new System.Drawing.Point(2830, 27);
            this.grdGroup15.Name = "grdGroup15";
            this.grdGroup15.Rows.Count = 39;
            this.grdGroup15.Rows.DefaultSize = 18;
            this.grdGroup15.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup15.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup15.Size = new System.Drawing.Size(192, 455);
            this.grdGroup15.StyleInfo = resources.GetString("grdGroup15.StyleInfo");
            this.grdGroup15.TabIndex = 104;
            this.grdGroup15.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup15.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup15_BeforeEdit);
            // 
            // btnClear14
            // 
            this.btnClear14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear14.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear14.Location = new System.Drawing.Point(2749, 485);
            this.btnClear14.Name = "btnClear14";
            this.btnClear14.Size = new System.Drawing.Size(55, 22);
            this.btnClear14.TabIndex = 103;
            this.btnClear14.Text = "取消";
            this.btnClear14.UseVisualStyleBackColor = false;
            this.btnClear14.Click += new System.EventHandler(this.btnClear14_Click);
            // 
            // grdGroup14
            // 
            this.grdGroup14.AutoResize = true;
            this.grdGroup14.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup14.ColumnInfo = resources.GetString("grdGroup14.ColumnInfo");
            this.grdGroup14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup14.Location = new System.Drawing.Point(2628, 27);
            this.grdGroup14.Name = "grdGroup14";
            this.grdGroup14.Rows.Count = 39;
            this.grdGroup14.Rows.DefaultSize = 18;
            this.grdGroup14.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup14.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup14.Size = new System.Drawing.Size(192, 455);
            this.grdGroup14.StyleInfo = resources.GetString("grdGroup14.StyleInfo");
            this.grdGroup14.TabIndex = 101;
            this.grdGroup14.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup14.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup14_BeforeEdit);
            // 
            // btnClear13
            // 
            this.btnClear13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear13.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear13.Location = new System.Drawing.Point(2547, 485);
            this.btnClear13.Name = "btnClear13";
            this.btnClear13.Size = new System.Drawing.Size(55, 22);
            this.btnClear13.TabIndex = 100;
            this.btnClear13.Text = "取消";
            this.btnClear13.UseVisualStyleBackColor = false;
            this.btnClear13.Click += new System.EventHandler(this.btnClear13_Click);
            // 
            // grdGroup13
            // 
            this.grdGroup13.AutoResize = true;
            this.grdGroup13.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup13.ColumnInfo = resources.GetString("grdGroup13.ColumnInfo");
            this.grdGroup13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup13.Location = new System.Drawing.Point(2426, 27);
            this.grdGroup13.Name = "grdGroup13";
            this.grdGroup13.Rows.Count = 39;
            this.grdGroup13.Rows.DefaultSize = 18;
            this.grdGroup13.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup13.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup13.Size = new System.Drawing.Size(192, 455);
            this.grdGroup13.StyleInfo = resources.GetString("grdGroup13.StyleInfo");
            this.grdGroup13.TabIndex = 98;
            this.grdGroup13.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup13.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup13_BeforeEdit);
            // 
            // btnClear12
            // 
            this.btnClear12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear12.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear12.Location = new System.Drawing.Point(2345, 485);
            this.btnClear12.Name = "btnClear12";
            this.btnClear12.Size = new System.Drawing.Size(55, 22);
            this.btnClear12.TabIndex = 97;
            this.btnClear12.Text = "取消";
            this.btnClear12.UseVisualStyleBackColor = false;
            this.btnClear12.Click += new System.EventHandler(this.btnClear12_Click);
            // 
            // grdGroup12
            // 
            this.grdGroup12.AutoResize = true;
            this.grdGroup12.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup12.ColumnInfo = resources.GetString("grdGroup12.ColumnInfo");
            this.grdGroup12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup12.Location = new System.Drawing.Point(2224, 27);
            this.grdGroup12.Name = "grdGroup12";
            this.grdGroup12.Rows.Count = 39;
            this.grdGroup12.Rows.DefaultSize = 18;
            this.grdGroup12.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup12.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup12.Size = new System.Drawing.Size(192, 455);
            this.grdGroup12.StyleInfo = resources.GetString("grdGroup12.StyleInfo");
            this.grdGroup12.TabIndex = 95;
            this.grdGroup12.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup12.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup12_BeforeEdit);
            // 
            // btnClear11
            // 
            this.btnClear11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear11.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear11.Location = new System.Drawing.Point(2143, 485);
            this.btnClear11.Name = "btnClear11";
            this.btnClear11.Size = new System.Drawing.Size(55, 22);
            this.btnClear11.TabIndex = 94;
            this.btnClear11.Text = "取消";
            this.btnClear11.UseVisualStyleBackColor = false;
            this.btnClear11.Click += new System.EventHandler(this.btnClear11_Click);
            // 
            // grdGroup11
            // 
            this.grdGroup11.AutoResize = true;
            this.grdGroup11.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup11.ColumnInfo = resources.GetString("grdGroup11.ColumnInfo");
            this.grdGroup11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup11.Location = new System.Drawing.Point(2022, 27);
            this.grdGroup11.Name = "grdGroup11";
            this.grdGroup11.Rows.Count = 39;
            this.grdGroup11.Rows.DefaultSize = 18;
            this.grdGroup11.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup11.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup11.Size = new System.Drawing.Size(192, 455);
            this.grdGroup11.StyleInfo = resources.GetString("grdGroup11.StyleInfo");
            this.grdGroup11.TabIndex = 92;
            this.grdGroup11.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup11.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup11_BeforeEdit);
            // 
            // btnClear10
            // 
            this.btnClear10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear10.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear10.Location = new System.Drawing.Point(1941, 484);
            this.btnClear10.Name = "btnClear10";
            this.btnClear10.Size = new System.Drawing.Size(55, 22);
            this.btnClear10.TabIndex = 91;
            this.btnClear10.Text = "取消";
            this.btnClear10.UseVisualStyleBackColor = false;
            this.btnClear10.Click += new System.EventHandler(this.btnClear10_Click);
            // 
            // btnClear09
            // 
            this.btnClear09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear09.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear09.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear09.Location = new System.Drawing.Point(1739, 485);
            this.btnClear09.Name = "btnClear09";
            this.btnClear09.Size = new System.Drawing.Size(55, 22);
            this.btnClear09.TabIndex = 90;
            this.btnClear09.Text = "取消";
            this.btnClear09.UseVisualStyleBackColor = false;
            this.btnClear09.Click += new System.EventHandler(this.btnClear09_Click);
            // 
            // btnClear08
            // 
            this.btnClear08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear08.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear08.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear08.Location = new System.Drawing.Point(1537, 485);
            this.btnClear08.Name = "btnClear08";
            this.btnClear08.Size = new System.Drawing.Size(55, 22);
            this.btnClear08.TabIndex = 89;
            this.btnClear08.Text = "取消";
            this.btnClear08.UseVisualStyleBackColor = false;
            this.btnClear08.Click += new System.EventHandler(this.btnClear08_Click);
            // 
            // btnClear07
            // 
            this.btnClear07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear07.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear07.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear07.Location = new System.Drawing.Point(1335, 485);
            this.btnClear07.Name = "btnClear07";
            this.btnClear07.Size = new System.Drawing.Size(55, 22);
            this.btnClear07.TabIndex = 88;
            this.btnClear07.Text = "取消";
            this.btnClear07.UseVisualStyleBackColor = false;
            this.btnClear07.Click += new System.EventHandler(this.btnClear07_Click);
            // 
            // btnClear06
            // 
            this.btnClear06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear06.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear06.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear06.Location = new System.Drawing.Point(1133, 484);
            this.btnClear06.Name = "btnClear06";
            this.btnClear06.Size = new System.Drawing.Size(55, 23);
            this.btnClear06.TabIndex = 87;
            this.btnClear06.Text = "取消";
            this.btnClear06.UseVisualStyleBackColor = false;
            this.btnClear06.Click += new System.EventHandler(this.btnClear06_Click);
            // 
            // grdGroup10
            // 
            this.grdGroup10.AutoResize = true;
            this.grdGroup10.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup10.ColumnInfo = resources.GetString("grdGroup10.ColumnInfo");
            this.grdGroup10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup10.Location = new System.Drawing.Point(1820, 27);
            this.grdGroup10.Name = "grdGroup10";
            this.grdGroup10.Rows.Count = 39;
            this.grdGroup10.Rows.DefaultSize = 18;
            this.grdGroup10.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup10.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup10.Size = new System.Drawing.Size(192, 455);
            this.grdGroup10.StyleInfo = resources.GetString("grdGroup10.StyleInfo");
            this.grdGroup10.TabIndex = 85;
            this.grdGroup10.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup10.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup10_BeforeEdit);
            // 
            // grdGroup09
            // 
            this.grdGroup09.AutoResize = true;
            this.grdGroup09.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup09.ColumnInfo = resources.GetString("grdGroup09.ColumnInfo");
            this.grdGroup09.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup09.Location = new System.Drawing.Point(1618, 27);
            this.grdGroup09.Name = "grdGroup09";
            this.grdGroup09.Rows.Count = 39;
            this.grdGroup09.Rows.DefaultSize = 18;
            this.grdGroup09.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup09.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup09.Size = new System.Drawing.Size(192, 455);
            this.grdGroup09.StyleInfo = resources.GetString("grdGroup09.StyleInfo");
            this.grdGroup09.TabIndex = 83;
            this.grdGroup09.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup09.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup09_BeforeEdit);
            // 
            // grdGroup08
            // 
            this.grdGroup08.AutoResize = true;
            this.grdGroup08.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup08.ColumnInfo = resources.GetString("grdGroup08.ColumnInfo");
            this.grdGroup08.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup08.Location = new System.Drawing.Point(1416, 27);
            this.grdGroup08.Name = "grdGroup08";
            this.grdGroup08.Rows.Count = 39;
            this.grdGroup08.Rows.DefaultSize = 18;
            this.grdGroup08.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup08.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup08.Size = new System.Drawing.Size(192, 455);
            this.grdGroup08.StyleInfo = resources.GetString("grdGroup08.StyleInfo");
            this.grdGroup08.TabIndex = 81;
            this.grdGroup08.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup08.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup08_BeforeEdit);
            // 
            // grdGroup07
            // 
            this.grdGroup07.AutoResize = true;
            this.grdGroup07.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup07.ColumnInfo = resources.GetString("grdGroup07.ColumnInfo");
            this.grdGroup07.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup07.Location = new System.Drawing.Point(1214, 27);
            this.grdGroup07.Name = "grdGroup07";
            this.grdGroup07.Rows.Count = 39;
            this.grdGroup07.Rows.DefaultSize = 18;
            this.grdGroup07.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup07.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup07.Size = new System.Drawing.Size(192, 455);
            this.grdGroup07.StyleInfo = resources.GetString("grdGroup07.StyleInfo");
            this.grdGroup07.TabIndex = 79;
            this.grdGroup07.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup07.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup07_BeforeEdit);
            // 
            // grdGroup06
            // 
            this.grdGroup06.AutoResize = true;
            this.grdGroup06.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup06.ColumnInfo = resources.GetString("grdGroup06.ColumnInfo");
            this.grdGroup06.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup06.Location = new System.Drawing.Point(1012, 26);
            this.grdGroup06.Name = "grdGroup06";
            this.grdGroup06.Rows.Count = 39;
            this.grdGroup06.Rows.DefaultSize = 18;
            this.grdGroup06.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup06.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup06.Size = new System.Drawing.Size(192, 455);
            this.grdGroup06.StyleInfo = resources.GetString("grdGroup06.StyleInfo");
            this.grdGroup06.TabIndex = 77;
            this.grdGroup06.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup06.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup06_BeforeEdit);
            // 
            // btnClear05
            // 
            this.btnClear05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear05.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear05.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear05.Location = new System.Drawing.Point(931, 484);
            this.btnClear05.Name = "btnClear05";
            this.btnClear05.Size = new System.Drawing.Size(55, 23);
            this.btnClear05.TabIndex = 76;
            this.btnClear05.Text = "取消";
            this.btnClear05.UseVisualStyleBackColor = false;
            this.btnClear05.Click += new System.EventHandler(this.btnClear05_Click);
            // 
            // grdGroup05
            // 
            this.grdGroup05.AutoResize = true;
            this.grdGroup05.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup05.ColumnInfo = resources.GetString("grdGroup05.ColumnInfo");
            this.grdGroup05.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup05.Location = new System.Drawing.Point(810, 26);
            this.grdGroup05.Name = "grdGroup05";
            this.grdGroup05.Rows.Count = 39;
            this.grdGroup05.Rows.DefaultSize = 18;
            this.grdGroup05.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup05.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup05.Size = new System.Drawing.Size(192, 455);
            this.grdGroup05.StyleInfo = resources.GetString("grdGroup05.StyleInfo");
            this.grdGroup05.TabIndex = 73;
            this.grdGroup05.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup05.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup05_BeforeEdit);
            // 
            // btnClear04
            // 
            this.btnClear04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear04.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear04.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear04.Location = new System.Drawing.Point(729, 484);
            this.btnClear04.Name = "btnClear04";
            this.btnClear04.Size = new System.Drawing.Size(55, 23);
            this.btnClear04.TabIndex = 72;
            this.btnClear04.Text = "取消";
            this.btnClear04.UseVisualStyleBackColor = false;
            this.btnClear04.Click += new System.EventHandler(this.btnClear04_Click);
            // 
            // grdGroup04
            // 
            this.grdGroup04.AutoResize = true;
            this.grdGroup04.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup04.ColumnInfo = resources.GetString("grdGroup04.ColumnInfo");
            this.grdGroup04.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup04.Location = new System.Drawing.Point(608, 26);
            this.grdGroup04.Name = "grdGroup04";
            this.grdGroup04.Rows.Count = 39;
            this.grdGroup04.Rows.DefaultSize = 18;
            this.grdGroup04.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup04.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup04.Size = new System.Drawing.Size(192, 455);
            this.grdGroup04.StyleInfo = resources.GetString("grdGroup04.StyleInfo");
            this.grdGroup04.TabIndex = 69;
            this.grdGroup04.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup04.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup04_BeforeEdit);
            // 
            // btnClear03
            // 
            this.btnClear03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear03.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear03.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear03.Location = new System.Drawing.Point(527, 484);
            this.btnClear03.Name = "btnClear03";
            this.btnClear03.Size = new System.Drawing.Size(55, 23);
            this.btnClear03.TabIndex = 68;
            this.btnClear03.Text = "取消";
            this.btnClear03.UseVisualStyleBackColor = false;
            this.btnClear03.Click += new System.EventHandler(this.btnClear03_Click);
            // 
            // grdGroup03
            // 
            this.grdGroup03.AutoResize = true;
            this.grdGroup03.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup03.ColumnInfo = resources.GetString("grdGroup03.ColumnInfo");
            this.grdGroup03.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup03.Location = new System.Drawing.Point(406, 26);
            this.grdGroup03.Name = "grdGroup03";
            this.grdGroup03.Rows.Count = 39;
            this.grdGroup03.Rows.DefaultSize = 18;
            this.grdGroup03.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup03.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup03.Size = new System.Drawing.Size(192, 455);
            this.grdGroup03.StyleInfo = resources.GetString("grdGroup03.StyleInfo");
            this.grdGroup03.TabIndex = 65;
            this.grdGroup03.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup03.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup03_BeforeEdit);
            // 
            // btnClear02
            // 
            this.btnClear02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear02.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear02.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear02.Location = new System.Drawing.Point(325, 484);
            this.btnClear02.Name = "btnClear02";
            this.btnClear02.Size = new System.Drawing.Size(55, 23);
            this.btnClear02.TabIndex = 64;
            this.btnClear02.Text = "取消";
            this.btnClear02.UseVisualStyleBackColor = false;
            this.btnClear02.Click += new System.EventHandler(this.btnClear02_Click);
            // 
            // grdGroup02
            // 
            this.grdGroup02.AutoResize = true;
            this.grdGroup02.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup02.ColumnInfo = resources.GetString("grdGroup02.ColumnInfo");
            this.grdGroup02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup02.Location = new System.Drawing.Point(204, 26);
            this.grdGroup02.Name = "grdGroup02";
            this.grdGroup02.Rows.Count = 39;
            this.grdGroup02.Rows.DefaultSize = 18;
            this.grdGroup02.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup02.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup02.Size = new System.Drawing.Size(192, 455);
            this.grdGroup02.StyleInfo = resources.GetString("grdGroup02.StyleInfo");
            this.grdGroup02.TabIndex = 61;
            this.grdGroup02.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup02.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup02_BeforeEdit);
            // 
            // btnClear01
            // 
            this.btnClear01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear01.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClear01.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear01.Location = new System.Drawing.Point(124, 484);
            this.btnClear01.Name = "btnClear01";
            this.btnClear01.Size = new System.Drawing.Size(55, 23);
            this.btnClear01.TabIndex = 60;
            this.btnClear01.Text = "取消";
            this.btnClear01.UseVisualStyleBackColor = false;
            this.btnClear01.Click += new System.EventHandler(this.btnClear01_Click);
            // 
            // grdGroup01
            // 
            this.grdGroup01.AutoResize = true;
            this.grdGroup01.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdGroup01.ColumnInfo = resources.GetString("grdGroup01.ColumnInfo");
            this.grdGroup01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdGroup01.Location = new System.Drawing.Point(2, 26);
            this.grdGroup01.Name = "grdGroup01";
            this.grdGroup01.Rows.Count = 39;
            this.grdGroup01.Rows.DefaultSize = 18;
            this.grdGroup01.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdGroup01.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdGroup01.Size = new System.Drawing.Size(192, 455);
            this.grdGroup01.StyleInfo = resources.GetString("grdGroup01.StyleInfo");
            this.grdGroup01.TabIndex = 57;
            this.grdGroup01.Tree.LineColor = System.Drawing.Color.DimGray;
            this.grdGroup01.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdGroup01_BeforeEdit);
            // 
            // FoodKbnSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcTabControl1);
            this.Name = "FoodKbnSetting";
            this.Size = new System.Drawing.Size(1200, 600);
            this.Load += new System.EventHandler(this.FoodKbnSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTabControl1)).EndInit();
            this.gcTabControl1.ResumeLayout(false);
            this.gcTabPage1.ResumeLayout(false);
            this.pnlFoodKbnSetting.ResumeLayout(false);
            this.pnlFoodKbnSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKindKbnMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKbnMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUFoodKbn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodKbnSetting)).EndInit();
            this.gcTabPage2.ResumeLayout(false);
            this.pnlBord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup01)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private GrapeCity.Win.Containers.GcTabControl gcTabControl1;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage1;
        private System.Windows.Forms.Panel pnlFoodKbnSetting;
        private System.Windows.Forms.Button btnFoodKindKbnMasterCancel;
        private System.Windows.Forms.Button btnFoodKindKbnMasterOk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFoodKindKbn;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKindKbnMaster;
        private System.Windows.Forms.Button btnResetSetting;
        private System.Windows.Forms.Button btnResetMaster;
        private System.Windows.Forms.Button btnRegistMaster;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKbnMaster;
        private System.Windows.Forms.Label lblUFoodUnit2;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboUFoodKbn;
        private System.Windows.Forms.Label lblUFoodUnit1;
        private System.Windows.Forms.Button btnUnSelectMenuAll;
        private System.Windows.Forms.Button btnSelectMenuAll;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboSFoodGroup;
        private System.Windows.Forms.Label lblFoodGroup;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKbnSetting;
        private System.Windows.Forms.Button btnRegistSetting;
        private GrapeCity.Win.Containers.GcTabPage gcTabPage2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlBord;
        private System.Windows.Forms.Label lblName20;
        private System.Windows.Forms.Label lblName19;
        private System.Windows.Forms.Label lblName18;
        private System.Windows.Forms.Label lblName17;
        private System.Windows.Forms.Label lblName16;
        private System.Windows.Forms.Label lblName15;
        private System.Windows.Forms.Label lblName14;
        private System.Windows.Forms.Label lblName13;
        private System.Windows.Forms.Label lblName12;
        private System.Windows.Forms.Label lblName11;
        private System.Windows.Forms.Label lblName10;
        private System.Windows.Forms.Label lblName09;
        private System.Windows.Forms.Label lblName08;
        private System.Windows.Forms.Label lblName07;
        private System.Windows.Forms.Label lblName06;
        private System.Windows.Forms.Label lblName05;
        private System.Windows.Forms.Label lblName04;
        private System.Windows.Forms.Label lblName03;
        private System.Windows.Forms.Label lblName02;
        private System.Windows.Forms.Label lblName01;
        private System.Windows.Forms.Button btnClear20;
        private System.Windows.Forms.Button btnClear19;
        private System.Windows.Forms.Button btnClear18;
        private System.Windows.Forms.Button btnClear17;
        private System.Windows.Forms.Button btnClear16;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup20;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup19;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup18;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup17;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup16;
        private System.Windows.Forms.Button btnClear15;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup15;
        private System.Windows.Forms.Button btnClear14;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup14;
        private System.Windows.Forms.Button btnClear13;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup13;
        private System.Windows.Forms.Button btnClear12;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup12;
        private System.Windows.Forms.Button btnClear11;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup11;
        private System.Windows.Forms.Button btnClear10;
        private System.Windows.Forms.Button btnClear09;
        private System.Windows.Forms.Button btnClear08;
        private System.Windows.Forms.Button btnClear07;
        private System.Windows.Forms.Button btnClear06;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup10;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup09;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup08;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup07;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup06;
        private System.Windows.Forms.Button btnClear05;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup05;
        private System.Windows.Forms.Button btnClear04;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup04;
        private System.Windows.Forms.Button btnClear03;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup03;
        private System.Windows.Forms.Button btnClear02;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup02;
        private System.Windows.Forms.Button btnClear01;
        private C1.Win.C1FlexGrid.C1FlexGrid grdGroup01;
    }
}
