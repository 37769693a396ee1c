/*
 * Holds one set of nutrient figures under a category ID and name. The figures cover weight,
 * average, energy, water, protein, fat, carbohydrate, minerals, vitamins, amino acids, fatty
 * acids, sugars, organic acids and fibre. Each public property forwards to a private
 * auto-property, so a value comes back exactly as it was stored: every double starts at 0 and the
 * name starts as null. The class never derives a total, converts a unit or checks a range, so
 * related figures stay consistent only if the caller assigns each one. PrMenuMei holds one of
 * these as its EiyouData, so the same shape also carries the figures for a single menu line.
 */
namespace NutritionService.BObject
{
    /// <summary>
    /// 食数管理(print)_区分別栄養素集計データ
    /// </summary>
    public class PrFoodKbnData
    {
        #region 変数
        /// <summary>
        /// 項目別集計マスタID
        /// </summary>
        private int foodKbnMasterID { get; set; }

        /// <summary>
        /// 項目別集計名
        /// </summary>
        private string foodKbnName { get; set; }

        /// <summary>
        /// 重量
        /// </summary>
        private double allWeight { get; set; }

        /// <summary>
        /// 平均
        /// </summary>
        private double average { get; set; }

        /// <summary>
        /// 熱量（ｋｃａｌ）
        /// </summary>
        private double calorie { get; set; }

        /// <summary>
        /// 熱量（ｋＪ）
        /// </summary>
        private double caloriekJ { get; set; }

        /// <summary>
        /// 水分
        /// </summary>
        private double moisture { get; set; }

        /// <summary>
        /// アミノ酸組成によるたんぱく質
        /// </summary>
        private double aminoAcidProtein { get; set; }

        /// <summary>
        /// たんぱく質
        /// </summary>
        private double protein { get; set; }

        /// <summary>
        /// トリアシルグリセロール当量
        /// </summary>
        private double triacylglycerol { get; set; }

        /// <summary>
        /// コレステロール
        /// </summary>
        private double cholestrol { get; set; }

        /// <summary>
        /// 脂質
        /// </summary>
        private double fat { get; set; }

        /// <summary>
        /// 利用可能炭水化物（質量計）
        /// </summary>
        private double choavlm { get; set; }

        /// <summary>
        /// 利用可能炭水化物（差引き法） 
        /// </summary>
        private double situryoutansui { get; set; }

        /// <summary>
        /// 利用可能炭水化物（単糖当量）
        /// </summary>
        private double sasihikitansui { get; set; }

        /// <summary>
        /// 有機酸
        /// </summary>
        private double suiyousei { get; set; }

        /// <summary>
        /// アルコール
        /// </summary>
        private double toualc { get; set; }

        /// <summary>
        /// 灰分
        /// </summary>
        private double calcium { get; set; }

        /// <summary>
        /// 有機酸
        /// </summary>
        private double oa { get; set; }

        /// <summary>
        /// 食物繊維総量
        /// </summary>
        private double sugariness { get; set; }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        private double ash { get; set; }

        /// <summary>
        /// ナトリウム
        /// </summary>
        private double sodium { get; set; }

        /// <summary>
        /// 炭水化物 
        /// </summary>
        private double carbohydrate { get; set; }

        /// <summary>
        /// カリウム     
        /// </summary>
        private double potassium { get; set; }

        /// <summary>
        /// マグネシウム
        /// </summary>
        private double magnesium { get; set; }

        /// <summary>
        /// リン
        /// </summary>
        private double phosphorus { get; set; }

        /// <summary>
        /// 鉄
        /// </summary>
        private double iron { get; set; }

        /// <summary>
        /// 亜鉛
        /// </summary>
        private double zinc { get; set; }

        /// <summary>
        /// 銅
        /// </summary>
        private double copper { get; set; }

        /// <summary>
        /// マンガン
        /// </summary>
        private double manganese { get; set; }

        /// <summary>
        /// ヨウ素
        /// </summary>
        private double iodine { get; set; }

        /// <summary>
        /// セレン
        /// </summary>
        private double selenium { get; set; }

        /// <summary>
        /// クロム
        /// </summary>
        private double chromium { get; set; }

        /// <summary>
        /// モリブデン
        /// </summary>
        private double moriputen { get; set; }

        /// <summary>
        /// レチノール
        /// </summary>
        private double retinol { get; set; }

        /// <summary>
        /// α‐カロテン
        /// </summary>
        private double carotinAlpha { get; set; }

        /// <summary>
        /// β‐カロテン
        /// </summary>
        private double carotinBeta { get; set; }

        /// <summary>
        /// クリプトキサンチン
        /// </summary>
        private double criptokisantin { get; set; }

        /// <summary>
        /// β‐カロテン当量
        /// </summary>
        private double betaCarotinEquivalence { get; set; }

        /// <summary>
        /// レチノール活性当量
        /// </summary>
        private double retinolEquivalance { get; set; }

        /// <summary>
        /// ビタミンＤ
        /// </summary>
        private double vitaminD { get; set; }

        /// <summary>
        /// α‐トコフェロール
        /// </summary>
        private double tocopherolAlpha { get; set; }

        /// <summary>
        /// β‐トコフェロール
        /// </summary>
        private double tocopherolBeta { get; set; }

        /// <summary>
        /// γ‐トコフェロール
        /// </summary>
        private double tocopherolGamma { get; set; }

        /// <summary>
        /// δ‐トコフェロール
        /// </summary>
        private double tocopherolDelta { get; set; }

        /// <summary>
        /// ビタミンＫ
        /// </summary>
        private double vitaminK { get; set; }

        /// <summary>
        /// ビタミンＢ１
        /// </summary>
        private double vitaminB1 { get; set; }

        /// <summary>
        /// ビタミンＢ２
        /// </summary>
        private double vitaminB2 { get; set; }

        /// <summary>
        /// ナイアシン
        /// </summary>
        private double niacin { get; set; }

        /// <summary>
        /// ナイアシン当量
        /// </summary>
        private double niacinEquivalent { get; set; }

        /// <summary>
        /// ビタミンＢ６
        /// </summary>
        private double vitaminB6 { get; set; }

        /// <summary>
        /// ビタミンＢ１２
        /// </summary>
        private double vitaminB12 { get; set; }

        /// <summary>
        /// 葉酸
        /// </summary>
        private double folicAcid { get; set; }

        /// <summary>
        /// パントテン酸
        /// </summary>
        private double pantothenicAcid { get; set; }

        /// <summary>
        /// ビオチン
        /// </summary>
        private double piochin { get; set; }

        /// <summary>
        /// ビタミンＣ
        /// </summary>
        private double vitaminC { get; set; }

        /// <summary>
        /// アルコール
        /// </summary>
        private double alc { get; set; }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        private double saltSuitableQuantity { get; set; }

        /// <summary>
        /// イソロイシン
        /// </summary>
        private double isoleucine { get; set; }

        /// <summary>
        /// ロイシン
        /// </summary>
        private double leucine { get; set; }

        /// <summary>
        /// リジン
        /// </summary>
        private double lysine { get; set; }

        /// <summary>
        /// メチオニン
        /// </summary>
        private double methionine { get; set; }

        /// <summary>
        /// システイン
        /// </summary>
        private double cysteine { get; set; }

        /// <summary>
        /// フェニルアラニン
        /// </summary>
        private double phenylalanine { get; set; }

        /// <summary>
        /// チロシン
        /// </summary>
        private double thyrosin { get; set; }
        
        /// <summary>
        /// トレオニン
        /// </summary>
        private double threonine { get; set; }

        /// <summary>
        /// トリプトファン
        /// </summary>
        private double triptophan { get; set; }

        /// <summary>
        /// バリン
        /// </summary>
        private double valine { get; set; }

        /// <summary>
        /// ヒスチジン
        /// </summary>
        private double histidine { get; set; }

        /// <summary>
        /// アルギニン
        /// </summary>
        private double arginine { get; set; }

        /// <summary>
        /// アラニン
        /// </summary>
        private double alanine { get; set; }

        /// <summary>
        /// アスパラギン酸
        /// </summary>
        private double asparticAcid { get; set; }

        /// <summary>
        /// グルタミン酸
        /// </summary>
        private double glutamicAcid { get; set; }

        /// <summary>
        /// グリシン
        /// </summary>
        private double glycine { get; set; }

        /// <summary>
        /// プロリン
        /// </summary>
        private double proline { get; set; }

