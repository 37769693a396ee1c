/*
 * Lets the user pick which items go into the CSV output for one menu kind, then stores the choices
 * through OutputCSVMasterManager. The caller must set pr_MenuKind before the form loads, because
 * the Load handler reads it. On load, Init_CheckBox files every checkbox under a fixed numeric
 * master ID in check_CheckBoxList, then shows the titles and groups for that kind and ticks boxes
 * from the stored rows. OK saves one row for each filled slot, Default reloads the initial flags,
 * and the paired radio buttons tick or clear a whole group at once. Nothing is saved until OK is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionCSV
{
    public partial class OutputSettingKondate : Form
    {
        /// <summary>
        /// Only builds the controls; check_CheckBoxList stays all null until Init_CheckBox runs
        /// from the Load handler, so the ID-based helpers do nothing before then.
        /// </summary>
        public OutputSettingKondate()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------
        //  menu_kind
        //     1  :  一日献立名
        //     2  :  一食献立名
        //     3  :  一品献立名
        //     4  :  食品情報
        public int pr_MenuKind = 0;

        /// <summary>
        /// Holds the rows most recently read for pr_MenuKind; both Init_CheckBox and the Default
        /// button replace it with a fresh GetList result.
        /// </summary>
        List<OutputCSVMaster> outputCSVMasterList = new List<OutputCSVMaster>();
        //------------------------------------------------------------
        public CheckBox[] check_CheckBoxList = new CheckBox[700];


        //------------------------------------------------------------
        //  ラジオボタン  比率
        //------------------------------------------------------------
        private void radio_RateAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio button gains its check and when it loses it,
            // so each group handler acts only on the gaining side. The two radio buttons in a
            // group share a container and exclude each other, so picking one also fires the
            // other's handler with Checked false, which changes nothing. Clicking a radio button
            // that is already checked raises no event, so to apply it again the user must first
            // pick its partner.
            if (radio_5RateAll.Checked == true)
            {
                check_5_set(true);
            }
        }
        /// <summary>
        /// Covers the same nine ratio boxes that Init_CheckBox files under IDs 501 to 509.
        /// </summary>
        private void check_5_set(bool value)
        {
            check_5AnimalProteinRate.Checked 	= value;
            check_5CerialEnergyRate.Checked 	= value;
            check_5Fischer.Checked 				= value;
            check_5n6n3.Checked 				= value;
            check_5Pfc_C.Checked 				= value;
            check_5Pfc_F.Checked 				= value;
            check_5Pfc_P.Checked 				= value;
            check_5PS.Checked 					= value;
            check_5SMP.Checked 					= value;
        }

        private void radio_rateRelease_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing goes through the same helper as select-all, so the two stay in step when a
            // ratio box is added.
            if (radio_5rateRelease.Checked == true)
            {
                check_5_set(false);
            }
        }

        //------------------------------------------------------------
        //  ラジオボタン  一日
        //------------------------------------------------------------
        private void radio_OnedayAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the eight menu-information boxes that hold IDs 101 to 108. Hidden boxes are set
            // too, so for kinds 1 and 2, where check_1Comment is hidden, ID 101 is still ticked
            // and later saved by OK.
            if (radio_OnedayAll.Checked == true)
            {
                check_1Comment.Checked 			= true;
                check_1FoodKind.Checked 		= true;
                check_1Haikiritu.Checked 		= true;
                check_1WeightChange.Checked 	= true;
                check_1MenuName.Checked 		= true;
                check_1YMD.Checked 				= true;
                check_1FoodKbnGroupID.Checked 	= true;
                check_1BalanceTargetCode.Checked = true;
            }
        }
        /// <summary>
        /// Despite its name, this handler is wired to radio_OnedayRelease and clears the same eight
        /// boxes that the select-all handler sets.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_OnedayRelease.Checked == true)
            {
                check_1Comment.Checked 			= false;
                check_1FoodKind.Checked 		= false;
                check_1Haikiritu.Checked 		= false;
                check_1WeightChange.Checked 	= false;
                check_1MenuName.Checked 		= false;
                check_1YMD.Checked 				= false;
                check_1FoodKbnGroupID.Checked 	= false;
                check_1BalanceTargetCode.Checked = false;
            }
        }

        //------------------------------------------------------------
        //  ラジオボタン  成分
        //------------------------------------------------------------
        private void radio_IngredientAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_IngredientAll.Checked == true)
            {
                // Selects every ingredient box in the scrolling panel through check_2_set.
                check_2_set(true);
            }
        }
        private void radio_IngredientRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_IngredientRelease.Checked == true)
            {
                check_2_set(false);
            }
        }
        /// <summary>
        /// Touches all 62 ingredient checkboxes. That set is the 55 boxes filed under IDs 201 to
        /// 255 plus the seven filed under 621 to 627, so a new ingredient box must be added here as
        /// well as in Init_CheckBox.
        /// </summary>
        private void check_2_set(bool value)
        {
	        check_2Ash.Checked 								= value;
	        check_2Calcium.Checked 							= value;
	        check_2Calorie.Checked 							= value;
	        check_2CalorieKJ.Checked 						= value;
	        check_2CarboHydrate.Checked 					= value;
	        check_2Carotin.Checked 							= value;
	        check_2Cholestrol.Checked 						= value;
	        check_2Copper.Checked 							= value;
	        check_2DietaryFiberGross.Checked 				= value;
	        check_2DietaryFiberUnSolubility.Checked 		= value;
	        check_2DietaryFiberWaterSolubility.Checked 		= value;
	        check_2Fat.Checked 								= value;
	        check_2FolicAcid.Checked 						= value;
	        check_2Iron.Checked 							= value;
	        check_2Magnesium.Checked 						= value;
	        check_2Manganese.Checked 						= value;
	        check_2Moisture.Checked 						= value;
	        check_2MonoSaturatedFattyAcid.Checked 			= value;
	        check_2Niacin.Checked 							= value;
            check_2NiacinEquivalent.Checked                 = value;
	        check_2PantothenicAcid.Checked 					= value;
	        check_2Phosphorus.Checked 						= value;
	        check_2PolySaturatedFattyAcid.Checked 			= value;
	        check_2Potassium.Checked 						= value;
	        check_2Protein.Checked 							= value;
	        check_2Retinol.Checked 							= value;
	        check_2RetinolEquivalent.Checked 				= value;
	        check_2SaltEquivalant.Checked 					= value;
	        check_2SaturatedFattyAcid.Checked 				= value;
	        check_2Sodium.Checked 							= value;
	        check_2VitaminB1.Checked 						= value;
	        check_2VitaminB12.Checked 						= value;
	        check_2VitaminB2.Checked 						= value;
	        check_2VitaminB6.Checked 						= value;
	        check_2VitaminC.Checked 						= value;
	        check_2VitaminD.Checked 						= value;
	        check_2VitaminE.Checked 						= value;
	        check_2VitaminK.Checked 						= value;
	        check_2Zinc.Checked 							= value;

            // These ingredient boxes sit in the same panel but use a separate ID range: IDs 240 to
            // 255, and from check_2AminoAcidProtein onward IDs 621 to 627.
            check_2BetaCarotinEquivalence.Checked           = value;
            check_2TocoPherolAlpha.Checked                  = value;
            check_2TocoPherolBeta.Checked                   = value;
            check_2TocoPherolGamma.Checked                  = value;
            check_2TocoPherolDelta.Checked                  = value;
            check_2Criptokisantin.Checked                   = value;
            check_2AminoAcidProtein.Checked                 = value;
            check_2Triacylglycerol.Checked                  = value;
            check_2Iodine.Checked                           = value;
            check_2Selenium.Checked                         = value;
            check_2Chromium.Checked                         = value;
            check_2Moriputen.Checked                        = value;
            check_2Piochin.Checked                          = value;
            check_2Choavlm.Checked                          = value;
            check_2Alc.Checked                              = value;
            check_2Nitra.Checked                            = value;
            check_2Thebrn.Checked                           = value;
            check_2Caffn.Checked                            = value;
            check_2Tan.Checked                              = value;
            check_2Polyphent.Checked                        = value;
            check_2Aceac.Checked                            = value;
            check_2CookingOil.Checked                       = value;
            check_2Oa.Checked                               = value;
        }

        //------------------------------------------------------------

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so ticks changed since load are lost; the next load
            // shows the stored flags again.
            this.Close();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            int i = 0;
            // A single record object is reused for every Save; MenuKind, MasterID and OutputFlag
            // are overwritten before each call.
            OutputCSVMaster outputCSV_1 = new OutputCSVMaster();

            //-----  項目情報  -----
            for (i = 1; i < check_CheckBoxList.Length-1; i++)
            {
                // i runs from 1 to 698, and slots 0 and 699 are never read. Only indices filled by
                // Init_CheckBox are non-null, so exactly the mapped IDs from 101 to 627 are saved.
                // Boxes in hidden groups are saved with their current state as well.
                if (check_CheckBoxList[i] != null)
                {
                    // Tagging each row with pr_MenuKind keeps the four menu kinds' settings apart;
                    // GetList(pr_MenuKind) reads back only that kind's rows.
                    outputCSV_1.MenuKind = pr_MenuKind;
                    outputCSV_1.MasterID = i;
                    // The saved flag is the box's state at the moment OK is pressed. For example,
                    // if the user clicks select-all in the ratio group and then unticks the PFC P
                    // box, ID 507 is saved false and the other eight ratio IDs true.
                    outputCSV_1.OutputFlag = check_CheckBoxList[i].Checked;
                    OutputCSVMasterManager.Save(outputCSV_1);
                }
            }
            this.Close();
        }


        //========  Form Event  ==========
        private void OutputSettingOneDay_Load(object sender, EventArgs e)
        {
            // Loads with AllTrue false, so the boxes show the stored OutputFlag values rather than
            // all ticked.
            Init_CheckBox();
        }

        //========  ユーザー定義  ========
        //***** チェックボックスフローリストの初期化 -----
        public void Init_CheckBox()
        {
            Init_CheckBox(false);
        }
        /// <summary>
        /// The array index of each box is its master ID in the stored settings, so renumbering a
        /// line here changes which stored row that box reads and writes. The ranges are 101 to 108
        /// for menu information, 151 to 183 for food information, 201 to 255 and 621 to 627 for
        /// ingredients, 301, 401 and 411 for the composition groups, 501 to 509 for ratios, and 601
        /// for food group totals. With AllTrue set, every box that has a stored row is ticked
        /// instead of restored.
        /// </summary>
        public void Init_CheckBox(bool AllTrue)
        {
            //--- 献立情報リスト ---
            check_CheckBoxList[101] = check_1Comment;
            check_CheckBoxList[102] = check_1FoodKind;
            check_CheckBoxList[103] = check_1Haikiritu;
            check_CheckBoxList[104] = check_1MenuName;
            check_CheckBoxList[105] = check_1YMD;
            check_CheckBoxList[106] = check_1WeightChange;
            check_CheckBoxList[107] = check_1FoodKbnGroupID;
            check_CheckBoxList[108] = check_1BalanceTargetCode;
            //--- 食品情報リスト ---
            check_CheckBoxList[151] = checkBox_1FoodNumber;
            check_CheckBoxList[152] = checkBox_1FoodName;
            check_CheckBoxList[153] = checkBox_1Furigana;
            check_CheckBoxList[154] = checkBox_1SeibunName;
            check_CheckBoxList[155] = checkBox_1FoodGroup;
            check_CheckBoxList[156] = checkBox_1FoodGroupName;
            check_CheckBoxList[157] = checkBox_1QuantityConsumed;
            check_CheckBoxList[158] = checkBox_1ScrapQuantity_Ari;
            check_CheckBoxList[159] = checkBox_1ScrapQuantity_Nashi;
            check_CheckBoxList[160] = checkBox_1IndxNo;
            check_CheckBoxList[161] = checkBox_1WeightChangeRate_Ari;
            check_CheckBoxList[162] = checkBox_1WeightChangeRate_Nashi;
            check_CheckBoxList[163] = checkBox_1Bikou;
            // Food group division boxes 1 to 20 take consecutive IDs 164 to 183, so the ID is 163
            // plus the box number; box 13 is ID 176.
            check_CheckBoxList[164] = checkBox_1FoodKbnId1;
            check_CheckBoxList[165] = checkBox_1FoodKbnId2;
            check_CheckBoxList[166] = checkBox_1FoodKbnId3;
            check_CheckBoxList[167] = checkBox_1FoodKbnId4;
            check_CheckBoxList[168] = checkBox_1FoodKbnId5;
            check_CheckBoxList[169] = checkBox_1FoodKbnId6;
            check_CheckBoxList[170] = checkBox_1FoodKbnId7;
            check_CheckBoxList[171] = checkBox_1FoodKbnId8;
            check_CheckBoxList[172] = checkBox_1FoodKbnId9;
            check_CheckBoxList[173] = checkBox_1FoodKbnId10;
            check_CheckBoxList[174] = checkBox_1FoodKbnId11;
            check_CheckBoxList[175] = checkBox_1FoodKbnId12;
            check_CheckBoxList[176] = checkBox_1FoodKbnId13;
            check_CheckBoxList[177] = checkBox_1FoodKbnId14;
            check_CheckBoxList[178] = checkBox_1FoodKbnId15;
            check_CheckBoxList[179] = checkBox_1FoodKbnId16;
            check_CheckBoxList[180] = checkBox_1FoodKbnId17;
            check_CheckBoxList[181] = checkBox_1FoodKbnId18;
            check_CheckBoxList[182] = checkBox_1FoodKbnId19;
            check_CheckBoxList[183] = checkBox_1FoodKbnId20;

            //--- 成分リスト ---
            check_CheckBoxList[201] = check_2Ash;
            check_CheckBoxList[202] = check_2Calcium;
            check_CheckBoxList[203] = check_2Calorie;
            check_CheckBoxList[204] = check_2CalorieKJ;
            check_CheckBoxList[205] = check_2CarboHydrate;
            check_CheckBoxList[206] = check_2Carotin;
            check_CheckBoxList[207] = check_2Cholestrol;
            check_CheckBoxList[208] = check_2Copper;
            check_CheckBoxList[209] = check_2DietaryFiberGross;
            check_CheckBoxList[210] = check_2DietaryFiberUnSolubility;
            check_CheckBoxList[211] = check_2DietaryFiberWaterSolubility;
            check_CheckBoxList[212] = check_2Fat;
            check_CheckBoxList[213] = check_2FolicAcid;
            check_CheckBoxList[214] = check_2Iron;
            check_CheckBoxList[215] = check_2Magnesium;
            check_CheckBoxList[216] = check_2Manganese;
            check_CheckBoxList[217] = check_2Moisture;
            check_CheckBoxList[218] = check_2MonoSaturatedFattyAcid;
            check_CheckBoxList[219] = check_2Niacin;
            check_CheckBoxList[220] = check_2NiacinEquivalent;
            check_CheckBoxList[221] = check_2PantothenicAcid;
            check_CheckBoxList[222] = check_2Phosphorus;
            check_CheckBoxList[223] = check_2PolySaturatedFattyAcid;
            check_CheckBoxList[224] = check_2Potassium;
            check_CheckBoxList[225] = check_2Protein;
            check_CheckBoxList[226] = check_2Retinol;
            check_CheckBoxList[227] = check_2RetinolEquivalent;
            check_CheckBoxList[228] = check_2SaltEquivalant;
            check_CheckBoxList[229] = check_2SaturatedFattyAcid;
            check_CheckBoxList[230] = check_2Sodium;
            check_CheckBoxList[231] = check_2VitaminB1;
            check_CheckBoxList[232] = check_2VitaminB12;
            check_CheckBoxList[233] = check_2VitaminB2;
            check_CheckBoxList[234] = check_2VitaminB6;
            check_CheckBoxList[235] = check_2VitaminC;
            check_CheckBoxList[236] = check_2VitaminD;
            check_CheckBoxList[237] = check_2VitaminE;
            check_CheckBoxList[238] = check_2VitaminK;
            check_CheckBoxList[239] = check_2Zinc;
            check_CheckBoxList[240] = check_2BetaCarotinEquivalence;
            check_CheckBoxList[241] = check_2TocoPherolAlpha;
            check_CheckBoxList[242] = check_2TocoPherolBeta;
            check_CheckBoxList[243] = check_2TocoPherolGamma;
            check_CheckBoxList[244] = check_2TocoPherolDelta;
            check_CheckBoxList[245] = check_2Criptokisantin;
            check_CheckBoxList[246] = check_2Choavlm;
            check_CheckBoxList[247] = check_2Alc;
            check_CheckBoxList[248] = check_2Nitra;
            check_CheckBoxList[249] = check_2Thebrn;
            check_CheckBoxList[250] = check_2Caffn;
            check_CheckBoxList[251] = check_2Tan;
            check_CheckBoxList[252] = check_2Polyphent;
            check_CheckBoxList[253] = check_2Aceac;
            check_CheckBoxList[254] = check_2CookingOil;
            check_CheckBoxList[255] = check_2Oa;
            //--- アミノ酸組成リスト ---
            check_CheckBoxList[301] = check_3AminoAcidAll;
            //--- 脂肪酸組成リスト ---
            check_CheckBoxList[401] = check_4FattyAcidAll;
            //--- 炭水化物組成リスト ---
            check_CheckBoxList[411] = check_4CarAll;
            //--- 各種比率 リスト ---
            check_CheckBoxList[501] = check_5AnimalProteinRate;
            check_CheckBoxList[502] = check_5CerialEnergyRate;
            check_CheckBoxList[503] = check_5Fischer;
            check_CheckBoxList[504] = check_5n6n3;
            check_CheckBoxList[505] = check_5Pfc_C;
            check_CheckBoxList[506] = check_5Pfc_F;
            check_CheckBoxList[507] = check_5Pfc_P;
            check_CheckBoxList[508] = check_5PS;
            check_CheckBoxList[509] = check_5SMP;
            //--- 食品群別合計 リスト ---
            check_CheckBoxList[601] = check_6AllAll;

            // These ingredient boxes sit outside the 2xx block. check_1_food_set, which walks 151
            // to 199, never reaches them, while check_2_set does.
            check_CheckBoxList[621] = check_2AminoAcidProtein;
            check_CheckBoxList[622] = check_2Triacylglycerol;
            check_CheckBoxList[623] = check_2Iodine;        // ヨウ素
            check_CheckBoxList[624] = check_2Selenium;      // セレン
            check_CheckBoxList[625] = check_2Chromium;      // クロム
            check_CheckBoxList[626] = check_2Moriputen;     // モリブテン
            check_CheckBoxList[627] = check_2Piochin;       // ピオチン
            
            #region OutputCSVMaster

            // Chooses the title and which information group is shown. Any value other than 1 to 4,
            // including the field's initial 0, leaves the designer layout in place, with both
            // groups visible and the designer title.
            switch (pr_MenuKind)
            {
                case 1:
                    this.Text = "一日成分出力項目設定";
                    check_1MenuName.Text = "一日献立名";
                    // Kinds 1 to 3 share the menu-information group and differ only in labels.
                    // check_1Comment is hidden for each of them but stays mapped under ID 101, so
                    // it is still loaded and saved.
                    check_1FoodKind.Visible = true;
                    check_1Comment.Visible = false;
                    check_1Comment.Visible = false;
                    this.groupBox_Kondate.Text = "一日献立情報";
                    this.groupBox_Kondate.Visible = true;
                    this.groupBox_Food.Visible = false;
                    break;
                case 2:
                    this.Text = "一食成分出力項目設定";
                    check_1MenuName.Text = "一食献立名";
                    check_1FoodKind.Visible = true;
                    check_1Comment.Visible = false;
                    check_1Comment.Visible = false;
                    this.groupBox_Kondate.Text = "一食献立情報";
                    this.groupBox_Kondate.Visible = true;
                    this.groupBox_Food.Visible = false;
                    break;
                case 3:
                    this.Text = "一品成分出力項目設定";
                    check_1MenuName.Text = "一品献立名";
                    check_1FoodKind.Visible = true;
                    check_1Comment.Visible = false;
                    this.groupBox_Kondate.Text = "一品献立情報";
                    this.groupBox_Kondate.Visible = true;
                    this.groupBox_Food.Visible = false;

                    break;
                case 4:
                    this.Text = "食品成分出力項目設定";
                    this.groupBox_Food.Text = "食品成分情報";
                    this.groupBox_Kondate.Visible = false;
                    this.groupBox_Food.Visible = true;
                    // The food group starts at Y 270 in the designer; moving it to the hidden menu
                    // group's top (23) fills the empty space at the top of the left column.
                    this.groupBox_Food.Top = this.groupBox_Kondate.Top;
                    break;
            }
            // Every MasterID in the returned rows is used directly as an array index. It must
            // therefore be one of the IDs filed above: an unfiled ID finds a null slot and the
            // Checked access throws, and an ID of 700 or more is outside the array.
            outputCSVMasterList = OutputCSVMasterManager.GetList(pr_MenuKind);
            foreach (OutputCSVMaster outputCSVMaster_1 in outputCSVMasterList)
            {
                if (AllTrue)
                {
                    check_CheckBoxList[outputCSVMaster_1.MasterID].Checked = true;
                }
                else
                {
                    // A box with no stored row keeps its designer state, which is unchecked
                    // because no box sets Checked in the designer.
                    check_CheckBoxList[outputCSVMaster_1.MasterID].Checked = outputCSVMaster_1.OutputFlag;
                }
            }

            #endregion
        }

        //------------------------------------------------------------
        //***** 既定値に戻す -----
        private void button_Default_Click(object sender, EventArgs e)
        {
            // Reads the rows again and applies InitialFlag instead of OutputFlag. The defaults
            // only replace the on-screen ticks; they are stored only if the user then presses OK.
            outputCSVMasterList = OutputCSVMasterManager.GetList(pr_MenuKind);
            foreach (OutputCSVMaster outputCSVMaster_1 in outputCSVMasterList)
            {
                check_CheckBoxList[outputCSVMaster_1.MasterID].Checked = outputCSVMaster_1.InitialFlag;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox_Food_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks IDs 151 to 199 and skips the null slots, so it reaches exactly the 33
        /// food-information boxes at 151 to 183. It works only after Init_CheckBox has filled the
        /// array, which the Load handler ensures before the radio buttons can be clicked.
        /// </summary>
        private void check_1_food_set(bool value)
        {
            for (int i = 151; i < 200; i++)
            {
                if (check_CheckBoxList[i] != null)
                {
                    check_CheckBoxList[i].Checked = value;
                }
            }

        }
        private void radioButton_FoodAll_CheckedChanged_1(object sender, EventArgs e)
        {
            // Food-group select-all works through the ID table rather than by naming each box, so
            // any box filed between 151 and 199 is included automatically.
            if (radioButton_FoodAll.Checked == true)
            {
                check_1_food_set(true);
            }
        }

        private void radioButton_FoodRelease_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the same 151 to 199 range that the food select-all sets.
            if (radioButton_FoodRelease.Checked == true)
            {
                check_1_food_set(false);
            }
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void check2TocoPherolGamma_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
