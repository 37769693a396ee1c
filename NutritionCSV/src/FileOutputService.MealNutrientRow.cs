/*
 * Fills one output data row with the nutrient totals of a single meal, as part of
 * FileOutputService's CSV output. The caller supplies four per-meal aggregates and an array of
 * weights per food group. The four aggregates hold general nutrients, amino acids, fatty acids,
 * and carbohydrates with organic acids. Two manager calls first derive text ratios and a Fischer
 * ratio from those aggregates. The assignments that follow copy each value into a column whose
 * Japanese label starts with the one-meal prefix. The derived values are written near the end, so
 * the manager calls must stay ahead of those assignments.
 */
using NutritionService.BLogic;

namespace NutritionCSV
{
    public partial class FileOutputService
    {
        /// <summary>
        /// Writes straight into the columns of the row the caller passes, and every column name
        /// used below must already exist in that row's table. The DataRow string indexer throws an
        /// ArgumentException for an unknown column, which leaves the row filled only up to that
        /// point. None of the four aggregates is checked for null, so a null argument fails at its
        /// first member access. foodGroupWeightMeal is read at indexes 0 to 19 and at 30. It
        /// therefore needs at least 31 elements, or an IndexOutOfRangeException is thrown after all
        /// nutrient columns are already set.
        /// </summary>
        private void setDataToDataRow_Seibun_Meal(ref System.Data.DataRow dr, NutritionService.BObject.FoodIngredientTomato foodIngredientTomato_Meal,
            NutritionService.BObject.FoodIngredientAmino foodIngredientAmino_Meal,
            NutritionService.BObject.FoodIngredientFatty foodIngredientFatty_Meal,
            NutritionService.BObject.FoodIngredientCar foodIngredientCar_Meal,
            double[] foodGroupWeightMeal)
        {
            //食品群計算：１食_食品群別使用量
            //食品群栄養成分計算：１食

            string foodRatio = "";
            // These string locals are handed to GetVariousRate by ref so that it can set them. C#
            // requires every ref argument to be definitely assigned before the call, which is why
            // each starts as an empty string.
            string proteinRatio = "";
            string smpRatio = "";
            string N3polyvalent = "";
            string N6polyvalent = "";
            string n6Ratio = "";
            string n3_vatio = "";
            string pRate = "";
            string fRate = "";
            string cRate = "";
            string p_sRatio = "";
            string n6n3Ratio = "";
            string n6 = "";
            string n3 = "";
            // Unlike the string locals above, fischer is a double. It is set through the
            // amino-acid manager rather than the general one, and it is later stored in its column
            // as a number.
            double fischer = 0d;

            // Derives the energy, protein, PFC, SMP, P/S and n-6/n-3 figures from the general and
            // fatty-acid aggregates together, returning them through the ref locals. It must run
            // before the open06 assignments, which read those locals, or they would write the
            // initial values instead.
            FoodIngredientTomatoManager.GetVariousRate(foodIngredientTomato_Meal, foodIngredientFatty_Meal,
                ref foodRatio, ref proteinRatio, ref smpRatio,
                ref N3polyvalent,
                ref N6polyvalent,
                ref n6Ratio,
                ref n3_vatio,
                ref pRate, ref fRate, ref cRate,
                ref p_sRatio,
                ref n6n3Ratio,
                ref n6, ref n3);
            // The Fischer ratio is derived from the amino-acid aggregate alone, independently of
            // the call above, so the order of these two calls does not matter.
            FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino_Meal, ref fischer);

            #region データセット：open01

