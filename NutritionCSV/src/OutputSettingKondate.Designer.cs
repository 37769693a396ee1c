namespace NutritionCSV
{
    partial class OutputSettingKondate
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
            this.groupBox_Kondate = new System.Windows.Forms.GroupBox();
            this.check_1WeightChange = new System.Windows.Forms.CheckBox();
            this.radio_OnedayRelease = new System.Windows.Forms.RadioButton();
            this.check_1Comment = new System.Windows.Forms.CheckBox();
            this.radio_OnedayAll = new System.Windows.Forms.RadioButton();
            this.check_1Haikiritu = new System.Windows.Forms.CheckBox();
            this.check_1MenuName = new System.Windows.Forms.CheckBox();
            this.check_1FoodKind = new System.Windows.Forms.CheckBox();
            this.check_1YMD = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.check_3AminoAcidAll = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.check_4FattyAcidAll = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radio_5rateRelease = new System.Windows.Forms.RadioButton();
            this.check_5Fischer = new System.Windows.Forms.CheckBox();
            this.radio_5RateAll = new System.Windows.Forms.RadioButton();
            this.check_5n6n3 = new System.Windows.Forms.CheckBox();
            this.check_5PS = new System.Windows.Forms.CheckBox();
            this.check_5SMP = new System.Windows.Forms.CheckBox();
            this.check_5Pfc_C = new System.Windows.Forms.CheckBox();
            this.check_5Pfc_F = new System.Windows.Forms.CheckBox();
            this.check_5Pfc_P = new System.Windows.Forms.CheckBox();
            this.check_5AnimalProteinRate = new System.Windows.Forms.CheckBox();
            this.check_5CerialEnergyRate = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.check_6AllAll = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_IngredientRelease = new System.Windows.Forms.RadioButton();
            this.radio_IngredientAll = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.check_2Thebrn = new System.Windows.Forms.CheckBox();
            this.check_2Oa = new System.Windows.Forms.CheckBox();
            this.check_2CookingOil = new System.Windows.Forms.CheckBox();
            this.check_2Aceac = new System.Windows.Forms.CheckBox();
            this.check_2Polyphent = new System.Windows.Forms.CheckBox();
            this.check_2Tan = new System.Windows.Forms.CheckBox();
            this.check_2Caffn = new System.Windows.Forms.CheckBox();
            this.check_2Nitra = new System.Windows.Forms.CheckBox();
            this.check_2Alc = new System.Windows.Forms.CheckBox();
            this.check_2Choavlm = new System.Windows.Forms.CheckBox();
            this.check_2Piochin = new System.Windows.Forms.CheckBox();
            this.check_2Chromium = new System.Windows.Forms.CheckBox();
            this.check_2Selenium = new System.Windows.Forms.CheckBox();
            this.check_2Iodine = new System.Windows.Forms.CheckBox();
            this.check_2Moriputen = new System.Windows.Forms.CheckBox();
            this.check_2Triacylglycerol = new System.Windows.Forms.CheckBox();
            this.check_2AminoAcidProtein = new System.Windows.Forms.CheckBox();
            this.check_2Criptokisantin = new System.Windows.Forms.CheckBox();
            this.check_2TocoPherolDelta = new System.Windows.Forms.CheckBox();
            this.check_2TocoPherolGamma = new System.Windows.Forms.CheckBox();
            this.check_2TocoPherolBeta = new System.Windows.Forms.CheckBox();
            this.check_2TocoPherolAlpha = new System.Windows.Forms.CheckBox();
            this.check_2BetaCarotinEquivalence = new System.Windows.Forms.CheckBox();
            this.check_2SaltEquivalant = new System.Windows.Forms.CheckBox();
            this.check_2DietaryFiberGross = new System.Windows.Forms.CheckBox();
            this.check_2DietaryFiberUnSolubility = new System.Windows.Forms.CheckBox();
            this.check_2VitaminE = new System.Windows.Forms.CheckBox();
            this.check_2RetinolEquivalent = new System.Windows.Forms.CheckBox();
            this.check_2VitaminB1 = new System.Windows.Forms.CheckBox();
            this.check_2VitaminK = new System.Windows.Forms.CheckBox();
            this.check_2Carotin = new System.Windows.Forms.CheckBox();
            this.check_2Manganese = new System.Windows.Forms.CheckBox();
            this.check_2Retinol = new System.Windows.Forms.CheckBox();
            this.check_2VitaminD = new System.Windows.Forms.CheckBox();
            this.check_2Zinc = new System.Windows.Forms.CheckBox();
            this.check_2Copper = new System.Windows.Forms.CheckBox();
            this.check_2Phosphorus = new System.Windows.Forms.CheckBox();
            this.check_2Magnesium = new System.Windows.Forms.CheckBox();
            this.check_2Iron = new System.Windows.Forms.CheckBox();
            this.check_2Sodium = new System.Windows.Forms.CheckBox();
            this.check_2Ash = new System.Windows.Forms.CheckBox();
            this.check_2Fat = new System.Windows.Forms.CheckBox();
            this.check_2Moisture = new System.Windows.Forms.CheckBox();
            this.check_2CarboHydrate = new System.Windows.Forms.CheckBox();
            this.check_2Potassium = new System.Windows.Forms.CheckBox();
            this.check_2Calorie = new System.Windows.Forms.CheckBox();
            this.check_2Calcium = new System.Windows.Forms.CheckBox();
            this.check_2Protein = new System.Windows.Forms.CheckBox();
            this.check_2CalorieKJ = new System.Windows.Forms.CheckBox();
            this.check_2PolySaturatedFattyAcid = new System.Windows.Forms.CheckBox();
            this.check_2MonoSaturatedFattyAcid = new System.Windows.Forms.CheckBox();
            this.check_2DietaryFiberWaterSolubility = new System.Windows.Forms.CheckBox();
            this.check_2Cholestrol = new System.Windows.Forms.CheckBox();
            this.check_2FolicAcid = new System.Windows.Forms.CheckBox();
            this.check_2SaturatedFattyAcid = new System.Windows.Forms.CheckBox();
            this.check_2PantothenicAcid = new System.Windows.Forms.CheckBox();
            this.check_2VitaminC = new System.Windows.Forms.CheckBox();
            this.check_2VitaminB12 = new System.Windows.Forms.CheckBox();
            this.check_2VitaminB6 = new System.Windows.Forms.CheckBox();
            this.check_2Niacin = new System.Windows.Forms.CheckBox();
            this.check_2VitaminB2 = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Default = new System.Windows.Forms.Button();
            this.groupBox_Food = new System.Windows.Forms.GroupBox();
            this.checkBox_1Bikou = new System.Windows.Forms.CheckBox();
            this.checkBox_1WeightChangeRate_Nashi = new System.Windows.Forms.CheckBox();
            this.checkBox_1WeightChangeRate_Ari = new System.Windows.Forms.CheckBox();
            this.checkBox_1IndxNo = new System.Windows.Forms.CheckBox();
            this.radioButton_FoodRelease = new System.Windows.Forms.RadioButton();
            this.checkBox_1ScrapQuantity_Nashi = new System.Windows.Forms.CheckBox();
            this.checkBox_1ScrapQuantity_Ari = new System.Windows.Forms.CheckBox();
            this.checkBox_1QuantityConsumed = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodGroupName = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodGroup = new System.Windows.Forms.CheckBox();
            this.radioButton_FoodAll = new System.Windows.Forms.RadioButton();
            this.checkBox_1SeibunName = new System.Windows.Forms.CheckBox();
            this.checkBox_1Furigana = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodName = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodNumber = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.check_4CarAll = new System.Windows.Forms.CheckBox();
            this.check_2NiacinEquivalent = new System.Windows.Forms.CheckBox();
            this.check_1FoodKbnGroupID = new System.Windows.Forms.CheckBox();
            this.check_1BalanceTargetCode = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId13 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId12 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId11 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId2 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId10 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId9 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId8 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId7 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId6 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId5 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId4 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId1 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId20 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId19 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId18 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId17 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId16 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId15 = new System.Windows.Forms.CheckBox();
            this.checkBox_1FoodKbnId14 = new System.Windows.Forms.CheckBox();
            this.groupBox_Kondate.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_Food.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Kondate
            // 
            this.groupBox_Kondate.Controls.Add(this.check_1BalanceTargetCode);
            this.groupBox_Kondate.Controls.Add(this.check_1FoodKbnGroupID);
            this.groupBox_Kondate.Controls.Add(this.check_1WeightChange);
            this.groupBox_Kondate.Controls.Add(this.radio_OnedayRelease);
            this.groupBox_Kondate.Controls.Add(this.check_1Comment);
            this.groupBox_Kondate.Controls.Add(this.radio_OnedayAll);
            this.groupBox_Kondate.Controls.Add(this.check_1Haikiritu);
            this.groupBox_Kondate.Controls.Add(this.check_1MenuName);
            this.groupBox_Kondate.Controls.Add(this.check_1FoodKind);
            this.groupBox_Kondate.Controls.Add(this.check_1YMD);
            this.groupBox_Kondate.Location = new System.Drawing.Point(8, 23);
            this.groupBox_Kondate.Name = "groupBox_Kondate";
            this.groupBox_Kondate.Size = new System.Drawing.Size(142, 215);
            this.groupBox_Kondate.TabIndex = 0;
            this.groupBox_Kondate.TabStop = false;
            this.groupBox_Kondate.Text = "一日献立情報";
            this.groupBox_Kondate.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // check_1WeightChange
            // 
            this.check_1WeightChange.AutoSize = true;
            this.check_1WeightChange.Location = new System.Drawing.Point(6, 136);
            this.check_1WeightChange.Name = "check_1WeightChange";
            this.check_1WeightChange.Size = new System.Drawing.Size(84, 16);
            this.check_1WeightChange.TabIndex = 5;
            this.check_1WeightChange.Text = "重量変換率";
            this.check_1WeightChange.UseVisualStyleBackColor = true;
            // 
            // radio_OnedayRelease
            // 
            this.radio_OnedayRelease.AutoSize = true;
            this.radio_OnedayRelease.ForeColor = System.Drawing.Color.Red;
            this.radio_OnedayRelease.Location = new System.Drawing.Point(6, 33);
            this.radio_OnedayRelease.Name = "radio_OnedayRelease";
            this.radio_OnedayRelease.Size = new System.Drawing.Size(71, 16);
            this.radio_OnedayRelease.TabIndex = 4;
            this.radio_OnedayRelease.TabStop = true;
            this.radio_OnedayRelease.Text = "選択解除";
            this.radio_OnedayRelease.UseVisualStyleBackColor = true;
            this.radio_OnedayRelease.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // check_1Comment
            // 
            this.check_1Comment.AutoSize = true;
            this.check_1Comment.Location = new System.Drawing.Point(6, 191);
            this.check_1Comment.Name = "check_1Comment";
            this.check_1Comment.Size = new System.Drawing.Size(57, 16);
            this.check_1Comment.TabIndex = 4;
            this.check_1Comment.Text = "コメント";
            this.check_1Comment.UseVisualStyleBackColor = true;
            // 
            // radio_OnedayAll
            // 
            this.radio_OnedayAll.AutoSize = true;
            this.radio_OnedayAll.ForeColor = System.Drawing.Color.Red;
            this.radio_OnedayAll.Location = new System.Drawing.Point(6, 17);
            this.radio_OnedayAll.Name = "radio_OnedayAll";
            this.radio_OnedayAll.Size = new System.Drawing.Size(83, 16);
            this.radio_OnedayAll.TabIndex = 3;
            this.radio_OnedayAll.TabStop = true;
            this.radio_OnedayAll.Text = "全項目選択";
            this.radio_OnedayAll.UseVisualStyleBackColor = true;
            this.radio_OnedayAll.CheckedChanged += new System.EventHandler(this.radio_OnedayAll_CheckedChanged);
            // 
            // check_1Haikiritu
            // 
            this.check_1Haikiritu.AutoSize = true;
            this.check_1Haikiritu.Location = new System.Drawing.Point(6, 119);
            this.check_1Haikiritu.Name = "check_1Haikiritu";
            this.check_1Haikiritu.Size = new System.Drawing.Size(60, 16);
            this.check_1Haikiritu.TabIndex = 3;
            this.check_1Haikiritu.Text = "廃棄率";
            this.check_1Haikiritu.UseVisualStyleBackColor = true;
            // 
            // check_1MenuName
            // 
            this.check_1MenuName.AutoSize = true;
            this.check_1MenuName.Location = new System.Drawing.Point(6, 103);
            this.check_1MenuName.Name = "check_1MenuName";
            this.check_1MenuName.Size = new System.Drawing.Size(84, 16);
            this.check_1MenuName.TabIndex = 2;
            this.check_1MenuName.Text = "一日献立名";
            this.check_1MenuName.UseVisualStyleBackColor = true;
            // 
            // check_1FoodKind
            // 
            this.check_1FoodKind.AutoSize = true;
            this.check_1FoodKind.Location = new System.Drawing.Point(6, 87);
            this.check_1FoodKind.Name = "check_1FoodKind";
            this.check_1FoodKind.Size = new System.Drawing.Size(48, 16);
            this.check_1FoodKind.TabIndex = 1;
            this.check_1FoodKind.Text = "食種";
            this.check_1FoodKind.UseVisualStyleBackColor = true;
            // 
            // check_1YMD
            // 
            this.check_1YMD.AutoSize = true;
            this.check_1YMD.Location = new System.Drawing.Point(6, 72);
            this.check_1YMD.Name = "check_1YMD";
            this.check_1YMD.Size = new System.Drawing.Size(60, 16);
            this.check_1YMD.TabIndex = 0;
            this.check_1YMD.Text = "年月日";
            this.check_1YMD.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.check_3AminoAcidAll);
            this.groupBox3.Location = new System.Drawing.Point(364, 23);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(193, 43);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "アミノ酸組成";
            // 
            // check_3AminoAcidAll
            // 
            this.check_3AminoAcidAll.AutoSize = true;
            this.check_3AminoAcidAll.Location = new System.Drawing.Point(17, 18);
            this.check_3AminoAcidAll.Name = "check_3AminoAcidAll";
            this.check_3AminoAcidAll.Size = new System.Drawing.Size(60, 16);
            this.check_3AminoAcidAll.TabIndex = 0;
            this.check_3AminoAcidAll.Text = "全項目";
            this.check_3AminoAcidAll.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.check_4FattyAcidAll);
            this.groupBox4.Location = new System.Drawing.Point(364, 72);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(193, 38);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "脂肪酸組成";
            // 
            // check_4FattyAcidAll
            // 
            this.check_4FattyAcidAll.AutoSize = true;
            this.check_4FattyAcidAll.Location = new System.Drawing.Point(17, 18);
            this.check_4FattyAcidAll.Name = "check_4FattyAcidAll";
            this.check_4FattyAcidAll.Size = new System.Drawing.Size(60, 16);
            this.check_4FattyAcidAll.TabIndex = 0;
            this.check_4FattyAcidAll.Text = "全項目";
            this.check_4FattyAcidAll.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radio_5rateRelease);
            this.groupBox5.Controls.Add(this.check_5Fischer);
            this.groupBox5.Controls.Add(this.radio_5RateAll);
            this.groupBox5.Controls.Add(this.check_5n6n3);
            this.groupBox5.Controls.Add(this.check_5PS);
            this.groupBox5.Controls.Add(this.check_5SMP);
            this.groupBox5.Controls.Add(this.check_5Pfc_C);
            this.groupBox5.Controls.Add(this.check_5Pfc_F);
            this.groupBox5.Controls.Add(this.check_5Pfc_P);
            this.groupBox5.Controls.Add(this.check_5AnimalProteinRate);
            this.groupBox5.Controls.Add(this.check_5CerialEnergyRate);
            this.groupBox5.Location = new System.Drawing.Point(364, 165);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(191, 228);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "各種比率";
            // 
            // radio_5rateRelease
            // 
            this.radio_5rateRelease.AutoSize = true;
            this.radio_5rateRelease.ForeColor = System.Drawing.Color.Red;
            this.radio_5rateRelease.Location = new System.Drawing.Point(17, 34);
            this.radio_5rateRelease.Name = "radio_5rateRelease";
            this.radio_5rateRelease.Size = new System.Drawing.Size(71, 16);
            this.radio_5rateRelease.TabIndex = 4;
            this.radio_5rateRelease.TabStop = true;
            this.radio_5rateRelease.Text = "選択解除";
            this.radio_5rateRelease.UseVisualStyleBackColor = true;
            this.radio_5rateRelease.CheckedChanged += new System.EventHandler(this.radio_rateRelease_CheckedChanged);
            // 
            // check_5Fischer
            // 
            this.check_5Fischer.AutoSize = true;
            this.check_5Fischer.Location = new System.Drawing.Point(16, 199);
            this.check_5Fischer.Name = "check_5Fischer";
            this.check_5Fischer.Size = new System.Drawing.Size(86, 16);
            this.check_5Fischer.TabIndex = 4;
            this.check_5Fischer.Text = "フィッシャー比";
            this.check_5Fischer.UseVisualStyleBackColor = true;
            // 
            // radio_5RateAll
            // 
            this.radio_5RateAll.AutoSize = true;
            this.radio_5RateAll.ForeColor = System.Drawing.Color.Red;
            this.radio_5RateAll.Location = new System.Drawing.Point(17, 18);
            this.radio_5RateAll.Name = "radio_5RateAll";
            this.radio_5RateAll.Size = new System.Drawing.Size(83, 16);
            this.radio_5RateAll.TabIndex = 3;
            this.radio_5RateAll.TabStop = true;
            this.radio_5RateAll.Text = "全項目選択";
            this.radio_5RateAll.UseVisualStyleBackColor = true;
            this.radio_5RateAll.CheckedChanged += new System.EventHandler(this.radio_RateAll_CheckedChanged);
            // 
            // check_5n6n3
            // 
            this.check_5n6n3.AutoSize = true;
            this.check_5n6n3.Location = new System.Drawing.Point(16, 183);
            this.check_5n6n3.Name = "check_5n6n3";
            this.check_5n6n3.Size = new System.Drawing.Size(78, 16);
            this.check_5n6n3.TabIndex = 4;
            this.check_5n6n3.Text = "n-6/n-3比";
            this.check_5n6n3.UseVisualStyleBackColor = true;
            // 
            // check_5PS
            // 
            this.check_5PS.AutoSize = true;
            this.check_5PS.Location = new System.Drawing.Point(16, 167);
            this.check_5PS.Name = "check_5PS";
            this.check_5PS.Size = new System.Drawing.Size(56, 16);
            this.check_5PS.TabIndex = 4;
            this.check_5PS.Text = "P/S比";
            this.check_5PS.UseVisualStyleBackColor = true;
            // 
            // check_5SMP
            // 
            this.check_5SMP.AutoSize = true;
            this.check_5SMP.Location = new System.Drawing.Point(16, 151);
            this.check_5SMP.Name = "check_5SMP";
            this.check_5SMP.Size = new System.Drawing.Size(59, 16);
            this.check_5SMP.TabIndex = 4;
            this.check_5SMP.Text = "SMP比";
            this.check_5SMP.UseVisualStyleBackColor = true;
            // 
            // check_5Pfc_C
            // 
            this.check_5Pfc_C.AutoSize = true;
            this.check_5Pfc_C.Location = new System.Drawing.Point(16, 135);
            this.check_5Pfc_C.Name = "check_5Pfc_C";
            this.check_5Pfc_C.Size = new System.Drawing.Size(74, 16);
            this.check_5Pfc_C.TabIndex = 4;
            this.check_5Pfc_C.Text = "PFC比(C)";
            this.check_5Pfc_C.UseVisualStyleBackColor = true;
            // 
            // check_5Pfc_F
            // 
            this.check_5Pfc_F.AutoSize = true;
            this.check_5Pfc_F.Location = new System.Drawing.Point(16, 119);
            this.check_5Pfc_F.Name = "check_5Pfc_F";
            this.check_5Pfc_F.Size = new System.Drawing.Size(73, 16);
            this.check_5Pfc_F.TabIndex = 3;
            this.check_5Pfc_F.Text = "PFC比(F)";
            this.check_5Pfc_F.UseVisualStyleBackColor = true;
            // 
            // check_5Pfc_P
            // 
            this.check_5Pfc_P.AutoSize = true;
            this.check_5Pfc_P.Location = new System.Drawing.Point(16, 103);
            this.check_5Pfc_P.Name = "check_5Pfc_P";
            this.check_5Pfc_P.Size = new System.Drawing.Size(73, 16);
            this.check_5Pfc_P.TabIndex = 2;
            this.check_5Pfc_P.Text = "PFC比(P)";
            this.check_5Pfc_P.UseVisualStyleBackColor = true;
            // 
            // check_5AnimalProteinRate
            // 
            this.check_5AnimalProteinRate.AutoSize = true;
            this.check_5AnimalProteinRate.Location = new System.Drawing.Point(16, 87);
            this.check_5AnimalProteinRate.Name = "check_5AnimalProteinRate";
            this.check_5AnimalProteinRate.Size = new System.Drawing.Size(83, 16);
            this.check_5AnimalProteinRate.TabIndex = 1;
            this.check_5AnimalProteinRate.Text = "動たんぱく比";
            this.check_5AnimalProteinRate.UseVisualStyleBackColor = true;
            // 
            // check_5CerialEnergyRate
            // 
            this.check_5CerialEnergyRate.AutoSize = true;
            this.check_5CerialEnergyRate.Location = new System.Drawing.Point(16, 71);
            this.check_5CerialEnergyRate.Name = "check_5CerialEnergyRate";
            this.check_5CerialEnergyRate.Size = new System.Drawing.Size(109, 16);
            this.check_5CerialEnergyRate.TabIndex = 0;
            this.check_5CerialEnergyRate.Text = "穀物エネルギー比";
            this.check_5CerialEnergyRate.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.check_6AllAll);
            this.groupBox6.Location = new System.Drawing.Point(364, 399);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(191, 38);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "食品群別合計";
            // 
            // check_6AllAll
            // 
            this.check_6AllAll.AutoSize = true;
            this.check_6AllAll.Location = new System.Drawing.Point(17, 18);
            this.check_6AllAll.Name = "check_6AllAll";
            this.check_6AllAll.Size = new System.Drawing.Size(60, 16);
            this.check_6AllAll.TabIndex = 0;
            this.check_6AllAll.Text = "全項目";
            this.check_6AllAll.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_IngredientRelease);
            this.groupBox2.Controls.Add(this.radio_IngredientAll);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new System.Drawing.Point(156, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(204, 603);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "各種成分";
            // 
            // radio_IngredientRelease
            // 
            this.radio_IngredientRelease.AutoSize = true;
            this.radio_IngredientRelease.ForeColor = System.Drawing.Color.Red;
            this.radio_IngredientRelease.Location = new System.Drawing.Point(19, 34);
            this.radio_IngredientRelease.Name = "radio_IngredientRelease";
            this.radio_IngredientRelease.Size = new System.Drawing.Size(71, 16);
            this.radio_IngredientRelease.TabIndex = 4;
            this.radio_IngredientRelease.TabStop = true;
            this.radio_IngredientRelease.Text = "選択解除";
            this.radio_IngredientRelease.UseVisualStyleBackColor = true;
            this.radio_IngredientRelease.CheckedChanged += new System.EventHandler(this.radio_IngredientRelease_CheckedChanged);
            // 
            // radio_IngredientAll
            // 
            this.radio_IngredientAll.AutoSize = true;
            this.radio_IngredientAll.ForeColor = System.Drawing.Color.Red;
            this.radio_IngredientAll.Location = new System.Drawing.Point(19, 18);
            this.radio_IngredientAll.Name = "radio_IngredientAll";
            this.radio_IngredientAll.Size = new System.Drawing.Size(83, 16);
            this.radio_IngredientAll.TabIndex = 3;
            this.radio_IngredientAll.TabStop = true;
            this.radio_IngredientAll.Text = "全項目選択";
            this.radio_IngredientAll.UseVisualStyleBackColor = true;
            this.radio_IngredientAll.CheckedChanged += new System.EventHandler(this.radio_IngredientAll_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.check_2NiacinEquivalent);
            this.panel1.Controls.Add(this.check_2Thebrn);
            this.panel1.Controls.Add(this.check_2Oa);
            this.panel1.Controls.Add(this.check_2CookingOil);
            this.panel1.Controls.Add(this.check_2Aceac);
            this.panel1.Controls.Add(this.check_2Polyphent);
            this.panel1.Controls.Add(this.check_2Tan);
            this.panel1.Controls.Add(this.check_2Caffn);
            this.panel1.Controls.Add(this.check_2Nitra);
            this.panel1.Controls.Add(this.check_2Alc);
            this.panel1.Controls.Add(this.check_2Choavlm);
            this.panel1.Controls.Add(this.check_2Piochin);
            this.panel1.Controls.Add(this.check_2Chromium);
            this.panel1.Controls.Add(this.check_2Selenium);
            this.panel1.Controls.Add(this.check_2Iodine);
            this.panel1.Controls.Add(this.check_2Moriputen);
            this.panel1.Controls.Add(this.check_2Triacylglycerol);
            this.panel1.Controls.Add(this.check_2AminoAcidProtein);
            this.panel1.Controls.Add(this.check_2Criptokisantin);
            this.panel1.Controls.Add(this.check_2TocoPherolDelta);
            this.panel1.Controls.Add(this.check_2TocoPherolGamma);
            this.panel1.Controls.Add(this.check_2TocoPherolBeta);
            this.panel1.Controls.Add(this.check_2TocoPherolAlpha);
            this.panel1.Controls.Add(this.check_2BetaCarotinEquivalence);
            this.panel1.Controls.Add(this.check_2SaltEquivalant);
            this.panel1.Controls.Add(this.check_2DietaryFiberGross);
            this.panel1.Controls.Add(this.check_2DietaryFiberUnSolubility);
            this.panel1.Controls.Add(this.check_2VitaminE);
            this.panel1.Controls.Add(this.check_2RetinolEquivalent);
            this.panel1.Controls.Add(this.check_2VitaminB1);
            this.panel1.Controls.Add(this.check_2VitaminK);
            this.panel1.Controls.Add(this.check_2Carotin);
            this.panel1.Controls.Add(this.check_2Manganese);
            this.panel1.Controls.Add(this.check_2Retinol);
            this.panel1.Controls.Add(this.check_2VitaminD);
            this.panel1.Controls.Add(this.check_2Zinc);
            this.panel1.Controls.Add(this.check_2Copper);
            this.panel1.Controls.Add(this.check_2Phosphorus);
            this.panel1.Controls.Add(this.check_2Magnesium);
            this.panel1.Controls.Add(this.check_2Iron);
            this.panel1.Controls.Add(this.check_2Sodium);
            this.panel1.Controls.Add(this.check_2Ash);
            this.panel1.Controls.Add(this.check_2Fat);
            this.panel1.Controls.Add(this.check_2Moisture);
            this.panel1.Controls.Add(this.check_2CarboHydrate);
            this.panel1.Controls.Add(this.check_2Potassium);
            this.panel1.Controls.Add(this.check_2Calorie);
            this.panel1.Controls.Add(this.check_2Calcium);
            this.panel1.Controls.Add(this.check_2Protein);
            this.panel1.Controls.Add(this.check_2CalorieKJ);
            this.panel1.Controls.Add(this.check_2PolySaturatedFattyAcid);
            this.panel1.Controls.Add(this.check_2MonoSaturatedFattyAcid);
            this.panel1.Controls.Add(this.check_2DietaryFiberWaterSolubility);
            this.panel1.Controls.Add(this.check_2Cholestrol);
            this.panel1.Controls.Add(this.check_2FolicAcid);
            this.panel1.Controls.Add(this.check_2SaturatedFattyAcid);
            this.panel1.Controls.Add(this.check_2PantothenicAcid);
            this.panel1.Controls.Add(this.check_2VitaminC);
            this.panel1.Controls.Add(this.check_2VitaminB12);
            this.panel1.Controls.Add(this.check_2VitaminB6);
            this.panel1.Controls.Add(this.check_2Niacin);
            this.panel1.Controls.Add(this.check_2VitaminB2);
            this.panel1.Location = new System.Drawing.Point(6, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 548);
            this.panel1.TabIndex = 0;
            // 
            // check_2Thebrn
            // 
            this.check_2Thebrn.AutoSize = true;
            this.check_2Thebrn.Location = new System.Drawing.Point(13, 894);
            this.check_2Thebrn.Name = "check_2Thebrn";
            this.check_2Thebrn.Size = new System.Drawing.Size(90, 16);
            this.check_2Thebrn.TabIndex = 22;
            this.check_2Thebrn.Text = "テオブロミン(g)";
            this.check_2Thebrn.UseVisualStyleBackColor = true;
            // 
            // check_2Oa
            // 
            this.check_2Oa.AutoSize = true;
            this.check_2Oa.Location = new System.Drawing.Point(13, 992);
            this.check_2Oa.Name = "check_2Oa";
            this.check_2Oa.Size = new System.Drawing.Size(75, 16);
            this.check_2Oa.TabIndex = 18;
            this.check_2Oa.Text = "有機酸(ｇ)";
            this.check_2Oa.UseVisualStyleBackColor = true;
            // 
            // check_2CookingOil
            // 
            this.check_2CookingOil.AutoSize = true;
            this.check_2CookingOil.Location = new System.Drawing.Point(13, 976);
            this.check_2CookingOil.Name = "check_2CookingOil";
            this.check_2CookingOil.Size = new System.Drawing.Size(75, 16);
            this.check_2CookingOil.TabIndex = 21;
            this.check_2CookingOil.Text = "調理油(ｇ)";
            this.check_2CookingOil.UseVisualStyleBackColor = true;
            // 
            // check_2Aceac
            // 
            this.check_2Aceac.AutoSize = true;
            this.check_2Aceac.Location = new System.Drawing.Point(13, 960);
            this.check_2Aceac.Name = "check_2Aceac";
            this.check_2Aceac.Size = new System.Drawing.Size(64, 16);
            this.check_2Aceac.TabIndex = 20;
            this.check_2Aceac.Text = "酢酸(g）";
            this.check_2Aceac.UseVisualStyleBackColor = true;
            // 
            // check_2Polyphent
            // 
            this.check_2Polyphent.AutoSize = true;
            this.check_2Polyphent.Location = new System.Drawing.Point(13, 944);
            this.check_2Polyphent.Name = "check_2Polyphent";
            this.check_2Polyphent.Size = new System.Drawing.Size(98, 16);
            this.check_2Polyphent.TabIndex = 19;
            this.check_2Polyphent.Text = "ポリフェノール(g)";
            this.check_2Polyphent.UseVisualStyleBackColor = true;
            // 
            // check_2Tan
            // 
            this.check_2Tan.AutoSize = true;
            this.check_2Tan.Location = new System.Drawing.Point(13, 928);
            this.check_2Tan.Name = "check_2Tan";
            this.check_2Tan.Size = new System.Drawing.Size(73, 16);
            this.check_2Tan.TabIndex = 14;
            this.check_2Tan.Text = "タンニン(g)";
            this.check_2Tan.UseVisualStyleBackColor = true;
            // 
            // check_2Caffn
            // 
            this.check_2Caffn.AutoSize = true;
            this.check_2Caffn.Location = new System.Drawing.Point(13, 912);
            this.check_2Caffn.Name = "check_2Caffn";
            this.check_2Caffn.Size = new System.Drawing.Size(80, 16);
            this.check_2Caffn.TabIndex = 17;
            this.check_2Caffn.Text = "カフェイン(g)";
            this.check_2Caffn.UseVisualStyleBackColor = true;
            // 
            // check_2Nitra
            // 
            this.check_2Nitra.AutoSize = true;
            this.check_2Nitra.Location = new System.Drawing.Point(13, 877);
            this.check_2Nitra.Name = "check_2Nitra";
            this.check_2Nitra.Size = new System.Drawing.Size(89, 16);
            this.check_2Nitra.TabIndex = 16;
            this.check_2Nitra.Text = "硝酸イオン(g)";
            this.check_2Nitra.UseVisualStyleBackColor = true;
            // 
            // check_2Alc
            // 
            this.check_2Alc.AutoSize = true;
            this.check_2Alc.Location = new System.Drawing.Point(13, 861);
            this.check_2Alc.Name = "check_2Alc";
            this.check_2Alc.Size = new System.Drawing.Size(85, 16);
            this.check_2Alc.TabIndex = 15;
            this.check_2Alc.Text = "アルコール(g)";
            this.check_2Alc.UseVisualStyleBackColor = true;
            // 
            // check_2Choavlm
            // 
            this.check_2Choavlm.AutoSize = true;
            this.check_2Choavlm.Location = new System.Drawing.Point(13, 844);
            this.check_2Choavlm.Name = "check_2Choavlm";
            this.check_2Choavlm.Size = new System.Drawing.Size(134, 16);
            this.check_2Choavlm.TabIndex = 13;
            this.check_2Choavlm.Text = "利用可能炭水化物(g)";
            this.check_2Choavlm.UseVisualStyleBackColor = true;
            // 
            // check_2Piochin
            // 
            this.check_2Piochin.AutoSize = true;
            this.check_2Piochin.Location = new System.Drawing.Point(13, 583);
            this.check_2Piochin.Name = "check_2Piochin";
            this.check_2Piochin.Size = new System.Drawing.Size(87, 16);
            this.check_2Piochin.TabIndex = 12;
            this.check_2Piochin.Text = "ピオチン（mg）";
            this.check_2Piochin.UseVisualStyleBackColor = true;
            // 
            // check_2Chromium
            // 
            this.check_2Chromium.AutoSize = true;
            this.check_2Chromium.Location = new System.Drawing.Point(13, 327);
            this.check_2Chromium.Name = "check_2Chromium";
            this.check_2Chromium.Size = new System.Drawing.Size(77, 16);
            this.check_2Chromium.TabIndex = 10;
            this.check_2Chromium.Text = "クロム(μg)";
            this.check_2Chromium.UseVisualStyleBackColor = true;
            // 
            // check_2Selenium
            // 
            this.check_2Selenium.AutoSize = true;
            this.check_2Selenium.Location = new System.Drawing.Point(13, 311);
            this.check_2Selenium.Name = "check_2Selenium";
            this.check_2Selenium.Size = new System.Drawing.Size(78, 16);
            this.check_2Selenium.TabIndex = 11;
            this.check_2Selenium.Text = "セレン(μg)";
            this.check_2Selenium.UseVisualStyleBackColor = true;
            // 
            // check_2Iodine
            // 
            this.check_2Iodine.AutoSize = true;
            this.check_2Iodine.Location = new System.Drawing.Point(13, 295);
            this.check_2Iodine.Name = "check_2Iodine";
            this.check_2Iodine.Size = new System.Drawing.Size(79, 16);
            this.check_2Iodine.TabIndex = 8;
            this.check_2Iodine.Text = "ヨウ素(μg)";
            this.check_2Iodine.UseVisualStyleBackColor = true;
            // 
            // check_2Moriputen
            // 
            this.check_2Moriputen.AutoSize = true;
            this.check_2Moriputen.Location = new System.Drawing.Point(13, 343);
            this.check_2Moriputen.Name = "check_2Moriputen";
            this.check_2Moriputen.Size = new System.Drawing.Size(103, 16);
            this.check_2Moriputen.TabIndex = 9;
            this.check_2Moriputen.Text = "モリルブテン(μg)";
            this.check_2Moriputen.UseVisualStyleBackColor = true;
            // 
            // check_2Triacylglycerol
            // 
            this.check_2Triacylglycerol.AutoSize = true;
            this.check_2Triacylglycerol.Location = new System.Drawing.Point(13, 103);
            this.check_2Triacylglycerol.Name = "check_2Triacylglycerol";
            this.check_2Triacylglycerol.Size = new System.Drawing.Size(142, 16);
            this.check_2Triacylglycerol.TabIndex = 7;
            this.check_2Triacylglycerol.Text = "ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)";
            this.check_2Triacylglycerol.UseVisualStyleBackColor = true;
            // 
            // check_2AminoAcidProtein
            // 
            this.check_2AminoAcidProtein.AutoSize = true;
            this.check_2AminoAcidProtein.Location = new System.Drawing.Point(13, 71);
            this.check_2AminoAcidProtein.Name = "check_2AminoAcidProtein";
            this.check_2AminoAcidProtein.Size = new System.Drawing.Size(133, 16);
            this.check_2AminoAcidProtein.TabIndex = 6;
            this.check_2AminoAcidProtein.Text = "アミノ酸組成たんぱく(g)";
            this.check_2AminoAcidProtein.UseVisualStyleBackColor = true;
            // 
            // check_2Criptokisantin
            // 
            this.check_2Criptokisantin.AutoSize = true;
            this.check_2Criptokisantin.Location = new System.Drawing.Point(13, 827);
            this.check_2Criptokisantin.Name = "check_2Criptokisantin";
            this.check_2Criptokisantin.Size = new System.Drawing.Size(103, 16);
            this.check_2Criptokisantin.TabIndex = 5;
            this.check_2Criptokisantin.Text = "クリプトキサンチン";
            this.check_2Criptokisantin.UseVisualStyleBackColor = true;
            this.check_2Criptokisantin.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // check_2TocoPherolDelta
            // 
            this.check_2TocoPherolDelta.AutoSize = true;
            this.check_2TocoPherolDelta.Location = new System.Drawing.Point(13, 811);
            this.check_2TocoPherolDelta.Name = "check_2TocoPherolDelta";
            this.check_2TocoPherolDelta.Size = new System.Drawing.Size(96, 16);
            this.check_2TocoPherolDelta.TabIndex = 5;
            this.check_2TocoPherolDelta.Text = "トコフェロールδ";
            this.check_2TocoPherolDelta.UseVisualStyleBackColor = true;
            this.check_2TocoPherolDelta.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // check_2TocoPherolGamma
            // 
            this.check_2TocoPherolGamma.AutoSize = true;
            this.check_2TocoPherolGamma.Location = new System.Drawing.Point(13, 795);
            this.check_2TocoPherolGamma.Name = "check_2TocoPherolGamma";
            this.check_2TocoPherolGamma.Size = new System.Drawing.Size(96, 16);
            this.check_2TocoPherolGamma.TabIndex = 5;
            this.check_2TocoPherolGamma.Text = "トコフェロールγ";
            this.check_2TocoPherolGamma.UseVisualStyleBackColor = true;
            this.check_2TocoPherolGamma.CheckedChanged += new System.EventHandler(this.check2TocoPherolGamma_CheckedChanged);
            // 
            // check_2TocoPherolBeta
            // 
            this.check_2TocoPherolBeta.AutoSize = true;
            this.check_2TocoPherolBeta.Location = new System.Drawing.Point(13, 779);
            this.check_2TocoPherolBeta.Name = "check_2TocoPherolBeta";
            this.check_2TocoPherolBeta.Size = new System.Drawing.Size(96, 16);
            this.check_2TocoPherolBeta.TabIndex = 5;
            this.check_2TocoPherolBeta.Text = "トコフェロールβ";
            this.check_2TocoPherolBeta.UseVisualStyleBackColor = true;
            // 
            // check_2TocoPherolAlpha
            // 
            this.check_2TocoPherolAlpha.AutoSize = true;
            this.check_2TocoPherolAlpha.Location = new System.Drawing.Point(13, 763);
            this.check_2TocoPherolAlpha.Name = "check_2TocoPherolAlpha";
            this.check_2TocoPherolAlpha.Size = new System.Drawing.Size(96, 16);
            this.check_2TocoPherolAlpha.TabIndex = 5;
            this.check_2TocoPherolAlpha.Text = "トコフェロールα";
            this.check_2TocoPherolAlpha.UseVisualStyleBackColor = true;
            // 
            // check_2BetaCarotinEquivalence
            // 
            this.check_2BetaCarotinEquivalence.AutoSize = true;
            this.check_2BetaCarotinEquivalence.Location = new System.Drawing.Point(13, 747);
            this.check_2BetaCarotinEquivalence.Name = "check_2BetaCarotinEquivalence";
            this.check_2BetaCarotinEquivalence.Size = new System.Drawing.Size(122, 16);
            this.check_2BetaCarotinEquivalence.TabIndex = 5;
            this.check_2BetaCarotinEquivalence.Text = "βカロテン当量(μg)";
            this.check_2BetaCarotinEquivalence.UseVisualStyleBackColor = true;
            // 
            // check_2SaltEquivalant
            // 
            this.check_2SaltEquivalant.AutoSize = true;
            this.check_2SaltEquivalant.Location = new System.Drawing.Point(13, 731);
            this.check_2SaltEquivalant.Name = "check_2SaltEquivalant";
            this.check_2SaltEquivalant.Size = new System.Drawing.Size(98, 16);
            this.check_2SaltEquivalant.TabIndex = 5;
            this.check_2SaltEquivalant.Text = "食塩相当量(g)";
            this.check_2SaltEquivalant.UseVisualStyleBackColor = true;
            // 
            // check_2DietaryFiberGross
            // 
            this.check_2DietaryFiberGross.AutoSize = true;
            this.check_2DietaryFiberGross.Location = new System.Drawing.Point(13, 715);
            this.check_2DietaryFiberGross.Name = "check_2DietaryFiberGross";
            this.check_2DietaryFiberGross.Size = new System.Drawing.Size(110, 16);
            this.check_2DietaryFiberGross.TabIndex = 5;
            this.check_2DietaryFiberGross.Text = "食物繊維総量(g)";
            this.check_2DietaryFiberGross.UseVisualStyleBackColor = true;
            // 
            // check_2DietaryFiberUnSolubility
            // 
            this.check_2DietaryFiberUnSolubility.AutoSize = true;
            this.check_2DietaryFiberUnSolubility.Location = new System.Drawing.Point(13, 699);
            this.check_2DietaryFiberUnSolubility.Name = "check_2DietaryFiberUnSolubility";
            this.check_2DietaryFiberUnSolubility.Size = new System.Drawing.Size(122, 16);
            this.check_2DietaryFiberUnSolubility.TabIndex = 5;
            this.check_2DietaryFiberUnSolubility.Text = "不溶性食物繊維(g)";
            this.check_2DietaryFiberUnSolubility.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminE
            // 
            this.check_2VitaminE.AutoSize = true;
            this.check_2VitaminE.Location = new System.Drawing.Point(13, 422);
            this.check_2VitaminE.Name = "check_2VitaminE";
            this.check_2VitaminE.Size = new System.Drawing.Size(86, 16);
            this.check_2VitaminE.TabIndex = 5;
            this.check_2VitaminE.Text = "ビタミンE(mg)";
            this.check_2VitaminE.UseVisualStyleBackColor = true;
            // 
            // check_2RetinolEquivalent
            // 
            this.check_2RetinolEquivalent.AutoSize = true;
            this.check_2RetinolEquivalent.Location = new System.Drawing.Point(13, 390);
            this.check_2RetinolEquivalent.Name = "check_2RetinolEquivalent";
            this.check_2RetinolEquivalent.Size = new System.Drawing.Size(120, 16);
            this.check_2RetinolEquivalent.TabIndex = 5;
            this.check_2RetinolEquivalent.Text = "レチノール当量(μg)";
            this.check_2RetinolEquivalent.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminB1
            // 
            this.check_2VitaminB1.AutoSize = true;
            this.check_2VitaminB1.Location = new System.Drawing.Point(13, 454);
            this.check_2VitaminB1.Name = "check_2VitaminB1";
            this.check_2VitaminB1.Size = new System.Drawing.Size(93, 16);
            this.check_2VitaminB1.TabIndex = 5;
            this.check_2VitaminB1.Text = "ビタミンB1(mg)";
            this.check_2VitaminB1.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminK
            // 
            this.check_2VitaminK.AutoSize = true;
            this.check_2VitaminK.Location = new System.Drawing.Point(13, 438);
            this.check_2VitaminK.Name = "check_2VitaminK";
            this.check_2VitaminK.Size = new System.Drawing.Size(89, 16);
            this.check_2VitaminK.TabIndex = 5;
            this.check_2VitaminK.Text = "ビタミンK(μg)";
            this.check_2VitaminK.UseVisualStyleBackColor = true;
            // 
            // check_2Carotin
            // 
            this.check_2Carotin.AutoSize = true;
            this.check_2Carotin.Location = new System.Drawing.Point(13, 374);
            this.check_2Carotin.Name = "check_2Carotin";
            this.check_2Carotin.Size = new System.Drawing.Size(86, 16);
            this.check_2Carotin.TabIndex = 5;
            this.check_2Carotin.Text = "カロテン(μg)";
            this.check_2Carotin.UseVisualStyleBackColor = true;
            // 
            // check_2Manganese
            // 
            this.check_2Manganese.AutoSize = true;
            this.check_2Manganese.Location = new System.Drawing.Point(13, 278);
            this.check_2Manganese.Name = "check_2Manganese";
            this.check_2Manganese.Size = new System.Drawing.Size(84, 16);
            this.check_2Manganese.TabIndex = 5;
            this.check_2Manganese.Text = "マンガン(mg)";
            this.check_2Manganese.UseVisualStyleBackColor = true;
            // 
            // check_2Retinol
            // 
            this.check_2Retinol.AutoSize = true;
            this.check_2Retinol.Location = new System.Drawing.Point(13, 358);
            this.check_2Retinol.Name = "check_2Retinol";
            this.check_2Retinol.Size = new System.Drawing.Size(96, 16);
            this.check_2Retinol.TabIndex = 5;
            this.check_2Retinol.Text = "レチノール(μg)";
            this.check_2Retinol.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminD
            // 
            this.check_2VitaminD.AutoSize = true;
            this.check_2VitaminD.Location = new System.Drawing.Point(13, 406);
            this.check_2VitaminD.Name = "check_2VitaminD";
            this.check_2VitaminD.Size = new System.Drawing.Size(90, 16);
            this.check_2VitaminD.TabIndex = 5;
            this.check_2VitaminD.Text = "ビタミンD(μg)";
            this.check_2VitaminD.UseVisualStyleBackColor = true;
            // 
            // check_2Zinc
            // 
            this.check_2Zinc.AutoSize = true;
            this.check_2Zinc.Location = new System.Drawing.Point(13, 246);
            this.check_2Zinc.Name = "check_2Zinc";
            this.check_2Zinc.Size = new System.Drawing.Size(71, 16);
            this.check_2Zinc.TabIndex = 5;
            this.check_2Zinc.Text = "亜鉛(mg)";
            this.check_2Zinc.UseVisualStyleBackColor = true;
            // 
            // check_2Copper
            // 
            this.check_2Copper.AutoSize = true;
            this.check_2Copper.Location = new System.Drawing.Point(13, 262);
            this.check_2Copper.Name = "check_2Copper";
            this.check_2Copper.Size = new System.Drawing.Size(59, 16);
            this.check_2Copper.TabIndex = 5;
            this.check_2Copper.Text = "銅(mg)";
            this.check_2Copper.UseVisualStyleBackColor = true;
            // 
            // check_2Phosphorus
            // 
            this.check_2Phosphorus.AutoSize = true;
            this.check_2Phosphorus.Location = new System.Drawing.Point(13, 214);
            this.check_2Phosphorus.Name = "check_2Phosphorus";
            this.check_2Phosphorus.Size = new System.Drawing.Size(63, 16);
            this.check_2Phosphorus.TabIndex = 5;
            this.check_2Phosphorus.Text = "リン(mg)";
            this.check_2Phosphorus.UseVisualStyleBackColor = true;
            // 
            // check_2Magnesium
            // 
            this.check_2Magnesium.AutoSize = true;
            this.check_2Magnesium.Location = new System.Drawing.Point(13, 198);
            this.check_2Magnesium.Name = "check_2Magnesium";
            this.check_2Magnesium.Size = new System.Drawing.Size(104, 16);
            this.check_2Magnesium.TabIndex = 5;
            this.check_2Magnesium.Text = "マグネシウム(mg)";
            this.check_2Magnesium.UseVisualStyleBackColor = true;
            // 
            // check_2Iron
            // 
            this.check_2Iron.AutoSize = true;
            this.check_2Iron.Location = new System.Drawing.Point(13, 230);
            this.check_2Iron.Name = "check_2Iron";
            this.check_2Iron.Size = new System.Drawing.Size(59, 16);
            this.check_2Iron.TabIndex = 5;
            this.check_2Iron.Text = "鉄(mg)";
            this.check_2Iron.UseVisualStyleBackColor = true;
            // 
            // check_2Sodium
            // 
            this.check_2Sodium.AutoSize = true;
            this.check_2Sodium.Location = new System.Drawing.Point(13, 150);
            this.check_2Sodium.Name = "check_2Sodium";
            this.check_2Sodium.Size = new System.Drawing.Size(91, 16);
            this.check_2Sodium.TabIndex = 5;
            this.check_2Sodium.Text = "ナトリウム(mg)";
            this.check_2Sodium.UseVisualStyleBackColor = true;
            // 
            // check_2Ash
            // 
            this.check_2Ash.AutoSize = true;
            this.check_2Ash.Location = new System.Drawing.Point(13, 134);
            this.check_2Ash.Name = "check_2Ash";
            this.check_2Ash.Size = new System.Drawing.Size(62, 16);
            this.check_2Ash.TabIndex = 5;
            this.check_2Ash.Text = "灰分(g)";
            this.check_2Ash.UseVisualStyleBackColor = true;
            // 
            // check_2Fat
            // 
            this.check_2Fat.AutoSize = true;
            this.check_2Fat.Location = new System.Drawing.Point(13, 87);
            this.check_2Fat.Name = "check_2Fat";
            this.check_2Fat.Size = new System.Drawing.Size(62, 16);
            this.check_2Fat.TabIndex = 5;
            this.check_2Fat.Text = "脂質(g)";
            this.check_2Fat.UseVisualStyleBackColor = true;
            // 
            // check_2Moisture
            // 
            this.check_2Moisture.AutoSize = true;
            this.check_2Moisture.Location = new System.Drawing.Point(13, 39);
            this.check_2Moisture.Name = "check_2Moisture";
            this.check_2Moisture.Size = new System.Drawing.Size(62, 16);
            this.check_2Moisture.TabIndex = 5;
            this.check_2Moisture.Text = "水分(g)";
            this.check_2Moisture.UseVisualStyleBackColor = true;
            // 
            // check_2CarboHydrate
            // 
            this.check_2CarboHydrate.AutoSize = true;
            this.check_2CarboHydrate.Location = new System.Drawing.Point(13, 118);
            this.check_2CarboHydrate.Name = "check_2CarboHydrate";
            this.check_2CarboHydrate.Size = new System.Drawing.Size(86, 16);
            this.check_2CarboHydrate.TabIndex = 5;
            this.check_2CarboHydrate.Text = "炭水化物(g)";
            this.check_2CarboHydrate.UseVisualStyleBackColor = true;
            // 
            // check_2Potassium
            // 
            this.check_2Potassium.AutoSize = true;
            this.check_2Potassium.Location = new System.Drawing.Point(13, 166);
            this.check_2Potassium.Name = "check_2Potassium";
            this.check_2Potassium.Size = new System.Drawing.Size(82, 16);
            this.check_2Potassium.TabIndex = 5;
            this.check_2Potassium.Text = "カリウム(mg)";
            this.check_2Potassium.UseVisualStyleBackColor = true;
            // 
            // check_2Calorie
            // 
            this.check_2Calorie.AutoSize = true;
            this.check_2Calorie.Location = new System.Drawing.Point(13, 7);
            this.check_2Calorie.Name = "check_2Calorie";
            this.check_2Calorie.Size = new System.Drawing.Size(102, 16);
            this.check_2Calorie.TabIndex = 5;
            this.check_2Calorie.Text = "エネルギー(kcal)";
            this.check_2Calorie.UseVisualStyleBackColor = true;
            // 
            // check_2Calcium
            // 
            this.check_2Calcium.AutoSize = true;
            this.check_2Calcium.Location = new System.Drawing.Point(13, 182);
            this.check_2Calcium.Name = "check_2Calcium";
            this.check_2Calcium.Size = new System.Drawing.Size(95, 16);
            this.check_2Calcium.TabIndex = 5;
            this.check_2Calcium.Text = "カルシウム(mg)";
            this.check_2Calcium.UseVisualStyleBackColor = true;
            // 
            // check_2Protein
            // 
            this.check_2Protein.AutoSize = true;
            this.check_2Protein.Location = new System.Drawing.Point(13, 55);
            this.check_2Protein.Name = "check_2Protein";
            this.check_2Protein.Size = new System.Drawing.Size(85, 16);
            this.check_2Protein.TabIndex = 5;
            this.check_2Protein.Text = "たんぱく質(g)";
            this.check_2Protein.UseVisualStyleBackColor = true;
            // 
            // check_2CalorieKJ
            // 
            this.check_2CalorieKJ.AutoSize = true;
            this.check_2CalorieKJ.Location = new System.Drawing.Point(13, 23);
            this.check_2CalorieKJ.Name = "check_2CalorieKJ";
            this.check_2CalorieKJ.Size = new System.Drawing.Size(94, 16);
            this.check_2CalorieKJ.TabIndex = 5;
            this.check_2CalorieKJ.Text = "エネルギー(kJ)";
            this.check_2CalorieKJ.UseVisualStyleBackColor = true;
            // 
            // check_2PolySaturatedFattyAcid
            // 
            this.check_2PolySaturatedFattyAcid.AutoSize = true;
            this.check_2PolySaturatedFattyAcid.Location = new System.Drawing.Point(13, 651);
            this.check_2PolySaturatedFattyAcid.Name = "check_2PolySaturatedFattyAcid";
            this.check_2PolySaturatedFattyAcid.Size = new System.Drawing.Size(134, 16);
            this.check_2PolySaturatedFattyAcid.TabIndex = 5;
            this.check_2PolySaturatedFattyAcid.Text = "多価不飽和脂肪酸(g)";
            this.check_2PolySaturatedFattyAcid.UseVisualStyleBackColor = true;
            // 
            // check_2MonoSaturatedFattyAcid
            // 
            this.check_2MonoSaturatedFattyAcid.AutoSize = true;
            this.check_2MonoSaturatedFattyAcid.Location = new System.Drawing.Point(13, 635);
            this.check_2MonoSaturatedFattyAcid.Name = "check_2MonoSaturatedFattyAcid";
            this.check_2MonoSaturatedFattyAcid.Size = new System.Drawing.Size(134, 16);
            this.check_2MonoSaturatedFattyAcid.TabIndex = 5;
            this.check_2MonoSaturatedFattyAcid.Text = "一価不飽和脂肪酸(g)";
            this.check_2MonoSaturatedFattyAcid.UseVisualStyleBackColor = true;
            // 
            // check_2DietaryFiberWaterSolubility
            // 
            this.check_2DietaryFiberWaterSolubility.AutoSize = true;
            this.check_2DietaryFiberWaterSolubility.Location = new System.Drawing.Point(13, 683);
            this.check_2DietaryFiberWaterSolubility.Name = "check_2DietaryFiberWaterSolubility";
            this.check_2DietaryFiberWaterSolubility.Size = new System.Drawing.Size(122, 16);
            this.check_2DietaryFiberWaterSolubility.TabIndex = 5;
            this.check_2DietaryFiberWaterSolubility.Text = "水溶性食物繊維(g)";
            this.check_2DietaryFiberWaterSolubility.UseVisualStyleBackColor = true;
            // 
            // check_2Cholestrol
            // 
            this.check_2Cholestrol.AutoSize = true;
            this.check_2Cholestrol.Location = new System.Drawing.Point(13, 667);
            this.check_2Cholestrol.Name = "check_2Cholestrol";
            this.check_2Cholestrol.Size = new System.Drawing.Size(98, 16);
            this.check_2Cholestrol.TabIndex = 5;
            this.check_2Cholestrol.Text = "ｺﾚｽﾃﾛｰﾙ(mg)";
            this.check_2Cholestrol.UseVisualStyleBackColor = true;
            // 
            // check_2FolicAcid
            // 
            this.check_2FolicAcid.AutoSize = true;
            this.check_2FolicAcid.Location = new System.Drawing.Point(13, 550);
            this.check_2FolicAcid.Name = "check_2FolicAcid";
            this.check_2FolicAcid.Size = new System.Drawing.Size(74, 16);
            this.check_2FolicAcid.TabIndex = 4;
            this.check_2FolicAcid.Text = "葉酸(μg)";
            this.check_2FolicAcid.UseVisualStyleBackColor = true;
            // 
            // check_2SaturatedFattyAcid
            // 
            this.check_2SaturatedFattyAcid.AutoSize = true;
            this.check_2SaturatedFattyAcid.Location = new System.Drawing.Point(13, 619);
            this.check_2SaturatedFattyAcid.Name = "check_2SaturatedFattyAcid";
            this.check_2SaturatedFattyAcid.Size = new System.Drawing.Size(98, 16);
            this.check_2SaturatedFattyAcid.TabIndex = 4;
            this.check_2SaturatedFattyAcid.Text = "飽和脂肪酸(g)";
            this.check_2SaturatedFattyAcid.UseVisualStyleBackColor = true;
            // 
            // check_2PantothenicAcid
            // 
            this.check_2PantothenicAcid.AutoSize = true;
            this.check_2PantothenicAcid.Location = new System.Drawing.Point(13, 566);
            this.check_2PantothenicAcid.Name = "check_2PantothenicAcid";
            this.check_2PantothenicAcid.Size = new System.Drawing.Size(108, 16);
            this.check_2PantothenicAcid.TabIndex = 5;
            this.check_2PantothenicAcid.Text = "パントテン酸（mg）";
            this.check_2PantothenicAcid.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminC
            // 
            this.check_2VitaminC.AutoSize = true;
            this.check_2VitaminC.Location = new System.Drawing.Point(13, 603);
            this.check_2VitaminC.Name = "check_2VitaminC";
            this.check_2VitaminC.Size = new System.Drawing.Size(87, 16);
            this.check_2VitaminC.TabIndex = 4;
            this.check_2VitaminC.Text = "ビタミンC(mg)";
            this.check_2VitaminC.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminB12
            // 
            this.check_2VitaminB12.AutoSize = true;
            this.check_2VitaminB12.Location = new System.Drawing.Point(13, 534);
            this.check_2VitaminB12.Name = "check_2VitaminB12";
            this.check_2VitaminB12.Size = new System.Drawing.Size(102, 16);
            this.check_2VitaminB12.TabIndex = 3;
            this.check_2VitaminB12.Text = "ビタミンB12(μg)";
            this.check_2VitaminB12.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminB6
            // 
            this.check_2VitaminB6.AutoSize = true;
            this.check_2VitaminB6.Location = new System.Drawing.Point(13, 518);
            this.check_2VitaminB6.Name = "check_2VitaminB6";
            this.check_2VitaminB6.Size = new System.Drawing.Size(93, 16);
            this.check_2VitaminB6.TabIndex = 2;
            this.check_2VitaminB6.Text = "ビタミンB6(mg)";
            this.check_2VitaminB6.UseVisualStyleBackColor = true;
            // 
            // check_2Niacin
            // 
            this.check_2Niacin.AutoSize = true;
            this.check_2Niacin.Location = new System.Drawing.Point(13, 486);
            this.check_2Niacin.Name = "check_2Niacin";
            this.check_2Niacin.Size = new System.Drawing.Size(94, 16);
            this.check_2Niacin.TabIndex = 1;
            this.check_2Niacin.Text = "ナイアシン(mg)";
            this.check_2Niacin.UseVisualStyleBackColor = true;
            // 
            // check_2VitaminB2
            // 
            this.check_2VitaminB2.AutoSize = true;
            this.check_2VitaminB2.Location = new System.Drawing.Point(13, 470);
            this.check_2VitaminB2.Name = "check_2VitaminB2";
            this.check_2VitaminB2.Size = new System.Drawing.Size(93, 16);
            this.check_2VitaminB2.TabIndex = 0;
            this.check_2VitaminB2.Text = "ビタミンB2(mg)";
            this.check_2VitaminB2.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.button_OK.Location = new System.Drawing.Point(370, 600);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(78, 26);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.button_Cancel.Location = new System.Drawing.Point(474, 600);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(78, 26);
            this.button_Cancel.TabIndex = 8;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Default
            // 
            this.button_Default.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.button_Default.Location = new System.Drawing.Point(474, 447);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(81, 26);
            this.button_Default.TabIndex = 9;
            this.button_Default.Text = "既定値に戻す";
            this.button_Default.UseVisualStyleBackColor = false;
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // groupBox_Food
            // 
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId20);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId19);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId18);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId17);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId16);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId15);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId14);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId13);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId12);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId11);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId2);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId10);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId9);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId8);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId7);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId6);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId5);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId4);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId3);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodKbnId1);
            this.groupBox_Food.Controls.Add(this.checkBox_1Bikou);
            this.groupBox_Food.Controls.Add(this.checkBox_1WeightChangeRate_Nashi);
            this.groupBox_Food.Controls.Add(this.checkBox_1WeightChangeRate_Ari);
            this.groupBox_Food.Controls.Add(this.checkBox_1IndxNo);
            this.groupBox_Food.Controls.Add(this.radioButton_FoodRelease);
            this.groupBox_Food.Controls.Add(this.checkBox_1ScrapQuantity_Nashi);
            this.groupBox_Food.Controls.Add(this.checkBox_1ScrapQuantity_Ari);
            this.groupBox_Food.Controls.Add(this.checkBox_1QuantityConsumed);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodGroupName);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodGroup);
            this.groupBox_Food.Controls.Add(this.radioButton_FoodAll);
            this.groupBox_Food.Controls.Add(this.checkBox_1SeibunName);
            this.groupBox_Food.Controls.Add(this.checkBox_1Furigana);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodName);
            this.groupBox_Food.Controls.Add(this.checkBox_1FoodNumber);
            this.groupBox_Food.Location = new System.Drawing.Point(8, 270);
            this.groupBox_Food.Name = "groupBox_Food";
            this.groupBox_Food.Size = new System.Drawing.Size(142, 603);
            this.groupBox_Food.TabIndex = 5;
            this.groupBox_Food.TabStop = false;
            this.groupBox_Food.Text = "食品情報";
            this.groupBox_Food.Enter += new System.EventHandler(this.groupBox_Food_Enter);
            // 
            // checkBox_1Bikou
            // 
            this.checkBox_1Bikou.AutoSize = true;
            this.checkBox_1Bikou.Location = new System.Drawing.Point(6, 260);
            this.checkBox_1Bikou.Name = "checkBox_1Bikou";
            this.checkBox_1Bikou.Size = new System.Drawing.Size(48, 16);
            this.checkBox_1Bikou.TabIndex = 8;
            this.checkBox_1Bikou.Text = "備考";
            this.checkBox_1Bikou.UseVisualStyleBackColor = true;
            // 
            // checkBox_1WeightChangeRate_Nashi
            // 
            this.checkBox_1WeightChangeRate_Nashi.AutoSize = true;
            this.checkBox_1WeightChangeRate_Nashi.Location = new System.Drawing.Point(6, 242);
            this.checkBox_1WeightChangeRate_Nashi.Name = "checkBox_1WeightChangeRate_Nashi";
            this.checkBox_1WeightChangeRate_Nashi.Size = new System.Drawing.Size(132, 16);
            this.checkBox_1WeightChangeRate_Nashi.TabIndex = 7;
            this.checkBox_1WeightChangeRate_Nashi.Text = "重量比変「無」使用量";
            this.checkBox_1WeightChangeRate_Nashi.UseVisualStyleBackColor = true;
            // 
            // checkBox_1WeightChangeRate_Ari
            // 
            this.checkBox_1WeightChangeRate_Ari.AutoSize = true;
            this.checkBox_1WeightChangeRate_Ari.Location = new System.Drawing.Point(6, 224);
            this.checkBox_1WeightChangeRate_Ari.Name = "checkBox_1WeightChangeRate_Ari";
            this.checkBox_1WeightChangeRate_Ari.Size = new System.Drawing.Size(132, 16);
            this.checkBox_1WeightChangeRate_Ari.TabIndex = 6;
            this.checkBox_1WeightChangeRate_Ari.Text = "重量比変「有」使用量";
            this.checkBox_1WeightChangeRate_Ari.UseVisualStyleBackColor = true;
            // 
            // checkBox_1IndxNo
            // 
            this.checkBox_1IndxNo.AutoSize = true;
            this.checkBox_1IndxNo.Location = new System.Drawing.Point(6, 70);
            this.checkBox_1IndxNo.Name = "checkBox_1IndxNo";
            this.checkBox_1IndxNo.Size = new System.Drawing.Size(100, 16);
            this.checkBox_1IndxNo.TabIndex = 5;
            this.checkBox_1IndxNo.Text = "インデックス番号";
            this.checkBox_1IndxNo.UseVisualStyleBackColor = true;
            // 
            // radioButton_FoodRelease
            // 
            this.radioButton_FoodRelease.AutoSize = true;
            this.radioButton_FoodRelease.ForeColor = System.Drawing.Color.Red;
            this.radioButton_FoodRelease.Location = new System.Drawing.Point(6, 33);
            this.radioButton_FoodRelease.Name = "radioButton_FoodRelease";
            this.radioButton_FoodRelease.Size = new System.Drawing.Size(71, 16);
            this.radioButton_FoodRelease.TabIndex = 4;
            this.radioButton_FoodRelease.TabStop = true;
            this.radioButton_FoodRelease.Text = "選択解除";
            this.radioButton_FoodRelease.UseVisualStyleBackColor = true;
            this.radioButton_FoodRelease.CheckedChanged += new System.EventHandler(this.radioButton_FoodRelease_CheckedChanged);
            // 
            // checkBox_1ScrapQuantity_Nashi
            // 
            this.checkBox_1ScrapQuantity_Nashi.AutoSize = true;
            this.checkBox_1ScrapQuantity_Nashi.Location = new System.Drawing.Point(6, 206);
            this.checkBox_1ScrapQuantity_Nashi.Name = "checkBox_1ScrapQuantity_Nashi";
            this.checkBox_1ScrapQuantity_Nashi.Size = new System.Drawing.Size(120, 16);
            this.checkBox_1ScrapQuantity_Nashi.TabIndex = 4;
            this.checkBox_1ScrapQuantity_Nashi.Text = "廃棄率「無」使用量";
            this.checkBox_1ScrapQuantity_Nashi.UseVisualStyleBackColor = true;
            // 
            // checkBox_1ScrapQuantity_Ari
            // 
            this.checkBox_1ScrapQuantity_Ari.AutoSize = true;
            this.checkBox_1ScrapQuantity_Ari.Location = new System.Drawing.Point(6, 188);
            this.checkBox_1ScrapQuantity_Ari.Name = "checkBox_1ScrapQuantity_Ari";
            this.checkBox_1ScrapQuantity_Ari.Size = new System.Drawing.Size(120, 16);
            this.checkBox_1ScrapQuantity_Ari.TabIndex = 4;
            this.checkBox_1ScrapQuantity_Ari.Text = "廃棄率「有」使用量";
            this.checkBox_1ScrapQuantity_Ari.UseVisualStyleBackColor = true;
            // 
            // checkBox_1QuantityConsumed
            // 
            this.checkBox_1QuantityConsumed.AutoSize = true;
            this.checkBox_1QuantityConsumed.Location = new System.Drawing.Point(6, 170);
            this.checkBox_1QuantityConsumed.Name = "checkBox_1QuantityConsumed";
            this.checkBox_1QuantityConsumed.Size = new System.Drawing.Size(60, 16);
            this.checkBox_1QuantityConsumed.TabIndex = 4;
            this.checkBox_1QuantityConsumed.Text = "使用量";
            this.checkBox_1QuantityConsumed.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodGroupName
            // 
            this.checkBox_1FoodGroupName.AutoSize = true;
            this.checkBox_1FoodGroupName.Location = new System.Drawing.Point(6, 152);
            this.checkBox_1FoodGroupName.Name = "checkBox_1FoodGroupName";
            this.checkBox_1FoodGroupName.Size = new System.Drawing.Size(72, 16);
            this.checkBox_1FoodGroupName.TabIndex = 4;
            this.checkBox_1FoodGroupName.Text = "食品群名";
            this.checkBox_1FoodGroupName.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodGroup
            // 
            this.checkBox_1FoodGroup.AutoSize = true;
            this.checkBox_1FoodGroup.Location = new System.Drawing.Point(6, 134);
            this.checkBox_1FoodGroup.Name = "checkBox_1FoodGroup";
            this.checkBox_1FoodGroup.Size = new System.Drawing.Size(84, 16);
            this.checkBox_1FoodGroup.TabIndex = 4;
            this.checkBox_1FoodGroup.Text = "食品群番号";
            this.checkBox_1FoodGroup.UseVisualStyleBackColor = true;
            // 
            // radioButton_FoodAll
            // 
            this.radioButton_FoodAll.AutoSize = true;
            this.radioButton_FoodAll.ForeColor = System.Drawing.Color.Red;
            this.radioButton_FoodAll.Location = new System.Drawing.Point(6, 17);
            this.radioButton_FoodAll.Name = "radioButton_FoodAll";
            this.radioButton_FoodAll.Size = new System.Drawing.Size(83, 16);
            this.radioButton_FoodAll.TabIndex = 3;
            this.radioButton_FoodAll.TabStop = true;
            this.radioButton_FoodAll.Text = "全項目選択";
            this.radioButton_FoodAll.UseVisualStyleBackColor = true;
            this.radioButton_FoodAll.CheckedChanged += new System.EventHandler(this.radioButton_FoodAll_CheckedChanged_1);
            // 
            // checkBox_1SeibunName
            // 
            this.checkBox_1SeibunName.AutoSize = true;
            this.checkBox_1SeibunName.Location = new System.Drawing.Point(6, 118);
            this.checkBox_1SeibunName.Name = "checkBox_1SeibunName";
            this.checkBox_1SeibunName.Size = new System.Drawing.Size(104, 16);
            this.checkBox_1SeibunName.TabIndex = 3;
            this.checkBox_1SeibunName.Text = "成分表での名称";
            this.checkBox_1SeibunName.UseVisualStyleBackColor = true;
            // 
            // checkBox_1Furigana
            // 
            this.checkBox_1Furigana.AutoSize = true;
            this.checkBox_1Furigana.Location = new System.Drawing.Point(6, 102);
            this.checkBox_1Furigana.Name = "checkBox_1Furigana";
            this.checkBox_1Furigana.Size = new System.Drawing.Size(62, 16);
            this.checkBox_1Furigana.TabIndex = 2;
            this.checkBox_1Furigana.Text = "ふりがな";
            this.checkBox_1Furigana.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodName
            // 
            this.checkBox_1FoodName.AutoSize = true;
            this.checkBox_1FoodName.Location = new System.Drawing.Point(6, 86);
            this.checkBox_1FoodName.Name = "checkBox_1FoodName";
            this.checkBox_1FoodName.Size = new System.Drawing.Size(60, 16);
            this.checkBox_1FoodName.TabIndex = 1;
            this.checkBox_1FoodName.Text = "食品名";
            this.checkBox_1FoodName.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodNumber
            // 
            this.checkBox_1FoodNumber.AutoSize = true;
            this.checkBox_1FoodNumber.Location = new System.Drawing.Point(6, 54);
            this.checkBox_1FoodNumber.Name = "checkBox_1FoodNumber";
            this.checkBox_1FoodNumber.Size = new System.Drawing.Size(72, 16);
            this.checkBox_1FoodNumber.TabIndex = 0;
            this.checkBox_1FoodNumber.Text = "食品番号";
            this.checkBox_1FoodNumber.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.check_4CarAll);
            this.groupBox1.Location = new System.Drawing.Point(364, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(193, 38);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "炭水化物組成";
            // 
            // check_4CarAll
            // 
            this.check_4CarAll.AutoSize = true;
            this.check_4CarAll.Location = new System.Drawing.Point(17, 18);
            this.check_4CarAll.Name = "check_4CarAll";
            this.check_4CarAll.Size = new System.Drawing.Size(60, 16);
            this.check_4CarAll.TabIndex = 0;
            this.check_4CarAll.Text = "全項目";
            this.check_4CarAll.UseVisualStyleBackColor = true;
            // 
            // check_2NiacinEquivalent
            // 
            this.check_2NiacinEquivalent.AutoSize = true;
            this.check_2NiacinEquivalent.Location = new System.Drawing.Point(13, 502);
            this.check_2NiacinEquivalent.Name = "check_2NiacinEquivalent";
            this.check_2NiacinEquivalent.Size = new System.Drawing.Size(118, 16);
            this.check_2NiacinEquivalent.TabIndex = 23;
            this.check_2NiacinEquivalent.Text = "ナイアシン当量(mg)";
            this.check_2NiacinEquivalent.UseVisualStyleBackColor = true;
            this.check_2NiacinEquivalent.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // check_1FoodKbnGroupID
            // 
            this.check_1FoodKbnGroupID.AutoSize = true;
            this.check_1FoodKbnGroupID.Location = new System.Drawing.Point(6, 154);
            this.check_1FoodKbnGroupID.Name = "check_1FoodKbnGroupID";
            this.check_1FoodKbnGroupID.Size = new System.Drawing.Size(84, 16);
            this.check_1FoodKbnGroupID.TabIndex = 6;
            this.check_1FoodKbnGroupID.Text = "食品群目標";
            this.check_1FoodKbnGroupID.UseVisualStyleBackColor = true;
            // 
            // check_1BalanceTargetCode
            // 
            this.check_1BalanceTargetCode.AutoSize = true;
            this.check_1BalanceTargetCode.Location = new System.Drawing.Point(6, 173);
            this.check_1BalanceTargetCode.Name = "check_1BalanceTargetCode";
            this.check_1BalanceTargetCode.Size = new System.Drawing.Size(84, 16);
            this.check_1BalanceTargetCode.TabIndex = 7;
            this.check_1BalanceTargetCode.Text = "バランス目標";
            this.check_1BalanceTargetCode.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId13
            // 
            this.checkBox_1FoodKbnId13.AutoSize = true;
            this.checkBox_1FoodKbnId13.Location = new System.Drawing.Point(5, 466);
            this.checkBox_1FoodKbnId13.Name = "checkBox_1FoodKbnId13";
            this.checkBox_1FoodKbnId13.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId13.TabIndex = 21;
            this.checkBox_1FoodKbnId13.Text = "食品群区分13";
            this.checkBox_1FoodKbnId13.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId12
            // 
            this.checkBox_1FoodKbnId12.AutoSize = true;
            this.checkBox_1FoodKbnId12.Location = new System.Drawing.Point(5, 448);
            this.checkBox_1FoodKbnId12.Name = "checkBox_1FoodKbnId12";
            this.checkBox_1FoodKbnId12.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId12.TabIndex = 20;
            this.checkBox_1FoodKbnId12.Text = "食品群区分12";
            this.checkBox_1FoodKbnId12.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId11
            // 
            this.checkBox_1FoodKbnId11.AutoSize = true;
            this.checkBox_1FoodKbnId11.Location = new System.Drawing.Point(5, 430);
            this.checkBox_1FoodKbnId11.Name = "checkBox_1FoodKbnId11";
            this.checkBox_1FoodKbnId11.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId11.TabIndex = 19;
            this.checkBox_1FoodKbnId11.Text = "食品群区分11";
            this.checkBox_1FoodKbnId11.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId2
            // 
            this.checkBox_1FoodKbnId2.AutoSize = true;
            this.checkBox_1FoodKbnId2.Location = new System.Drawing.Point(5, 276);
            this.checkBox_1FoodKbnId2.Name = "checkBox_1FoodKbnId2";
            this.checkBox_1FoodKbnId2.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId2.TabIndex = 18;
            this.checkBox_1FoodKbnId2.Text = "食品群区分2";
            this.checkBox_1FoodKbnId2.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId10
            // 
            this.checkBox_1FoodKbnId10.AutoSize = true;
            this.checkBox_1FoodKbnId10.Location = new System.Drawing.Point(5, 412);
            this.checkBox_1FoodKbnId10.Name = "checkBox_1FoodKbnId10";
            this.checkBox_1FoodKbnId10.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId10.TabIndex = 13;
            this.checkBox_1FoodKbnId10.Text = "食品群区分10";
            this.checkBox_1FoodKbnId10.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId9
            // 
            this.checkBox_1FoodKbnId9.AutoSize = true;
            this.checkBox_1FoodKbnId9.Location = new System.Drawing.Point(5, 394);
            this.checkBox_1FoodKbnId9.Name = "checkBox_1FoodKbnId9";
            this.checkBox_1FoodKbnId9.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId9.TabIndex = 14;
            this.checkBox_1FoodKbnId9.Text = "食品群区分9";
            this.checkBox_1FoodKbnId9.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId8
            // 
            this.checkBox_1FoodKbnId8.AutoSize = true;
            this.checkBox_1FoodKbnId8.Location = new System.Drawing.Point(5, 376);
            this.checkBox_1FoodKbnId8.Name = "checkBox_1FoodKbnId8";
            this.checkBox_1FoodKbnId8.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId8.TabIndex = 15;
            this.checkBox_1FoodKbnId8.Text = "食品群区分8";
            this.checkBox_1FoodKbnId8.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId7
            // 
            this.checkBox_1FoodKbnId7.AutoSize = true;
            this.checkBox_1FoodKbnId7.Location = new System.Drawing.Point(5, 358);
            this.checkBox_1FoodKbnId7.Name = "checkBox_1FoodKbnId7";
            this.checkBox_1FoodKbnId7.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId7.TabIndex = 16;
            this.checkBox_1FoodKbnId7.Text = "食品群区分7";
            this.checkBox_1FoodKbnId7.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId6
            // 
            this.checkBox_1FoodKbnId6.AutoSize = true;
            this.checkBox_1FoodKbnId6.Location = new System.Drawing.Point(5, 340);
            this.checkBox_1FoodKbnId6.Name = "checkBox_1FoodKbnId6";
            this.checkBox_1FoodKbnId6.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId6.TabIndex = 17;
            this.checkBox_1FoodKbnId6.Text = "食品群区分6";
            this.checkBox_1FoodKbnId6.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId5
            // 
            this.checkBox_1FoodKbnId5.AutoSize = true;
            this.checkBox_1FoodKbnId5.Location = new System.Drawing.Point(5, 324);
            this.checkBox_1FoodKbnId5.Name = "checkBox_1FoodKbnId5";
            this.checkBox_1FoodKbnId5.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId5.TabIndex = 12;
            this.checkBox_1FoodKbnId5.Text = "食品群区分5";
            this.checkBox_1FoodKbnId5.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId4
            // 
            this.checkBox_1FoodKbnId4.AutoSize = true;
            this.checkBox_1FoodKbnId4.Location = new System.Drawing.Point(5, 308);
            this.checkBox_1FoodKbnId4.Name = "checkBox_1FoodKbnId4";
            this.checkBox_1FoodKbnId4.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId4.TabIndex = 11;
            this.checkBox_1FoodKbnId4.Text = "食品群区分4";
            this.checkBox_1FoodKbnId4.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId3
            // 
            this.checkBox_1FoodKbnId3.AutoSize = true;
            this.checkBox_1FoodKbnId3.Location = new System.Drawing.Point(5, 292);
            this.checkBox_1FoodKbnId3.Name = "checkBox_1FoodKbnId3";
            this.checkBox_1FoodKbnId3.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId3.TabIndex = 10;
            this.checkBox_1FoodKbnId3.Text = "食品群区分3";
            this.checkBox_1FoodKbnId3.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId1
            // 
            this.checkBox_1FoodKbnId1.AutoSize = true;
            this.checkBox_1FoodKbnId1.Location = new System.Drawing.Point(5, 260);
            this.checkBox_1FoodKbnId1.Name = "checkBox_1FoodKbnId1";
            this.checkBox_1FoodKbnId1.Size = new System.Drawing.Size(90, 16);
            this.checkBox_1FoodKbnId1.TabIndex = 9;
            this.checkBox_1FoodKbnId1.Text = "食品群区分1";
            this.checkBox_1FoodKbnId1.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId20
            // 
            this.checkBox_1FoodKbnId20.AutoSize = true;
            this.checkBox_1FoodKbnId20.Location = new System.Drawing.Point(5, 588);
            this.checkBox_1FoodKbnId20.Name = "checkBox_1FoodKbnId20";
            this.checkBox_1FoodKbnId20.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId20.TabIndex = 24;
            this.checkBox_1FoodKbnId20.Text = "食品群区分20";
            this.checkBox_1FoodKbnId20.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId19
            // 
            this.checkBox_1FoodKbnId19.AutoSize = true;
            this.checkBox_1FoodKbnId19.Location = new System.Drawing.Point(5, 570);
            this.checkBox_1FoodKbnId19.Name = "checkBox_1FoodKbnId19";
            this.checkBox_1FoodKbnId19.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId19.TabIndex = 25;
            this.checkBox_1FoodKbnId19.Text = "食品群区分19";
            this.checkBox_1FoodKbnId19.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId18
            // 
            this.checkBox_1FoodKbnId18.AutoSize = true;
            this.checkBox_1FoodKbnId18.Location = new System.Drawing.Point(5, 552);
            this.checkBox_1FoodKbnId18.Name = "checkBox_1FoodKbnId18";
            this.checkBox_1FoodKbnId18.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId18.TabIndex = 26;
            this.checkBox_1FoodKbnId18.Text = "食品群区分18";
            this.checkBox_1FoodKbnId18.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId17
            // 
            this.checkBox_1FoodKbnId17.AutoSize = true;
            this.checkBox_1FoodKbnId17.Location = new System.Drawing.Point(5, 534);
            this.checkBox_1FoodKbnId17.Name = "checkBox_1FoodKbnId17";
            this.checkBox_1FoodKbnId17.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId17.TabIndex = 27;
            this.checkBox_1FoodKbnId17.Text = "食品群区分17";
            this.checkBox_1FoodKbnId17.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId16
            // 
            this.checkBox_1FoodKbnId16.AutoSize = true;
            this.checkBox_1FoodKbnId16.Location = new System.Drawing.Point(5, 516);
            this.checkBox_1FoodKbnId16.Name = "checkBox_1FoodKbnId16";
            this.checkBox_1FoodKbnId16.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId16.TabIndex = 28;
            this.checkBox_1FoodKbnId16.Text = "食品群区分16";
            this.checkBox_1FoodKbnId16.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId15
            // 
            this.checkBox_1FoodKbnId15.AutoSize = true;
            this.checkBox_1FoodKbnId15.Location = new System.Drawing.Point(5, 500);
            this.checkBox_1FoodKbnId15.Name = "checkBox_1FoodKbnId15";
            this.checkBox_1FoodKbnId15.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId15.TabIndex = 23;
            this.checkBox_1FoodKbnId15.Text = "食品群区分15";
            this.checkBox_1FoodKbnId15.UseVisualStyleBackColor = true;
            // 
            // checkBox_1FoodKbnId14
            // 
            this.checkBox_1FoodKbnId14.AutoSize = true;
            this.checkBox_1FoodKbnId14.Location = new System.Drawing.Point(5, 484);
            this.checkBox_1FoodKbnId14.Name = "checkBox_1FoodKbnId14";
            this.checkBox_1FoodKbnId14.Size = new System.Drawing.Size(96, 16);
            this.checkBox_1FoodKbnId14.TabIndex = 22;
            this.checkBox_1FoodKbnId14.Text = "食品群区分14";
            this.checkBox_1FoodKbnId14.UseVisualStyleBackColor = true;
            // 
            // OutputSettingKondate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(603, 636);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_Food);
            this.Controls.Add(this.button_Default);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox_Kondate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputSettingKondate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "成分出力項目設定";
            this.Load += new System.EventHandler(this.OutputSettingOneDay_Load);
            this.groupBox_Kondate.ResumeLayout(false);
            this.groupBox_Kondate.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_Food.ResumeLayout(false);
            this.groupBox_Food.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_Kondate;
        private System.Windows.Forms.CheckBox check_1Comment;
        private System.Windows.Forms.CheckBox check_1Haikiritu;
        private System.Windows.Forms.CheckBox check_1MenuName;
        private System.Windows.Forms.CheckBox check_1FoodKind;
        private System.Windows.Forms.CheckBox check_1YMD;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox check_2Moisture;
        private System.Windows.Forms.CheckBox check_2CarboHydrate;
        private System.Windows.Forms.CheckBox check_2Calcium;
        private System.Windows.Forms.CheckBox check_2Protein;
        private System.Windows.Forms.CheckBox check_2CalorieKJ;
        private System.Windows.Forms.CheckBox check_2PolySaturatedFattyAcid;
        private System.Windows.Forms.CheckBox check_2MonoSaturatedFattyAcid;
        private System.Windows.Forms.CheckBox check_2PantothenicAcid;
        private System.Windows.Forms.CheckBox check_2VitaminC;
        private System.Windows.Forms.CheckBox check_2VitaminB12;
        private System.Windows.Forms.CheckBox check_2VitaminB6;
        private System.Windows.Forms.CheckBox check_2Niacin;
        private System.Windows.Forms.CheckBox check_2VitaminB2;
        private System.Windows.Forms.CheckBox check_2SaltEquivalant;
        private System.Windows.Forms.CheckBox check_2DietaryFiberGross;
        private System.Windows.Forms.CheckBox check_2DietaryFiberUnSolubility;
        private System.Windows.Forms.CheckBox check_2VitaminE;
        private System.Windows.Forms.CheckBox check_2RetinolEquivalent;
        private System.Windows.Forms.CheckBox check_2VitaminB1;
        private System.Windows.Forms.CheckBox check_2VitaminK;
        private System.Windows.Forms.CheckBox check_2Carotin;
        private System.Windows.Forms.CheckBox check_2Manganese;
        private System.Windows.Forms.CheckBox check_2Retinol;
        private System.Windows.Forms.CheckBox check_2VitaminD;
        private System.Windows.Forms.CheckBox check_2Zinc;
        private System.Windows.Forms.CheckBox check_2Copper;
        private System.Windows.Forms.CheckBox check_2Phosphorus;
        private System.Windows.Forms.CheckBox check_2Magnesium;
        private System.Windows.Forms.CheckBox check_2Iron;
        private System.Windows.Forms.CheckBox check_2Sodium;
        private System.Windows.Forms.CheckBox check_2Ash;
        private System.Windows.Forms.CheckBox check_2Fat;
        private System.Windows.Forms.CheckBox check_2Potassium;
        private System.Windows.Forms.CheckBox check_2Calorie;
        private System.Windows.Forms.CheckBox check_2DietaryFiberWaterSolubility;
        private System.Windows.Forms.CheckBox check_2Cholestrol;
        private System.Windows.Forms.CheckBox check_2FolicAcid;
        private System.Windows.Forms.CheckBox check_2SaturatedFattyAcid;
        private System.Windows.Forms.CheckBox check_3AminoAcidAll;
        private System.Windows.Forms.CheckBox check_4FattyAcidAll;
        private System.Windows.Forms.CheckBox check_5CerialEnergyRate;
        private System.Windows.Forms.CheckBox check_5Fischer;
        private System.Windows.Forms.CheckBox check_5n6n3;
        private System.Windows.Forms.CheckBox check_5PS;
        private System.Windows.Forms.CheckBox check_5SMP;
        private System.Windows.Forms.CheckBox check_5Pfc_C;
        private System.Windows.Forms.CheckBox check_5Pfc_F;
        private System.Windows.Forms.CheckBox check_5Pfc_P;
        private System.Windows.Forms.CheckBox check_5AnimalProteinRate;
        private System.Windows.Forms.CheckBox check_6AllAll;
        private System.Windows.Forms.RadioButton radio_IngredientRelease;
        private System.Windows.Forms.RadioButton radio_IngredientAll;
        private System.Windows.Forms.RadioButton radio_OnedayRelease;
        private System.Windows.Forms.RadioButton radio_OnedayAll;
        private System.Windows.Forms.RadioButton radio_5rateRelease;
        private System.Windows.Forms.RadioButton radio_5RateAll;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.GroupBox groupBox_Food;
        private System.Windows.Forms.RadioButton radioButton_FoodRelease;
        private System.Windows.Forms.CheckBox checkBox_1FoodGroup;
        private System.Windows.Forms.RadioButton radioButton_FoodAll;
        private System.Windows.Forms.CheckBox checkBox_1SeibunName;
        private System.Windows.Forms.CheckBox checkBox_1Furigana;
        private System.Windows.Forms.CheckBox checkBox_1FoodName;
        private System.Windows.Forms.CheckBox checkBox_1FoodNumber;
        private System.Windows.Forms.CheckBox checkBox_1ScrapQuantity_Nashi;
        private System.Windows.Forms.CheckBox checkBox_1ScrapQuantity_Ari;
        private System.Windows.Forms.CheckBox checkBox_1QuantityConsumed;
        private System.Windows.Forms.CheckBox checkBox_1FoodGroupName;
        private System.Windows.Forms.CheckBox check_2TocoPherolDelta;
        private System.Windows.Forms.CheckBox check_2TocoPherolGamma;
        private System.Windows.Forms.CheckBox check_2TocoPherolBeta;
        private System.Windows.Forms.CheckBox check_2TocoPherolAlpha;
        private System.Windows.Forms.CheckBox check_2BetaCarotinEquivalence;
        private System.Windows.Forms.CheckBox check_2Criptokisantin;
        private System.Windows.Forms.CheckBox check_2AminoAcidProtein;
        private System.Windows.Forms.CheckBox check_2Triacylglycerol;
        private System.Windows.Forms.CheckBox check_2Chromium;
        private System.Windows.Forms.CheckBox check_2Selenium;
        private System.Windows.Forms.CheckBox check_2Iodine;
        private System.Windows.Forms.CheckBox check_2Moriputen;
        private System.Windows.Forms.CheckBox check_2Piochin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox check_4CarAll;
        private System.Windows.Forms.CheckBox checkBox_1IndxNo;
        private System.Windows.Forms.CheckBox checkBox_1Bikou;
        private System.Windows.Forms.CheckBox checkBox_1WeightChangeRate_Nashi;
        private System.Windows.Forms.CheckBox checkBox_1WeightChangeRate_Ari;
        private System.Windows.Forms.CheckBox check_2Choavlm;
        private System.Windows.Forms.CheckBox check_2Oa;
        private System.Windows.Forms.CheckBox check_2CookingOil;
        private System.Windows.Forms.CheckBox check_2Aceac;
        private System.Windows.Forms.CheckBox check_2Polyphent;
        private System.Windows.Forms.CheckBox check_2Tan;
        private System.Windows.Forms.CheckBox check_2Caffn;
        private System.Windows.Forms.CheckBox check_2Nitra;
        private System.Windows.Forms.CheckBox check_2Alc;
        private System.Windows.Forms.CheckBox check_2Thebrn;
        private System.Windows.Forms.CheckBox check_1WeightChange;
        private System.Windows.Forms.CheckBox check_2NiacinEquivalent;
        private System.Windows.Forms.CheckBox check_1BalanceTargetCode;
        private System.Windows.Forms.CheckBox check_1FoodKbnGroupID;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId20;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId19;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId18;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId17;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId16;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId15;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId14;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId13;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId12;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId11;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId2;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId10;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId9;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId8;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId7;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId6;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId5;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId4;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId3;
        private System.Windows.Forms.CheckBox checkBox_1FoodKbnId1;
    }
}
