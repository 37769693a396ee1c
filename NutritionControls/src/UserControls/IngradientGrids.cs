using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;
using NutritionService.Enums;

namespace NutritionControls.UserControls
{
    /// <summary>
    /// 食品成分計・材料明細：献立作成画面の右側。献立画面（一品・一食・一日）から渡された材料一覧の栄養量合計を
    /// 基準値と並べ、材料（目安量つき）、食品群目標に対する使用量、材料のアレルギーを表示する。
    /// 一覧は一品・一食・一日ごとに持ち、Display_Menu の一覧を表示する（…NoDisplay は持つだけ）。
    /// </summary>
    public partial class IngradientGrids : UserControl
    {
        /// <summary>栄養素の表示項目：FoodIngredientTomato と BalanceTargetData の項目名、表示名、単位、書式</summary>
        internal static readonly string[,] Nutrients =
        {
            { "Calorie", "エネルギー", "kcal", "0" },
            { "Protein", "たんぱく質", "g", "0.0" },
            { "Fat", "脂質", "g", "0.0" },
            { "FattyAcidSaturation", "飽和脂肪酸", "g", "0.00" },
            { "Cholestrol", "コレステロール", "mg", "0" },
            { "Carbohydrate", "炭水化物", "g", "0.0" },
            { "DietaryFiberGross", "食物繊維総量", "g", "0.0" },
            { "Sodium", "ナトリウム", "mg", "0" },
            { "Potassium", "カリウム", "mg", "0" },
            { "Calcium", "カルシウム", "mg", "0" },
            { "Magnesium", "マグネシウム", "mg", "0" },
            { "Phosphorus", "リン", "mg", "0" },
            { "Iron", "鉄", "mg", "0.0" },
            { "Zinc", "亜鉛", "mg", "0.0" },
            { "RetinolEquivalance", "レチノール活性当量", "µg", "0" },
            { "VitaminD", "ビタミンD", "µg", "0.0" },
            { "TocopherolAlpha", "α-トコフェロール", "mg", "0.0" },
            { "VitaminK", "ビタミンK", "µg", "0" },
            { "VitaminB1", "ビタミンB1", "mg", "0.00" },
            { "VitaminB2", "ビタミンB2", "mg", "0.00" },
            { "VitaminB6", "ビタミンB6", "mg", "0.00" },
            { "VitaminB12", "ビタミンB12", "µg", "0.0" },
            { "FolicAcid", "葉酸", "µg", "0" },
            { "VitaminC", "ビタミンC", "mg", "0" },
            { "SaltSuitableQuantity", "食塩相当量", "g", "0.0" },
        };

        private bool isLoad;
        private bool fillingCombo;
        private ItemCategory category;
        private string displayMenu = "";
        private List<OneItemMenuMeterialMaster> itemMeterial;
        private List<OneItemMenuMeterialMaster> mealMeterial;
        private List<OneItemMenuMeterialMaster> dayMeterial;
        private OneItemMenuMeterialMaster itemMenuMeterialMaster;
        private FoodIngredientTomato ingredientTomato;
        private List<AllergyFoodData> allergyFood;
        private List<KobetuAllergyData> mealKobetuAllergyList;
        private int balansGroupCode;
        private int mokuhyoGroupCode = 1;
        private int itemId;
        private BalanceTargetData balanceTarget;

        public IngradientGrids()
        {
            InitializeComponent();
            ctrlTomato.Rows.Count = Nutrients.GetLength(0) + 1;
            for (int i = 0; i < Nutrients.GetLength(0); i++)
            {
                ctrlTomato[i + 1, "Name"] = Nutrients[i, 1] + "(" + Nutrients[i, 2] + ")";
            }
        }

        #region 画面から設定される項目

        /// <summary>true で基準値・食品群の一覧を読み、表示中の一覧を計算し直す</summary>
        public bool IsLoad
        {
            get { return isLoad; }
            set
            {
                isLoad = value;
                if (value)
                {
                    FillCombos();
                    ShowMenu();
                }
            }
        }

        /// <summary>献立画面の種類。表示する一覧（Display_Menu）も同じ種類にする</summary>
        public ItemCategory Category
        {
            get { return category; }
            set
            {
                category = value;
                Display_Menu = value == ItemCategory.Day ? "Day" : value == ItemCategory.Meal ? "Meal" : "Item";
            }
        }

        /// <summary>表示する一覧："Item"、"Meal"、"Day"</summary>
        public string Display_Menu
        {
            get { return displayMenu; }
            set
            {
                displayMenu = value ?? "";
                ShowMenu();
            }
        }

