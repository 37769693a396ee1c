namespace NutritionWeekMenu.UserControls
{
    partial class WeekMenuSet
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

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekMenuSet));
            this.listMenu = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.DateTo = new GrapeCity.Win.Input.Interop.Date();
            this.DateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.cmbFoodKind = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnSelectMenuAll = new System.Windows.Forms.Button();
            this.grdMenu = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblTo = new System.Windows.Forms.Label();
            this.FoodKind = new System.Windows.Forms.Label();
            this.lblMenuName = new System.Windows.Forms.Label();
            this.btnDeleteListAll = new System.Windows.Forms.Button();
            this.btnDeleteList = new System.Windows.Forms.Button();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.btnWeekMenu = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // listMenu
            // 
            this.listMenu.CheckBoxes = true;
            this.listMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listMenu.Location = new System.Drawing.Point(11, 95);
            this.listMenu.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.listMenu.Name = "listMenu";
            this.listMenu.Size = new System.Drawing.Size(430, 440);
            this.listMenu.TabIndex = 97;
            this.listMenu.TabStop = false;
            this.listMenu.UseCompatibleStateImageBehavior = false;
            this.listMenu.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.DisplayIndex = 1;
            this.columnHeader3.Text = "選択されている献立名";
            this.columnHeader3.Width = 426;
            // 
            // columnHeader4
            // 
            this.columnHeader4.DisplayIndex = 0;
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 0;
            // 
            // DateTo
            // 
            this.DateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.DateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.DateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.DateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.DateTo.DropDownCalendar.TodayImage = null;
            this.DateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.DateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.DateTo.Location = new System.Drawing.Point(612, 96);
            this.DateTo.Name = "DateTo";
            this.DateTo.Size = new System.Drawing.Size(96, 20);
            this.DateTo.TabIndex = 89;
            this.DateTo.Value = null;
            this.DateTo.ValueChanged += new System.EventHandler(this.DateTo_ValueChanged);
            this.DateTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTo_KeyDown);
            this.DateTo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DateTo_KeyUp);
            this.DateTo.Leave += new System.EventHandler(this.DateTo_Leave);
            // 
            // DateFrom
            // 
            this.DateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.DateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.DateFrom.DropDownCalendar.FocusRectangle = GrapeCity.Win.Input.Interop.FocusRectangle.Dotted;
            this.DateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.DateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.DateFrom.DropDownCalendar.TodayImage = null;
            this.DateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.DateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.DateFrom.Location = new System.Drawing.Point(498, 96);
            this.DateFrom.Name = "DateFrom";
            this.DateFrom.Size = new System.Drawing.Size(92, 20);
            this.DateFrom.TabIndex = 88;
            this.DateFrom.Value = null;
            this.DateFrom.ValueChanged += new System.EventHandler(this.DateFrom_ValueChanged);
            this.DateFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateFrom_KeyDown);
            this.DateFrom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DateFrom_KeyUp);
            this.DateFrom.Leave += new System.EventHandler(this.DateFrom_Leave);
            // 
            // cmbFoodKind
            // 
            this.cmbFoodKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFoodKind.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodKind.Location = new System.Drawing.Point(749, 96);
            this.cmbFoodKind.Name = "cmbFoodKind";
            this.cmbFoodKind.Size = new System.Drawing.Size(137, 20);
            this.cmbFoodKind.TabIndex = 90;
            this.cmbFoodKind.UseCompatibleDrawing = true;
            this.cmbFoodKind.Value = "";
            this.cmbFoodKind.SelectedIndexChanged += new System.EventHandler(this.cmbFoodKind_SelectedIndexChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(454, 99);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(46, 13);
            this.lblDate.TabIndex = 93;
            this.lblDate.Text = "年月日";
            // 
            // btnSelectMenuAll
            // 
            this.btnSelectMenuAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSelectMenuAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSelectMenuAll.Location = new System.Drawing.Point(251, 557);
            this.btnSelectMenuAll.Name = "btnSelectMenuAll";
            this.btnSelectMenuAll.Size = new System.Drawing.Size(194, 25);
            this.btnSelectMenuAll.TabIndex = 102;
            this.btnSelectMenuAll.Text = "表示されている献立をすべて選択";
            this.btnSelectMenuAll.UseVisualStyleBackColor = false;
            this.btnSelectMenuAll.Click += new System.EventHandler(this.btnSelectMenuAll_Click);
            // 
            // grdMenu
            // 
            this.grdMenu.AllowEditing = false;
            this.grdMenu.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdMenu.ColumnInfo = "10,0,0,0,0,90,Columns:";
            this.grdMenu.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdMenu.Location = new System.Drawing.Point(447, 126);
            this.grdMenu.Name = "grdMenu";
            this.grdMenu.Rows.DefaultSize = 18;
            this.grdMenu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdMenu.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdMenu.Size = new System.Drawing.Size(725, 409);
            this.grdMenu.StyleInfo = resources.GetString("grdMenu.StyleInfo");
            this.grdMenu.TabIndex = 92;
            this.grdMenu.DoubleClick += new System.EventHandler(this.grdMenu_DoubleClick);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(591, 96);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(22, 23);
            this.lblTo.TabIndex = 94;
            this.lblTo.Text = "~";
            // 
            // FoodKind
            // 
            this.FoodKind.AutoSize = true;
            this.FoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FoodKind.Location = new System.Drawing.Point(713, 99);
            this.FoodKind.Name = "FoodKind";
            this.FoodKind.Size = new System.Drawing.Size(33, 13);
            this.FoodKind.TabIndex = 95;
            this.FoodKind.Text = "食種";
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuName.Location = new System.Drawing.Point(894, 99);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(46, 13);
            this.lblMenuName.TabIndex = 96;
            this.lblMenuName.Text = "献立名";
            // 
            // btnDeleteListAll
            // 
            this.btnDeleteListAll.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteListAll.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteListAll.Location = new System.Drawing.Point(19, 557);
            this.btnDeleteListAll.Name = "btnDeleteListAll";
            this.btnDeleteListAll.Size = new System.Drawing.Size(65, 25);
            this.btnDeleteListAll.TabIndex = 101;
            this.btnDeleteListAll.Text = "全削除";
            this.btnDeleteListAll.UseVisualStyleBackColor = false;
            this.btnDeleteListAll.Click += new System.EventHandler(this.btnDeleteListAll_Click);
            // 
            // btnDeleteList
            // 
            this.btnDeleteList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDeleteList.Location = new System.Drawing.Point(90, 557);
            this.btnDeleteList.Name = "btnDeleteList";
            this.btnDeleteList.Size = new System.Drawing.Size(155, 25);
            this.btnDeleteList.TabIndex = 100;
            this.btnDeleteList.Text = "選択されている献立を削除";
            this.btnDeleteList.UseVisualStyleBackColor = false;
            this.btnDeleteList.Click += new System.EventHandler(this.btnDeleteList_Click);
            // 
            // txtMenuName
            // 
            this.txtMenuName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMenuName.Location = new System.Drawing.Point(940, 96);
            this.txtMenuName.MaxLength = 100;
            this.txtMenuName.Name = "txtMenuName";
            this.txtMenuName.Size = new System.Drawing.Size(157, 19);
            this.txtMenuName.TabIndex = 91;
            this.txtMenuName.TextChanged += new System.EventHandler(this.txtMenuName_TextChanged);
            this.txtMenuName.Enter += new System.EventHandler(this.txtMenuName_Enter);
            this.txtMenuName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMenuName_KeyUp);
            this.txtMenuName.Leave += new System.EventHandler(this.txtMenuName_Leave);
            // 
            // btnWeekMenu
            // 
            this.btnWeekMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnWeekMenu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnWeekMenu.Location = new System.Drawing.Point(11, 40);
            this.btnWeekMenu.Name = "btnWeekMenu";
            this.btnWeekMenu.Size = new System.Drawing.Size(142, 25);
            this.btnWeekMenu.TabIndex = 103;
            this.btnWeekMenu.Text = "献立展開起動";
            this.btnWeekMenu.UseVisualStyleBackColor = false;
            this.btnWeekMenu.Click += new System.EventHandler(this.btnWeekMenu_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnShow.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnShow.Location = new System.Drawing.Point(1105, 95);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(65, 25);
            this.btnShow.TabIndex = 104;
            this.btnShow.Text = "再表示";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // WeekMenuSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnWeekMenu);
            this.Controls.Add(this.listMenu);
            this.Controls.Add(this.DateTo);
            this.Controls.Add(this.DateFrom);
            this.Controls.Add(this.cmbFoodKind);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnSelectMenuAll);
            this.Controls.Add(this.grdMenu);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.FoodKind);
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.btnDeleteListAll);
            this.Controls.Add(this.btnDeleteList);
            this.Controls.Add(this.txtMenuName);
            this.Name = "WeekMenuSet";
            this.Size = new System.Drawing.Size(1190, 590);
            this.Load += new System.EventHandler(this.WeekMenuSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listMenu;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private GrapeCity.Win.Input.Interop.Date DateTo;
        private GrapeCity.Win.Input.Interop.Date DateFrom;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFoodKind;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnSelectMenuAll;
        private C1.Win.C1FlexGrid.C1FlexGrid grdMenu;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label FoodKind;
        private System.Windows.Forms.Label lblMenuName;
        private System.Windows.Forms.Button btnDeleteListAll;
        private System.Windows.Forms.Button btnDeleteList;
        private System.Windows.Forms.TextBox txtMenuName;
        private System.Windows.Forms.Button btnWeekMenu;
        private System.Windows.Forms.Button btnShow;
    }
}