        /// <summary>
        /// セリン
        /// </summary>
        private double ceric { get; set; }

        /// <summary>
        /// ヒドロキシプロリン
        /// </summary>
        private double hydroxyproline { get; set; }

        /// <summary>
        /// 含硫アミノ酸（Ｃｙｓ＋Ｍｅｔ）計
        /// </summary>
        private double sulfurAminoAcidTotal { get; set; }

        /// <summary>
        /// 芳香族アミノ酸（Ｔｙｒ＋Ｐｈｅ）計
        /// </summary>
        private double aromaticAminoAcidTotal { get; set; }

        /// <summary>
        /// アミノ酸合計
        /// </summary>
        private double aminoAcidTotal { get; set; }

        /// <summary>
        /// アンモニア量
        /// </summary>
        private double ammonia { get; set; }

        /// <summary>
        /// 余剰アンモニア
        /// </summary>
        private double surplusAmmonia { get; set; }

        /// <summary>
        /// 脂肪・脂肪酸　合計
        /// </summary>
        private double fattyTotal { get; set; }

        /// <summary>
        /// 飽和脂肪酸　合計
        /// </summary>
        private double fattyAcidSaturation { get; set; }

        /// <summary>
        /// 一価不飽和脂肪酸　合計
        /// </summary>
        private double fattyAcidMonobalency { get; set; }

        /// <summary>
        /// 多価不飽和脂肪酸　合計
        /// </summary>
        private double fattyAcidPolyvalence { get; set; }

        /// <summary>
        /// オメガ３系多価不飽和脂肪酸
        /// </summary>
        private double n3polyvalent { get; set; }

        /// <summary>
        /// オメガ６系多価不飽和脂肪酸
        /// </summary>
        private double n6polyvalent { get; set; }

        /// <summary>
        /// 酪酸
        /// </summary>
        private double butyricacid { get; set; }

        /// <summary>
        /// ヘキサン酸
        /// </summary>
        private double hexanoicacid { get; set; }

        /// <summary>
        /// ヘプタン酸
        /// </summary>
        private double heptanoicAcid { get; set; }

        /// <summary>
        /// オクタン酸
        /// </summary>
        private double octanoicacid { get; set; }

        /// <summary>
        /// デカン酸
        /// </summary>
        private double decanoicacid { get; set; }

        /// <summary>
        /// ラウリン酸
        /// </summary>
        private double lauricacid { get; set; }

        /// <summary>
        /// トリデカン酸
        /// </summary>
        private double tridecanoicAcid { get; set; }

        /// <summary>
        /// ミリスチン酸
        /// </summary>
        private double myristicacid { get; set; }

        /// <summary>
        /// ペンタデカン酸
        /// </summary>
        private double pentadecanoicacid { get; set; }

        /// <summary>
        /// ａｎｔ１５：０
        /// </summary>
        private double ant150 { get; set; }

        /// <summary>
        /// パルミチン酸
        /// </summary>
        private double palmiticacid { get; set; }

        /// <summary>
        /// Ｉｓｏ１６：０
        /// </summary>
        private double iso160 { get; set; }

        /// <summary>
        /// ヘプタデカン酸
        /// </summary>
        private double heptadecanoicacid { get; set; }

        /// <summary>
        /// ａｎｔ１７：０
        /// </summary>
        private double ant170 { get; set; }

        /// <summary>
        /// ステアリン酸
        /// </summary>
        private double stearicacid { get; set; }

        /// <summary>
        /// アラキン酸
        /// </summary>
        private double arachicacid { get; set; }

        /// <summary>
        /// ベヘン酸
        /// </summary>
        private double behenicacid { get; set; }

        /// <summary>
        /// リグノセリン酸
        /// </summary>
        private double lignocericacid { get; set; }

        /// <summary>
        /// デセン酸
        /// </summary>
        private double decenoicacid { get; set; }

        /// <summary>
        /// ミリストレイン酸
        /// </summary>
        private double myristoleicacid { get; set; }

        /// <summary>
        /// ペンタデセン酸
        /// </summary>
        private double pentadecenoicacid { get; set; }

        /// <summary>
        /// パルミトレイン酸
        /// </summary>
        private double palmetoleicacid { get; set; }

        /// <summary>
        /// ヘプタデセン酸
        /// </summary>
        private double heptadecenoicacid { get; set; }

        /// <summary>
        /// シスもしくはトランス型18:1異性体計
        /// </summary>
        private double f18D1Total { get; set; }

        /// <summary>
        /// オレイン酸
        /// </summary>
        private double oleicacid { get; set; }

        /// <summary>
        /// シス－バクセン酸
        /// </summary>
        private double shisubakusen { get; set; }

        /// <summary>
        /// イコセン酸
        /// </summary>
        private double icosenoicacid { get; set; }

        /// <summary>
        /// ドコセン酸
        /// </summary>
        private double docosenoicacid { get; set; }

        /// <summary>
        /// テトラコセン酸
        /// </summary>
        private double tetracosenoicacid { get; set; }

        /// <summary>
        /// ヘキサデカ２，１２－ジエン酸
        /// </summary>
        private double hexadecadienoicAcid { get; set; }

        /// <summary>
        /// ヘキサデカ３，６，９－トリエン酸
        /// </summary>
        private double hexadecatrienoicacid { get; set; }

        /// <summary>
        /// ヘキサデカ４，８，１１，１４－テトラエン酸
        /// </summary>
        private double hexadecatetraenoicAcid { get; set; }

        /// <summary>
        /// リノール酸
        /// </summary>
        private double linoleicacid { get; set; }

        /// <summary>
        /// α－リノレン酸
        /// </summary>
        private double linolenicAcid { get; set; }

        /// <summary>
        /// γ－リノレン酸
        /// </summary>
        private double ylinolenicacid { get; set; }

        /// <summary>
        /// オクタデカ３，６，９，１２－テトラエン酸
        /// </summary>
        private double octadecatetraenoicacid { get; set; }

        /// <summary>
        /// イコサ１１，１４－ジエン酸
        /// </summary>
        private double icosadienoicacid { get; set; }

        /// <summary>
        /// ジホモ－γ－リノレン酸
        /// </summary>
        private double icosatrienoicacidn6 { get; set; }

        /// <summary>
        /// エーコサトリエン酸(n-3系)
        /// </summary>
        private double icosatrienoicacidn3 { get; set; }

        /// <summary>
        /// イコサペンタエン酸
        /// </summary>
        private double icosapentaenoicacid { get; set; }

        /// <summary>
        /// アラキドン酸
        /// </summary>
        private double arachidonicacid { get; set; }

        /// <summary>
        /// イコサテトラエン酸
        /// </summary>
        private double icosatetraenoicacid { get; set; }

        /// <summary>
        /// ヘンイコサペンタエン酸
        /// </summary>
        private double henicosapentaenoicAcidn3 { get; set; }

        /// <summary>
        /// ドコサジエン酸
        /// </summary>
        private double docosadienoicacid { get; set; }

        /// <summary>
        /// ドコサテトラエン酸
        /// </summary>
        private double docosatetraenoicAcid { get; set; }

        /// <summary>
        /// ドコサペンタエン酸[n-3(ｎ３)]
        /// </summary>
        private double docosapentaenoicacidn3 { get; set; }

        /// <summary>
        /// ドコサペンタエン酸[n-6(ｎ６)]　
        /// </summary>
        private double docosapentaenoicacidn6 { get; set; }

        /// <summary>
        /// ドコサヘキサエン酸 
        /// </summary>
        private double docosahexaenoicacid { get; set; }

        /// <summary>
        /// 不明脂肪酸
        /// </summary>
        private double unidentifiedFatty { get; set; }

        /// <summary>
        /// 穀類エネルギー比
        /// </summary>
        private double cerealsCalorie { get; set; }

        /// <summary>
        /// 動物性たんぱく質比
        /// </summary>
        private double animalProtein { get; set; }

        /// <summary>
        /// ニトラート
        /// </summary>
        private double nitra { get; set; }

        /// <summary>
        /// テオブロミン
        /// </summary>
        private double thebrn { get; set; }

        /// <summary>
        /// カフェイン
        /// </summary>
        private double caffn { get; set; }

        /// <summary>
        /// タンニン
        /// </summary>
        private double tan { get; set; }

        /// <summary>
        /// ポリフェノール総量
        /// </summary>
        private double polyphent { get; set; }

        /// <summary>
        /// 酢酸
        /// </summary>
        private double aceac { get; set; }