        /// <summary>一品の材料一覧（設定すると表示する）</summary>
        public List<OneItemMenuMeterialMaster> ItemMeterial
        {
            get { return itemMeterial; }
            set { itemMeterial = value; ShowMenu(); }
        }

        /// <summary>一品の材料一覧（持つだけで表示しない）</summary>
        public List<OneItemMenuMeterialMaster> ItemMeterialNoDisplay
        {
            get { return itemMeterial; }
            set { itemMeterial = value; }
        }

        /// <summary>一食の材料一覧（設定すると表示する）</summary>
        public List<OneItemMenuMeterialMaster> MealMeterial
        {
            get { return mealMeterial; }
            set { mealMeterial = value; ShowMenu(); }
        }

        /// <summary>一食の材料一覧（持つだけで表示しない）</summary>
        public List<OneItemMenuMeterialMaster> MealMeterialNoDisplay
        {
            get { return mealMeterial; }
            set { mealMeterial = value; }
        }

        /// <summary>一日の材料一覧（設定すると表示する）</summary>
        public List<OneItemMenuMeterialMaster> DayMeterial
        {
            get { return dayMeterial; }
            set { dayMeterial = value; ShowMenu(); }
        }

        /// <summary>一日の材料一覧（持つだけで表示しない）</summary>
        public List<OneItemMenuMeterialMaster> DayMeterialNoDisplay
        {
            get { return dayMeterial; }
            set { dayMeterial = value; }
        }

        /// <summary>表示中の種類の材料一覧を置き換えて表示する</summary>
        public List<OneItemMenuMeterialMaster> OneItemMenuMeterialMasterList
        {
            get { return CurrentList(); }
            set
            {
                if (displayMenu == "Day") dayMeterial = value;
                else if (displayMenu == "Meal") mealMeterial = value;
                else itemMeterial = value;
                ShowMenu();
            }
        }

        /// <summary>材料の食品（重量つき）</summary>
        public List<FoodIngredient> FoodIndradientList { get; set; }

        /// <summary>選んだ材料。その栄養量を「選択」の列に表示する</summary>
        public OneItemMenuMeterialMaster ItemMenuMeterialMaster
        {
            get { return itemMenuMeterialMaster; }
            set { itemMenuMeterialMaster = value; ShowNutrients(); }
        }

        /// <summary>表示中の一覧の栄養量合計</summary>
        public FoodIngredientTomato IngredientTomato
        {
            get { return ingredientTomato; }
            set { ingredientTomato = value; ShowNutrients(); }
        }

        /// <summary>表示中の一覧のアミノ酸合計</summary>
        public FoodIngredientAmino IngredientAmino { get; set; }

        /// <summary>表示中の一覧の脂肪酸合計</summary>
        public FoodIngredientFatty IngredientFatty { get; set; }

        /// <summary>表示中の一覧の炭水化物合計</summary>
        public FoodIngredientCar IngredientCar { get; set; }

        /// <summary>材料のアレルギー</summary>
        public List<AllergyFoodData> AllergyFood
        {
            get { return allergyFood; }
            set { allergyFood = value; ShowAllergy(); }
        }

        /// <summary>献立に個別に登録したアレルギー食品</summary>
        public List<KobetuAllergyData> MealKobetuAllergyList
        {
            get { return mealKobetuAllergyList; }
            set { mealKobetuAllergyList = value; ShowAllergy(); }
        }

        /// <summary>栄養量と並べる基準値（BalanceTargetData のコード。0 は施設の基準値）</summary>
        public int BalansGroupCode
        {
            get { return balansGroupCode; }
            set
            {
                balansGroupCode = value;
                balanceTarget = null;
                SelectCombo(cboBalans, value);
                ShowNutrients();
            }
        }

        /// <summary>食品群目標のグループ（FoodKbnGroupMaster の ID）</summary>
        public int MokuhyoGroupCode
        {
            get { return mokuhyoGroupCode; }
            set
            {
                mokuhyoGroupCode = value;
                SelectCombo(cboMokuhyo, value);
                ShowFoodKbn();
            }
        }

        /// <summary>MokuhyoGroupCode と同じ</summary>
        public int MokuGroupCode
        {
            get { return MokuhyoGroupCode; }
            set { MokuhyoGroupCode = value; }
        }

        /// <summary>true で全ての一覧と表示を消す</summary>
        public bool Clear
        {
            get { return false; }
            set
            {
                if (!value) return;
                itemMeterial = null;
                mealMeterial = null;
                dayMeterial = null;
                itemMenuMeterialMaster = null;
                mealKobetuAllergyList = null;
                FoodIndradientList = null;
                ShowMenu();
            }
        }

        /// <summary>true で目安量（目安単位）の列を読み直す</summary>
        public bool LoadStandardUnit
        {
            get { return false; }
            set { if (value) ShowMaterials(); }
        }

