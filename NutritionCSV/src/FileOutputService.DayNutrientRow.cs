/*
 * Fills one DataRow with a single day's nutrient totals, taken from four per-category total
 * objects (the Tomato, Amino, Fatty and Car ingredient types) and an array of food-group weights.
 * The ratio values are computed first, through ref parameters, by the two manager GetVariousRate
 * calls. After that, every value is written into a column looked up by its Japanese header name.
 * Only the given row is filled here; adding it to its table is left to the caller.
 */
using NutritionService.BObject;
using System.Data;
using NutritionService.BLogic;

namespace NutritionCSV
{
    public partial class FileOutputService
    {
        #region 日栄養素の値を setDataToDataRow_Seibun_Day() // 共通処理

        /// <summary>
        /// The table that owns dr must contain every column named below, because the DataRow string
        /// indexer throws ArgumentException for an unknown column. The four ingredient objects must
        /// be non-null, since their members are read directly. foodGroupWeightDay must hold at
        /// least 31 elements, because index 30 is read; a shorter array throws
        /// IndexOutOfRangeException partway through, which leaves the row partly filled.
        /// </summary>
        private void setDataToDataRow_Seibun_Day(
            ref DataRow dr,
            FoodIngredientTomato foodIngredientTomato_Day,
            FoodIngredientAmino foodIngredientAmino_Day,
            FoodIngredientFatty foodIngredientFatty_Day,
            FoodIngredientCar foodIngredientCar_Day,
            double[] foodGroupWeightDay
            )
        {
            // These locals start out assigned because C# requires a ref argument to be definitely
            // assigned before the call. GetVariousRate below then writes the ratio strings into
            // them, and they are copied into the row near the end.
            var StringEnergyRate = "";           //穀物エネルギー比
            var StringAnimalproteinRate = "";    //動物性たんぱく比
            var StringSmpRate = "";              //SMP比
            var StringExtraRate1 = "";
            var StringExtraRate2 = "";
            var StringExtraRate3 = "";
            var StringExtraRate4 = "";
            var StringPfratioP = "";             //PFC比(P)
            var StringPfratioF = "";             //PFC比(F)
            var StringPfratioC = "";             //PFC比(C)
            var StringP2s = "";                  //P/S比
            var StringN6n3 = "";                 //n-6/n-3比
            var StringN6 = "";                   //n-6
            var StringN3 = "";                   //n-3
            // Unlike the other ratios, this one is a double, so the Fisher-ratio column receives a
            // number rather than formatted text.
            double Fisher_ratio = 0;

            // The ratios are computed from both the Tomato and the Fatty totals. This call, and
            // the amino call after it, must run before the assignments further down that read the
            // ref locals. Otherwise those columns would only receive the initial values.
            FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato_Day, foodIngredientFatty_Day,
                ref StringEnergyRate, ref StringAnimalproteinRate, ref StringSmpRate,
                ref StringExtraRate1, ref StringExtraRate2, ref StringExtraRate3, ref StringExtraRate4,
                ref StringPfratioP, ref StringPfratioF, ref StringPfratioC,
                ref StringP2s, ref StringN6n3, ref StringN6, ref StringN3);

            //フィッシャー比
            FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino_Day, ref Fisher_ratio);

