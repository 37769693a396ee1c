/*
 * Holds one food's nutrient and composition values as a plain mutable object: integer keys, two
 * text comments and a long run of double amounts, each reached through a get/set property over its
 * own field. The parameterless constructor puts every value at zero or an empty string, and the
 * copy constructor duplicates another instance field by field. The field list and both
 * constructors must therefore be kept in step whenever a value is added or removed.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// Values are stored independently and no property derives or updates another. Pairs such as
    /// Calorie and CaloriekJ, Niacin and NiacinEquivalent, the tocopherols and VitaminE, or the
    /// fibre parts and DietaryFiberGross can disagree unless the caller keeps them consistent.
    /// </summary>
    public class FoodIngredientTomato
    {
        #region フィールド
        /// <summary>
        /// id and foodID are separate integer keys; ID and FoodID set them independently and
        /// nothing in this class links the two.
        /// </summary>
        private int id;
        private int foodID;
        /// <summary>
        /// Field order is not used by any code here; what matters is that each field is listed in
        /// both constructors.
        /// </summary>
        private double vitaminB1;
        /// <summary>
        /// calorie and caloriekJ each hold their own figure; writing one leaves the other
        /// unchanged, so a caller changing the energy value has to write both.
        /// </summary>
        private double calorie;
        private double caloriekJ;
        private double moisture;
        private double protein;
        private double fat;
        private double carbohydrate;
        private double ash;
        private double sodium;
        private double potassium;
        private double calcium;
        private double magnesium;
        private double phosphorus;
        private double iron;
        private double zinc;
        private double copper;
        private double retinol;
        private double carotin;
        private double retinolEquivalance;
        private double vitaminD;
        private double vitaminE;
        private double vitaminK;
        private double vitaminB2;
        private double niacin;
        private double niacinEquivalent;
        private double vitaminB6;
        private double vitaminB12;
        private double folicAcid;
        private double pantothenicAcid;
        private double vitaminC;
        private double fattyAcidSaturation;
        private double cholestrol;// 数値表の３３
        /// <summary>
        /// The four zz-prefixed fibre fields are exposed through properties without the prefix
        /// (DietaryFiberGross, HighDietaryFiberWaterSolubility, LowDietaryFiberWaterSolubility,
        /// DietaryFiberInsolubility), so a search for the property name will not find the field.
        /// </summary>
        private double zzdietaryFiberGross;
        private double zzhighdietaryFiberWaterSolubility;
        private double zzlowdietaryFiberWaterSolubility;
        private double zzdietaryFiberInsolubility;
        private double saltSuitableQuantity;
        private double manganese;
        /// <summary>
        /// greenAndYellowVegetableFlag and flag1 to flag5 are doubles, not bools, so any numeric
        /// value can be stored and callers compare them as numbers.
        /// </summary>
        private double greenAndYellowVegetableFlag;
        private double flag1;
        private double flag2;
        private double flag3;
        private double flag4;
        private double flag5;
        /// <summary>
        /// comment1 and comment2 start as empty strings, so a newly built object never returns null
        /// from Comment1 or Comment2; only an explicit null passed to a setter can make them null.
        /// </summary>
        private string comment1 = "";
        private string comment2 = "";
        private double carotinAlpha;
        private double carotinBeta;
        private double criptokisantin;
        /// <summary>
        /// betaCarotinEquivalence is stored as given and is not computed from carotinAlpha,
        /// carotinBeta or criptokisantin.
        /// </summary>
        private double betaCarotinEquivalence;
        /// <summary>
        /// The four tocopherol fields are kept apart from vitaminE, and nothing here sums them into
        /// it.
        /// </summary>
        private double tocopherolAlpha;
        private double tocopherolBeta;
        private double tocopherolGamma;
        private double tocopherolDelta;
        private double aminoAcidProtein;//アミノ酸use
        private double triacylglycerol;
        private double iodine;
        private double selenium;
        private double chromium;
        private double moriputen;
        private double piochin;
        private double sugariness;
        /// <summary>
        /// foodGroupID and foodKbnID default to 0, which is also what a new or null-copied instance
        /// carries, so a 0 here may only mean the key was never set.
        /// </summary>
        private int foodGroupID;
        private int foodKbnID;
        private double linoleicAcid;//四重結合脂肪酸ーn-6系(ω6系)リノール酸
        /// <summary>
        /// Chains with both an n6 and an n3 form are kept in separate fields marked by those
        /// suffixes, each with its own property.
        /// </summary>
        private double ylinolenicAcid;
        private double icosadienoicAcid;
        private double icosatrienoicAcidn6;
        private double icosatrienoicAcidn3;
        private double arachidonicAcid;
        private double docosapentaenoicAcidn6;
        private double linolenicacid;//四重結合脂肪酸-n-3系(ω3系)αＬ－ノレン酸
        private double octadecatetraenoicAcid;
        private double icosatetraenoicAcid;
        private double icosapentaenoicAcid;
        private double docosapentaenoicAcidn3;
        private double docosahexaenoicAcid;//六重脂肪酸-n-3系（ω3系）
        private double cerealsCalorie;
        private double animalProtein;
        /// <summary>
        /// Within this class, choavlm through toualc are touched only by the two constructors and
        /// their same-named properties; nothing combines them with other values.
        /// </summary>
        private double choavlm;
        private double alc;
        private double nitra;
        private double thebrn;
        private double caffn;
        private double tan;
        private double polyphent;
        private double aceac;
        private double cookingOil;
        private double oa;
        private double suiyousei;
        private double nansyoukasei;
        private double situryoutansui;
        private double sasihikitansui;
        private double toualc;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Numeric fields would already be zero through C# default initialisation and the strings
        /// through their initialisers. The explicit assignments keep every starting value visible
        /// in one place, and the list doubles as a checklist for the copy constructor.
        /// </summary>
        public FoodIngredientTomato()
        {
            id = 0;
            foodID = 0;
            vitaminB1 = 0;
            calorie = 0;
            caloriekJ = 0;
            moisture = 0;
            protein = 0;
            fat = 0;
            carbohydrate = 0;
            ash = 0;
            sodium = 0;
            potassium = 0;
            calcium = 0;
            magnesium = 0;
            phosphorus = 0;
            iron = 0;
            zinc = 0;
            copper = 0;
            retinol = 0;
            carotin = 0;
            retinolEquivalance = 0;
            vitaminD = 0;
            vitaminE = 0;
            vitaminK = 0;
            vitaminB2 = 0;
            niacin = 0;
            niacinEquivalent = 0;
            vitaminB6 = 0;
            vitaminB12 = 0;
            folicAcid = 0;
            pantothenicAcid = 0;
            vitaminC = 0;
            fattyAcidSaturation = 0;
            // Goes through the Cholestrol property instead of the field. The setter only stores
            // the value, so the effect matches assigning cholestrol directly.
            Cholestrol = 0;
            zzdietaryFiberGross = 0;
            zzhighdietaryFiberWaterSolubility = 0;
            zzlowdietaryFiberWaterSolubility = 0;
            zzdietaryFiberInsolubility = 0;
            saltSuitableQuantity = 0;
            manganese = 0;
            greenAndYellowVegetableFlag = 0;
            flag1 = 0;
            flag2 = 0;
            flag3 = 0;
            flag4 = 0;
            flag5 = 0;
            comment1 = "";
            comment2 = "";
            carotinAlpha = 0;
            carotinBeta = 0;
            criptokisantin = 0;
            betaCarotinEquivalence = 0;
            tocopherolAlpha = 0;
            tocopherolBeta = 0;
            tocopherolGamma = 0;
            tocopherolDelta = 0;
            aminoAcidProtein = 0;
            triacylglycerol = 0;
            iodine = 0;
            selenium = 0;
            chromium = 0;
            moriputen = 0;
            piochin = 0;
            sugariness = 0;
            foodGroupID = 0;
            foodKbnID = 0;
            linoleicAcid = 0;
            ylinolenicAcid = 0;
            icosadienoicAcid = 0;
            icosatrienoicAcidn6 = 0;
            icosatrienoicAcidn3 = 0;
            arachidonicAcid = 0;
            docosapentaenoicAcidn6 = 0;
            linolenicacid = 0;
            octadecatetraenoicAcid = 0;
            icosatetraenoicAcid = 0;
            icosapentaenoicAcid = 0;
            docosapentaenoicAcidn3 = 0;
            docosahexaenoicAcid = 0;
            cerealsCalorie = 0;
            animalProtein = 0;
            choavlm = 0;
            alc = 0;
            nitra = 0;
            thebrn = 0;
            caffn = 0;
            tan = 0;
            polyphent = 0;
            aceac = 0;
            cookingOil = 0;
            oa = 0;
            suiyousei = 0;
            nansyoukasei = 0;
            situryoutansui = 0;
            sasihikitansui = 0;
            toualc = 0;
        }

        // コピーコンストラクタ
        public FoodIngredientTomato(FoodIngredientTomato tmp)
        {

            // A null source is swapped for a fresh default instance, so passing null yields the
            // same all-zero, empty-comment object as the parameterless constructor instead of
            // throwing.
            if (tmp == null)
            {
                tmp = new FoodIngredientTomato();
            }

            // Copies are taken field by field from the source's private fields, which the same
            // class may read directly. A field added to the class but left out of this list keeps
            // its default value in every copy.
            id = tmp.id;
            foodID = tmp.foodID;
            vitaminB1 = tmp.vitaminB1;
            calorie = tmp.calorie;
            caloriekJ = tmp.caloriekJ;
            moisture = tmp.moisture;
            protein = tmp.protein;
            fat = tmp.fat;
            carbohydrate = tmp.carbohydrate;
            ash = tmp.ash;
            sodium = tmp.sodium;
            potassium = tmp.potassium;
            calcium = tmp.calcium;
            magnesium = tmp.magnesium;
            phosphorus = tmp.phosphorus;
            iron = tmp.iron;
            zinc = tmp.zinc;
            copper = tmp.copper;
            retinol = tmp.retinol;
            carotin = tmp.carotin;
            // Reads through the RetinolEquivalance getter, which returns retinolEquivalance
            // unchanged, so the result matches the direct field copies around it.
            retinolEquivalance = tmp.RetinolEquivalance;
            vitaminD = tmp.vitaminD;
            vitaminE = tmp.vitaminE;
            vitaminK = tmp.vitaminK;
            vitaminB2 = tmp.vitaminB2;
            niacin = tmp.niacin;
            niacinEquivalent = tmp.niacinEquivalent;
            vitaminB6 = tmp.vitaminB6;
            vitaminB12 = tmp.vitaminB12;
            folicAcid = tmp.folicAcid;
            pantothenicAcid = tmp.pantothenicAcid;
            vitaminC = tmp.vitaminC;
            fattyAcidSaturation = tmp.fattyAcidSaturation;
            // Uses the Cholestrol property on both sides; getter and setter only pass the field
            // through, so this is a plain copy of cholestrol.
            Cholestrol = tmp.Cholestrol;
            zzdietaryFiberGross = tmp.zzdietaryFiberGross;
            zzhighdietaryFiberWaterSolubility = tmp.zzhighdietaryFiberWaterSolubility;
            zzlowdietaryFiberWaterSolubility = tmp.zzlowdietaryFiberWaterSolubility;
            zzdietaryFiberInsolubility = tmp.zzdietaryFiberInsolubility;
            saltSuitableQuantity = tmp.saltSuitableQuantity;
            manganese = tmp.manganese;
            greenAndYellowVegetableFlag = tmp.greenAndYellowVegetableFlag;
            flag1 = tmp.flag1;
            flag2 = tmp.flag2;
            flag3 = tmp.flag3;
            flag4 = tmp.flag4;
            flag5 = tmp.flag5;
            // Copies the string references. Because strings are immutable, later edits to one
            // object's comments cannot reach the other, and a null comment in the source stays
            // null in the copy.
            comment1 = tmp.comment1;
            comment2 = tmp.comment2;
            carotinAlpha = tmp.carotinAlpha;
            carotinBeta = tmp.carotinBeta;
            criptokisantin = tmp.criptokisantin;
            betaCarotinEquivalence = tmp.betaCarotinEquivalence;
            tocopherolAlpha = tmp.tocopherolAlpha;
            tocopherolBeta = tmp.tocopherolBeta;
            tocopherolGamma = tmp.tocopherolGamma;
            tocopherolDelta = tmp.tocopherolDelta;
            aminoAcidProtein = tmp.aminoAcidProtein;
            triacylglycerol = tmp.triacylglycerol;
            iodine = tmp.iodine;
            selenium = tmp.selenium;
            chromium = tmp.chromium;
            moriputen = tmp.moriputen;
            piochin = tmp.piochin;
            sugariness = tmp.sugariness;
            foodGroupID = tmp.foodGroupID;
            foodKbnID = tmp.foodKbnID;
            linoleicAcid = tmp.linoleicAcid;
            ylinolenicAcid = tmp.ylinolenicAcid;
            icosadienoicAcid = tmp.icosadienoicAcid;
            icosatrienoicAcidn6 = tmp.icosatrienoicAcidn6;
            icosatrienoicAcidn3 = tmp.icosatrienoicAcidn3;
            arachidonicAcid = tmp.arachidonicAcid;
            docosapentaenoicAcidn6 = tmp.docosapentaenoicAcidn6;
            linolenicacid = tmp.linolenicacid;
            octadecatetraenoicAcid = tmp.octadecatetraenoicAcid;
            icosatetraenoicAcid = tmp.icosatetraenoicAcid;
            icosapentaenoicAcid = tmp.icosapentaenoicAcid;
            docosapentaenoicAcidn3 = tmp.docosapentaenoicAcidn3;
            docosahexaenoicAcid = tmp.docosahexaenoicAcid;
            cerealsCalorie = tmp.cerealsCalorie;
            animalProtein = tmp.animalProtein;
            choavlm = tmp.choavlm;
            alc = tmp.alc;
            nitra = tmp.nitra;
            thebrn = tmp.thebrn;
            caffn = tmp.caffn;
            tan = tmp.tan;
            polyphent = tmp.polyphent;
            aceac = tmp.aceac;
            cookingOil = tmp.cookingOil;
            oa = tmp.oa;
            suiyousei = tmp.suiyousei;
            nansyoukasei = tmp.nansyoukasei;
            situryoutansui = tmp.situryoutansui;
            sasihikitansui = tmp.sasihikitansui;
            toualc = tmp.toualc;
        }
        #endregion

        #region プロパティ設定
        /// <summary>
        /// Every property in this region is a direct pass-through. The getter returns the backing
        /// field and the setter stores the value as given, with no range check, so negative
        /// numbers, NaN or null comments are accepted and kept.
        /// </summary>
        public double Choavlm
        {
            get { return choavlm; }
            set { choavlm = value; }
        }

        public double Alc
        {
            get { return alc; }
            set { alc = value; }
        }

        public double Nitra
        {
            get { return nitra; }
            set { nitra = value; }
        }

        public double Thebrn
        {
            get { return thebrn; }
            set { thebrn = value; }
        }

        public double Caffn
        {
            get { return caffn; }
            set { caffn = value; }
        }

        public double Tan
        {
            get { return tan; }
            set { tan = value; }
        }

        public double Polyphent
        {
            get { return polyphent; }
            set { polyphent = value; }
        }

        public double Aceac
        {
            get { return aceac; }
            set { aceac = value; }
        }

        public double CookingOil
        {
            get { return cookingOil; }
            set { cookingOil = value; }
        }

        public double Oa
        {
            get { return oa; }
            set { oa = value; }
        }

        public double Suiyousei
        {
            get { return suiyousei; }
            set { suiyousei = value; }
        }

        public double Nansyoukasei
        {
            get { return nansyoukasei; }
            set { nansyoukasei = value; }
        }

        public double Situryoutansui
        {
            get { return situryoutansui; }
            set { situryoutansui = value; }
        }

        public double Sasihikitansui
        {
            get { return sasihikitansui; }
            set { sasihikitansui = value; }
        }

        public double Toualc
        {
            get { return toualc; }
            set { toualc = value; }
        }

        public double DocosahexaenoicAcid
        {
            get { return docosahexaenoicAcid; }
            set { docosahexaenoicAcid = value; }
        }

        public double DocosapentaenoicAcidn3
        {
            get { return docosapentaenoicAcidn3; }
            set { docosapentaenoicAcidn3 = value; }
        }

        public double IcosapentaenoicAcid
        {
            get { return icosapentaenoicAcid; }
            set { icosapentaenoicAcid = value; }
        }

        public double IcosatetraenoicAcid
        {
            get { return icosatetraenoicAcid; }
            set { icosatetraenoicAcid = value; }
        }

        public double OctadecatetraenoicAcid
        {
            get { return octadecatetraenoicAcid; }
            set { octadecatetraenoicAcid = value; }
        }

        public double Linolenicacid
        {
            get { return linolenicacid; }
            set { linolenicacid = value; }
        }

        public double DocosapentaenoicAcidn6
        {
            get { return docosapentaenoicAcidn6; }
            set { docosapentaenoicAcidn6 = value; }
        }

        public double ArachidonicAcid
        {
            get { return arachidonicAcid; }
            set { arachidonicAcid = value; }
        }

        public double IcosatrienoicAcidn6
        {
            get { return icosatrienoicAcidn6; }
            set { icosatrienoicAcidn6 = value; }
        }

        public double IcosatrienoicAcidn3
        {
            get { return icosatrienoicAcidn3; }
            set { icosatrienoicAcidn3 = value; }
        }

        public double IcosadienoicAcid
        {
            get { return icosadienoicAcid; }
            set { icosadienoicAcid = value; }
        }

        public double YlinolenicAcid
        {
            get { return ylinolenicAcid; }
            set { ylinolenicAcid = value; }
        }

        public double LinoleicAcid
        {
            get { return linoleicAcid; }
            set { linoleicAcid = value; }
        }

        /// <summary>
        /// FoodGroupID and FoodKbnID are the only classification keys on this object; they are
        /// plain ints with no lookup or validation on set.
        /// </summary>
        public int FoodGroupID
        {
            get { return foodGroupID; }
            set { foodGroupID = value; }
        }

        public int FoodKbnID
        {
            get { return foodKbnID; }
            set { foodKbnID = value; }
        }

        /// <summary>
        /// ID reads and writes the field id, which is distinct from FoodID below.
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int FoodID
        {
            get { return foodID; }
            set { foodID = value; }
        }

        public double VitaminB1
        {
            get { return vitaminB1; }
            set { vitaminB1 = value; }
        }

        /// <summary>
        /// Calorie and CaloriekJ are independent. For example, setting Calorie to 100 leaves
        /// CaloriekJ at whatever it held before, 0 on a new object.
        /// </summary>
        public double Calorie
        {
            get { return calorie; }
            set { calorie = value; }
        }

        public double CaloriekJ
        {
            get { return caloriekJ; }
            set { caloriekJ = value; }
        }

        public double Moisture
        {
            get { return moisture; }
            set { moisture = value; }
        }

        public double Protein
        {
            get { return protein; }
            set { protein = value; }
        }

        public double Fat
        {
            get { return fat; }
            set { fat = value; }
        }

        public double Carbohydrate
        {
            get { return carbohydrate; }
            set { carbohydrate = value; }
        }

        public double Ash
        {
            get { return ash; }
            set { ash = value; }
        }

        public double Sodium
        {
            get { return sodium; }
            set { sodium = value; }
        }

        public double Potassium
        {
            get { return potassium; }
            set { potassium = value; }
        }

        public double Calcium
        {
            get { return calcium; }
            set { calcium = value; }
        }

        public double Magnesium
        {
            get { return magnesium; }
            set { magnesium = value; }
        }

        public double Phosphorus
        {
            get { return phosphorus; }
            set { phosphorus = value; }
        }

        public double Iron
        {
            get { return iron; }
            set { iron = value; }
        }

        public double Zinc
        {
            get { return zinc; }
            set { zinc = value; }
        }

        public double Copper
        {
            get { return copper; }
            set { copper = value; }
        }

        public double Retinol
        {
            get { return retinol; }
            set { retinol = value; }
        }

        public double Carotin
        {
            get { return carotin; }
            set { carotin = value; }
        }

        /// <summary>
        /// RetinolEquivalance is stored as given and is not worked out from Retinol or Carotin.
        /// </summary>
        public double RetinolEquivalance
        {
            get { return retinolEquivalance; }
            set { retinolEquivalance = value; }
        }

        public double VitaminD
        {
            get { return vitaminD; }
            set { vitaminD = value; }
        }

        public double VitaminE
        {
            get { return vitaminE; }
            set { vitaminE = value; }
        }

        public double VitaminK
        {
            get { return vitaminK; }
            set { vitaminK = value; }
        }

        public double VitaminB2
        {
            get { return vitaminB2; }
            set { vitaminB2 = value; }
        }

        public double Niacin
        {
            get { return niacin; }
            set { niacin = value; }
        }

        /// <summary>
        /// NiacinEquivalent is a separate stored figure; setting Niacin does not change it.
        /// </summary>
        public double NiacinEquivalent
        {
            get { return niacinEquivalent; }
            set { niacinEquivalent = value; }
        }

        public double VitaminB6
        {
            get { return vitaminB6; }
            set { vitaminB6 = value; }
        }

        public double VitaminB12
        {
            get { return vitaminB12; }
            set { vitaminB12 = value; }
        }

        public double FolicAcid
        {
            get { return folicAcid; }
            set { folicAcid = value; }
        }

        public double PantothenicAcid
        {
            get { return pantothenicAcid; }
            set { pantothenicAcid = value; }
        }

        public double VitaminC
        {
            get { return vitaminC; }
            set { vitaminC = value; }
        }

        public double FattyAcidSaturation
        {
            get { return fattyAcidSaturation; }
            set { fattyAcidSaturation = value; }
        }

        /// <summary>
        /// Backs the field cholestrol. Both constructors go through this property instead of the
        /// field.
        /// </summary>
        public double Cholestrol
        {
            get { return cholestrol; }
            set { cholestrol = value; }
        }

        /// <summary>
        /// Exposes zzdietaryFiberGross. The gross value is not recomputed from the three fibre
        /// properties that follow it.
        /// </summary>
        public double DietaryFiberGross
        {
            get { return zzdietaryFiberGross; }
            set { zzdietaryFiberGross = value; }
        }

        public double HighDietaryFiberWaterSolubility
        {
            get { return zzhighdietaryFiberWaterSolubility; }
            set { zzhighdietaryFiberWaterSolubility = value; }
        }

        public double LowDietaryFiberWaterSolubility
        {
            get { return zzlowdietaryFiberWaterSolubility; }
            set { zzlowdietaryFiberWaterSolubility = value; }
        }

        public double DietaryFiberInsolubility
        {
            get { return zzdietaryFiberInsolubility; }
            set { zzdietaryFiberInsolubility = value; }
        }

        public double SaltSuitableQuantity
        {
            get { return saltSuitableQuantity; }
            set { saltSuitableQuantity = value; }
        }

        public double Manganese
        {
            get { return manganese; }
            set { manganese = value; }
        }

        /// <summary>
        /// Typed as double like Flag1 to Flag5, so the setter takes any number, not just 0 or 1.
        /// </summary>
        public double GreenAndYellowVegetableFlag
        {
            get { return greenAndYellowVegetableFlag; }
            set { greenAndYellowVegetableFlag = value; }
        }

        public double Flag1
        {
            get { return flag1; }
            set { flag1 = value; }
        }

        public double Flag2
        {
            get { return flag2; }
            set { flag2 = value; }
        }

        public double Flag3
        {
            get { return flag3; }
            set { flag3 = value; }
        }

        public double Flag4
        {
            get { return flag4; }
            set { flag4 = value; }
        }

        public double Flag5
        {
            get { return flag5; }
            set { flag5 = value; }
        }

        /// <summary>
        /// Stores the value exactly as passed, without the DBService.ChangeString step that the
        /// string setters in FoodKbnData and FoodKbnMaster apply.
        /// </summary>
        public string Comment1
        {
            get { return comment1; }
            set { comment1 = value; }
        }

        public string Comment2
        {
            get { return comment2; }
            set { comment2 = value; }
        }

        public double CarotinAlpha
        {
            get { return carotinAlpha; }
            set { carotinAlpha = value; }
        }

        public double CarotinBeta
        {
            get { return carotinBeta; }
            set { carotinBeta = value; }
        }

        public double Criptokisantin
        {
            get { return criptokisantin; }
            set { criptokisantin = value; }
        }


        /// <summary>
        /// Independent of CarotinAlpha, CarotinBeta and Criptokisantin. Changing those leaves this
        /// value as it was.
        /// </summary>
        public double BetaCarotinEquivalence
        {
            get { return betaCarotinEquivalence; }
            set { betaCarotinEquivalence = value; }
        }

        /// <summary>
        /// The tocopherol properties do not feed VitaminE; each of the four is read and written on
        /// its own.
        /// </summary>
        public double TocopherolAlpha
        {
            get { return tocopherolAlpha; }
            set { tocopherolAlpha = value; }
        }

        public double TocopherolBeta
        {
            get { return tocopherolBeta; }
            set { tocopherolBeta = value; }
        }

        public double TocopherolGamma
        {
            get { return tocopherolGamma; }
            set { tocopherolGamma = value; }
        }

        public double TocopherolDelta
        {
            get { return tocopherolDelta; }
            set { tocopherolDelta = value; }
        }

        public double AminoAcidProtein // アミノ酸プロテイン
        {
            get { return aminoAcidProtein; }
            set { aminoAcidProtein = value; }
        }

        public double Triacylglycerol
        {
            get { return triacylglycerol; }
            set { triacylglycerol = value; }
        }

        public double Iodine
        {
            get { return iodine; }
            set { iodine = value; }
        }

        public double Selenium
        {
            get { return selenium; }
            set { selenium = value; }
        }

        public double Chromium
        {
            get { return chromium; }
            set { chromium = value; }
        }

        public double Moriputen
        {
            get { return moriputen; }
            set { moriputen = value; }
        }

        public double Piochin
        {
            get { return piochin; }
            set { piochin = value; }
        }

        public double Sugariness
        {
            get { return sugariness; }
            set { sugariness = value; }
        }

        /// <summary>
        /// CerealsCalorie is stored apart from Calorie; neither one is derived from the other.
        /// </summary>
        public double CerealsCalorie
        {
            get { return cerealsCalorie; }
            set { cerealsCalorie = value; }
        }

        /// <summary>
        /// AnimalProtein is kept separately from Protein and is not checked against it.
        /// </summary>
        public double AnimalProtein
        {
            get { return animalProtein; }
            set { animalProtein = value; }
        }
        #endregion
    }
}
