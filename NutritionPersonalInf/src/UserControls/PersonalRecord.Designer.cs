namespace NutritionPersonalInf.UserControls {
    using GrapeCity.Win.Editors.Fields;
    using C1.Win.C1FlexGrid;
    using System.Drawing;
    using System.Windows.Forms;

    partial class PersonalRecord {

        private void InitializeComponent() {

            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalRecord));
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField8 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField15 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField18 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField21 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField32 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField35 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField37 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField38 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField40 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField41 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField43 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField44 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField46 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField47 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField numberDecimalSeparatorDisplayField6 = new GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField numberDecimalPartDisplayField6 = new GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField50 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField51 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField numberDecimalSeparatorDisplayField7 = new GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField numberDecimalPartDisplayField7 = new GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField53 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField54 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField numberDecimalSeparatorDisplayField8 = new GrapeCity.Win.Editors.Fields.NumberDecimalSeparatorDisplayField();
            GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField numberDecimalPartDisplayField8 = new GrapeCity.Win.Editors.Fields.NumberDecimalPartDisplayField();
            GrapeCity.Win.Editors.Fields.NumberSignDisplayField numberSignDisplayField56 = new GrapeCity.Win.Editors.Fields.NumberSignDisplayField();
            GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField numberIntegerPartDisplayField57 = new GrapeCity.Win.Editors.Fields.NumberIntegerPartDisplayField();
            lblName = new System.Windows.Forms.Label();
            lblFurigana = new System.Windows.Forms.Label();
            txtFurigana = new System.Windows.Forms.TextBox();
            lblNumber = new System.Windows.Forms.Label();
            rdbWoman = new System.Windows.Forms.RadioButton();
            rdbMan = new System.Windows.Forms.RadioButton();
            ｌblGuidanceDate = new System.Windows.Forms.Label();
            lblGuidanceTimes = new System.Windows.Forms.Label();
            cboHistory = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblHistory = new System.Windows.Forms.Label();
            cboBYear = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblBirthDay = new System.Windows.Forms.Label();
            lblBYear = new System.Windows.Forms.Label();
            cboBMonth = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            cboBDay = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblBMonth = new System.Windows.Forms.Label();
            lblBDay = new System.Windows.Forms.Label();
            dtGuidanceDate = new System.Windows.Forms.DateTimePicker();
            txtAge = new System.Windows.Forms.TextBox();
            lblAge = new System.Windows.Forms.Label();
            cboMainDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblMainDisease = new System.Windows.Forms.Label();
            cboPreDisease = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblPreDisease = new System.Windows.Forms.Label();
            btnDelMainDisease = new System.Windows.Forms.Button();
            btnDelPreDisease = new System.Windows.Forms.Button();
            lblPersonalHeight = new System.Windows.Forms.Label();
            lblPersonalHeightCm = new System.Windows.Forms.Label();
            lblPersonalWeightKg = new System.Windows.Forms.Label();
            lblPersonalWeight = new System.Windows.Forms.Label();
            lblPersonalWeightStandardKg = new System.Windows.Forms.Label();
            lblPersonalWeightStandard = new System.Windows.Forms.Label();
            lblPersonalWaistCm = new System.Windows.Forms.Label();
            lblPersonalWaist = new System.Windows.Forms.Label();
            lblPersonalPulseCm = new System.Windows.Forms.Label();
            lblPersonalPulse = new System.Windows.Forms.Label();
            lblPersonalFatPercent = new System.Windows.Forms.Label();
            lblPersonalFat = new System.Windows.Forms.Label();
            lblPersonalBmi = new System.Windows.Forms.Label();
            lblPersonalObesityPercent = new System.Windows.Forms.Label();
            lblPersonalObesity = new System.Windows.Forms.Label();
            lblZipCode = new System.Windows.Forms.Label();
            lblAddress1 = new System.Windows.Forms.Label();
            txtAddress1 = new System.Windows.Forms.TextBox();
            lblFax = new System.Windows.Forms.Label();
            lblTel = new System.Windows.Forms.Label();
            lblCellularTel = new System.Windows.Forms.Label();
            lblEmail = new System.Windows.Forms.Label();
            txtEmail = new System.Windows.Forms.TextBox();
            cboFamilyComposition = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblFamilyComposition = new System.Windows.Forms.Label();
            cboCook = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblCook = new System.Windows.Forms.Label();
            lblMedicine = new System.Windows.Forms.Label();
            txtMedicine = new System.Windows.Forms.TextBox();
            lblCoexistingIllness = new System.Windows.Forms.Label();
            txtCoexistingIllness = new System.Windows.Forms.TextBox();
            lblSubject = new System.Windows.Forms.Label();
            txtSubject = new System.Windows.Forms.TextBox();
            lblObject = new System.Windows.Forms.Label();
            txtObject = new System.Windows.Forms.TextBox();
            lblRemarks = new System.Windows.Forms.Label();
            txtRemarks = new System.Windows.Forms.TextBox();
            grdFamilyDisease = new C1.Win.C1FlexGrid.C1FlexGrid();
            lblFacilitiesName = new System.Windows.Forms.Label();
            btnDelFacilitiesName = new System.Windows.Forms.Button();
            cboFacilitiesName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            btnDelDoctor = new System.Windows.Forms.Button();
            cboDoctor = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblDoctor = new System.Windows.Forms.Label();
            cboSickBuilding = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblSickBuilding = new System.Windows.Forms.Label();
            cboDivision = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblDivision = new System.Windows.Forms.Label();
            cboAddNotAdd = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblAddNotAdd = new System.Windows.Forms.Label();
            cboSickRoom = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblSickRoom = new System.Windows.Forms.Label();
            btnDelGuidancePerson = new System.Windows.Forms.Button();
            cboGuidancePerson = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblGuidancePerson = new System.Windows.Forms.Label();
            cboRousaku = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblRousaku = new System.Windows.Forms.Label();
            btnDetailRousaku = new System.Windows.Forms.Button();
            lblCalorieKcal = new System.Windows.Forms.Label();
            lblCalorie = new System.Windows.Forms.Label();
            txtCalorie = new System.Windows.Forms.TextBox();
            rdbInputInstruction = new System.Windows.Forms.RadioButton();
            rdbAutoSet = new System.Windows.Forms.RadioButton();
            cboAllergy = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblAllergy = new System.Windows.Forms.Label();
            btnProhibitionFood = new System.Windows.Forms.Button();
            chkTamago = new System.Windows.Forms.CheckBox();
            chkKomugi = new System.Windows.Forms.CheckBox();
            chkNyu = new System.Windows.Forms.CheckBox();
            chkSoba = new System.Windows.Forms.CheckBox();
            chkRakkasei = new System.Windows.Forms.CheckBox();
            chkOrenji = new System.Windows.Forms.CheckBox();
            chkEbi = new System.Windows.Forms.CheckBox();
            chkIkura = new System.Windows.Forms.CheckBox();
            chkIka = new System.Windows.Forms.CheckBox();
            chkAwabi = new System.Windows.Forms.CheckBox();
            chkSake = new System.Windows.Forms.CheckBox();
            chkKurumi = new System.Windows.Forms.CheckBox();
            chkGyuniku = new System.Windows.Forms.CheckBox();
            chkKiui = new System.Windows.Forms.CheckBox();
            chkKani = new System.Windows.Forms.CheckBox();
            chkMatsutake = new System.Windows.Forms.CheckBox();
            chkButaniku = new System.Windows.Forms.CheckBox();
            chkToriniku = new System.Windows.Forms.CheckBox();
            chkDaizu = new System.Windows.Forms.CheckBox();
            chkSaba = new System.Windows.Forms.CheckBox();
            chkBanana = new System.Windows.Forms.CheckBox();
            chkZerachin = new System.Windows.Forms.CheckBox();
            chkRingo = new System.Windows.Forms.CheckBox();
            chkYamaimo = new System.Windows.Forms.CheckBox();
            chkMomo = new System.Windows.Forms.CheckBox();
            cboSmoke = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblSmoke = new System.Windows.Forms.Label();
            cboOccupation = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            lblOccupation = new System.Windows.Forms.Label();
            btnDelOccupation = new System.Windows.Forms.Button();
            btnRegistration = new System.Windows.Forms.Button();
            cboCigarettes = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            cboName = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            btnDelName = new System.Windows.Forms.Button();
            btnDelSickRoom = new System.Windows.Forms.Button();
            btnDelSickBuilding = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            txtIptGuidanceTimes = new GrapeCity.Win.Input.Interop.Number();
            txtIptPersonalObesity = new System.Windows.Forms.TextBox();
            txtIptPersonalBmi = new System.Windows.Forms.TextBox();
            txtIptPersonalWeightStandard = new System.Windows.Forms.TextBox();
            grpTargetCal = new System.Windows.Forms.GroupBox();
            btnFoodIntakeInput = new System.Windows.Forms.Button();
            txtFoodIntake = new System.Windows.Forms.TextBox();
            rdbFoodIntake = new System.Windows.Forms.RadioButton();
            txtIptTergetBmi = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton6 = new GrapeCity.Win.Editors.DropDownButton();
            txtBmi = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnTargetClear = new System.Windows.Forms.Button();
            btnInput = new System.Windows.Forms.Button();
            btnConfirmation = new System.Windows.Forms.Button();
            txtInputInstruction = new System.Windows.Forms.TextBox();
            txtAutoSet = new System.Windows.Forms.TextBox();
            txtTel = new System.Windows.Forms.TextBox();
            txtFax = new System.Windows.Forms.TextBox();
            txtCellularTel = new System.Windows.Forms.TextBox();
            txtZipCode = new System.Windows.Forms.TextBox();
            lblSex = new System.Windows.Forms.Label();
            picPersonal = new System.Windows.Forms.PictureBox();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            label1 = new System.Windows.Forms.Label();
            txtNoData = new System.Windows.Forms.TextBox();
            chkGoma = new System.Windows.Forms.CheckBox();
            chkCashew = new System.Windows.Forms.CheckBox();
            lblBmi = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtTergetWeight = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txtExercise = new System.Windows.Forms.TextBox();
            txtIptPersonalHeight = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton1 = new GrapeCity.Win.Editors.DropDownButton();
            gcShortcut1 = new GrapeCity.Win.Editors.GcShortcut(this.components);
            txtIptPersonalWeight = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton2 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptPersonalWaist = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton3 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptPersonalFat = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton4 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptPersonalPulse = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton5 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptCholesterol = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton7 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptAlbumin = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton9 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptHemoglobin = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton10 = new GrapeCity.Win.Editors.DropDownButton();
            txtIptMuscle = new GrapeCity.Win.Editors.GcNumber(this.components);
            dropDownButton11 = new GrapeCity.Win.Editors.DropDownButton();
            chkAmondo = new System.Windows.Forms.CheckBox();
            label7 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            cobPregnant = new GrapeCity.Win.Input.Interop.ClassicComboBox();
            ((System.ComponentModel.ISupportInitialize)(cboHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboBYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboBMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboBDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboMainDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboPreDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboFamilyComposition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboCook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdFamilyDisease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboFacilitiesName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboDoctor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboSickBuilding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboDivision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboAddNotAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboSickRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboGuidancePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboRousaku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboAllergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboSmoke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboOccupation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboCigarettes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cboName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptGuidanceTimes)).BeginInit();
            grpTargetCal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtIptTergetBmi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picPersonal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptPersonalHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptPersonalWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptPersonalWaist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptPersonalFat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptPersonalPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptCholesterol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptAlbumin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptHemoglobin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtIptMuscle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cobPregnant)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(6, 36);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(29, 12);
            lblName.TabIndex = 30;
            lblName.Text = "氏名";
            // 
            // lblFurigana
            // 
            lblFurigana.AutoSize = true;
            lblFurigana.Location = new System.Drawing.Point(6, 63);
            lblFurigana.Name = "lblFurigana";
            lblFurigana.Size = new System.Drawing.Size(43, 12);
            lblFurigana.TabIndex = 32;
            lblFurigana.Text = "ふりがな";
            // 
            // txtFurigana
            // 
            this.txtFurigana.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtFurigana.Location = new System.Drawing.Point(54, 59);
            this.txtFurigana.MaxLength = 100;
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFurigana.Size = new System.Drawing.Size(196, 19);
            this.txtFurigana.TabIndex = 4;
            this.txtFurigana.TextChanged += new System.EventHandler(this.txtFurigana_TextChanged);
            // 
            // lblNumber
            // 
            lblNumber.AutoSize = true;
            lblNumber.Location = new System.Drawing.Point(316, 36);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new System.Drawing.Size(21, 12);
            lblNumber.TabIndex = 34;
            lblNumber.Text = "No.";
            // 
            // rdbWoman
            // 
            this.rdbWoman.AutoSize = true;
            this.rdbWoman.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rdbWoman.Location = new System.Drawing.Point(348, 59);
            this.rdbWoman.Name = "rdbWoman";
            this.rdbWoman.Size = new System.Drawing.Size(35, 16);
            this.rdbWoman.TabIndex = 8;
            this.rdbWoman.Text = "女";
            this.rdbWoman.UseVisualStyleBackColor = true;
            this.rdbWoman.CheckedChanged += new System.EventHandler(this.rdbWoman_CheckedChanged);
            // 
            // rdbMan
            // 
            this.rdbMan.AutoSize = true;
            this.rdbMan.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rdbMan.Location = new System.Drawing.Point(308, 59);
            this.rdbMan.Name = "rdbMan";
            this.rdbMan.Size = new System.Drawing.Size(35, 16);
            this.rdbMan.TabIndex = 7;
            this.rdbMan.Text = "男";
            this.rdbMan.UseVisualStyleBackColor = true;
            this.rdbMan.CheckedChanged += new System.EventHandler(this.rdbMan_CheckedChanged);
            // 
            // ｌblGuidanceDate
            // 
            ｌblGuidanceDate.AutoSize = true;
            ｌblGuidanceDate.Location = new System.Drawing.Point(6, 8);
            ｌblGuidanceDate.Name = "ｌblGuidanceDate";
            ｌblGuidanceDate.Size = new System.Drawing.Size(41, 12);
            ｌblGuidanceDate.TabIndex = 39;
            ｌblGuidanceDate.Text = "指導日";
            // 
            // lblGuidanceTimes
            // 
            lblGuidanceTimes.AutoSize = true;
            lblGuidanceTimes.Location = new System.Drawing.Point(198, 8);
            lblGuidanceTimes.Name = "lblGuidanceTimes";
            lblGuidanceTimes.Size = new System.Drawing.Size(17, 12);
            lblGuidanceTimes.TabIndex = 41;
            lblGuidanceTimes.Text = "回";
            // 
            // cboHistory
            // 
            this.cboHistory.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboHistory.Location = new System.Drawing.Point(261, 4);
            this.cboHistory.MaxDropDownItems = 20;
            this.cboHistory.Name = "cboHistory";
            this.cboHistory.Size = new System.Drawing.Size(128, 20);
            this.cboHistory.TabIndex = 2;
            this.cboHistory.Value = "";
            this.cboHistory.SelectedValueChanged += new System.EventHandler(this.cboHistory_SelectedValueChanged);
            // 
            // lblHistory
            // 
            this.lblHistory.AutoSize = true;
            this.lblHistory.Location = new System.Drawing.Point(226, 8);
            this.lblHistory.Name = "lblHistory";
            this.lblHistory.Size = new System.Drawing.Size(29, 12);
            this.lblHistory.TabIndex = 163;
            this.lblHistory.Text = "履歴";
            // 
            // cboBYear
            // 
            this.cboBYear.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboBYear.Location = new System.Drawing.Point(57, 87);
            this.cboBYear.MaxDropDownItems = 20;
            this.cboBYear.Name = "cboBYear";
            this.cboBYear.Size = new System.Drawing.Size(50, 20);
            this.cboBYear.TabIndex = 9;
            this.cboBYear.Value = "";
            this.cboBYear.DropDownOpen += new System.EventHandler(this.cboBYear_DropDownOpen);
            this.cboBYear.SelectedValueChanged += new System.EventHandler(this.cboBYear_SelectedValueChanged);
            // 
            // lblBirthDay
            // 
            this.lblBirthDay.AutoSize = true;
            this.lblBirthDay.Location = new System.Drawing.Point(6, 91);
            this.lblBirthDay.Name = "lblBirthDay";
            this.lblBirthDay.Size = new System.Drawing.Size(53, 12);
            this.lblBirthDay.TabIndex = 165;
            this.lblBirthDay.Text = "生年月日";
            // 
            // lblBYear
            // 
            this.lblBYear.AutoSize = true;
            this.lblBYear.Location = new System.Drawing.Point(110, 91);
            this.lblBYear.Name = "lblBYear";
            this.lblBYear.Size = new System.Drawing.Size(17, 12);
            this.lblBYear.TabIndex = 166;
            this.lblBYear.Text = "年";
            // 
            // cboBMonth
            // 
            this.cboBMonth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboBMonth.Location = new System.Drawing.Point(129, 87);
            this.cboBMonth.MaxDropDownItems = 20;
            this.cboBMonth.Name = "cboBMonth";
            this.cboBMonth.Size = new System.Drawing.Size(35, 20);
            this.cboBMonth.TabIndex = 10;
            this.cboBMonth.Value = "";
            this.cboBMonth.SelectedValueChanged += new System.EventHandler(this.cboBMonth_SelectedValueChanged);
            // 
            // cboBDay
            // 
            this.cboBDay.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboBDay.Location = new System.Drawing.Point(181, 87);
            this.cboBDay.MaxDropDownItems = 20;
            this.cboBDay.Name = "cboBDay";
            this.cboBDay.Size = new System.Drawing.Size(35, 20);
            this.cboBDay.TabIndex = 11;
            this.cboBDay.Value = "";
            this.cboBDay.SelectedValueChanged += new System.EventHandler(this.cboBDay_SelectedValueChanged);
            // 
            // lblBMonth
            // 
            this.lblBMonth.AutoSize = true;
            this.lblBMonth.Location = new System.Drawing.Point(164, 91);
            this.lblBMonth.Name = "lblBMonth";
            this.lblBMonth.Size = new System.Drawing.Size(17, 12);
            this.lblBMonth.TabIndex = 168;
            this.lblBMonth.Text = "月";
            // 
            // lblBDay
            // 
            this.lblBDay.AutoSize = true;
            this.lblBDay.Location = new System.Drawing.Point(219, 91);
            this.lblBDay.Name = "lblBDay";
            this.lblBDay.Size = new System.Drawing.Size(17, 12);
            this.lblBDay.TabIndex = 170;
            this.lblBDay.Text = "日";
            // 
            // dtGuidanceDate
            // 
            this.dtGuidanceDate.CustomFormat = "yyyy/MM/dd";
            this.dtGuidanceDate.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.dtGuidanceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtGuidanceDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtGuidanceDate.Location = new System.Drawing.Point(54, 4);
            this.dtGuidanceDate.Name = "dtGuidanceDate";
            this.dtGuidanceDate.Size = new System.Drawing.Size(100, 19);
            this.dtGuidanceDate.TabIndex = 0;
            this.dtGuidanceDate.ValueChanged += new System.EventHandler(this.dtGuidanceDate_ValueChanged);
            // 
            // txtAge
            // 
            this.txtAge.BackColor = System.Drawing.SystemColors.Window;
            this.txtAge.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAge.Location = new System.Drawing.Point(264, 87);
            this.txtAge.MaxLength = 100;
            this.txtAge.Name = "txtAge";
            this.txtAge.ReadOnly = true;
            this.txtAge.Size = new System.Drawing.Size(29, 19);
            this.txtAge.TabIndex = 172;
            this.txtAge.TabStop = false;
            this.txtAge.TextChanged += new System.EventHandler(this.txtAge_TextChanged);
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(235, 91);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(29, 12);
            this.lblAge.TabIndex = 173;
            this.lblAge.Text = "年齢";
            // 
            // cboMainDisease
            // 
            this.cboMainDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboMainDisease.Location = new System.Drawing.Point(6, 126);
            this.cboMainDisease.MaxDropDownItems = 20;
            this.cboMainDisease.Name = "cboMainDisease";
            this.cboMainDisease.Size = new System.Drawing.Size(140, 20);
            this.cboMainDisease.TabIndex = 12;
            this.cboMainDisease.Value = "";
            this.cboMainDisease.SelectedValueChanged += new System.EventHandler(this.cboMainDisease_SelectedValueChanged);
            this.cboMainDisease.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboMainDisease_TextChanging);
            this.cboMainDisease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboMainDisease_KeyDown);
            this.cboMainDisease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboMainDisease_KeyPress);
            this.cboMainDisease.Leave += new System.EventHandler(this.cboMainDisease_Leave);
            // 
            // lblMainDisease
            // 
            this.lblMainDisease.AutoSize = true;
            this.lblMainDisease.Location = new System.Drawing.Point(6, 113);
            this.lblMainDisease.Name = "lblMainDisease";
            this.lblMainDisease.Size = new System.Drawing.Size(41, 12);
            this.lblMainDisease.TabIndex = 175;
            this.lblMainDisease.Text = "主病名";
            // 
            // cboPreDisease
            // 
            this.cboPreDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboPreDisease.Location = new System.Drawing.Point(198, 126);
            this.cboPreDisease.MaxDropDownItems = 20;
            this.cboPreDisease.Name = "cboPreDisease";
            this.cboPreDisease.Size = new System.Drawing.Size(140, 20);
            this.cboPreDisease.TabIndex = 14;
            this.cboPreDisease.Value = "";
            this.cboPreDisease.SelectedValueChanged += new System.EventHandler(this.cboPreDisease_SelectedValueChanged);
            this.cboPreDisease.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboPreDisease_TextChanging);
            this.cboPreDisease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboPreDisease_KeyDown);
            this.cboPreDisease.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPreDisease_KeyPress);
            this.cboPreDisease.Leave += new System.EventHandler(this.cboPreDisease_Leave);
            // 
            // lblPreDisease
            // 
            this.lblPreDisease.AutoSize = true;
            this.lblPreDisease.Location = new System.Drawing.Point(198, 113);
            this.lblPreDisease.Name = "lblPreDisease";
            this.lblPreDisease.Size = new System.Drawing.Size(41, 12);
            this.lblPreDisease.TabIndex = 177;
            this.lblPreDisease.Text = "既往歴";
            // 
            // btnDelMainDisease
            // 
            this.btnDelMainDisease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelMainDisease.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelMainDisease.Location = new System.Drawing.Point(148, 126);
            this.btnDelMainDisease.Name = "btnDelMainDisease";
            this.btnDelMainDisease.Size = new System.Drawing.Size(48, 20);
            this.btnDelMainDisease.TabIndex = 13;
            this.btnDelMainDisease.Text = " 削除";
            this.btnDelMainDisease.UseVisualStyleBackColor = false;
            this.btnDelMainDisease.Click += new System.EventHandler(this.btnDelMainDisease_Click);
            // 
            // btnDelPreDisease
            // 
            this.btnDelPreDisease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelPreDisease.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelPreDisease.Location = new System.Drawing.Point(340, 126);
            this.btnDelPreDisease.Name = "btnDelPreDisease";
            this.btnDelPreDisease.Size = new System.Drawing.Size(48, 20);
            this.btnDelPreDisease.TabIndex = 15;
            this.btnDelPreDisease.Text = " 削除";
            this.btnDelPreDisease.UseVisualStyleBackColor = false;
            this.btnDelPreDisease.Click += new System.EventHandler(this.btnDelPreDisease_Click);
            // 
            // lblPersonalHeight
            // 
            lblPersonalHeight.AutoSize = true;
            lblPersonalHeight.Location = new System.Drawing.Point(127, 192);
            lblPersonalHeight.Name = "lblPersonalHeight";
            lblPersonalHeight.Size = new System.Drawing.Size(29, 12);
            lblPersonalHeight.TabIndex = 182;
            lblPersonalHeight.Text = "身長";
            // 
            // lblPersonalHeightCm
            // 
            lblPersonalHeightCm.AutoSize = true;
            lblPersonalHeightCm.Location = new System.Drawing.Point(207, 192);
            lblPersonalHeightCm.Name = "lblPersonalHeightCm";
            lblPersonalHeightCm.Size = new System.Drawing.Size(20, 12);
            lblPersonalHeightCm.TabIndex = 183;
            lblPersonalHeightCm.Text = "cm";
            // 
            // lblPersonalWeightKg
            // 
            lblPersonalWeightKg.AutoSize = true;
            lblPersonalWeightKg.Location = new System.Drawing.Point(368, 192);
            lblPersonalWeightKg.Name = "lblPersonalWeightKg";
            lblPersonalWeightKg.Size = new System.Drawing.Size(17, 12);
            lblPersonalWeightKg.TabIndex = 186;
            lblPersonalWeightKg.Text = "kg";
            // 
            // lblPersonalWeight
            // 
            lblPersonalWeight.AutoSize = true;
            lblPersonalWeight.Location = new System.Drawing.Point(263, 192);
            lblPersonalWeight.Name = "lblPersonalWeight";
            lblPersonalWeight.Size = new System.Drawing.Size(29, 12);
            lblPersonalWeight.TabIndex = 185;
            lblPersonalWeight.Text = "体重";
            // 
            // lblPersonalWeightStandardKg
            // 
            lblPersonalWeightStandardKg.AutoSize = true;
            lblPersonalWeightStandardKg.Location = new System.Drawing.Point(368, 223);
            lblPersonalWeightStandardKg.Name = "lblPersonalWeightStandardKg";
            lblPersonalWeightStandardKg.Size = new System.Drawing.Size(17, 12);
            lblPersonalWeightStandardKg.TabIndex = 192;
            lblPersonalWeightStandardKg.Text = "kg";
            // 
            // lblPersonalWeightStandard
            // 
            lblPersonalWeightStandard.AutoSize = true;
            lblPersonalWeightStandard.Location = new System.Drawing.Point(261, 221);
            lblPersonalWeightStandard.Name = "lblPersonalWeightStandard";
            lblPersonalWeightStandard.Size = new System.Drawing.Size(53, 12);
            lblPersonalWeightStandard.TabIndex = 191;
            lblPersonalWeightStandard.Text = "標準体重";
            // 
            // lblPersonalWaistCm
            // 
            lblPersonalWaistCm.AutoSize = true;
            lblPersonalWaistCm.Location = new System.Drawing.Point(207, 221);
            lblPersonalWaistCm.Name = "lblPersonalWaistCm";
            lblPersonalWaistCm.Size = new System.Drawing.Size(20, 12);
            lblPersonalWaistCm.TabIndex = 189;
            lblPersonalWaistCm.Text = "cm";
            // 
            // lblPersonalWaist
            // 
            lblPersonalWaist.AutoSize = true;
            lblPersonalWaist.Location = new System.Drawing.Point(127, 221);
            lblPersonalWaist.Name = "lblPersonalWaist";
            lblPersonalWaist.Size = new System.Drawing.Size(37, 12);
            lblPersonalWaist.TabIndex = 188;
            lblPersonalWaist.Text = "腹回り";
            // 
            // lblPersonalPulseCm
            // 
            lblPersonalPulseCm.AutoSize = true;
            lblPersonalPulseCm.Location = new System.Drawing.Point(208, 308);
            lblPersonalPulseCm.Name = "lblPersonalPulseCm";
            lblPersonalPulseCm.Size = new System.Drawing.Size(26, 12);
            lblPersonalPulseCm.TabIndex = 204;
            lblPersonalPulseCm.Text = "bpm";
            // 
            // lblPersonalPulse
            // 
            lblPersonalPulse.AutoSize = true;
            lblPersonalPulse.Location = new System.Drawing.Point(127, 308);
            lblPersonalPulse.Name = "lblPersonalPulse";
            lblPersonalPulse.Size = new System.Drawing.Size(29, 12);
            lblPersonalPulse.TabIndex = 203;
            lblPersonalPulse.Text = "脈拍";
            // 
            // lblPersonalFatPercent
            // 
            lblPersonalFatPercent.AutoSize = true;
            lblPersonalFatPercent.Location = new System.Drawing.Point(207, 279);
            lblPersonalFatPercent.Name = "lblPersonalFatPercent";
            lblPersonalFatPercent.Size = new System.Drawing.Size(11, 12);
            lblPersonalFatPercent.TabIndex = 201;
            lblPersonalFatPercent.Text = "%";
            // 
            // lblPersonalFat
            // 
            lblPersonalFat.AutoSize = true;
            lblPersonalFat.Location = new System.Drawing.Point(127, 279);
            lblPersonalFat.Name = "lblPersonalFat";
            lblPersonalFat.Size = new System.Drawing.Size(41, 12);
            lblPersonalFat.TabIndex = 200;
            lblPersonalFat.Text = "体脂肪";
            // 
            // lblPersonalBmi
            // 
            lblPersonalBmi.AutoSize = true;
            lblPersonalBmi.Location = new System.Drawing.Point(261, 250);
            lblPersonalBmi.Name = "lblPersonalBmi";
            lblPersonalBmi.Size = new System.Drawing.Size(25, 12);
            lblPersonalBmi.TabIndex = 197;
            lblPersonalBmi.Text = "BMI";
            // 
            // lblPersonalObesityPercent
            // 
            lblPersonalObesityPercent.AutoSize = true;
            lblPersonalObesityPercent.Location = new System.Drawing.Point(207, 250);
            lblPersonalObesityPercent.Name = "lblPersonalObesityPercent";
            lblPersonalObesityPercent.Size = new System.Drawing.Size(11, 12);
            lblPersonalObesityPercent.TabIndex = 195;
            lblPersonalObesityPercent.Text = "%";
            // 
            // lblPersonalObesity
            // 
            lblPersonalObesity.AutoSize = true;
            lblPersonalObesity.Location = new System.Drawing.Point(127, 250);
            lblPersonalObesity.Name = "lblPersonalObesity";
            lblPersonalObesity.Size = new System.Drawing.Size(41, 12);
            lblPersonalObesity.TabIndex = 194;
            lblPersonalObesity.Text = "肥満度";
            // 
            // lblZipCode
            // 
            lblZipCode.AutoSize = true;
            lblZipCode.Location = new System.Drawing.Point(33, 409);
            lblZipCode.Name = "lblZipCode";
            lblZipCode.Size = new System.Drawing.Size(17, 12);
            lblZipCode.TabIndex = 206;
            lblZipCode.Text = "〒";
            // 
            // lblAddress1
            // 
            lblAddress1.AutoSize = true;
            lblAddress1.Location = new System.Drawing.Point(6, 410);
            lblAddress1.Name = "lblAddress1";
            lblAddress1.Size = new System.Drawing.Size(29, 12);
            lblAddress1.TabIndex = 208;
            lblAddress1.Text = "住所";
            // 
            // txtAddress1
            // 
            this.txtAddress1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtAddress1.Location = new System.Drawing.Point(103, 404);
            this.txtAddress1.MaxLength = 500;
            this.txtAddress1.Multiline = true;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress1.Size = new System.Drawing.Size(285, 33);
            this.txtAddress1.TabIndex = 26;
            this.txtAddress1.TextChanged += new System.EventHandler(this.txtAddress1_TextChanged);
            // 
            // lblFax
            // 
            lblFax.AutoSize = true;
            lblFax.Location = new System.Drawing.Point(139, 445);
            lblFax.Name = "lblFax";
            lblFax.Size = new System.Drawing.Size(27, 12);
            lblFax.TabIndex = 212;
            lblFax.Text = "FAX";
            // 
            // lblTel
            // 
            lblTel.AutoSize = true;
            lblTel.Location = new System.Drawing.Point(6, 445);
            lblTel.Name = "lblTel";
            lblTel.Size = new System.Drawing.Size(25, 12);
            lblTel.TabIndex = 210;
            lblTel.Text = "TEL";
            // 
            // lblCellularTel
            // 
            lblCellularTel.AutoSize = true;
            lblCellularTel.Location = new System.Drawing.Point(267, 445);
            lblCellularTel.Name = "lblCellularTel";
            lblCellularTel.Size = new System.Drawing.Size(29, 12);
            lblCellularTel.TabIndex = 214;
            lblCellularTel.Text = "携帯";
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Location = new System.Drawing.Point(6, 472);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(33, 12);
            lblEmail.TabIndex = 216;
            lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEmail.Location = new System.Drawing.Point(48, 468);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmail.Size = new System.Drawing.Size(340, 19);
            this.txtEmail.TabIndex = 30;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // cboFamilyComposition
            // 
            this.cboFamilyComposition.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFamilyComposition.Location = new System.Drawing.Point(66, 494);
            this.cboFamilyComposition.MaxDropDownItems = 20;
            this.cboFamilyComposition.Name = "cboFamilyComposition";
            this.cboFamilyComposition.Size = new System.Drawing.Size(115, 20);
            this.cboFamilyComposition.TabIndex = 31;
            this.cboFamilyComposition.Value = "";
            this.cboFamilyComposition.SelectedValueChanged += new System.EventHandler(this.cboFamilyComposition_SelectedValueChanged);
            this.cboFamilyComposition.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboFamilyComposition_TextChanging);
            this.cboFamilyComposition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboFamilyComposition_KeyDown);
            this.cboFamilyComposition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboFamilyComposition_KeyPress);
            this.cboFamilyComposition.Leave += new System.EventHandler(this.cboFamilyComposition_Leave);
            // 
            // lblFamilyComposition
            // 
            this.lblFamilyComposition.AutoSize = true;
            this.lblFamilyComposition.Location = new System.Drawing.Point(6, 497);
            this.lblFamilyComposition.Name = "lblFamilyComposition";
            this.lblFamilyComposition.Size = new System.Drawing.Size(53, 12);
            this.lblFamilyComposition.TabIndex = 218;
            this.lblFamilyComposition.Text = "家族構成";
            // 
            // cboCook
            // 
            this.cboCook.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboCook.Location = new System.Drawing.Point(274, 494);
            this.cboCook.MaxDropDownItems = 20;
            this.cboCook.Name = "cboCook";
            this.cboCook.Size = new System.Drawing.Size(114, 20);
            this.cboCook.TabIndex = 32;
            this.cboCook.Value = "";
            this.cboCook.SelectedValueChanged += new System.EventHandler(this.cboCook_SelectedValueChanged);
            // 
            // lblCook
            // 
            this.lblCook.AutoSize = true;
            this.lblCook.Location = new System.Drawing.Point(203, 497);
            this.lblCook.Name = "lblCook";
            this.lblCook.Size = new System.Drawing.Size(65, 12);
            this.lblCook.TabIndex = 220;
            this.lblCook.Text = "料理担当者";
            // 
            // lblMedicine
            // 
            lblMedicine.AutoSize = true;
            lblMedicine.Location = new System.Drawing.Point(6, 530);
            lblMedicine.Name = "lblMedicine";
            lblMedicine.Size = new System.Drawing.Size(29, 12);
            lblMedicine.TabIndex = 222;
            lblMedicine.Text = "投薬";
            // 
            // txtMedicine
            // 
            this.txtMedicine.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtMedicine.Location = new System.Drawing.Point(48, 522);
            this.txtMedicine.MaxLength = 500;
            this.txtMedicine.Multiline = true;
            this.txtMedicine.Name = "txtMedicine";
            this.txtMedicine.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMedicine.Size = new System.Drawing.Size(201, 38);
            this.txtMedicine.TabIndex = 33;
            this.txtMedicine.TextChanged += new System.EventHandler(this.txtMedicine_TextChanged);
            // 
            // lblCoexistingIllness
            // 
            lblCoexistingIllness.AutoSize = true;
            lblCoexistingIllness.Location = new System.Drawing.Point(6, 579);
            lblCoexistingIllness.Name = "lblCoexistingIllness";
            lblCoexistingIllness.Size = new System.Drawing.Size(41, 12);
            lblCoexistingIllness.TabIndex = 224;
            lblCoexistingIllness.Text = "合併症";
            // 
            // txtCoexistingIllness
            // 
            this.txtCoexistingIllness.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtCoexistingIllness.Location = new System.Drawing.Point(48, 567);
            this.txtCoexistingIllness.MaxLength = 500;
            this.txtCoexistingIllness.Multiline = true;
            this.txtCoexistingIllness.Name = "txtCoexistingIllness";
            this.txtCoexistingIllness.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCoexistingIllness.Size = new System.Drawing.Size(201, 38);
            this.txtCoexistingIllness.TabIndex = 34;
            this.txtCoexistingIllness.TextChanged += new System.EventHandler(this.txtCoexistingIllness_TextChanged);
            // 
            // lblSubject
            // 
            lblSubject.AutoSize = true;
            lblSubject.Location = new System.Drawing.Point(408, 406);
            lblSubject.Name = "lblSubject";
            lblSubject.Size = new System.Drawing.Size(125, 12);
            lblSubject.TabIndex = 226;
            lblSubject.Text = "SUBJECT　主観的情報";
            // 
            // txtSubject
            // 
            this.txtSubject.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSubject.Location = new System.Drawing.Point(405, 420);
            this.txtSubject.MaxLength = 500;
            this.txtSubject.Multiline = true;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSubject.Size = new System.Drawing.Size(378, 45);
            this.txtSubject.TabIndex = 78;
            this.txtSubject.TextChanged += new System.EventHandler(this.txtSubject_TextChanged);
            // 
            // lblObject
            // 
            lblObject.AutoSize = true;
            lblObject.Location = new System.Drawing.Point(408, 467);
            lblObject.Name = "lblObject";
            lblObject.Size = new System.Drawing.Size(118, 12);
            lblObject.TabIndex = 228;
            lblObject.Text = "OBJECT　客観的情報";
            // 
            // txtObject
            // 
            this.txtObject.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtObject.Location = new System.Drawing.Point(405, 482);
            this.txtObject.MaxLength = 500;
            this.txtObject.Multiline = true;
            this.txtObject.Name = "txtObject";
            this.txtObject.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObject.Size = new System.Drawing.Size(378, 45);
            this.txtObject.TabIndex = 79;
            this.txtObject.TextChanged += new System.EventHandler(this.txtObject_TextChanged);
            // 
            // lblRemarks
            // 
            lblRemarks.AutoSize = true;
            lblRemarks.Location = new System.Drawing.Point(408, 528);
            lblRemarks.Name = "lblRemarks";
            lblRemarks.Size = new System.Drawing.Size(29, 12);
            lblRemarks.TabIndex = 230;
            lblRemarks.Text = "備考";
            // 
            // txtRemarks
            // 
            this.txtRemarks.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtRemarks.Location = new System.Drawing.Point(405, 544);
            this.txtRemarks.MaxLength = 500;
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemarks.Size = new System.Drawing.Size(310, 45);
            this.txtRemarks.TabIndex = 80;
            this.txtRemarks.TextChanged += new System.EventHandler(this.txtRemarks_TextChanged);
            // 
            // grdFamilyDisease
            // 
            this.grdFamilyDisease.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFamilyDisease.BackColor = System.Drawing.Color.White;
            this.grdFamilyDisease.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.grdFamilyDisease.ColumnInfo = "2,0,0,0,0,80,Columns:0{Width:30;AllowSorting:False;Name:\"Name\";Style:\"TextAlign:LeftCenter;\";}\t1{Width:80;AllowSorting:False;Name:\"Disease\";Caption:\"家族病歴\";}\t";
            this.grdFamilyDisease.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grdFamilyDisease.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdFamilyDisease.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.grdFamilyDisease.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.grdFamilyDisease.Location = new System.Drawing.Point(258, 522);
            this.grdFamilyDisease.Name = "grdFamilyDisease";
            this.grdFamilyDisease.Rows.Count = 13;
            this.grdFamilyDisease.Rows.DefaultSize = 16;
            this.grdFamilyDisease.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFamilyDisease.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.grdFamilyDisease.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grdFamilyDisease.Size = new System.Drawing.Size(130, 83);
            this.grdFamilyDisease.StyleInfo = resources.GetString("grdFamilyDisease.StyleInfo");
            this.grdFamilyDisease.TabIndex = 35;
            this.grdFamilyDisease.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFamilyDisease_AfterEdit);
            // 
            // lblFacilitiesName
            // 
            this.lblFacilitiesName.AutoSize = true;
            this.lblFacilitiesName.Location = new System.Drawing.Point(405, 8);
            this.lblFacilitiesName.Name = "lblFacilitiesName";
            this.lblFacilitiesName.Size = new System.Drawing.Size(41, 12);
            this.lblFacilitiesName.TabIndex = 233;
            this.lblFacilitiesName.Text = "施設名";
            // 
            // btnDelFacilitiesName
            // 
            this.btnDelFacilitiesName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelFacilitiesName.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelFacilitiesName.Location = new System.Drawing.Point(731, 4);
            this.btnDelFacilitiesName.Name = "btnDelFacilitiesName";
            this.btnDelFacilitiesName.Size = new System.Drawing.Size(48, 20);
            this.btnDelFacilitiesName.TabIndex = 37;
            this.btnDelFacilitiesName.Text = " 削除";
            this.btnDelFacilitiesName.UseVisualStyleBackColor = false;
            this.btnDelFacilitiesName.Click += new System.EventHandler(this.btnDelFacilitiesName_Click);
            // 
            // cboFacilitiesName
            // 
            this.cboFacilitiesName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboFacilitiesName.Location = new System.Drawing.Point(452, 4);
            this.cboFacilitiesName.MaxDropDownItems = 20;
            this.cboFacilitiesName.Name = "cboFacilitiesName";
            this.cboFacilitiesName.Size = new System.Drawing.Size(277, 20);
            this.cboFacilitiesName.TabIndex = 36;
            this.cboFacilitiesName.Value = "";
            this.cboFacilitiesName.SelectedValueChanged += new System.EventHandler(this.cboFacilitiesName_SelectedValueChanged);
            this.cboFacilitiesName.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboFacilitiesName_TextChanging);
            this.cboFacilitiesName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboFacilitiesName_KeyDown);
            this.cboFacilitiesName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboFacilitiesName_KeyPress);
            this.cboFacilitiesName.Leave += new System.EventHandler(this.cboFacilitiesName_Leave);
            // 
            // btnDelDoctor
            // 
            this.btnDelDoctor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelDoctor.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelDoctor.Location = new System.Drawing.Point(503, 47);
            this.btnDelDoctor.Name = "btnDelDoctor";
            this.btnDelDoctor.Size = new System.Drawing.Size(48, 20);
            this.btnDelDoctor.TabIndex = 39;
            this.btnDelDoctor.Text = " 削除";
            this.btnDelDoctor.UseVisualStyleBackColor = false;
            this.btnDelDoctor.Click += new System.EventHandler(this.btnDelDoctor_Click);
            // 
            // cboDoctor
            // 
            this.cboDoctor.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDoctor.Location = new System.Drawing.Point(405, 47);
            this.cboDoctor.MaxDropDownItems = 20;
            this.cboDoctor.Name = "cboDoctor";
            this.cboDoctor.Size = new System.Drawing.Size(95, 20);
            this.cboDoctor.TabIndex = 38;
            this.cboDoctor.Value = "";
            this.cboDoctor.SelectedValueChanged += new System.EventHandler(this.cboDoctor_SelectedValueChanged);
            this.cboDoctor.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboDoctor_TextChanging);
            this.cboDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboDoctor_KeyDown);
            this.cboDoctor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDoctor_KeyPress);
            this.cboDoctor.Leave += new System.EventHandler(this.cboDoctor_Leave);
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Location = new System.Drawing.Point(405, 34);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(53, 12);
            this.lblDoctor.TabIndex = 237;
            this.lblDoctor.Text = "担当医師";
            // 
            // cboSickBuilding
            // 
            this.cboSickBuilding.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboSickBuilding.Location = new System.Drawing.Point(559, 47);
            this.cboSickBuilding.MaxDropDownItems = 20;
            this.cboSickBuilding.Name = "cboSickBuilding";
            this.cboSickBuilding.Size = new System.Drawing.Size(95, 20);
            this.cboSickBuilding.TabIndex = 40;
            this.cboSickBuilding.Value = "";
            this.cboSickBuilding.SelectedValueChanged += new System.EventHandler(this.cboSickBuilding_SelectedValueChanged);
            this.cboSickBuilding.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboSickBuilding_TextChanging);
            this.cboSickBuilding.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboSickBuilding_KeyDown);
            this.cboSickBuilding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSickBuilding_KeyPress);
            this.cboSickBuilding.Leave += new System.EventHandler(this.cboSickBuilding_Leave);
            // 
            // lblSickBuilding
            // 
            this.lblSickBuilding.AutoSize = true;
            this.lblSickBuilding.Location = new System.Drawing.Point(561, 34);
            this.lblSickBuilding.Name = "lblSickBuilding";
            this.lblSickBuilding.Size = new System.Drawing.Size(29, 12);
            this.lblSickBuilding.TabIndex = 240;
            this.lblSickBuilding.Text = "病棟";
            // 
            // cboDivision
            // 
            this.cboDivision.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboDivision.Location = new System.Drawing.Point(712, 47);
            this.cboDivision.MaxDropDownItems = 20;
            this.cboDivision.Name = "cboDivision";
            this.cboDivision.Size = new System.Drawing.Size(71, 20);
            this.cboDivision.TabIndex = 42;
            this.cboDivision.Value = "";
            this.cboDivision.SelectedValueChanged += new System.EventHandler(this.cboDivision_SelectedValueChanged);
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.Location = new System.Drawing.Point(711, 34);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new System.Drawing.Size(77, 12);
            this.lblDivision.TabIndex = 242;
            this.lblDivision.Text = "入院外来区分";
            // 
            // cboAddNotAdd
            // 
            this.cboAddNotAdd.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboAddNotAdd.Location = new System.Drawing.Point(712, 88);
            this.cboAddNotAdd.MaxDropDownItems = 20;
            this.cboAddNotAdd.Name = "cboAddNotAdd";
            this.cboAddNotAdd.Size = new System.Drawing.Size(71, 20);
            this.cboAddNotAdd.TabIndex = 47;
            this.cboAddNotAdd.Value = "";
            this.cboAddNotAdd.SelectedValueChanged += new System.EventHandler(this.cboAddNotAdd_SelectedValueChanged);
            // 
            // lblAddNotAdd
            // 
            this.lblAddNotAdd.AutoSize = true;
            this.lblAddNotAdd.Location = new System.Drawing.Point(711, 74);
            this.lblAddNotAdd.Name = "lblAddNotAdd";
            this.lblAddNotAdd.Size = new System.Drawing.Size(65, 12);
            this.lblAddNotAdd.TabIndex = 249;
            this.lblAddNotAdd.Text = "加算非加算";
            // 
            // cboSickRoom
            // 
            this.cboSickRoom.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboSickRoom.Location = new System.Drawing.Point(559, 88);
            this.cboSickRoom.MaxDropDownItems = 20;
            this.cboSickRoom.Name = "cboSickRoom";
            this.cboSickRoom.Size = new System.Drawing.Size(95, 20);
            this.cboSickRoom.TabIndex = 45;
            this.cboSickRoom.Value = "";
            this.cboSickRoom.SelectedValueChanged += new System.EventHandler(this.cboSickRoom_SelectedValueChanged);
            this.cboSickRoom.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboSickRoom_TextChanging);
            this.cboSickRoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboSickRoom_KeyDown);
            this.cboSickRoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSickRoom_KeyPress);
            this.cboSickRoom.Leave += new System.EventHandler(this.cboSickRoom_Leave);
            // 
            // lblSickRoom
            // 
            this.lblSickRoom.AutoSize = true;
            this.lblSickRoom.Location = new System.Drawing.Point(561, 74);
            this.lblSickRoom.Name = "lblSickRoom";
            this.lblSickRoom.Size = new System.Drawing.Size(29, 12);
            this.lblSickRoom.TabIndex = 247;
            this.lblSickRoom.Text = "病室";
            // 
            // btnDelGuidancePerson
            // 
            this.btnDelGuidancePerson.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelGuidancePerson.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelGuidancePerson.Location = new System.Drawing.Point(503, 88);
            this.btnDelGuidancePerson.Name = "btnDelGuidancePerson";
            this.btnDelGuidancePerson.Size = new System.Drawing.Size(48, 20);
            this.btnDelGuidancePerson.TabIndex = 44;
            this.btnDelGuidancePerson.Text = " 削除";
            this.btnDelGuidancePerson.UseVisualStyleBackColor = false;
            this.btnDelGuidancePerson.Click += new System.EventHandler(this.btnDelGuidancePerson_Click);
            // 
            // cboGuidancePerson
            // 
            this.cboGuidancePerson.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboGuidancePerson.Location = new System.Drawing.Point(405, 88);
            this.cboGuidancePerson.MaxDropDownItems = 20;
            this.cboGuidancePerson.Name = "cboGuidancePerson";
            this.cboGuidancePerson.Size = new System.Drawing.Size(95, 20);
            this.cboGuidancePerson.TabIndex = 43;
            this.cboGuidancePerson.Value = "";
            this.cboGuidancePerson.SelectedValueChanged += new System.EventHandler(this.cboGuidancePerson_SelectedValueChanged);
            this.cboGuidancePerson.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboGuidancePerson_TextChanging);
            this.cboGuidancePerson.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboGuidancePerson_KeyDown);
            this.cboGuidancePerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboGuidancePerson_KeyPress);
            this.cboGuidancePerson.Leave += new System.EventHandler(this.cboGuidancePerson_Leave);
            // 
            // lblGuidancePerson
            // 
            this.lblGuidancePerson.AutoSize = true;
            this.lblGuidancePerson.Location = new System.Drawing.Point(405, 74);
            this.lblGuidancePerson.Name = "lblGuidancePerson";
            this.lblGuidancePerson.Size = new System.Drawing.Size(53, 12);
            this.lblGuidancePerson.TabIndex = 244;
            this.lblGuidancePerson.Text = "指導担当";
            // 
            // cboRousaku
            // 
            this.cboRousaku.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboRousaku.Location = new System.Drawing.Point(443, 117);
            this.cboRousaku.MaxDropDownItems = 20;
            this.cboRousaku.Name = "cboRousaku";
            this.cboRousaku.Size = new System.Drawing.Size(97, 20);
            this.cboRousaku.TabIndex = 48;
            this.cboRousaku.Value = "";
            this.cboRousaku.SelectedValueChanged += new System.EventHandler(this.cboRousaku_SelectedValueChanged);
            // 
            // lblRousaku
            // 
            this.lblRousaku.AutoSize = true;
            this.lblRousaku.Location = new System.Drawing.Point(405, 122);
            this.lblRousaku.Name = "lblRousaku";
            this.lblRousaku.Size = new System.Drawing.Size(29, 12);
            this.lblRousaku.TabIndex = 251;
            this.lblRousaku.Text = "労作";
            // 
            // btnDetailRousaku
            // 
            this.btnDetailRousaku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnDetailRousaku.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDetailRousaku.Location = new System.Drawing.Point(543, 116);
            this.btnDetailRousaku.Name = "btnDetailRousaku";
            this.btnDetailRousaku.Size = new System.Drawing.Size(48, 20);
            this.btnDetailRousaku.TabIndex = 49;
            this.btnDetailRousaku.Text = " 詳細";
            this.btnDetailRousaku.UseVisualStyleBackColor = false;
            this.btnDetailRousaku.Click += new System.EventHandler(this.btnDetailRousaku_Click);
            // 
            // lblCalorieKcal
            // 
            this.lblCalorieKcal.AutoSize = true;
            this.lblCalorieKcal.Location = new System.Drawing.Point(760, 120);
            this.lblCalorieKcal.Name = "lblCalorieKcal";
            this.lblCalorieKcal.Size = new System.Drawing.Size(26, 12);
            this.lblCalorieKcal.TabIndex = 255;
            this.lblCalorieKcal.Text = "kcal";
            // 
            // lblCalorie
            // 
            this.lblCalorie.AutoSize = true;
            this.lblCalorie.Location = new System.Drawing.Point(607, 120);
            this.lblCalorie.Name = "lblCalorie";
            this.lblCalorie.Size = new System.Drawing.Size(90, 12);
            this.lblCalorie.TabIndex = 254;
            this.lblCalorie.Text = "エネルギー計算値";
            // 
            // txtCalorie
            // 
            this.txtCalorie.BackColor = System.Drawing.SystemColors.Window;
            this.txtCalorie.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCalorie.Location = new System.Drawing.Point(703, 117);
            this.txtCalorie.MaxLength = 100;
            this.txtCalorie.Name = "txtCalorie";
            this.txtCalorie.ReadOnly = true;
            this.txtCalorie.Size = new System.Drawing.Size(51, 19);
            this.txtCalorie.TabIndex = 50;
            this.txtCalorie.TabStop = false;
            this.txtCalorie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rdbInputInstruction
            // 
            this.rdbInputInstruction.AutoCheck = false;
            this.rdbInputInstruction.AutoSize = true;
            this.rdbInputInstruction.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rdbInputInstruction.Location = new System.Drawing.Point(62, 67);
            this.rdbInputInstruction.Name = "rdbInputInstruction";
            this.rdbInputInstruction.Size = new System.Drawing.Size(83, 16);
            this.rdbInputInstruction.TabIndex = 257;
            this.rdbInputInstruction.Text = "指示量入力";
            this.rdbInputInstruction.UseVisualStyleBackColor = true;
            // 
            // rdbAutoSet
            // 
            this.rdbAutoSet.AutoCheck = false;
            this.rdbAutoSet.AutoSize = true;
            this.rdbAutoSet.Checked = true;
            this.rdbAutoSet.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rdbAutoSet.Location = new System.Drawing.Point(62, 11);
            this.rdbAutoSet.Name = "rdbAutoSet";
            this.rdbAutoSet.Size = new System.Drawing.Size(71, 16);
            this.rdbAutoSet.TabIndex = 256;
            this.rdbAutoSet.Text = "自動設定";
            this.rdbAutoSet.UseVisualStyleBackColor = true;
            // 
            // cboAllergy
            // 
            this.cboAllergy.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboAllergy.Location = new System.Drawing.Point(487, 275);
            this.cboAllergy.MaxDropDownItems = 20;
            this.cboAllergy.Name = "cboAllergy";
            this.cboAllergy.Size = new System.Drawing.Size(46, 20);
            this.cboAllergy.TabIndex = 51;
            this.cboAllergy.Value = "";
            this.cboAllergy.SelectedValueChanged += new System.EventHandler(this.cboAllergy_SelectedValueChanged);
            // 
            // lblAllergy
            // 
            this.lblAllergy.AutoSize = true;
            this.lblAllergy.Location = new System.Drawing.Point(405, 279);
            this.lblAllergy.Name = "lblAllergy";
            this.lblAllergy.Size = new System.Drawing.Size(77, 12);
            this.lblAllergy.TabIndex = 264;
            this.lblAllergy.Text = "食品アレルギー";
            // 
            // btnProhibitionFood
            // 
            this.btnProhibitionFood.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnProhibitionFood.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnProhibitionFood.Location = new System.Drawing.Point(672, 275);
            this.btnProhibitionFood.Name = "btnProhibitionFood";
            this.btnProhibitionFood.Size = new System.Drawing.Size(112, 22);
            this.btnProhibitionFood.TabIndex = 52;
            this.btnProhibitionFood.Text = "その他の禁止食";
            this.btnProhibitionFood.UseVisualStyleBackColor = false;
            this.btnProhibitionFood.Click += new System.EventHandler(this.btnProhibitionFood_Click);
            // 
            // chkTamago
            // 
            this.chkTamago.AutoCheck = false;
            this.chkTamago.AutoSize = true;
            this.chkTamago.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkTamago.Location = new System.Drawing.Point(405, 304);
            this.chkTamago.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkTamago.Name = "chkTamago";
            this.chkTamago.Size = new System.Drawing.Size(36, 16);
            this.chkTamago.TabIndex = 53;
            this.chkTamago.TabStop = false;
            this.chkTamago.Text = "卵";
            this.chkTamago.UseVisualStyleBackColor = true;
            this.chkTamago.CheckedChanged += new System.EventHandler(this.chkTamago_CheckedChanged);
            // 
            // chkKomugi
            // 
            this.chkKomugi.AutoCheck = false;
            this.chkKomugi.AutoSize = true;
            this.chkKomugi.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkKomugi.Location = new System.Drawing.Point(405, 323);
            this.chkKomugi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkKomugi.Name = "chkKomugi";
            this.chkKomugi.Size = new System.Drawing.Size(48, 16);
            this.chkKomugi.TabIndex = 58;
            this.chkKomugi.TabStop = false;
            this.chkKomugi.Text = "小麦";
            this.chkKomugi.UseVisualStyleBackColor = true;
            this.chkKomugi.CheckedChanged += new System.EventHandler(this.chkKomugi_CheckedChanged);
            // 
            // chkNyu
            // 
            this.chkNyu.AutoCheck = false;
            this.chkNyu.AutoSize = true;
            this.chkNyu.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkNyu.Location = new System.Drawing.Point(405, 342);
            this.chkNyu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkNyu.Name = "chkNyu";
            this.chkNyu.Size = new System.Drawing.Size(36, 16);
            this.chkNyu.TabIndex = 63;
            this.chkNyu.TabStop = false;
            this.chkNyu.Text = "乳";
            this.chkNyu.UseVisualStyleBackColor = true;
            this.chkNyu.CheckedChanged += new System.EventHandler(this.chkNyu_CheckedChanged);
            // 
            // chkSoba
            // 
            this.chkSoba.AutoCheck = false;
            this.chkSoba.AutoSize = true;
            this.chkSoba.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkSoba.Location = new System.Drawing.Point(405, 361);
            this.chkSoba.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSoba.Name = "chkSoba";
            this.chkSoba.Size = new System.Drawing.Size(43, 16);
            this.chkSoba.TabIndex = 68;
            this.chkSoba.TabStop = false;
            this.chkSoba.Text = "そば";
            this.chkSoba.UseVisualStyleBackColor = true;
            this.chkSoba.CheckedChanged += new System.EventHandler(this.chkSoba_CheckedChanged);
            // 
            // chkRakkasei
            // 
            this.chkRakkasei.AutoCheck = false;
            this.chkRakkasei.AutoSize = true;
            this.chkRakkasei.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkRakkasei.Location = new System.Drawing.Point(405, 380);
            this.chkRakkasei.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRakkasei.Name = "chkRakkasei";
            this.chkRakkasei.Size = new System.Drawing.Size(60, 16);
            this.chkRakkasei.TabIndex = 73;
            this.chkRakkasei.TabStop = false;
            this.chkRakkasei.Text = "落花生";
            this.chkRakkasei.UseVisualStyleBackColor = true;
            this.chkRakkasei.CheckedChanged += new System.EventHandler(this.chkRakkasei_CheckedChanged);
            // 
            // chkOrenji
            // 
            this.chkOrenji.AutoCheck = false;
            this.chkOrenji.AutoSize = true;
            this.chkOrenji.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkOrenji.Location = new System.Drawing.Point(467, 380);
            this.chkOrenji.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkOrenji.Name = "chkOrenji";
            this.chkOrenji.Size = new System.Drawing.Size(61, 16);
            this.chkOrenji.TabIndex = 74;
            this.chkOrenji.TabStop = false;
            this.chkOrenji.Text = "オレンジ";
            this.chkOrenji.UseVisualStyleBackColor = true;
            this.chkOrenji.CheckedChanged += new System.EventHandler(this.chkOrenji_CheckedChanged);
            // 
            // chkEbi
            // 
            this.chkEbi.AutoCheck = false;
            this.chkEbi.AutoSize = true;
            this.chkEbi.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkEbi.Location = new System.Drawing.Point(467, 361);
            this.chkEbi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkEbi.Name = "chkEbi";
            this.chkEbi.Size = new System.Drawing.Size(43, 16);
            this.chkEbi.TabIndex = 69;
            this.chkEbi.TabStop = false;
            this.chkEbi.Text = "えび";
            this.chkEbi.UseVisualStyleBackColor = true;
            this.chkEbi.CheckedChanged += new System.EventHandler(this.chkEbi_CheckedChanged);
            // 
            // chkIkura
            // 
            this.chkIkura.AutoCheck = false;
            this.chkIkura.AutoSize = true;
            this.chkIkura.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkIkura.Location = new System.Drawing.Point(467, 342);
            this.chkIkura.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkIkura.Name = "chkIkura";
            this.chkIkura.Size = new System.Drawing.Size(48, 16);
            this.chkIkura.TabIndex = 64;
            this.chkIkura.TabStop = false;
            this.chkIkura.Text = "いくら";
            this.chkIkura.UseVisualStyleBackColor = true;
            this.chkIkura.CheckedChanged += new System.EventHandler(this.chkIkura_CheckedChanged);
            // 
            // chkIka
            // 
            this.chkIka.AutoCheck = false;
            this.chkIka.AutoSize = true;
            this.chkIka.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkIka.Location = new System.Drawing.Point(467, 323);
            this.chkIka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkIka.Name = "chkIka";
            this.chkIka.Size = new System.Drawing.Size(44, 16);
            this.chkIka.TabIndex = 59;
            this.chkIka.TabStop = false;
            this.chkIka.Text = "いか";
            this.chkIka.UseVisualStyleBackColor = true;
            this.chkIka.CheckedChanged += new System.EventHandler(this.chkIka_CheckedChanged);
            // 
            // chkAwabi
            // 
            this.chkAwabi.AutoCheck = false;
            this.chkAwabi.AutoSize = true;
            this.chkAwabi.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkAwabi.Location = new System.Drawing.Point(467, 304);
            this.chkAwabi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAwabi.Name = "chkAwabi";
            this.chkAwabi.Size = new System.Drawing.Size(54, 16);
            this.chkAwabi.TabIndex = 54;
            this.chkAwabi.TabStop = false;
            this.chkAwabi.Text = "あわび";
            this.chkAwabi.UseVisualStyleBackColor = true;
            this.chkAwabi.CheckedChanged += new System.EventHandler(this.chkAwabi_CheckedChanged);
            // 
            // chkSake
            // 
            this.chkSake.AutoCheck = false;
            this.chkSake.AutoSize = true;
            this.chkSake.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkSake.Location = new System.Drawing.Point(530, 380);
            this.chkSake.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSake.Name = "chkSake";
            this.chkSake.Size = new System.Drawing.Size(42, 16);
            this.chkSake.TabIndex = 75;
            this.chkSake.TabStop = false;
            this.chkSake.Text = "さけ";
            this.chkSake.UseVisualStyleBackColor = true;
            this.chkSake.CheckedChanged += new System.EventHandler(this.chkSake_CheckedChanged);
            // 
            // chkKurumi
            // 
            this.chkKurumi.AutoCheck = false;
            this.chkKurumi.AutoSize = true;
            this.chkKurumi.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkKurumi.Location = new System.Drawing.Point(530, 361);
            this.chkKurumi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkKurumi.Name = "chkKurumi";
            this.chkKurumi.Size = new System.Drawing.Size(50, 16);
            this.chkKurumi.TabIndex = 70;
            this.chkKurumi.TabStop = false;
            this.chkKurumi.Text = "くるみ";
            this.chkKurumi.UseVisualStyleBackColor = true;
            this.chkKurumi.CheckedChanged += new System.EventHandler(this.chkKurumi_CheckedChanged);
            // 
            // chkGyuniku
            // 
            this.chkGyuniku.AutoCheck = false;
            this.chkGyuniku.AutoSize = true;
            this.chkGyuniku.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkGyuniku.Location = new System.Drawing.Point(530, 342);
            this.chkGyuniku.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkGyuniku.Name = "chkGyuniku";
            this.chkGyuniku.Size = new System.Drawing.Size(48, 16);
            this.chkGyuniku.TabIndex = 65;
            this.chkGyuniku.TabStop = false;
            this.chkGyuniku.Text = "牛肉";
            this.chkGyuniku.UseVisualStyleBackColor = true;
            this.chkGyuniku.CheckedChanged += new System.EventHandler(this.chkGyuniku_CheckedChanged);
            // 
            // chkKiui
            // 
            this.chkKiui.AutoCheck = false;
            this.chkKiui.AutoSize = true;
            this.chkKiui.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkKiui.Location = new System.Drawing.Point(530, 323);
            this.chkKiui.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkKiui.Name = "chkKiui";
            this.chkKiui.Size = new System.Drawing.Size(52, 16);
            this.chkKiui.TabIndex = 60;
            this.chkKiui.TabStop = false;
            this.chkKiui.Text = "キウイ";
            this.chkKiui.UseVisualStyleBackColor = true;
            this.chkKiui.CheckedChanged += new System.EventHandler(this.chkKiui_CheckedChanged);
            // 
            // chkKani
            // 
            this.chkKani.AutoCheck = false;
            this.chkKani.AutoSize = true;
            this.chkKani.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkKani.Location = new System.Drawing.Point(530, 304);
            this.chkKani.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkKani.Name = "chkKani";
            this.chkKani.Size = new System.Drawing.Size(43, 16);
            this.chkKani.TabIndex = 55;
            this.chkKani.TabStop = false;
            this.chkKani.Text = "かに";
            this.chkKani.UseVisualStyleBackColor = true;
            this.chkKani.CheckedChanged += new System.EventHandler(this.chkKani_CheckedChanged);
            // 
            // chkMatsutake
            // 
            this.chkMatsutake.AutoCheck = false;
            this.chkMatsutake.AutoSize = true;
            this.chkMatsutake.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkMatsutake.Location = new System.Drawing.Point(592, 380);
            this.chkMatsutake.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkMatsutake.Name = "chkMatsutake";
            this.chkMatsutake.Size = new System.Drawing.Size(61, 16);
            this.chkMatsutake.TabIndex = 76;
            this.chkMatsutake.TabStop = false;
            this.chkMatsutake.Text = "まつたけ";
            this.chkMatsutake.UseVisualStyleBackColor = true;
            this.chkMatsutake.CheckedChanged += new System.EventHandler(this.chkMatsutake_CheckedChanged);
            // 
            // chkButaniku
            // 
            this.chkButaniku.AutoCheck = false;
            this.chkButaniku.AutoSize = true;
            this.chkButaniku.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkButaniku.Location = new System.Drawing.Point(592, 361);
            this.chkButaniku.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkButaniku.Name = "chkButaniku";
            this.chkButaniku.Size = new System.Drawing.Size(48, 16);
            this.chkButaniku.TabIndex = 71;
            this.chkButaniku.TabStop = false;
            this.chkButaniku.Text = "豚肉";
            this.chkButaniku.UseVisualStyleBackColor = true;
            this.chkButaniku.CheckedChanged += new System.EventHandler(this.chkButaniku_CheckedChanged);
            // 
            // chkToriniku
            // 
            this.chkToriniku.AutoCheck = false;
            this.chkToriniku.AutoSize = true;
            this.chkToriniku.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkToriniku.Location = new System.Drawing.Point(592, 342);
            this.chkToriniku.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkToriniku.Name = "chkToriniku";
            this.chkToriniku.Size = new System.Drawing.Size(48, 16);
            this.chkToriniku.TabIndex = 66;
            this.chkToriniku.TabStop = false;
            this.chkToriniku.Text = "鶏肉";
            this.chkToriniku.UseVisualStyleBackColor = true;
            this.chkToriniku.CheckedChanged += new System.EventHandler(this.chkToriniku_CheckedChanged);
            // 
            // chkDaizu
            // 
            this.chkDaizu.AutoCheck = false;
            this.chkDaizu.AutoSize = true;
            this.chkDaizu.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkDaizu.Location = new System.Drawing.Point(592, 323);
            this.chkDaizu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkDaizu.Name = "chkDaizu";
            this.chkDaizu.Size = new System.Drawing.Size(48, 16);
            this.chkDaizu.TabIndex = 61;
            this.chkDaizu.TabStop = false;
            this.chkDaizu.Text = "大豆";
            this.chkDaizu.UseVisualStyleBackColor = true;
            this.chkDaizu.CheckedChanged += new System.EventHandler(this.chkDaizu_CheckedChanged);
            // 
            // chkSaba
            // 
            this.chkSaba.AutoCheck = false;
            this.chkSaba.AutoSize = true;
            this.chkSaba.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkSaba.Location = new System.Drawing.Point(592, 304);
            this.chkSaba.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSaba.Name = "chkSaba";
            this.chkSaba.Size = new System.Drawing.Size(42, 16);
            this.chkSaba.TabIndex = 56;
            this.chkSaba.TabStop = false;
            this.chkSaba.Text = "さば";
            this.chkSaba.UseVisualStyleBackColor = true;
            this.chkSaba.CheckedChanged += new System.EventHandler(this.chkSaba_CheckedChanged);
            // 
            // chkBanana
            // 
            this.chkBanana.AutoCheck = false;
            this.chkBanana.AutoSize = true;
            this.chkBanana.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkBanana.Location = new System.Drawing.Point(658, 380);
            this.chkBanana.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBanana.Name = "chkBanana";
            this.chkBanana.Size = new System.Drawing.Size(54, 16);
            this.chkBanana.TabIndex = 77;
            this.chkBanana.TabStop = false;
            this.chkBanana.Text = "バナナ";
            this.chkBanana.UseVisualStyleBackColor = true;
            this.chkBanana.CheckedChanged += new System.EventHandler(this.chkBanana_CheckedChanged);
            // 
            // chkZerachin
            // 
            this.chkZerachin.AutoCheck = false;
            this.chkZerachin.AutoSize = true;
            this.chkZerachin.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkZerachin.Location = new System.Drawing.Point(658, 361);
            this.chkZerachin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkZerachin.Name = "chkZerachin";
            this.chkZerachin.Size = new System.Drawing.Size(60, 16);
            this.chkZerachin.TabIndex = 72;
            this.chkZerachin.TabStop = false;
            this.chkZerachin.Text = "ゼラチン";
            this.chkZerachin.UseVisualStyleBackColor = true;
            this.chkZerachin.CheckedChanged += new System.EventHandler(this.chkZerachin_CheckedChanged);
            // 
            // chkRingo
            // 
            this.chkRingo.AutoCheck = false;
            this.chkRingo.AutoSize = true;
            this.chkRingo.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkRingo.Location = new System.Drawing.Point(658, 342);
            this.chkRingo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRingo.Name = "chkRingo";
            this.chkRingo.Size = new System.Drawing.Size(51, 16);
            this.chkRingo.TabIndex = 67;
            this.chkRingo.TabStop = false;
            this.chkRingo.Text = "りんご";
            this.chkRingo.UseVisualStyleBackColor = true;
            this.chkRingo.CheckedChanged += new System.EventHandler(this.chkRingo_CheckedChanged);
            // 
            // chkYamaimo
            // 
            this.chkYamaimo.AutoCheck = false;
            this.chkYamaimo.AutoSize = true;
            this.chkYamaimo.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkYamaimo.Location = new System.Drawing.Point(658, 323);
            this.chkYamaimo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkYamaimo.Name = "chkYamaimo";
            this.chkYamaimo.Size = new System.Drawing.Size(62, 16);
            this.chkYamaimo.TabIndex = 62;
            this.chkYamaimo.TabStop = false;
            this.chkYamaimo.Text = "やまいも";
            this.chkYamaimo.UseVisualStyleBackColor = true;
            this.chkYamaimo.CheckedChanged += new System.EventHandler(this.chkYamaimo_CheckedChanged);
            // 
            // chkMomo
            // 
            this.chkMomo.AutoCheck = false;
            this.chkMomo.AutoSize = true;
            this.chkMomo.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkMomo.Location = new System.Drawing.Point(658, 304);
            this.chkMomo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkMomo.Name = "chkMomo";
            this.chkMomo.Size = new System.Drawing.Size(42, 16);
            this.chkMomo.TabIndex = 57;
            this.chkMomo.TabStop = false;
            this.chkMomo.Text = "もも";
            this.chkMomo.UseVisualStyleBackColor = true;
            this.chkMomo.CheckedChanged += new System.EventHandler(this.chkMomo_CheckedChanged);
            // 
            // cboSmoke
            // 
            this.cboSmoke.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboSmoke.Location = new System.Drawing.Point(40, 153);
            this.cboSmoke.MaxDropDownItems = 20;
            this.cboSmoke.Name = "cboSmoke";
            this.cboSmoke.Size = new System.Drawing.Size(57, 20);
            this.cboSmoke.TabIndex = 16;
            this.cboSmoke.Value = "";
            this.cboSmoke.SelectedValueChanged += new System.EventHandler(this.cboSmoke_SelectedValueChanged);
            // 
            // lblSmoke
            // 
            this.lblSmoke.AutoSize = true;
            this.lblSmoke.Location = new System.Drawing.Point(6, 157);
            this.lblSmoke.Name = "lblSmoke";
            this.lblSmoke.Size = new System.Drawing.Size(29, 12);
            this.lblSmoke.TabIndex = 292;
            this.lblSmoke.Text = "喫煙";
            // 
            // cboOccupation
            // 
            this.cboOccupation.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboOccupation.Location = new System.Drawing.Point(228, 153);
            this.cboOccupation.MaxDropDownItems = 20;
            this.cboOccupation.Name = "cboOccupation";
            this.cboOccupation.Size = new System.Drawing.Size(110, 20);
            this.cboOccupation.TabIndex = 18;
            this.cboOccupation.Value = "";
            this.cboOccupation.SelectedValueChanged += new System.EventHandler(this.cboOccupation_SelectedValueChanged);
            this.cboOccupation.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboOccupation_TextChanging);
            this.cboOccupation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboOccupation_KeyDown);
            this.cboOccupation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboOccupation_KeyPress);
            this.cboOccupation.Leave += new System.EventHandler(this.cboOccupation_Leave);
            // 
            // lblOccupation
            // 
            this.lblOccupation.AutoSize = true;
            this.lblOccupation.Location = new System.Drawing.Point(194, 157);
            this.lblOccupation.Name = "lblOccupation";
            this.lblOccupation.Size = new System.Drawing.Size(29, 12);
            this.lblOccupation.TabIndex = 294;
            this.lblOccupation.Text = "職業";
            // 
            // btnDelOccupation
            // 
            this.btnDelOccupation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelOccupation.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelOccupation.Location = new System.Drawing.Point(340, 153);
            this.btnDelOccupation.Name = "btnDelOccupation";
            this.btnDelOccupation.Size = new System.Drawing.Size(48, 20);
            this.btnDelOccupation.TabIndex = 19;
            this.btnDelOccupation.Text = " 削除";
            this.btnDelOccupation.UseVisualStyleBackColor = false;
            this.btnDelOccupation.Click += new System.EventHandler(this.btnDelOccupation_Click);
            // 
            // btnRegistration
            // 
            this.btnRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnRegistration.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRegistration.Location = new System.Drawing.Point(720, 538);
            this.btnRegistration.Name = "btnRegistration";
            this.btnRegistration.Size = new System.Drawing.Size(63, 28);
            this.btnRegistration.TabIndex = 82;
            this.btnRegistration.Text = "登録";
            this.btnRegistration.UseVisualStyleBackColor = false;
            this.btnRegistration.Click += new System.EventHandler(this.btnRegistration_Click);
            // 
            // cboCigarettes
            // 
            this.cboCigarettes.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboCigarettes.Location = new System.Drawing.Point(108, 153);
            this.cboCigarettes.MaxDropDownItems = 20;
            this.cboCigarettes.Name = "cboCigarettes";
            this.cboCigarettes.Size = new System.Drawing.Size(75, 20);
            this.cboCigarettes.TabIndex = 17;
            this.cboCigarettes.Value = "";
            this.cboCigarettes.SelectedValueChanged += new System.EventHandler(this.cboCigarettes_SelectedValueChanged);
            // 
            // cboName
            // 
            this.cboName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cboName.Location = new System.Drawing.Point(54, 32);
            this.cboName.MaxDropDownItems = 20;
            this.cboName.Name = "cboName";
            this.cboName.Size = new System.Drawing.Size(196, 20);
            this.cboName.TabIndex = 3;
            this.cboName.Value = "";
            this.cboName.SelectedValueChanged += new System.EventHandler(this.cboName_SelectedValueChanged);
            this.cboName.TextChanging += new GrapeCity.Win.Input.Interop.TextChangingEventHandler(this.cboName_TextChanging);
            this.cboName.ValueChanged += new System.EventHandler(this.cboName_ValueChanged);
            this.cboName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboName_KeyDown);
            this.cboName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboName_KeyPress);
            this.cboName.Leave += new System.EventHandler(this.cboName_Leave);
            // 
            // btnDelName
            // 
            this.btnDelName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelName.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelName.Location = new System.Drawing.Point(252, 32);
            this.btnDelName.Name = "btnDelName";
            this.btnDelName.Size = new System.Drawing.Size(48, 20);
            this.btnDelName.TabIndex = 5;
            this.btnDelName.Text = " 削除";
            this.btnDelName.UseVisualStyleBackColor = false;
            this.btnDelName.Click += new System.EventHandler(this.btnDelName_Click);
            // 
            // btnDelSickRoom
            // 
            this.btnDelSickRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelSickRoom.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelSickRoom.Location = new System.Drawing.Point(657, 88);
            this.btnDelSickRoom.Name = "btnDelSickRoom";
            this.btnDelSickRoom.Size = new System.Drawing.Size(48, 20);
            this.btnDelSickRoom.TabIndex = 46;
            this.btnDelSickRoom.Text = " 削除";
            this.btnDelSickRoom.UseVisualStyleBackColor = false;
            this.btnDelSickRoom.Click += new System.EventHandler(this.btnDelSickRoom_Click);
            // 
            // btnDelSickBuilding
            // 
            this.btnDelSickBuilding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnDelSickBuilding.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnDelSickBuilding.Location = new System.Drawing.Point(657, 47);
            this.btnDelSickBuilding.Name = "btnDelSickBuilding";
            this.btnDelSickBuilding.Size = new System.Drawing.Size(48, 20);
            this.btnDelSickBuilding.TabIndex = 41;
            this.btnDelSickBuilding.Text = " 削除";
            this.btnDelSickBuilding.UseVisualStyleBackColor = false;
            this.btnDelSickBuilding.Click += new System.EventHandler(this.btnDelSickBuilding_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(185)))), ((int)(((byte)(195)))));
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClear.Location = new System.Drawing.Point(720, 567);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(63, 28);
            this.btnClear.TabIndex = 81;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtIptGuidanceTimes
            // 
            this.txtIptGuidanceTimes.DisplayFormat = new GrapeCity.Win.Input.Interop.NumberDisplayFormat("#####", "", "", "", "", "", "");
            this.txtIptGuidanceTimes.DropDown = new GrapeCity.Win.Input.Interop.DropDown(GrapeCity.Win.Input.Interop.ButtonPosition.Right, false, GrapeCity.Win.Input.Interop.Visibility.NotShown);
            this.txtIptGuidanceTimes.Format = new GrapeCity.Win.Input.Interop.NumberFormat("#####", "", "", "", "", "", "");
            this.txtIptGuidanceTimes.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIptGuidanceTimes.Location = new System.Drawing.Point(164, 4);
            this.txtIptGuidanceTimes.MaxValue = new decimal(new int[] {9999, 0, 0, 65536});
            this.txtIptGuidanceTimes.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.txtIptGuidanceTimes.Name = "txtIptGuidanceTimes";
            this.txtIptGuidanceTimes.NegativeColor = System.Drawing.SystemColors.WindowText;
            this.txtIptGuidanceTimes.PopUpCalculator.Value = new decimal(new int[] {0, 0, 0, 0});
            this.txtIptGuidanceTimes.Size = new System.Drawing.Size(31, 20);
            this.txtIptGuidanceTimes.TabIndex = 1;
            this.txtIptGuidanceTimes.Value = new decimal(new int[] {0, 0, 0, 0});
            this.txtIptGuidanceTimes.ValueChanged += new System.EventHandler(this.txtIptGuidanceTimes_ValueChanged);
            // 
            // txtIptPersonalObesity
            // 
            this.txtIptPersonalObesity.BackColor = System.Drawing.SystemColors.Window;
            this.txtIptPersonalObesity.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIptPersonalObesity.Location = new System.Drawing.Point(167, 246);
            this.txtIptPersonalObesity.MaxLength = 100;
            this.txtIptPersonalObesity.Multiline = true;
            this.txtIptPersonalObesity.Name = "txtIptPersonalObesity";
            this.txtIptPersonalObesity.ReadOnly = true;
            this.txtIptPersonalObesity.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalObesity.TabIndex = 317;
            this.txtIptPersonalObesity.TabStop = false;
            this.txtIptPersonalObesity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIptPersonalBmi
            // 
            this.txtIptPersonalBmi.BackColor = System.Drawing.SystemColors.Window;
            this.txtIptPersonalBmi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIptPersonalBmi.Location = new System.Drawing.Point(326, 245);
            this.txtIptPersonalBmi.MaxLength = 100;
            this.txtIptPersonalBmi.Multiline = true;
            this.txtIptPersonalBmi.Name = "txtIptPersonalBmi";
            this.txtIptPersonalBmi.ReadOnly = true;
            this.txtIptPersonalBmi.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalBmi.TabIndex = 318;
            this.txtIptPersonalBmi.TabStop = false;
            this.txtIptPersonalBmi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIptPersonalWeightStandard
            // 
            this.txtIptPersonalWeightStandard.BackColor = System.Drawing.SystemColors.Window;
            this.txtIptPersonalWeightStandard.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIptPersonalWeightStandard.Location = new System.Drawing.Point(326, 217);
            this.txtIptPersonalWeightStandard.MaxLength = 100;
            this.txtIptPersonalWeightStandard.Multiline = true;
            this.txtIptPersonalWeightStandard.Name = "txtIptPersonalWeightStandard";
            this.txtIptPersonalWeightStandard.ReadOnly = true;
            this.txtIptPersonalWeightStandard.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalWeightStandard.TabIndex = 320;
            this.txtIptPersonalWeightStandard.TabStop = false;
            this.txtIptPersonalWeightStandard.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpTargetCal
            // 
            this.grpTargetCal.Controls.Add(this.btnFoodIntakeInput);
            this.grpTargetCal.Controls.Add(this.txtFoodIntake);
            this.grpTargetCal.Controls.Add(this.rdbFoodIntake);
            this.grpTargetCal.Controls.Add(this.txtIptTergetBmi);
            this.grpTargetCal.Controls.Add(this.txtBmi);
            this.grpTargetCal.Controls.Add(this.label3);
            this.grpTargetCal.Controls.Add(this.label2);
            this.grpTargetCal.Controls.Add(this.btnTargetClear);
            this.grpTargetCal.Controls.Add(this.btnInput);
            this.grpTargetCal.Controls.Add(this.btnConfirmation);
            this.grpTargetCal.Controls.Add(this.txtInputInstruction);
            this.grpTargetCal.Controls.Add(this.txtAutoSet);
            this.grpTargetCal.Controls.Add(this.rdbAutoSet);
            this.grpTargetCal.Controls.Add(this.rdbInputInstruction);
            this.grpTargetCal.Location = new System.Drawing.Point(405, 141);
            this.grpTargetCal.Name = "grpTargetCal";
            this.grpTargetCal.Size = new System.Drawing.Size(381, 125);
            this.grpTargetCal.TabIndex = 50;
            this.grpTargetCal.TabStop = false;
            // 
            // btnFoodIntakeInput
            // 
            this.btnFoodIntakeInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnFoodIntakeInput.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFoodIntakeInput.Location = new System.Drawing.Point(322, 37);
            this.btnFoodIntakeInput.Name = "btnFoodIntakeInput";
            this.btnFoodIntakeInput.Size = new System.Drawing.Size(48, 20);
            this.btnFoodIntakeInput.TabIndex = 396;
            this.btnFoodIntakeInput.Text = "確認";
            this.btnFoodIntakeInput.UseVisualStyleBackColor = false;
            this.btnFoodIntakeInput.Click += new System.EventHandler(this.btnFoodIntakeInput_Click);
            // 
            // txtFoodIntake
            // 
            this.txtFoodIntake.BackColor = System.Drawing.SystemColors.Window;
            this.txtFoodIntake.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFoodIntake.Location = new System.Drawing.Point(150, 37);
            this.txtFoodIntake.MaxLength = 100;
            this.txtFoodIntake.Name = "txtFoodIntake";
            this.txtFoodIntake.ReadOnly = true;
            this.txtFoodIntake.Size = new System.Drawing.Size(164, 19);
            this.txtFoodIntake.TabIndex = 397;
            this.txtFoodIntake.TabStop = false;
            // 
            // rdbFoodIntake
            // 
            this.rdbFoodIntake.AutoCheck = false;
            this.rdbFoodIntake.AutoSize = true;
            this.rdbFoodIntake.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rdbFoodIntake.Location = new System.Drawing.Point(62, 37);
            this.rdbFoodIntake.Name = "rdbFoodIntake";
            this.rdbFoodIntake.Size = new System.Drawing.Size(71, 16);
            this.rdbFoodIntake.TabIndex = 395;
            this.rdbFoodIntake.Text = "食事摂取";
            this.rdbFoodIntake.UseVisualStyleBackColor = true;
            // 
            // txtIptTergetBmi
            // 
            numberIntegerPartDisplayField15.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField15.MinDigits = 0;
            this.txtIptTergetBmi.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField8,
            numberIntegerPartDisplayField15});
            this.txtIptTergetBmi.DropDown.AllowDrop = false;
            this.txtIptTergetBmi.Fields.IntegerPart.MinDigits = 1;
            this.txtIptTergetBmi.Location = new System.Drawing.Point(242, 94);
            this.txtIptTergetBmi.Name = "txtIptTergetBmi";
            this.gcShortcut1.SetShortcuts(this.txtIptTergetBmi, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptTergetBmi,
            this.txtIptTergetBmi,
            this.txtIptTergetBmi,
            this.txtIptTergetBmi}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptTergetBmi.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton6});
            this.txtIptTergetBmi.Size = new System.Drawing.Size(58, 20);
            this.txtIptTergetBmi.TabIndex = 394;
            // 
            // dropDownButton6
            // 
            this.dropDownButton6.Name = "dropDownButton6";
            this.dropDownButton6.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtBmi
            // 
            this.txtBmi.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBmi.Location = new System.Drawing.Point(150, 94);
            this.txtBmi.MaxLength = 100;
            this.txtBmi.Name = "txtBmi";
            this.txtBmi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBmi.Size = new System.Drawing.Size(84, 19);
            this.txtBmi.TabIndex = 270;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 269;
            this.label3.Text = "目標値";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(82, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 12);
            this.label2.TabIndex = 267;
            this.label2.Text = "BMI";
            // 
            // btnTargetClear
            // 
            this.btnTargetClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnTargetClear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTargetClear.Location = new System.Drawing.Point(323, 94);
            this.btnTargetClear.Name = "btnTargetClear";
            this.btnTargetClear.Size = new System.Drawing.Size(48, 20);
            this.btnTargetClear.TabIndex = 266;
            this.btnTargetClear.Text = " クリア";
            this.btnTargetClear.UseVisualStyleBackColor = false;
            this.btnTargetClear.Click += new System.EventHandler(this.btnTargetClear_Click);
            // 
            // btnInput
            // 
            this.btnInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnInput.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnInput.Location = new System.Drawing.Point(322, 64);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(48, 20);
            this.btnInput.TabIndex = 2;
            this.btnInput.Text = " 入力";
            this.btnInput.UseVisualStyleBackColor = false;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // btnConfirmation
            // 
            this.btnConfirmation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(228)))), ((int)(((byte)(99)))));
            this.btnConfirmation.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnConfirmation.Location = new System.Drawing.Point(322, 10);
            this.btnConfirmation.Name = "btnConfirmation";
            this.btnConfirmation.Size = new System.Drawing.Size(48, 20);
            this.btnConfirmation.TabIndex = 1;
            this.btnConfirmation.Text = " 確認";
            this.btnConfirmation.UseVisualStyleBackColor = false;
            this.btnConfirmation.Click += new System.EventHandler(this.btnConfirmation_Click);
            // 
            // txtInputInstruction
            // 
            this.txtInputInstruction.BackColor = System.Drawing.SystemColors.Window;
            this.txtInputInstruction.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInputInstruction.Location = new System.Drawing.Point(150, 64);
            this.txtInputInstruction.MaxLength = 100;
            this.txtInputInstruction.Name = "txtInputInstruction";
            this.txtInputInstruction.ReadOnly = true;
            this.txtInputInstruction.Size = new System.Drawing.Size(164, 19);
            this.txtInputInstruction.TabIndex = 264;
            this.txtInputInstruction.TabStop = false;
            // 
            // txtAutoSet
            // 
            this.txtAutoSet.BackColor = System.Drawing.SystemColors.Window;
            this.txtAutoSet.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAutoSet.Location = new System.Drawing.Point(150, 10);
            this.txtAutoSet.MaxLength = 100;
            this.txtAutoSet.Name = "txtAutoSet";
            this.txtAutoSet.ReadOnly = true;
            this.txtAutoSet.Size = new System.Drawing.Size(164, 19);
            this.txtAutoSet.TabIndex = 1;
            this.txtAutoSet.TabStop = false;
            // 
            // txtTel
            // 
            this.txtTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTel.Location = new System.Drawing.Point(48, 442);
            this.txtTel.MaxLength = 100;
            this.txtTel.Name = "txtTel";
            this.txtTel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTel.Size = new System.Drawing.Size(84, 19);
            this.txtTel.TabIndex = 27;
            this.txtTel.TextChanged += new System.EventHandler(this.txtTel_TextChanged);
            // 
            // txtFax
            // 
            this.txtFax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFax.Location = new System.Drawing.Point(174, 442);
            this.txtFax.MaxLength = 100;
            this.txtFax.Name = "txtFax";
            this.txtFax.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFax.Size = new System.Drawing.Size(84, 19);
            this.txtFax.TabIndex = 28;
            this.txtFax.TextChanged += new System.EventHandler(this.txtFax_TextChanged);
            // 
            // txtCellularTel
            // 
            this.txtCellularTel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCellularTel.Location = new System.Drawing.Point(304, 442);
            this.txtCellularTel.MaxLength = 100;
            this.txtCellularTel.Name = "txtCellularTel";
            this.txtCellularTel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCellularTel.Size = new System.Drawing.Size(84, 19);
            this.txtCellularTel.TabIndex = 29;
            this.txtCellularTel.TextChanged += new System.EventHandler(this.txtCellularTel_TextChanged);
            // 
            // txtZipCode
            // 
            this.txtZipCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtZipCode.Location = new System.Drawing.Point(48, 404);
            this.txtZipCode.MaxLength = 8;
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtZipCode.Size = new System.Drawing.Size(54, 19);
            this.txtZipCode.TabIndex = 25;
            this.txtZipCode.TextChanged += new System.EventHandler(this.txtZipCode_TextChanged);
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(266, 61);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(29, 12);
            this.lblSex.TabIndex = 325;
            this.lblSex.Text = "性別";
            // 
            // picPersonal
            // 
            this.picPersonal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.picPersonal.Location = new System.Drawing.Point(3, 190);
            this.picPersonal.Name = "picPersonal";
            this.picPersonal.Size = new System.Drawing.Size(118, 112);
            this.picPersonal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPersonal.TabIndex = 180;
            this.picPersonal.TabStop = false;
            this.picPersonal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPersonal_MouseDown);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 50000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(550, 273);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 24);
            this.label1.TabIndex = 379;
            this.label1.Text = "メーカー市販食品 および 外食データに関して";
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // txtNoData
            // 
            this.txtNoData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNoData.Location = new System.Drawing.Point(341, 32);
            this.txtNoData.MaxLength = 100;
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNoData.Size = new System.Drawing.Size(48, 19);
            this.txtNoData.TabIndex = 380;
            this.txtNoData.TextChanged += new System.EventHandler(this.txtNoData_TextChanged);
            // 
            // chkGoma
            // 
            this.chkGoma.AutoCheck = false;
            this.chkGoma.AutoSize = true;
            this.chkGoma.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkGoma.Location = new System.Drawing.Point(721, 323);
            this.chkGoma.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkGoma.Name = "chkGoma";
            this.chkGoma.Size = new System.Drawing.Size(42, 16);
            this.chkGoma.TabIndex = 382;
            this.chkGoma.TabStop = false;
            this.chkGoma.Text = "ごま";
            this.chkGoma.UseVisualStyleBackColor = true;
            this.chkGoma.CheckedChanged += new System.EventHandler(this.chkGoma_CheckedChanged);
            // 
            // chkCashew
            // 
            this.chkCashew.AutoCheck = false;
            this.chkCashew.AutoSize = true;
            this.chkCashew.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkCashew.Location = new System.Drawing.Point(721, 304);
            this.chkCashew.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkCashew.Name = "chkCashew";
            this.chkCashew.Size = new System.Drawing.Size(61, 16);
            this.chkCashew.TabIndex = 381;
            this.chkCashew.TabStop = false;
            this.chkCashew.Text = "カシュー";
            this.chkCashew.UseVisualStyleBackColor = true;
            this.chkCashew.CheckedChanged += new System.EventHandler(this.chkCashew_CheckedChanged);
            // 
            // lblBmi
            // 
            this.lblBmi.AutoSize = true;
            this.lblBmi.Location = new System.Drawing.Point(368, 250);
            this.lblBmi.Name = "lblBmi";
            this.lblBmi.Size = new System.Drawing.Size(0, 12);
            this.lblBmi.TabIndex = 383;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 371);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 37);
            this.label4.TabIndex = 385;
            this.label4.Text = "目 標体 重";
            // 
            // txtTergetWeight
            // 
            this.txtTergetWeight.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtTergetWeight.Location = new System.Drawing.Point(49, 365);
            this.txtTergetWeight.MaxLength = 500;
            this.txtTergetWeight.Multiline = true;
            this.txtTergetWeight.Name = "txtTergetWeight";
            this.txtTergetWeight.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTergetWeight.Size = new System.Drawing.Size(147, 32);
            this.txtTergetWeight.TabIndex = 384;
            this.txtTergetWeight.TextChanged += new System.EventHandler(this.txtTergetWeight_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(204, 369);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 30);
            this.label5.TabIndex = 387;
            this.label5.Text = "運 動内 容";
            // 
            // txtExercise
            // 
            this.txtExercise.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtExercise.Location = new System.Drawing.Point(237, 365);
            this.txtExercise.MaxLength = 500;
            this.txtExercise.Multiline = true;
            this.txtExercise.Name = "txtExercise";
            this.txtExercise.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExercise.Size = new System.Drawing.Size(150, 32);
            this.txtExercise.TabIndex = 386;
            this.txtExercise.TextChanged += new System.EventHandler(this.txtExercise_TextChanged);
            // 
            // txtIptPersonalHeight
            // 
            numberIntegerPartDisplayField21.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField21.MinDigits = 0;
            this.txtIptPersonalHeight.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField18,
            numberIntegerPartDisplayField21});
            this.txtIptPersonalHeight.DropDown.AllowDrop = false;
            this.txtIptPersonalHeight.Fields.IntegerPart.MinDigits = 1;
            this.txtIptPersonalHeight.Location = new System.Drawing.Point(167, 188);
            this.txtIptPersonalHeight.Name = "txtIptPersonalHeight";
            this.gcShortcut1.SetShortcuts(this.txtIptPersonalHeight, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptPersonalHeight,
            this.txtIptPersonalHeight,
            this.txtIptPersonalHeight,
            this.txtIptPersonalHeight}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptPersonalHeight.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton1});
            this.txtIptPersonalHeight.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalHeight.TabIndex = 388;
            this.txtIptPersonalHeight.TextChanged += new System.EventHandler(this.txtIptPersonalHeight_TextChanged);
            this.txtIptPersonalHeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtIptPersonalHeight_Validating);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptPersonalWeight
            // 
            numberIntegerPartDisplayField35.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField35.MinDigits = 0;
            this.txtIptPersonalWeight.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField32,
            numberIntegerPartDisplayField35});
            this.txtIptPersonalWeight.DropDown.AllowDrop = false;
            this.txtIptPersonalWeight.Fields.IntegerPart.MinDigits = 1;
            this.txtIptPersonalWeight.Location = new System.Drawing.Point(326, 189);
            this.txtIptPersonalWeight.Name = "txtIptPersonalWeight";
            this.gcShortcut1.SetShortcuts(this.txtIptPersonalWeight, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptPersonalWeight,
            this.txtIptPersonalWeight,
            this.txtIptPersonalWeight,
            this.txtIptPersonalWeight}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptPersonalWeight.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton2});
            this.txtIptPersonalWeight.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalWeight.TabIndex = 390;
            this.txtIptPersonalWeight.ValueChanged += new System.EventHandler(this.txtIptPersonalWeight_Validating);
            this.txtIptPersonalWeight.TabIndexChanged += new System.EventHandler(this.txtIptPersonalWeight_TextChanged);
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.Name = "dropDownButton2";
            this.dropDownButton2.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptPersonalWaist
            // 
            numberIntegerPartDisplayField38.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField38.MinDigits = 0;
            this.txtIptPersonalWaist.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField37,
            numberIntegerPartDisplayField38});
            this.txtIptPersonalWaist.DropDown.AllowDrop = false;
            this.txtIptPersonalWaist.Fields.IntegerPart.MinDigits = 1;
            this.txtIptPersonalWaist.Location = new System.Drawing.Point(167, 217);
            this.txtIptPersonalWaist.Name = "txtIptPersonalWaist";
            this.gcShortcut1.SetShortcuts(this.txtIptPersonalWaist, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptPersonalWaist,
            this.txtIptPersonalWaist,
            this.txtIptPersonalWaist,
            this.txtIptPersonalWaist}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptPersonalWaist.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton3});
            this.txtIptPersonalWaist.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalWaist.TabIndex = 391;
            this.txtIptPersonalWaist.ValueChanged += new System.EventHandler(this.txtIptPersonalWaist_TextChanged);
            // 
            // dropDownButton3
            // 
            this.dropDownButton3.Name = "dropDownButton3";
            this.dropDownButton3.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptPersonalFat
            // 
            numberIntegerPartDisplayField41.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField41.MinDigits = 0;
            this.txtIptPersonalFat.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField40,
            numberIntegerPartDisplayField41});
            this.txtIptPersonalFat.DropDown.AllowDrop = false;
            this.txtIptPersonalFat.Fields.IntegerPart.MinDigits = 1;
            this.txtIptPersonalFat.Location = new System.Drawing.Point(167, 275);
            this.txtIptPersonalFat.Name = "txtIptPersonalFat";
            this.gcShortcut1.SetShortcuts(this.txtIptPersonalFat, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptPersonalFat,
            this.txtIptPersonalFat,
            this.txtIptPersonalFat,
            this.txtIptPersonalFat}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptPersonalFat.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton4});
            this.txtIptPersonalFat.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalFat.TabIndex = 392;
            this.txtIptPersonalFat.TextChanged += new System.EventHandler(this.txtIptPersonalFat_TextChanged);
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            this.dropDownButton4.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptPersonalPulse
            // 
            numberIntegerPartDisplayField44.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField44.MinDigits = 0;
            this.txtIptPersonalPulse.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField43,
            numberIntegerPartDisplayField44});
            this.txtIptPersonalPulse.DropDown.AllowDrop = false;
            this.txtIptPersonalPulse.Fields.IntegerPart.MinDigits = 1;
            this.txtIptPersonalPulse.Location = new System.Drawing.Point(167, 304);
            this.txtIptPersonalPulse.Name = "txtIptPersonalPulse";
            this.gcShortcut1.SetShortcuts(this.txtIptPersonalPulse, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptPersonalPulse,
            this.txtIptPersonalPulse,
            this.txtIptPersonalPulse,
            this.txtIptPersonalPulse}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptPersonalPulse.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton5});
            this.txtIptPersonalPulse.Size = new System.Drawing.Size(40, 20);
            this.txtIptPersonalPulse.TabIndex = 394;
            this.txtIptPersonalPulse.TextChanged += new System.EventHandler(this.txtIptPersonalPulse_TextChanged);
            // 
            // dropDownButton5
            // 
            this.dropDownButton5.Name = "dropDownButton5";
            this.dropDownButton5.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptCholesterol
            // 
            numberIntegerPartDisplayField47.GroupSizes = new int[] {
        3,
        3,
        0};
            numberDecimalPartDisplayField6.MaxDigits = 1;
            this.txtIptCholesterol.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField46,
            numberIntegerPartDisplayField47,
            numberDecimalSeparatorDisplayField6,
            numberDecimalPartDisplayField6});
            this.txtIptCholesterol.DropDown.AllowDrop = false;
            this.txtIptCholesterol.Fields.IntegerPart.MinDigits = 1;
            this.txtIptCholesterol.Location = new System.Drawing.Point(167, 333);
            this.txtIptCholesterol.Name = "txtIptCholesterol";
            this.gcShortcut1.SetShortcuts(this.txtIptCholesterol, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptCholesterol,
            this.txtIptCholesterol,
            this.txtIptCholesterol,
            this.txtIptCholesterol}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptCholesterol.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton7});
            this.txtIptCholesterol.Size = new System.Drawing.Size(40, 20);
            this.txtIptCholesterol.TabIndex = 396;
            this.txtIptCholesterol.ValueChanged += new System.EventHandler(this.txtIptCholesterol_ValueChanged);
            // 
            // dropDownButton7
            // 
            this.dropDownButton7.Name = "dropDownButton7";
            this.dropDownButton7.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptAlbumin
            // 
            numberIntegerPartDisplayField51.GroupSizes = new int[] {
        3,
        3,
        0};
            numberDecimalPartDisplayField7.MaxDigits = 1;
            this.txtIptAlbumin.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField50,
            numberIntegerPartDisplayField51,
            numberDecimalSeparatorDisplayField7,
            numberDecimalPartDisplayField7});
            this.txtIptAlbumin.DropDown.AllowDrop = false;
            this.txtIptAlbumin.Fields.IntegerPart.MinDigits = 1;
            this.txtIptAlbumin.Location = new System.Drawing.Point(326, 302);
            this.txtIptAlbumin.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.txtIptAlbumin.MinValue = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
            this.txtIptAlbumin.Name = "txtIptAlbumin";
            this.gcShortcut1.SetShortcuts(this.txtIptAlbumin, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptAlbumin,
            this.txtIptAlbumin,
            this.txtIptAlbumin,
            this.txtIptAlbumin}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptAlbumin.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton9});
            this.txtIptAlbumin.Size = new System.Drawing.Size(40, 20);
            this.txtIptAlbumin.TabIndex = 395;
            this.txtIptAlbumin.ValueChanged += new System.EventHandler(this.txtIptAlbumin_ValueChanged);
            // 
            // dropDownButton9
            // 
            this.dropDownButton9.Name = "dropDownButton9";
            this.dropDownButton9.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptHemoglobin
            // 
            numberIntegerPartDisplayField54.GroupSizes = new int[] {
        3,
        3,
        0};
            numberDecimalPartDisplayField8.MaxDigits = 1;
            this.txtIptHemoglobin.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField53,
            numberIntegerPartDisplayField54,
            numberDecimalSeparatorDisplayField8,
            numberDecimalPartDisplayField8});
            this.txtIptHemoglobin.DropDown.AllowDrop = false;
            this.txtIptHemoglobin.Fields.IntegerPart.MinDigits = 1;
            this.txtIptHemoglobin.Location = new System.Drawing.Point(326, 334);
            this.txtIptHemoglobin.Name = "txtIptHemoglobin";
            this.gcShortcut1.SetShortcuts(this.txtIptHemoglobin, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptHemoglobin,
            this.txtIptHemoglobin,
            this.txtIptHemoglobin,
            this.txtIptHemoglobin}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptHemoglobin.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton10});
            this.txtIptHemoglobin.Size = new System.Drawing.Size(40, 20);
            this.txtIptHemoglobin.TabIndex = 407;
            this.txtIptHemoglobin.ValueChanged += new System.EventHandler(this.txtIptHemoglobin_ValueChanged);
            // 
            // dropDownButton10
            // 
            this.dropDownButton10.Name = "dropDownButton10";
            this.dropDownButton10.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // txtIptMuscle
            // 
            numberIntegerPartDisplayField57.GroupSizes = new int[] {
        0};
            numberIntegerPartDisplayField57.MinDigits = 0;
            this.txtIptMuscle.DisplayFields.AddRange(new GrapeCity.Win.Editors.Fields.NumberDisplayField[] {
            numberSignDisplayField56,
            numberIntegerPartDisplayField57});
            this.txtIptMuscle.DropDown.AllowDrop = false;
            this.txtIptMuscle.Fields.IntegerPart.MinDigits = 1;
            this.txtIptMuscle.Location = new System.Drawing.Point(326, 275);
            this.txtIptMuscle.Name = "txtIptMuscle";
            this.gcShortcut1.SetShortcuts(this.txtIptMuscle, new GrapeCity.Win.Editors.ShortcutCollection(new System.Windows.Forms.Keys[] {
            System.Windows.Forms.Keys.F2,
            System.Windows.Forms.Keys.Subtract,
            System.Windows.Forms.Keys.OemMinus,
            System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.Enter}, new object[] {
            this.txtIptMuscle,
            this.txtIptMuscle,
            this.txtIptMuscle,
            this.txtIptMuscle}, new string[] {
            "SetZero",
            "SwitchSign",
            "SwitchSign",
            "ApplyRecommendedValue"}));
            this.txtIptMuscle.SideButtons.AddRange(new GrapeCity.Win.Editors.SideButtonBase[] {
            this.dropDownButton11});
            this.txtIptMuscle.Size = new System.Drawing.Size(40, 20);
            this.txtIptMuscle.TabIndex = 393;
            this.txtIptMuscle.ValueChanged += new System.EventHandler(this.txtIptMuscle_ValueChanged_1);
            // 
            // dropDownButton11
            // 
            this.dropDownButton11.Name = "dropDownButton11";
            this.dropDownButton11.Visible = GrapeCity.Win.Editors.ButtonVisibility.NotShown;
            // 
            // chkAmondo
            // 
            this.chkAmondo.AutoCheck = false;
            this.chkAmondo.AutoSize = true;
            this.chkAmondo.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.chkAmondo.Location = new System.Drawing.Point(721, 345);
            this.chkAmondo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAmondo.Name = "chkAmondo";
            this.chkAmondo.Size = new System.Drawing.Size(70, 16);
            this.chkAmondo.TabIndex = 394;
            this.chkAmondo.TabStop = false;
            this.chkAmondo.Text = "アーモンド";
            this.chkAmondo.UseVisualStyleBackColor = true;
            this.chkAmondo.CheckedChanged += new System.EventHandler(this.chkAmondo_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(63, 337);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 12);
            this.label7.TabIndex = 395;
            this.label7.Text = "血清総コレステロール";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(261, 279);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 398;
            this.label9.Text = "筋肉量";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(366, 305);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 12);
            this.label10.TabIndex = 402;
            this.label10.Text = "g/dl";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(251, 308);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 12);
            this.label11.TabIndex = 401;
            this.label11.Text = "血清アルブミン";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(241, 337);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 404;
            this.label12.Text = "血清ヘモグロビン";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(366, 337);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 12);
            this.label6.TabIndex = 407;
            this.label6.Text = "g/dl";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(207, 337);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 409;
            this.label8.Text = "mg/dl";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(368, 278);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 410;
            this.label13.Text = "kg";
            // 
            // cobPregnant
            // 
            this.cobPregnant.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.cobPregnant.Location = new System.Drawing.Point(295, 87);
            this.cobPregnant.MaxDropDownItems = 20;
            this.cobPregnant.Name = "cobPregnant";
            this.cobPregnant.Size = new System.Drawing.Size(97, 20);
            this.cobPregnant.TabIndex = 411;
            this.cobPregnant.Value = "";
            this.cobPregnant.SelectedValueChanged += new System.EventHandler(this.cobPregnant_SelectedValueChanged_1);
            // 
            // PersonalRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(251)))), ((int)(((byte)(197)))));
            this.Controls.Add(this.txtIptMuscle);
            this.Controls.Add(this.cobPregnant);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtIptHemoglobin);
            this.Controls.Add(this.txtIptAlbumin);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtIptCholesterol);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkAmondo);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtObject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.txtExercise);
            this.Controls.Add(this.txtIptPersonalPulse);
            this.Controls.Add(this.txtIptPersonalFat);
            this.Controls.Add(this.txtIptPersonalWaist);
            this.Controls.Add(this.txtIptPersonalWeight);
            this.Controls.Add(this.txtIptPersonalHeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTergetWeight);
            this.Controls.Add(this.lblBmi);
            this.Controls.Add(this.chkGoma);
            this.Controls.Add(this.chkCashew);
            this.Controls.Add(this.txtNoData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.rdbMan);
            this.Controls.Add(this.txtZipCode);
            this.Controls.Add(this.rdbWoman);
            this.Controls.Add(this.txtCellularTel);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.grpTargetCal);
            this.Controls.Add(this.txtIptPersonalWeightStandard);
            this.Controls.Add(this.txtIptPersonalBmi);
            this.Controls.Add(this.txtIptPersonalObesity);
            this.Controls.Add(this.txtIptGuidanceTimes);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelSickRoom);
            this.Controls.Add(this.btnDelSickBuilding);
            this.Controls.Add(this.btnDelName);
            this.Controls.Add(this.cboName);
            this.Controls.Add(this.cboCigarettes);
            this.Controls.Add(this.btnRegistration);
            this.Controls.Add(this.btnDelOccupation);
            this.Controls.Add(this.cboOccupation);
            this.Controls.Add(this.lblOccupation);
            this.Controls.Add(this.cboSmoke);
            this.Controls.Add(this.lblSmoke);
            this.Controls.Add(this.chkBanana);
            this.Controls.Add(this.chkZerachin);
            this.Controls.Add(this.chkRingo);
            this.Controls.Add(this.chkYamaimo);
            this.Controls.Add(this.chkMomo);
            this.Controls.Add(this.chkMatsutake);
            this.Controls.Add(this.chkButaniku);
            this.Controls.Add(this.chkToriniku);
            this.Controls.Add(this.chkDaizu);
            this.Controls.Add(this.chkSaba);
            this.Controls.Add(this.chkSake);
            this.Controls.Add(this.chkKurumi);
            this.Controls.Add(this.chkGyuniku);
            this.Controls.Add(this.chkKiui);
            this.Controls.Add(this.chkKani);
            this.Controls.Add(this.chkOrenji);
            this.Controls.Add(this.chkEbi);
            this.Controls.Add(this.chkIkura);
            this.Controls.Add(this.chkIka);
            this.Controls.Add(this.chkAwabi);
            this.Controls.Add(this.chkRakkasei);
            this.Controls.Add(this.chkSoba);
            this.Controls.Add(this.chkNyu);
            this.Controls.Add(this.chkKomugi);
            this.Controls.Add(this.chkTamago);
            this.Controls.Add(this.btnProhibitionFood);
            this.Controls.Add(this.cboAllergy);
            this.Controls.Add(this.lblAllergy);
            this.Controls.Add(this.lblCalorieKcal);
            this.Controls.Add(this.lblCalorie);
            this.Controls.Add(this.txtCalorie);
            this.Controls.Add(this.btnDetailRousaku);
            this.Controls.Add(this.cboRousaku);
            this.Controls.Add(this.lblRousaku);
            this.Controls.Add(this.cboAddNotAdd);
            this.Controls.Add(this.lblAddNotAdd);
            this.Controls.Add(this.cboSickRoom);
            this.Controls.Add(this.lblSickRoom);
            this.Controls.Add(this.btnDelGuidancePerson);
            this.Controls.Add(this.cboGuidancePerson);
            this.Controls.Add(this.lblGuidancePerson);
            this.Controls.Add(this.cboDivision);
            this.Controls.Add(this.lblDivision);
            this.Controls.Add(this.cboSickBuilding);
            this.Controls.Add(this.lblSickBuilding);
            this.Controls.Add(this.btnDelDoctor);
            this.Controls.Add(this.cboDoctor);
            this.Controls.Add(this.lblDoctor);
            this.Controls.Add(this.cboFacilitiesName);
            this.Controls.Add(this.btnDelFacilitiesName);
            this.Controls.Add(this.lblFacilitiesName);
            this.Controls.Add(this.grdFamilyDisease);
            this.Controls.Add(lblRemarks);
            this.Controls.Add(lblObject);
            this.Controls.Add(lblSubject);
            this.Controls.Add(lblCoexistingIllness);
            this.Controls.Add(this.txtCoexistingIllness);
            this.Controls.Add(lblMedicine);
            this.Controls.Add(this.txtMedicine);
            this.Controls.Add(this.cboCook);
            this.Controls.Add(this.lblCook);
            this.Controls.Add(this.cboFamilyComposition);
            this.Controls.Add(this.lblFamilyComposition);
            this.Controls.Add(lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(lblCellularTel);
            this.Controls.Add(lblFax);
            this.Controls.Add(lblTel);
            this.Controls.Add(lblAddress1);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(lblZipCode);
            this.Controls.Add(lblPersonalPulseCm);
            this.Controls.Add(lblPersonalPulse);
            this.Controls.Add(lblPersonalFatPercent);
            this.Controls.Add(lblPersonalFat);
            this.Controls.Add(lblPersonalBmi);
            this.Controls.Add(lblPersonalObesityPercent);
            this.Controls.Add(lblPersonalObesity);
            this.Controls.Add(lblPersonalWeightStandardKg);
            this.Controls.Add(lblPersonalWeightStandard);
            this.Controls.Add(lblPersonalWaistCm);
            this.Controls.Add(lblPersonalWaist);
            this.Controls.Add(lblPersonalWeightKg);
            this.Controls.Add(lblPersonalWeight);
            this.Controls.Add(lblPersonalHeightCm);
            this.Controls.Add(lblPersonalHeight);
            this.Controls.Add(this.picPersonal);
            this.Controls.Add(this.btnDelPreDisease);
            this.Controls.Add(this.btnDelMainDisease);
            this.Controls.Add(this.cboPreDisease);
            this.Controls.Add(this.lblPreDisease);
            this.Controls.Add(this.cboMainDisease);
            this.Controls.Add(this.lblMainDisease);
            this.Controls.Add(this.lblAge);
            this.Controls.Add(this.txtAge);
            this.Controls.Add(this.dtGuidanceDate);
            this.Controls.Add(this.lblBDay);
            this.Controls.Add(this.cboBDay);
            this.Controls.Add(this.lblBMonth);
            this.Controls.Add(this.cboBMonth);
            this.Controls.Add(this.lblBYear);
            this.Controls.Add(this.cboBYear);
            this.Controls.Add(this.lblBirthDay);
            this.Controls.Add(this.cboHistory);
            this.Controls.Add(this.lblHistory);
            this.Controls.Add(lblGuidanceTimes);
            this.Controls.Add(ｌblGuidanceDate);
            this.Controls.Add(lblNumber);
            this.Controls.Add(lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(lblName);
            this.Name = "PersonalRecord";
            this.Size = new System.Drawing.Size(797, 610);
            this.Load += new System.EventHandler(this.PersonalRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cboHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMainDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPreDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFamilyComposition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdFamilyDisease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboFacilitiesName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDoctor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSickBuilding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDivision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAddNotAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSickRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboGuidancePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRousaku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAllergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSmoke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOccupation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCigarettes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptGuidanceTimes)).EndInit();
            this.grpTargetCal.ResumeLayout(false);
            this.grpTargetCal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptTergetBmi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPersonal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptPersonalHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptPersonalWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptPersonalWaist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptPersonalFat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptPersonalPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptCholesterol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptAlbumin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptHemoglobin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIptMuscle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cobPregnant)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
