using System;
using System.Data;
namespace NutritionPersonalInf.Forms
{
	public class PersonalRecordCSV : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>年齢（最大）</summary>
        private const int AGE_MAX = 999;
        /// <summary>年齢（最小）</summary>
        private const int AGE_MIN = 0;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.Label lblAddNotAdd;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalRecordCSV));
            this.dayDateTo = new GrapeCity.Win.Input.Interop.Date();
            this.dayDateFrom = new GrapeCity.Win.Input.Interop.Date();
            this.txtAgeEnd = new GrapeCity.Win.Input.Interop.Number();
            this.txtAgeStart = new GrapeCity.Win.Input.Interop.Number();
            this.btnOutput = new System.Windows.Forms.Button();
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
            this.btnSelectClear = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.grdHistory = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClear = new System.Windows.Forms.Button();
            lblAddNotAdd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAddNotAdd
            // 
            lblAddNotAdd.AutoSize = true;
            lblAddNotAdd.Location = new System.Drawing.Point(19, 272);
            lblAddNotAdd.Name = "lblAddNotAdd";
            lblAddNotAdd.Size = new System.Drawing.Size(77, 12);
            lblAddNotAdd.TabIndex = 356;
            lblAddNotAdd.Text = "加算非加算別";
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
            this.dayDateTo.Location = new System.Drawing.Point(112, 164);
            this.dayDateTo.Name = "dayDateTo";
            this.dayDateTo.Size = new System.Drawing.Size(135, 20);
            this.dayDateTo.TabIndex = 338;
            this.dayDateTo.Value = ((GrapeCity.Win.Input.Interop.DateTimeEx)(null));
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
            this.dayDateFrom.Location = new System.Drawing.Point(112, 138);
            this.dayDateFrom.Name = "dayDateFrom";
            this.dayDateFrom.Size = new System.Drawing.Size(135, 20);
            this.dayDateFrom.TabIndex = 337;
            this.dayDateFrom.Value = ((GrapeCity.Win.Input.Interop.DateTimeEx)(null));
            this.dayDateFrom.ValueChanged += new System.EventHandler(this.dayDateFrom_ValueChanged);
            // 
            // txtAgeEnd
            // 
            this.txtAgeEnd.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeEnd.Location = new System.Drawing.Point(187, 191);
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
            this.txtAgeEnd.TabIndex = 340;
            this.txtAgeEnd.Value = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtAgeEnd.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgeEnd_Validating);
            // 
            // txtAgeStart
            // 
            this.txtAgeStart.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.Format = new GrapeCity.Win.Input.Interop.NumberFormat("###", "", "", "-", "", "", "");
            this.txtAgeStart.Location = new System.Drawing.Point(112, 191);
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
            this.txtAgeStart.TabIndex = 339;
            this.txtAgeStart.Value = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtAgeStart.Validating += new System.ComponentModel.CancelEventHandler(this.txtAgeStart_Validating);
            // 
            // btnOutput
            // 
            this.btnOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnOutput.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOutput.Location = new System.Drawing.Point(178, 496);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(69, 27);
            this.btnOutput.TabIndex = 344;
            this.btnOutput.Text = "出力";
            this.btnOutput.UseVisualStyleBackColor = false;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // cboAddNotAdd
            // 
            this.cboAddNotAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboAddNotAdd.Location = new System.Drawing.Point(112, 269);
            this.cboAddNotAdd.MaxDropDownItems = 20;
            this.cboAddNotAdd.Name = "cboAddNotAdd";
            this.cboAddNotAdd.Size = new System.Drawing.Size(135, 20);
            this.cboAddNotAdd.TabIndex = 343;
            this.cboAddNotAdd.UseCompatibleDrawing = true;
            this.cboAddNotAdd.Value = "";
            this.cboAddNotAdd.SelectedValueChanged += new System.EventHandler(this.cboAddNotAdd_SelectedValueChanged);
            // 
            // cboDivision
            // 
            this.cboDivision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDivision.Location = new System.Drawing.Point(112, 243);
            this.cboDivision.MaxDropDownItems = 20;
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.Size = new System.Drawing.Size(135, 20);
            this.cboDivision.TabIndex = 342;
            this.cboDivision.UseCompatibleDrawing = true;
            this.cboDivision.Value = "";
            this.cboDivision.SelectedValueChanged += new System.EventHandler(this.cboDivision_SelectedValueChanged);
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new System.Drawing.Point(19, 246);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(89, 12);
            this.lblDivision.TabIndex = 355;
            this.lblDivision.Text = "入院外来区分別";
            // 
            // cboNumberofTeaching
            // 
            this.cboNumberofTeaching.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumberofTeaching.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboNumberofTeaching.Location = new System.Drawing.Point(112, 217);
            this.cboNumberofTeaching.MaxDropDownItems = 20;
            this.cboNumberofTeaching.Name = "cboNumberofTeaching";
            this.cboNumberofTeaching.Size = new System.Drawing.Size(135, 20);
            this.cboNumberofTeaching.TabIndex = 341;
            this.cboNumberofTeaching.UseCompatibleDrawing = true;
            this.cboNumberofTeaching.Value = "";
            this.cboNumberofTeaching.SelectedValueChanged += new System.EventHandler(this.cboNumberofTeaching_SelectedValueChanged);
            // 
            // lblNumberofTeaching
            // 
            this.lblNumberofTeaching.AutoSize = true;
            this.lblNumberofTeaching.Location = new System.Drawing.Point(19, 220);
            this.lblNumberofTeaching.Name = "lblNumberofTeaching";
            this.lblNumberofTeaching.Size = new System.Drawing.Size(65, 12);
            this.lblNumberofTeaching.TabIndex = 354;
            this.lblNumberofTeaching.Text = "指導回数別";
            // 
            // lblAgeSai2
            // 
            this.lblAgeSai2.AutoSize = true;
            this.lblAgeSai2.Location = new System.Drawing.Point(226, 194);
            this.lblAgeSai2.Name = "lblAgeSai2";
            this.lblAgeSai2.Size = new System.Drawing.Size(17, 12);
            this.lblAgeSai2.TabIndex = 353;
            this.lblAgeSai2.Text = "才";
            // 
            // lblAgeSai1
            // 
            this.lblAgeSai1.AutoSize = true;
            this.lblAgeSai1.Location = new System.Drawing.Point(151, 194);
            this.lblAgeSai1.Name = "lblAgeSai1";
            this.lblAgeSai1.Size = new System.Drawing.Size(33, 12);
            this.lblAgeSai1.TabIndex = 352;
            this.lblAgeSai1.Text = "才 ～";
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(19, 193);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(41, 12);
            this.lblAge.TabIndex = 351;
            this.lblAge.Text = "年齢別";
            // 
            // lblDateRange
            // 
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Location = new System.Drawing.Point(19, 143);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(53, 12);
            this.lblDateRange.TabIndex = 350;
            this.lblDateRange.Text = "日付範囲";
            // 
            // cboPreDisease
            // 
            this.cboPreDisease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboPreDisease.Location = new System.Drawing.Point(112, 112);
            this.cboPreDisease.MaxDropDownItems = 20;
            this.cboPreDisease.Name = "cboPreDisease";
            this.cboPreDisease.Size = new System.Drawing.Size(135, 20);
            this.cboPreDisease.TabIndex = 336;
            this.cboPreDisease.UseCompatibleDrawing = true;
            this.cboPreDisease.Value = "";
            this.cboPreDisease.SelectedValueChanged += new System.EventHandler(this.cboPreDisease_SelectedValueChanged);
            // 
            // lblPreDisease
            // 
            this.lblPreDisease.AutoSize = true;
            this.lblPreDisease.Location = new System.Drawing.Point(19, 115);
            this.lblPreDisease.Name = "lblPreDisease";
            this.lblPreDisease.Size = new System.Drawing.Size(53, 12);
            this.lblPreDisease.TabIndex = 349;
            this.lblPreDisease.Text = "主病名別";
            // 
            // cboName
            // 
            this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboName.Location = new System.Drawing.Point(112, 86);
            this.cboName.MaxDropDownItems = 20;
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(135, 20);
            this.cboName.TabIndex = 335;
            this.cboName.UseCompatibleDrawing = true;
            this.cboName.Value = "";
            this.cboName.SelectedValueChanged += new System.EventHandler(this.cboName_SelectedValueChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(19, 89);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 12);
            this.lblName.TabIndex = 348;
            this.lblName.Text = "患者別";
            // 
            // cboGuidancePerson
            // 
            this.cboGuidancePerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboGuidancePerson.Location = new System.Drawing.Point(112, 60);
            this.cboGuidancePerson.MaxDropDownItems = 20;
            this.cboGuidancePerson.Name = "cboGuidancePerson";
            this.cboGuidancePerson.Size = new System.Drawing.Size(135, 20);
            this.cboGuidancePerson.TabIndex = 334;
            this.cboGuidancePerson.UseCompatibleDrawing = true;
            this.cboGuidancePerson.Value = "";
            this.cboGuidancePerson.SelectedValueChanged += new System.EventHandler(this.cboGuidancePerson_SelectedValueChanged);
            // 
            // lblGuidancePerson
            // 
            this.lblGuidancePerson.AutoSize = true;
            this.lblGuidancePerson.Location = new System.Drawing.Point(19, 63);
            this.lblGuidancePerson.Name = "lblGuidancePerson";
            this.lblGuidancePerson.Size = new System.Drawing.Size(77, 12);
            this.lblGuidancePerson.TabIndex = 347;
            this.lblGuidancePerson.Text = "担当栄養士別";
            // 
            // cboDoctor
            // 
            this.cboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDoctor.Location = new System.Drawing.Point(112, 34);
            this.cboDoctor.MaxDropDownItems = 20;
            this.cboDoctor.Name = "cboDoctor";
            this.cboDoctor.Size = new System.Drawing.Size(135, 20);
            this.cboDoctor.TabIndex = 333;
            this.cboDoctor.UseCompatibleDrawing = true;
            this.cboDoctor.Value = "";
            this.cboDoctor.SelectedValueChanged += new System.EventHandler(this.cboDoctor_SelectedValueChanged);
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(19, 37);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(65, 12);
            this.lblDoctor.TabIndex = 346;
            this.lblDoctor.Text = "担当医師別";
            // 
            // btnSelectClear
            // 
            this.btnSelectClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnSelectClear.Location = new System.Drawing.Point(103, 496);
            this.btnSelectClear.Name = "btnSelectClear";
            this.btnSelectClear.Size = new System.Drawing.Size(69, 27);
            this.btnSelectClear.TabIndex = 357;
            this.btnSelectClear.Text = "選択解除";
            this.btnSelectClear.UseVisualStyleBackColor = false;
            this.btnSelectClear.Click += new System.EventHandler(this.btnSelectClear_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnSelectAll.Location = new System.Drawing.Point(28, 496);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(69, 27);
            this.btnSelectAll.TabIndex = 358;
            this.btnSelectAll.Text = "全選択";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // grdHistory
            // 
            this.grdHistory.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdHistory.AllowEditing = false;
            this.grdHistory.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdHistory.ColumnInfo = resources.GetString("grdHistory.ColumnInfo");
            this.grdHistory.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grdHistory.Location = new System.Drawing.Point(253, 12);
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.Rows.Count = 13;
            this.grdHistory.Rows.DefaultSize = 15;
            this.grdHistory.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.CellRange;
            this.grdHistory.Size = new System.Drawing.Size(805, 530);
            this.grdHistory.StyleInfo = resources.GetString("grdHistory.StyleInfo");
            this.grdHistory.TabIndex = 359;
            this.grdHistory.Click += new System.EventHandler(this.grdHistory_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClear.Location = new System.Drawing.Point(178, 449);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(69, 27);
            this.btnClear.TabIndex = 360;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // PersonalRecordCSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.ClientSize = new System.Drawing.Size(1068, 554);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.grdHistory);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnSelectClear);
            this.Controls.Add(this.dayDateTo);
            this.Controls.Add(this.dayDateFrom);
            this.Controls.Add(this.txtAgeEnd);
            this.Controls.Add(this.txtAgeStart);
            this.Controls.Add(this.btnOutput);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonalRecordCSV";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル出力 - 個人記録";
            ((System.ComponentModel.ISupportInitialize)(this.dayDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAgeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboNumberofTeaching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private bool FlgisLoad = false;
        private bool loadNutritionPersonalInf = false;

        private GrapeCity.Win.Input.Interop.Date dayDateTo;
        private GrapeCity.Win.Input.Interop.Date dayDateFrom;
        private GrapeCity.Win.Input.Interop.Number txtAgeEnd;
        private GrapeCity.Win.Input.Interop.Number txtAgeStart;
        private System.Windows.Forms.Button btnOutput;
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
        private System.Windows.Forms.Button btnSelectClear;
        private System.Windows.Forms.Button btnSelectAll;
        private C1.Win.C1FlexGrid.C1FlexGrid grdHistory;
        private System.Windows.Forms.Button btnClear;

        private System.Collections.Generic.List<int> lstHistoryID = new System.Collections.Generic.List<int>();

        public PersonalRecordCSV()
        {
            this.InitializeComponent();
        }

        public System.Collections.Generic.List<int> HistoryID
        {
            get { return this.lstHistoryID; }
        }

        public bool IsLoad
        {
            get
            {
                return this.loadNutritionPersonalInf;
            }
            set
            {
                this.loadNutritionPersonalInf = value;
                if (this.loadNutritionPersonalInf)
                {
                    this.FlgisLoad = false;

                    this.dayDateFrom.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)DateTime.Today.AddDays(-7);

                    FillCmbDoctor();
                    FillCmbGuidancePerson();
                    FillCmbName();
                    FillCmbPreDisease();
                    FillcboNumberofTeaching();
                    FillCmbDivision();
                    FillCmbAddNotAdd();
                    this.txtAgeStart.Text = string.Empty;
                    this.txtAgeEnd.Text = string.Empty;

                    this.FillAllPersonalHistory(((DateTime)this.dayDateFrom.Value), (DateTime)this.dayDateTo.Value);

                    this.FlgisLoad = true;
                }
            }
        }

        /// <summary>
        /// コンボボックス「担当医師」フィル
        /// </summary>
        private void FillCmbDoctor()
        {
            NutritionPersonalInf.BLogic.PersonalDoctorDataManager.SetDoctorDataToCbo(cboDoctor);
        }

        /// <summary>
        /// コンボボックス「担当栄養士」フィル
        /// </summary>
        private void FillCmbGuidancePerson()
        {
            NutritionPersonalInf.BLogic.PersonalGuidancePersonDataManager.SetGuidancePersonDataToCbo(cboGuidancePerson);
        }

        /// <summary>
        /// コンボボックス「患者別」フィル
        /// </summary>
        private void FillCmbName()
        {
            NutritionPersonalInf.BLogic.PersonalInfoDataManager.SetPersonalInfoDataToCbo(cboName);
        }

        /// <summary>
        /// コンボボックス「主病名別」フィル
        /// </summary>
        private void FillCmbPreDisease()
        {
            NutritionPersonalInf.BLogic.PersonalPreDiseaseDataManager.SetPreDiseaseDataToCbo(cboPreDisease);
        }

        /// <summary>
        /// コンボボックス「指導回数別」フィル
        /// </summary>
        private void FillcboNumberofTeaching()
        {
            if (this.cboNumberofTeaching.Items.Count > 0)
                return;

            DataTable dt = new DataTable();
            dt.Columns.Add("NUMID", typeof(Int32));
            dt.Columns.Add("NUMOFTEACH", typeof(string));

            DataRow dr1 = dt.NewRow();
            dr1["NUMID"] = -1;
            dr1["NUMOFTEACH"] = string.Empty;
            dt.Rows.InsertAt(dr1, 0);

            for (int i = 1; i < 101; i++)
            {
                dr1 = dt.NewRow();
                dr1["NUMID"] = i;
                dr1["NUMOFTEACH"] = i + "回目";
                dt.Rows.InsertAt(dr1, i);
            }

            this.cboNumberofTeaching.ValueMember = dt.Columns[0].ColumnName;
            this.cboNumberofTeaching.DisplayMember = dt.Columns[1].ColumnName;
            this.cboNumberofTeaching.DataSource = dt;
        }

        /// <summary>
        /// コンボボックス「入院外来」フィル
        /// </summary>
        private void FillCmbDivision()
        {
            if (this.cboDivision.Items.Count > 0)
                return;

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int32));
            dt.Columns.Add("DIVISION", typeof(string));

            string[,] items = new string[,] { 
                {"1", "入院"},
                {"2", "外来"} };

            DataRow dr = dt.NewRow();
            dr["ID"] = -1;
            dr["DIVISION"] = " ";
            dt.Rows.InsertAt(dr, 0);

            for (int i = 0; i < items.GetLength(0); i++)
            {
                dr = dt.NewRow();
                dr["ID"] = Convert.ToInt32(items[i, 0]);
                dr["DIVISION"] = items[i, 1];
                dt.Rows.Add(dr);
            }

            this.cboDivision.ValueMember = dt.Columns[0].ColumnName;
            this.cboDivision.DisplayMember = dt.Columns[1].ColumnName;
            this.cboDivision.DataSource = dt;
        }

        /// <summary>
        /// コンボボックス「加算非加算」フィル
        /// </summary>
        private void FillCmbAddNotAdd()
        {
            if (this.cboAddNotAdd.Items.Count > 0)
                return;

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Int32));
            dt.Columns.Add("ADD", typeof(string));

            string[,] items = new string[,] { 
                {"1", "加算"},
                {"2", "非加算"} };

            DataRow dr = dt.NewRow();
            dr["ID"] = -1;
            dr["ADD"] = " ";
            dt.Rows.InsertAt(dr, 0);

            for (int i = 0; i < items.GetLength(0); i++)
            {
                // 配列から生成
                dr = dt.NewRow();
                dr["ID"] = Convert.ToInt32(items[i, 0]);
                dr["ADD"] = items[i, 1];
                dt.Rows.Add(dr);
            }

            this.cboAddNotAdd.ValueMember = dt.Columns[0].ColumnName;
            this.cboAddNotAdd.DisplayMember = dt.Columns[1].ColumnName;
            this.cboAddNotAdd.DataSource = dt;
        }

        /// <summary>
        /// クリアする
        /// </summary>
        private void Clear()
        {
            this.FlgisLoad = false;

            FillCmbDoctor();
            FillCmbGuidancePerson();
            FillCmbName();
            FillCmbPreDisease();
            FillcboNumberofTeaching();
            FillCmbDivision();
            FillCmbAddNotAdd();

            this.dayDateFrom.Value = (GrapeCity.Win.Input.Interop.DateTimeEx)DateTime.Today.AddDays(-7);
            this.dayDateTo.Value = null;

            this.txtAgeStart.Text = string.Empty;
            this.txtAgeEnd.Text = string.Empty;

            this.cboNumberofTeaching.SelectedIndex = 0;
            this.cboDivision.SelectedIndex = 0;
            this.cboAddNotAdd.SelectedIndex = 0;

            this.FlgisLoad = true;
        }

        /// <summary>
        /// 全個人記録データを表示する
        /// </summary>
        /// <param name="dateFrom">指導日の開始日</param>
        /// <param name="dateTo">指導日の終了日</param>
        private void FillAllPersonalHistory(System.DateTime dateFrom, System.DateTime dateTo)
        {
            System.Collections.Generic.List<NutritionPersonalInf.BObject.PersonalHistoryDataSearch> data = new System.Collections.Generic.List<NutritionPersonalInf.BObject.PersonalHistoryDataSearch>();
            string strDateFrom = null;
            string strDateTo = null;

            // 指導日の開始日
            if (dateFrom != DateTime.MinValue)
            {
                strDateFrom = dateFrom.ToString("yyyy/MM/dd");
            }

            // 指導日の終了日
            if (dateTo != DateTime.MinValue)
            {
                strDateTo = dateTo.ToString("yyyy/MM/dd");
            }

            data = NutritionPersonalInf.BLogic.PersonalHistoryDataManager.GetDataSearch(strDateFrom, strDateTo);

            // ＤｔａＴａｂｌｅオブジェクト生成
            System.Data.DataTable dt = this.FncCreateDataTableHistory();

            // グリッドに表示
            this.FncInsDataGridHistory(dt, data);
        }

        /// <summary>
        /// 個人記録データを検索して表示する
        /// </summary>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        private void FillSearchPersonalHistory(System.DateTime dateFrom, System.DateTime dateTo,
            int DoctorID, int GuidanceID, int NameID, int PreDiseaseID,
            int NumberofTeaching, int DivisionID, int AddNotAddID)
        {
            System.Collections.Generic.List<NutritionPersonalInf.BObject.PersonalHistoryDataSearch> data = new System.Collections.Generic.List<NutritionPersonalInf.BObject.PersonalHistoryDataSearch>();
            string strDateFrom = null;
            string strDateTo = null;

            // 指導日の開始日
            if (dateFrom != DateTime.MinValue)
            {
                strDateFrom = dateFrom.ToString("yyyy/MM/dd");
            }

            // 指導日の終了日
            if (dateTo != DateTime.MinValue)
            {
                strDateTo = dateTo.ToString("yyyy/MM/dd");
            }            

            data = NutritionPersonalInf.BLogic.PersonalHistoryDataManager.GetDataSearch(
                strDateFrom,
                strDateTo,
                DoctorID,
                GuidanceID,
                NameID,
                PreDiseaseID,
                NumberofTeaching,
                DivisionID,
                AddNotAddID);

            // ＤｔａＴａｂｌｅオブジェクト生成
            System.Data.DataTable dt = this.FncCreateDataTableHistory();

            // グリッドに表示
            this.FncInsDataGridHistory(dt, data);
        }

        /// <summary>
        /// ＤｔａＴａｂｌｅオブジェクト生成
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable FncCreateDataTableHistory()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            System.Data.DataColumn dc1 = new System.Data.DataColumn("選択", System.Type.GetType("System.String"));
            dc1.Caption = "選択";
            dt.Columns.Add(dc1);

            System.Data.DataColumn dc2 = new System.Data.DataColumn("No", System.Type.GetType("System.Int32"));
            dc2.Caption = "No";
            dt.Columns.Add(dc2);

            System.Data.DataColumn dc3 = new System.Data.DataColumn("履歴データID", System.Type.GetType("System.Int32"));
            dc3.Caption = "履歴データID";
            dt.Columns.Add(dc3);

            System.Data.DataColumn dc4 = new System.Data.DataColumn("担当医師ID", System.Type.GetType("System.Int32"));
            dc4.Caption = "担当医師ID";
            dt.Columns.Add(dc4);

            System.Data.DataColumn dc5 = new System.Data.DataColumn("担当医師", System.Type.GetType("System.String"));
            dc5.Caption = "担当医師";
            dt.Columns.Add(dc5);

            System.Data.DataColumn dc6 = new System.Data.DataColumn("担当栄養士ID", System.Type.GetType("System.Int32"));
            dc6.Caption = "担当栄養士ID";
            dt.Columns.Add(dc6);

            System.Data.DataColumn dc7 = new System.Data.DataColumn("担当栄養士", System.Type.GetType("System.String"));
            dc7.Caption = "担当栄養士";
            dt.Columns.Add(dc7);

            System.Data.DataColumn dc8 = new System.Data.DataColumn("患者ID", System.Type.GetType("System.Int32"));
            dc8.Caption = "患者ID";
            dt.Columns.Add(dc8);

            System.Data.DataColumn dc9 = new System.Data.DataColumn("患者", System.Type.GetType("System.String"));
            dc9.Caption = "患者";
            dt.Columns.Add(dc9);

            System.Data.DataColumn dc10 = new System.Data.DataColumn("主病名", System.Type.GetType("System.String"));
            dc10.Caption = "主病名";
            dt.Columns.Add(dc10);

            System.Data.DataColumn dc11 = new System.Data.DataColumn("指導日", System.Type.GetType("System.DateTime"));
            dc11.Caption = "指導日";
            dt.Columns.Add(dc11);

            System.Data.DataColumn dc12 = new System.Data.DataColumn("年齢", System.Type.GetType("System.String"));
            dc12.Caption = "年齢";
            dt.Columns.Add(dc12);

            System.Data.DataColumn dc13 = new System.Data.DataColumn("回数", System.Type.GetType("System.Int32"));
            dc13.Caption = "回数";
            dt.Columns.Add(dc13);

            System.Data.DataColumn dc14 = new System.Data.DataColumn("入院外来", System.Type.GetType("System.String"));
            dc14.Caption = "入院外来";
            dt.Columns.Add(dc14);

            System.Data.DataColumn dc15 = new System.Data.DataColumn("加算非加算", System.Type.GetType("System.String"));
            dc15.Caption = "加算非加算";
            dt.Columns.Add(dc15);

            return dt;
        }

        /// <summary>
        /// グリッドに表示
        /// </summary>
        /// <param name="Dtable"></param>
        /// <param name="DataList"></param>
        private void FncInsDataGridHistory(System.Data.DataTable Dtable,
            System.Collections.Generic.List<NutritionPersonalInf.BObject.PersonalHistoryDataSearch> DataList)
        {
            if (DataList != null)
            {
                int ch = 1;

                for (int i = 0; i < DataList.Count; i++)
                {
                    System.Data.DataRow dr = Dtable.NewRow();

                    char spr = '/';
                    string[] ageArw;

                    ageArw = DataList[i].生年月日.Split(spr);
                    string ageStr = NutritionPersonalInf.UserControls.PersonalRecord.CalcAge(ageArw[0], ageArw[1], ageArw[2], DateTime.Today);

                    if (this.txtAgeStart.Text == string.Empty && this.txtAgeEnd.Text == string.Empty)
                    {
                        dr["年齢"] = ageStr;
                    }
                    else
                    {
                        int age = Convert.ToInt32(ageStr);
                        int ageStart = AGE_MIN;
                        int ageEnd = AGE_MAX;

                        if (this.txtAgeStart.Text != string.Empty)
                        {
                            ageStart = Convert.ToInt32(this.txtAgeStart.Text);
                        }
                        if (this.txtAgeEnd.Text != string.Empty)
                        {
                            ageEnd = Convert.ToInt32(this.txtAgeEnd.Text);
                        }

                        if (age >= ageStart && age <= ageEnd)
                        {
                            dr["年齢"] = ageStr;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    dr["選択"] = string.Empty;
                    dr["No"] = ch;
                    ch++;

                    if (DataList[i].履歴データID == -1) 
                    {
                        dr["履歴データID"] = DBNull.Value;
                    }
                    else
                    {
                        dr["履歴データID"] = DataList[i].履歴データID;
                    }
                    if (DataList[i].担当医師ID == -1) 
                    {
                        dr["担当医師ID"] = DBNull.Value;
                    }
                    else
                    {
                        dr["担当医師ID"] = DataList[i].担当医師ID;
                    }
                    dr["担当医師"] = DataList[i].担当医師;
                    if (DataList[i].担当栄養士ID == -1) 
                    {
                        dr["担当栄養士ID"] = DBNull.Value;
                    }
                    else
                    {
                        dr["担当栄養士ID"] = DataList[i].担当栄養士ID;
                    }
                    dr["担当栄養士"] = DataList[i].担当栄養士;
                    if (DataList[i].患者ID == -1) 
                    {
                        dr["患者ID"] = DBNull.Value;
                    }
                    else
                    {
                        dr["患者ID"] = DataList[i].患者ID;
                    }
                    dr["患者"] = DataList[i].患者;
                    dr["主病名"] = DataList[i].主病名;
                    if (DataList[i].指導日 == DateTime.MinValue) 
                    {
                        dr["指導日"] = DBNull.Value;
                    }
                    else
                    {
                        dr["指導日"] = DataList[i].指導日;
                    }
                    if (DataList[i].回数 == -1) 
                    {
                        dr["回数"] = DBNull.Value;
                    }
                    else
                    {
                        dr["回数"] = DataList[i].回数;
                    }
                    dr["入院外来"] = DataList[i].入院外来;
                    dr["加算非加算"] = DataList[i].加算非加算;

                    Dtable.Rows.Add(dr);
                }
            }
            

            this.grdHistory.DataSource = Dtable;

            this.grdHistory.Cols["選択"].Width = 40;
            this.grdHistory.Cols["選択"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.grdHistory.Cols["履歴データID"].Visible = false;
            this.grdHistory.Cols["担当医師ID"].Visible = false;
            this.grdHistory.Cols["担当栄養士ID"].Visible = false;
            this.grdHistory.Cols["患者ID"].Visible = false;
            this.grdHistory.Cols["No"].Width = 40;
            this.grdHistory.Cols["担当医師"].Width = 100;
            this.grdHistory.Cols["担当栄養士"].Width = 100;
            this.grdHistory.Cols["患者"].Width = 100;
            this.grdHistory.Cols["主病名"].Width = 100;
            this.grdHistory.Cols["指導日"].Width = 100;
            this.grdHistory.Cols["指導日"].Format = "D";
            this.grdHistory.Cols["年齢"].Width = 40;
            this.grdHistory.Cols["回数"].Width = 40;
            this.grdHistory.Cols["入院外来"].Width = 60;
            this.grdHistory.Cols["加算非加算"].Width = 80;
        }

        /// <summary>
        /// 個人記録を検索する
        /// </summary>
        public void SearchHistory()
        {
            // 担当医師
            int intDr = -1;
            if (this.cboDoctor.SelectedValue != null)
                intDr = 
                    NutritionService.Classes.NMService.ConvertToInt(this.cboDoctor.SelectedValue.ToString());
            
            // 担当栄養士
            int intGp = -1;
            if (this.cboGuidancePerson.SelectedValue != null)
                intGp = NutritionService.Classes.NMService.ConvertToInt(this.cboGuidancePerson.SelectedValue.ToString());
            
            // 患者
            int intName = -1;
            if (this.cboName.SelectedValue != null)
                intName = NutritionService.Classes.NMService.ConvertToInt(this.cboName.SelectedValue.ToString());
            
            // 主病名
            int intPd = -1;
            if (this.cboPreDisease.SelectedValue != null)
                intPd = NutritionService.Classes.NMService.ConvertToInt(this.cboPreDisease.SelectedValue.ToString());
            
            // 指導回数別
            int intNt = -1;
            if (this.cboNumberofTeaching.SelectedValue != null)
                intNt = NutritionService.Classes.NMService.ConvertToInt(this.cboNumberofTeaching.SelectedValue.ToString());
            
            // 入院外来
            int intDv = -1;
            if (this.cboDivision.SelectedValue != null)
                intDv = NutritionService.Classes.NMService.ConvertToInt(this.cboDivision.SelectedValue.ToString());
            
            // 加算非加算
            int intAn = -1;
            if (this.cboAddNotAdd.SelectedValue != null)
                intAn = NutritionService.Classes.NMService.ConvertToInt(this.cboAddNotAdd.SelectedValue.ToString());

                    this.FillSearchPersonalHistory(

                        ((DateTime)this.dayDateFrom.Value), (DateTime)this.dayDateTo.Value,
                        intDr, intGp, intName, intPd, intNt, intDv, intAn);
        }

        private void cboDoctor_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboDoctor.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboGuidancePerson_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboGuidancePerson.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboName_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboName.SelectedItem == null)
                return;
            if (Convert.ToInt32(cboName.SelectedValue) == -9)       // 個人情報検索
            {
                NutritionPersonalInf.Forms.PersonalInfoSearch personalInfoSearch =      // 個人情報検索
                    new NutritionPersonalInf.Forms.PersonalInfoSearch();                    
                personalInfoSearch.ShowDialog();
                if (personalInfoSearch.int個人情報データID != -1)
                {
                    this.cboName.SelectedValue = personalInfoSearch.int個人情報データID;
                }
                else
                {
                    this.cboName.SelectedValue = -1;
                }
                personalInfoSearch.Dispose();
            }

            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboPreDisease_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cboPreDisease.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void dayDateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void dayDateTo_ValueChanged(object sender, EventArgs e)
        {
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void txtAgeStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void txtAgeEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboNumberofTeaching_SelectedValueChanged(object sender, EventArgs e)
        {
            // コンボボックスがクリアしているのでnull判定
            if (this.cboNumberofTeaching.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboDivision_SelectedValueChanged(object sender, EventArgs e)
        {
            // コンボボックスがクリアしているのでnull判定
            if (this.cboDivision.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void cboAddNotAdd_SelectedValueChanged(object sender, EventArgs e)
        {
            // コンボボックスがクリアしているのでnull判定
            if (this.cboAddNotAdd.SelectedItem == null)
                return;
            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }

        private void grdHistory_Click(object sender, EventArgs e)
        {
            if (this.grdHistory.MouseCol >= 0 && this.grdHistory.Cols[this.grdHistory.MouseCol].Caption == "選択")
            {
                if (this.grdHistory.MouseRow >= 1)
                {
                    if (this.grdHistory[this.grdHistory.MouseRow, this.grdHistory.MouseCol].ToString() == string.Empty)
                    {
                        this.grdHistory[this.grdHistory.MouseRow, this.grdHistory.MouseCol] = "●";
                    }
                    else this.grdHistory[this.grdHistory.MouseRow, this.grdHistory.MouseCol] = string.Empty;
                }
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (C1.Win.C1FlexGrid.Row row in this.grdHistory.Rows)
            {
                if (row.Index >= 1)
                {
                    row["選択"] = "●";
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.Clear();

            if (this.FlgisLoad)
            {
                this.SearchHistory();
            }
        }


        private void btnSelectClear_Click(object sender, EventArgs e)
        {
           foreach (C1.Win.C1FlexGrid.Row row in this.grdHistory.Rows)
            {
                if (row.Index >= 1)
                {
                    row["選択"] = string.Empty;
                }
            }
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            foreach (C1.Win.C1FlexGrid.Row row in this.grdHistory.Rows)
            {
                if (row.Index >= 1)
                {
                    if (row["選択"].ToString() == "●")
                    {
                        this.lstHistoryID.Add(Convert.ToInt32(row["履歴データID"]));
                    }
                }
            }

        }

	}
}
