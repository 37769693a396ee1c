namespace NutritionPrint
{
    partial class ShoppingMemo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShoppingMemo));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flxMenuList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.flxItem = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.cboScrappageRate = new System.Windows.Forms.ComboBox();
            this.btnAllSet = new System.Windows.Forms.Button();
            this.btnAllCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.flxMenuList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxItem)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(267, 545);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(84, 27);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(357, 545);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 27);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // flxMenuList
            // 
            this.flxMenuList.AllowEditing = false;
            this.flxMenuList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flxMenuList.AutoResize = false;
            this.flxMenuList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.flxMenuList.ColumnInfo = resources.GetString("flxMenuList.ColumnInfo");
            this.flxMenuList.Location = new System.Drawing.Point(6, 29);
            this.flxMenuList.Name = "flxMenuList";
            this.flxMenuList.Rows.Count = 3;
            this.flxMenuList.Rows.DefaultSize = 17;
            this.flxMenuList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flxMenuList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flxMenuList.Size = new System.Drawing.Size(439, 94);
            this.flxMenuList.StyleInfo = resources.GetString("flxMenuList.StyleInfo");
            this.flxMenuList.TabIndex = 15;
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
            this.flxItem.Location = new System.Drawing.Point(6, 127);
            this.flxItem.Name = "flxItem";
            this.flxItem.Rows.Count = 13;
            this.flxItem.Rows.DefaultSize = 17;
            this.flxItem.Rows.Fixed = 0;
            this.flxItem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.flxItem.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flxItem.Size = new System.Drawing.Size(439, 412);
            this.flxItem.StyleInfo = resources.GetString("flxItem.StyleInfo");
            this.flxItem.TabIndex = 17;
            this.flxItem.Click += new System.EventHandler(this.flxItem_Click);
            this.flxItem.DoubleClick += new System.EventHandler(this.flxItem_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(340, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 143;
            this.label4.Text = "廃棄率";
            // 
            // cboScrappageRate
            // 
            this.cboScrappageRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScrappageRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.cboScrappageRate.FormattingEnabled = true;
            this.cboScrappageRate.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboScrappageRate.Items.AddRange(new object[] {
            "有",
            "無"});
            this.cboScrappageRate.Location = new System.Drawing.Point(390, 5);
            this.cboScrappageRate.Name = "cboScrappageRate";
            this.cboScrappageRate.Size = new System.Drawing.Size(50, 21);
            this.cboScrappageRate.TabIndex = 142;
            this.cboScrappageRate.SelectedIndexChanged += new System.EventHandler(this.cboScrappageRate_SelectedIndexChanged);
            // 
            // btnAllSet
            // 
            this.btnAllSet.Location = new System.Drawing.Point(11, 545);
            this.btnAllSet.Name = "btnAllSet";
            this.btnAllSet.Size = new System.Drawing.Size(84, 27);
            this.btnAllSet.TabIndex = 144;
            this.btnAllSet.Text = "全設定";
            this.btnAllSet.UseVisualStyleBackColor = true;
            this.btnAllSet.Click += new System.EventHandler(this.btnAllSet_Click);
            // 
            // btnAllCancel
            // 
            this.btnAllCancel.Location = new System.Drawing.Point(101, 545);
            this.btnAllCancel.Name = "btnAllCancel";
            this.btnAllCancel.Size = new System.Drawing.Size(84, 27);
            this.btnAllCancel.TabIndex = 145;
            this.btnAllCancel.Text = "全解除";
            this.btnAllCancel.UseVisualStyleBackColor = true;
            this.btnAllCancel.Click += new System.EventHandler(this.btnAllCancel_Click);
            // 
            // ShoppingMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 577);
            this.ControlBox = false;
            this.Controls.Add(this.btnAllCancel);
            this.Controls.Add(this.btnAllSet);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboScrappageRate);
            this.Controls.Add(this.flxItem);
            this.Controls.Add(this.flxMenuList);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "ShoppingMemo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "買い物リスト";
            this.Load += new System.EventHandler(this.ShoppingMemo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flxMenuList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flxItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        public C1.Win.C1FlexGrid.C1FlexGrid flxMenuList;
        public C1.Win.C1FlexGrid.C1FlexGrid flxItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboScrappageRate;
        private System.Windows.Forms.Button btnAllSet;
        private System.Windows.Forms.Button btnAllCancel;
    }
}
