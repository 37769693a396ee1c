namespace NutritionOrder.UserControls
{
    partial class OrderPrint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                ThreadB_Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnPrintKind01 = new System.Windows.Forms.Button();
            this.btnPrintKind02 = new System.Windows.Forms.Button();
            this.btnPrintKind03 = new System.Windows.Forms.Button();
            this.btnPrintKind04 = new System.Windows.Forms.Button();
            this.btnPrintKind05 = new System.Windows.Forms.Button();
            this.btnPrintKind06 = new System.Windows.Forms.Button();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.lblZoom = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExcelOutput = new System.Windows.Forms.Button();
            this.btnPrintKind11 = new System.Windows.Forms.Button();
            this.btnPrintKind10 = new System.Windows.Forms.Button();
            this.btnPrintKind09 = new System.Windows.Forms.Button();
            this.btnPrintKind08 = new System.Windows.Forms.Button();
            this.btnPrintKind07 = new System.Windows.Forms.Button();
            this.btnPrintKind14 = new System.Windows.Forms.Button();
            this.btnPrintKind13 = new System.Windows.Forms.Button();
            this.btnPrintKind12 = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.usOrderDatePeriodInput1 = new NutritionSearchForm.UserControls.UsOrderDatePeriodInput();
            this.usOrderDateInput1 = new NutritionSearchForm.UserControls.UsOrderDateInput();
            this.SuspendLayout();
            // 
            // btnPrintKind01
            // 
            this.btnPrintKind01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind01.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind01.Location = new System.Drawing.Point(28, 23);
            this.btnPrintKind01.Name = "btnPrintKind01";
            this.btnPrintKind01.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind01.TabIndex = 0;
            this.btnPrintKind01.Text = "業者毎発注書";
            this.btnPrintKind01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind01.UseVisualStyleBackColor = false;
            this.btnPrintKind01.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind02
            // 
            this.btnPrintKind02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind02.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind02.Location = new System.Drawing.Point(28, 48);
            this.btnPrintKind02.Name = "btnPrintKind02";
            this.btnPrintKind02.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind02.TabIndex = 1;
            this.btnPrintKind02.Text = "区分別発注書";
            this.btnPrintKind02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind02.UseVisualStyleBackColor = false;
            this.btnPrintKind02.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind03
            // 
            this.btnPrintKind03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind03.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind03.Location = new System.Drawing.Point(28, 73);
            this.btnPrintKind03.Name = "btnPrintKind03";
            this.btnPrintKind03.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind03.TabIndex = 2;
            this.btnPrintKind03.Text = "在庫食品発注書";
            this.btnPrintKind03.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind03.UseVisualStyleBackColor = false;
            this.btnPrintKind03.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind04
            // 
            this.btnPrintKind04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind04.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind04.Location = new System.Drawing.Point(28, 104);
            this.btnPrintKind04.Name = "btnPrintKind04";
            this.btnPrintKind04.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind04.TabIndex = 3;
            this.btnPrintKind04.Text = "一ヶ月発注額集計";
            this.btnPrintKind04.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind04.UseVisualStyleBackColor = false;
            this.btnPrintKind04.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind05
            // 
            this.btnPrintKind05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind05.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind05.Location = new System.Drawing.Point(28, 129);
            this.btnPrintKind05.Name = "btnPrintKind05";
            this.btnPrintKind05.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind05.TabIndex = 5;
            this.btnPrintKind05.Text = "仕入業者毎発注額";
            this.btnPrintKind05.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind05.UseVisualStyleBackColor = false;
            this.btnPrintKind05.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind06
            // 
            this.btnPrintKind06.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind06.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind06.Location = new System.Drawing.Point(28, 154);
            this.btnPrintKind06.Name = "btnPrintKind06";
            this.btnPrintKind06.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind06.TabIndex = 6;
            this.btnPrintKind06.Text = "食品分類毎発注額";
            this.btnPrintKind06.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind06.UseVisualStyleBackColor = false;
            this.btnPrintKind06.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.AutoSize = true;
            this.btnZoomIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZoomIn.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomIn.Location = new System.Drawing.Point(220, 543);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(57, 22);
            this.btnZoomIn.TabIndex = 10;
            this.btnZoomIn.Text = "拡大";
            this.btnZoomIn.UseVisualStyleBackColor = false;
            this.btnZoomIn.Visible = false;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.AutoSize = true;
            this.btnZoomOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnZoomOut.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnZoomOut.Location = new System.Drawing.Point(283, 543);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(57, 22);
            this.btnZoomOut.TabIndex = 11;
            this.btnZoomOut.Text = "縮小";
            this.btnZoomOut.UseVisualStyleBackColor = false;
            this.btnZoomOut.Visible = false;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // lblZoom
            // 
            this.lblZoom.BackColor = System.Drawing.Color.White;
            this.lblZoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZoom.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblZoom.Location = new System.Drawing.Point(346, 543);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(40, 22);
            this.lblZoom.TabIndex = 12;
            this.lblZoom.Text = "100%";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblZoom.Visible = false;
            // 
            // btnSetting
            // 
            this.btnSetting.AutoSize = true;
            this.btnSetting.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetting.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetting.Location = new System.Drawing.Point(454, 543);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(83, 22);
            this.btnSetting.TabIndex = 21;
            this.btnSetting.Text = "ページ設定";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = true;
            this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrint.Location = new System.Drawing.Point(544, 543);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(83, 22);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExcelOutput
            // 
            this.btnExcelOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnExcelOutput.Location = new System.Drawing.Point(868, 7);
            this.btnExcelOutput.Name = "btnExcelOutput";
            this.btnExcelOutput.Size = new System.Drawing.Size(162, 22);
            this.btnExcelOutput.TabIndex = 24;
            this.btnExcelOutput.Text = "EXCELファイル出力";
            this.btnExcelOutput.UseVisualStyleBackColor = false;
            this.btnExcelOutput.Visible = false;
            // 
            // btnPrintKind11
            // 
            this.btnPrintKind11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind11.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind11.Location = new System.Drawing.Point(28, 291);
            this.btnPrintKind11.Name = "btnPrintKind11";
            this.btnPrintKind11.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind11.TabIndex = 29;
            this.btnPrintKind11.Text = "一品献立原価集計";
            this.btnPrintKind11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind11.UseVisualStyleBackColor = false;
            this.btnPrintKind11.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind10
            // 
            this.btnPrintKind10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind10.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind10.Location = new System.Drawing.Point(28, 266);
            this.btnPrintKind10.Name = "btnPrintKind10";
            this.btnPrintKind10.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind10.TabIndex = 28;
            this.btnPrintKind10.Text = "一食献立原価集計";
            this.btnPrintKind10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind10.UseVisualStyleBackColor = false;
            this.btnPrintKind10.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind09
            // 
            this.btnPrintKind09.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind09.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind09.Location = new System.Drawing.Point(28, 241);
            this.btnPrintKind09.Name = "btnPrintKind09";
            this.btnPrintKind09.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind09.TabIndex = 27;
            this.btnPrintKind09.Text = "一日献立原価集計";
            this.btnPrintKind09.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind09.UseVisualStyleBackColor = false;
            this.btnPrintKind09.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind08
            // 
            this.btnPrintKind08.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind08.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind08.Location = new System.Drawing.Point(28, 210);
            this.btnPrintKind08.Name = "btnPrintKind08";
            this.btnPrintKind08.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind08.TabIndex = 26;
            this.btnPrintKind08.Text = "食数伝票";
            this.btnPrintKind08.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind08.UseVisualStyleBackColor = false;
            this.btnPrintKind08.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind07
            // 
            this.btnPrintKind07.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind07.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind07.Location = new System.Drawing.Point(28, 185);
            this.btnPrintKind07.Name = "btnPrintKind07";
            this.btnPrintKind07.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind07.TabIndex = 25;
            this.btnPrintKind07.Text = "食品在庫一覧";
            this.btnPrintKind07.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind07.UseVisualStyleBackColor = false;
            this.btnPrintKind07.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind14
            // 
            this.btnPrintKind14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind14.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind14.Location = new System.Drawing.Point(28, 373);
            this.btnPrintKind14.Name = "btnPrintKind14";
            this.btnPrintKind14.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind14.TabIndex = 32;
            this.btnPrintKind14.Text = "過去一品献立原価集計";
            this.btnPrintKind14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind14.UseVisualStyleBackColor = false;
            this.btnPrintKind14.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind13
            // 
            this.btnPrintKind13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind13.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind13.Location = new System.Drawing.Point(28, 348);
            this.btnPrintKind13.Name = "btnPrintKind13";
            this.btnPrintKind13.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind13.TabIndex = 31;
            this.btnPrintKind13.Text = "過去一食献立原価集計";
            this.btnPrintKind13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind13.UseVisualStyleBackColor = false;
            this.btnPrintKind13.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // btnPrintKind12
            // 
            this.btnPrintKind12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPrintKind12.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPrintKind12.Location = new System.Drawing.Point(28, 323);
            this.btnPrintKind12.Name = "btnPrintKind12";
            this.btnPrintKind12.Size = new System.Drawing.Size(162, 25);
            this.btnPrintKind12.TabIndex = 30;
            this.btnPrintKind12.Text = "過去一日献立原価集計";
            this.btnPrintKind12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintKind12.UseVisualStyleBackColor = false;
            this.btnPrintKind12.Click += new System.EventHandler(this.btnPrintKind_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(3, 3);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(9, 12);
            this.lblPath.TabIndex = 35;
            this.lblPath.Text = " ";
            this.lblPath.Click += new System.EventHandler(this.lblPath_Click);
            // 
            // usOrderDatePeriodInput1
            // 
            this.usOrderDatePeriodInput1.BackColor = System.Drawing.Color.Honeydew;
            this.usOrderDatePeriodInput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usOrderDatePeriodInput1.CustomFormat = "";
            this.usOrderDatePeriodInput1.EndDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.usOrderDatePeriodInput1.Location = new System.Drawing.Point(205, 20);
            this.usOrderDatePeriodInput1.Name = "usOrderDatePeriodInput1";
            this.usOrderDatePeriodInput1.Size = new System.Drawing.Size(986, 545);
            this.usOrderDatePeriodInput1.StartDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.usOrderDatePeriodInput1.TabIndex = 37;
            this.usOrderDatePeriodInput1.OnOk += new System.EventHandler(this.usOrderDatePeriodInput1_OnOk);
            // 
            // usOrderDateInput1
            // 
            this.usOrderDateInput1.BackColor = System.Drawing.Color.Honeydew;
            this.usOrderDateInput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.usOrderDateInput1.CustomFormat = "";
            this.usOrderDateInput1.Date = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.usOrderDateInput1.Location = new System.Drawing.Point(205, 20);
            this.usOrderDateInput1.Name = "usOrderDateInput1";
            this.usOrderDateInput1.Size = new System.Drawing.Size(986, 545);
            this.usOrderDateInput1.TabIndex = 36;
            this.usOrderDateInput1.OnOk += new System.EventHandler(this.usOrderDateInput1_OnOk);
            // 
            // OrderPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(248)))), ((int)(((byte)(187)))));
            this.Controls.Add(this.usOrderDatePeriodInput1);
            this.Controls.Add(this.usOrderDateInput1);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnPrintKind14);
            this.Controls.Add(this.btnPrintKind13);
            this.Controls.Add(this.btnPrintKind12);
            this.Controls.Add(this.btnPrintKind11);
            this.Controls.Add(this.btnPrintKind10);
            this.Controls.Add(this.btnPrintKind09);
            this.Controls.Add(this.btnPrintKind08);
            this.Controls.Add(this.btnPrintKind07);
            this.Controls.Add(this.btnExcelOutput);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnPrintKind06);
            this.Controls.Add(this.btnPrintKind05);
            this.Controls.Add(this.btnPrintKind04);
            this.Controls.Add(this.btnPrintKind03);
            this.Controls.Add(this.btnPrintKind02);
            this.Controls.Add(this.btnPrintKind01);
            this.Name = "OrderPrint";
            this.Size = new System.Drawing.Size(1205, 573);
            this.Load += new System.EventHandler(this.OrderPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPrintKind01;
        private System.Windows.Forms.Button btnPrintKind02;
        private System.Windows.Forms.Button btnPrintKind03;
        private System.Windows.Forms.Button btnPrintKind04;
        private System.Windows.Forms.Button btnPrintKind05;
        private System.Windows.Forms.Button btnPrintKind06;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExcelOutput;
        private System.Windows.Forms.Button btnPrintKind11;
        private System.Windows.Forms.Button btnPrintKind10;
        private System.Windows.Forms.Button btnPrintKind09;
        private System.Windows.Forms.Button btnPrintKind08;
        private System.Windows.Forms.Button btnPrintKind07;
        private System.Windows.Forms.Button btnPrintKind14;
        private System.Windows.Forms.Button btnPrintKind13;
        private System.Windows.Forms.Button btnPrintKind12;
        private System.Windows.Forms.Label lblPath;
        private AxOfficeViewer.AxOfficeViewer axOfficeViewer1;
        private NutritionSearchForm.UserControls.UsOrderDateInput usOrderDateInput1;
        private NutritionSearchForm.UserControls.UsOrderDatePeriodInput usOrderDatePeriodInput1;
    }
}
