namespace NutritionPrint.Forms
{
	partial class FrmProdactPrint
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProdactPrint));
			this.flexPreview = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btnPreview = new GrapeCity.Win.Buttons.GcButton();
			this.flexPreviewExcel = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cobDsp = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblNext = new System.Windows.Forms.Label();
			this.flexPreview2 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.flexPreview3 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.flexPreview4 = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.flexPreview20 = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreviewExcel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview20)).BeginInit();
			this.SuspendLayout();
			// 
			// flexPreview
			// 
			this.flexPreview.AllowDelete = true;
			this.flexPreview.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview.Location = new System.Drawing.Point(2, 12);
			this.flexPreview.Name = "flexPreview";
			this.flexPreview.Rows.DefaultSize = 18;
			this.flexPreview.Rows.Fixed = 0;
			this.flexPreview.Size = new System.Drawing.Size(843, 692);
			this.flexPreview.StyleInfo = resources.GetString("flexPreview.StyleInfo");
			this.flexPreview.TabIndex = 6;
			this.flexPreview.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexPreview_OwnerDrawCell);
			this.flexPreview.Click += new System.EventHandler(this.flexPreview_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(860, 40);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(129, 27);
			this.btnPrint.TabIndex = 7;
			this.btnPrint.Text = "印刷";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(860, 370);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(129, 27);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "EXCEL出力";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(857, 660);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(129, 27);
			this.button1.TabIndex = 9;
			this.button1.Text = "閉じる";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(860, 285);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(129, 27);
			this.btnPreview.TabIndex = 10;
			this.btnPreview.Text = "印刷プレビュー";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// flexPreviewExcel
			// 
			this.flexPreviewExcel.AllowDelete = true;
			this.flexPreviewExcel.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreviewExcel.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreviewExcel.Location = new System.Drawing.Point(2, 12);
			this.flexPreviewExcel.Name = "flexPreviewExcel";
			this.flexPreviewExcel.Rows.DefaultSize = 18;
			this.flexPreviewExcel.Rows.Fixed = 0;
			this.flexPreviewExcel.Size = new System.Drawing.Size(843, 692);
			this.flexPreviewExcel.StyleInfo = resources.GetString("flexPreviewExcel.StyleInfo");
			this.flexPreviewExcel.TabIndex = 11;
			this.flexPreviewExcel.Visible = false;
			// 
			// cobDsp
			// 
			this.cobDsp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cobDsp.Enabled = false;
			this.cobDsp.FormattingEnabled = true;
			this.cobDsp.Location = new System.Drawing.Point(860, 84);
			this.cobDsp.Name = "cobDsp";
			this.cobDsp.Size = new System.Drawing.Size(129, 20);
			this.cobDsp.TabIndex = 12;
			this.cobDsp.Visible = false;
			this.cobDsp.SelectedIndexChanged += new System.EventHandler(this.cobDsp_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(860, 174);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(129, 27);
			this.button2.TabIndex = 13;
			this.button2.Text = "印刷";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			// 
			// btnBack
			// 
			this.btnBack.Enabled = false;
			this.btnBack.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnBack.Location = new System.Drawing.Point(860, 119);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(29, 27);
			this.btnBack.TabIndex = 14;
			this.btnBack.Text = "◀";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Visible = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Enabled = false;
			this.btnNext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnNext.Location = new System.Drawing.Point(960, 119);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(29, 27);
			this.btnNext.TabIndex = 15;
			this.btnNext.Text = "▶";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Visible = false;
			this.btnNext.Click += new System.EventHandler(this.button4_Click);
			// 
			// lblBack
			// 
			this.lblBack.AutoSize = true;
			this.lblBack.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblBack.Location = new System.Drawing.Point(893, 125);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(31, 13);
			this.lblBack.TabIndex = 16;
			this.lblBack.Text = "前へ";
			this.lblBack.Visible = false;
			// 
			// lblNext
			// 
			this.lblNext.AutoSize = true;
			this.lblNext.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblNext.Location = new System.Drawing.Point(926, 125);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new System.Drawing.Size(31, 13);
			this.lblNext.TabIndex = 17;
			this.lblNext.Text = "次へ";
			this.lblNext.Visible = false;
			// 
			// flexPreview2
			// 
			this.flexPreview2.AllowDelete = true;
			this.flexPreview2.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview2.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview2.Location = new System.Drawing.Point(2, 12);
			this.flexPreview2.Name = "flexPreview2";
			this.flexPreview2.Rows.DefaultSize = 18;
			this.flexPreview2.Rows.Fixed = 0;
			this.flexPreview2.Size = new System.Drawing.Size(843, 692);
			this.flexPreview2.StyleInfo = resources.GetString("flexPreview2.StyleInfo");
			this.flexPreview2.TabIndex = 18;
			this.flexPreview2.Visible = false;
			// 
			// flexPreview3
			// 
			this.flexPreview3.AllowDelete = true;
			this.flexPreview3.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview3.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview3.Location = new System.Drawing.Point(2, 12);
			this.flexPreview3.Name = "flexPreview3";
			this.flexPreview3.Rows.DefaultSize = 18;
			this.flexPreview3.Rows.Fixed = 0;
			this.flexPreview3.Size = new System.Drawing.Size(843, 692);
			this.flexPreview3.StyleInfo = resources.GetString("flexPreview3.StyleInfo");
			this.flexPreview3.TabIndex = 19;
			this.flexPreview3.Visible = false;
			// 
			// flexPreview4
			// 
			this.flexPreview4.AllowDelete = true;
			this.flexPreview4.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview4.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview4.Location = new System.Drawing.Point(2, 12);
			this.flexPreview4.Name = "flexPreview4";
			this.flexPreview4.Rows.DefaultSize = 18;
			this.flexPreview4.Rows.Fixed = 0;
			this.flexPreview4.Size = new System.Drawing.Size(843, 692);
			this.flexPreview4.StyleInfo = resources.GetString("flexPreview4.StyleInfo");
			this.flexPreview4.TabIndex = 20;
			this.flexPreview4.Visible = false;
			// 
			// flexPreview20
			// 
			this.flexPreview20.AllowDelete = true;
			this.flexPreview20.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.flexPreview20.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.flexPreview20.Location = new System.Drawing.Point(2, 12);
			this.flexPreview20.Name = "flexPreview20";
			this.flexPreview20.Rows.DefaultSize = 18;
			this.flexPreview20.Rows.Fixed = 0;
			this.flexPreview20.Size = new System.Drawing.Size(843, 692);
			this.flexPreview20.StyleInfo = resources.GetString("flexPreview20.StyleInfo");
			this.flexPreview20.TabIndex = 21;
			this.flexPreview20.Visible = false;
			// 
			// FrmProdactPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 721);
			this.Controls.Add(this.flexPreview20);
			this.Controls.Add(this.flexPreview4);
			this.Controls.Add(this.flexPreview3);
			this.Controls.Add(this.flexPreview2);
			this.Controls.Add(this.lblNext);
			this.Controls.Add(this.lblBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.cobDsp);
			this.Controls.Add(this.flexPreviewExcel);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.flexPreview);
			this.Name = "FrmProdactPrint";
			this.Text = "FrmProdactPrint";
			this.Load += new System.EventHandler(this.FrmProdactPrint_Load);
			((System.ComponentModel.ISupportInitialize)(this.flexPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreviewExcel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexPreview20)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button button1;
		private GrapeCity.Win.Buttons.GcButton btnPreview;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreviewExcel;
		private System.Windows.Forms.ComboBox cobDsp;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.Label lblNext;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview2;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview3;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview4;
		private C1.Win.C1FlexGrid.C1FlexGrid flexPreview20;
	}
}