        /// <summary>
        /// デンプン
        /// </summary>
        private double starch { get; set; }

        /// <summary>
        /// グルコース
        /// </summary>
        private double glus { get; set; }

        /// <summary>
        /// フルクトース
        /// </summary>
        private double frus { get; set; }

        /// <summary>
        /// ガラクトース
        /// </summary>
        private double gals { get; set; }

        /// <summary>
        /// ショ糖
        /// </summary>
        private double sucs { get; set; }

        /// <summary>
        /// マルトース
        /// </summary>
        private double mals { get; set; }

        /// <summary>
        /// ラクトース
        /// </summary>
        private double lacs { get; set; }

        /// <summary>
        /// トレハロース
        /// </summary>
        private double tres { get; set; }

        /// <summary>
        /// 差当り水溶性炭水化物
        /// </summary>
        private double choavlTotal { get; set; }

        /// <summary>
        /// ソルビトール
        /// </summary>
        private double sortl { get; set; }

        /// <summary>
        /// マンニトール
        /// </summary>
        private double mantl { get; set; }

        /// <summary>
        /// ギ酸
        /// </summary>
        private double forac { get; set; }

        /// <summary>
        /// グリシーン酸
        /// </summary>
        private double glyclac { get; set; }

        /// <summary>
        /// 乳酸
        /// </summary>
        private double lacac { get; set; }

        /// <summary>
        /// グルコン酸
        /// </summary>
        private double glucac { get; set; }

        /// <summary>
        /// シュウ酸
        /// </summary>
        private double oxalac { get; set; }

        /// <summary>
        /// マロン酸
        /// </summary>
        private double malonicac { get; set; }

        /// <summary>
        /// コハク酸
        /// </summary>
        private double sucac { get; set; }

        /// <summary>
        /// フマール酸
        /// </summary>
        private double fumac { get; set; }

        /// <summary>
        /// リンゴ酸
        /// </summary>
        private double malac { get; set; }

        /// <summary>
        /// 酒石酸
        /// </summary>
        private double tarac { get; set; }

        /// <summary>
        /// αｰケトグルコール酸
        /// </summary>
        private double gluakac { get; set; }

        /// <summary>
        /// クエン酸
        /// </summary>
        private double citac { get; set; }

        /// <summary>
        /// サリチル酸
        /// </summary>
        private double salac { get; set; }

        /// <summary>
        /// pークマール酸
        /// </summary>
        private double pchouac { get; set; }

        /// <summary>
        /// カフェー酸
        /// </summary>
        private double caffac { get; set; }

        /// <summary>
        /// フェルラ酸
        /// </summary>
        private double ferac { get; set; }

        /// <summary>
        /// クロロゲン酸
        /// </summary>
        private double chlrac { get; set; }

        /// <summary>
        /// キナ酸
        /// </summary>
        private double quinac { get; set; }

        /// <summary>
        /// オロチン酸
        /// </summary>
        private double orotic { get; set; }

        /// <summary>
        /// 有機酸　合計
        /// </summary>
        private double oaTotal { get; set; }

        /// <summary>
        /// ピログルタミン酸
        /// </summary>
        private double pirogurutamin { get; set; }

        /// <summary>
        /// プロピオン酸
        /// </summary>
        private double puropion { get; set; }

        /// <summary>
        /// 不溶性食物繊維
        /// </summary>
        private double dietaryFiberInsolubility { get; set; }

        /// <summary>
        /// 水溶性食物繊維（低分子）
        /// </summary>
        private double lowDietaryFiberWaterSolubility { get; set; }

        /// <summary>
        /// 水溶性食物繊維（高分子）
        /// </summary>
        private double highDietaryFiberWaterSolubility { get; set; }

        /// <summary>
        /// 難消化性
        /// </summary>
        private double nansyoukasei { get; set; }

        /// <summary>
        /// 食物繊維総量
        /// </summary>
        private double dietaryFiberGross { get; set; }

        #endregion

        #region プロパティ
        /// <summary>
        /// 項目別集計マスタID
        /// </summary>
        public int FoodKbnMasterID
        {
            // Reads 0 until a caller assigns an ID, so an unassigned row cannot be told apart from
            // one whose ID really is 0.
            get
            {
                return foodKbnMasterID;
            }
            set
            {
                // Any int is accepted, including negative values and an ID already used by another
                // instance; nothing here keeps IDs unique across rows.
                foodKbnMasterID = value;
            }
        }

        /// <summary>
        /// 項目別集計名
        /// </summary>
        public string FoodKbnName
        {
            // Reads null, not an empty string, until a value is set, so any caller that invokes
            // string methods on the name must handle null first.
            get
            {
                return foodKbnName;
            }
            set
            {
                // The value is stored as given, with no trimming, length limit or null check.
                foodKbnName = value;
            }
        }

        /// <summary>
        /// 重量
        /// </summary>
        public double AllWeight
        {
            // Holds the weight exactly as the caller supplied it; nothing here sums it from
            // per-food weights or updates it when another member changes.
            get
            {
                return allWeight;
            }
            set
            {
                allWeight = value;
            }
        }

        /// <summary>
        /// 平均
        /// </summary>
        public double Average
        {
            // Not computed from AllWeight or any other member: it is whatever the caller last
            // assigned, and 0 if it was never set.
            get
            {
                return average;
            }
            set
            {
                // Any double is stored unchanged, so a NaN or infinite value produced upstream,
                // for example by dividing by a zero count, passes straight through.
                average = value;
            }
        }

        /// <summary>
        /// 熱量（ｋｃａｌ）
        /// </summary>
        public double Calorie
        {
            // Energy in kcal and energy in kJ are two independent stored values. Setting Calorie
            // to 100 leaves CaloriekJ at its earlier value, 0 by default, because nothing converts
            // between them.
            get
            {
                return calorie;
            }
            set
            {
                calorie = value;
            }
        }

        /// <summary>
        /// 熱量（ｋＪ）
        /// </summary>
        public double CaloriekJ
        {
            // Must be assigned separately from Calorie if the two energy figures are to agree; the
            // setter does no unit conversion.
            get
            {
                return caloriekJ;
            }
            set
            {
                caloriekJ = value;
            }
        }

        /// <summary>
        /// 水分
        /// </summary>
        public double Moisture
        {
            // Like every nutrient in this class, an unset value reads as 0.0, the same as a
            // measured zero, so a reader cannot tell "no data" from "none present".
            get
            {
                return moisture;
            }
            set
            {
                moisture = value;
            }
        }

        /// <summary>
        /// アミノ酸組成によるたんぱく質
        /// </summary>
        public double AminoAcidProtein
        {
            // Kept apart from Protein, and neither figure is derived from the individual amino
            // acid members below; each is assigned and read on its own.
            get
            {
                return aminoAcidProtein;
            }
            set
            {
                aminoAcidProtein = value;
            }
        }

        /// <summary>
        /// たんぱく質
        /// </summary>
        public double Protein
        {
            // Plain storage at full double precision; any rounding for display has to happen where
            // the value is formatted.
            get
            {
                return protein;
            }
            set
            {
                protein = value;
            }
        }

        /// <summary>
        /// トリアシルグリセロール当量
        /// </summary>
        public double Triacylglycerol
        {
            // Not derived from Fat or from the fatty acid members; each of these is a separate
            // stored double.
            get
            {
                return triacylglycerol;
            }
            set
            {
                triacylglycerol = value;
            }
        }

        /// <summary>
        /// コレステロール
        /// </summary>
        public double Cholestrol
        {
            // Returned unchanged. No rounding or unit handling is applied, so the unit is whatever
            // the caller used when filling the object.
            get
            {
                return cholestrol;
            }
            set
            {
                cholestrol = value;
            }
        }

        /// <summary>
        /// 脂質
        /// </summary>
        public double Fat
        {
            // Fat does not feed FattyTotal or any other total here; changing it affects only this
            // member.
            get
            {
                return fat;
            }
            set
            {
                fat = value;
            }
        }

        /// <summary>
        /// 利用可能炭水化物（質量計）
        /// </summary>
        public double Choavlm
        {
            // The three available-carbohydrate figures (Choavlm, Situryoutansui, Sasihikitansui)
            // are independent, and assigning one changes neither the others nor Carbohydrate.
            get
            {
                return choavlm;
            }
            set
            {
                choavlm = value;
            }
        }

