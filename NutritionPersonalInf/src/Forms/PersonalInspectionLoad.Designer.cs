namespace NutritionPersonalInf.Forms {
	partial class PersonalInspectionLoad {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( ) {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NutritionPersonalInf.Forms.PersonalInspectionLoad));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.grdLoadData = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.grdLoadData)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.SpringGreen;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.btnCancel.Location = new System.Drawing.Point(368, 488);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(83, 26);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.btnOK.Location = new System.Drawing.Point(279, 488);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(83, 26);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "ＯＫ";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// grdLoadData
			// 
			this.grdLoadData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdLoadData.AllowEditing = false;
			this.grdLoadData.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.grdLoadData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdLoadData.AutoGenerateColumns = false;
			this.grdLoadData.AutoResize = false;
			this.grdLoadData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.grdLoadData.ColumnInfo = resources.GetString("grdLoadData.ColumnInfo");
			this.grdLoadData.ExtendLastCol = true;
			this.grdLoadData.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.grdLoadData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.grdLoadData.Location = new System.Drawing.Point(12, 9);
			this.grdLoadData.Name = "grdLoadData";
			this.grdLoadData.Rows.Count = 1;
			this.grdLoadData.Rows.DefaultSize = 16;
			this.grdLoadData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.grdLoadData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
			this.grdLoadData.Size = new System.Drawing.Size(450, 473);
			this.grdLoadData.StyleInfo = resources.GetString("grdLoadData.StyleInfo");
			this.grdLoadData.TabIndex = 0;
			this.grdLoadData.Click += new System.EventHandler(this.grdLoadData_Click);
			this.grdLoadData.DoubleClick += new System.EventHandler(this.grdLoadData_DoubleClick);
			// 
			// PersonalInspectionLoad
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Honeydew;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(472, 526);
			this.Controls.Add(this.grdLoadData);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PersonalInspectionLoad";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "データ入力";
			this.Load += new System.EventHandler(this.PersonalInspectionLoad_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdLoadData)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion		
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		public C1.Win.C1FlexGrid.C1FlexGrid grdLoadData;
	}
}
