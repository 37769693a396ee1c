namespace NutritionPersonalInf.UserControls
{
    partial class InfoFlail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoFlail));
            this.panel2 = new System.Windows.Forms.Panel();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDate0 = new System.Windows.Forms.Button();
            this.btnDate1 = new System.Windows.Forms.Button();
            this.btnDate2 = new System.Windows.Forms.Button();
            this.btnDate3 = new System.Windows.Forms.Button();
            this.btnDate4 = new System.Windows.Forms.Button();
            this.btnDate5 = new System.Windows.Forms.Button();
            this.c1HistoryGrd = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.lblDayDateFrom = new System.Windows.Forms.Label();
            this.GrdKijyun = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.chtKijyunChart = new C1.Win.C1Chart.C1Chart();
            this.c1FlexGrid1 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1HistoryGrd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdKijyun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtKijyunChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.c1Chart1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.c1HistoryGrd);
            this.panel2.Controls.Add(this.dayDateTo);
            this.panel2.Controls.Add(this.dayDateFrom);
            this.panel2.Controls.Add(this.lblDayDateFrom);
            this.panel2.Controls.Add(this.GrdKijyun);
            this.panel2.Controls.Add(this.chtKijyunChart);
            this.panel2.Controls.Add(this.c1FlexGrid1);
            this.panel2.Location = new System.Drawing.Point(4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(409, 666);
            this.panel2.TabIndex = 0;
            // 
            // c1Chart1
            // 
            this.c1Chart1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.c1Chart1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.c1Chart1.ForeColor = System.Drawing.Color.Black;
            this.c1Chart1.Location = new System.Drawing.Point(18, 38);
            this.c1Chart1.Margin = new System.Windows.Forms.Padding(1);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(373, 262);
            this.c1Chart1.TabIndex = 332;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDate0);
            this.panel1.Controls.Add(this.btnDate1);
            this.panel1.Controls.Add(this.btnDate2);
            this.panel1.Controls.Add(this.btnDate3);
            this.panel1.Controls.Add(this.btnDate4);
            this.panel1.Controls.Add(this.btnDate5);
            this.panel1.Location = new System.Drawing.Point(14, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 46);
            this.panel1.TabIndex = 331;
            // 
            // btnDate0
            // 
            this.btnDate0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate0.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate0.Location = new System.Drawing.Point(12, 12);
            this.btnDate0.Name = "btnDate0";
            this.btnDate0.Size = new System.Drawing.Size(55, 22);
            this.btnDate0.TabIndex = 29;
            this.btnDate0.Text = "すべて";
            this.btnDate0.UseVisualStyleBackColor = false;
            this.btnDate0.Click += new System.EventHandler(this.btnDate0_Click);
            // 
            // btnDate1
            // 
            this.btnDate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate1.Location = new System.Drawing.Point(73, 12);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.Size = new System.Drawing.Size(55, 22);
            this.btnDate1.TabIndex = 25;
            this.btnDate1.Text = "１日目";
            this.btnDate1.UseVisualStyleBackColor = false;
            this.btnDate1.Click += new System.EventHandler(this.btnDate1_Click);
            // 
            // btnDate2
            // 
            this.btnDate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate2.Location = new System.Drawing.Point(134, 12);
            this.btnDate2.Name = "btnDate2";
            this.btnDate2.Size = new System.Drawing.Size(55, 22);
            this.btnDate2.TabIndex = 24;
            this.btnDate2.Text = "２日目";
            this.btnDate2.UseVisualStyleBackColor = false;
            this.btnDate2.Click += new System.EventHandler(this.btnDate2_Click);
            // 
            // btnDate3
            // 
            this.btnDate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate3.Location = new System.Drawing.Point(195, 12);
            this.btnDate3.Name = "btnDate3";
            this.btnDate3.Size = new System.Drawing.Size(55, 22);
            this.btnDate3.TabIndex = 26;
            this.btnDate3.Text = "３日目";
            this.btnDate3.UseVisualStyleBackColor = false;
            this.btnDate3.Click += new System.EventHandler(this.btnDate3_Click);
            // 
            // btnDate4
            // 
            this.btnDate4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate4.Location = new System.Drawing.Point(256, 12);
            this.btnDate4.Name = "btnDate4";
            this.btnDate4.Size = new System.Drawing.Size(55, 22);
            this.btnDate4.TabIndex = 28;
            this.btnDate4.Text = "４日目";
            this.btnDate4.UseVisualStyleBackColor = false;
            this.btnDate4.Click += new System.EventHandler(this.btnDate4_Click);
            // 
            // btnDate5
            // 
            this.btnDate5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDate5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDate5.Location = new System.Drawing.Point(317, 12);
            this.btnDate5.Name = "btnDate5";
            this.btnDate5.Size = new System.Drawing.Size(55, 22);
            this.btnDate5.TabIndex = 27;
            this.btnDate5.Text = "５日目";
            this.btnDate5.UseVisualStyleBackColor = false;
            this.btnDate5.Click += new System.EventHandler(this.btnDate5_Click);
            // 
            // c1HistoryGrd
            // 
            this.c1HistoryGrd.AllowEditing = false;
            this.c1HistoryGrd.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1HistoryGrd.ColumnInfo = resources.GetString("c1HistoryGrd.ColumnInfo");
            this.c1HistoryGrd.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.c1HistoryGrd.Location = new System.Drawing.Point(18, 491);
            this.c1HistoryGrd.Name = "c1HistoryGrd";
            this.c1HistoryGrd.Rows.Count = 67;
            this.c1HistoryGrd.Rows.DefaultSize = 17;
            this.c1HistoryGrd.Size = new System.Drawing.Size(370, 170);
            this.c1HistoryGrd.StyleInfo = resources.GetString("c1HistoryGrd.StyleInfo");
            this.c1HistoryGrd.TabIndex = 330;
            this.c1HistoryGrd.Tree.LineColor = System.Drawing.Color.DimGray;
            // 
            // dayDateTo
            // 
            this.dayDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dayDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dayDateTo.DropDownCalendar.TodayImage = null;
            this.dayDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd ", "", "");
            this.dayDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateTo.Location = new System.Drawing.Point(209, 465);
            this.dayDateTo.Name = "dayDateTo";
            this.dayDateTo.Size = new System.Drawing.Size(102, 20);
            this.dayDateTo.TabIndex = 328;
            this.dayDateTo.Value = null;
            this.dayDateTo.ValueChanged += new System.EventHandler(this.dayDateTo_ValueChanged);
            // 
            // dayDateFrom
            // 
            this.dayDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dayDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dayDateFrom.DropDownCalendar.TodayImage = null;
            this.dayDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dayDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateFrom.Location = new System.Drawing.Point(95, 465);
            this.dayDateFrom.Name = "dayDateFrom";
            this.dayDateFrom.Size = new System.Drawing.Size(92, 20);
            this.dayDateFrom.TabIndex = 327;
            this.dayDateFrom.Value = null;
            this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
            // 
            // lblDayDateFrom
            // 
            this.lblDayDateFrom.AutoSize = true;
            this.lblDayDateFrom.Font = new System.Drawing.Font("Book Antiqua", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDayDateFrom.Location = new System.Drawing.Point(189, 467);
            this.lblDayDateFrom.Name = "lblDayDateFrom";
            this.lblDayDateFrom.Size = new System.Drawing.Size(22, 23);
            this.lblDayDateFrom.TabIndex = 329;
            this.lblDayDateFrom.Text = "~";
            // 
            // GrdKijyun
            // 
            this.GrdKijyun.AllowEditing = false;
            this.GrdKijyun.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.GrdKijyun.ColumnInfo = resources.GetString("GrdKijyun.ColumnInfo");
            this.GrdKijyun.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.GrdKijyun.Location = new System.Drawing.Point(16, 304);
            this.GrdKijyun.Name = "GrdKijyun";
            this.GrdKijyun.Rows.Count = 43;
            this.GrdKijyun.Rows.DefaultSize = 17;
            this.GrdKijyun.Size = new System.Drawing.Size(370, 154);
            this.GrdKijyun.StyleInfo = resources.GetString("GrdKijyun.StyleInfo");
            this.GrdKijyun.TabIndex = 325;
            this.GrdKijyun.Tree.LineColor = System.Drawing.Color.DimGray;
            this.GrdKijyun.Click += new System.EventHandler(this.GrdKijyun_Click);
            // 
            // chtKijyunChart
            // 
            this.chtKijyunChart.BackColor = System.Drawing.Color.PaleTurquoise;
            this.chtKijyunChart.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.chtKijyunChart.ForeColor = System.Drawing.Color.Black;
            this.chtKijyunChart.Location = new System.Drawing.Point(16, 48);
            this.chtKijyunChart.Margin = new System.Windows.Forms.Padding(1);
            this.chtKijyunChart.Name = "chtKijyunChart";
            this.chtKijyunChart.PropBag = resources.GetString("chtKijyunChart.PropBag");
            this.chtKijyunChart.Size = new System.Drawing.Size(373, 258);
            this.chtKijyunChart.TabIndex = 326;
            // 
            // c1FlexGrid1
            // 
            this.c1FlexGrid1.AllowEditing = false;
            this.c1FlexGrid1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1FlexGrid1.ColumnInfo = resources.GetString("c1FlexGrid1.ColumnInfo");
            this.c1FlexGrid1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.c1FlexGrid1.Location = new System.Drawing.Point(16, 239);
            this.c1FlexGrid1.Name = "c1FlexGrid1";
            this.c1FlexGrid1.Rows.Count = 51;
            this.c1FlexGrid1.Rows.DefaultSize = 17;
            this.c1FlexGrid1.Size = new System.Drawing.Size(370, 220);
            this.c1FlexGrid1.StyleInfo = resources.GetString("c1FlexGrid1.StyleInfo");
            this.c1FlexGrid1.TabIndex = 333;
            this.c1FlexGrid1.Tree.LineColor = System.Drawing.Color.DimGray;
            this.c1FlexGrid1.Click += new System.EventHandler(this.c1FlexGrid1_Click);
            // 
            // InfoFlail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "InfoFlail";
            this.Size = new System.Drawing.Size(414, 670);
            this.Load += new System.EventHandler(this.InfoFlail_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1HistoryGrd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdKijyun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtKijyunChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private C1.Win.C1FlexGrid.C1FlexGrid GrdKijyun;
        private C1.Win.C1Chart.C1Chart chtKijyunChart;
        private C1.Win.C1FlexGrid.C1FlexGrid c1HistoryGrd;
        private GrapeCity.Win.Input.Interop.Date dayDateTo;
        private GrapeCity.Win.Input.Interop.Date dayDateFrom;
        private System.Windows.Forms.Label lblDayDateFrom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDate0;
        private System.Windows.Forms.Button btnDate1;
        private System.Windows.Forms.Button btnDate2;
        private System.Windows.Forms.Button btnDate3;
        private System.Windows.Forms.Button btnDate4;
        private System.Windows.Forms.Button btnDate5;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid1;
    }
}
