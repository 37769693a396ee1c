/*
 * Holds the fields, properties and public entry points of a Windows Forms control that shows
 * nutrient values in a C1FlexGrid and redraws a chart through UpdateChart. Per sex and age-level
 * nutrient tables are arrays of GENCNT entries, and the Moku properties carry target values in and
 * out. Other properties read and write the on-screen inputs: sex radio buttons, weight and height
 * masked text boxes, and the age and activity combo boxes. Each ingredient property setter rounds
 * the incoming object through its manager, replaces a null result with a new empty object, and
 * then refreshes the chart; the tomato setter first fills column 3 of the grid. The fatty setter
 * fills grid rows 7 and 8 with n-6 and n-3 totals, and falls back to tomato data when both totals
 * are zero, so the tomato ingredient has to be set first for that fallback to take effect.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using NutritionService.Classes;
using NutritionService.BObject;
using NutritionService.BLogic;

namespace NutritionControlsBalance.UserControls
{
    /// <summary>
    /// 栄養管理 バランス画面
    /// 
    /// < 起動パス > 栄養管理＞栄養管理トップ＞別サービス取得
    /// </summary>
    public partial class NutritionControlBalance : UserControl
    {

        #region 変数
        /// <summary>
        /// 栄養プロファイル
        /// </summary>
        private bool[] Select_Data = new bool[36];

        /// <summary>
        /// 性別・年齢階層FROM値格納変数
        /// </summary>
        private double[] ArrAgeFrom = new double[GENCNT];

        /// <summary>
        /// ビタミンＡの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminA = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＤの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminD = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＥの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminE = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＫの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminK = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＢ１の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminB1 = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＢ２の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminB2 = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ナイアシンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Niacin = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＢ６の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminB6 = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 葉酸の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_FolicAcid = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＢ１２の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminB12 = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビオチンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Biotin = new strNutritionLevel[GENCNT];

        /// <summary>
        /// クロムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Chromium = new strNutritionLevel[GENCNT];

        /// <summary>
        /// モリブデンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Molybdenum = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ヨウ素の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Iodine = new strNutritionLevel[GENCNT];

        /// <summary>
        /// パントテン酸の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_PantothenicAcid = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ビタミンＣの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_VitaminC = new strNutritionLevel[GENCNT];

        /// <summary>
        /// カルシウムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Calcium = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 鉄の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Iron = new strNutritionLevel[GENCNT];

        /// <summary>
        /// リンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Phosphorus = new strNutritionLevel[GENCNT];

        /// <summary>
        /// マグネシウムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Magnesium = new strNutritionLevel[GENCNT];

        /// <summary>
        /// カリウムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Potassium = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 銅の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Copper = new strNutritionLevel[GENCNT];

        /// <summary>
        /// マンガンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Manganese = new strNutritionLevel[GENCNT];

        /// <summary>
        /// セレンの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Ceric = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 亜鉛の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Zinc = new strNutritionLevel[GENCNT];

        /// <summary>
        /// クロムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Chrome = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ナトリウムの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Sodium = new strNutritionLevel[GENCNT];

        #region 目標量エリア
        /// <summary>
        /// 性別・年齢階層別所要量エリア
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Carbohydrate = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 食物繊維総量の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_DietaryFiberGrosscheckData = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 飽和脂肪酸の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_FattyAcidSaturation = new strNutritionLevel[GENCNT];

        /// <summary>
        /// コレステロールの各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Cholesterol = new strNutritionLevel[GENCNT];

        /// <summary>
        /// レチノール活性当量の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_RetinolEquivalence = new strNutritionLevel[GENCNT];

        #endregion
        #region 目標量バーエリア
        /// <summary>
        /// タンパク質の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Protein = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 脂質の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_Fatty = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ｎ－６系脂肪酸の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_DocosapentaenoicAcidn6 = new strNutritionLevel[GENCNT];

        /// <summary>
        /// ｎ－３系脂肪酸の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] NutritionLevel_DocosapentaenoicAcidn3 = new strNutritionLevel[GENCNT];
        #endregion

        /// <summary>
        /// エネルギーの各性別・年齢階層栄養水準値
        /// </summary>
        private strEnergyLevel[] ArrEnergyLevel = new strEnergyLevel[GENCNT];

        /// <summary>
        /// 栄養素の各性別・年齢階層栄養水準値
        /// </summary>
        private strNutritionLevel[] ArrNutritionLevel = new strNutritionLevel[GENCNT];

        /// <summary>
        /// 性別の前回値
        /// </summary>
        private int OldSex = 1;

        /// <summary>
        /// 性別の対象値
        /// </summary>
        private int Target_Sex = 1;

        /// <summary>
        /// エネルギー所要量
        /// </summary>
        public double MokuCalorie
        {
            // Each Moku property below passes straight through to a lower-camel backing field
            // declared in another part of this partial class. None validates its value, and none
            // redraws on set, so a caller that changes targets must then call ChartDsp or
            // MokuhyouDsp to see the result.
            get { return mokuCalorie; }
            set { mokuCalorie = value; }
        }

        /// <summary>
        /// 水分
        /// </summary>
        public double MokuMoisture
        {
            get { return mokuMoisture; }
            set { mokuMoisture = value; }
        }

        /// <summary>
        /// タンパク質
        /// </summary>
        public double MokuProtein
        {
            get { return mokuProtein; }
            set { mokuProtein = value; }
        }

        /// <summary>
        /// 脂質
        /// </summary>
        public double MokuFatty
        {
            get { return mokuFatty; }
            set { mokuFatty = value; }
        }

        /// <summary>
        /// 炭水化物
        /// </summary>
        public double MokuCarbohydrate
        {
            get { return mokuCarbohydrate; }
            set { mokuCarbohydrate = value; }
        }

        /// <summary>
        /// 飽和脂肪酸
        /// </summary>
        public double MokuFattyAcidSaturation
        {
            get { return mokuFattyAcidSaturation; }
            set { mokuFattyAcidSaturation = value; }
        }

        /// <summary>
        /// n－６系脂肪酸
        /// </summary>
        public double MokuDocosapentaenoicAcidn6
        {
            get { return mokuDocosapentaenoicAcidn6; }
            set { mokuDocosapentaenoicAcidn6 = value; }
        }

        /// <summary>
        /// n－３系脂肪酸
        /// </summary>
        public double MokuDocosapentaenoicAcidn3
        {
            get { return mokuDocosapentaenoicAcidn3; }
            set { mokuDocosapentaenoicAcidn3 = value; }
        }

        /// <summary>
        /// コレステロール
        /// </summary>
        public double MokuCholestrol
        {
            // The property is spelled MokuCholestrol, but it reads and writes mokuCholesterol, so
            // search for both spellings when tracing cholesterol targets.
            get { return mokuCholesterol; }
            set { mokuCholesterol = value; }
        }

        /// <summary>
        /// 食物繊維
        /// </summary>
        public double MokuDietaryFiberGrosscheckData
        {
            get { return mokuDietaryFiberGrosscheckData; }
            set { mokuDietaryFiberGrosscheckData = value; }
        }

        /// <summary>
        /// ビタミンB1
        /// </summary>
        public double MokuVitaminB1
        {
            get { return mokuVitaminB1; }
            set { mokuVitaminB1 = value; }
        }

        /// <summary>
        /// ビタミンB2
        /// </summary>
        public double MokuVitaminB2
        {
            get { return mokuVitaminB2; }
            set { mokuVitaminB2 = value; }
        }

        /// <summary>
        /// ナイアシン
        /// </summary>
        public double MokuNiacin
        {
            get { return mokuNiacin; }
            set { mokuNiacin = value; }
        }

        /// <summary>
        /// ビタミンB6
        /// </summary>
        public double MokuVitaminB6
        {
            get { return mokuVitaminB6; }
            set { mokuVitaminB6 = value; }
        }

        /// <summary>
        /// 葉酸
        /// </summary>
        public double MokuFolicAcid
        {
            get { return mokuFolicAcid; }
            set { mokuFolicAcid = value; }
        }

        /// <summary>
        /// ビタミンB12
        /// </summary>
        public double MokuVitaminB12
        {
            get { return mokuVitaminB12; }
            set { mokuVitaminB12 = value; }
        }

        /// <summary>
        /// ビオチン
        /// </summary>
        public double MokuBiotin
        {
            get { return mokuBiotin; }
            set { mokuBiotin = value; }
        }

        /// <summary>
        /// クロム
        /// </summary>
        public double MokuChromium
        {
            get { return mokuChromium; }
            set { mokuChromium = value; }
        }

        /// <summary>
        /// モリブデン
        /// </summary>
        public double MokuMolybdenum
        {
            get { return mokuMolybdenum; }
            set { mokuMolybdenum = value; }
        }

        /// <summary>
        /// ヨウ素
        /// </summary>
        public double MokuIodine
        {
            get { return mokuIodine; }
            set { mokuIodine = value; }
        }

        /// <summary>
        /// パントテン酸
        /// </summary>
        public double MokuPantothenicAcid
        {
            get { return mokuPantothenicAcid; }
            set { mokuPantothenicAcid = value; }
        }

        /// <summary>
        /// ビタミンC
        /// </summary>
        public double MokuVitaminC
        {
            get { return mokuVitaminC; }
            set { mokuVitaminC = value; }
        }

        /// <summary>
        /// レチノール
        /// </summary>
        public double MokuRetinolEquivalance
        {
            // The property is spelled MokuRetinolEquivalance, but its backing field is
            // mokuRetinolEquivalence, the same spelling as the NutritionLevel_RetinolEquivalence
            // table above.
            get { return mokuRetinolEquivalence; }
            set { mokuRetinolEquivalence = value; }
        }

        /// <summary>
        /// ビタミンE
        /// </summary>
        public double MokuVitaminE
        {
            get { return mokuVitaminE; }
            set { mokuVitaminE = value; }
        }

        /// <summary>
        /// ビタミンD
        /// </summary>
        public double MokuVitaminD
        {
            get { return mokuVitaminD; }
            set { mokuVitaminD = value; }
        }

        /// <summary>
        /// ビタミンK
        /// </summary>
        public double MokuVitaminK
        {
            get { return mokuVitaminK; }
            set { mokuVitaminK = value; }
        }

        /// <summary>
        /// マグネシウム
        /// </summary>
        public double MokuMagnesium
        {
            get { return mokuMagnesium; }
            set { mokuMagnesium = value; }
        }

        /// <summary>
        /// カルシウム
        /// </summary>
        public double MokuCalcium
        {
            get { return mokuCalcium; }
            set { mokuCalcium = value; }
        }

        /// <summary>
        /// リン
        /// </summary>
        public double MokuPhosphorus
        {
            get { return mokuPhosphorus; }
            set { mokuPhosphorus = value; }
        }

        /// <summary>
        /// マンガン
        /// </summary>
        public double MokuManganese
        {
            get { return mokuManganese; }
            set { mokuManganese = value; }
        }

        /// <summary>
        /// 鉄
        /// </summary>
        public double MokuIron
        {
            get { return mokuIron; }
            set { mokuIron = value; }
        }

        /// <summary>
        /// 銅
        /// </summary>
        public double MokuCopper
        {
            get { return mokuCopper; }
            set { mokuCopper = value; }
        }

        /// <summary>
        /// 亜鉛
        /// </summary>
        public double MokuZinc
        {
            get { return mokuZinc; }
            set { mokuZinc = value; }
        }

        /// <summary>
        /// セレン
        /// </summary>
        public double MokuCeric
        {
            get { return mokuCeric; }
            set { mokuCeric = value; }
        }

        /// <summary>
        /// ナトリウム
        /// </summary>
        public double MokuSodium
        {
            get { return mokuSodium; }
            set { mokuSodium = value; }
        }

        /// <summary>
        /// カリウム
        /// </summary>
        public double MokuPotassium
        {
            get { return mokuPotassium; }
            set { mokuPotassium = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NutritionControlBalance()
        {
            // InitializeComponent must run before any property that touches radioButtonMale, the
            // masked text boxes, the combo boxes or c1FlexGrid1, because those controls are
            // created there.
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// The getter hands out the Select_Data array itself, so a caller that changes an element
        /// changes this control's selection state directly. The setter replaces the reference, so
        /// after a set the array need not keep the 36 entries it starts with.
        /// </summary>
        public bool[] SelectData
        {
            get { return Select_Data; }
            set { Select_Data = value; }
        }

        /// <summary>
        /// 活動度ID
        /// </summary>
        public int ActevDayId
        {
            // Plain pass-through to actevDayId, with no check against the items in comboBoxRousa.
            get { return actevDayId; }
            set { actevDayId = value; }
        }

        /// <summary>
        /// 読み込み中Flgを取得設定処理
        /// </summary>
        public bool isLoad
        {
            // Plain pass-through to isload; nothing shown here sets or reads it on its own, so its
            // meaning depends on the callers that toggle it.
            get { return isload; }
            set { isload = value; }
        }

        /// <summary>
        /// 画面性別選択取得処理
        /// </summary>
        /// <returns>性別選択</returns>
        public int Check_Sex
        {
            get
            {
                // Returns 1 only when the male button is checked. Any other state returns 2,
                // including the state where neither button is checked.
                if (radioButtonMale.Checked)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            set
            {
                // Only 1 selects male. Every other value, such as 0 or 3, selects female, so
                // callers should pass only 1 or 2.
                if (value == 1)
                {
                    radioButtonMale.Checked = true;
                }
                else
                {
                    radioButtonFeMale.Checked = true;
                }
            }
        }

        /// <summary>
        /// 体重（MaskedTextBox）取得処理
        /// </summary>
        /// <returns>体重（MaskedTextBox）</returns>
        public int Mask_Weight
        {
            get
            {
                // The weight is read from the masked box text through NMService.ConvertToInt each
                // time, so it always reflects what is on screen rather than a cached value.
                return NMService.ConvertToInt(maskedTextBoxWeight.Text);
            }
            set
            {
                // The setter writes the integer's plain decimal text into the masked box, and the
                // box's mask then governs how that text is shown.
                maskedTextBoxWeight.Text = value.ToString();
            }
        }

        /// <summary>
        /// 個人登録区分処理
        /// </summary>
        public bool PersonalKbn
        {
            // Plain pass-through to personalKbn, with no effect on any control when set.
            get { return personalKbn; }
            set { personalKbn = value; }
        }
        /// <summary>
        /// 身長（MaskedTextBox）取得処理
        /// </summary>
        /// <returns>身長（MaskedTextBox）</returns>
        public int Mask_Tall
        {
            get
            {
                // Height is read like weight: the current masked box text is converted through
                // NMService.ConvertToInt on every get.
                return NMService.ConvertToInt(maskedTextBoxTall.Text);
            }
            set
            {
                maskedTextBoxTall.Text = value.ToString();
            }
        }

        /// <summary>
        /// 年齢コンボ取得処理
        /// </summary>
        public int Combo_Age
        {
            get
            {
                // The getter converts the combo's displayed text, not its SelectedIndex, so a
                // typed age that matches no list item is still returned.
                return NMService.ConvertToInt(comboBoxAge.Text);
            }
            set
            {
                // The text is written first, and then, if an item exists at index value, that item
                // is selected. Selecting an item replaces the text just written, so the two agree
                // only when item i displays age i. For example, with 100 items, setting 30 selects
                // index 30. With 20 items, setting 30 leaves only the text "30". A negative value
                // passes the count check, and -1 clears the selection.
                comboBoxAge.Text = value.ToString();
                if (comboBoxAge.Items.Count > value)
                {
                    comboBoxAge.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// ロウ左コンボ取得処理
        /// </summary>
        /// <returns>ロウ左コンボ</returns>
        public int Combo_Rousa
        {
            get
            {
                // Unlike Combo_Age, this works on the selected position, not the text; it returns
                // -1 when nothing is selected.
                return comboBoxRousa.SelectedIndex;
            }
            set
            {
                // ComboBox rejects an index below -1 or at or beyond Items.Count with
                // ArgumentOutOfRangeException, so callers must keep values within the list.
                comboBoxRousa.SelectedIndex = value;
            }
        }

        #endregion

        #region 公開用メソッド
        /// <summary>
        /// グラフ更新処理
        /// </summary>
        public void ChartDsp()
        {
             // Public wrapper so that outside code can force a redraw after changing Moku targets
             // or other state without touching the grid.
             UpdateChart();
        }

        /// <summary>
        /// トマト成分
        /// </summary>
        public FoodIngredientTomato foodTomatoIngredient
        {
            // The getter always returns null; the value set is kept only in the
            // foodIngredientTomato field for use by the grid and by FattyCalculation.
            get { return null; }
            set
            {
                // RoundValue's result is stored, and a null result is swapped for a new
                // FoodIngredientTomato. This means the formatting calls below, and the fallback in
                // FattyCalculation, never dereference null.
                foodIngredientTomato = FoodIngredientTomatoManager.RoundValue(value);
                if (foodIngredientTomato == null)
                {
                    foodIngredientTomato = new FoodIngredientTomato();
                }
                // p_Format supplies a per-nutrient format string, so each grid cell shows the
                // decimal places configured for that nutrient.
                fstrIngredientTomato p_Format = new fstrIngredientTomato();
                // Rows 1 to 36 of column 3 map one-to-one to nutrients. Rows 7 and 8 are skipped
                // here because FattyCalculation writes the n-6 and n-3 totals there, so changing
                // this row layout means changing both places.
                c1FlexGrid1.SetData(1, 3, foodIngredientTomato.Calorie.ToString(p_Format.Calorie));
                c1FlexGrid1.SetData(2, 3, foodIngredientTomato.Moisture.ToString(p_Format.Moisture));
                c1FlexGrid1.SetData(3, 3, foodIngredientTomato.Protein.ToString(p_Format.Protein));
                c1FlexGrid1.SetData(4, 3, foodIngredientTomato.Fat.ToString(p_Format.Fat));
                c1FlexGrid1.SetData(5, 3, foodIngredientTomato.Carbohydrate.ToString(p_Format.Carbohydrate));
                c1FlexGrid1.SetData(6, 3, foodIngredientTomato.FattyAcidSaturation.ToString(p_Format.FattyAcidSaturation));
                c1FlexGrid1.SetData(9, 3, foodIngredientTomato.Cholestrol.ToString(p_Format.Cholestrol));
                c1FlexGrid1.SetData(10, 3, foodIngredientTomato.DietaryFiberGross.ToString(p_Format.DietaryFiberGross));
                c1FlexGrid1.SetData(11, 3, foodIngredientTomato.VitaminB1.ToString(p_Format.VitaminB1));
                c1FlexGrid1.SetData(12, 3, foodIngredientTomato.VitaminB2.ToString(p_Format.VitaminB2));
                c1FlexGrid1.SetData(13, 3, foodIngredientTomato.Niacin.ToString(p_Format.Niacin));
                c1FlexGrid1.SetData(14, 3, foodIngredientTomato.VitaminB6.ToString(p_Format.VitaminB6));
                c1FlexGrid1.SetData(15, 3, foodIngredientTomato.FolicAcid.ToString(p_Format.FolicAcid));
                c1FlexGrid1.SetData(16, 3, foodIngredientTomato.VitaminB12.ToString(p_Format.VitaminB12));
                c1FlexGrid1.SetData(17, 3, foodIngredientTomato.Piochin.ToString(p_Format.Piochin));
                c1FlexGrid1.SetData(18, 3, foodIngredientTomato.PantothenicAcid.ToString(p_Format.PantothenicAcid));
                c1FlexGrid1.SetData(19, 3, foodIngredientTomato.VitaminC.ToString(p_Format.VitaminC));
                c1FlexGrid1.SetData(20, 3, foodIngredientTomato.RetinolEquivalance.ToString(p_Format.RetinolEquivalance));
                c1FlexGrid1.SetData(21, 3, foodIngredientTomato.VitaminE.ToString(p_Format.VitaminE));
                c1FlexGrid1.SetData(22, 3, foodIngredientTomato.VitaminD.ToString(p_Format.VitaminD));
                c1FlexGrid1.SetData(23, 3, foodIngredientTomato.VitaminK.ToString(p_Format.VitaminK));
                c1FlexGrid1.SetData(24, 3, foodIngredientTomato.Magnesium.ToString(p_Format.Magnesium));
                c1FlexGrid1.SetData(25, 3, foodIngredientTomato.Calcium.ToString(p_Format.Calcium));
                c1FlexGrid1.SetData(26, 3, foodIngredientTomato.Phosphorus.ToString(p_Format.Phosphorus));
                c1FlexGrid1.SetData(27, 3, foodIngredientTomato.Chromium.ToString(p_Format.Chromium));
                c1FlexGrid1.SetData(28, 3, foodIngredientTomato.Moriputen.ToString(p_Format.Moriputen));
                c1FlexGrid1.SetData(29, 3, foodIngredientTomato.Manganese.ToString(p_Format.Manganese));
                c1FlexGrid1.SetData(30, 3, foodIngredientTomato.Iron.ToString(p_Format.Iron));
                c1FlexGrid1.SetData(31, 3, foodIngredientTomato.Copper.ToString(p_Format.Copper));
                c1FlexGrid1.SetData(32, 3, foodIngredientTomato.Zinc.ToString(p_Format.Zinc));
                c1FlexGrid1.SetData(33, 3, foodIngredientTomato.Selenium.ToString(p_Format.Selenium));
                c1FlexGrid1.SetData(34, 3, foodIngredientTomato.Iodine.ToString(p_Format.Iodine));
                c1FlexGrid1.SetData(35, 3, foodIngredientTomato.Sodium.ToString(p_Format.Sodium));
                c1FlexGrid1.SetData(36, 3, foodIngredientTomato.Potassium.ToString(p_Format.Potassium));

                // The redraw comes after every cell is written, so the chart is updated from the
                // full new set of values.
                UpdateChart();
            }
        }

        /// <summary>
        /// Applies targets and redraws: SetTarget(true) runs first, so that UpdateChart works from
        /// whatever SetTarget has just changed.
        /// </summary>
        public void MokuhyouDsp()
        {
            SetTarget(true);
            UpdateChart();
        }

        /// <summary>
        /// 脂肪成分
        /// </summary>
        public FoodIngredientFatty foodFattyIngredient
        {
            // Write-only in practice: the getter returns null, and the rounded value is kept in
            // foodIngredientFatty.
            get { return null; }
            set
            {
                // Same round-then-default pattern as the tomato setter, so FattyCalculation can
                // read foodIngredientFatty without a null check.
                foodIngredientFatty = FoodIngredientFattyManager.RoundValue(value);
                if (foodIngredientFatty == null)
                {
                    foodIngredientFatty = new FoodIngredientFatty();
                }
                fstrIngredientFatty p_Format = new fstrIngredientFatty();
                // FattyCalculation must run after foodIngredientFatty is assigned, because it
                // reads that field; it also reads whatever tomato data is currently held. The
                // chart is redrawn only after rows 7 and 8 are filled.
                FattyCalculation();
                UpdateChart();
            }
        }

        /// <summary>
        /// 脂肪酸計算処理
        /// </summary>
        private void FattyCalculation()
        {
            // Both totals start at zero. This matters for the fallback test below, which treats an
            // exact zero in both totals as "no fatty-acid data".
            double p_n6 = 0;
            double p_n3 = 0;

            // The n-6 total is the sum of six fatty-acid fields. For example, linoleic acid at 1.2
            // and arachidonic acid at 0.1, with the other four at 0, give 1.3.
            p_n6 = foodIngredientFatty.LinoleicAcid +
                foodIngredientFatty.ylinolenicAcid +
                foodIngredientFatty.IcosadienoicAcid +
                foodIngredientFatty.IcosatrienoicAcidn6 +
                foodIngredientFatty.ArachidonicAcid +
                foodIngredientFatty.DocosapentaenoicAcidn6;
            // The n-3 total is the sum of six other fatty-acid fields, built the same way as the
            // n-6 total.
            p_n3 = foodIngredientFatty.Linolenicacid +
                foodIngredientFatty.OctadecatetraenoicAcid +
                foodIngredientFatty.IcosatetraenoicAcid +
                foodIngredientFatty.IcosapentaenoicAcid +
                foodIngredientFatty.DocosapentaenoicAcidn3 +
                foodIngredientFatty.DocosahexaenoicAcid;
            //脂肪BGが未処置で成分が載ってない時必要なら計算する
            if (p_n6 == 0 && p_n3 == 0)
            {
                // The fallback is taken only when both totals are exactly zero. If either total is
                // nonzero, the fatty values are used as they are, even if the other total is zero.
                // When no tomato object has ever been set, the field is still null, and both
                // totals stay 0.
                if (foodIngredientTomato != null)
                {
                    // The fallback sums the same six n-6 members from the tomato ingredient. For
                    // example, linoleic acid 0.5 with the rest 0 gives p_n6 = 0.5.
                    p_n6 = foodIngredientTomato.LinoleicAcid +
                        foodIngredientTomato.YlinolenicAcid +
                        foodIngredientTomato.IcosadienoicAcid +
                        foodIngredientTomato.IcosatrienoicAcidn6 +
                        foodIngredientTomato.ArachidonicAcid +
                        foodIngredientTomato.DocosapentaenoicAcidn6;
                    // The n-3 fallback mirrors the fatty-based n-3 sum, using the tomato
                    // ingredient's members.
                    p_n3 = foodIngredientTomato.Linolenicacid +
                        foodIngredientTomato.OctadecatetraenoicAcid +
                        foodIngredientTomato.IcosatetraenoicAcid +
                        foodIngredientTomato.IcosapentaenoicAcid +
                        foodIngredientTomato.DocosapentaenoicAcidn3 +
                        foodIngredientTomato.DocosahexaenoicAcid;
                }
            }

            // Two helper objects are used together: p_TomatoUnformat gives the digit count passed
            // to MathService.Round, and p_TomatoFormat gives the display format string.
            fstrIngredientTomato p_TomatoFormat = new fstrIngredientTomato();
            fintIngredientTomato p_TomatoUnformat = new fintIngredientTomato();
            //小数点の点数はフォーマットに記載しているので、フォーマット設定しておく必要がある！！
            c1FlexGrid1.SetData(7, 3, MathService.Round(p_n6, p_TomatoUnformat.n6).ToString(p_TomatoFormat.n6));
            // Row 8 receives the n-3 total, rounded and formatted the same way as the n-6 total in
            // row 7.
            c1FlexGrid1.SetData(8, 3, MathService.Round(p_n3, p_TomatoUnformat.n3).ToString(p_TomatoFormat.n3));
        }

        /// <summary>
        /// アミノ酸成分
        /// </summary>
        public FoodIngredientAmino foodAminoIngredient
        {
            // The getter returns null; the rounded value lives in foodIngredientAmino.
            get { return null; }
            set
            {
                // Same round-then-default pattern as the other ingredient setters. Here no grid
                // cell is written, so the value reaches the screen only through the redraw below.
                foodIngredientAmino = FoodIngredientAminoManager.RoundValue(value);
                if (foodIngredientAmino == null)
                {
                    foodIngredientAmino = new FoodIngredientAmino();
                }
                fstrIngredientAmino p_Format = new fstrIngredientAmino();
                UpdateChart();
            }
        }

        /// <summary>
        /// 炭水化物成分
        /// </summary>
        public FoodIngredientCar foodCarIngredient
        {
            // The getter returns null; the rounded value is stored in the foodIngredientCare
            // field.
            get { return null; }
            set
            {
                // RoundValue's result replaces the stored object, and a null result becomes an
                // empty FoodIngredientCar, so later reads of foodIngredientCare need no null
                // check.
                foodIngredientCare = FoodIngredientCarManager.RoundValue(value);
                if (foodIngredientCare == null)
                {
                    foodIngredientCare = new FoodIngredientCar();
                }
                fstrIngredientCar p_Format = new fstrIngredientCar();
                // Only the chart is refreshed; grid column 3 is left as the tomato setter last
                // wrote it.
                UpdateChart();
            }
        }
        #endregion
    }
}
