namespace NutritionPersonalInf.UserControls
{
    partial class PersonalAllHistory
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
            System.Windows.Forms.Label lblAddNotAdd;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalAllHistory));
            this.lblDoctor = new System.Windows.Forms.Label();
            this.cboDoctor = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblGuidancePerson = new System.Windows.Forms.Label();
            this.cboGuidancePerson = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cboName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblPreDisease = new System.Windows.Forms.Label();
            this.cboPreDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblAgeSai1 = new System.Windows.Forms.Label();
            this.lblAgeSai2 = new System.Windows.Forms.Label();
            this.lblNumberofTeaching = new System.Windows.Forms.Label();
            this.cboNumberofTeaching = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.cboDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.lblDivision = new System.Windows.Forms.Label();
            this.cboAddNotAdd = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grdHistory = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtAgeStart = new GrapeCity.Win.Input.Interop.Number();
            this.txtAgeEnd = new GrapeCity.Win.Input.Interop.Number();
            this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
            lblAddNotAdd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddNotAdd
            // 
            lblAddNotAdd.AutoSize = true;
            lblAddNotAdd.Location = new System.Drawing.Point(5, 266);
            lblAddNotAdd.Name = "lblAddNotAdd";
            lblAddNotAdd.Size = new System.Drawing.Size(77, 12);
            lblAddNotAdd.TabIndex = 332;
            lblAddNotAdd.Text = "加算非加算別";
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(5, 31);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(65, 12);
            this.lblDoctor.TabIndex = 238;
            this.lblDoctor.Text = "担当医師別";
            // 
            // cboDoctor
            // 
            this.cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDoctor.Location = new System.Drawing.Point(98, 28);
            this.cboDoctor.MaxDropDownItems = 20;
            this.cboDoctor.Name = "cboDoctor";
            this.cboDoctor.Size = new System.Drawing.Size(135, 20);
            this.cboDoctor.TabIndex = 0;
            this.cboDoctor.Value = "";
            this.cboDoctor.SelectedValueChanged += new System.EventHandler(this.cboDoctor_SelectedValueChanged);
            // 
            // lblGuidancePerson
            // 
            this.lblGuidancePerson.AutoSize = true;
            this.lblGuidancePerson.Location = new System.Drawing.Point(5, 57);
            this.lblGuidancePerson.Name = "lblGuidancePerson";
            this.lblGuidancePerson.Size = new System.Drawing.Size(77, 12);
            this.lblGuidancePerson.TabIndex = 240;
            this.lblGuidancePerson.Text = "担当栄養士別";
            // 
            // cboGuidancePerson
            // 
            this.cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboGuidancePerson.Location = new System.Drawing.Point(98, 54);
            this.cboGuidancePerson.MaxDropDownItems = 20;
            this.cboGuidancePerson.Name = "cboGuidancePerson";
            this.cboGuidancePerson.Size = new System.Drawing.Size(135, 20);
            this.cboGuidancePerson.TabIndex = 1;
            this.cboGuidancePerson.Value = "";
            this.cboGuidancePerson.SelectedValueChanged += new System.EventHandler(this.cboGuidancePerson_SelectedValueChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 83);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 242;
            this.lblName.Text = "患者別";
            // 
            // cboName
            // 
            this.cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboName.Location = new System.Drawing.Point(98, 80);
            this.cboName.MaxDropDownItems = 20;
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(135, 20);
            this.cboName.TabIndex = 2;
            this.cboName.Value = "";
            this.cboName.SelectedValueChanged += new System.EventHandler(this.cboName_SelectedValueChanged);
            // 
            // lblPreDisease
            // 
            this.lblPreDisease.AutoSize = true;
            this.lblPreDisease.Location = new System.Drawing.Point(5, 109);
            this.lblPreDisease.Name = "lblPreDisease";
            this.lblPreDisease.Size = new System.Drawing.Size(53, 12);
            this.lblPreDisease.TabIndex = 244;
            this.lblPreDisease.Text = "主病名別";
            // 
            // cboPreDisease
            // 
            this.cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboPreDisease.Location = new System.Drawing.Point(98, 106);
            this.cboPreDisease.MaxDropDownItems = 20;
            this.cboPreDisease.Name = "cboPreDisease";
            this.cboPreDisease.Size = new System.Drawing.Size(135, 20);
            this.cboPreDisease.TabIndex = 3;
            this.cboPreDisease.Value = "";
            this.cboPreDisease.SelectedValueChanged += new System.EventHandler(this.cboPreDisease_SelectedValueChanged);
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Location = new System.Drawing.Point(5, 137);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(53, 12);
            this.lblDateRange.TabIndex = 246;
            this.lblDateRange.Text = "日付範囲";
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(5, 187);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(41, 12);
            this.lblAge.TabIndex = 249;
            this.lblAge.Text = "年齢別";
            // 
            // lblAgeSai1
            // 
            this.lblAgeSai1.AutoSize = true;
            this.lblAgeSai1.Location = new System.Drawing.Point(137, 188);
            this.lblAgeSai1.Name = "lblAgeSai1";
            this.lblAgeSai1.Size = new System.Drawing.Size(33, 12);
            this.lblAgeSai1.TabIndex = 323;
            this.lblAgeSai1.Text = "才 ～";
            // 
            // lblAgeSai2
            // 
            this.lblAgeSai2.AutoSize = true;
            this.lblAgeSai2.Location = new System.Drawing.Point(212, 188);
            this.lblAgeSai2.Name = "lblAgeSai2";
            this.lblAgeSai2.Size = new System.Drawing.Size(17, 12);
            this.lblAgeSai2.TabIndex = 325;
            this.lblAgeSai2.Text = "才";
            // 
            // lblNumberofTeaching
            // 
            this.lblNumberofTeaching.AutoSize = true;
            this.lblNumberofTeaching.Location = new System.Drawing.Point(5, 214);
            this.lblNumberofTeaching.Name = "lblNumberofTeaching";
            this.lblNumberofTeaching.Size = new System.Drawing.Size(65, 12);
            this.lblNumberofTeaching.TabIndex = 328;
            this.lblNumberofTeaching.Text = "指導回数別";
            // 
            // cboNumberofTeaching
            // 
            this.cboNumberofTeaching.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboNumberofTeaching.Location = new System.Drawing.Point(98, 211);
            this.cboNumberofTeaching.MaxDropDownItems = 20;
            this.cboNumberofTeaching.Name = "cboNumberofTeaching";
            this.cboNumberofTeaching.Size = new System.Drawing.Size(135, 20);
            this.cboNumberofTeaching.TabIndex = 10;
            this.cboNumberofTeaching.Value = "";
            this.cboNumberofTeaching.SelectedValueChanged += new System.EventHandler(this.cboNumberofTeaching_SelectedValueChanged);
            // 
            // cboDivision
            // 
            this.cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDivision.Location = new System.Drawing.Point(98, 237);
            this.cboDivision.MaxDropDownItems = 20;
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.Size = new System.Drawing.Size(135, 20);
            this.cboDivision.TabIndex = 11;
            this.cboDivision.Value = "";
            this.cboDivision.SelectedValueChanged += new System.EventHandler(this.cboDivision_SelectedValueChanged);
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new System.Drawing.Point(5, 240);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(89, 12);
            this.lblDivision.TabIndex = 330;
            this.lblDivision.Text = "入院外来区分別";
            // 
            // cboAddNotAdd
            // 
            this.cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboAddNotAdd.Location = new System.Drawing.Point(98, 263);
            this.cboAddNotAdd.MaxDropDownItems = 20;
            this.cboAddNotAdd.Name = "cboAddNotAdd";
            this.cboAddNotAdd.Size = new System.Drawing.Size(135, 20);
            this.cboAddNotAdd.TabIndex = 12;
            this.cboAddNotAdd.Value = "";
            this.cboAddNotAdd.SelectedValueChanged += new System.EventHandler(this.cboAddNotAdd_SelectedValueChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(251, 185, 195);
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.Location = new System.Drawing.Point(160, 460);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(69, 27);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(251, 185, 195);
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDelete.Location = new System.Drawing.Point(160, 493);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(69, 27);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "一括削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grdHistory
            // 
            this.grdHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdHistory.AllowEditing = false;
            this.grdHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdHistory.ColumnInfo = resources.GetString("grdHistory.ColumnInfo");
            this.grdHistory.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdHistory.Location = new System.Drawing.Point(240, 10);
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Rows.Count = 13;
            this.grdHistory.Rows.DefaultSize = 14;
            this.grdHistory.Rows.MinSize = 18;
            this.grdHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdHistory.Size = new System.Drawing.Size(765, 532);
            this.grdHistory.StyleInfo = resources.GetString("grdHistory.StyleInfo");
            this.grdHistory.TabIndex = 15;
            this.grdHistory.DoubleClick += new System.EventHandler(this.grdHistory_DoubleClick);
            // 
            // txtAgeStart
            // 
            this.txtAgeStart.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Outside, true, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtAgeStart.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.Location = new System.Drawing.Point(98, 185);
            this.txtAgeStart.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtAgeStart.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeStart.Name = "txtAgeStart";
            this.txtAgeStart.PopUpCalculator.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeStart.Size = new System.Drawing.Size(33, 20);
            this.txtAgeStart.TabIndex = 6;
            this.txtAgeStart.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeStart.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgeStart_Validating);
            // 
            // txtAgeEnd
            // 
            this.txtAgeEnd.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Outside, true, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtAgeEnd.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.Location = new System.Drawing.Point(173, 185);
            this.txtAgeEnd.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.txtAgeEnd.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeEnd.Name = "txtAgeEnd";
            this.txtAgeEnd.PopUpCalculator.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeEnd.Size = new System.Drawing.Size(33, 20);
            this.txtAgeEnd.TabIndex = 7;
            this.txtAgeEnd.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAgeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgeEnd_Validating);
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
            this.dayDateFrom.Location = new System.Drawing.Point(98, 132);
            this.dayDateFrom.Name = "dayDateFrom";
            this.dayDateFrom.Size = new System.Drawing.Size(135, 20);
            this.dayDateFrom.TabIndex = 4;
            this.dayDateFrom.Value = null;
            this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
            // 
            // dayDateTo
            // 
            this.dayDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            this.dayDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            this.dayDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            this.dayDateTo.DropDownCalendar.TodayImage = null;
            this.dayDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            this.dayDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dayDateTo.Location = new System.Drawing.Point(98, 158);
            this.dayDateTo.Name = "dayDateTo";
            this.dayDateTo.Size = new System.Drawing.Size(135, 20);
            this.dayDateTo.TabIndex = 5;
            this.dayDateTo.Value = null;
            this.dayDateTo.ValueChanged += new System.EventHandler(this.dayDateTo_ValueChanged);
            // 
            // PersonalAllHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(221, 251, 197);
            this.Controls.Add(this.dayDateTo);
            this.Controls.Add(this.dayDateFrom);
            this.Controls.Add(this.txtAgeEnd);
            this.Controls.Add(this.txtAgeStart);
            this.Controls.Add(this.grdHistory);
            this.Controls.Add(this.btnDelete);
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
            this.Name = "PersonalAllHistory";
            this.Size = new System.Drawing.Size(1011, 578);
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDoctor;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDoctor;
        private System.Windows.Forms.Label lblGuidancePerson;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboGuidancePerson;
        private System.Windows.Forms.Label lblName;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboName;
        private System.Windows.Forms.Label lblPreDisease;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboPreDisease;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.Label lblAgeSai1;
        private System.Windows.Forms.Label lblAgeSai2;
        private System.Windows.Forms.Label lblNumberofTeaching;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboNumberofTeaching;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboDivision;
        private System.Windows.Forms.Label lblDivision;
        private GrapeCity.Win.Input.Interop.ClassicComboBox cboAddNotAdd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private C1.Win.C1FlexGrid.C1FlexGrid grdHistory;
        private GrapeCity.Win.Input.Interop.Number txtAgeStart;
        private GrapeCity.Win.Input.Interop.Number txtAgeEnd;
        private GrapeCity.Win.Input.Interop.Date dayDateFrom;
        private GrapeCity.Win.Input.Interop.Date dayDateTo;
    }
}
