/*
 * Holds one food's nutrient values as properties, mostly doubles, and derives ratios and
 * equivalents from them. The parameterless constructor zeroes the measured values and sets the
 * derived ratios to null, while the copy constructor duplicates another instance property by
 * property. GetValue and SetValue reach properties by name through reflection, using the same
 * item-code strings that Calc accepts and returns. After changing one item, a caller can pass its
 * name to Calc, which recomputes only the values that depend on it and lists the recomputed
 * property names for reading back with GetValue. FoodIngredientManager.GetFoodIngredientData
 * attaches an instance to FoodIngredient as FoodTomato.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AltaLor.Classes;

namespace AltaLor
{
    /// <summary>
    /// The nullable doubles set by Calc (CerealsCalorieRate, AnimalProteinRate, PFC_P, PFC_F,
    /// PFC_C) hold null when their denominator is zero. This keeps a zero percentage distinct from
    /// having no value.
    /// </summary>
    public class FoodIngredientTomato
    {
        #region プロパティ

        /// <summary>
        /// 食材ID
        /// </summary>
        public int FoodId { get; set; }

        /// <summary>
        /// 食品番号
        /// </summary>
        public string FoodNumber { get; set; }

        /// <summary>
        /// エネルギー
        /// </summary>
        public double Calorie { get; set; }

        /// <summary>
        /// エネルギー(kj)
        /// </summary>
        public double CalorieKJ { get; set; }

        /// <summary>
        /// 水分
        /// </summary>
        public double Moisture { get; set; }

        /// <summary>
        /// たんぱく質
        /// </summary>
        public double Protein { get; set; }

        /// <summary>
        /// 脂質
        /// </summary>
        public double Fat { get; set; }

        /// <summary>
        /// 炭水化物
        /// </summary>
        public double CarboHydrate { get; set; }

        /// <summary>
        /// 灰分
        /// </summary>
        public double Ash { get; set; }

        /// <summary>
        /// ナトリウム
        /// </summary>
        public double Sodium { get; set; }

        /// <summary>
        /// カリウム
        /// </summary>
        public double Potassium { get; set; }

        /// <summary>
        /// カルシウム
        /// </summary>
        public double Calcium { get; set; }

        /// <summary>
        /// マグネシウム
        /// </summary>
        public double Magnesium { get; set; }

        /// <summary>
        /// リン
        /// </summary>
        public double Phosphorus { get; set; }

        /// <summary>
        /// 鉄
        /// </summary>
        public double Iron { get; set; }

        /// <summary>
        /// 亜鉛
        /// </summary>
        public double Zinc { get; set; }

        /// <summary>
        /// 銅
        /// </summary>
        public double Copper { get; set; }

        /// <summary>
        /// レチノール
        /// </summary>
        public double Retinol { get; set; }

        /// <summary>
        /// カロテン
        /// </summary>
        public double Carotin { get; set; }

        /// <summary>
        /// レチノール当量
        /// </summary>
        public double RetinolEquivalance { get; set; }

        /// <summary>
        /// ビタミンD
        /// </summary>
        public double VitaminD { get; set; }

        /// <summary>
        /// ビタミンK
        /// </summary>
        public double VitaminK { get; set; }

        /// <summary>
        /// ビタミンB1
        /// </summary>
        public double VitaminB1 { get; set; }

        /// <summary>
        /// ビタミンB2
        /// </summary>
        public double VitaminB2 { get; set; }

        /// <summary>
        /// ナイアシン
        /// </summary>
        public double Niacin { get; set; }

        /// <summary>
        /// ナイアシン当量
        /// </summary>
        public double NiacinEquivalent { get; set; }

        /// <summary>
        /// ビタミンB6
        /// </summary>
        public double VitaminB6 { get; set; }

        /// <summary>
        /// ビタミンB12
        /// </summary>
        public double VitaminB12 { get; set; }

        /// <summary>
        /// 葉酸
        /// </summary>
        public double FolicAcid { get; set; }

        /// <summary>
        /// パントテン酸
        /// </summary>
        public double PantothenicAcid { get; set; }

        /// <summary>
        /// ビタミンC
        /// </summary>
        public double VitaminC { get; set; }

        /// <summary>
        /// 飽和脂肪酸
        /// </summary>
        public double FattyAcidSaturation { get; set; }

        /// <summary>
        /// 一価不飽和脂肪酸
        /// </summary>
        public double FattyAcidMonobalency { get; set; }

        /// <summary>
        /// 多価不飽和脂肪酸
        /// </summary>
        public double FattyAcidPolyvalence { get; set; }

        /// <summary>
        /// コレステロール
        /// </summary>
        public double Cholestrol { get; set; }

        /// <summary>
        /// 食物繊維総量
        /// </summary>
        public double DietaryFiberGross { get; set; }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        public double SaltSuitableQuantity { get; set; }

        /// <summary>
        /// マンガン
        /// </summary>
        public double Manganese { get; set; }

        /// <summary>
        /// 緑黄色野菜フラグ
        /// </summary>
        public int GreenAndYellowVegetableFlag { get; set; }

        /// <summary>
        /// Flag1 to Flag5, Comment1 and Comment2 get no derived logic here. The constructor gives
        /// them 0 or empty strings, and the copy constructor carries them across unchanged. Because
        /// they are int and string, GetValue can read them, but SetValue cannot write a non-null
        /// value to them, since it always converts to double.
        /// </summary>
        public int Flag1 { get; set; }

        public int Flag2 { get; set; }

        public int Flag3 { get; set; }

        public int Flag4 { get; set; }

        public int Flag5 { get; set; }

        public string Comment1 { get; set; }

        public string Comment2 { get; set; }

        /// <summary>
        /// カロテン・アルファ
        /// </summary>
        public double CarotinAlpha { get; set; }

        /// <summary>
        /// カロテン・ベータ
        /// </summary>
        public double CarotinBeta { get; set; }

        /// <summary>
        /// クリプトキサンチン
        /// </summary>
        public double Criptokisantin { get; set; }

        /// <summary>
        /// β-カロテン当量
        /// </summary>
        public double BetaCarotinEquivalence { get; set; }

        /// <summary>
        /// トコフェロール・アルファ
        /// </summary>
        public double TocopherolAlpha { get; set; }

        /// <summary>
        /// トコフェロール・ベータ
        /// </summary>
        public double TocopherolBeta { get; set; }

        /// <summary>
        /// トコフェロール・ガンマ
        /// </summary>
        public double TocopherolGamma { get; set; }

        /// <summary>
        /// トコフェロール・デルタ
        /// </summary>
        public double TocopherolDelta { get; set; }

        /// <summary>
        /// アミノ酸組成によるたんぱく質
        /// </summary>
        public double AminoAcidProtein { get; set; }

        /// <summary>
        /// トリアシルグリセロール当量
        /// </summary>
        public double Triacylglycerol { get; set; }

        /// <summary>
        /// ヨウ素
        /// </summary>
        public double Iodine { get; set; }

        /// <summary>
        /// セレン
        /// </summary>
        public double Selenium { get; set; }

        /// <summary>
        /// クロム
        /// </summary>
        public double Chromium { get; set; }

        /// <summary>
        /// モリブデン
        /// </summary>
        public double Moriputen { get; set; }

        /// <summary>
        /// ピオチン
        /// </summary>
        public double Piochin { get; set; }

        /// <summary>
        /// 有機酸(LM)
        /// </summary>
        public double Choavlm { get; set; }

        /// <summary>
        /// アルコール(LA)
        /// </summary>
        public double Alc { get; set; }

        /// <summary>
        /// 窒素(LN)
        /// </summary>
        public double Nitra { get; set; }

        /// <summary>
        /// テオブロミン(LK)
        /// </summary>
        public double Thebrn { get; set; }

        /// <summary>
        /// カフェイン(LC)
        /// </summary>
        public double Caffn { get; set; }

        /// <summary>
        /// タンニン(LT)
        /// </summary>
        public double Tan { get; set; }

        /// <summary>
        /// ポリフェノール(LP)
        /// </summary>
        public double Polyphent { get; set; }

        /// <summary>
        /// 酢酸(LS)
        /// </summary>
        public double Aceac { get; set; }

        /// <summary>
        /// 調理油
        /// </summary>
        public double CookingOil { get; set; }

        /// <summary>
        /// 有機酸
        /// </summary>
        public double Oa { get; set; }

        /// <summary>
        /// 可食部重量変化
        /// </summary>
        public double WeightChange { get; set; }

        /// <summary>
        /// SU利用可能炭水化物
        /// </summary>
        public double Situryoutansui { get; set; }

        /// <summary>
        /// 差引き利用可能炭水化物
        /// </summary>
        public double Sasihikitansui { get; set; }

        /// <summary>
        /// アルコール
        /// </summary>
        public double toualc { get; set; }

        /// <summary>
        /// 糖質
        /// </summary>
        public double Tousitu { get; set; }

        /// <summary>
        /// 穀類(非基原食品)からのSE
        /// </summary>
        public double CerealsCalorie { get; set; }

        /// <summary>
        /// 穀類エネルギー/エネルギー
        /// </summary>
        public double? CerealsCalorieRate { get; set; }

        /// <summary>
        /// 動物性たんぱく質
        /// </summary>
        public double AnimalProtein { get; set; }

        /// <summary>
        /// 動物性たんぱく質/たんぱく質
        /// </summary>
        public double? AnimalProteinRate { get; set; }

        /// <summary>
        /// 糖質
        /// </summary>
        public double tousitu { get; set; }

        /// <summary>
        /// SMP比
        /// </summary>
        public string SMP { get; set; }

        /// <summary>
        /// PS比
        /// </summary>
        public string PS { get; set; }

        /// <summary>
        /// PFC熱量比-P
        /// </summary>
        public double? PFC_P { get; set; }

        /// <summary>
        /// PFC熱量比-F
        /// </summary>
        public double? PFC_F { get; set; }

        /// <summary>
        /// PFC熱量比-C
        /// </summary>
        public double? PFC_C { get; set; }

        /// <summary>
        /// n-6系
        /// </summary>
        public double N6 { get; set; }

        /// <summary>
        /// n-3系
        /// </summary>
        public double N3 { get; set; }

        /// <summary>
        /// n-6系/n-3系
        /// </summary>
        public double? N6N3 { get; set; }

        /// <summary>
        /// 穀類対象
        /// </summary>
        public bool IsCereals { get; set; }

        /// <summary>
        /// 動物性たんぱく質対象
        /// </summary>
        public bool IsAnimal { get; set; }

        /// <summary>
        /// DHA(ドコサヘキサエン酸)
        /// </summary>
        public double DocosahexaenoicAcid { get; set; }

        /// <summary>
        /// DPAn−6(ドコサペンタエン酸n−6系)
        /// </summary>
        public double DocosapentaenoicAcidn6 { get; set; }

        /// <summary>
        /// DPA(ドコサペンタエン酸n−3系)
        /// </summary>
        public double DocosapentaenoicAcidn3 { get; set; }

        /// <summary>
        /// イコサテトラエン酸
        /// </summary>
        public double IcosatetraenoicAcid { get; set; }

        /// <summary>
        /// イコサトリエン酸
        /// </summary>
        public double IcosatrienoicAcid { get; set; }

        /// <summary>
        /// イコサトリエン酸n-3系
        /// </summary>
        public double IcosatrienoicAcidn3 { get; set; }

        /// <summary>
        /// エイコサペンタエン酸
        /// </summary>
        public double IcosapentaenoicAcid { get; set; }

        /// <summary>
        /// オクタデカテトラエン酸
        /// </summary>
        public double OctadecatetraenoicAcid { get; set; }

        /// <summary>
        /// α-リノレン酸
        /// </summary>
        public double Linolenicacid { get; set; }

        /// <summary>
        /// アラキドン酸
        /// </summary>
        public double ArachidonicAcid { get; set; }

        /// <summary>
        /// イコサジエン酸
        /// </summary>
        public double IcosadienoicAcid { get; set; }

        /// <summary>
        /// γ-リノレン酸
        /// </summary>
        public double YlinolenicAcid { get; set; }

        /// <summary>
        /// リノール酸
        /// </summary>
        public double LinoleicAcid { get; set; }

        #endregion
        #region コンストラクタ・デストラクタ

        /// <summary>
        ///　コンストラクタ
        /// </summary>
        public FoodIngredientTomato()
        {
            //条件セット
            this.FoodId = 0;
            // Measured values start at 0. Properties not assigned in this constructor, such as
            // FoodNumber and the individual fatty acids from DocosahexaenoicAcid onward, keep the
            // C# defaults: null for the string and 0 for the doubles.
            this.Calorie = 0;
            this.CalorieKJ = 0;
            this.Moisture = 0;
            this.Protein = 0;
            this.Fat = 0;
            this.CarboHydrate = 0;
            this.Ash = 0;
            this.Sodium = 0;
            this.Potassium = 0;
            this.Calcium = 0;
            this.Magnesium = 0;
            this.Phosphorus = 0;
            this.Iron = 0;
            this.Zinc = 0;
            this.Copper = 0;
            this.Retinol = 0;
            this.Carotin = 0;
            this.RetinolEquivalance = 0;
            this.VitaminD = 0;
            this.VitaminK = 0;
            this.VitaminB1 = 0;
            this.VitaminB2 = 0;
            this.Niacin = 0;
            this.NiacinEquivalent = 0;
            this.VitaminB6 = 0;
            this.VitaminB12 = 0;
            this.FolicAcid = 0;
            this.PantothenicAcid = 0;
            this.VitaminC = 0;
            this.FattyAcidSaturation = 0;
            this.FattyAcidMonobalency = 0;
            this.FattyAcidPolyvalence = 0;
            this.Cholestrol = 0;
            this.DietaryFiberGross = 0;
            this.SaltSuitableQuantity = 0;
            this.Manganese = 0;
            this.GreenAndYellowVegetableFlag = 0;
            this.Flag1 = 0;
            this.Flag2 = 0;
            this.Flag3 = 0;
            this.Flag4 = 0;
            this.Flag5 = 0;
            // The comments start as empty strings, not null, so reading them needs no null check
            // after default construction.
            this.Comment1 = "";
            this.Comment2 = "";
            this.CarotinAlpha = 0;
            this.CarotinBeta = 0;
            this.Criptokisantin = 0;
            this.BetaCarotinEquivalence = 0;
            this.TocopherolAlpha = 0;
            this.TocopherolBeta = 0;
            this.TocopherolGamma = 0;
            this.TocopherolDelta = 0;
            this.AminoAcidProtein = 0;
            this.Triacylglycerol = 0;
            this.Iodine = 0;
            this.Selenium = 0;
            this.Chromium = 0;
            this.Moriputen = 0;
            this.Piochin = 0;
            this.Choavlm = 0;
            this.Alc = 0;
            this.Nitra = 0;
            this.Thebrn = 0;
            this.Caffn = 0;
            this.Tan = 0;
            this.Polyphent = 0;
            this.Aceac = 0;
            this.CookingOil = 0;
            this.Oa = 0;
            this.WeightChange = 0;
            this.Situryoutansui = 0;
            this.Sasihikitansui = 0;
            this.toualc = 0;
            this.Tousitu = 0;
            this.CerealsCalorie = 0;
            // The derived ratios start as null, not 0, until Calc fills them. The SMP and PS
            // strings also start as null.
            this.CerealsCalorieRate = null;
            this.AnimalProtein = 0;
            this.AnimalProteinRate = null;
            this.tousitu = 0;
            this.SMP = null;
            this.PS = null;
            this.PFC_P = null;
            this.PFC_F = null;
            this.PFC_C = null;
            this.N6 = 0;
            this.N3 = 0;
            this.N6N3 = null;
            // Unlike the numeric defaults, both flags start as true.
            this.IsCereals = true;
            this.IsAnimal = true;
        }

        /// <summary>
        /// FoodIngredientヴィアをコピーしたときのコンストラクタ
        /// </summary>
        public FoodIngredientTomato(FoodIngredientTomato tmp)
        {
            // Copies each value from tmp, which must not be null because its properties are read
            // straight away. Doubles, ints, bools and nullable doubles are value types, so later
            // changes to tmp don't reach the copy, and the strings it shares are immutable.
            this.FoodId = tmp.FoodId;
            this.Calorie = tmp.Calorie;
            this.CalorieKJ = tmp.CalorieKJ;
            this.Moisture = tmp.Moisture;
            this.Protein = tmp.Protein;
            this.Fat = tmp.Fat;
            this.CarboHydrate = tmp.CarboHydrate;
            this.Ash = tmp.Ash;
            this.Sodium = tmp.Sodium;
            this.Potassium = tmp.Potassium;
            this.Calcium = tmp.Calcium;
            this.Magnesium = tmp.Magnesium;
            this.Phosphorus = tmp.Phosphorus;
            this.Iron = tmp.Iron;
            this.Zinc = tmp.Zinc;
            this.Copper = tmp.Copper;
            this.Retinol = tmp.Retinol;
            this.Carotin = tmp.Carotin;
            this.RetinolEquivalance = tmp.RetinolEquivalance;
            this.VitaminD = tmp.VitaminD;
            this.VitaminK = tmp.VitaminK;
            this.VitaminB1 = tmp.VitaminB1;
            this.VitaminB2 = tmp.VitaminB2;
            this.Niacin = tmp.Niacin;
            this.NiacinEquivalent = tmp.NiacinEquivalent;
            this.VitaminB6 = tmp.VitaminB6;
            this.VitaminB12 = tmp.VitaminB12;
            this.FolicAcid = tmp.FolicAcid;
            this.PantothenicAcid = tmp.PantothenicAcid;
            this.VitaminC = tmp.VitaminC;
            this.FattyAcidSaturation = tmp.FattyAcidSaturation;
            this.FattyAcidMonobalency = tmp.FattyAcidMonobalency;
            this.FattyAcidPolyvalence = tmp.FattyAcidPolyvalence;
            this.Cholestrol = tmp.Cholestrol;
            this.DietaryFiberGross = tmp.DietaryFiberGross;
            this.SaltSuitableQuantity = tmp.SaltSuitableQuantity;
            this.Manganese = tmp.Manganese;
            this.GreenAndYellowVegetableFlag = tmp.GreenAndYellowVegetableFlag;
            this.Flag1 = tmp.Flag1;
            this.Flag2 = tmp.Flag2;
            this.Flag3 = tmp.Flag3;
            this.Flag4 = tmp.Flag4;
            this.Flag5 = tmp.Flag5;
            this.Comment1 = tmp.Comment1;
            this.Comment2 = tmp.Comment2;
            this.CarotinAlpha = tmp.CarotinAlpha;
            this.CarotinBeta = tmp.CarotinBeta;
            this.Criptokisantin = tmp.Criptokisantin;
            this.BetaCarotinEquivalence = tmp.BetaCarotinEquivalence;
            this.TocopherolAlpha = tmp.TocopherolAlpha;
            this.TocopherolBeta = tmp.TocopherolBeta;
            this.TocopherolGamma = tmp.TocopherolGamma;
            this.TocopherolDelta = tmp.TocopherolDelta;
            this.AminoAcidProtein = tmp.AminoAcidProtein;
            this.Triacylglycerol = tmp.Triacylglycerol;
            this.Iodine = tmp.Iodine;
            this.Selenium = tmp.Selenium;
            this.Chromium = tmp.Chromium;
            this.Moriputen = tmp.Moriputen;
            this.Piochin = tmp.Piochin;
            this.Choavlm = tmp.Choavlm;
            this.Alc = tmp.Alc;
            this.Nitra = tmp.Nitra;
            this.Thebrn = tmp.Thebrn;
            this.Caffn = tmp.Caffn;
            this.Tan = tmp.Tan;
            this.Polyphent = tmp.Polyphent;
            this.Aceac = tmp.Aceac;
            this.CookingOil = tmp.CookingOil;
            this.Oa = tmp.Oa;
            this.WeightChange = tmp.WeightChange;
            this.Situryoutansui = tmp.Situryoutansui;
            this.Sasihikitansui = tmp.Sasihikitansui;
            this.toualc = tmp.toualc;
            this.tousitu = tmp.Tousitu;
            this.Tousitu = tmp.Tousitu;
            this.CerealsCalorie = tmp.CerealsCalorie;
            this.CerealsCalorieRate = tmp.CerealsCalorieRate;
            this.AnimalProtein = tmp.AnimalProtein;
            this.AnimalProteinRate = tmp.AnimalProteinRate;
            this.tousitu = tmp.Tousitu;
            this.SMP = tmp.SMP;
            this.PS = tmp.PS;
            this.PFC_P = tmp.PFC_P;
            this.PFC_F = tmp.PFC_F;
            this.PFC_C = tmp.PFC_C;
            this.N6 = tmp.N6;
            this.N3 = tmp.N3;
            this.N6N3 = tmp.N6N3;
            this.IsCereals = tmp.IsCereals;
            this.IsAnimal = tmp.IsAnimal;
            this.DocosahexaenoicAcid = tmp.DocosahexaenoicAcid;
            this.DocosapentaenoicAcidn6 = tmp.DocosapentaenoicAcidn6;
            this.DocosapentaenoicAcidn3 = tmp.DocosapentaenoicAcidn3;
            this.IcosatetraenoicAcid = tmp.IcosatetraenoicAcid;
            this.IcosatrienoicAcid = tmp.IcosatrienoicAcid;
            this.IcosatrienoicAcidn3 = tmp.IcosatrienoicAcidn3;
            this.IcosapentaenoicAcid = tmp.IcosapentaenoicAcid;
            this.OctadecatetraenoicAcid = tmp.OctadecatetraenoicAcid;
            this.Linolenicacid = tmp.Linolenicacid;
            this.ArachidonicAcid = tmp.ArachidonicAcid;
            this.IcosadienoicAcid = tmp.IcosadienoicAcid;
            this.YlinolenicAcid = tmp.YlinolenicAcid;
            this.LinoleicAcid = tmp.LinoleicAcid;
        }

        /// <summary>
        /// プロパティ名から値を取得します
        /// </summary>
        /// <param name="itemCode">プロパティ名</param>
        /// <returns>プロパティ値</returns>
        public object GetValue(string itemCode)
        {
            // Type.GetProperty matches a public property name exactly, including case, so
            // "Tousitu" and "tousitu" reach two different properties. A name with no match gives
            // null, and the next line then throws NullReferenceException. The value comes back
            // boxed, for example as a double, or as null for an unset double?.
            PropertyInfo methodInfo = typeof(FoodIngredientTomato).GetProperty(itemCode);
            return methodInfo.GetValue(this);
        }

        /// <summary>
        /// プロパティ名から値を設定します
        /// </summary>
        /// <param name="itemCode">プロパティ名</param>
        /// <param name="value">設定値</param>
        public void SetValue(string itemCode, object value)
        {
            // Uses the same exact, case-sensitive name lookup as GetValue, so an unknown name also
            // fails with NullReferenceException.
            PropertyInfo methodInfo = typeof(FoodIngredientTomato).GetProperty(itemCode);

            // Null is passed through unconverted, which is how a nullable ratio such as PFC_P, or
            // the SMP and PS strings, can be cleared.
            if (value == null)
            {
                methodInfo.SetValue(this, value);
                return;
            }

            methodInfo.SetValue(this, Convert.ToDouble(value));
        }

        /// <summary>
        /// 再計算を行います
        /// </summary>
        /// <param name="itemCode">計算処理区分</param>
        /// <returns>再算出項目名</returns>
        public List<string> Calc(string itemCode = "")
        {
            // Collects, in computation order, the name of every property written below. The
            // default "" matches every block, so Calc() recomputes all derived values. A specific
            // name runs only the blocks that list it, and matching is case-sensitive. A null or
            // unknown name matches no block and returns an empty list.
            List<string> reCalcItemCode = new List<string>();

            /**
             * 穀類エネルギー/エネルギー計算
             **/
            if (Array.IndexOf(new string[] { "", "Calorie", "CerealsCalorie" }, itemCode) > -1)
            {
                // A Calorie that MathService.IsZero treats as zero gives null instead of a
                // division by zero.
                if (MathService.IsZero(this.Calorie))
                {
                    this.CerealsCalorieRate = null;
                }
                else
                {
                    // Gives the share of energy from cereals as a percentage. For example,
                    // CerealsCalorie 50 with Calorie 200 gives 50 / 200 * 100 = 25.
                    this.CerealsCalorieRate = this.CerealsCalorie / this.Calorie * 100;
                }

                // The name is listed whether the rate became a number or null.
                reCalcItemCode.Add("CerealsCalorieRate");

            }

            /**
             * 動物性たんぱく質/たんぱく質計算
             **/
            if (Array.IndexOf(new string[] { "", "Protein", "AnimalProtein" }, itemCode) > -1)
            {
                // A zero Protein gives null in the same way as a zero Calorie above.
                if (MathService.IsZero(this.Protein))
                {
                    this.AnimalProteinRate = null;
                }
                else
                {
                    // For example, AnimalProtein 6 with Protein 24 gives 6 / 24 * 100 = 25.
                    this.AnimalProteinRate = this.AnimalProtein / this.Protein * 100;
                }

                reCalcItemCode.Add("AnimalProteinRate");

            }

            // This block runs for any of the three carotenoids or for "". A change to Retinol
            // alone does not trigger it.
            if (Array.IndexOf(new string[] { "", "CarotinBeta", "CarotinAlpha", "Criptokisantin" }, itemCode) > -1)
            {
                // CarotinAlpha and Criptokisantin count at half weight, so Beta 120, Alpha 40 and
                // Criptokisantin 20 give 120 + 20 + 10 = 150. The property is overwritten, so any
                // value set earlier through SetValue is replaced.
                this.BetaCarotinEquivalence = this.CarotinBeta + this.CarotinAlpha * 1d / 2d + this.Criptokisantin * 1d / 2d;
                reCalcItemCode.Add("BetaCarotinEquivalence");
            }

            // This block also runs for each carotenoid, so changing one carotenoid puts both
            // equivalents in the returned list. Both formulas read the raw carotenoids directly,
            // so the order of the two blocks doesn't matter.
            if (Array.IndexOf(new string[] { "", "Retinol", "CarotinBeta", "CarotinAlpha", "Criptokisantin" }, itemCode) > -1)
            {
                // For example, Retinol 10, Beta 120, Alpha 48 and Criptokisantin 24 give 10 +
                // 120/12 + 48/24 + 24/24 = 10 + 10 + 2 + 1 = 23.
                this.RetinolEquivalance = this.Retinol + this.CarotinBeta * 1d / 12d + this.CarotinAlpha * 1d / 24d + this.Criptokisantin * 1d / 24d;
                reCalcItemCode.Add("RetinolEquivalance");
            }

            /**
             * PFC熱量比算出
             **/
            if (Array.IndexOf(new string[] { "", "Calorie", "Protein", "Fat", "CarboHydrate" }, itemCode) > -1)
            {
                // Works out the energy from each macronutrient with factors 4, 9 and 4 per gram.
                // Protein 10, Fat 5 and CarboHydrate 30 give 40, 45 and 120.
                double energyP = 4 * this.Protein;
                double energyF = 9 * this.Fat;
                double energyC = 4 * this.CarboHydrate;
                // All three shares become null together when Calorie is zero, even if the
                // macronutrients are not.
                if (MathService.IsZero(this.Calorie))
                {
                    this.PFC_P = null;
                    this.PFC_F = null;
                    this.PFC_C = null;
                }
                else
                {
                    // Each share is divided by the stored Calorie, not by the sum of the three
                    // energies, so the shares need not total 100. With the numbers above and
                    // Calorie 200 they are 20, 22.5 and 60, which add up to 102.5.
                    this.PFC_P = energyP / this.Calorie * 100;
                    this.PFC_F = energyF / this.Calorie * 100;
                    this.PFC_C = energyC / this.Calorie * 100;
                }
                // All three names are added even when the shares became null.
                reCalcItemCode.Add("PFC_P");
                reCalcItemCode.Add("PFC_F");
                reCalcItemCode.Add("PFC_C");
            }

            // The names come back in a fixed order: CerealsCalorieRate, AnimalProteinRate,
            // BetaCarotinEquivalence, RetinolEquivalance, then PFC_P, PFC_F and PFC_C. For
            // example, Calc("Calorie") returns CerealsCalorieRate followed by the three PFC names,
            // and Calc("Protein") returns AnimalProteinRate followed by the same three.
            return reCalcItemCode;
        }

        /// <summary>
        /// SMP比の算出
        /// </summary>
        /// <param name="S">飽和脂肪酸</param>
        /// <param name="M">単価不飽和脂肪酸</param>
        /// <param name="P">多価不飽和脂肪酸</param>
        /// <returns>SMP比</returns>
        private string SMPCalculation00(double S, double M, double P)
        {
            string result = "0:0:0";

            double tmpT;

            tmpT = S + M + P;

            if (tmpT > 0 == true)
            {

            }

            return result;
        }
        #endregion
    }
}