            // Most columns in this block copy members of the general aggregate unchanged. A few
            // columns further down take their values from the fatty-acid and carbohydrate
            // aggregates instead, so the source object must be checked per column when editing.
            dr["一食エネルギー(kcal)"] = foodIngredientTomato_Meal.Calorie;
            dr["一食エネルギー(kJ)"] = foodIngredientTomato_Meal.CaloriekJ;
            dr["一食水分(g)"] = foodIngredientTomato_Meal.Moisture;
            dr["一食たんぱく質(g)"] = foodIngredientTomato_Meal.Protein;
            dr["一食アミノ酸組成たんぱく(g)"] = foodIngredientTomato_Meal.AminoAcidProtein;
            dr["一食脂質(g)"] = foodIngredientTomato_Meal.Fat;
            dr["一食ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)"] = foodIngredientTomato_Meal.Triacylglycerol;
            dr["一食炭水化物(g)"] = foodIngredientTomato_Meal.Carbohydrate;
            dr["一食灰分(g)"] = foodIngredientTomato_Meal.Ash;
            dr["一食ナトリウム(mg)"] = foodIngredientTomato_Meal.Sodium;
            dr["一食カリウム(mg)"] = foodIngredientTomato_Meal.Potassium;
            dr["一食カルシウム(mg)"] = foodIngredientTomato_Meal.Calcium;
            dr["一食マグネシウム(mg)"] = foodIngredientTomato_Meal.Magnesium;
            dr["一食リン(mg)"] = foodIngredientTomato_Meal.Phosphorus;
            dr["一食鉄(mg)"] = foodIngredientTomato_Meal.Iron;
            dr["一食亜鉛(mg)"] = foodIngredientTomato_Meal.Zinc;
            dr["一食銅(mg)"] = foodIngredientTomato_Meal.Copper;
            dr["一食マンガン(mg)"] = foodIngredientTomato_Meal.Manganese;
            dr["一食ヨウ素(μg)"] = foodIngredientTomato_Meal.Iodine;
            dr["一食セレン(μg)"] = foodIngredientTomato_Meal.Selenium;
            dr["一食クロム(μg)"] = foodIngredientTomato_Meal.Chromium;
            dr["一食モリプテン(μg)"] = foodIngredientTomato_Meal.Moriputen;
            dr["一食レチノール(μg)"] = foodIngredientTomato_Meal.Retinol;
            dr["一食カロテン(μg)"] = foodIngredientTomato_Meal.BetaCarotinEquivalence;
            dr["一食レチノール当量(μg)"] = foodIngredientTomato_Meal.RetinolEquivalance;
            dr["一食ビタミンD(μg)"] = foodIngredientTomato_Meal.VitaminD;
            dr["一食ビタミンE(mg)"] = foodIngredientTomato_Meal.VitaminE;
            dr["一食ビタミンK(μg)"] = foodIngredientTomato_Meal.VitaminK;
            dr["一食ビタミンB1(mg)"] = foodIngredientTomato_Meal.VitaminB1;
            dr["一食ビタミンB2(mg)"] = foodIngredientTomato_Meal.VitaminB2;
            dr["一食ナイアシン(mg)"] = foodIngredientTomato_Meal.Niacin;
            dr["一食ナイアシン当量(mg)"] = foodIngredientTomato_Meal.NiacinEquivalent;
            dr["一食ビタミンB6(mg)"] = foodIngredientTomato_Meal.VitaminB6;
            dr["一食ビタミンB12(μg)"] = foodIngredientTomato_Meal.VitaminB12;
            dr["一食葉酸(μg)"] = foodIngredientTomato_Meal.FolicAcid;
            dr["一食パントテン酸(mg)"] = foodIngredientTomato_Meal.PantothenicAcid;
            dr["一食ピオチン(μg)"] = foodIngredientTomato_Meal.Piochin;
            dr["一食ビタミンC(mg)"] = foodIngredientTomato_Meal.VitaminC;
            dr["一食飽和脂肪酸(g)"] = foodIngredientTomato_Meal.FattyAcidSaturation;
            // The monounsaturated and polyunsaturated totals are read from the fatty-acid
            // aggregate. The saturated total just above comes from the general aggregate instead.
            dr["一食一価不飽和脂肪酸(g)"] = foodIngredientFatty_Meal.FattyAcidMonobalency;
            dr["一食多価不飽和脂肪酸(g)"] = foodIngredientFatty_Meal.FattyAcidPolyvalence;
            dr["一食コレステロール(mg)"] = foodIngredientTomato_Meal.Cholestrol;
            // Soluble fiber comes from the carbohydrate aggregate, while the insoluble and total
            // fiber columns that follow come from the general aggregate.
            dr["一食水溶性食物繊維(g)"] = foodIngredientCar_Meal.Suiyousei;
            dr["一食不溶性食物繊維(g)"] = foodIngredientTomato_Meal.DietaryFiberInsolubility;
            dr["一食食物繊維総量(g)"] = foodIngredientTomato_Meal.DietaryFiberGross;
            dr["一食食塩相当量(g)"] = foodIngredientTomato_Meal.SaltSuitableQuantity;
            dr["一食βカロテン当量(μg)"] = foodIngredientTomato_Meal.BetaCarotinEquivalence;
            dr["一食トコフェロールα"] = foodIngredientTomato_Meal.TocopherolAlpha;
            dr["一食トコフェロールβ"] = foodIngredientTomato_Meal.TocopherolBeta;
            dr["一食トコフェロールγ"] = foodIngredientTomato_Meal.TocopherolGamma;
            dr["一食トコフェロールδ"] = foodIngredientTomato_Meal.TocopherolDelta;
            dr["一食クリプトキサンチン"] = foodIngredientTomato_Meal.Criptokisantin;
            dr["一食利用可能炭水化物"] = foodIngredientTomato_Meal.Choavlm;
            dr["一食アルコール"] = foodIngredientTomato_Meal.Alc;
            dr["一食硝酸イオン"] = foodIngredientTomato_Meal.Nitra;
            dr["一食テオブロミン"] = foodIngredientTomato_Meal.Thebrn;
            dr["一食カフェイン"] = foodIngredientTomato_Meal.Caffn;
            dr["一食タンニン"] = foodIngredientTomato_Meal.Tan;
            dr["一食ポリフェノール"] = foodIngredientTomato_Meal.Polyphent;
            dr["一食酢酸"] = foodIngredientTomato_Meal.Aceac;
            dr["一食調理油"] = foodIngredientTomato_Meal.CookingOil;
            dr["一食有機酸"] = foodIngredientTomato_Meal.Oa;
            // The amino-acid aggregate carries its own protein and moisture values. They go to
            // separately named columns, so one row holds both these figures and the general-block
            // ones, and the two can differ.
            dr["一食たんぱく質(g)_アミノ"] = foodIngredientAmino_Meal.Protein;
            dr["一食イソロイシン(mg)"] = foodIngredientAmino_Meal.Isoleucine;
            dr["一食ロイシン(mg)"] = foodIngredientAmino_Meal.Leucine;
            dr["一食リジン(mg)"] = foodIngredientAmino_Meal.Lysine;
            dr["一食メチオニン(mg)"] = foodIngredientAmino_Meal.Methionine;
            dr["一食シスチン(mg)"] = foodIngredientAmino_Meal.Cysteine;
            dr["一食フェニルアラニン(mg)"] = foodIngredientAmino_Meal.Phenylalanine;
            dr["一食チロシン(mg)"] = foodIngredientAmino_Meal.Thyrosin;
            dr["一食スレオニン(mg)"] = foodIngredientAmino_Meal.Threonine;
            dr["一食トリプトファン(mg)"] = foodIngredientAmino_Meal.Triptophan;
            dr["一食バリン(mg)"] = foodIngredientAmino_Meal.Valine;
            dr["一食ヒスチジン(mg)"] = foodIngredientAmino_Meal.Histidine;
            dr["一食アルギニン(mg)"] = foodIngredientAmino_Meal.Arginine;
            dr["一食アラニン(mg)"] = foodIngredientAmino_Meal.Alanine;
            dr["一食アスパラギン酸(mg)"] = foodIngredientAmino_Meal.AsparticAcid;
            dr["一食グルタミン酸(mg)"] = foodIngredientAmino_Meal.GlutamicAcid;
            dr["一食グリシン(mg)"] = foodIngredientAmino_Meal.Glycine;
            dr["一食プロリン(mg)"] = foodIngredientAmino_Meal.Proline;
            dr["一食セリン(mg)"] = foodIngredientAmino_Meal.Ceric;
            //open03_Amino
            dr["一食分枝鎖アミノ酸(mg)"] = foodIngredientAmino_Meal.Leucine + foodIngredientAmino_Meal.Isoleucine + foodIngredientAmino_Meal.Valine;
            // The aromatic total is likewise summed here, for example Phenylalanine 80 plus
            // Thyrosin 40 gives 120. The sulfur-containing column below instead copies
            // SulfurAminoAcidTotal, and is not summed from Methionine and Cysteine.
            dr["一食芳香族アミノ酸(mg)"] = foodIngredientAmino_Meal.Phenylalanine + foodIngredientAmino_Meal.Thyrosin;
            dr["一食含硫アミノ酸(mg)"] = foodIngredientAmino_Meal.SulfurAminoAcidTotal;
            dr["一食アミノ酸水分(g)"] = foodIngredientAmino_Meal.Moisture;
            dr["一食アミノ酸組成によるたんぱく質(g)"] = foodIngredientAmino_Meal.AminoAcidProtein;
            dr["一食アミノ酸合計(mg)"] = foodIngredientAmino_Meal.AminoAcidTotal;
            dr["一食アンモニア(mg)"] = foodIngredientAmino_Meal.Ammonia;
            dr["一食ヒドロキシプロリン(g)"] = foodIngredientAmino_Meal.Hydroxyproline;
            dr["一食剰余アンモニア(g)"] = foodIngredientAmino_Meal.SurplusAmmonia;
            //open04_FattyAcid
            dr["一食酪酸(mg)"] = foodIngredientFatty_Meal.ButyricAcid;
            dr["一食ヘキサン酸(mg)"] = foodIngredientFatty_Meal.HexanoicAcid;
            dr["一食オクタン酸(mg)"] = foodIngredientFatty_Meal.OctanoicAcid;
            dr["一食デカン酸(mg)"] = foodIngredientFatty_Meal.DecanoicAcid;
            dr["一食デセン酸(mg)"] = foodIngredientFatty_Meal.DecenoicAcid;
            dr["一食ラウリン酸(mg)"] = foodIngredientFatty_Meal.LauricAcid;
            dr["一食ミリスチン酸(mg)"] = foodIngredientFatty_Meal.MyristicAcid;
            dr["一食ミリストレイン酸(mg)"] = foodIngredientFatty_Meal.MyristoleicAcid;
            dr["一食ペンタデカン酸(mg)"] = foodIngredientFatty_Meal.PentaDecanoicAcid;
            dr["一食15:0ant(mg)"] = foodIngredientFatty_Meal.Ant150;
            dr["一食ペンタデセン酸(mg)"] = foodIngredientFatty_Meal.PentaDecenoicAcid;
            dr["一食パルミチン酸(mg)"] = foodIngredientFatty_Meal.PalmiticAcid;
            dr["一食16:0iso(mg)"] = foodIngredientFatty_Meal.Iso160;
            dr["一食パルミトレイン酸(mg)"] = foodIngredientFatty_Meal.PalmetoleicAcid;
            dr["一食ヘキサデカトリエン酸(mg)"] = foodIngredientFatty_Meal.Hexadecatrienoicacid;
            dr["一食ヘプタデカン酸(mg)"] = foodIngredientFatty_Meal.HeptadecanoicAcid;
            dr["一食17:0ant(mg)"] = foodIngredientFatty_Meal.Ant170;
            dr["一食ヘプタデセン酸(mg)"] = foodIngredientFatty_Meal.HeptadecenoicAcid;
            dr["一食ステアリン酸(mg)"] = foodIngredientFatty_Meal.StearicAcid;
            dr["一食オレイン酸(mg)"] = foodIngredientFatty_Meal.OleicAcid;
            dr["一食リノール酸(mg)"] = foodIngredientFatty_Meal.LinoleicAcid;
            dr["一食リノレン酸(mg)"] = foodIngredientFatty_Meal.Linolenicacid;
            dr["一食γ-リノレン酸(mg)"] = foodIngredientFatty_Meal.ylinolenicAcid;
            dr["一食オクタデカテトラエン酸(mg)"] = foodIngredientFatty_Meal.OctadecatetraenoicAcid;
            dr["一食アラキジン酸(mg)"] = foodIngredientFatty_Meal.ArachicAcid;
            dr["一食イコセン酸(mg)"] = foodIngredientFatty_Meal.IcosenoicAcid;
            dr["一食イコサジエン酸(mg)"] = foodIngredientFatty_Meal.IcosadienoicAcid;
            dr["一食イコサトリエン酸(mg)"] = foodIngredientFatty_Meal.IcosatrienoicAcidn6;
            dr["一食イコサトリエン酸n3(mg)"] = foodIngredientFatty_Meal.IcosatrienoicAcidn3;
            dr["一食イコサテトラエン酸(mg)"] = foodIngredientFatty_Meal.IcosatetraenoicAcid;
            dr["一食アラキドン酸(mg)"] = foodIngredientFatty_Meal.ArachidonicAcid;
            dr["一食イコサペンタエン酸(mg)"] = foodIngredientFatty_Meal.IcosapentaenoicAcid;
            dr["一食ベヘン酸(mg)"] = foodIngredientFatty_Meal.BehenicAcid;
            dr["一食ドコセン酸(mg)"] = foodIngredientFatty_Meal.DocosenoicAcid;
            dr["一食ドコサジエン酸(mg)"] = foodIngredientFatty_Meal.DocosadienoicAcid;
            dr["一食ドコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Meal.DocosapentaenoicAcidn3;
            dr["一食ドコサペンタエン酸n-6(mg)"] = foodIngredientFatty_Meal.DocosapentaenoicAcidn6;
            dr["一食ドコサヘキサエン酸(mg)"] = foodIngredientFatty_Meal.DocosahexaenoicAcid;
            dr["一食リグノセリン酸(mg)"] = foodIngredientFatty_Meal.LignocericAcid;
            dr["一食テトラコセン酸(mg)"] = foodIngredientFatty_Meal.TetracosenoicAcid;
            dr["一食ヘプタン酸(mg)"] = foodIngredientFatty_Meal.HeptanoicAcid;
            dr["一食トリデカン酸(mg)"] = foodIngredientFatty_Meal.TridecanoicAcid;
            dr["一食ヘキサデカジエン酸(mg)"] = foodIngredientFatty_Meal.HexadecadienoicAcid;
            dr["一食ヘキサデカテトラエン酸(mg)"] = foodIngredientFatty_Meal.HexadecatetraenoicAcid;
            dr["一食ヘンイコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Meal.HenicosapentaenoicAcidn3;
            dr["一食ドコサテトラエン酸(mg)"] = foodIngredientFatty_Meal.DocosatetraenoicAcid;
            dr["一食トリアシルグリセロール当量(mg)"] = foodIngredientFatty_Meal.Triacylglycerol;
            dr["一食シスバクセン酸(mg)"] = foodIngredientFatty_Meal.Shisubakusen;        //18:1
            // The 18:1 total is taken as stored in the aggregate. It is not recomputed from the
            // cis-vaccenic value above or any other column.
            dr["一食18:1 計(mg)"] = foodIngredientFatty_Meal.F18D1Total;
            dr["一食オクタデカトリエン酸(mg)"] = foodIngredientFatty_Meal.Octadecatrienoate;
            dr["一食ヘプタデカジエン酸(mg)"] = foodIngredientFatty_Meal.Heputadekajien;
            dr["一食オクタデカジエン酸(mg)"] = foodIngredientFatty_Meal.Octadecadienoic;
            dr["一食未同定脂肪酸(mg)"] = foodIngredientFatty_Meal.UnidentifiedFatty;
            //open05_Carbohydrate
            dr["一食水分_炭水化物(mg)"] = foodIngredientCar_Meal.Water;
            dr["一食単糖当量(mg)"] = foodIngredientCar_Meal.Choavlm;
            dr["一食でん粉(mg)"] = foodIngredientCar_Meal.Starch;
            dr["一食ぶどう糖(mg)"] = foodIngredientCar_Meal.Glus;
            dr["一食果糖(mg)"] = foodIngredientCar_Meal.Frus;
            dr["一食ガラクトース(mg)"] = foodIngredientCar_Meal.Gals;
            dr["一食しょ糖(mg)"] = foodIngredientCar_Meal.Sucs;
            dr["一食麦芽糖(mg)"] = foodIngredientCar_Meal.Mals;
            dr["一食乳糖(mg)"] = foodIngredientCar_Meal.Lacs;
            dr["一食トレハロース(mg)"] = foodIngredientCar_Meal.Tres;
            // The available-carbohydrate total is copied from ChoavlTotal. It is not summed from
            // the starch and sugar columns just above.
            dr["一食利用可能炭水化物合計(mg)"] = foodIngredientCar_Meal.ChoavlTotal;
            dr["一食ソルビトール(mg)"] = foodIngredientCar_Meal.Sortl;
            dr["一食マンニトール(mg)"] = foodIngredientCar_Meal.Mantl;
            dr["一食ギ酸(mg)"] = foodIngredientCar_Meal.Forac;
            dr["一食酢酸_炭水化物(mg)"] = foodIngredientCar_Meal.Aceac;
            dr["一食グリコール酸(mg)"] = foodIngredientCar_Meal.Glyclac;
            dr["一食乳酸(mg)"] = foodIngredientCar_Meal.Lacac;
            dr["一食グルコン酸(mg)"] = foodIngredientCar_Meal.Glucac;
            dr["一食シュウ酸(mg)"] = foodIngredientCar_Meal.Oxalac;
            dr["一食マロン酸(mg)"] = foodIngredientCar_Meal.Malonicac;
            dr["一食コハク酸(mg)"] = foodIngredientCar_Meal.Sucac;
            dr["一食フマル酸(mg)"] = foodIngredientCar_Meal.Fumac;
            dr["一食リンゴ酸(mg)"] = foodIngredientCar_Meal.Malac;
            dr["一食酒石酸(mg)"] = foodIngredientCar_Meal.Tarac;
            dr["一食α‐ケトグルタル酸(mg)"] = foodIngredientCar_Meal.Gluakac;
            dr["一食クエン酸(mg)"] = foodIngredientCar_Meal.Citac;
            dr["一食サリチル酸(mg)"] = foodIngredientCar_Meal.Salac;
            dr["一食p‐クマル酸(mg)"] = foodIngredientCar_Meal.Pchouac;
            dr["一食コーヒー酸(mg)"] = foodIngredientCar_Meal.Caffac;
            dr["一食フェルラ酸(mg)"] = foodIngredientCar_Meal.Ferac;
            dr["一食クロロゲン酸(mg)"] = foodIngredientCar_Meal.Chlrac;
            dr["一食キナ酸(mg)"] = foodIngredientCar_Meal.Quinac;
            dr["一食オロト酸(mg)"] = foodIngredientCar_Meal.Orotic;
            // The organic-acid total is copied from OaTotal. It is not summed from the individual
            // acids listed above it.
            dr["一食有機酸計(mg)"] = foodIngredientCar_Meal.OaTotal;

            //open06
            dr["一食n-3系多価(mg)"] = foodIngredientFatty_Meal.N3polyvalent;
            dr["一食n-6系多価(mg)"] = foodIngredientFatty_Meal.N6polyvalent;
            // These two columns receive the strings that GetVariousRate set. They are distinct
            // from the aggregate values in the two columns just above.
            dr["一食ｎ-3(mg)"] = n3;
            dr["一食ｎ-6(mg)"] = n6;
            // All ratio columns from here to the P/S and n-6/n-3 columns take the string outputs
            // of GetVariousRate, so they are filled with text, not numbers.
            dr["一食穀物エネルギー比"] = foodRatio;
            dr["一食動たんぱく比"] = proteinRatio;
            dr["一食PFC比(P)"] = pRate;
            dr["一食PFC比(F)"] = fRate;
            dr["一食PFC比(C)"] = cRate;
            dr["一食SMP比"] = smpRatio;
            dr["一食P/S比"] = p_sRatio;
            dr["一食n-6/n-3比"] = n6n3Ratio;
            // The only numeric derived value in this block, set by the amino-acid manager call.
            dr["一食フィッシャー比"] = fischer;
            #endregion

            #region データセット：open09
            // Indexes 1 through 19 map in ascending order to the group columns written here. Index
            // 0 and index 30 are handled separately below.
            dr["一食穀類(g)"] = foodGroupWeightMeal[1];
            dr["一食いも及びでん粉類(g)"] = foodGroupWeightMeal[2];
            dr["一食砂糖及び甘味類(g)"] = foodGroupWeightMeal[3];
            dr["一食豆類(g)"] = foodGroupWeightMeal[4];
            dr["一食種実類(g)"] = foodGroupWeightMeal[5];
            dr["一食緑黄色野菜類(g)"] = foodGroupWeightMeal[6];
            // This column reads index 30, not 7, even though it sits between indexes 6 and 7 in
            // column order. Index 7 goes to the fruit column that follows.
            dr["一食その他の野菜類(g)"] = foodGroupWeightMeal[30];
            dr["一食果実類(g)"] = foodGroupWeightMeal[7];
            dr["一食きのこ類(g)"] = foodGroupWeightMeal[8];
            dr["一食藻類(g)"] = foodGroupWeightMeal[9];
            dr["一食魚介類(g)"] = foodGroupWeightMeal[10];
            dr["一食肉類(g)"] = foodGroupWeightMeal[11];
            dr["一食卵類(g)"] = foodGroupWeightMeal[12];
            dr["一食乳類(g)"] = foodGroupWeightMeal[13];
            dr["一食油脂類(g)"] = foodGroupWeightMeal[14];
            dr["一食菓子類(g)"] = foodGroupWeightMeal[15];
            dr["一食し好飲料類(g)"] = foodGroupWeightMeal[16];
            dr["一食調味料及び香辛料類(g)"] = foodGroupWeightMeal[17];
            dr["一食調理加工食品類(g)"] = foodGroupWeightMeal[18];
            dr["一食特殊栄養食品(g)"] = foodGroupWeightMeal[19];
            // The overall total is read from index 0 and written last. It is stored as given and
            // not recomputed from the group entries, so a caller that puts 350 at index 0 gets 350
            // here whatever the other indexes hold.
            dr["一食食品合計(g)"] = foodGroupWeightMeal[0];
            #endregion
        }
    }
}
