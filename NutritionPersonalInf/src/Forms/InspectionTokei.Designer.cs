namespace NutritionPersonalInf.Forms
{
    partial class InspectionTokei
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionTokei));
            this.label1 = new System.Windows.Forms.Label();
            this.cboChartFrom = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboChartTo = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboTokeiTo = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboTokeiFrom = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.grdTokeiData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnExport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRegistration = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtBiko = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTokei1 = new System.Windows.Forms.Button();
            this.chartCircle = new C1.Win.C1Chart.C1Chart();
            this.chartTokei = new C1.Win.C1Chart.C1Chart();
            this.grdChartData = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnTokei2 = new System.Windows.Forms.Button();
            this.btnTokei3 = new System.Windows.Forms.Button();
            this.btnTokei4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblHistoryData = new System.Windows.Forms.Label();
            this.chkViewMode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.cboChartFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChartTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTokeiTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTokeiFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTokeiData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartCircle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTokei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChartData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 268;
            this.label1.Text = "検査日";
            // 
            // cboChartFrom
            // 
            this.cboChartFrom.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboChartFrom.Location = new System.Drawing.Point(65, 34);
            this.cboChartFrom.MaxDropDownItems = 20;
            this.cboChartFrom.Name = "cboChartFrom";
            this.cboChartFrom.Size = new System.Drawing.Size(105, 20);
            this.cboChartFrom.TabIndex = 0;
            this.cboChartFrom.Value = "";
            this.cboChartFrom.SelectedIndexChanged += new System.EventHandler(this.cboChart_SelectedIndexChanged);
            // 
            // cboChartTo
            // 
            this.cboChartTo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboChartTo.Location = new System.Drawing.Point(199, 34);
            this.cboChartTo.MaxDropDownItems = 20;
            this.cboChartTo.Name = "cboChartTo";
            this.cboChartTo.Size = new System.Drawing.Size(105, 20);
            this.cboChartTo.TabIndex = 1;
            this.cboChartTo.Value = "";
            this.cboChartTo.SelectedIndexChanged += new System.EventHandler(this.cboChart_SelectedIndexChanged);
            // 
            // cboTokeiTo
            // 
            this.cboTokeiTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTokeiTo.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboTokeiTo.Location = new System.Drawing.Point(643, 34);
            this.cboTokeiTo.MaxDropDownItems = 20;
            this.cboTokeiTo.Name = "cboTokeiTo";
            this.cboTokeiTo.Size = new System.Drawing.Size(105, 20);
            this.cboTokeiTo.TabIndex = 4;
            this.cboTokeiTo.UseCompatibleDrawing = true;
            this.cboTokeiTo.Value = "";
            this.cboTokeiTo.SelectedIndexChanged += new System.EventHandler(this.cboTokei_SelectedIndexChanged);
            // 
            // cboTokeiFrom
            // 
            this.cboTokeiFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTokeiFrom.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboTokeiFrom.Location = new System.Drawing.Point(509, 34);
            this.cboTokeiFrom.MaxDropDownItems = 20;
            this.cboTokeiFrom.Name = "cboTokeiFrom";
            this.cboTokeiFrom.Size = new System.Drawing.Size(105, 20);
            this.cboTokeiFrom.TabIndex = 3;
            this.cboTokeiFrom.UseCompatibleDrawing = true;
            this.cboTokeiFrom.Value = "";
            this.cboTokeiFrom.SelectedIndexChanged += new System.EventHandler(this.cboTokei_SelectedIndexChanged);
            // 
            // grdTokeiData
            // 
            this.grdTokeiData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdTokeiData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdTokeiData.AutoGenerateColumns = false;
            this.grdTokeiData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdTokeiData.ColumnInfo = resources.GetString("grdTokeiData.ColumnInfo");
            this.grdTokeiData.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdTokeiData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdTokeiData.Location = new System.Drawing.Point(380, 60);
            this.grdTokeiData.Name = "grdTokeiData";
            this.grdTokeiData.Rows.Count = 17;
            this.grdTokeiData.Rows.DefaultSize = 16;
            this.grdTokeiData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdTokeiData.Size = new System.Drawing.Size(740, 274);
            this.grdTokeiData.StyleInfo = resources.GetString("grdTokeiData.StyleInfo");
            this.grdTokeiData.TabIndex = 6;
            this.grdTokeiData.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grdTokeiData_BeforeSelChange);
            this.grdTokeiData.Click += new System.EventHandler(this.grdTokeiData_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnExport.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnExport.Location = new System.Drawing.Point(1032, 34);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 22);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "データ出力";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 342);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 276;
            this.label2.Text = "推移統計";
            // 
            // btnRegistration
            // 
            this.btnRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnRegistration.Location = new System.Drawing.Point(943, 577);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(83, 27);
            this.btnRegistration.TabIndex = 13;
            this.btnRegistration.Text = "登録";
            this.btnRegistration.UseVisualStyleBackColor = false;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(1032, 577);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 27);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtBiko
            // 
            this.txtBiko.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtBiko.Location = new System.Drawing.Point(957, 358);
            this.txtBiko.Multiline = true;
            this.txtBiko.Name = "txtBiko";
            this.txtBiko.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBiko.Size = new System.Drawing.Size(161, 208);
            this.txtBiko.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(960, 343);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 280;
            this.label3.Text = "備考";
            // 
            // btnTokei1
            // 
            this.btnTokei1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnTokei1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnTokei1.Location = new System.Drawing.Point(380, 371);
            this.btnTokei1.Name = "btnTokei1";
            this.btnTokei1.Size = new System.Drawing.Size(102, 33);
            this.btnTokei1.TabIndex = 7;
            this.btnTokei1.UseVisualStyleBackColor = false;
            this.btnTokei1.Click += new System.EventHandler(this.btnTokei_Click);
            // 
            // chartCircle
            // 
            this.chartCircle.BackColor = System.Drawing.Color.Honeydew;
            this.chartCircle.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chartCircle.ForeColor = System.Drawing.Color.Black;
            this.chartCircle.Location = new System.Drawing.Point(2, 347);
            this.chartCircle.Name = "chartCircle";
            this.chartCircle.PropBag = resources.GetString("chartCircle.PropBag");
            this.chartCircle.Size = new System.Drawing.Size(372, 230);
            this.chartCircle.TabIndex = 4;
            this.chartCircle.TabStop = false;
            // 
            // chartTokei
            // 
            this.chartTokei.BackColor = System.Drawing.Color.Honeydew;
            this.chartTokei.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chartTokei.ForeColor = System.Drawing.Color.Black;
            this.chartTokei.Location = new System.Drawing.Point(481, 347);
            this.chartTokei.Name = "chartTokei";
            this.chartTokei.PropBag = resources.GetString("chartTokei.PropBag");
            this.chartTokei.Size = new System.Drawing.Size(473, 230);
            this.chartTokei.TabIndex = 286;
            this.chartTokei.TabStop = false;
            // 
            // grdChartData
            // 
            this.grdChartData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdChartData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdChartData.AutoGenerateColumns = false;
            this.grdChartData.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdChartData.ColumnInfo = resources.GetString("grdChartData.ColumnInfo");
            this.grdChartData.ExtendLastCol = true;
            this.grdChartData.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdChartData.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdChartData.Location = new System.Drawing.Point(2, 60);
            this.grdChartData.Name = "grdChartData";
            this.grdChartData.Rows.Count = 17;
            this.grdChartData.Rows.DefaultSize = 16;
            this.grdChartData.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdChartData.Size = new System.Drawing.Size(372, 274);
            this.grdChartData.StyleInfo = resources.GetString("grdChartData.StyleInfo");
            this.grdChartData.TabIndex = 2;
            this.grdChartData.Click += new System.EventHandler(this.grdChartData_Click);
            // 
            // btnTokei2
            // 
            this.btnTokei2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnTokei2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnTokei2.Location = new System.Drawing.Point(380, 421);
            this.btnTokei2.Name = "btnTokei2";
            this.btnTokei2.Size = new System.Drawing.Size(102, 33);
            this.btnTokei2.TabIndex = 8;
            this.btnTokei2.UseVisualStyleBackColor = false;
            this.btnTokei2.Click += new System.EventHandler(this.btnTokei_Click);
            // 
            // btnTokei3
            // 
            this.btnTokei3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnTokei3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnTokei3.Location = new System.Drawing.Point(380, 471);
            this.btnTokei3.Name = "btnTokei3";
            this.btnTokei3.Size = new System.Drawing.Size(102, 33);
            this.btnTokei3.TabIndex = 9;
            this.btnTokei3.UseVisualStyleBackColor = false;
            this.btnTokei3.Click += new System.EventHandler(this.btnTokei_Click);
            // 
            // btnTokei4
            // 
            this.btnTokei4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnTokei4.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnTokei4.Location = new System.Drawing.Point(380, 521);
            this.btnTokei4.Name = "btnTokei4";
            this.btnTokei4.Size = new System.Drawing.Size(102, 33);
            this.btnTokei4.TabIndex = 10;
            this.btnTokei4.UseVisualStyleBackColor = false;
            this.btnTokei4.Click += new System.EventHandler(this.btnTokei_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(424, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 291;
            this.label4.Text = "履歴範囲指定";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 292;
            this.label5.Text = "～";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(620, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 293;
            this.label6.Text = "～";
            // 
            // lblHistoryData
            // 
            this.lblHistoryData.AutoSize = true;
            this.lblHistoryData.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHistoryData.Location = new System.Drawing.Point(10, 9);
            this.lblHistoryData.Name = "lblHistoryData";
            this.lblHistoryData.Size = new System.Drawing.Size(335, 13);
            this.lblHistoryData.TabIndex = 294;
            this.lblHistoryData.Text = "\u3000指導日：ｙｙｙｙ年mm月dd日\u3000患者様（性別：年齢）\u3000主病名\u3000";
            // 
            // chkViewMode
            // 
            this.chkViewMode.AutoSize = true;
            this.chkViewMode.Location = new System.Drawing.Point(780, 38);
            this.chkViewMode.Name = "chkViewMode";
            this.chkViewMode.Size = new System.Drawing.Size(117, 16);
            this.chkViewMode.TabIndex = 5;
            this.chkViewMode.Text = "反映項目のみ表示";
            this.chkViewMode.UseVisualStyleBackColor = true;
            this.chkViewMode.CheckedChanged += new System.EventHandler(this.chkViewMode_CheckedChanged);
            // 
            // InspectionTokei
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(1124, 616);
            this.Controls.Add(this.chkViewMode);
            this.Controls.Add(this.lblHistoryData);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnTokei4);
            this.Controls.Add(this.btnTokei3);
            this.Controls.Add(this.btnTokei2);
            this.Controls.Add(this.grdChartData);
            this.Controls.Add(this.chartTokei);
            this.Controls.Add(this.chartCircle);
            this.Controls.Add(this.btnTokei1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBiko);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.grdTokeiData);
            this.Controls.Add(this.cboTokeiTo);
            this.Controls.Add(this.cboTokeiFrom);
            this.Controls.Add(this.cboChartTo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboChartFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InspectionTokei";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検査値統計";
            this.Load += new System.EventHandler(this.InspectionTokei_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboChartFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChartTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTokeiTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTokeiFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTokeiData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartCircle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartTokei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChartData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboChartFrom;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboChartTo;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboTokeiTo;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboTokeiFrom;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRegistration;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtBiko;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnTokei1;
        private C1.Win.C1Chart.C1Chart chartCircle;
        private C1.Win.C1Chart.C1Chart chartTokei;
        private System.Windows.Forms.Button btnTokei2;
        private System.Windows.Forms.Button btnTokei3;
        private System.Windows.Forms.Button btnTokei4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblHistoryData;
        private System.Windows.Forms.CheckBox chkViewMode;
        private C1.Win.C1FlexGrid.C1FlexGrid grdTokeiData;
        private C1.Win.C1FlexGrid.C1FlexGrid grdChartData;
    }
}
