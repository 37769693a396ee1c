namespace MeisterManagement.UserControls
{
    partial class ProductCSV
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductCSV));
            this.btnImportFile = new GrapeCity.Win.Buttons.GcButton();
            this.containerImport = new GrapeCity.Win.Containers.GcContainer();
            this.flexFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnImport = new GrapeCity.Win.Buttons.GcButton();
            this.lblPathName = new GrapeCity.Win.Buttons.GcLabel();
            this.containerExport = new GrapeCity.Win.Containers.GcContainer();
            this.btnExport = new GrapeCity.Win.Buttons.GcButton();
            this.controlProductSelect1 = new MeisterControls.UserControls.ProductSelect();
            this.FlexControl = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            this.radioImport = new GrapeCity.Win.Buttons.GcRadioButton();
            this.radioExport = new GrapeCity.Win.Buttons.GcRadioButton();
            this.containerImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodList)).BeginInit();
            this.containerExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexControl)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImportFile
            // 
            this.btnImportFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnImportFile.Location = new System.Drawing.Point(10, 11);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Padding = new System.Windows.Forms.Padding(3);
            this.btnImportFile.Size = new System.Drawing.Size(103, 27);
            this.btnImportFile.TabIndex = 105;
            this.btnImportFile.TabStop = false;
            this.btnImportFile.Text = "ファイル選択";
            this.btnImportFile.UseVisualStyleBackColor = false;
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // containerImport
            // 
            this.containerImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.containerImport.Controls.Add(this.flexFoodList);
            this.containerImport.Controls.Add(this.btnImport);
            this.containerImport.Controls.Add(this.btnImportFile);
            this.containerImport.Controls.Add(this.lblPathName);
            this.containerImport.Location = new System.Drawing.Point(3, 39);
            this.containerImport.Name = "containerImport";
            this.containerImport.Size = new System.Drawing.Size(1212, 613);
            this.containerImport.TabIndex = 2;
            // 
            // flexFoodList
            // 
            this.flexFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flexFoodList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.flexFoodList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flexFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flexFoodList.ColumnInfo = resources.GetString("flexFoodList.ColumnInfo");
            this.flexFoodList.ExtendLastCol = true;
            this.flexFoodList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.flexFoodList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flexFoodList.Location = new System.Drawing.Point(9, 48);
            this.flexFoodList.Name = "flexFoodList";
            this.flexFoodList.Rows.Count = 26;
            this.flexFoodList.Rows.DefaultSize = 18;
            this.flexFoodList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flexFoodList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.flexFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexFoodList.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing;
            this.flexFoodList.Size = new System.Drawing.Size(1065, 470);
            this.flexFoodList.StyleInfo = resources.GetString("flexFoodList.StyleInfo");
            this.flexFoodList.TabIndex = 108;
            this.flexFoodList.UseCompatibleTextRendering = true;
            this.flexFoodList.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_AfterCollapse);
            this.flexFoodList.CellChecked += new C1.Win.C1FlexGrid.RowColEventHandler(this.flexFoodList_CellChecked);
            this.flexFoodList.GetCellErrorInfo += new C1.Win.C1FlexGrid.GetErrorInfoEventHandler(this.flexFoodList_GetCellErrorInfo);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(973, 524);
            this.btnImport.Name = "btnImport";
            this.btnImport.Padding = new System.Windows.Forms.Padding(3);
            this.btnImport.Size = new System.Drawing.Size(103, 27);
            this.btnImport.TabIndex = 107;
            this.btnImport.TabStop = false;
            this.btnImport.Text = "取込";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblPathName
            // 
            this.lblPathName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPathName.Location = new System.Drawing.Point(120, 12);
            this.lblPathName.Name = "lblPathName";
            this.lblPathName.Padding = new System.Windows.Forms.Padding(3);
            this.lblPathName.Size = new System.Drawing.Size(668, 23);
            this.lblPathName.TabIndex = 109;
            // 
            // containerExport
            // 
            this.containerExport.Controls.Add(this.btnExport);
            this.containerExport.Controls.Add(this.controlProductSelect1);
            this.containerExport.Location = new System.Drawing.Point(1, 37);
            this.containerExport.Name = "containerExport";
            this.containerExport.Size = new System.Drawing.Size(1220, 622);
            this.containerExport.TabIndex = 3;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnExport.Location = new System.Drawing.Point(12, 570);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(3);
            this.btnExport.Size = new System.Drawing.Size(329, 27);
            this.btnExport.TabIndex = 4;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "出力";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // controlProductSelect1
            // 
            this.controlProductSelect1.BackColor = System.Drawing.Color.Transparent;
            this.controlProductSelect1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.controlProductSelect1.Location = new System.Drawing.Point(1, 1);
            this.controlProductSelect1.Name = "controlProductSelect1";
            this.controlProductSelect1.Size = new System.Drawing.Size(1214, 616);
            this.controlProductSelect1.TabIndex = 108;
            // 
            // FlexControl
            // 
            this.FlexControl.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexControl.Location = new System.Drawing.Point(589, 0);
            this.FlexControl.Name = "FlexControl";
            this.FlexControl.Rows.DefaultSize = 18;
            this.FlexControl.Size = new System.Drawing.Size(622, 82);
            this.FlexControl.TabIndex = 5;
            this.FlexControl.Visible = false;
            // 
            // radioImport
            // 
            this.radioImport.AutoCheck = false;
            this.radioImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioImport.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Normal;
            this.radioImport.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioImport.Location = new System.Drawing.Point(3, 1);
            this.radioImport.Name = "radioImport";
            this.radioImport.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.radioImport.Size = new System.Drawing.Size(103, 29);
            this.radioImport.TabIndex = 0;
            this.radioImport.Text = "ファイル入力";
            this.radioImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioImport.UseVisualStyleBackColor = false;
            this.radioImport.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioImport.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // radioExport
            // 
            this.radioExport.AutoCheck = false;
            this.radioExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.radioExport.ButtonAppearance = GrapeCity.Win.Buttons.ButtonAppearance.Normal;
            this.radioExport.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioExport.Location = new System.Drawing.Point(116, 1);
            this.radioExport.Name = "radioExport";
            this.radioExport.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.radioExport.Size = new System.Drawing.Size(103, 29);
            this.radioExport.TabIndex = 1;
            this.radioExport.Text = "ファイル出力";
            this.radioExport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioExport.UseVisualStyleBackColor = false;
            this.radioExport.CheckedChanged += new System.EventHandler(this.radioControl_CheckedChanged);
            this.radioExport.Click += new System.EventHandler(this.radioControl_Click);
            // 
            // ProductCSV
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.FlexControl);
            this.Controls.Add(this.radioImport);
            this.Controls.Add(this.radioExport);
            this.Controls.Add(this.containerImport);
            this.Controls.Add(this.containerExport);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ProductCSV";
            this.Size = new System.Drawing.Size(1221, 673);
            this.Load += new System.EventHandler(this.ProductCSV_Load);
            this.containerImport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexFoodList)).EndInit();
            this.containerExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GrapeCity.Win.Buttons.GcButton btnImportFile;
        private GrapeCity.Win.Containers.GcContainer containerImport;
        private GrapeCity.Win.Buttons.GcButton btnImport;
        private GrapeCity.Win.Editors.GcShortcut gcShortcut1;
        private GrapeCity.Win.Buttons.GcRadioButton radioImport;
        private GrapeCity.Win.Buttons.GcRadioButton radioExport;
        private GrapeCity.Win.Containers.GcContainer containerExport;
        private GrapeCity.Win.Buttons.GcButton btnExport;
        private MeisterControls.UserControls.ProductSelect controlProductSelect1;
        private C1.Win.C1FlexGrid.C1FlexGrid FlexControl;
        public C1.Win.C1FlexGrid.C1FlexGrid flexFoodList;
        private GrapeCity.Win.Buttons.GcLabel lblPathName;
    }
}
