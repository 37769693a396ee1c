namespace NutritionOrder.UserControls
{
	partial class OrderSetting
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のすべてのリソースをクリーンアップします。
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

		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderSetting));
            this.grdFood = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.cmbFoodGroup = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblFoodnumber = new System.Windows.Forms.Label();
            this.lblhiragana = new System.Windows.Forms.Label();
            this.txtFoodNumber = new System.Windows.Forms.TextBox();
            this.lblFoodGroup = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cmbCompany = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblSiire = new System.Windows.Forms.Label();
            this.txtSiire = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExcelOutput = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // grdFood
            // 
            this.grdFood.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFood.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFood.ColumnInfo = resources.GetString("grdFood.ColumnInfo");
            this.grdFood.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F);
            this.grdFood.Location = new System.Drawing.Point(15, 55);
            this.grdFood.Name = "grdFood";
            this.grdFood.Rows.Count = 27;
            this.grdFood.Rows.DefaultSize = 18;
            this.grdFood.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFood.Size = new System.Drawing.Size(1162, 488);
            this.grdFood.StyleInfo = resources.GetString("grdFood.StyleInfo");
            this.grdFood.TabIndex = 10;
            this.grdFood.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFood_BeforeEdit);
            this.grdFood.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFood_AfterEdit);
            this.grdFood.ChangeEdit += new System.EventHandler(this.grdFood_ChangeEdit);
            this.grdFood.Click += new System.EventHandler(this.grdFood_Click);
            this.grdFood.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdFood_MouseDown);
            // 
            // cmbFoodGroup
            // 
            this.cmbFoodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFoodGroup.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbFoodGroup.Location = new System.Drawing.Point(72, 28);
            this.cmbFoodGroup.MaxDropDownItems = 20;
            this.cmbFoodGroup.Name = "cmbFoodGroup";
            this.cmbFoodGroup.Size = new System.Drawing.Size(201, 20);
            this.cmbFoodGroup.TabIndex = 9;
            this.cmbFoodGroup.UseCompatibleDrawing = true;
            this.cmbFoodGroup.Value = "";
            this.cmbFoodGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFoodGroup_SelectedIndexChanged);
            this.cmbFoodGroup.Click += new System.EventHandler(this.cmbFoodGroup_Click);
            // 
            // lblFoodnumber
            // 
            this.lblFoodnumber.AutoSize = true;
            this.lblFoodnumber.Location = new System.Drawing.Point(17, 6);
            this.lblFoodnumber.Name = "lblFoodnumber";
            this.lblFoodnumber.Size = new System.Drawing.Size(53, 12);
            this.lblFoodnumber.TabIndex = 11;
            this.lblFoodnumber.Text = "食品番号";
            // 
            // lblhiragana
            // 
            this.lblhiragana.AutoSize = true;
            this.lblhiragana.Location = new System.Drawing.Point(359, 6);
            this.lblhiragana.Name = "lblhiragana";
            this.lblhiragana.Size = new System.Drawing.Size(41, 12);
            this.lblhiragana.TabIndex = 12;
            this.lblhiragana.Text = "食品名";
            // 
            // txtFoodNumber
            // 
            this.txtFoodNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFoodNumber.Location = new System.Drawing.Point(72, 3);
            this.txtFoodNumber.MaxLength = 10;
            this.txtFoodNumber.Name = "txtFoodNumber";
            this.txtFoodNumber.Size = new System.Drawing.Size(84, 19);
            this.txtFoodNumber.TabIndex = 8;
            this.txtFoodNumber.Click += new System.EventHandler(this.txtFoodNumber_Click);
            this.txtFoodNumber.TextChanged += new System.EventHandler(this.txtFoodNumber_TextChanged);
            // 
            // lblFoodGroup
            // 
            this.lblFoodGroup.AutoSize = true;
            this.lblFoodGroup.Location = new System.Drawing.Point(17, 31);
            this.lblFoodGroup.Name = "lblFoodGroup";
            this.lblFoodGroup.Size = new System.Drawing.Size(41, 12);
            this.lblFoodGroup.TabIndex = 13;
            this.lblFoodGroup.Text = "食品群";
            // 
            // txtFurigana
            // 
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Location = new System.Drawing.Point(441, 3);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(209, 19);
            this.txtFurigana.TabIndex = 7;
            this.txtFurigana.Click += new System.EventHandler(this.txtFurigana_Click);
            this.txtFurigana.TextChanged += new System.EventHandler(this.txtFurigana_TextChanged);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(715, 6);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(29, 12);
            this.lblCompany.TabIndex = 15;
            this.lblCompany.Text = "業者";
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cmbCompany.Location = new System.Drawing.Point(763, 3);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(170, 20);
            this.cmbCompany.TabIndex = 14;
            this.cmbCompany.UseCompatibleDrawing = true;
            this.cmbCompany.Value = "";
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            this.cmbCompany.Click += new System.EventHandler(this.cmbCompany_Click);
            // 
            // lblSiire
            // 
            this.lblSiire.AutoSize = true;
            this.lblSiire.Location = new System.Drawing.Point(359, 31);
            this.lblSiire.Name = "lblSiire";
            this.lblSiire.Size = new System.Drawing.Size(76, 12);
            this.lblSiire.TabIndex = 17;
            this.lblSiire.Text = "仕入れ食品名";
            // 
            // txtSiire
            // 
            this.txtSiire.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSiire.Location = new System.Drawing.Point(441, 28);
            this.txtSiire.MaxLength = 100;
            this.txtSiire.Name = "txtSiire";
            this.txtSiire.Size = new System.Drawing.Size(209, 19);
            this.txtSiire.TabIndex = 16;
            this.txtSiire.Click += new System.EventHandler(this.txtSiire_Click);
            this.txtSiire.TextChanged += new System.EventHandler(this.txtSiire_TextChanged);
            // 
            // btnInsert
            // 
            this.btnInsert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnInsert.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.btnInsert.Location = new System.Drawing.Point(813, 549);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 19;
            this.btnInsert.Text = "追加";
            this.btnInsert.UseVisualStyleBackColor = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRegister.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRegister.Location = new System.Drawing.Point(908, 549);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(80, 23);
            this.btnRegister.TabIndex = 18;
            this.btnRegister.Text = "登録";
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnSearch.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.Location = new System.Drawing.Point(288, 549);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(51, 22);
            this.btnSearch.TabIndex = 135;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExcelOutput
            // 
            this.btnExcelOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnExcelOutput.Location = new System.Drawing.Point(1015, 3);
            this.btnExcelOutput.Name = "btnExcelOutput";
            this.btnExcelOutput.Size = new System.Drawing.Size(162, 22);
            this.btnExcelOutput.TabIndex = 136;
            this.btnExcelOutput.Text = "EXCELファイル出力";
            this.btnExcelOutput.UseVisualStyleBackColor = false;
            this.btnExcelOutput.Click += new System.EventHandler(this.btnExcelOutput_Click);
            // 
            // OrderSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.btnExcelOutput);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblSiire);
            this.Controls.Add(this.txtSiire);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.grdFood);
            this.Controls.Add(this.cmbFoodGroup);
            this.Controls.Add(this.lblFoodnumber);
            this.Controls.Add(this.lblhiragana);
            this.Controls.Add(this.txtFoodNumber);
            this.Controls.Add(this.lblFoodGroup);
            this.Controls.Add(this.txtFurigana);
            this.Name = "OrderSetting";
            this.Size = new System.Drawing.Size(1186, 583);
            ((System.ComponentModel.ISupportInitialize)(this.grdFood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFoodGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grdFood;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbFoodGroup;
        private System.Windows.Forms.Label lblFoodnumber;
        private System.Windows.Forms.Label lblhiragana;
        private System.Windows.Forms.TextBox txtFoodNumber;
        private System.Windows.Forms.Label lblFoodGroup;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Label lblCompany;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cmbCompany;
        private System.Windows.Forms.Label lblSiire;
        private System.Windows.Forms.TextBox txtSiire;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExcelOutput;
	}
}