        /// <summary>
        /// 利用可能炭水化物（差引き法） 
        /// </summary>
        public double Situryoutansui
        {
            // Stored on its own; reading it never consults Choavlm or Sasihikitansui.
            get
            {
                return situryoutansui;
            }
            set
            {
                situryoutansui = value;
            }
        }

        /// <summary>
        /// 利用可能炭水化物（単糖当量）
        /// </summary>
        public double Sasihikitansui
        {
            // Stored on its own, with the same default of 0 as the other carbohydrate figures.
            get
            {
                return sasihikitansui;
            }
            set
            {
                sasihikitansui = value;
            }
        }

        /// <summary>
        /// 有機酸
        /// </summary>
        public double Suiyousei
        {
            // Carries the same label as Oa but has its own storage. Writing Suiyousei leaves Oa
            // untouched, and writing Oa leaves Suiyousei untouched.
            get
            {
                return suiyousei;
            }
            set
            {
                suiyousei = value;
            }
        }

        /// <summary>
        /// アルコール
        /// </summary>
        public double Toualc
        {
            // Toualc and Alc carry the same label yet are separate values, so a reader of one
            // never sees a value written to the other.
            get
            {
                return toualc;
            }
            set
            {
                toualc = value;
            }
        }

        /// <summary>
        /// 灰分
        /// </summary>
        public double Calcium
        {
            // Returns the stored calcium value unchanged; it has no link to Ash or to any other
            // mineral member.
            get
            {
                return calcium;
            }
            set
            {
                calcium = value;
            }
        }

        /// <summary>
        /// 有機酸
        /// </summary>
        public double Oa
        {
            // Not added into OaTotal; that total is a separate member that callers set themselves.
            get
            {
                return oa;
            }
            set
            {
                oa = value;
            }
        }

        /// <summary>
        /// 食物繊維総量
        /// </summary>
        public double Sugariness
        {
            // Carries the same label as DietaryFiberGross but is a distinct value, so keeping the
            // two in step is up to whoever fills the object.
            get
            {
                return sugariness;
            }
            set
            {
                sugariness = value;
            }
        }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        public double Ash
        {
            // Carries the same label as SaltSuitableQuantity but has separate storage. Setting Ash
            // to 1.2 leaves SaltSuitableQuantity at 0 unless that member is assigned too.
            get
            {
                return ash;
            }
            set
            {
                ash = value;
            }
        }

        /// <summary>
        /// ナトリウム
        /// </summary>
        public double Sodium
        {
            // No salt figure is computed from Sodium here; Sodium and both salt-labelled members
            // are plain stored values.
            get
            {
                return sodium;
            }
            set
            {
                sodium = value;
            }
        }

        /// <summary>
        /// 炭水化物 
        /// </summary>
        public double Carbohydrate
        {
            // Not a sum of the starch, sugar or fibre members; it is stored and returned exactly
            // as assigned.
            get
            {
                return carbohydrate;
            }
            set
            {
                carbohydrate = value;
            }
        }

        /// <summary>
        /// カリウム     
        /// </summary>
        public double Potassium
        {
            // The minerals from Potassium through Moriputen are each a plain stored double. None
            // of them has a unit check or any link to another member.
            get
            {
                return potassium;
            }
            set
            {
                potassium = value;
            }
        }

        /// <summary>
        /// マグネシウム
        /// </summary>
        public double Magnesium
        {
            get
            {
                return magnesium;
            }
            set
            {
                magnesium = value;
            }
        }

        /// <summary>
        /// リン
        /// </summary>
        public double Phosphorus
        {
            get
            {
                return phosphorus;
            }
            set
            {
                phosphorus = value;
            }
        }

        /// <summary>
        /// 鉄
        /// </summary>
        public double Iron
        {
            // An unset mineral reads 0; nothing here marks whether a value was actually supplied.
            get
            {
                return iron;
            }
            set
            {
                iron = value;
            }
        }

        /// <summary>
        /// 亜鉛
        /// </summary>
        public double Zinc
        {
            get
            {
                return zinc;
            }
            set
            {
                zinc = value;
            }
        }

        /// <summary>
        /// 銅
        /// </summary>
        public double Copper
        {
            get
            {
                return copper;
            }
            set
            {
                copper = value;
            }
        }

        /// <summary>
        /// マンガン
        /// </summary>
        public double Manganese
        {
            get
            {
                return manganese;
            }
            set
            {
                manganese = value;
            }
        }

        /// <summary>
        /// ヨウ素
        /// </summary>
        public double Iodine
        {
            get
            {
                return iodine;
            }
            set
            {
                iodine = value;
            }
        }

        /// <summary>
        /// セレン
        /// </summary>
        public double Selenium
        {
            // Very small values keep full double precision here; whether they show as 0 depends
            // only on how the caller formats them.
            get
            {
                return selenium;
            }
            set
            {
                selenium = value;
            }
        }

        /// <summary>
        /// クロム
        /// </summary>
        public double Chromium
        {
            get
            {
                return chromium;
            }
            set
            {
                chromium = value;
            }
        }

        /// <summary>
        /// モリブデン
        /// </summary>
        public double Moriputen
        {
            // Same pattern as the other minerals: the getter returns the private auto-property
            // with no transformation.
            get
            {
                return moriputen;
            }
            set
            {
                moriputen = value;
            }
        }

        /// <summary>
        /// レチノール
        /// </summary>
        public double Retinol
        {
            // Retinol and the carotene members feed nothing in this class. RetinolEquivalance is
            // its own stored value and is not recomputed when any of them changes.
            get
            {
                return retinol;
            }
            set
            {
                retinol = value;
            }
        }

        /// <summary>
        /// α‐カロテン
        /// </summary>
        public double CarotinAlpha
        {
            // Stored on its own, and does not change BetaCarotinEquivalence when set.
            get
            {
                return carotinAlpha;
            }
            set
            {
                carotinAlpha = value;
            }
        }

        /// <summary>
        /// β‐カロテン
        /// </summary>
        public double CarotinBeta
        {
            get
            {
                return carotinBeta;
            }
            set
            {
                carotinBeta = value;
            }
        }

        /// <summary>
        /// クリプトキサンチン
        /// </summary>
        public double Criptokisantin
        {
            // Stored on its own, like the two carotene members before it.
            get
            {
                return criptokisantin;
            }
            set
            {
                criptokisantin = value;
            }
        }

        /// <summary>
        /// β‐カロテン当量
        /// </summary>
        public double BetaCarotinEquivalence
        {
            // Not derived from CarotinAlpha, CarotinBeta or Criptokisantin. For example, setting
            // CarotinBeta to 12 leaves this member at 0 until the caller assigns it.
            get
            {
                return betaCarotinEquivalence;
            }
            set
            {
                betaCarotinEquivalence = value;
            }
        }

        /// <summary>
        /// レチノール活性当量
        /// </summary>
        public double RetinolEquivalance
        {
            // An independent stored figure; neither Retinol nor BetaCarotinEquivalence updates it.
            get
            {
                return retinolEquivalance;
            }
            set
            {
                retinolEquivalance = value;
            }
        }

        /// <summary>
        /// ビタミンＤ
        /// </summary>
        public double VitaminD
        {
            get
            {
                return vitaminD;
            }
            set
            {
                vitaminD = value;
            }
        }

        /// <summary>
        /// α‐トコフェロール
        /// </summary>
        public double TocopherolAlpha
        {
            // The four tocopherol forms, Alpha through Delta, are stored separately, and the class
            // has no combined total for them.
            get
            {
                return tocopherolAlpha;
            }
            set
            {
                tocopherolAlpha = value;
            }
        }

        /// <summary>
        /// β‐トコフェロール
        /// </summary>
        public double TocopherolBeta
        {
            get
            {
                return tocopherolBeta;
            }
            set
            {
                tocopherolBeta = value;
            }
        }

        /// <summary>
        /// γ‐トコフェロール
        /// </summary>
        public double TocopherolGamma
        {
            get
            {
                return tocopherolGamma;
            }
            set
            {
                tocopherolGamma = value;
            }
        }

        /// <summary>
        /// δ‐トコフェロール
        /// </summary>
        public double TocopherolDelta
        {
            // Assigning any one tocopherol form leaves the other three unchanged.
            get
            {
                return tocopherolDelta;
            }
            set
            {
                tocopherolDelta = value;
            }
        }

        /// <summary>
        /// ビタミンＫ
        /// </summary>
        public double VitaminK
        {
            get
            {
                return vitaminK;
            }
            set
            {
                vitaminK = value;
            }
        }