            // 結果せっていと行追加
            dr["一日エネルギー(kcal)"] = foodIngredientTomato_Day.Calorie;
            // The general nutrient block copies each property of the Tomato totals straight into
            // its column. Nothing is converted or rounded here, so units follow the column headers
            // as the totals already hold them.
            dr["一日エネルギー(kJ)"] = foodIngredientTomato_Day.CaloriekJ;
            dr["一日水分(g)"] = foodIngredientTomato_Day.Moisture;
            dr["一日たんぱく質(g)"] = foodIngredientTomato_Day.Protein;
            dr["一日アミノ酸組成たんぱく(g)"] = foodIngredientTomato_Day.AminoAcidProtein;
            dr["一日脂質(g)"] = foodIngredientTomato_Day.Fat;
            dr["一日ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)"] = foodIngredientTomato_Day.Triacylglycerol;
            dr["一日炭水化物(g)"] = foodIngredientTomato_Day.Carbohydrate;
            dr["一日灰分(g)"] = foodIngredientTomato_Day.Ash;
            dr["一日ナトリウム(mg)"] = foodIngredientTomato_Day.Sodium;
            dr["一日カリウム(mg)"] = foodIngredientTomato_Day.Potassium;
            dr["一日カルシウム(mg)"] = foodIngredientTomato_Day.Calcium;
            dr["一日マグネシウム(mg)"] = foodIngredientTomato_Day.Magnesium;
            dr["一日リン(mg)"] = foodIngredientTomato_Day.Phosphorus;
            dr["一日鉄(mg)"] = foodIngredientTomato_Day.Iron;
            dr["一日亜鉛(mg)"] = foodIngredientTomato_Day.Zinc;
            dr["一日銅(mg)"] = foodIngredientTomato_Day.Copper;
            dr["一日マンガン(mg)"] = foodIngredientTomato_Day.Manganese;
            dr["一日ヨウ素(μg)"] = foodIngredientTomato_Day.Iodine;
            dr["一日セレン(μg)"] = foodIngredientTomato_Day.Selenium;
            dr["一日クロム(μg)"] = foodIngredientTomato_Day.Chromium;
            dr["一日モリプテン(μg)"] = foodIngredientTomato_Day.Moriputen;
            dr["一日レチノール(μg)"] = foodIngredientTomato_Day.Retinol;
            // The carotene column reads BetaCarotinEquivalence, the same property that is written
            // again to the β-carotene-equivalent column further down. Both columns therefore
            // always carry the same value.
            dr["一日カロテン(μg)"] = foodIngredientTomato_Day.BetaCarotinEquivalence;
            dr["一日レチノール当量(μg)"] = foodIngredientTomato_Day.RetinolEquivalance;
            dr["一日ビタミンD(μg)"] = foodIngredientTomato_Day.VitaminD;
            dr["一日ビタミンE(mg)"] = foodIngredientTomato_Day.VitaminE;
            dr["一日ビタミンK(μg)"] = foodIngredientTomato_Day.VitaminK;
            dr["一日ビタミンB1(mg)"] = foodIngredientTomato_Day.VitaminB1;
            dr["一日ビタミンB2(mg)"] = foodIngredientTomato_Day.VitaminB2;
            dr["一日ナイアシン(mg)"] = foodIngredientTomato_Day.Niacin;
            dr["一日ナイアシン当量(mg)"] = foodIngredientTomato_Day.NiacinEquivalent;
            dr["一日ビタミンB6(mg)"] = foodIngredientTomato_Day.VitaminB6;
            dr["一日ビタミンB12(μg)"] = foodIngredientTomato_Day.VitaminB12;
            dr["一日葉酸(μg)"] = foodIngredientTomato_Day.FolicAcid;
            dr["一日パントテン酸(mg)"] = foodIngredientTomato_Day.PantothenicAcid;
            dr["一日ピオチン(μg)"] = foodIngredientTomato_Day.Piochin;
            dr["一日ビタミンC(mg)"] = foodIngredientTomato_Day.VitaminC;
            // Within this block, saturated fatty acid comes from the Tomato totals, while mono-
            // and polyunsaturated fatty acids come from the Fatty totals. A change to either
            // source object affects different columns of the same block.
            dr["一日飽和脂肪酸(g)"] = foodIngredientTomato_Day.FattyAcidSaturation;
            dr["一日一価不飽和脂肪酸(g)"] = foodIngredientFatty_Day.FattyAcidMonobalency;
            dr["一日多価不飽和脂肪酸(g)"] = foodIngredientFatty_Day.FattyAcidPolyvalence;
            dr["一日コレステロール(mg)"] = foodIngredientTomato_Day.Cholestrol;
            // Water-soluble fiber is read from the Car totals, but insoluble fiber and total fiber
            // are read from the Tomato totals.
            dr["一日水溶性食物繊維(g)"] = foodIngredientCar_Day.Suiyousei;
            dr["一日不溶性食物繊維(g)"] = foodIngredientTomato_Day.DietaryFiberInsolubility;
            dr["一日食物繊維総量(g)"] = foodIngredientTomato_Day.DietaryFiberGross;
            dr["一日食塩相当量(g)"] = foodIngredientTomato_Day.SaltSuitableQuantity;
            dr["一日βカロテン当量(μg)"] = foodIngredientTomato_Day.BetaCarotinEquivalence;
            dr["一日トコフェロールα"] = foodIngredientTomato_Day.TocopherolAlpha;
            dr["一日トコフェロールβ"] = foodIngredientTomato_Day.TocopherolBeta;
            dr["一日トコフェロールγ"] = foodIngredientTomato_Day.TocopherolGamma;
            dr["一日トコフェロールδ"] = foodIngredientTomato_Day.TocopherolDelta;
            dr["一日クリプトキサンチン"] = foodIngredientTomato_Day.Criptokisantin;
            dr["一日利用可能炭水化物"] = foodIngredientTomato_Day.Choavlm;
            dr["一日アルコール"] = foodIngredientTomato_Day.Alc;
            dr["一日硝酸イオン"] = foodIngredientTomato_Day.Nitra;
            dr["一日テオブロミン"] = foodIngredientTomato_Day.Thebrn;
            dr["一日カフェイン"] = foodIngredientTomato_Day.Caffn;
            dr["一日タンニン"] = foodIngredientTomato_Day.Tan;
            dr["一日ポリフェノール"] = foodIngredientTomato_Day.Polyphent;
            dr["一日酢酸"] = foodIngredientTomato_Day.Aceac;
            dr["一日調理油"] = foodIngredientTomato_Day.CookingOil;
            dr["一日有機酸"] = foodIngredientTomato_Day.Oa;
            //アミノ酸
            dr["一日たんぱく質(g)_アミノ"] = foodIngredientAmino_Day.Protein;
            dr["一日イソロイシン(mg)"] = foodIngredientAmino_Day.Isoleucine;
            dr["一日ロイシン(mg)"] = foodIngredientAmino_Day.Leucine;
            dr["一日リジン(mg)"] = foodIngredientAmino_Day.Lysine;
            dr["一日メチオニン(mg)"] = foodIngredientAmino_Day.Methionine;
            dr["一日シスチン(mg)"] = foodIngredientAmino_Day.Cysteine;
            dr["一日フェニルアラニン(mg)"] = foodIngredientAmino_Day.Phenylalanine;
            dr["一日チロシン(mg)"] = foodIngredientAmino_Day.Thyrosin;
            dr["一日スレオニン(mg)"] = foodIngredientAmino_Day.Threonine;
            dr["一日トリプトファン(mg)"] = foodIngredientAmino_Day.Triptophan;
            dr["一日バリン(mg)"] = foodIngredientAmino_Day.Valine;
            dr["一日ヒスチジン(mg)"] = foodIngredientAmino_Day.Histidine;
            dr["一日アルギニン(mg)"] = foodIngredientAmino_Day.Arginine;
            dr["一日アラニン(mg)"] = foodIngredientAmino_Day.Alanine;
            dr["一日アスパラギン酸(mg)"] = foodIngredientAmino_Day.AsparticAcid;
            dr["一日グルタミン酸(mg)"] = foodIngredientAmino_Day.GlutamicAcid;
            dr["一日グリシン(mg)"] = foodIngredientAmino_Day.Glycine;
            dr["一日プロリン(mg)"] = foodIngredientAmino_Day.Proline;
            dr["一日セリン(mg)"] = foodIngredientAmino_Day.Ceric;
            // The branched-chain amino acid column is derived here rather than read from a stored
            // total. For example, leucine 5000 + isoleucine 3000 + valine 3500 gives 11500 mg.
            dr["一日分枝鎖アミノ酸(mg)"] = foodIngredientAmino_Day.Leucine + foodIngredientAmino_Day.Isoleucine + foodIngredientAmino_Day.Valine;
            // The aromatic amino acid column is also summed here from phenylalanine and tyrosine,
            // so 3000 + 2500 gives 5500 mg. The sulfur amino acid column on the next line instead
            // uses a total already stored on the Amino object.
            dr["一日芳香族アミノ酸(mg)"] = foodIngredientAmino_Day.Phenylalanine + foodIngredientAmino_Day.Thyrosin;
            dr["一日含硫アミノ酸(mg)"] = foodIngredientAmino_Day.SulfurAminoAcidTotal;
            dr["一日アミノ酸水分(g)"] = foodIngredientAmino_Day.Moisture;
            dr["一日アミノ酸組成によるたんぱく質(g)"] = foodIngredientAmino_Day.AminoAcidProtein;
            dr["一日アミノ酸合計(mg)"] = foodIngredientAmino_Day.AminoAcidTotal;
            dr["一日アンモニア(mg)"] = foodIngredientAmino_Day.Ammonia;
            dr["一日ヒドロキシプロリン(g)"] = foodIngredientAmino_Day.Hydroxyproline;
            dr["一日剰余アンモニア(g)"] = foodIngredientAmino_Day.SurplusAmmonia;
            //脂肪酸
            dr["一日酪酸(mg)"] = foodIngredientFatty_Day.ButyricAcid;
            dr["一日ヘキサン酸(mg)"] = foodIngredientFatty_Day.HexanoicAcid;
            dr["一日オクタン酸(mg)"] = foodIngredientFatty_Day.OctanoicAcid;
            dr["一日デカン酸(mg)"] = foodIngredientFatty_Day.DecanoicAcid;
            dr["一日デセン酸(mg)"] = foodIngredientFatty_Day.DecenoicAcid;
            dr["一日ラウリン酸(mg)"] = foodIngredientFatty_Day.LauricAcid;
            dr["一日ミリスチン酸(mg)"] = foodIngredientFatty_Day.MyristicAcid;
            dr["一日ミリストレイン酸(mg)"] = foodIngredientFatty_Day.MyristoleicAcid;
            dr["一日ペンタデカン酸(mg)"] = foodIngredientFatty_Day.PentaDecanoicAcid;
            dr["一日15:0ant(mg)"] = foodIngredientFatty_Day.Ant150;
            dr["一日ペンタデセン酸(mg)"] = foodIngredientFatty_Day.PentaDecenoicAcid;
            dr["一日パルミチン酸(mg)"] = foodIngredientFatty_Day.PalmiticAcid;
            dr["一日16:0iso(mg)"] = foodIngredientFatty_Day.Iso160;
            dr["一日パルミトレイン酸(mg)"] = foodIngredientFatty_Day.PalmetoleicAcid;
            dr["一日ヘキサデカトリエン酸(mg)"] = foodIngredientFatty_Day.Hexadecatrienoicacid;
            dr["一日ヘプタデカン酸(mg)"] = foodIngredientFatty_Day.HeptadecanoicAcid;
            dr["一日17:0ant(mg)"] = foodIngredientFatty_Day.Ant170;
            dr["一日ヘプタデセン酸(mg)"] = foodIngredientFatty_Day.HeptadecenoicAcid;
            dr["一日ステアリン酸(mg)"] = foodIngredientFatty_Day.StearicAcid;
            dr["一日オレイン酸(mg)"] = foodIngredientFatty_Day.OleicAcid;
            dr["一日リノール酸(mg)"] = foodIngredientFatty_Day.LinoleicAcid;
            dr["一日リノレン酸(mg)"] = foodIngredientFatty_Day.Linolenicacid;
            dr["一日γ-リノレン酸(mg)"] = foodIngredientFatty_Day.ylinolenicAcid;
            dr["一日オクタデカテトラエン酸(mg)"] = foodIngredientFatty_Day.OctadecatetraenoicAcid;
            dr["一日アラキジン酸(mg)"] = foodIngredientFatty_Day.ArachicAcid;
            dr["一日イコセン酸(mg)"] = foodIngredientFatty_Day.IcosenoicAcid;
            dr["一日イコサジエン酸(mg)"] = foodIngredientFatty_Day.IcosadienoicAcid;
            dr["一日イコサトリエン酸(mg)"] = foodIngredientFatty_Day.IcosatrienoicAcidn6;
            dr["一日イコサトリエン酸n3(mg)"] = foodIngredientFatty_Day.IcosatrienoicAcidn3;
            dr["一日イコサテトラエン酸(mg)"] = foodIngredientFatty_Day.IcosatetraenoicAcid;
            dr["一日アラキドン酸(mg)"] = foodIngredientFatty_Day.ArachidonicAcid;
            dr["一日イコサペンタエン酸(mg)"] = foodIngredientFatty_Day.IcosapentaenoicAcid;
            dr["一日ベヘン酸(mg)"] = foodIngredientFatty_Day.BehenicAcid;
            dr["一日ドコセン酸(mg)"] = foodIngredientFatty_Day.DocosenoicAcid;
            dr["一日ドコサジエン酸(mg)"] = foodIngredientFatty_Day.DocosadienoicAcid;
            dr["一日ドコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Day.DocosapentaenoicAcidn3;
            dr["一日ドコサペンタエン酸n-6(mg)"] = foodIngredientFatty_Day.DocosapentaenoicAcidn6;
            dr["一日ドコサヘキサエン酸(mg)"] = foodIngredientFatty_Day.DocosahexaenoicAcid;
            dr["一日リグノセリン酸(mg)"] = foodIngredientFatty_Day.LignocericAcid;
            dr["一日テトラコセン酸(mg)"] = foodIngredientFatty_Day.TetracosenoicAcid;
            dr["一日ヘプタン酸(mg)"] = foodIngredientFatty_Day.HeptanoicAcid;
            dr["一日トリデカン酸(mg)"] = foodIngredientFatty_Day.TridecanoicAcid;
            dr["一日ヘキサデカジエン酸(mg)"] = foodIngredientFatty_Day.HexadecadienoicAcid;
            dr["一日ヘキサデカテトラエン酸(mg)"] = foodIngredientFatty_Day.HexadecatetraenoicAcid;
            dr["一日ヘンイコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Day.HenicosapentaenoicAcidn3;
            dr["一日ドコサテトラエン酸(mg)"] = foodIngredientFatty_Day.DocosatetraenoicAcid;
            // This mg column for triacylglycerol equivalent comes from the Fatty totals. It is
            // distinct from the g column near the top of the method, which takes the Tomato
            // totals' Triacylglycerol.
            dr["一日トリアシルグリセロール当量(mg)"] = foodIngredientFatty_Day.Triacylglycerol;
            dr["一日シスバクセン酸(mg)"] = foodIngredientFatty_Day.Shisubakusen;
            dr["一日18:1 計(mg)"] = foodIngredientFatty_Day.F18D1Total;
            dr["一日オクタデカトリエン酸(mg)"] = foodIngredientFatty_Day.Octadecatrienoate;
            dr["一日ヘプタデカジエン酸(mg)"] = foodIngredientFatty_Day.Heputadekajien;
            dr["一日オクタデカジエン酸(mg)"] = foodIngredientFatty_Day.Octadecadienoic;
            dr["一日未同定脂肪酸(mg)"] = foodIngredientFatty_Day.UnidentifiedFatty;
            //炭水化物
            dr["一日水分_炭水化物(mg)"] = foodIngredientCar_Day.Water;
            dr["一日単糖当量(mg)"] = foodIngredientCar_Day.Choavlm;
            dr["一日でん粉(mg)"] = foodIngredientCar_Day.Starch;
            dr["一日ぶどう糖(mg)"] = foodIngredientCar_Day.Glus;
            dr["一日果糖(mg)"] = foodIngredientCar_Day.Frus;
            dr["一日ガラクトース(mg)"] = foodIngredientCar_Day.Gals;
            dr["一日しょ糖(mg)"] = foodIngredientCar_Day.Sucs;
            dr["一日麦芽糖(mg)"] = foodIngredientCar_Day.Mals;
            dr["一日乳糖(mg)"] = foodIngredientCar_Day.Lacs;
            dr["一日トレハロース(mg)"] = foodIngredientCar_Day.Tres;
            dr["一日利用可能炭水化物合計(mg)"] = foodIngredientCar_Day.ChoavlTotal;
            dr["一日ソルビトール(mg)"] = foodIngredientCar_Day.Sortl;
            dr["一日マンニトール(mg)"] = foodIngredientCar_Day.Mantl;
            dr["一日ギ酸(mg)"] = foodIngredientCar_Day.Forac;
            dr["一日酢酸_炭水化物(mg)"] = foodIngredientCar_Day.Aceac;
            dr["一日グリコール酸(mg)"] = foodIngredientCar_Day.Glyclac;
            dr["一日乳酸(mg)"] = foodIngredientCar_Day.Lacac;
            dr["一日グルコン酸(mg)"] = foodIngredientCar_Day.Glucac;
            dr["一日シュウ酸(mg)"] = foodIngredientCar_Day.Oxalac;
            dr["一日マロン酸(mg)"] = foodIngredientCar_Day.Malonicac;
            dr["一日コハク酸(mg)"] = foodIngredientCar_Day.Sucac;
            dr["一日フマル酸(mg)"] = foodIngredientCar_Day.Fumac;
            dr["一日リンゴ酸(mg)"] = foodIngredientCar_Day.Malac;
            dr["一日酒石酸(mg)"] = foodIngredientCar_Day.Tarac;
            dr["一日α‐ケトグルタル酸(mg)"] = foodIngredientCar_Day.Gluakac;
            dr["一日クエン酸(mg)"] = foodIngredientCar_Day.Citac;
            dr["一日サリチル酸(mg)"] = foodIngredientCar_Day.Salac;
            dr["一日p‐クマル酸(mg)"] = foodIngredientCar_Day.Pchouac;
            dr["一日コーヒー酸(mg)"] = foodIngredientCar_Day.Caffac;
            dr["一日フェルラ酸(mg)"] = foodIngredientCar_Day.Ferac;
            dr["一日クロロゲン酸(mg)"] = foodIngredientCar_Day.Chlrac;
            dr["一日キナ酸(mg)"] = foodIngredientCar_Day.Quinac;
            dr["一日オロト酸(mg)"] = foodIngredientCar_Day.Orotic;
            dr["一日有機酸計(mg)"] = foodIngredientCar_Day.OaTotal;

            // The n-3 and n-6 polyunsaturated sums are written as numbers from the Fatty totals.
            // The n-3 and n-6 columns just below hold the strings produced by GetVariousRate.
            dr["一日n-3系多価(mg)"] = foodIngredientFatty_Day.N3polyvalent;
            dr["一日n-6系多価(mg)"] = foodIngredientFatty_Day.N6polyvalent;

            //各種比率
            dr["一日ｎ-3(mg)"] = StringN3;
            dr["一日ｎ-6(mg)"] = StringN6;

            // Each ratio column receives the string that GetVariousRate left in its ref local.
            // Whatever formatting that call applies is therefore what appears in the output.
            dr["一日穀物エネルギー比"] = StringEnergyRate;
            dr["一日動たんぱく比"] = StringAnimalproteinRate;
            dr["一日PFC比(P)"] = StringPfratioP;
            dr["一日PFC比(F)"] = StringPfratioF;
            dr["一日PFC比(C)"] = StringPfratioC;

            dr["一日SMP比"] = StringSmpRate;
            dr["一日P/S比"] = StringP2s;
            dr["一日n-6/n-3比"] = StringN6n3;
            // The Fisher ratio is stored as a double, which was produced by
            // FoodIngredientAminoManager.GetVariousRate from the Amino totals.
            dr["一日フィッシャー比"] = Fisher_ratio;

            //食品群整理
            dr["一日穀類(g)"] = foodGroupWeightDay[1];
            dr["一日いも及びでん粉類(g)"] = foodGroupWeightDay[2];
            dr["一日砂糖及び甘味類(g)"] = foodGroupWeightDay[3];
            dr["一日豆類(g)"] = foodGroupWeightDay[4];
            dr["一日種実類(g)"] = foodGroupWeightDay[5];
            dr["一日緑黄色野菜類(g)"] = foodGroupWeightDay[6];
            // Other vegetables are read from index 30, even though they sit between green-yellow
            // vegetables (index 6) and fruits (index 7).
            dr["一日その他の野菜類(g)"] = foodGroupWeightDay[30];
            dr["一日果実類(g)"] = foodGroupWeightDay[7];
            dr["一日きのこ類(g)"] = foodGroupWeightDay[8];
            dr["一日藻類(g)"] = foodGroupWeightDay[9];
            dr["一日魚介類(g)"] = foodGroupWeightDay[10];
            dr["一日肉類(g)"] = foodGroupWeightDay[11];
            dr["一日卵類(g)"] = foodGroupWeightDay[12];
            dr["一日乳類(g)"] = foodGroupWeightDay[13];
            dr["一日油脂類(g)"] = foodGroupWeightDay[14];
            dr["一日菓子類(g)"] = foodGroupWeightDay[15];
            dr["一日し好飲料類(g)"] = foodGroupWeightDay[16];
            dr["一日調味料及び香辛料類(g)"] = foodGroupWeightDay[17];
            dr["一日調理加工食品類(g)"] = foodGroupWeightDay[18];
            dr["一日特殊栄養食品(g)"] = foodGroupWeightDay[19];
            // The day's food total is taken as stored at index 0. It is not recomputed from the
            // group entries, so it matches their sum only if the caller built the array that way.
            dr["一日食品合計(g)"] = foodGroupWeightDay[0];
        }

        #endregion
    }
}
