namespace NutritionPersonalInf.Forms
{
    partial class PrintSearch
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            txtAgeEnd = new GrapeCity.Win.Input.Interop.Number();
            txtAgeStart = new GrapeCity.Win.Input.Interop.Number();
            btnClear = new System.Windows.Forms.Button();
            cboAddNotAdd = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            cboDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblDivision = new System.Windows.Forms.Label();
            cboNumberofTeaching = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblNumberofTeaching = new System.Windows.Forms.Label();
            lblAgeSai2 = new System.Windows.Forms.Label();
            lblAgeSai1 = new System.Windows.Forms.Label();
            lblAge = new System.Windows.Forms.Label();
            lblDateRange = new System.Windows.Forms.Label();
            cboPreDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblPreDisease = new System.Windows.Forms.Label();
            cboName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblName = new System.Windows.Forms.Label();
            cboGuidancePerson = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblGuidancePerson = new System.Windows.Forms.Label();
            cboDoctor = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblDoctor = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            dtDateFrom = new GrapeCity.Win.Input.Interop.Date();
            dtDateTo = new GrapeCity.Win.Input.Interop.Date();
            System.Windows.Forms.Label lblAddNotAdd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)txtAgeEnd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAgeStart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboAddNotAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboDivision).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboNumberofTeaching).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboPreDisease).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboGuidancePerson).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboDoctor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtDateFrom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtDateTo).BeginInit();
            SuspendLayout();
            // 
            // lblAddNotAdd
            // 
            lblAddNotAdd.AutoSize = true;
            lblAddNotAdd.Location = new System.Drawing.Point(26, 253);
            lblAddNotAdd.Name = "lblAddNotAdd";
            lblAddNotAdd.Size = new System.Drawing.Size(77, 12);
            lblAddNotAdd.TabIndex = 358;
            lblAddNotAdd.Text = "加算非加算別";
            // 
            // txtAgeEnd
            // 
            txtAgeEnd.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            txtAgeEnd.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            txtAgeEnd.Location = new System.Drawing.Point(194, 171);
            txtAgeEnd.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtAgeEnd.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtAgeEnd.Name = "txtAgeEnd";
            txtAgeEnd.PopUpCalculator.Value = new decimal(new int[] { 0, 0, 0, 0 });
            txtAgeEnd.Size = new System.Drawing.Size(33, 20);
            txtAgeEnd.TabIndex = 7;
            txtAgeEnd.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtAgeStart
            // 
            txtAgeStart.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            txtAgeStart.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            txtAgeStart.Location = new System.Drawing.Point(119, 171);
            txtAgeStart.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            txtAgeStart.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtAgeStart.Name = "txtAgeStart";
            txtAgeStart.PopUpCalculator.Value = new decimal(new int[] { 0, 0, 0, 0 });
            txtAgeStart.Size = new System.Drawing.Size(33, 20);
            txtAgeStart.TabIndex = 6;
            txtAgeStart.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnClear
            // 
            btnClear.BackColor = System.Drawing.Color.FromArgb(251, 185, 195);
            btnClear.Location = new System.Drawing.Point(193, 276);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(61, 27);
            btnClear.TabIndex = 11;
            btnClear.Text = "クリア";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += btnClear_Click;
            // 
            // cboAddNotAdd
            // 
            cboAddNotAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboAddNotAdd.Location = new System.Drawing.Point(119, 250);
            cboAddNotAdd.MaxDropDownItems = 20;
            cboAddNotAdd.Name = "cboAddNotAdd";
            cboAddNotAdd.Size = new System.Drawing.Size(135, 20);
            cboAddNotAdd.TabIndex = 10;
            cboAddNotAdd.UseCompatibleDrawing = true;
            cboAddNotAdd.Value = "";
            // 
            // cboDivision
            // 
            cboDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboDivision.Location = new System.Drawing.Point(119, 224);
            cboDivision.MaxDropDownItems = 20;
            cboDivision.Name = "cboDivision";
            cboDivision.Size = new System.Drawing.Size(135, 20);
            cboDivision.TabIndex = 9;
            cboDivision.UseCompatibleDrawing = true;
            cboDivision.Value = "";
            // 
            // lblDivision
            // 
            lblDivision.AutoSize = true;
            lblDivision.Location = new System.Drawing.Point(26, 227);
            lblDivision.Name = "lblDivision";
            lblDivision.Size = new System.Drawing.Size(89, 12);
            lblDivision.TabIndex = 357;
            lblDivision.Text = "入院外来区分別";
            // 
            // cboNumberofTeaching
            // 
            cboNumberofTeaching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboNumberofTeaching.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboNumberofTeaching.Location = new System.Drawing.Point(119, 198);
            cboNumberofTeaching.MaxDropDownItems = 20;
            cboNumberofTeaching.Name = "cboNumberofTeaching";
            cboNumberofTeaching.Size = new System.Drawing.Size(135, 20);
            cboNumberofTeaching.TabIndex = 8;
            cboNumberofTeaching.UseCompatibleDrawing = true;
            cboNumberofTeaching.Value = "";
            // 
            // lblNumberofTeaching
            // 
            lblNumberofTeaching.AutoSize = true;
            lblNumberofTeaching.Location = new System.Drawing.Point(26, 201);
            lblNumberofTeaching.Name = "lblNumberofTeaching";
            lblNumberofTeaching.Size = new System.Drawing.Size(65, 12);
            lblNumberofTeaching.TabIndex = 356;
            lblNumberofTeaching.Text = "指導回数別";
            // 
            // lblAgeSai2
            // 
            lblAgeSai2.AutoSize = true;
            lblAgeSai2.Location = new System.Drawing.Point(233, 174);
            lblAgeSai2.Name = "lblAgeSai2";
            lblAgeSai2.Size = new System.Drawing.Size(17, 12);
            lblAgeSai2.TabIndex = 355;
            lblAgeSai2.Text = "才";
            // 
            // lblAgeSai1
            // 
            lblAgeSai1.AutoSize = true;
            lblAgeSai1.Location = new System.Drawing.Point(158, 174);
            lblAgeSai1.Name = "lblAgeSai1";
            lblAgeSai1.Size = new System.Drawing.Size(33, 12);
            lblAgeSai1.TabIndex = 354;
            lblAgeSai1.Text = "才 ～";
            // 
            // lblAge
            // 
            lblAge.AutoSize = true;
            lblAge.Location = new System.Drawing.Point(26, 173);
            lblAge.Name = "lblAge";
            lblAge.Size = new System.Drawing.Size(41, 12);
            lblAge.TabIndex = 353;
            lblAge.Text = "年齢別";
            // 
            // lblDateRange
            // 
            lblDateRange.AutoSize = true;
            lblDateRange.Location = new System.Drawing.Point(26, 123);
            lblDateRange.Name = "lblDateRange";
            lblDateRange.Size = new System.Drawing.Size(53, 12);
            lblDateRange.TabIndex = 352;
            lblDateRange.Text = "日付範囲";
            // 
            // cboPreDisease
            // 
            cboPreDisease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboPreDisease.Location = new System.Drawing.Point(119, 92);
            cboPreDisease.MaxDropDownItems = 20;
            cboPreDisease.Name = "cboPreDisease";
            cboPreDisease.Size = new System.Drawing.Size(135, 20);
            cboPreDisease.TabIndex = 3;
            cboPreDisease.UseCompatibleDrawing = true;
            cboPreDisease.Value = "";
            // 
            // lblPreDisease
            // 
            lblPreDisease.AutoSize = true;
            lblPreDisease.Location = new System.Drawing.Point(26, 95);
            lblPreDisease.Name = "lblPreDisease";
            lblPreDisease.Size = new System.Drawing.Size(53, 12);
            lblPreDisease.TabIndex = 351;
            lblPreDisease.Text = "主病名別";
            // 
            // cboName
            // 
            cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboName.Location = new System.Drawing.Point(119, 66);
            cboName.MaxDropDownItems = 20;
            cboName.Name = "cboName";
            cboName.Size = new System.Drawing.Size(135, 20);
            cboName.TabIndex = 2;
            cboName.UseCompatibleDrawing = true;
            cboName.Value = "";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(26, 69);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(41, 12);
            lblName.TabIndex = 350;
            lblName.Text = "患者別";
            // 
            // cboGuidancePerson
            // 
            cboGuidancePerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboGuidancePerson.Location = new System.Drawing.Point(119, 40);
            cboGuidancePerson.MaxDropDownItems = 20;
            cboGuidancePerson.Name = "cboGuidancePerson";
            cboGuidancePerson.Size = new System.Drawing.Size(135, 20);
            cboGuidancePerson.TabIndex = 1;
            cboGuidancePerson.UseCompatibleDrawing = true;
            cboGuidancePerson.Value = "";
            // 
            // lblGuidancePerson
            // 
            lblGuidancePerson.AutoSize = true;
            lblGuidancePerson.Location = new System.Drawing.Point(26, 43);
            lblGuidancePerson.Name = "lblGuidancePerson";
            lblGuidancePerson.Size = new System.Drawing.Size(77, 12);
            lblGuidancePerson.TabIndex = 349;
            lblGuidancePerson.Text = "担当栄養士別";
            // 
            // cboDoctor
            // 
            cboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            cboDoctor.Location = new System.Drawing.Point(119, 14);
            cboDoctor.MaxDropDownItems = 20;
            cboDoctor.Name = "cboDoctor";
            cboDoctor.Size = new System.Drawing.Size(135, 20);
            cboDoctor.TabIndex = 0;
            cboDoctor.UseCompatibleDrawing = true;
            cboDoctor.Value = "";
            // 
            // lblDoctor
            // 
            lblDoctor.AutoSize = true;
            lblDoctor.Location = new System.Drawing.Point(26, 17);
            lblDoctor.Name = "lblDoctor";
            lblDoctor.Size = new System.Drawing.Size(65, 12);
            lblDoctor.TabIndex = 348;
            lblDoctor.Text = "担当医師別";
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.SpringGreen;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnCancel.Location = new System.Drawing.Point(144, 323);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(83, 26);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.SpringGreen;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            btnOK.Location = new System.Drawing.Point(55, 323);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(83, 26);
            btnOK.TabIndex = 12;
            btnOK.Text = "ＯＫ";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // dtDateFrom
            // 
            dtDateFrom.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            dtDateFrom.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            dtDateFrom.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            dtDateFrom.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            dtDateFrom.DropDownCalendar.TodayImage = null;
            dtDateFrom.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            dtDateFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            dtDateFrom.Location = new System.Drawing.Point(119, 118);
            dtDateFrom.Name = "dtDateFrom";
            dtDateFrom.Size = new System.Drawing.Size(92, 20);
            dtDateFrom.TabIndex = 4;
            dtDateFrom.Value = null;
            // 
            // dtDateTo
            // 
            dtDateTo.DisplayFormat = new GrapeCity.Win.Input.Interop.DateDisplayFormat("yyyy/MM/dd", "", "");
            dtDateTo.DropDownCalendar.FocusDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            dtDateTo.DropDownCalendar.SelectedDate = new GrapeCity.Win.Input.Interop.DateTimeEx(new System.DateTime(2008, 2, 25, 0, 0, 0, 0));
            dtDateTo.DropDownCalendar.Size = new System.Drawing.Size(158, 165);
            dtDateTo.DropDownCalendar.TodayImage = null;
            dtDateTo.Format = new GrapeCity.Win.Input.Interop.DateFormat("yyyy/MM/dd", "", "");
            dtDateTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            dtDateTo.Location = new System.Drawing.Point(119, 144);
            dtDateTo.Name = "dtDateTo";
            dtDateTo.Size = new System.Drawing.Size(92, 20);
            dtDateTo.TabIndex = 5;
            dtDateTo.Value = null;
            // 
            // PrintSearch
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Honeydew;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(288, 363);
            Controls.Add(dtDateTo);
            Controls.Add(dtDateFrom);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtAgeEnd);
            Controls.Add(txtAgeStart);
            Controls.Add(btnClear);
            Controls.Add(cboAddNotAdd);
            Controls.Add(lblAddNotAdd);
            Controls.Add(cboDivision);
            Controls.Add(lblDivision);
            Controls.Add(cboNumberofTeaching);
            Controls.Add(lblNumberofTeaching);
            Controls.Add(lblAgeSai2);
            Controls.Add(lblAgeSai1);
            Controls.Add(lblAge);
            Controls.Add(lblDateRange);
            Controls.Add(cboPreDisease);
            Controls.Add(lblPreDisease);
            Controls.Add(cboName);
            Controls.Add(lblName);
            Controls.Add(cboGuidancePerson);
            Controls.Add(lblGuidancePerson);
            Controls.Add(cboDoctor);
            Controls.Add(lblDoctor);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrintSearch";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "一覧条件設定";
            Load += PrintSearch_Load;
            ((System.ComponentModel.ISupportInitialize)txtAgeEnd).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAgeStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboAddNotAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboDivision).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboNumberofTeaching).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboPreDisease).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboName).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboGuidancePerson).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboDoctor).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtDateFrom).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtDateTo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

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
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private GrapeCity.Win.Input.Interop.Date dtDateFrom;
        private GrapeCity.Win.Input.Interop.Date dtDateTo;
    }
}
