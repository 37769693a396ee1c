/*
 * Holds one enteral-nutrition target record: sex, age, a category value, three serum lab values,
 * and a long series of nutrient amounts stored as public double fields. Only the code and the name
 * sit behind properties; every other member is a public field with no checks. Numeric fields
 * default to 0 except Sex, which starts at 1, and the name starts as an empty string. Aggregate
 * fields such as DietaryFiberGross, RetinolEquivalance, NiacinEquivalent and CaloriekJ are stored
 * exactly as given. Nothing here derives them from their parts or from Calorie, so callers must
 * keep them consistent themselves.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 経腸栄養の目標値Table
    /// </summary>
    public class FlailTargetData
    {
        /// <summary>
        /// Backing field for FlailTargetCode, reachable only through that property. It defaults to
        /// 0 on every new instance because no constructor or initializer sets it.
        /// </summary>
        private int flailTargetCode;

        /// <summary>性別</summary>
        public int Sex = 1;

        /// <summary>年齢</summary>
        public int Age;

        /// <summary>区分</summary>
        public int ElaborationKbn;

        /// <summary>経腸栄養剤名称</summary>
        private string name = "";

        /// <summary>アルブミン</summary>
        public double Albumin;

        /// <summary>総コレステロール</summary>
        public double ACholesterol;

        /// <summary>ヘモグロビン</summary>
        public double AHemoglobin;

        /// <summary>熱量</summary>
        public double Calorie;

        /// <summary>熱量（kJ）</summary>
        public double CaloriekJ;

        /// <summary>水分</summary>
        public double Moisture;

        /// <summary>タンパク質</summary>
        public double Protein;

        /// <summary>バリン</summary>
        public double Valine;

        /// <summary>ロイシン</summary>
        public double Leucine;

        /// <summary>イソロイシン</summary>
        public double Isoleucin;

        /// <summary>アミノ酸タンパク</summary>
        public double AminoAcidProtein;

        /// <summary>脂質</summary>
        public double Fat;

        /// <summary>トリアシルグリセロール</summary>
        public double Triacylglycerol;

        /// <summary>脂肪酸飽和：飽和脂肪酸</summary>
        public double FattyAcidSaturation;

        /// <summary>脂肪酸飽和：一価不飽和脂肪酸</summary>
        public double FattyAcidMonobalency;

        /// <summary>脂肪酸飽和：多価不飽和脂肪酸 </summary>
        public double FattyAcidPolyvalence;

        /// <summary>コレステロール</summary>
        public double Cholestrol;

        /// <summary>炭水化物</summary>
        public double Carbohydrate;

        /// <summary>利用可能炭水化物（単糖当量）</summary>
        public double Choavlm;

        /// <summary>糖質</summary>
        public double Sugariness;

        /// <summary>食物繊維：水溶性（高分子量）</summary>
        public double HighDietaryFiberWaterSolubility;

        /// <summary>食物繊維：水溶性（低分子量）</summary>
        public double LowDietaryFiberWaterSolubility;

        /// <summary>食物繊維：不溶性</summary>
        public double DietaryFiberInsolubility;

        /// <summary>食物繊維：総量</summary>
        public double DietaryFiberGross;

        /// <summary>灰分</summary>
        public double Ash;
        /// <summary>ナトリウム</summary>
        public double Sodium;

        /// <summary>カリウム</summary>
        public double Potassium;

        /// <summary>カルシウム</summary>
        public double Calcium;

        /// <summary>マグネシウム</summary>
        public double Magnesium;

        /// <summary>リン</summary>
        public double Phosphorus;

        /// <summary>鉄</summary>
        public double Iron;

        /// <summary>亜鉛</summary>
        public double Zinc;
        
        /// <summary>銅</summary>
        public double Copper;

        /// <summary>マンガン</summary>
        public double Manganese;

        /// <summary>ヨウ素</summary>
        public double Iodine;

        /// <summary>セレン</summary>
        public double Selenium;

        /// <summary>クロム</summary>
        public double Chromium;

        /// <summary>モリブデン</summary>
        public double Moriputen;

        /// <summary>α-カロテン</summary>
        public double CarotinAlpha;

        /// <summary>β-カロテン(μg)</summary>
        public double CarotinBeta;

        /// <summary>クリプトキサンチン</summary>
        public double Criptokisantin;

        /// <summary>β-カロテン当量</summary>
        public double BetaCarotinEquivalence;

        /// <summary>レチノール</summary>
        public double Retinol;

        /// <summary>カロテンβ</summary>
        public double Carotin;

        /// <summary>レチノール当量</summary>
        public double RetinolEquivalance;

        /// <summary>ビタミンＤ</summary>
        public double VitaminD;

        /// <summary>α-トコフェロール</summary>
        public double TocopherolAlpha;

        /// <summary>β-トコフェロール</summary>
        public double TocopherolBeta;

        /// <summary>γ-トコフェロール</summary>
        public double TocopherolGamma;

        /// <summary>δ-トコフェロール</summary>
        public double TocopherolDelta;

        /// <summary>ビタミンＥ</summary>
        public double VitaminE;

        /// <summary>ビタミンＫ</summary>
        public double VitaminK;

        /// <summary>B1</summary>
        public double VitaminB1;

        /// <summary>B2</summary>
        public double VitaminB2;

        /// <summary>ナイアシン</summary>
        public double Niacin;

        /// <summary>ナイアシン当量</summary>
        public double NiacinEquivalent;

        /// <summary>B6</summary>
        public double VitaminB6;

        /// <summary>B12</summary>
        public double VitaminB12;

        /// <summary>葉酸</summary>
        public double FolicAcid;

        /// <summary>パントテン酸</summary>
        public double PantothenicAcid;

        /// <summary>ビオチン</summary>
        public double Piochin;

        /// <summary>ビタミンC</summary>
        public double VitaminC;

        /// <summary>食塩相当量</summary>
        public double SaltSuitableQuantity;

        /// <summary>アルコール</summary>
        public double Alc;

        /// <summary>硝酸塩</summary>
        public double Nitra;

        /// <summary>テオブロミン</summary>
        public double Thebrn;

        /// <summary>カフェイン</summary>
        public double Caffn;

        /// <summary>タンニン</summary>
        public double Tan;

        /// <summary>ポリフェノール</summary>
        public double Polyphent;

        /// <summary>アセスルファムＫ</summary>
        public double Aceac;

        /// <summary>調理油</summary>
        public double CookingOil;

        /// <summary>Ｏ/Ａ</summary>
        public double Oa;

        /// <summary>ドコサペンタエン酸n6</summary>
        public double DocosapentaenoicAcidn6;

        /// <summary>ドコサペンタエン酸n3</summary>
        public double DocosapentaenoicAcidn3;

        /// <summary>
        /// A plain pass-through with no range or uniqueness check. A code of 0 looks the same as a
        /// code that was never assigned, so callers cannot tell the two apart from this value
        /// alone.
        /// </summary>
        public int FlailTargetCode
        {
            // Returns the stored int unchanged.
            get { return flailTargetCode; }
            set { flailTargetCode = value; }
        }
        /// <summary>
        /// Unlike the name setters in FoodGroup, FoodGuideData and FoodIngredient, this setter
        /// stores the value as given and does not pass it through DBService.ChangeString. Text
        /// assigned here keeps any characters that the other setters might have changed.
        /// </summary>
        public string Name
        {
            // Returns an empty string on a new instance because of the field initializer, but
            // returns null if null was assigned.
            get { return name; }
            set { name = value; }
        }
    }
}
