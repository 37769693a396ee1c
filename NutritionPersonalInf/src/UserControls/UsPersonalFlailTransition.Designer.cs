namespace NutritionPersonalInf.UserControls
{
    partial class UsPersonalFlailTransition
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsPersonalFlailTransition));
            this.btnOK = new System.Windows.Forms.Button();
            this.lblRecordTitle = new System.Windows.Forms.Label();
            this.btnClearRecord = new System.Windows.Forms.Button();
            this.lblPersonalData = new System.Windows.Forms.Label();
            this.grdRecordList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecordList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(181, 505);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 26);
            this.btnOK.TabIndex = 313;
            this.btnOK.Text = "ＯＫ";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblRecordTitle
            // 
            this.lblRecordTitle.AutoSize = true;
            this.lblRecordTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecordTitle.Location = new System.Drawing.Point(22, 70);
            this.lblRecordTitle.Name = "lblRecordTitle";
            this.lblRecordTitle.Size = new System.Drawing.Size(93, 13);
            this.lblRecordTitle.TabIndex = 312;
            this.lblRecordTitle.Text = "表示する指導日";
            // 
            // btnClearRecord
            // 
            this.btnClearRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClearRecord.Location = new System.Drawing.Point(114, 504);
            this.btnClearRecord.Name = "btnClearRecord";
            this.btnClearRecord.Size = new System.Drawing.Size(61, 27);
            this.btnClearRecord.TabIndex = 310;
            this.btnClearRecord.Text = "クリア";
            this.btnClearRecord.UseVisualStyleBackColor = false;
            this.btnClearRecord.Click += new System.EventHandler(this.btnClearRecord_Click);
            // 
            // lblPersonalData
            // 
            this.lblPersonalData.AutoSize = true;
            this.lblPersonalData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPersonalData.Location = new System.Drawing.Point(22, 45);
            this.lblPersonalData.Name = "lblPersonalData";
            this.lblPersonalData.Size = new System.Drawing.Size(185, 13);
            this.lblPersonalData.TabIndex = 311;
            this.lblPersonalData.Text = "　患者様（性別：年齢）　主病名　";
            // 
            // grdRecordList
            // 
            this.grdRecordList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdRecordList.AllowEditing = false;
            this.grdRecordList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdRecordList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdRecordList.AutoGenerateColumns = false;
            this.grdRecordList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdRecordList.ColumnInfo = resources.GetString("grdRecordList.ColumnInfo");
            this.grdRecordList.ExtendLastCol = true;
            this.grdRecordList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdRecordList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdRecordList.Location = new System.Drawing.Point(25, 88);
            this.grdRecordList.Name = "grdRecordList";
            this.grdRecordList.Rows.Count = 1;
            this.grdRecordList.Rows.DefaultSize = 16;
            this.grdRecordList.Rows.MinSize = 18;
            this.grdRecordList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdRecordList.Size = new System.Drawing.Size(239, 408);
            this.grdRecordList.StyleInfo = resources.GetString("grdRecordList.StyleInfo");
            this.grdRecordList.TabIndex = 309;
            this.grdRecordList.Click += new System.EventHandler(this.grdRecordList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(30, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "フレイルの推移";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 25);
            this.panel1.TabIndex = 385;
            // 
            // UsPersonalFlailTransition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblRecordTitle);
            this.Controls.Add(this.btnClearRecord);
            this.Controls.Add(this.lblPersonalData);
            this.Controls.Add(this.grdRecordList);
            this.Name = "UsPersonalFlailTransition";
            this.Size = new System.Drawing.Size(1000, 540);
            ((System.ComponentModel.ISupportInitialize)(this.grdRecordList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblRecordTitle;
        private System.Windows.Forms.Button btnClearRecord;
        private System.Windows.Forms.Label lblPersonalData;
        private C1.Win.C1FlexGrid.C1FlexGrid grdRecordList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }
}