        /// <summary>
        /// ビタミンＢ１
        /// </summary>
        public double VitaminB1
        {
            get
            {
                return vitaminB1;
            }
            set
            {
                vitaminB1 = value;
            }
        }

        /// <summary>
        /// ビタミンＢ２
        /// </summary>
        public double VitaminB2
        {
            get
            {
                return vitaminB2;
            }
            set
            {
                vitaminB2 = value;
            }
        }

        /// <summary>
        /// ナイアシン
        /// </summary>
        public double Niacin
        {
            // Stored independently of NiacinEquivalent; changing Niacin does not adjust the
            // equivalent.
            get
            {
                return niacin;
            }
            set
            {
                niacin = value;
            }
        }

        /// <summary>
        /// ナイアシン当量
        /// </summary>
        public double NiacinEquivalent
        {
            // Not computed from Niacin or Triptophan. Both inputs and this equivalent are separate
            // stored values, so a caller that changes an input must also reassign this figure.
            get
            {
                return niacinEquivalent;
            }
            set
            {
                niacinEquivalent = value;
            }
        }

        /// <summary>
        /// ビタミンＢ６
        /// </summary>
        public double VitaminB6
        {
            get
            {
                return vitaminB6;
            }
            set
            {
                vitaminB6 = value;
            }
        }

        /// <summary>
        /// ビタミンＢ１２
        /// </summary>
        public double VitaminB12
        {
            get
            {
                return vitaminB12;
            }
            set
            {
                vitaminB12 = value;
            }
        }

        /// <summary>
        /// 葉酸
        /// </summary>
        public double FolicAcid
        {
            get
            {
                return folicAcid;
            }
            set
            {
                folicAcid = value;
            }
        }

        /// <summary>
        /// パントテン酸
        /// </summary>
        public double PantothenicAcid
        {
            get
            {
                return pantothenicAcid;
            }
            set
            {
                pantothenicAcid = value;
            }
        }

        /// <summary>
        /// ビオチン
        /// </summary>
        public double Piochin
        {
            // Plain stored value with the same default of 0 as every other vitamin member.
            get
            {
                return piochin;
            }
            set
            {
                piochin = value;
            }
        }

        /// <summary>
        /// ビタミンＣ
        /// </summary>
        public double VitaminC
        {
            get
            {
                return vitaminC;
            }
            set
            {
                vitaminC = value;
            }
        }

        /// <summary>
        /// アルコール
        /// </summary>
        public double Alc
        {
            // Separate from Toualc despite the shared label; write to whichever member the reading
            // code uses.
            get
            {
                return alc;
            }
            set
            {
                alc = value;
            }
        }

        /// <summary>
        /// 食塩相当量
        /// </summary>
        public double SaltSuitableQuantity
        {
            // Separate from Ash despite the shared label, and never computed from Sodium.
            get
            {
                return saltSuitableQuantity;
            }
            set
            {
                saltSuitableQuantity = value;
            }
        }

        /// <summary>
        /// イソロイシン
        /// </summary>
        public double Isoleucine
        {
            // The individual amino acids from Isoleucine onward do not update AminoAcidTotal,
            // SulfurAminoAcidTotal or AromaticAminoAcidTotal when they are set.
            get
            {
                return isoleucine;
            }
            set
            {
                isoleucine = value;
            }
        }

        /// <summary>
        /// ロイシン
        /// </summary>
        public double Leucine
        {
            get
            {
                return leucine;
            }
            set
            {
                leucine = value;
            }
        }

        /// <summary>
        /// リジン
        /// </summary>
        public double Lysine
        {
            get
            {
                return lysine;
            }
            set
            {
                lysine = value;
            }
        }

        /// <summary>
        /// メチオニン
        /// </summary>
        public double Methionine
        {
            // Methionine is one input to the sulphur amino acid figure by its label, but setting
            // it here does not touch SulfurAminoAcidTotal.
            get
            {
                return methionine;
            }
            set
            {
                methionine = value;
            }
        }

        /// <summary>
        /// システイン
        /// </summary>
        public double Cysteine
        {
            // Setting Cysteine likewise leaves SulfurAminoAcidTotal unchanged.
            get
            {
                return cysteine;
            }
            set
            {
                cysteine = value;
            }
        }

        /// <summary>
        /// フェニルアラニン
        /// </summary>
        public double Phenylalanine
        {
            // Phenylalanine does not feed AromaticAminoAcidTotal automatically.
            get
            {
                return phenylalanine;
            }
            set
            {
                phenylalanine = value;
            }
        }

        /// <summary>
        /// チロシン
        /// </summary>
        public double Thyrosin
        {
            // Thyrosin does not feed AromaticAminoAcidTotal automatically either.
            get
            {
                return thyrosin;
            }
            set
            {
                thyrosin = value;
            }
        }
        
        /// <summary>
        /// トレオニン
        /// </summary>
        public double Threonine
        {
            get
            {
                return threonine;
            }
            set
            {
                threonine = value;
            }
        }

        /// <summary>
        /// トリプトファン
        /// </summary>
        public double Triptophan
        {
            // Triptophan is stored on its own and is not used to recompute NiacinEquivalent.
            get
            {
                return triptophan;
            }
            set
            {
                triptophan = value;
            }
        }

        /// <summary>
        /// バリン
        /// </summary>
        public double Valine
        {
            get
            {
                return valine;
            }
            set
            {
                valine = value;
            }
        }

        /// <summary>
        /// ヒスチジン
        /// </summary>
        public double Histidine
        {
            get
            {
                return histidine;
            }
            set
            {
                histidine = value;
            }
        }

        /// <summary>
        /// アルギニン
        /// </summary>
        public double Arginine
        {
            get
            {
                return arginine;
            }
            set
            {
                arginine = value;
            }
        }

        /// <summary>
        /// アラニン
        /// </summary>
        public double Alanine
        {
            get
            {
                return alanine;
            }
            set
            {
                alanine = value;
            }
        }

        /// <summary>
        /// アスパラギン酸
        /// </summary>
        public double AsparticAcid
        {
            get
            {
                return asparticAcid;
            }
            set
            {
                asparticAcid = value;
            }
        }

        /// <summary>
        /// グルタミン酸
        /// </summary>
        public double GlutamicAcid
        {
            get
            {
                return glutamicAcid;
            }
            set
            {
                glutamicAcid = value;
            }
        }

        /// <summary>
        /// グリシン
        /// </summary>
        public double Glycine
        {
            get
            {
                return glycine;
            }
            set
            {
                glycine = value;
            }
        }

        /// <summary>
        /// プロリン
        /// </summary>
        public double Proline
        {
            get
            {
                return proline;
            }
            set
            {
                proline = value;
            }
        }

        /// <summary>
        /// セリン
        /// </summary>
        public double Ceric
        {
            // Plain stored value; it takes part in no total inside this class.
            get
            {
                return ceric;
            }
            set
            {
                ceric = value;
            }
        }

        /// <summary>
        /// ヒドロキシプロリン
        /// </summary>
        public double Hydroxyproline
        {
            // Stored like the other amino acids and not counted into AminoAcidTotal by this class.
            get
            {
                return hydroxyproline;
            }
            set
            {
                hydroxyproline = value;
            }
        }

        /// <summary>
        /// 含硫アミノ酸（Ｃｙｓ＋Ｍｅｔ）計
        /// </summary>
        public double SulfurAminoAcidTotal
        {
            // Holds a figure the caller supplies. With Cysteine at 0.2 and Methionine at 0.3 this
            // still reads 0 until 0.5, or any other value, is assigned, because nothing sums the
            // two.
            get
            {
                return sulfurAminoAcidTotal;
            }
            set
            {
                sulfurAminoAcidTotal = value;
            }
        }

        /// <summary>
        /// 芳香族アミノ酸（Ｔｙｒ＋Ｐｈｅ）計
        /// </summary>
        public double AromaticAminoAcidTotal
        {
            // Same as the sulphur total: with Thyrosin at 0.4 and Phenylalanine at 0.6 this stays
            // at its last assigned value rather than becoming 1.0.
            get
            {
                return aromaticAminoAcidTotal;
            }
            set
            {
                aromaticAminoAcidTotal = value;
            }
        }

        /// <summary>
        /// アミノ酸合計
        /// </summary>
        public double AminoAcidTotal
        {
            // Not recomputed from the individual amino acids, so it can disagree with their sum if
            // only some members are updated.
            get
            {
                return aminoAcidTotal;
            }
            set
            {
                aminoAcidTotal = value;
            }
        }