        /// <summary>true で材料の単位の列を読み直す</summary>
        public bool LoadFoodUnit
        {
            get { return false; }
            set { if (value) ShowMaterials(); }
        }

        /// <summary>材料一覧の編集可否</summary>
        public bool IsEdit
        {
            get { return grdMaterial.AllowEditing; }
            set { grdMaterial.AllowEditing = value; }
        }

        /// <summary>栄養量一覧の編集可否</summary>
        public bool ctrlTomato_AllowEditing
        {
            get { return ctrlTomato.AllowEditing; }
            set { ctrlTomato.AllowEditing = value; }
        }

        /// <summary>食事の注意点</summary>
        public string MealMessage
        {
            get { return lblMealMessage.Text; }
            set { lblMealMessage.Text = value ?? ""; }
        }

        /// <summary>一品献立のID：設定すると、その献立の材料一覧を読んで表示する</summary>
        public int ItemId
        {
            get { return itemId; }
            set
            {
                itemId = value;
                if (value > 0) ItemMeterial = OneItemMenuMeterialMasterManager.GetList(NMService.isGroupId, value);
            }
        }
        public int MenuItemId { get; set; }
        public int MenuMealId { get; set; }
        public int MenuDayId { get; set; }
        /// <summary>献立区分（1 一日、2 一食、3 一品）</summary>
        public int MenuKbn { get; set; }
        public double NoOfPerson { get; set; }
        public int ScrapFlag { get; set; }
        public int WeightchangeFlag { get; set; }

        #endregion

        #region 表示

        private List<OneItemMenuMeterialMaster> CurrentList()
        {
            if (displayMenu == "Day") return dayMeterial;
            if (displayMenu == "Meal") return mealMeterial;
            return itemMeterial;
        }

        /// <summary>基準値と食品群グループの選択肢を読む</summary>
        private void FillCombos()
        {
            fillingCombo = true;
            cboBalans.Items.Clear();
            cboBalans.Items.Add(new ComboItem(0, "基準値"));
            foreach (BalanceTargetData data in BalanceTargetDataManager.GetListItem(true) ?? new List<BalanceTargetData>())
            {
                cboBalans.Items.Add(new ComboItem(data.BalanceTargetCode, data.Name));
            }
            cboMokuhyo.Items.Clear();
            foreach (FoodKbnGroupMaster group in FoodKbnGroupMasterManager.GetList(NMService.isGroupId) ?? new List<FoodKbnGroupMaster>())
            {
                cboMokuhyo.Items.Add(new ComboItem(group.FoodKbnGroupId, group.FoodKbnGroupName));
            }
            SelectCombo(cboBalans, balansGroupCode);
            SelectCombo(cboMokuhyo, mokuhyoGroupCode);
            fillingCombo = false;
        }

        private void SelectCombo(ComboBox combo, int value)
        {
            bool filling = fillingCombo;
            fillingCombo = true;
            ComboItem.Select(combo, value);
            fillingCombo = filling;
        }

        /// <summary>表示中の一覧の合計・アレルギーを計算して全ての表を表示する</summary>
        private void ShowMenu()
        {
            if (!isLoad) return;
            List<OneItemMenuMeterialMaster> list = CurrentList();
            if (list != null && list.Count > 0)
            {
                ingredientTomato = FoodIngredientTomatoManager.GetItem(list, 1, 1);
                IngredientAmino = FoodIngredientAminoManager.GetItem(list, 1, 1);
                IngredientFatty = FoodIngredientFattyManager.GetItem(list, 1, 1);
                IngredientCar = FoodIngredientCarManager.GetItem(list, 1, 1);
                allergyFood = FoodAllergyDataManager.GetItemFootAllergy(list);
            }
            else
            {
                ingredientTomato = null;
                IngredientAmino = null;
                IngredientFatty = null;
                IngredientCar = null;
                allergyFood = null;
            }
            ShowMaterials();
            ShowNutrients();
            ShowFoodKbn();
            ShowAllergy();
        }

        /// <summary>材料：食品番号、材料名、使用量、目安量（目安単位を表示する設定のとき）</summary>
        private void ShowMaterials()
        {
            if (!isLoad) return;
            List<OneItemMenuMeterialMaster> list = CurrentList() ?? new List<OneItemMenuMeterialMaster>();
            grdMaterial.Cols["StandardUnit"].Visible = NMService.isSunitDsp;
            grdMaterial.Rows.Count = list.Count + 1;
            for (int i = 0; i < list.Count; i++)
            {
                OneItemMenuMeterialMaster m = list[i];
                grdMaterial[i + 1, "FoodNumber"] = m.FoodNumber;
                grdMaterial[i + 1, "FoodName"] = m.IngredientName;
                grdMaterial[i + 1, "QuantityConsumed"] = m.QuantityConsumed;
                FoodStandardUnit unit = NMService.isSunitDsp && !string.IsNullOrEmpty(m.FoodNumber) ? FoodStandardUnitManager.GetItem(m.FoodNumber, m.QuantityConsumed) : null;
                grdMaterial[i + 1, "StandardUnit"] = unit != null ? unit.PerUnit + " " + unit.DisplayUnit : "";
            }
        }

