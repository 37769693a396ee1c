namespace NutritionCSV.Forms
{
    partial class InportDaySelect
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InportDaySelect));
            this.btnAllCancel = new System.Windows.Forms.Button();
            this.btnAllSet = new System.Windows.Forms.Button();
            this.flxItem = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.flxItem)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllCancel
            // 
            this.btnAllCancel.Location = new System.Drawing.Point(100, 545);
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.Size = new System.Drawing.Size(84, 26);
            this.btnAllCancel.TabIndex = 150;
            this.btnAllCancel.Text = "全解除";
            this.btnAllCancel.UseVisualStyleBackColor = true;
            this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
            // 
            // btnAllSet
            // 
            this.btnAllSet.Location = new System.Drawing.Point(10, 545);
            this.btnAllSet.Name = "btnAllSet";
            this.btnAllSet.Size = new System.Drawing.Size(84, 26);
            this.btnAllSet.TabIndex = 149;
            this.btnAllSet.Text = "全設定";
            this.btnAllSet.UseVisualStyleBackColor = true;
            this.btnAllSet.Click += new System.EventHandler(this.btnAllSet_Click);
            // 
            // flxItem
            // 
            this.flxItem.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.flxItem.AllowEditing = false;
            this.flxItem.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.flxItem.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.flxItem.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxItem.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flxItem.ColumnInfo = resources.GetString("flxItem.ColumnInfo");
            this.flxItem.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.flxItem.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flxItem.Location = new System.Drawing.Point(5, 32);
            this.flxItem.Name = "flxItem";
            this.flxItem.Rows.Count = 13;
            this.flxItem.Rows.DefaultSize = 17;
            this.flxItem.Rows.Fixed = 0;
            this.flxItem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flxItem.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxItem.Size = new System.Drawing.Size(512, 508);
            this.flxItem.StyleInfo = resources.GetString("flxItem.StyleInfo");
            this.flxItem.TabIndex = 148;
            this.flxItem.Click += new System.EventHandler(this.flxItem_Click);
            this.flxItem.DoubleClick += new System.EventHandler(this.flxItem_DoubleClick);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(329, 545);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(84, 26);
            this.buttonOK.TabIndex = 146;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(419, 545);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 26);
            this.buttonCancel.TabIndex = 147;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(5, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(512, 18);
            this.lblTitle.TabIndex = 151;
            this.lblTitle.Text = "label1";
            // 
            // InportDaySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 577);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnAllCancel);
            this.Controls.Add(this.btnAllSet);
            this.Controls.Add(this.flxItem);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "InportDaySelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル読込";
            this.Load += new System.EventHandler(this.InportDaySelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAllCancel;
        private System.Windows.Forms.Button btnAllSet;
        public C1.Win.C1FlexGrid.C1FlexGrid flxItem;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label lblTitle;
    }
}