        /// <summary>
        /// アンモニア量
        /// </summary>
        public double Ammonia
        {
            // Stored independently of SurplusAmmonia.
            get
            {
                return ammonia;
            }
            set
            {
                ammonia = value;
            }
        }

        /// <summary>
        /// 余剰アンモニア
        /// </summary>
        public double SurplusAmmonia
        {
            // No subtraction or comparison with Ammonia happens here; both are caller-assigned
            // values.
            get
            {
                return surplusAmmonia;
            }
            set
            {
                surplusAmmonia = value;
            }
        }

        /// <summary>
        /// 脂肪・脂肪酸　合計
        /// </summary>
        public double FattyTotal
        {
            // Not recomputed from FattyAcidSaturation, FattyAcidMonobalency or
            // FattyAcidPolyvalence; each total is assigned on its own.
            get
            {
                return fattyTotal;
            }
            set
            {
                fattyTotal = value;
            }
        }

        /// <summary>
        /// 飽和脂肪酸　合計
        /// </summary>
        public double FattyAcidSaturation
        {
            // Not summed from the saturated acid members, Butyricacid through Lignocericacid; it
            // holds only what the caller assigned.
            get
            {
                return fattyAcidSaturation;
            }
            set
            {
                fattyAcidSaturation = value;
            }
        }

        /// <summary>
        /// 一価不飽和脂肪酸　合計
        /// </summary>
        public double FattyAcidMonobalency
        {
            // Not summed from the monounsaturated members, Decenoicacid through Tetracosenoicacid.
            get
            {
                return fattyAcidMonobalency;
            }
            set
            {
                fattyAcidMonobalency = value;
            }
        }

        /// <summary>
        /// 多価不飽和脂肪酸　合計
        /// </summary>
        public double FattyAcidPolyvalence
        {
            // Not summed from the polyunsaturated members, and not the sum of N3polyvalent and
            // N6polyvalent either.
            get
            {
                return fattyAcidPolyvalence;
            }
            set
            {
                fattyAcidPolyvalence = value;
            }
        }

        /// <summary>
        /// オメガ３系多価不飽和脂肪酸
        /// </summary>
        public double N3polyvalent
        {
            // Not derived from LinolenicAcid, Icosapentaenoicacid, Docosahexaenoicacid or the
            // other n-3 members.
            get
            {
                return n3polyvalent;
            }
            set
            {
                n3polyvalent = value;
            }
        }

        /// <summary>
        /// オメガ６系多価不飽和脂肪酸
        /// </summary>
        public double N6polyvalent
        {
            // Not derived from Linoleicacid, Arachidonicacid or the other n-6 members.
            get
            {
                return n6polyvalent;
            }
            set
            {
                n6polyvalent = value;
            }
        }

        /// <summary>
        /// 酪酸
        /// </summary>
        public double Butyricacid
        {
            // Each fatty acid member from here on is a plain stored double, and none contributes
            // automatically to any total.
            get
            {
                return butyricacid;
            }
            set
            {
                butyricacid = value;
            }
        }

        /// <summary>
        /// ヘキサン酸
        /// </summary>
        public double Hexanoicacid
        {
            get
            {
                return hexanoicacid;
            }
            set
            {
                hexanoicacid = value;
            }
        }

        /// <summary>
        /// ヘプタン酸
        /// </summary>
        public double HeptanoicAcid
        {
            // Reads 0 until assigned, like the other fatty acids, and no missing-data marker is
            // kept.
            get
            {
                return heptanoicAcid;
            }
            set
            {
                heptanoicAcid = value;
            }
        }

        /// <summary>
        /// オクタン酸
        /// </summary>
        public double Octanoicacid
        {
            get
            {
                return octanoicacid;
            }
            set
            {
                octanoicacid = value;
            }
        }

        /// <summary>
        /// デカン酸
        /// </summary>
        public double Decanoicacid
        {
            get
            {
                return decanoicacid;
            }
            set
            {
                decanoicacid = value;
            }
        }

        /// <summary>
        /// ラウリン酸
        /// </summary>
        public double Lauricacid
        {
            get
            {
                return lauricacid;
            }
            set
            {
                lauricacid = value;
            }
        }

        /// <summary>
        /// トリデカン酸
        /// </summary>
        public double TridecanoicAcid
        {
            // Stored on its own, with no effect on FattyAcidSaturation.
            get
            {
                return tridecanoicAcid;
            }
            set
            {
                tridecanoicAcid = value;
            }
        }

        /// <summary>
        /// ミリスチン酸
        /// </summary>
        public double Myristicacid
        {
            get
            {
                return myristicacid;
            }
            set
            {
                myristicacid = value;
            }
        }

        /// <summary>
        /// ペンタデカン酸
        /// </summary>
        public double Pentadecanoicacid
        {
            get
            {
                return pentadecanoicacid;
            }
            set
            {
                pentadecanoicacid = value;
            }
        }

        /// <summary>
        /// ａｎｔ１５：０
        /// </summary>
        public double Ant150
        {
            get
            {
                return ant150;
            }
            set
            {
                ant150 = value;
            }
        }

        /// <summary>
        /// パルミチン酸
        /// </summary>
        public double Palmiticacid
        {
            // Setting this member leaves every fatty acid total unchanged.
            get
            {
                return palmiticacid;
            }
            set
            {
                palmiticacid = value;
            }
        }

        /// <summary>
        /// Ｉｓｏ１６：０
        /// </summary>
        public double Iso160
        {
            get
            {
                return iso160;
            }
            set
            {
                iso160 = value;
            }
        }

        /// <summary>
        /// ヘプタデカン酸
        /// </summary>
        public double Heptadecanoicacid
        {
            get
            {
                return heptadecanoicacid;
            }
            set
            {
                heptadecanoicacid = value;
            }
        }

        /// <summary>
        /// ａｎｔ１７：０
        /// </summary>
        public double Ant170
        {
            get
            {
                return ant170;
            }
            set
            {
                ant170 = value;
            }
        }

        /// <summary>
        /// ステアリン酸
        /// </summary>
        public double Stearicacid
        {
            // Stored on its own, with no effect on FattyAcidSaturation.
            get
            {
                return stearicacid;
            }
            set
            {
                stearicacid = value;
            }
        }

        /// <summary>
        /// アラキン酸
        /// </summary>
        public double Arachicacid
        {
            get
            {
                return arachicacid;
            }
            set
            {
                arachicacid = value;
            }
        }

        /// <summary>
        /// ベヘン酸
        /// </summary>
        public double Behenicacid
        {
            get
            {
                return behenicacid;
            }
            set
            {
                behenicacid = value;
            }
        }

        /// <summary>
        /// リグノセリン酸
        /// </summary>
        public double Lignocericacid
        {
            // The last of the saturated members. FattyAcidSaturation does not read these members
            // at all, so updating any of them means reassigning that total as well.
            get
            {
                return lignocericacid;
            }
            set
            {
                lignocericacid = value;
            }
        }

        /// <summary>
        /// デセン酸
        /// </summary>
        public double Decenoicacid
        {
            // The monounsaturated members begin here. They are separate values with no effect on
            // FattyAcidMonobalency.
            get
            {
                return decenoicacid;
            }
            set
            {
                decenoicacid = value;
            }
        }

        /// <summary>
        /// ミリストレイン酸
        /// </summary>
        public double Myristoleicacid
        {
            get
            {
                return myristoleicacid;
            }
            set
            {
                myristoleicacid = value;
            }
        }

        /// <summary>
        /// ペンタデセン酸
        /// </summary>
        public double Pentadecenoicacid
        {
            get
            {
                return pentadecenoicacid;
            }
            set
            {
                pentadecenoicacid = value;
            }
        }

        /// <summary>
        /// パルミトレイン酸
        /// </summary>
        public double Palmetoleicacid
        {
            // Stored on its own and returned unchanged.
            get
            {
                return palmetoleicacid;
            }
            set
            {
                palmetoleicacid = value;
            }
        }

        /// <summary>
        /// ヘプタデセン酸
        /// </summary>
        public double Heptadecenoicacid
        {
            get
            {
                return heptadecenoicacid;
            }
            set
            {
                heptadecenoicacid = value;
            }
        }

