namespace NutritionPersonalInf.UserControls
{
    partial class UsPrintSearch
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
            this.dtDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.dtDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtAgeEnd = new GrapeCity.Win.Input.Interop.Number();
            this.txtAgeStart = new GrapeCity.Win.Input.Interop.Number();
            this.btnClear = new System.Windows.Forms.Button();
            this.cboAddNotAdd = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cboNumberofTeaching = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblNumberofTeaching = new System.Windows.Forms.Label();
            this.lblAgeSai2 = new System.Windows.Forms.Label();
            this.lblAgeSai1 = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.cboPreDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblPreDisease = new System.Windows.Forms.Label();
            this.cboName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cboGuidancePerson = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblGuidancePerson = new System.Windows.Forms.Label();
            this.cboDoctor = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblAddNotAdd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddNotAdd
            // 
            lblAddNotAdd.AutoSize = true;
            lblAddNotAdd.Location = new System.Drawing.Point(45, 289);
            lblAddNotAdd.Name = "lblAddNotAdd";
            lblAddNotAdd.Size = new System.Drawing.Size(77, 12);
            lblAddNotAdd.TabIndex = 383;
            lblAddNotAdd.Text = "加算非加算別";
            // 
            // dtDateTo
            // 
            this.dtDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtDateTo.DropDownCalendar.TodayImage = null;
            this.dtDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtDateTo.Location = new System.Drawing.Point(138, 180);
            this.dtDateTo.Name = "dtDateTo";
            this.dtDateTo.Size = new System.Drawing.Size(92, 20);
            this.dtDateTo.TabIndex = 364;
            this.dtDateTo.Value = null;
            // 
            // dtDateFrom
            // 
            this.dtDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dtDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dtDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dtDateFrom.DropDownCalendar.TodayImage = null;
            this.dtDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dtDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtDateFrom.Location = new System.Drawing.Point(138, 154);
            this.dtDateFrom.Name = "dtDateFrom";
            this.dtDateFrom.Size = new System.Drawing.Size(92, 20);
            this.dtDateFrom.TabIndex = 363;
            this.dtDateFrom.Value = null;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.SpringGreen;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOK.Location = new System.Drawing.Point(190, 504);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 26);
            this.btnOK.TabIndex = 371;
            this.btnOK.Text = "ＯＫ";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtAgeEnd
            // 
            this.txtAgeEnd.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Outside, true, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtAgeEnd.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.Location = new System.Drawing.Point(213, 207);
            this.txtAgeEnd.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAgeEnd.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAgeEnd.Name = "txtAgeEnd";
            this.txtAgeEnd.PopUpCalculator.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAgeEnd.Size = new System.Drawing.Size(33, 20);
            this.txtAgeEnd.TabIndex = 366;
            this.txtAgeEnd.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtAgeStart
            // 
            this.txtAgeStart.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Outside, true, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtAgeStart.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.Location = new System.Drawing.Point(138, 207);
            this.txtAgeStart.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAgeStart.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAgeStart.Name = "txtAgeStart";
            this.txtAgeStart.PopUpCalculator.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAgeStart.Size = new System.Drawing.Size(33, 20);
            this.txtAgeStart.TabIndex = 365;
            this.txtAgeStart.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClear.Location = new System.Drawing.Point(123, 504);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(61, 27);
            this.btnClear.TabIndex = 370;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cboAddNotAdd
            // 
            this.cboAddNotAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboAddNotAdd.Location = new System.Drawing.Point(138, 286);
            this.cboAddNotAdd.MaxDropDownItems = 20;
            this.cboAddNotAdd.Name = "cboAddNotAdd";
            this.cboAddNotAdd.Size = new System.Drawing.Size(135, 20);
            this.cboAddNotAdd.TabIndex = 369;
            this.cboAddNotAdd.UseCompatibleDrawing = true;
            this.cboAddNotAdd.Value = "";
            // 
            // cboDivision
            // 
            this.cboDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDivision.Location = new System.Drawing.Point(138, 260);
            this.cboDivision.MaxDropDownItems = 20;
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.Size = new System.Drawing.Size(135, 20);
            this.cboDivision.TabIndex = 368;
            this.cboDivision.UseCompatibleDrawing = true;
            this.cboDivision.Value = "";
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new System.Drawing.Point(45, 263);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(89, 12);
            this.lblDivision.TabIndex = 382;
            this.lblDivision.Text = "入院外来区分別";
            // 
            // cboNumberofTeaching
            // 
            this.cboNumberofTeaching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumberofTeaching.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboNumberofTeaching.Location = new System.Drawing.Point(138, 234);
            this.cboNumberofTeaching.MaxDropDownItems = 20;
            this.cboNumberofTeaching.Name = "cboNumberofTeaching";
            this.cboNumberofTeaching.Size = new System.Drawing.Size(135, 20);
            this.cboNumberofTeaching.TabIndex = 367;
            this.cboNumberofTeaching.UseCompatibleDrawing = true;
            this.cboNumberofTeaching.Value = "";
            // 
            // lblNumberofTeaching
            // 
            this.lblNumberofTeaching.AutoSize = true;
            this.lblNumberofTeaching.Location = new System.Drawing.Point(45, 237);
            this.lblNumberofTeaching.Name = "lblNumberofTeaching";
            this.lblNumberofTeaching.Size = new System.Drawing.Size(65, 12);
            this.lblNumberofTeaching.TabIndex = 381;
            this.lblNumberofTeaching.Text = "指導回数別";
            // 
            // lblAgeSai2
            // 
            this.lblAgeSai2.AutoSize = true;
            this.lblAgeSai2.Location = new System.Drawing.Point(252, 210);
            this.lblAgeSai2.Name = "lblAgeSai2";
            this.lblAgeSai2.Size = new System.Drawing.Size(17, 12);
            this.lblAgeSai2.TabIndex = 380;
            this.lblAgeSai2.Text = "才";
            // 
            // lblAgeSai1
            // 
            this.lblAgeSai1.AutoSize = true;
            this.lblAgeSai1.Location = new System.Drawing.Point(177, 210);
            this.lblAgeSai1.Name = "lblAgeSai1";
            this.lblAgeSai1.Size = new System.Drawing.Size(33, 12);
            this.lblAgeSai1.TabIndex = 379;
            this.lblAgeSai1.Text = "才 ～";
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(45, 209);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(41, 12);
            this.lblAge.TabIndex = 378;
            this.lblAge.Text = "年齢別";
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Location = new System.Drawing.Point(45, 159);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(53, 12);
            this.lblDateRange.TabIndex = 377;
            this.lblDateRange.Text = "日付範囲";
            // 
            // cboPreDisease
            // 
            this.cboPreDisease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboPreDisease.Location = new System.Drawing.Point(138, 128);
            this.cboPreDisease.MaxDropDownItems = 20;
            this.cboPreDisease.Name = "cboPreDisease";
            this.cboPreDisease.Size = new System.Drawing.Size(135, 20);
            this.cboPreDisease.TabIndex = 362;
            this.cboPreDisease.UseCompatibleDrawing = true;
            this.cboPreDisease.Value = "";
            // 
            // lblPreDisease
            // 
            this.lblPreDisease.AutoSize = true;
            this.lblPreDisease.Location = new System.Drawing.Point(45, 131);
            this.lblPreDisease.Name = "lblPreDisease";
            this.lblPreDisease.Size = new System.Drawing.Size(53, 12);
            this.lblPreDisease.TabIndex = 376;
            this.lblPreDisease.Text = "主病名別";
            // 
            // cboName
            // 
            this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboName.Location = new System.Drawing.Point(138, 102);
            this.cboName.MaxDropDownItems = 20;
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(135, 20);
            this.cboName.TabIndex = 361;
            this.cboName.UseCompatibleDrawing = true;
            this.cboName.Value = "";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(45, 105);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 375;
            this.lblName.Text = "患者別";
            // 
            // cboGuidancePerson
            // 
            this.cboGuidancePerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboGuidancePerson.Location = new System.Drawing.Point(138, 76);
            this.cboGuidancePerson.MaxDropDownItems = 20;
            this.cboGuidancePerson.Name = "cboGuidancePerson";
            this.cboGuidancePerson.Size = new System.Drawing.Size(135, 20);
            this.cboGuidancePerson.TabIndex = 360;
            this.cboGuidancePerson.UseCompatibleDrawing = true;
            this.cboGuidancePerson.Value = "";
            // 
            // lblGuidancePerson
            // 
            this.lblGuidancePerson.AutoSize = true;
            this.lblGuidancePerson.Location = new System.Drawing.Point(45, 79);
            this.lblGuidancePerson.Name = "lblGuidancePerson";
            this.lblGuidancePerson.Size = new System.Drawing.Size(77, 12);
            this.lblGuidancePerson.TabIndex = 374;
            this.lblGuidancePerson.Text = "担当栄養士別";
            // 
            // cboDoctor
            // 
            this.cboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDoctor.Location = new System.Drawing.Point(138, 50);
            this.cboDoctor.MaxDropDownItems = 20;
            this.cboDoctor.Name = "cboDoctor";
            this.cboDoctor.Size = new System.Drawing.Size(135, 20);
            this.cboDoctor.TabIndex = 359;
            this.cboDoctor.UseCompatibleDrawing = true;
            this.cboDoctor.Value = "";
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(45, 53);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(65, 12);
            this.lblDoctor.TabIndex = 373;
            this.lblDoctor.Text = "担当医師別";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 25);
            this.panel1.TabIndex = 384;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(30, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "一覧条件設定";
            // 
            // UsPrintSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dtDateTo);
            this.Controls.Add(this.dtDateFrom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAgeEnd);
            this.Controls.Add(this.txtAgeStart);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cboAddNotAdd);
            this.Controls.Add(lblAddNotAdd);
            this.Controls.Add(this.cboDivision);
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.cboNumberofTeaching);
            this.Controls.Add(this.lblNumberofTeaching);
            this.Controls.Add(this.lblAgeSai2);
            this.Controls.Add(this.lblAgeSai1);
            this.Controls.Add(this.lblAge);
            this.Controls.Add(this.lblDateRange);
            this.Controls.Add(this.cboPreDisease);
            this.Controls.Add(this.lblPreDisease);
            this.Controls.Add(this.cboName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cboGuidancePerson);
            this.Controls.Add(this.lblGuidancePerson);
            this.Controls.Add(this.cboDoctor);
            this.Controls.Add(this.lblDoctor);
            this.Name = "UsPrintSearch";
            this.Size = new System.Drawing.Size(1000, 540);
            ((System.ComponentModel.ISupportInitialize)(this.dtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private GrapeCity.Win.Input.Interop.Date dtDateTo;
        private GrapeCity.Win.Input.Interop.Date dtDateFrom;
        private System.Windows.Forms.Button btnOK;
        private GrapeCity.Win.Input.Interop.Number txtAgeEnd;
        private GrapeCity.Win.Input.Interop.Number txtAgeStart;
        private System.Windows.Forms.Button btnClear;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboAddNotAdd;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDivision;
        private System.Windows.Forms.Label lblDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboNumberofTeaching;
        private System.Windows.Forms.Label lblNumberofTeaching;
        private System.Windows.Forms.Label lblAgeSai2;
        private System.Windows.Forms.Label lblAgeSai1;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label lblDateRange;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboPreDisease;
        private System.Windows.Forms.Label lblPreDisease;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboName;
        private System.Windows.Forms.Label lblName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboGuidancePerson;
        private System.Windows.Forms.Label lblGuidancePerson;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
