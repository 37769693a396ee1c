namespace NutritionPersonalInf.UserControls
{
    partial class UsPersonalTransition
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsPersonalTransition));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radHiman = new System.Windows.Forms.RadioButton();
            this.radBmi = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRecordTitle = new System.Windows.Forms.Label();
            this.btnClearRecord = new System.Windows.Forms.Button();
            this.btnClearFood = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblPersonalData = new System.Windows.Forms.Label();
            this.grdRecordList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.grdFoodList = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecordList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radHiman);
            this.groupBox1.Controls.Add(this.radBmi);
            this.groupBox1.Location = new System.Drawing.Point(303, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 39);
            this.groupBox1.TabIndex = 314;
            this.groupBox1.TabStop = false;
            // 
            // radHiman
            // 
            this.radHiman.AutoSize = true;
            this.radHiman.Location = new System.Drawing.Point(95, 15);
            this.radHiman.Name = "radHiman";
            this.radHiman.Size = new System.Drawing.Size(59, 16);
            this.radHiman.TabIndex = 1;
            this.radHiman.TabStop = true;
            this.radHiman.Text = "肥満度";
            this.radHiman.UseVisualStyleBackColor = true;
            // 
            // radBmi
            // 
            this.radBmi.AutoSize = true;
            this.radBmi.Location = new System.Drawing.Point(11, 14);
            this.radBmi.Name = "radBmi";
            this.radBmi.Size = new System.Drawing.Size(43, 16);
            this.radBmi.TabIndex = 0;
            this.radBmi.TabStop = true;
            this.radBmi.Text = "BMI";
            this.radBmi.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(298, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 313;
            this.label1.Text = "表示する栄養素";
            // 
            // lblRecordTitle
            // 
            this.lblRecordTitle.AutoSize = true;
            this.lblRecordTitle.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRecordTitle.Location = new System.Drawing.Point(30, 68);
            this.lblRecordTitle.Name = "lblRecordTitle";
            this.lblRecordTitle.Size = new System.Drawing.Size(93, 13);
            this.lblRecordTitle.TabIndex = 312;
            this.lblRecordTitle.Text = "表示する指導日";
            // 
            // btnClearRecord
            // 
            this.btnClearRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClearRecord.Location = new System.Drawing.Point(33, 504);
            this.btnClearRecord.Name = "btnClearRecord";
            this.btnClearRecord.Size = new System.Drawing.Size(61, 27);
            this.btnClearRecord.TabIndex = 309;
            this.btnClearRecord.Text = "クリア";
            this.btnClearRecord.UseVisualStyleBackColor = false;
            this.btnClearRecord.Click += new System.EventHandler(this.btnClearRecord_Click);
            // 
            // btnClearFood
            // 
            this.btnClearFood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClearFood.Location = new System.Drawing.Point(301, 504);
            this.btnClearFood.Name = "btnClearFood";
            this.btnClearFood.Size = new System.Drawing.Size(61, 27);
            this.btnClearFood.TabIndex = 310;
            this.btnClearFood.Text = "クリア";
            this.btnClearFood.UseVisualStyleBackColor = false;
            this.btnClearFood.Click += new System.EventHandler(this.btnClearFood_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(516, 504);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 26);
            this.btnOK.TabIndex = 307;
            this.btnOK.Text = "ＯＫ";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblPersonalData
            // 
            this.lblPersonalData.AutoSize = true;
            this.lblPersonalData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPersonalData.Location = new System.Drawing.Point(30, 45);
            this.lblPersonalData.Name = "lblPersonalData";
            this.lblPersonalData.Size = new System.Drawing.Size(185, 13);
            this.lblPersonalData.TabIndex = 311;
            this.lblPersonalData.Text = "\u3000患者様（性別：年齢）\u3000主病名\u3000";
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
            this.grdRecordList.Location = new System.Drawing.Point(33, 87);
            this.grdRecordList.Name = "grdRecordList";
            this.grdRecordList.Rows.Count = 1;
            this.grdRecordList.Rows.DefaultSize = 16;
            this.grdRecordList.Rows.MinSize = 18;
            this.grdRecordList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdRecordList.Size = new System.Drawing.Size(239, 408);
            this.grdRecordList.StyleInfo = resources.GetString("grdRecordList.StyleInfo");
            this.grdRecordList.TabIndex = 305;
            this.grdRecordList.Click += new System.EventHandler(this.grdRecordList_Click);
            // 
            // grdFoodList
            // 
            this.grdFoodList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFoodList.AllowEditing = false;
            this.grdFoodList.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdFoodList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFoodList.AutoGenerateColumns = false;
            this.grdFoodList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFoodList.ColumnInfo = resources.GetString("grdFoodList.ColumnInfo");
            this.grdFoodList.ExtendLastCol = true;
            this.grdFoodList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdFoodList.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdFoodList.Location = new System.Drawing.Point(301, 148);
            this.grdFoodList.Name = "grdFoodList";
            this.grdFoodList.Rows.Count = 1;
            this.grdFoodList.Rows.DefaultSize = 16;
            this.grdFoodList.Rows.MinSize = 18;
            this.grdFoodList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFoodList.Size = new System.Drawing.Size(299, 347);
            this.grdFoodList.StyleInfo = resources.GetString("grdFoodList.StyleInfo");
            this.grdFoodList.TabIndex = 306;
            this.grdFoodList.Click += new System.EventHandler(this.grdFoodList_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 22);
            this.panel1.TabIndex = 386;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(30, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "個人記録の推移";
            // 
            // UsPersonalTransition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRecordTitle);
            this.Controls.Add(this.btnClearRecord);
            this.Controls.Add(this.btnClearFood);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPersonalData);
            this.Controls.Add(this.grdRecordList);
            this.Controls.Add(this.grdFoodList);
            this.Name = "UsPersonalTransition";
            this.Size = new System.Drawing.Size(1000, 540);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecordList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFoodList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radHiman;
        private System.Windows.Forms.RadioButton radBmi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRecordTitle;
        private System.Windows.Forms.Button btnClearRecord;
        private System.Windows.Forms.Button btnClearFood;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblPersonalData;
        private C1.Win.C1FlexGrid.C1FlexGrid grdRecordList;
        private C1.Win.C1FlexGrid.C1FlexGrid grdFoodList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
    }
}