        /// <summary>
        /// シスもしくはトランス型18:1異性体計
        /// </summary>
        public double F18D1Total
        {
            // Not summed from Oleicacid and Shisubakusen; a caller must assign it separately for
            // it to match them.
            get
            {
                return f18D1Total;
            }
            set
            {
                f18D1Total = value;
            }
        }

        /// <summary>
        /// オレイン酸
        /// </summary>
        public double Oleicacid
        {
            // Changing Oleicacid leaves F18D1Total at its previous value.
            get
            {
                return oleicacid;
            }
            set
            {
                oleicacid = value;
            }
        }

        /// <summary>
        /// シス－バクセン酸
        /// </summary>
        public double Shisubakusen
        {
            // Changing Shisubakusen leaves F18D1Total at its previous value too.
            get
            {
                return shisubakusen;
            }
            set
            {
                shisubakusen = value;
            }
        }

        /// <summary>
        /// イコセン酸
        /// </summary>
        public double Icosenoicacid
        {
            get
            {
                return icosenoicacid;
            }
            set
            {
                icosenoicacid = value;
            }
        }

        /// <summary>
        /// ドコセン酸
        /// </summary>
        public double Docosenoicacid
        {
            get
            {
                return docosenoicacid;
            }
            set
            {
                docosenoicacid = value;
            }
        }

        /// <summary>
        /// テトラコセン酸
        /// </summary>
        public double Tetracosenoicacid
        {
            // The last monounsaturated member; FattyAcidMonobalency must be assigned on its own to
            // reflect it.
            get
            {
                return tetracosenoicacid;
            }
            set
            {
                tetracosenoicacid = value;
            }
        }

        /// <summary>
        /// ヘキサデカ２，１２－ジエン酸
        /// </summary>
        public double HexadecadienoicAcid
        {
            // The polyunsaturated members begin here. None of them updates FattyAcidPolyvalence,
            // N3polyvalent or N6polyvalent.
            get
            {
                return hexadecadienoicAcid;
            }
            set
            {
                hexadecadienoicAcid = value;
            }
        }

        /// <summary>
        /// ヘキサデカ３，６，９－トリエン酸
        /// </summary>
        public double Hexadecatrienoicacid
        {
            get
            {
                return hexadecatrienoicacid;
            }
            set
            {
                hexadecatrienoicacid = value;
            }
        }

        /// <summary>
        /// ヘキサデカ４，８，１１，１４－テトラエン酸
        /// </summary>
        public double HexadecatetraenoicAcid
        {
            get
            {
                return hexadecatetraenoicAcid;
            }
            set
            {
                hexadecatetraenoicAcid = value;
            }
        }

        /// <summary>
        /// リノール酸
        /// </summary>
        public double Linoleicacid
        {
            // Stored independently of N6polyvalent.
            get
            {
                return linoleicacid;
            }
            set
            {
                linoleicacid = value;
            }
        }

        /// <summary>
        /// α－リノレン酸
        /// </summary>
        public double LinolenicAcid
        {
            // Stored independently of N3polyvalent.
            get
            {
                return linolenicAcid;
            }
            set
            {
                linolenicAcid = value;
            }
        }

        /// <summary>
        /// γ－リノレン酸
        /// </summary>
        public double Ylinolenicacid
        {
            get
            {
                return ylinolenicacid;
            }
            set
            {
                ylinolenicacid = value;
            }
        }

        /// <summary>
        /// オクタデカ３，６，９，１２－テトラエン酸
        /// </summary>
        public double Octadecatetraenoicacid
        {
            get
            {
                return octadecatetraenoicacid;
            }
            set
            {
                octadecatetraenoicacid = value;
            }
        }

        /// <summary>
        /// イコサ１１，１４－ジエン酸
        /// </summary>
        public double Icosadienoicacid
        {
            get
            {
                return icosadienoicacid;
            }
            set
            {
                icosadienoicacid = value;
            }
        }

        /// <summary>
        /// ジホモ－γ－リノレン酸
        /// </summary>
        public double Icosatrienoicacidn6
        {
            // The n-6 and n-3 forms of this acid are separate members, and writing one never
            // affects the other.
            get
            {
                return icosatrienoicacidn6;
            }
            set
            {
                icosatrienoicacidn6 = value;
            }
        }

        /// <summary>
        /// エーコサトリエン酸(n-3系)
        /// </summary>
        public double Icosatrienoicacidn3
        {
            // The n-3 form, kept apart from Icosatrienoicacidn6; neither feeds a series total.
            get
            {
                return icosatrienoicacidn3;
            }
            set
            {
                icosatrienoicacidn3 = value;
            }
        }

        /// <summary>
        /// イコサペンタエン酸
        /// </summary>
        public double Icosapentaenoicacid
        {
            get
            {
                return icosapentaenoicacid;
            }
            set
            {
                icosapentaenoicacid = value;
            }
        }

        /// <summary>
        /// アラキドン酸
        /// </summary>
        public double Arachidonicacid
        {
            // Stored independently of N6polyvalent, like the other n-6 members.
            get
            {
                return arachidonicacid;
            }
            set
            {
                arachidonicacid = value;
            }
        }

        /// <summary>
        /// イコサテトラエン酸
        /// </summary>
        public double Icosatetraenoicacid
        {
            get
            {
                return icosatetraenoicacid;
            }
            set
            {
                icosatetraenoicacid = value;
            }
        }

        /// <summary>
        /// ヘンイコサペンタエン酸
        /// </summary>
        public double HenicosapentaenoicAcidn3
        {
            get
            {
                return henicosapentaenoicAcidn3;
            }
            set
            {
                henicosapentaenoicAcidn3 = value;
            }
        }

        /// <summary>
        /// ドコサジエン酸
        /// </summary>
        public double Docosadienoicacid
        {
            get
            {
                return docosadienoicacid;
            }
            set
            {
                docosadienoicacid = value;
            }
        }

        /// <summary>
        /// ドコサテトラエン酸
        /// </summary>
        public double DocosatetraenoicAcid
        {
            get
            {
                return docosatetraenoicAcid;
            }
            set
            {
                docosatetraenoicAcid = value;
            }
        }

        /// <summary>
        /// ドコサペンタエン酸[n-3(ｎ３)]
        /// </summary>
        public double Docosapentaenoicacidn3
        {
            // The n-3 form of this acid has its own member, distinct from Docosapentaenoicacidn6.
            get
            {
                return docosapentaenoicacidn3;
            }
            set
            {
                docosapentaenoicacidn3 = value;
            }
        }

        /// <summary>
        /// ドコサペンタエン酸[n-6(ｎ６)]　
        /// </summary>
        public double Docosapentaenoicacidn6
        {
            // The n-6 form, kept apart from Docosapentaenoicacidn3 and not summed into
            // N6polyvalent.
            get
            {
                return docosapentaenoicacidn6;
            }
            set
            {
                docosapentaenoicacidn6 = value;
            }
        }

        /// <summary>
        /// ドコサヘキサエン酸 
        /// </summary>
        public double Docosahexaenoicacid
        {
            // Stored independently of N3polyvalent.
            get
            {
                return docosahexaenoicacid;
            }
            set
            {
                docosahexaenoicacid = value;
            }
        }

        /// <summary>
        /// 不明脂肪酸
        /// </summary>
        public double UnidentifiedFatty
        {
            // Stored like any other acid and not counted into FattyTotal or any other total by
            // this class.
            get
            {
                return unidentifiedFatty;
            }
            set
            {
                unidentifiedFatty = value;
            }
        }

        /// <summary>
        /// デンプン
        /// </summary>
        public double Starch
        {
            // Starch and the sugar members below are independent, and none of them updates
            // ChoavlTotal or Carbohydrate.
            get
            {
                return starch;
            }
            set
            {
                starch = value;
            }
        }

        /// <summary>
        /// グルコース
        /// </summary>
        public double Glus
        {
            // The sugars from Glus through Tres are each a plain stored double with no link to any
            // other member.
            get
            {
                return glus;
            }
            set
            {
                glus = value;
            }
        }

        /// <summary>
        /// フルクトース
        /// </summary>
        public double Frus
        {
            get
            {
                return frus;
            }
            set
            {
                frus = value;
            }
        }

        /// <summary>
        /// ガラクトース
        /// </summary>
        public double Gals
        {
            get
            {
                return gals;
            }
            set
            {
                gals = value;
            }
        }

        /// <summary>
        /// ショ糖
        /// </summary>
        public double Sucs
        {
            // Stored on its own; assigning it does not change Glus, Frus or any total.
            get
            {
                return sucs;
            }
            set
            {
                sucs = value;
            }
        }