        /// <summary>栄養素：合計、基準値、選んだ材料の量</summary>
        private void ShowNutrients()
        {
            if (!isLoad) return;
            if (balanceTarget == null) balanceTarget = BalanceTargetDataManager.GetItem(balansGroupCode, "");
            FoodIngredientTomato selected = itemMenuMeterialMaster != null && !string.IsNullOrEmpty(itemMenuMeterialMaster.FoodNumber)
                ? FoodIngredientTomatoManager.GetItem(itemMenuMeterialMaster) : null;
            for (int i = 0; i < Nutrients.GetLength(0); i++)
            {
                ctrlTomato[i + 1, "Total"] = Value(ingredientTomato, i);
                ctrlTomato[i + 1, "Target"] = Value(balanceTarget, i);
                ctrlTomato[i + 1, "Selected"] = Value(selected, i);
            }
            lblSelected.Text = itemMenuMeterialMaster != null ? "選択：" + itemMenuMeterialMaster.IngredientName : "";
        }

        private static string Value(object data, int row)
        {
            if (data == null) return "";
            double value = Convert.ToDouble(data.GetType().GetProperty(Nutrients[row, 0]).GetValue(data, null));
            return value.ToString(Nutrients[row, 3]);
        }

        /// <summary>食品群目標：選んだグループの区分ごとの目標量と、表示中の一覧の使用量</summary>
        private void ShowFoodKbn()
        {
            if (!isLoad) return;
            List<FoodGroup> kbns = FoodKbnMokuhyoManager.GetNameMokuList(NMService.isGroupId, mokuhyoGroupCode) ?? new List<FoodGroup>();
            Dictionary<int, double> used = new Dictionary<int, double>();
            if (mokuhyoGroupCode >= 1 && mokuhyoGroupCode <= 20)
            {
                foreach (OneItemMenuMeterialMaster m in CurrentList() ?? new List<OneItemMenuMeterialMaster>())
                {
                    FoodIngredient food = string.IsNullOrEmpty(m.FoodNumber) ? null : FoodIngredientManager.GetItem(m.FoodNumber);
                    if (food == null || food.FoodKbnID == null) continue;
                    int kbn = food.FoodKbnID[mokuhyoGroupCode - 1];
                    used[kbn] = (used.ContainsKey(kbn) ? used[kbn] : 0) + m.QuantityConsumed;
                }
            }
            grdFoodKbn.Rows.Count = kbns.Count + 1;
            for (int i = 0; i < kbns.Count; i++)
            {
                grdFoodKbn[i + 1, "FoodKbnName"] = kbns[i].FoodGroupName;
                grdFoodKbn[i + 1, "Mokuhyo"] = kbns[i].Mokuhyou;
                grdFoodKbn[i + 1, "Used"] = used.ContainsKey(kbns[i].FoodGroupID) ? used[kbns[i].FoodGroupID] : 0;
            }
        }

        /// <summary>アレルギー：材料のアレルギー分類と、献立に個別に登録した食品</summary>
        private void ShowAllergy()
        {
            if (!isLoad) return;
            List<string[]> rows = new List<string[]>();
            foreach (AllergyFoodData a in allergyFood ?? new List<AllergyFoodData>())
            {
                rows.Add(new[] { a.FoodName, a.AllergyName });
            }
            foreach (KobetuAllergyData k in mealKobetuAllergyList ?? new List<KobetuAllergyData>())
            {
                rows.Add(new[] { k.FoodName, "個別登録" });
            }
            grdAllergy.Rows.Count = rows.Count + 1;
            for (int i = 0; i < rows.Count; i++)
            {
                grdAllergy[i + 1, "FoodName"] = rows[i][0];
                grdAllergy[i + 1, "AllergyName"] = rows[i][1];
            }
        }

        #endregion

        private void cboBalans_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fillingCombo || cboBalans.SelectedIndex < 0) return;
            BalansGroupCode = ComboItem.Selected(cboBalans);
        }

        private void cboMokuhyo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fillingCombo || cboMokuhyo.SelectedIndex < 0) return;
            MokuhyoGroupCode = ComboItem.Selected(cboMokuhyo);
        }
    }
}
