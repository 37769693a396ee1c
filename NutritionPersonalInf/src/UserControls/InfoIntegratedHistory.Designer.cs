namespace NutritionPersonalInf.UserControls
{
    partial class InfoIntegratedHistory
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoIntegratedHistory));
            this.lblMonth12 = new System.Windows.Forms.Label();
            this.lblMonth11 = new System.Windows.Forms.Label();
            this.lblMonth10 = new System.Windows.Forms.Label();
            this.lblMonth09 = new System.Windows.Forms.Label();
            this.lblMonth08 = new System.Windows.Forms.Label();
            this.lblMonth07 = new System.Windows.Forms.Label();
            this.lblMonth06 = new System.Windows.Forms.Label();
            this.lblMonth05 = new System.Windows.Forms.Label();
            this.lblMonth04 = new System.Windows.Forms.Label();
            this.lblMonth03 = new System.Windows.Forms.Label();
            this.lblMonth02 = new System.Windows.Forms.Label();
            this.lblMonth01 = new System.Windows.Forms.Label();
            this.grdCalender = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnMonthAdd = new System.Windows.Forms.Button();
            this.btnMonthDec = new System.Windows.Forms.Button();
            this.btnYearDec = new System.Windows.Forms.Button();
            this.btnYearAdd = new System.Windows.Forms.Button();
            this.txtYear = new GrapeCity.Win.Input.Interop.Number();
            ((System.ComponentModel.ISupportInitialize)(this.grdCalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMonth12
            // 
            this.lblMonth12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth12.Location = new System.Drawing.Point(357, 38);
            this.lblMonth12.Name = "lblMonth12";
            this.lblMonth12.Size = new System.Drawing.Size(34, 17);
            this.lblMonth12.TabIndex = 35;
            this.lblMonth12.Text = "12月";
            this.lblMonth12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth12.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth11
            // 
            this.lblMonth11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth11.Location = new System.Drawing.Point(325, 38);
            this.lblMonth11.Name = "lblMonth11";
            this.lblMonth11.Size = new System.Drawing.Size(34, 17);
            this.lblMonth11.TabIndex = 34;
            this.lblMonth11.Text = "11月";
            this.lblMonth11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth11.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth10
            // 
            this.lblMonth10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth10.Location = new System.Drawing.Point(294, 38);
            this.lblMonth10.Name = "lblMonth10";
            this.lblMonth10.Size = new System.Drawing.Size(34, 17);
            this.lblMonth10.TabIndex = 33;
            this.lblMonth10.Text = "10月";
            this.lblMonth10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth10.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth09
            // 
            this.lblMonth09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth09.Location = new System.Drawing.Point(263, 38);
            this.lblMonth09.Name = "lblMonth09";
            this.lblMonth09.Size = new System.Drawing.Size(34, 17);
            this.lblMonth09.TabIndex = 32;
            this.lblMonth09.Text = "9月";
            this.lblMonth09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth09.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth08
            // 
            this.lblMonth08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth08.Location = new System.Drawing.Point(232, 38);
            this.lblMonth08.Name = "lblMonth08";
            this.lblMonth08.Size = new System.Drawing.Size(34, 17);
            this.lblMonth08.TabIndex = 31;
            this.lblMonth08.Text = "8月";
            this.lblMonth08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth08.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth07
            // 
            this.lblMonth07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth07.Location = new System.Drawing.Point(199, 38);
            this.lblMonth07.Name = "lblMonth07";
            this.lblMonth07.Size = new System.Drawing.Size(34, 17);
            this.lblMonth07.TabIndex = 30;
            this.lblMonth07.Text = "7月";
            this.lblMonth07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth07.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth06
            // 
            this.lblMonth06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth06.Location = new System.Drawing.Point(167, 38);
            this.lblMonth06.Name = "lblMonth06";
            this.lblMonth06.Size = new System.Drawing.Size(34, 17);
            this.lblMonth06.TabIndex = 29;
            this.lblMonth06.Text = "6月";
            this.lblMonth06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth06.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth05
            // 
            this.lblMonth05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth05.Location = new System.Drawing.Point(135, 38);
            this.lblMonth05.Name = "lblMonth05";
            this.lblMonth05.Size = new System.Drawing.Size(34, 17);
            this.lblMonth05.TabIndex = 28;
            this.lblMonth05.Text = "5月";
            this.lblMonth05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth05.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth04
            // 
            this.lblMonth04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth04.Location = new System.Drawing.Point(103, 38);
            this.lblMonth04.Name = "lblMonth04";
            this.lblMonth04.Size = new System.Drawing.Size(34, 17);
            this.lblMonth04.TabIndex = 27;
            this.lblMonth04.Text = "4月";
            this.lblMonth04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth04.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth03
            // 
            this.lblMonth03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth03.Location = new System.Drawing.Point(71, 38);
            this.lblMonth03.Name = "lblMonth03";
            this.lblMonth03.Size = new System.Drawing.Size(34, 17);
            this.lblMonth03.TabIndex = 26;
            this.lblMonth03.Text = "3月";
            this.lblMonth03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth03.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth02
            // 
            this.lblMonth02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth02.Location = new System.Drawing.Point(39, 38);
            this.lblMonth02.Name = "lblMonth02";
            this.lblMonth02.Size = new System.Drawing.Size(34, 17);
            this.lblMonth02.TabIndex = 25;
            this.lblMonth02.Text = "2月";
            this.lblMonth02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth02.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // lblMonth01
            // 
            this.lblMonth01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(230)))), ((int)(((byte)(97)))));
            this.lblMonth01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonth01.Location = new System.Drawing.Point(6, 38);
            this.lblMonth01.Name = "lblMonth01";
            this.lblMonth01.Size = new System.Drawing.Size(34, 17);
            this.lblMonth01.TabIndex = 24;
            this.lblMonth01.Text = "1月";
            this.lblMonth01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonth01.Click += new System.EventHandler(this.lblMonth_Click);
            // 
            // grdCalender
            // 
            this.grdCalender.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdCalender.AllowEditing = false;
            this.grdCalender.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.grdCalender.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdCalender.AutoGenerateColumns = false;
            this.grdCalender.ColumnInfo = resources.GetString("grdCalender.ColumnInfo");
            this.grdCalender.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.grdCalender.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.grdCalender.Location = new System.Drawing.Point(7, 72);
            this.grdCalender.Name = "grdCalender";
            this.grdCalender.Rows.Count = 25;
            this.grdCalender.Rows.DefaultSize = 15;
            this.grdCalender.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdCalender.Size = new System.Drawing.Size(381, 468);
            this.grdCalender.StyleInfo = resources.GetString("grdCalender.StyleInfo");
            this.grdCalender.TabIndex = 6;
            this.grdCalender.DoubleClick += new System.EventHandler(this.grdCalender_DoubleClick);
            // 
            // btnMonthAdd
            // 
            this.btnMonthAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(185)))), ((int)(((byte)(240)))));
            this.btnMonthAdd.Location = new System.Drawing.Point(268, 8);
            this.btnMonthAdd.Name = "btnMonthAdd";
            this.btnMonthAdd.Size = new System.Drawing.Size(40, 23);
            this.btnMonthAdd.TabIndex = 5;
            this.btnMonthAdd.Text = "次月";
            this.btnMonthAdd.UseVisualStyleBackColor = false;
            this.btnMonthAdd.Click += new System.EventHandler(this.btnMonthAdd_Click);
            // 
            // btnMonthDec
            // 
            this.btnMonthDec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(246)))), ((int)(((byte)(111)))));
            this.btnMonthDec.Location = new System.Drawing.Point(225, 8);
            this.btnMonthDec.Name = "btnMonthDec";
            this.btnMonthDec.Size = new System.Drawing.Size(40, 23);
            this.btnMonthDec.TabIndex = 4;
            this.btnMonthDec.Text = "前月";
            this.btnMonthDec.UseVisualStyleBackColor = false;
            this.btnMonthDec.Click += new System.EventHandler(this.btnMonthDec_Click);
            // 
            // btnYearDec
            // 
            this.btnYearDec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnYearDec.Location = new System.Drawing.Point(66, 8);
            this.btnYearDec.Name = "btnYearDec";
            this.btnYearDec.Size = new System.Drawing.Size(23, 23);
            this.btnYearDec.TabIndex = 1;
            this.btnYearDec.Text = "-";
            this.btnYearDec.UseVisualStyleBackColor = false;
            this.btnYearDec.Click += new System.EventHandler(this.btnYearDec_Click);
            // 
            // btnYearAdd
            // 
            this.btnYearAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnYearAdd.Location = new System.Drawing.Point(136, 8);
            this.btnYearAdd.Name = "btnYearAdd";
            this.btnYearAdd.Size = new System.Drawing.Size(23, 23);
            this.btnYearAdd.TabIndex = 3;
            this.btnYearAdd.Text = "+";
            this.btnYearAdd.UseVisualStyleBackColor = false;
            this.btnYearAdd.Click += new System.EventHandler(this.btnYearAdd_Click);
            // 
            // txtYear
            // 
            this.txtYear.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("####", "", "", "-", "", "", "");
            this.txtYear.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Inside, true, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtYear.Format = new GrapeCity.Win.Input.Interop.NumberFormat("####", "", "", "-", "", "", "");
            this.txtYear.Location = new System.Drawing.Point(95, 10);
            this.txtYear.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.txtYear.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtYear.Name = "txtYear";
            this.txtYear.PopUpCalculator.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtYear.Size = new System.Drawing.Size(35, 20);
            this.txtYear.TabIndex = 2;
            this.txtYear.TextHAlign = GrapeCity.Win.Input.Interop.AlignHorizontal.Center;
            this.txtYear.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtYear.ValueChanged += new System.EventHandler(this.txtYear_ValueChanged);
            this.txtYear.Leave += new System.EventHandler(this.txtYear_Leave);
            // 
            // InfoIntegratedHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Controls.Add(this.grdCalender);
            this.Controls.Add(this.lblMonth12);
            this.Controls.Add(this.lblMonth11);
            this.Controls.Add(this.lblMonth10);
            this.Controls.Add(this.lblMonth09);
            this.Controls.Add(this.lblMonth08);
            this.Controls.Add(this.lblMonth07);
            this.Controls.Add(this.lblMonth06);
            this.Controls.Add(this.lblMonth05);
            this.Controls.Add(this.lblMonth04);
            this.Controls.Add(this.lblMonth03);
            this.Controls.Add(this.lblMonth02);
            this.Controls.Add(this.lblMonth01);
            this.Controls.Add(this.btnMonthAdd);
            this.Controls.Add(this.btnMonthDec);
            this.Controls.Add(this.btnYearDec);
            this.Controls.Add(this.btnYearAdd);
            this.Controls.Add(this.txtYear);
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "InfoIntegratedHistory";
            this.Size = new System.Drawing.Size(394, 567);
            ((System.ComponentModel.ISupportInitialize)(this.grdCalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYear)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMonth12;
        private System.Windows.Forms.Label lblMonth11;
        private System.Windows.Forms.Label lblMonth10;
        private System.Windows.Forms.Label lblMonth09;
        private System.Windows.Forms.Label lblMonth08;
        private System.Windows.Forms.Label lblMonth07;
        private System.Windows.Forms.Label lblMonth06;
        private System.Windows.Forms.Label lblMonth05;
        private System.Windows.Forms.Label lblMonth04;
        private System.Windows.Forms.Label lblMonth03;
        private System.Windows.Forms.Label lblMonth02;
        private System.Windows.Forms.Label lblMonth01;
        private C1.Win.C1FlexGrid.C1FlexGrid grdCalender;
        private System.Windows.Forms.Button btnMonthAdd;
        private System.Windows.Forms.Button btnMonthDec;
        private System.Windows.Forms.Button btnYearDec;
        private System.Windows.Forms.Button btnYearAdd;
        private GrapeCity.Win.Input.Interop.Number txtYear;
    }
}
