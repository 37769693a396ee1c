namespace NutritionCSV
{
	partial class NutritionSearchFkCSV
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionSearchFkCSV));
			this.grdFoodKind = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.grdFoodKind)).BeginInit();
			this.SuspendLayout();
			// 
			// grdFoodKind
			// 
			this.grdFoodKind.AllowEditing = false;
			this.grdFoodKind.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
			this.grdFoodKind.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdFoodKind.AutoResize = false;
			this.grdFoodKind.BackColor = System.Drawing.Color.White;
			this.grdFoodKind.ColumnInfo = "10,0,0,0,0,90,Columns:9{Width:185;}\t";
			this.grdFoodKind.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdFoodKind.Location = new System.Drawing.Point(26, 22);
			this.grdFoodKind.Name = "grdFoodKind";
			this.grdFoodKind.Rows.DefaultSize = 18;
			this.grdFoodKind.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.grdFoodKind.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grdFoodKind.Size = new System.Drawing.Size(476, 453);
			this.grdFoodKind.StyleInfo = resources.GetString("grdFoodKind.StyleInfo");
			this.grdFoodKind.TabIndex = 2;
			this.grdFoodKind.Click += new System.EventHandler(this.grdFoodKind_Click);
			this.grdFoodKind.DoubleClick += new System.EventHandler(this.grdFoodKind_DoubleClick);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(325, 498);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 27);
			this.btnOK.TabIndex = 86;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(418, 498);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 27);
			this.btnCancel.TabIndex = 85;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(23, 478);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(319, 15);
			this.label1.TabIndex = 87;
			this.label1.Text = "必要な箇所の欄をWクリックしてください。";
			// 
			// NutritionSearchFkCSV
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(527, 534);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grdFoodKind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "NutritionSearchFkCSV";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ファイル出力 - 食種選択";
			this.Load += new System.EventHandler(this.NutritionSearchFkCSV_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdFoodKind)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private C1.Win.C1FlexGrid.C1FlexGrid grdFoodKind;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
	}
}