        /// <summary>
        /// マルトース
        /// </summary>
        public double Mals
        {
            get
            {
                return mals;
            }
            set
            {
                mals = value;
            }
        }

        /// <summary>
        /// ラクトース
        /// </summary>
        public double Lacs
        {
            get
            {
                return lacs;
            }
            set
            {
                lacs = value;
            }
        }

        /// <summary>
        /// トレハロース
        /// </summary>
        public double Tres
        {
            // The last of the sugar members; ChoavlTotal does not read it.
            get
            {
                return tres;
            }
            set
            {
                tres = value;
            }
        }

        /// <summary>
        /// 差当り水溶性炭水化物
        /// </summary>
        public double ChoavlTotal
        {
            // Not derived from Starch or the sugar members. With Glus at 1.0 and Frus at 2.0 this
            // stays at its last assigned value rather than 3.0.
            get
            {
                return choavlTotal;
            }
            set
            {
                choavlTotal = value;
            }
        }

        /// <summary>
        /// ソルビトール
        /// </summary>
        public double Sortl
        {
            // The two sugar alcohol members, Sortl and Mantl, are stored separately and counted
            // into no total here.
            get
            {
                return sortl;
            }
            set
            {
                sortl = value;
            }
        }

        /// <summary>
        /// マンニトール
        /// </summary>
        public double Mantl
        {
            get
            {
                return mantl;
            }
            set
            {
                mantl = value;
            }
        }

        /// <summary>
        /// ギ酸
        /// </summary>
        public double Forac
        {
            // The organic acids from Forac through Orotic are independent stored values, and none
            // of them feeds OaTotal.
            get
            {
                return forac;
            }
            set
            {
                forac = value;
            }
        }

        /// <summary>
        /// 酢酸
        /// </summary>
        public double Aceac
        {
            // Aceac sits among the organic acids and, like them, only stores what it is given.
            get
            {
                return aceac;
            }
            set
            {
                aceac = value;
            }
        }

        /// <summary>
        /// グリシーン酸
        /// </summary>
        public double Glyclac
        {
            get
            {
                return glyclac;
            }
            set
            {
                glyclac = value;
            }
        }

        /// <summary>
        /// 乳酸
        /// </summary>
        public double Lacac
        {
            get
            {
                return lacac;
            }
            set
            {
                lacac = value;
            }
        }

        /// <summary>
        /// グルコン酸
        /// </summary>
        public double Glucac
        {
            // Plain stored value with a default of 0.
            get
            {
                return glucac;
            }
            set
            {
                glucac = value;
            }
        }

        /// <summary>
        /// シュウ酸
        /// </summary>
        public double Oxalac
        {
            get
            {
                return oxalac;
            }
            set
            {
                oxalac = value;
            }
        }

        /// <summary>
        /// マロン酸
        /// </summary>
        public double Malonicac
        {
            get
            {
                return malonicac;
            }
            set
            {
                malonicac = value;
            }
        }

        /// <summary>
        /// コハク酸
        /// </summary>
        public double Sucac
        {
            get
            {
                return sucac;
            }
            set
            {
                sucac = value;
            }
        }

        /// <summary>
        /// フマール酸
        /// </summary>
        public double Fumac
        {
            get
            {
                return fumac;
            }
            set
            {
                fumac = value;
            }
        }

        /// <summary>
        /// リンゴ酸
        /// </summary>
        public double Malac
        {
            get
            {
                return malac;
            }
            set
            {
                malac = value;
            }
        }

        /// <summary>
        /// 酒石酸
        /// </summary>
        public double Tarac
        {
            get
            {
                return tarac;
            }
            set
            {
                tarac = value;
            }
        }

        /// <summary>
        /// αｰケトグルコール酸
        /// </summary>
        public double Gluakac
        {
            get
            {
                return gluakac;
            }
            set
            {
                gluakac = value;
            }
        }

        /// <summary>
        /// クエン酸
        /// </summary>
        public double Citac
        {
            // Stored on its own; changing Citac leaves OaTotal unchanged.
            get
            {
                return citac;
            }
            set
            {
                citac = value;
            }
        }

        /// <summary>
        /// サリチル酸
        /// </summary>
        public double Salac
        {
            get
            {
                return salac;
            }
            set
            {
                salac = value;
            }
        }

        /// <summary>
        /// pークマール酸
        /// </summary>
        public double Pchouac
        {
            get
            {
                return pchouac;
            }
            set
            {
                pchouac = value;
            }
        }

        /// <summary>
        /// カフェー酸
        /// </summary>
        public double Caffac
        {
            get
            {
                return caffac;
            }
            set
            {
                caffac = value;
            }
        }

        /// <summary>
        /// フェルラ酸
        /// </summary>
        public double Ferac
        {
            get
            {
                return ferac;
            }
            set
            {
                ferac = value;
            }
        }

        /// <summary>
        /// クロロゲン酸
        /// </summary>
        public double Chlrac
        {
            // Stored on its own and returned without adjustment.
            get
            {
                return chlrac;
            }
            set
            {
                chlrac = value;
            }
        }

        /// <summary>
        /// キナ酸
        /// </summary>
        public double Quinac
        {
            get
            {
                return quinac;
            }
            set
            {
                quinac = value;
            }
        }

        /// <summary>
        /// オロチン酸
        /// </summary>
        public double Orotic
        {
            // The last of this run of organic acids; nothing after it recomputes a total.
            get
            {
                return orotic;
            }
            set
            {
                orotic = value;
            }
        }

        /// <summary>
        /// 有機酸　合計
        /// </summary>
        public double OaTotal
        {
            // Not summed from the acid members. With Citac at 0.8 and Malac at 0.4, OaTotal stays
            // 0 until the caller assigns 1.2.
            get
            {
                return oaTotal;
            }
            set
            {
                oaTotal = value;
            }
        }

        /// <summary>
        /// ピログルタミン酸
        /// </summary>
        public double Pirogurutamin
        {
            // Declared after OaTotal but a separate member; whether a caller's OaTotal includes it
            // is decided where the object is filled, not here.
            get
            {
                return pirogurutamin;
            }
            set
            {
                pirogurutamin = value;
            }
        }

        /// <summary>
        /// プロピオン酸
        /// </summary>
        public double Puropion
        {
            // Like Pirogurutamin, this member is independent of OaTotal.
            get
            {
                return puropion;
            }
            set
            {
                puropion = value;
            }
        }
        
        /// <summary>
        /// 不溶性食物繊維
        /// </summary>
        public double DietaryFiberInsolubility
        {
            // The fibre members from here on do not update DietaryFiberGross, Sugariness or
            // Carbohydrate.
            get
            {
                return dietaryFiberInsolubility;
            }
            set
            {
                dietaryFiberInsolubility = value;
            }
        }

        /// <summary>
        /// 水溶性食物繊維（低分子）
        /// </summary>
        public double LowDietaryFiberWaterSolubility
        {
            // The low and high molecular water-soluble fibre figures are separate members; no
            // combined soluble total exists in this class.
            get
            {
                return lowDietaryFiberWaterSolubility;
            }
            set
            {
                lowDietaryFiberWaterSolubility = value;
            }
        }

        /// <summary>
        /// 水溶性食物繊維（高分子）
        /// </summary>
        public double HighDietaryFiberWaterSolubility
        {
            get
            {
                return highDietaryFiberWaterSolubility;
            }
            set
            {
                highDietaryFiberWaterSolubility = value;
            }
        }

        /// <summary>
        /// 難消化性
        /// </summary>
        public double Nansyoukasei
        {
            // Stored on its own; it is not added into DietaryFiberGross.
            get
            {
                return nansyoukasei;
            }
            set
            {
                nansyoukasei = value;
            }
        }

        /// <summary>
        /// 食物繊維総量
        /// </summary>
        public double DietaryFiberGross
        {
            // Not summed from the fibre parts. With DietaryFiberInsolubility at 1.0,
            // LowDietaryFiberWaterSolubility at 0.2 and HighDietaryFiberWaterSolubility at 0.5,
            // this still reads 0 until 1.7, or any other value, is assigned.
            get
            {
                return dietaryFiberGross;
            }
            set
            {
                // Stored independently of Sugariness, so a reader of either one sees only what was
                // written to that member.
                dietaryFiberGross = value;
            }
        }
        #endregion
    }
}
