/*
 * Fills one output DataRow for the CSV export with a dish (一品献立) and one of its ingredients.
 * Optional day and meal header columns come first, then dish-level columns prefixed 一品 taken from
 * the *_Total objects, then unprefixed per-ingredient columns taken from the single-ingredient
 * objects. The balance ratios are computed twice through the same local variables: first from the
 * totals, then from the ingredient. The dish-level columns must therefore be written before the
 * second computation overwrites those locals. The foodGroupWeight array feeds both the 一品 group
 * columns and the unprefixed group columns.
 */
using System.Windows.Forms;

namespace NutritionCSV
{
    /// <summary>
    /// CSVファイルの出力クラス
    /// </summary>
    public partial class FileOutputService
    {
        /// <summary>
        /// DataRowの成分の部分をセットする
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="dr">出力先のデータロウ</param>
        /// <param name="oneItemMenuMaster">一品献立</param>
        /// <param name="foodIngredient">食品構成食品</param>
        /// <param name="oneItemMenuMeterialMaster">一品献立材料</param>
        /// <param name="foodIngredientTomato_Total">トマトテーブル　合計</param>
        /// <param name="foodIngredientAmino_Total">アミノテーブル　合計</param>
        /// <param name="foodIngredientFatty_Total">脂肪酸テーブル　合計</param>
        /// <param name="foodIngredientCar_Total">炭水化物テーブル　合計</param>
        /// <param name="foodGroupWeight">食品群重量配列</param>
        /// <param name="foodIngredientTomato">トマトテーブル</param>
        /// <param name="foodIngredientAmino">アミノテーブル</param>
        /// <param name="foodIngredientFatty">脂肪酸テーブル</param>
        /// <param name="foodIngredientCar">炭水化物テーブル</param>
        /// <param name="oneDayMenuData">一日献立</param>
        /// <param name="oneMealMenuData">一食献立</param>
        /// <param name="oneMealMenuMaster">一食組み合わせテーブル</param>
        private void setDataToDataRow_Seibun(
            string pGroupCode,
            ref System.Data.DataRow dr,
            NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster,
            NutritionService.BObject.FoodIngredient foodIngredient,
            NutritionService.BObject.OneItemMenuMeterialMaster oneItemMenuMeterialMaster,
            NutritionService.BObject.FoodIngredientTomato foodIngredientTomato_Total,
            NutritionService.BObject.FoodIngredientAmino foodIngredientAmino_Total,
            NutritionService.BObject.FoodIngredientFatty foodIngredientFatty_Total,
            NutritionService.BObject.FoodIngredientCar foodIngredientCar_Total,
            double[] foodGroupWeight,
            NutritionService.BObject.FoodIngredientTomato foodIngredientTomato,
            NutritionService.BObject.FoodIngredientAmino foodIngredientAmino,
            NutritionService.BObject.FoodIngredientFatty foodIngredientFatty,
            NutritionService.BObject.FoodIngredientCar foodIngredientCar,
            NutritionService.BObject.OneDayMenuData oneDayMenuData,
            NutritionService.BObject.OneMealMenuData oneMealMenuData,
            NutritionService.BObject.OneMealMenuMaster oneMealMenuMaster
            )
        {
            //--------------------------------------------------------
            // バランス関係
            //--------------------------------------------------------
            //初期化
            string GrainEnergyRatio = "";				//穀類エネルギー比
            // Every ratio local starts as an empty string or zero and is filled by reference in
            // two passes, once from the dish totals and once from the single ingredient. The row
            // keeps whatever each pass wrote at the moment the columns were assigned. A ratio the
            // manager leaves untouched stays at its initial empty string in the output.
            string AnimalProteinRatio = "";				//動物性タンパク質比
            // Filled by GetVariousRate and written to the SMP比 columns. It is taken as returned,
            // with no further formatting here.
            string SMP = "";
            // CarbohydrateRatio, FatRatio, ProteinRatio and DairyRecommendation must be passed
            // because GetVariousRate takes them by ref. The PFC columns below are written from the
            // NutrientBalanceRatio_P/F/C locals, not from these.
            string CarbohydrateRatio = "";
            string FatRatio = "";
            string ProteinRatio = "";
            string DairyRecommendation = "";
            // The P, F and C parts of the PFC ratio go to separate columns, PFC比(P), PFC比(F) and
            // PFC比(C), once for the dish and once for the ingredient.
            string NutrientBalanceRatio_P = "";
            string NutrientBalanceRatio_F = "";
            string NutrientBalanceRatio_C = "";
            string NutrientBalanceRatio_S = "";			// P/S
            string OmegaBalanceRatio = "";				// n6/n3
            // This is a double rather than a string because the amino manager fills it by ref as a
            // number, so the フィッシャー比 columns receive a numeric value. The other ratios are
            // strings.
            double FishersRatio = 0;				    // フィッシャー比
            // The n-3 and n-6 strings come from the same GetVariousRate call as the ratios. They
            // sit next to the numeric N3polyvalent and N6polyvalent columns in the output.
            string n3 = "";								// n-3
            string n6 = "";								// n-6

            //必要なものがNULLだったら何もしない
            if (oneItemMenuMaster == null ||
                oneItemMenuMeterialMaster == null ||
                oneItemMenuMeterialMaster == null ||
                foodIngredientTomato == null ||
                foodIngredientAmino == null ||
                foodIngredientFatty == null ||
                foodIngredientCar == null)
            {
                // Returning here leaves dr exactly as the caller passed it, with no columns
                // written and no rates computed. The method is void, so the caller cannot tell a
                // skipped row from a filled one by the return value.
                return;
            }

            // Fetch various rates
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(
                foodIngredientTomato_Total,
                foodIngredientFatty_Total,
                ref GrainEnergyRatio,
                ref AnimalProteinRatio,
                ref SMP,
                ref CarbohydrateRatio,
                ref FatRatio,
                ref ProteinRatio,
                ref DairyRecommendation,
                ref NutrientBalanceRatio_P,
                ref NutrientBalanceRatio_F,
                ref NutrientBalanceRatio_C,
                ref NutrientBalanceRatio_S,
                ref OmegaBalanceRatio,
                ref n6,
                ref n3
            );

            // Compute Fisher's ratio
            NutritionService.BLogic.FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino_Total, ref FishersRatio);


            //記録年月日
            if (oneDayMenuData != null)
            {//一日献立
                // Day header columns are written only when a day menu is supplied. Otherwise these
                // columns keep whatever value the row already held, which for a new row is its
                // column default.
                dr["一日年月日"] = oneDayMenuData.MenuDate;
                // The food-kind code is resolved to its display name through the master lookup,
                // scoped by pGroupCode. The row therefore holds the name, not the code.
                dr["一日食種"] = NutritionService.BLogic.FoodKindMasterManager.GetItem(pGroupCode, oneDayMenuData.FoodKindCode).FoodKindName;
                dr["一日献立名"] = oneDayMenuData.MenuName;
                // The scrap and weight-conversion flags are copied as stored. No conversion is
                // applied to them here.
                dr["一日廃棄率"] = oneDayMenuData.ScrappageFlag;
                dr["一日重量変換率"] = oneDayMenuData.WeightchangeFlag;
                dr["一日食品群目標"] = oneDayMenuData.FoodKbnGroupID;
                dr["一日バランス目標"] = oneDayMenuData.BalanceTargetCode;
                dr["一日コメント"] = oneDayMenuData.Remarks;
            }
            // Only the null check uses oneMealMenuData, but all meal columns except the time zone
            // read oneMealMenuMaster. A caller that passes oneMealMenuData must therefore also
            // pass the matching oneMealMenuMaster.
            if (oneMealMenuData != null)
            {//一食献立
                dr["一食年月日"] = oneMealMenuMaster.MenuDate;
                // The meal's food kind is looked up by name in the same way as the day's, through
                // FoodKindMasterManager with pGroupCode.
                dr["一食食種"] = NutritionService.BLogic.FoodKindMasterManager.GetItem(pGroupCode, oneMealMenuMaster.FoodKindCode).FoodKindName;
                dr["一食献立名"] = oneMealMenuMaster.MenuName;
                // The time zone is the only meal column read from oneMealMenuData itself.
                dr["一食時間帯"] = oneMealMenuData.TimeZoneID;
                dr["一食登録"] = oneMealMenuMaster.Registration;
                dr["一食廃棄率"] = oneMealMenuMaster.ScrappageFlag;
                dr["一食重量変換率"] = oneMealMenuMaster.WeightchangeFlag;
                dr["一食食品群目標"] = oneMealMenuMaster.FoodKbnGroupID;
                dr["一食バランス目標"] = oneMealMenuMaster.BalanceTargetCode;
                // The meal's image path is written as stored, while the dish's image below comes
                // from ImageFileName.
                dr["一食画像"] = oneMealMenuMaster.ImageFilePath;
                dr["一食コメント"] = oneMealMenuMaster.Remarks;
            }


            //一品献立総合
            dr["一品献立名"] = oneItemMenuMaster.Name;
            // From here the 一品 prefix marks dish-level values that are written again to the
            // unprefixed ingredient columns further down. One row therefore carries the dish
            // totals alongside a single ingredient's values.
            dr["一品ふりがな"] = oneItemMenuMaster.Furigana;

            // The dish's own scrap and weight-conversion flags are copied unchanged. They are
            // separate from the ingredient scrap rate used in the quantity calculation below.
            dr["一品廃棄率"] = oneItemMenuMaster.ScrapFlag;
            dr["一品重量変換率"] = oneItemMenuMaster.WeightchangeFlag;
            // The four classification IDs are written as raw IDs to the 季節, 調理, 材料 and 種類 columns,
            // in that order. No name lookup is made for them.
            dr["季節"] = oneItemMenuMaster.ItemClassificationID1;
            dr["調理"] = oneItemMenuMaster.ItemClassificationID2;
            dr["材料"] = oneItemMenuMaster.ItemClassificationID3;
            dr["種類"] = oneItemMenuMaster.ItemClassificationID4;
            dr["下処理"] = oneItemMenuMaster.Pretreatment;
            dr["レシピ"] = oneItemMenuMaster.Recipe;
            dr["画像"] = oneItemMenuMaster.ImageFileName;
            dr["一品食品群目標"] = oneItemMenuMaster.FoodKbnGroupID;
            dr["一品バランス目標"] = oneItemMenuMaster.BalanceTargetCode;
            dr["コメント"] = oneItemMenuMaster.Remarks;

            // The dish nutrient columns from here mostly read the Tomato totals. Fat-acid and
            // fibre columns mix in the Fatty and Car totals, as marked below.
            dr["一品エネルギー(kcal)"] = foodIngredientTomato_Total.Calorie;
            dr["一品エネルギー(kJ)"] = foodIngredientTomato_Total.CaloriekJ;
            // The column is named 水分(g). The carbohydrate-table water goes to 一品水分_炭水化物 further
            // down, so each column name stays unique in the table.
            dr["一品水分(g)"] = foodIngredientTomato_Total.Moisture;
            dr["一品たんぱく質(g)"] = foodIngredientTomato_Total.Protein;
            dr["一品アミノ酸組成たんぱく(g)"] = foodIngredientTomato_Total.AminoAcidProtein;
            dr["一品脂質(g)"] = foodIngredientTomato_Total.Fat;
            dr["一品ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)"] = foodIngredientTomato_Total.Triacylglycerol;
            dr["一品炭水化物(g)"] = foodIngredientTomato_Total.Carbohydrate;
            dr["一品灰分(g)"] = foodIngredientTomato_Total.Ash;
            dr["一品ナトリウム(mg)"] = foodIngredientTomato_Total.Sodium;
            dr["一品カリウム(mg)"] = foodIngredientTomato_Total.Potassium;
            dr["一品カルシウム(mg)"] = foodIngredientTomato_Total.Calcium;
            dr["一品マグネシウム(mg)"] = foodIngredientTomato_Total.Magnesium;
            dr["一品リン(mg)"] = foodIngredientTomato_Total.Phosphorus;
            dr["一品鉄(mg)"] = foodIngredientTomato_Total.Iron;
            dr["一品亜鉛(mg)"] = foodIngredientTomato_Total.Zinc;
            dr["一品銅(mg)"] = foodIngredientTomato_Total.Copper;
            dr["一品マンガン(mg)"] = foodIngredientTomato_Total.Manganese;
            dr["一品ヨウ素(μg)"] = foodIngredientTomato_Total.Iodine;
            dr["一品セレン(μg)"] = foodIngredientTomato_Total.Selenium;
            dr["一品クロム(μg)"] = foodIngredientTomato_Total.Chromium;
            dr["一品モリプテン(μg)"] = foodIngredientTomato_Total.Moriputen;
            dr["一品レチノール(μg)"] = foodIngredientTomato_Total.Retinol;
            // This column reads BetaCarotinEquivalence. 一品βカロテン当量 further down reads the same
            // property, so both columns carry the same number.
            dr["一品カロテン(μg)"] = foodIngredientTomato_Total.BetaCarotinEquivalence;
            dr["一品レチノール当量(μg)"] = foodIngredientTomato_Total.RetinolEquivalance;
            dr["一品ビタミンD(μg)"] = foodIngredientTomato_Total.VitaminD;
            dr["一品ビタミンE(mg)"] = foodIngredientTomato_Total.VitaminE;
            dr["一品ビタミンK(μg)"] = foodIngredientTomato_Total.VitaminK;
            dr["一品ビタミンB1(mg)"] = foodIngredientTomato_Total.VitaminB1;
            dr["一品ビタミンB2(mg)"] = foodIngredientTomato_Total.VitaminB2;
            dr["一品ナイアシン(mg)"] = foodIngredientTomato_Total.Niacin;
            dr["一品ナイアシン当量(mg)"] = foodIngredientTomato_Total.NiacinEquivalent;
            dr["一品ビタミンB6(mg)"] = foodIngredientTomato_Total.VitaminB6;
            dr["一品ビタミンB12(μg)"] = foodIngredientTomato_Total.VitaminB12;
            dr["一品葉酸(μg)"] = foodIngredientTomato_Total.FolicAcid;
            dr["一品パントテン酸(mg)"] = foodIngredientTomato_Total.PantothenicAcid;
            dr["一品ピオチン(μg)"] = foodIngredientTomato_Total.Piochin;
            dr["一品ビタミンC(mg)"] = foodIngredientTomato_Total.VitaminC;
            // Saturated fat comes from the Tomato totals, while the mono- and polyunsaturated
            // columns on the next two lines read the Fatty totals.
            dr["一品飽和脂肪酸(g)"] = foodIngredientTomato_Total.FattyAcidSaturation;
            dr["一品一価不飽和脂肪酸(g)"] = foodIngredientFatty_Total.FattyAcidMonobalency;
            dr["一品多価不飽和脂肪酸(g)"] = foodIngredientFatty_Total.FattyAcidPolyvalence;
            dr["一品コレステロール(mg)"] = foodIngredientTomato_Total.Cholestrol;
            // Soluble fibre is read from the carbohydrate totals, while insoluble fibre and total
            // fibre on the next lines come from the Tomato totals.
            dr["一品水溶性食物繊維(g)"] = foodIngredientCar_Total.Suiyousei;
            dr["一品不溶性食物繊維(g)"] = foodIngredientTomato_Total.DietaryFiberInsolubility;
            dr["一品食物繊維総量(g)"] = foodIngredientTomato_Total.DietaryFiberGross;
            dr["一品食塩相当量(g)"] = foodIngredientTomato_Total.SaltSuitableQuantity;
            dr["一品βカロテン当量(μg)"] = foodIngredientTomato_Total.BetaCarotinEquivalence;
            dr["一品トコフェロールα"] = foodIngredientTomato_Total.TocopherolAlpha;
            dr["一品トコフェロールβ"] = foodIngredientTomato_Total.TocopherolBeta;
            dr["一品トコフェロールγ"] = foodIngredientTomato_Total.TocopherolGamma;
            dr["一品トコフェロールδ"] = foodIngredientTomato_Total.TocopherolDelta;
            dr["一品クリプトキサンチン"] = foodIngredientTomato_Total.Criptokisantin;
            // 利用可能炭水化物 reads Choavlm from the Tomato totals. The carbohydrate totals also expose a
            // Choavlm property, which goes to 一品単糖当量.
            dr["一品利用可能炭水化物"] = foodIngredientTomato_Total.Choavlm;
            dr["一品アルコール"] = foodIngredientTomato_Total.Alc;
            dr["一品硝酸イオン"] = foodIngredientTomato_Total.Nitra;
            dr["一品テオブロミン"] = foodIngredientTomato_Total.Thebrn;
            dr["一品カフェイン"] = foodIngredientTomato_Total.Caffn;
            dr["一品タンニン"] = foodIngredientTomato_Total.Tan;
            dr["一品ポリフェノール"] = foodIngredientTomato_Total.Polyphent;
            // 酢酸 here is the Tomato-table value. The carbohydrate table's acetic acid is written
            // under the distinct name 一品酢酸_炭水化物, because a DataTable cannot hold two columns with
            // the same name.
            dr["一品酢酸"] = foodIngredientTomato_Total.Aceac;
            dr["一品調理油"] = foodIngredientTomato_Total.CookingOil;
            dr["一品有機酸"] = foodIngredientTomato_Total.Oa;

            // The amino-table protein gets the _アミノ suffix to keep it apart from 一品たんぱく質(g), which
            // was written above from the Tomato totals.
            dr["一品たんぱく質(g)_アミノ"] = foodIngredientAmino_Total.Protein;
            dr["一品イソロイシン(mg)"] = foodIngredientAmino_Total.Isoleucine;
            dr["一品ロイシン(mg)"] = foodIngredientAmino_Total.Leucine;
            dr["一品リジン(mg)"] = foodIngredientAmino_Total.Lysine;
            dr["一品メチオニン(mg)"] = foodIngredientAmino_Total.Methionine;
            dr["一品シスチン(mg)"] = foodIngredientAmino_Total.Cysteine;
            dr["一品フェニルアラニン(mg)"] = foodIngredientAmino_Total.Phenylalanine;
            dr["一品チロシン(mg)"] = foodIngredientAmino_Total.Thyrosin;
            dr["一品スレオニン(mg)"] = foodIngredientAmino_Total.Threonine;
            dr["一品トリプトファン(mg)"] = foodIngredientAmino_Total.Triptophan;
            dr["一品バリン(mg)"] = foodIngredientAmino_Total.Valine;
            dr["一品ヒスチジン(mg)"] = foodIngredientAmino_Total.Histidine;
            dr["一品アルギニン(mg)"] = foodIngredientAmino_Total.Arginine;
            dr["一品アラニン(mg)"] = foodIngredientAmino_Total.Alanine;
            dr["一品アスパラギン酸(mg)"] = foodIngredientAmino_Total.AsparticAcid;
            dr["一品グルタミン酸(mg)"] = foodIngredientAmino_Total.GlutamicAcid;
            dr["一品グリシン(mg)"] = foodIngredientAmino_Total.Glycine;
            dr["一品プロリン(mg)"] = foodIngredientAmino_Total.Proline;
            dr["一品セリン(mg)"] = foodIngredientAmino_Total.Ceric;
            // The branched-chain value is derived here rather than read from a property. It is
            // Leucine + Isoleucine + Valine of the totals, so 300, 200 and 250 mg give 750 mg.
            dr["一品分枝鎖アミノ酸(mg)"] = foodIngredientAmino_Total.Leucine + foodIngredientAmino_Total.Isoleucine + foodIngredientAmino_Total.Valine;
            // The aromatic value is likewise derived here as Phenylalanine + Thyrosin. For
            // example, 180 and 120 mg give 300 mg.
            dr["一品芳香族アミノ酸(mg)"] = foodIngredientAmino_Total.Phenylalanine + foodIngredientAmino_Total.Thyrosin;
            // Unlike the two sums above, the sulfur amino value is read as a ready total from
            // SulfurAminoAcidTotal, not added up here from Methionine and Cysteine.
            dr["一品含硫アミノ酸(mg)"] = foodIngredientAmino_Total.SulfurAminoAcidTotal;
            dr["一品アミノ酸水分(g)"] = foodIngredientAmino_Total.Moisture;
            dr["一品アミノ酸組成によるたんぱく質(g)"] = foodIngredientAmino_Total.AminoAcidProtein;
            dr["一品アミノ酸合計(mg)"] = foodIngredientAmino_Total.AminoAcidTotal;
            dr["一品アンモニア(mg)"] = foodIngredientAmino_Total.Ammonia;
            dr["一品ヒドロキシプロリン(g)"] = foodIngredientAmino_Total.Hydroxyproline;
            dr["一品剰余アンモニア(g)"] = foodIngredientAmino_Total.SurplusAmmonia;

            // The fatty-acid block reads only the Fatty totals. Column names follow the nutrient
            // names, with chain notation such as 15:0ant where no common name is used.
            dr["一品酪酸(mg)"] = foodIngredientFatty_Total.ButyricAcid;
            dr["一品ヘキサン酸(mg)"] = foodIngredientFatty_Total.HexanoicAcid;
            dr["一品オクタン酸(mg)"] = foodIngredientFatty_Total.OctanoicAcid;
            dr["一品デカン酸(mg)"] = foodIngredientFatty_Total.DecanoicAcid;
            dr["一品デセン酸(mg)"] = foodIngredientFatty_Total.DecenoicAcid;
            dr["一品ラウリン酸(mg)"] = foodIngredientFatty_Total.LauricAcid;
            dr["一品ミリスチン酸(mg)"] = foodIngredientFatty_Total.MyristicAcid;
            dr["一品ミリストレイン酸(mg)"] = foodIngredientFatty_Total.MyristoleicAcid;
            dr["一品ペンタデカン酸(mg)"] = foodIngredientFatty_Total.PentaDecanoicAcid;
            dr["一品15:0ant(mg)"] = foodIngredientFatty_Total.Ant150;
            dr["一品ペンタデセン酸(mg)"] = foodIngredientFatty_Total.PentaDecenoicAcid;
            dr["一品パルミチン酸(mg)"] = foodIngredientFatty_Total.PalmiticAcid;
            dr["一品16:0iso(mg)"] = foodIngredientFatty_Total.Iso160;
            dr["一品パルミトレイン酸(mg)"] = foodIngredientFatty_Total.PalmetoleicAcid;
            dr["一品ヘキサデカトリエン酸(mg)"] = foodIngredientFatty_Total.Hexadecatrienoicacid;
            dr["一品ヘプタデカン酸(mg)"] = foodIngredientFatty_Total.HeptadecanoicAcid;
            dr["一品17:0ant(mg)"] = foodIngredientFatty_Total.Ant170;
            dr["一品ヘプタデセン酸(mg)"] = foodIngredientFatty_Total.HeptadecenoicAcid;
            dr["一品ステアリン酸(mg)"] = foodIngredientFatty_Total.StearicAcid;
            dr["一品オレイン酸(mg)"] = foodIngredientFatty_Total.OleicAcid;
            dr["一品リノール酸(mg)"] = foodIngredientFatty_Total.LinoleicAcid;
            dr["一品リノレン酸(mg)"] = foodIngredientFatty_Total.Linolenicacid;
            dr["一品γ-リノレン酸(mg)"] = foodIngredientFatty_Total.ylinolenicAcid;
            dr["一品オクタデカテトラエン酸(mg)"] = foodIngredientFatty_Total.OctadecatetraenoicAcid;
            dr["一品アラキジン酸(mg)"] = foodIngredientFatty_Total.ArachicAcid;
            dr["一品イコセン酸(mg)"] = foodIngredientFatty_Total.IcosenoicAcid;
            dr["一品イコサジエン酸(mg)"] = foodIngredientFatty_Total.IcosadienoicAcid;
            // The unsuffixed イコサトリエン酸 column takes the n6 property. The n3 form goes to its own
            // column on the next line.
            dr["一品イコサトリエン酸(mg)"] = foodIngredientFatty_Total.IcosatrienoicAcidn6;
            dr["一品イコサトリエン酸n3(mg)"] = foodIngredientFatty_Total.IcosatrienoicAcidn3;
            dr["一品イコサテトラエン酸(mg)"] = foodIngredientFatty_Total.IcosatetraenoicAcid;
            dr["一品アラキドン酸(mg)"] = foodIngredientFatty_Total.ArachidonicAcid;
            dr["一品イコサペンタエン酸(mg)"] = foodIngredientFatty_Total.IcosapentaenoicAcid;
            dr["一品ベヘン酸(mg)"] = foodIngredientFatty_Total.BehenicAcid;
            dr["一品ドコセン酸(mg)"] = foodIngredientFatty_Total.DocosenoicAcid;
            dr["一品ドコサジエン酸(mg)"] = foodIngredientFatty_Total.DocosadienoicAcid;
            dr["一品ドコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Total.DocosapentaenoicAcidn3;
            dr["一品ドコサペンタエン酸n-6(mg)"] = foodIngredientFatty_Total.DocosapentaenoicAcidn6;
            dr["一品ドコサヘキサエン酸(mg)"] = foodIngredientFatty_Total.DocosahexaenoicAcid;
            dr["一品リグノセリン酸(mg)"] = foodIngredientFatty_Total.LignocericAcid;
            dr["一品テトラコセン酸(mg)"] = foodIngredientFatty_Total.TetracosenoicAcid;
            dr["一品ヘプタン酸(mg)"] = foodIngredientFatty_Total.HeptanoicAcid;
            dr["一品トリデカン酸(mg)"] = foodIngredientFatty_Total.TridecanoicAcid;
            dr["一品ヘキサデカジエン酸(mg)"] = foodIngredientFatty_Total.HexadecadienoicAcid;
            dr["一品ヘキサデカテトラエン酸(mg)"] = foodIngredientFatty_Total.HexadecatetraenoicAcid;
            dr["一品ヘンイコサペンタエン酸n-3(mg)"] = foodIngredientFatty_Total.HenicosapentaenoicAcidn3;
            dr["一品ドコサテトラエン酸(mg)"] = foodIngredientFatty_Total.DocosatetraenoicAcid;
            dr["一品トリアシルグリセロール当量(mg)"] = foodIngredientFatty_Total.Triacylglycerol;
            dr["一品シスバクセン酸(mg)"] = foodIngredientFatty_Total.Shisubakusen;
            // F18D1Total is written as stored, not summed here from OleicAcid and Shisubakusen.
            dr["一品18:1 計(mg)"] = foodIngredientFatty_Total.F18D1Total;
            dr["一品オクタデカトリエン酸(mg)"] = foodIngredientFatty_Total.Octadecatrienoate;
            dr["一品ヘプタデカジエン酸(mg)"] = foodIngredientFatty_Total.Heputadekajien;
            dr["一品オクタデカジエン酸(mg)"] = foodIngredientFatty_Total.Octadecadienoic;
            dr["一品未同定脂肪酸(mg)"] = foodIngredientFatty_Total.UnidentifiedFatty;

            // The carbohydrate block reads only the Car totals. Names that clash with earlier
            // columns carry the _炭水化物 suffix.
            dr["一品水分_炭水化物(mg)"] = foodIngredientCar_Total.Water;
            // 単糖当量 reads Choavlm from the carbohydrate totals, which is a different source from
            // 一品利用可能炭水化物, read from the Tomato totals.
            dr["一品単糖当量(mg)"] = foodIngredientCar_Total.Choavlm;
            dr["一品でん粉(mg)"] = foodIngredientCar_Total.Starch;
            dr["一品ぶどう糖(mg)"] = foodIngredientCar_Total.Glus;
            dr["一品果糖(mg)"] = foodIngredientCar_Total.Frus;
            dr["一品ガラクトース(mg)"] = foodIngredientCar_Total.Gals;
            dr["一品しょ糖(mg)"] = foodIngredientCar_Total.Sucs;
            dr["一品麦芽糖(mg)"] = foodIngredientCar_Total.Mals;
            dr["一品乳糖(mg)"] = foodIngredientCar_Total.Lacs;
            dr["一品トレハロース(mg)"] = foodIngredientCar_Total.Tres;
            // ChoavlTotal is written as stored, not recomputed from the individual sugar columns
            // around it.
            dr["一品利用可能炭水化物合計(mg)"] = foodIngredientCar_Total.ChoavlTotal;
            dr["一品ソルビトール(mg)"] = foodIngredientCar_Total.Sortl;
            dr["一品マンニトール(mg)"] = foodIngredientCar_Total.Mantl;
            dr["一品ギ酸(mg)"] = foodIngredientCar_Total.Forac;
            dr["一品酢酸_炭水化物(mg)"] = foodIngredientCar_Total.Aceac;
            dr["一品グリコール酸(mg)"] = foodIngredientCar_Total.Glyclac;
            dr["一品乳酸(mg)"] = foodIngredientCar_Total.Lacac;
            dr["一品グルコン酸(mg)"] = foodIngredientCar_Total.Glucac;
            dr["一品シュウ酸(mg)"] = foodIngredientCar_Total.Oxalac;
            dr["一品マロン酸(mg)"] = foodIngredientCar_Total.Malonicac;
            dr["一品コハク酸(mg)"] = foodIngredientCar_Total.Sucac;
            dr["一品フマル酸(mg)"] = foodIngredientCar_Total.Fumac;
            dr["一品リンゴ酸(mg)"] = foodIngredientCar_Total.Malac;
            dr["一品酒石酸(mg)"] = foodIngredientCar_Total.Tarac;
            dr["一品α‐ケトグルタル酸(mg)"] = foodIngredientCar_Total.Gluakac;
            dr["一品クエン酸(mg)"] = foodIngredientCar_Total.Citac;
            dr["一品サリチル酸(mg)"] = foodIngredientCar_Total.Salac;
            dr["一品p‐クマル酸(mg)"] = foodIngredientCar_Total.Pchouac;
            dr["一品コーヒー酸(mg)"] = foodIngredientCar_Total.Caffac;
            dr["一品フェルラ酸(mg)"] = foodIngredientCar_Total.Ferac;
            dr["一品クロロゲン酸(mg)"] = foodIngredientCar_Total.Chlrac;
            dr["一品キナ酸(mg)"] = foodIngredientCar_Total.Quinac;
            dr["一品オロト酸(mg)"] = foodIngredientCar_Total.Orotic;
            // OaTotal is the stored organic-acid total. It is not summed here from the acid
            // columns above.
            dr["一品有機酸計(mg)"] = foodIngredientCar_Total.OaTotal;

            // The numeric n-3 and n-6 polyunsaturated totals come from the Fatty totals. The n3
            // and n6 strings on the following lines are the first-pass GetVariousRate results.
            dr["一品n-3系多価(mg)"] = foodIngredientFatty_Total.N3polyvalent;
            dr["一品n-6系多価(mg)"] = foodIngredientFatty_Total.N6polyvalent;
            dr["一品ｎ-3(mg)"] = n3;
            dr["一品ｎ-6(mg)"] = n6;

            // These ratios hold the first-pass results, computed from foodIngredientTomato_Total
            // and foodIngredientFatty_Total. They must be written before the second GetVariousRate
            // call reuses the same locals.
            dr["一品穀物エネルギー比"] = GrainEnergyRatio;
            dr["一品動たんぱく比"] = AnimalProteinRatio;
            dr["一品PFC比(P)"] = NutrientBalanceRatio_P;
            dr["一品PFC比(F)"] = NutrientBalanceRatio_F;
            dr["一品PFC比(C)"] = NutrientBalanceRatio_C;
            dr["一品SMP比"] = SMP;
            dr["一品P/S比"] = NutrientBalanceRatio_S;
            dr["一品n-6/n-3比"] = OmegaBalanceRatio;
            // This is the Fisher ratio computed from foodIngredientAmino_Total. It is overwritten
            // by the ingredient-level call before the unprefixed column is filled.
            dr["一品フィッシャー比"] = FishersRatio;

            // foodGroupWeight is indexed directly, so the array must have at least 31 elements.
            // With fewer, an IndexOutOfRangeException is thrown partway through, after earlier
            // columns were already written.
            dr["一品穀類(g)"] = foodGroupWeight[1];
            dr["一品いも及びでん粉類(g)"] = foodGroupWeight[2];
            dr["一品砂糖及び甘味類(g)"] = foodGroupWeight[3];
            dr["一品豆類(g)"] = foodGroupWeight[4];
            dr["一品種実類(g)"] = foodGroupWeight[5];
            dr["一品緑黄色野菜類(g)"] = foodGroupWeight[6];
            // Index 30 is read between indexes 6 and 7, so the array order does not follow the
            // column order here.
            dr["一品その他の野菜類(g)"] = foodGroupWeight[30];
            dr["一品果実類(g)"] = foodGroupWeight[7];
            dr["一品きのこ類(g)"] = foodGroupWeight[8];
            dr["一品藻類(g)"] = foodGroupWeight[9];
            dr["一品魚介類(g)"] = foodGroupWeight[10];
            dr["一品肉類(g)"] = foodGroupWeight[11];
            dr["一品卵類(g)"] = foodGroupWeight[12];
            dr["一品乳類(g)"] = foodGroupWeight[13];
            dr["一品油脂類(g)"] = foodGroupWeight[14];
            dr["一品菓子類(g)"] = foodGroupWeight[15];
            dr["一品し好飲料類(g)"] = foodGroupWeight[16];
            dr["一品調味料及び香辛料類(g)"] = foodGroupWeight[17];
            dr["一品調理加工食品類(g)"] = foodGroupWeight[18];
            dr["一品特殊栄養食品(g)"] = foodGroupWeight[19];
            // Index 0 feeds the food total column. Indexes 20 to 29 are never read by this method.
            dr["一品食品合計(g)"] = foodGroupWeight[0];


            //バランス関係
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(
                foodIngredientTomato,
                foodIngredientFatty,
                ref GrainEnergyRatio,
                ref AnimalProteinRatio,
                ref SMP,
                ref CarbohydrateRatio,
                ref FatRatio,
                ref ProteinRatio,
                ref DairyRecommendation,
                ref NutrientBalanceRatio_P,
                ref NutrientBalanceRatio_F,
                ref NutrientBalanceRatio_C,
                ref NutrientBalanceRatio_S,
                ref OmegaBalanceRatio,
                ref n6,
                ref n3
            );

            // Fisher's ratio 取得
            NutritionService.BLogic.FoodIngredientAminoManager.GetVariousRate(foodIngredientAmino, ref FishersRatio);



            //食品番号
            dr["食品番号"] = foodIngredient.FoodNumber;
            // The ingredient's number, name, furigana and table name all come from foodIngredient.
            // That object is dereferenced without a null check of its own.
            dr["食品名"] = foodIngredient.FoodName;
            dr["ふりがな"] = foodIngredient.Furigana;
            dr["成分表での名称"] = foodIngredient.IngradientName;
            // 食品群番号 is read from foodIngredientTomato.FoodGroupID, while the group-name lookup
            // below uses foodIngredient.FoodGroupID.
            dr["食品群番号"] = foodIngredientTomato.FoodGroupID;
            // FoodGroupManager.GetItem may return null when no group matches the
            // ID. That case is handled below by writing a fixed fallback name.
            NutritionService.BObject.FoodGroup foodGroup = NutritionService.BLogic.FoodGroupManager.GetItem(foodIngredient.FoodGroupID);
            // Only a missing group takes the その他 branch. A group that exists but has an empty name
            // is written as that empty name.
            if (foodGroup != null)
            {
                dr["食品群名"] = foodGroup.FoodGroupName;
            }
            else
            {
                dr["食品群名"] = "その他";
            }
            // 使用量 is the quantity as entered, and 廃棄率「無」使用量 below repeats it. Only the 「有」 column
            // is grossed up by the scrap rate.
            dr["使用量"] = oneItemMenuMeterialMaster.QuantityConsumed;
            // The consumed quantity is divided by the usable share, which gives the gross weight
            // including the discarded part. Example: 75 g with a rate of 25 gives
            // 75 × 100 / 75 = 100 g. A rate of 0 leaves the quantity unchanged. The 100d literals
            // force double arithmetic, so no integer truncation occurs.
            dr["廃棄率「有」使用量"] = oneItemMenuMeterialMaster.QuantityConsumed * 100d / (100d - foodIngredient.ScrapageRate);
            // The usage without scrap is written as the raw consumed quantity, with no adjustment.
            dr["廃棄率「無」使用量"] = oneItemMenuMeterialMaster.QuantityConsumed;
            // The scrap rate is written unchanged. The formula above treats it as a percentage, so
            // 25 means a quarter is discarded.
            dr["廃棄率"] = foodIngredient.ScrapageRate;

            // From here the unprefixed columns take the single-ingredient objects, mirroring the
            // 一品 block column for column. The nutrient values are written as the objects hold
            // them, with no scaling by 使用量 in this method.
            dr["エネルギー(kcal)"] = foodIngredientTomato.Calorie;
            dr["エネルギー(kJ)"] = foodIngredientTomato.CaloriekJ;
            dr["水分(g)"] = foodIngredientTomato.Moisture;
            dr["たんぱく質(g)"] = foodIngredientTomato.Protein;
            dr["アミノ酸組成たんぱく(g)"] = foodIngredientTomato.AminoAcidProtein;
            dr["脂質(g)"] = foodIngredientTomato.Fat;
            dr["ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)"] = foodIngredientTomato.Triacylglycerol;
            dr["炭水化物(g)"] = foodIngredientTomato.Carbohydrate;
            dr["灰分(g)"] = foodIngredientTomato.Ash;
            dr["ナトリウム(mg)"] = foodIngredientTomato.Sodium;
            dr["カリウム(mg)"] = foodIngredientTomato.Potassium;
            dr["カルシウム(mg)"] = foodIngredientTomato.Calcium;
            dr["マグネシウム(mg)"] = foodIngredientTomato.Magnesium;
            dr["リン(mg)"] = foodIngredientTomato.Phosphorus;
            dr["鉄(mg)"] = foodIngredientTomato.Iron;
            dr["亜鉛(mg)"] = foodIngredientTomato.Zinc;
            dr["銅(mg)"] = foodIngredientTomato.Copper;
            dr["マンガン(mg)"] = foodIngredientTomato.Manganese;
            dr["ヨウ素(μg)"] = foodIngredientTomato.Iodine;
            dr["セレン(μg)"] = foodIngredientTomato.Selenium;
            dr["クロム(μg)"] = foodIngredientTomato.Chromium;
            dr["モリプテン(μg)"] = foodIngredientTomato.Moriputen;
            dr["レチノール(μg)"] = foodIngredientTomato.Retinol;
            // As in the dish block, カロテン and βカロテン当量 both read BetaCarotinEquivalence.
            dr["カロテン(μg)"] = foodIngredientTomato.BetaCarotinEquivalence;
            dr["レチノール当量(μg)"] = foodIngredientTomato.RetinolEquivalance;
            dr["ビタミンD(μg)"] = foodIngredientTomato.VitaminD;
            dr["ビタミンE(mg)"] = foodIngredientTomato.VitaminE;
            dr["ビタミンK(μg)"] = foodIngredientTomato.VitaminK;
            dr["ビタミンB1(mg)"] = foodIngredientTomato.VitaminB1;
            dr["ビタミンB2(mg)"] = foodIngredientTomato.VitaminB2;
            dr["ナイアシン(mg)"] = foodIngredientTomato.Niacin;
            dr["ナイアシン当量(mg)"] = foodIngredientTomato.NiacinEquivalent;
            dr["ビタミンB6(mg)"] = foodIngredientTomato.VitaminB6;
            dr["ビタミンB12(μg)"] = foodIngredientTomato.VitaminB12;
            dr["葉酸(μg)"] = foodIngredientTomato.FolicAcid;
            dr["パントテン酸(mg)"] = foodIngredientTomato.PantothenicAcid;
            dr["ピオチン(μg)"] = foodIngredientTomato.Piochin;
            dr["ビタミンC(mg)"] = foodIngredientTomato.VitaminC;
            // As at dish level, saturated fat comes from the Tomato object, while mono- and
            // polyunsaturated fat come from foodIngredientFatty.
            dr["飽和脂肪酸(g)"] = foodIngredientTomato.FattyAcidSaturation;
            dr["一価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidMonobalency;
            dr["多価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidPolyvalence;
            dr["コレステロール(mg)"] = foodIngredientTomato.Cholestrol;
            // Soluble fibre comes from foodIngredientCar, while insoluble and total fibre come
            // from foodIngredientTomato.
            dr["水溶性食物繊維(g)"] = foodIngredientCar.Suiyousei;
            dr["不溶性食物繊維(g)"] = foodIngredientTomato.DietaryFiberInsolubility;
            dr["食物繊維総量(g)"] = foodIngredientTomato.DietaryFiberGross;
            dr["食塩相当量(g)"] = foodIngredientTomato.SaltSuitableQuantity;
            dr["βカロテン当量(μg)"] = foodIngredientTomato.BetaCarotinEquivalence;
            dr["トコフェロールα"] = foodIngredientTomato.TocopherolAlpha;
            dr["トコフェロールβ"] = foodIngredientTomato.TocopherolBeta;
            dr["トコフェロールγ"] = foodIngredientTomato.TocopherolGamma;
            dr["トコフェロールδ"] = foodIngredientTomato.TocopherolDelta;
            dr["クリプトキサンチン"] = foodIngredientTomato.Criptokisantin;
            dr["利用可能炭水化物"] = foodIngredientTomato.Choavlm;
            dr["アルコール"] = foodIngredientTomato.Alc;
            dr["硝酸イオン"] = foodIngredientTomato.Nitra;
            dr["テオブロミン"] = foodIngredientTomato.Thebrn;
            dr["カフェイン"] = foodIngredientTomato.Caffn;
            dr["タンニン"] = foodIngredientTomato.Tan;
            dr["ポリフェノール"] = foodIngredientTomato.Polyphent;
            dr["酢酸"] = foodIngredientTomato.Aceac;
            dr["調理油"] = foodIngredientTomato.CookingOil;
            dr["有機酸"] = foodIngredientTomato.Oa;


            // The ingredient's amino values come from foodIngredientAmino. The second amino
            // GetVariousRate call has already replaced FishersRatio with this ingredient's value.
            dr["たんぱく質(g)_アミノ"] = foodIngredientAmino.Protein;
            dr["イソロイシン(mg)"] = foodIngredientAmino.Isoleucine;
            dr["ロイシン(mg)"] = foodIngredientAmino.Leucine;
            dr["リジン(mg)"] = foodIngredientAmino.Lysine;
            dr["メチオニン(mg)"] = foodIngredientAmino.Methionine;
            dr["シスチン(mg)"] = foodIngredientAmino.Cysteine;
            dr["フェニルアラニン(mg)"] = foodIngredientAmino.Phenylalanine;
            dr["チロシン(mg)"] = foodIngredientAmino.Thyrosin;
            dr["スレオニン(mg)"] = foodIngredientAmino.Threonine;
            dr["トリプトファン(mg)"] = foodIngredientAmino.Triptophan;
            dr["バリン(mg)"] = foodIngredientAmino.Valine;
            dr["ヒスチジン(mg)"] = foodIngredientAmino.Histidine;
            dr["アルギニン(mg)"] = foodIngredientAmino.Arginine;
            dr["アラニン(mg)"] = foodIngredientAmino.Alanine;
            dr["アスパラギン酸(mg)"] = foodIngredientAmino.AsparticAcid;
            dr["グルタミン酸(mg)"] = foodIngredientAmino.GlutamicAcid;
            dr["グリシン(mg)"] = foodIngredientAmino.Glycine;
            dr["プロリン(mg)"] = foodIngredientAmino.Proline;
            dr["セリン(mg)"] = foodIngredientAmino.Ceric;
            // This is the same branched-chain sum as the dish block, applied to the single
            // ingredient. For example, 30 + 20 + 25 mg gives 75 mg.
            dr["分枝鎖アミノ酸(mg)"] = foodIngredientAmino.Leucine + foodIngredientAmino.Isoleucine + foodIngredientAmino.Valine;
            // The aromatic value is again the sum of Phenylalanine and Thyrosin, this time for the
            // ingredient.
            dr["芳香族アミノ酸(mg)"] = foodIngredientAmino.Phenylalanine + foodIngredientAmino.Thyrosin;
            dr["含硫アミノ酸(mg)"] = foodIngredientAmino.SulfurAminoAcidTotal;
            dr["アミノ酸水分(g)"] = foodIngredientAmino.Moisture;
            dr["アミノ酸組成によるたんぱく質(g)"] = foodIngredientAmino.AminoAcidProtein;
            dr["アミノ酸合計(mg)"] = foodIngredientAmino.AminoAcidTotal;
            dr["アンモニア(mg)"] = foodIngredientAmino.Ammonia;
            dr["ヒドロキシプロリン(g)"] = foodIngredientAmino.Hydroxyproline;
            dr["剰余アンモニア(g)"] = foodIngredientAmino.SurplusAmmonia;


            // The ingredient fatty-acid columns read foodIngredientFatty in the same order and
            // under the same names as the 一品 block, without the prefix.
            dr["酪酸(mg)"] = foodIngredientFatty.ButyricAcid;
            dr["ヘキサン酸(mg)"] = foodIngredientFatty.HexanoicAcid;
            dr["オクタン酸(mg)"] = foodIngredientFatty.OctanoicAcid;
            dr["デカン酸(mg)"] = foodIngredientFatty.DecanoicAcid;
            dr["デセン酸(mg)"] = foodIngredientFatty.DecenoicAcid;
            dr["ラウリン酸(mg)"] = foodIngredientFatty.LauricAcid;
            dr["ミリスチン酸(mg)"] = foodIngredientFatty.MyristicAcid;
            dr["ミリストレイン酸(mg)"] = foodIngredientFatty.MyristoleicAcid;
            dr["ペンタデカン酸(mg)"] = foodIngredientFatty.PentaDecanoicAcid;
            dr["15:0ant(mg)"] = foodIngredientFatty.Ant150;
            dr["ペンタデセン酸(mg)"] = foodIngredientFatty.PentaDecenoicAcid;
            dr["パルミチン酸(mg)"] = foodIngredientFatty.PalmiticAcid;
            dr["16:0iso(mg)"] = foodIngredientFatty.Iso160;
            dr["パルミトレイン酸(mg)"] = foodIngredientFatty.PalmetoleicAcid;
            dr["ヘキサデカトリエン酸(mg)"] = foodIngredientFatty.Hexadecatrienoicacid;
            dr["ヘプタデカン酸(mg)"] = foodIngredientFatty.HeptadecanoicAcid;
            dr["17:0ant(mg)"] = foodIngredientFatty.Ant170;
            dr["ヘプタデセン酸(mg)"] = foodIngredientFatty.HeptadecenoicAcid;
            dr["ステアリン酸(mg)"] = foodIngredientFatty.StearicAcid;
            dr["オレイン酸(mg)"] = foodIngredientFatty.OleicAcid;
            dr["リノール酸(mg)"] = foodIngredientFatty.LinoleicAcid;
            dr["リノレン酸(mg)"] = foodIngredientFatty.Linolenicacid;
            dr["γ-リノレン酸(mg)"] = foodIngredientFatty.ylinolenicAcid;
            dr["オクタデカテトラエン酸(mg)"] = foodIngredientFatty.OctadecatetraenoicAcid;
            dr["アラキジン酸(mg)"] = foodIngredientFatty.ArachicAcid;
            dr["イコセン酸(mg)"] = foodIngredientFatty.IcosenoicAcid;
            dr["イコサジエン酸(mg)"] = foodIngredientFatty.IcosadienoicAcid;
            dr["イコサトリエン酸(mg)"] = foodIngredientFatty.IcosatrienoicAcidn6;
            dr["イコサトリエン酸n3(mg)"] = foodIngredientFatty.IcosatrienoicAcidn3;
            dr["イコサテトラエン酸(mg)"] = foodIngredientFatty.IcosatetraenoicAcid;
            dr["アラキドン酸(mg)"] = foodIngredientFatty.ArachidonicAcid;
            dr["イコサペンタエン酸(mg)"] = foodIngredientFatty.IcosapentaenoicAcid;
            dr["ベヘン酸(mg)"] = foodIngredientFatty.BehenicAcid;
            dr["ドコセン酸(mg)"] = foodIngredientFatty.DocosenoicAcid;
            dr["ドコサジエン酸(mg)"] = foodIngredientFatty.DocosadienoicAcid;
            dr["ドコサペンタエン酸n-3(mg)"] = foodIngredientFatty.DocosapentaenoicAcidn3;
            dr["ドコサペンタエン酸n-6(mg)"] = foodIngredientFatty.DocosapentaenoicAcidn6;
            dr["ドコサヘキサエン酸(mg)"] = foodIngredientFatty.DocosahexaenoicAcid;
            dr["リグノセリン酸(mg)"] = foodIngredientFatty.LignocericAcid;
            dr["テトラコセン酸(mg)"] = foodIngredientFatty.TetracosenoicAcid;
            dr["ヘプタン酸(mg)"] = foodIngredientFatty.HeptanoicAcid;
            dr["トリデカン酸(mg)"] = foodIngredientFatty.TridecanoicAcid;
            dr["ヘキサデカジエン酸(mg)"] = foodIngredientFatty.HexadecadienoicAcid;
            dr["ヘキサデカテトラエン酸(mg)"] = foodIngredientFatty.HexadecatetraenoicAcid;
            dr["ヘンイコサペンタエン酸n-3(mg)"] = foodIngredientFatty.HenicosapentaenoicAcidn3;
            dr["ドコサテトラエン酸(mg)"] = foodIngredientFatty.DocosatetraenoicAcid;
            dr["トリアシルグリセロール当量(mg)"] = foodIngredientFatty.Triacylglycerol;
            dr["シスバクセン酸(mg)"] = foodIngredientFatty.Shisubakusen;
            dr["18:1 計(mg)"] = foodIngredientFatty.F18D1Total;
            dr["オクタデカトリエン酸(mg)"] = foodIngredientFatty.Octadecatrienoate;
            dr["ヘプタデカジエン酸(mg)"] = foodIngredientFatty.Heputadekajien;
            dr["オクタデカジエン酸(mg)"] = foodIngredientFatty.Octadecadienoic;
            dr["未同定脂肪酸(mg)"] = foodIngredientFatty.UnidentifiedFatty;

            // The ingredient carbohydrate columns read foodIngredientCar and use the same _炭水化物
            // suffixes to avoid name clashes with the Tomato-table columns.
            dr["水分_炭水化物(mg)"] = foodIngredientCar.Water;
            dr["単糖当量(mg)"] = foodIngredientCar.Choavlm;
            dr["でん粉(mg)"] = foodIngredientCar.Starch;
            dr["ぶどう糖(mg)"] = foodIngredientCar.Glus;
            dr["果糖(mg)"] = foodIngredientCar.Frus;
            dr["ガラクトース(mg)"] = foodIngredientCar.Gals;
            dr["しょ糖(mg)"] = foodIngredientCar.Sucs;
            dr["麦芽糖(mg)"] = foodIngredientCar.Mals;
            dr["乳糖(mg)"] = foodIngredientCar.Lacs;
            dr["トレハロース(mg)"] = foodIngredientCar.Tres;
            dr["利用可能炭水化物合計(mg)"] = foodIngredientCar.ChoavlTotal;
            dr["ソルビトール(mg)"] = foodIngredientCar.Sortl;
            dr["マンニトール(mg)"] = foodIngredientCar.Mantl;
            dr["ギ酸(mg)"] = foodIngredientCar.Forac;
            dr["酢酸_炭水化物(mg)"] = foodIngredientCar.Aceac;
            dr["グリコール酸(mg)"] = foodIngredientCar.Glyclac;
            dr["乳酸(mg)"] = foodIngredientCar.Lacac;
            dr["グルコン酸(mg)"] = foodIngredientCar.Glucac;
            dr["シュウ酸(mg)"] = foodIngredientCar.Oxalac;
            dr["マロン酸(mg)"] = foodIngredientCar.Malonicac;
            dr["コハク酸(mg)"] = foodIngredientCar.Sucac;
            dr["フマル酸(mg)"] = foodIngredientCar.Fumac;
            dr["リンゴ酸(mg)"] = foodIngredientCar.Malac;
            dr["酒石酸(mg)"] = foodIngredientCar.Tarac;
            dr["α‐ケトグルタル酸(mg)"] = foodIngredientCar.Gluakac;
            dr["クエン酸(mg)"] = foodIngredientCar.Citac;
            dr["サリチル酸(mg)"] = foodIngredientCar.Salac;
            dr["p‐クマル酸(mg)"] = foodIngredientCar.Pchouac;
            dr["コーヒー酸(mg)"] = foodIngredientCar.Caffac;
            dr["フェルラ酸(mg)"] = foodIngredientCar.Ferac;
            dr["クロロゲン酸(mg)"] = foodIngredientCar.Chlrac;
            dr["キナ酸(mg)"] = foodIngredientCar.Quinac;
            dr["オロト酸(mg)"] = foodIngredientCar.Orotic;
            dr["有機酸計(mg)"] = foodIngredientCar.OaTotal;

            // The polyunsaturated totals come from foodIngredientFatty, while the n3 and n6
            // strings now hold the second-pass values computed from the ingredient.
            dr["n-3系多価(mg)"] = foodIngredientFatty.N3polyvalent;
            dr["n-6系多価(mg)"] = foodIngredientFatty.N6polyvalent;
            dr["ｎ-3(mg)"] = n3;
            dr["ｎ-6(mg)"] = n6;

            // These ratios are the second-pass results from foodIngredientTomato and
            // foodIngredientFatty, written to the unprefixed columns.
            dr["穀物エネルギー比"] = GrainEnergyRatio;
            dr["動たんぱく比"] = AnimalProteinRatio;
            dr["PFC比(P)"] = NutrientBalanceRatio_P;
            dr["PFC比(F)"] = NutrientBalanceRatio_F;
            dr["PFC比(C)"] = NutrientBalanceRatio_C;
            dr["SMP比"] = SMP;
            dr["P/S比"] = NutrientBalanceRatio_S;
            dr["n-6/n-3比"] = OmegaBalanceRatio;
            // This is the ingredient-level Fisher ratio, written as a number like the dish-level
            // one.
            dr["フィッシャー比"] = FishersRatio;

            // The same foodGroupWeight array feeds these columns as the 一品 group columns, so every
            // unprefixed group column equals its 一品 counterpart in this row.
            dr["穀類(g)"] = foodGroupWeight[1];
            dr["いも及びでん粉類(g)"] = foodGroupWeight[2];
            dr["砂糖及び甘味類(g)"] = foodGroupWeight[3];
            dr["豆類(g)"] = foodGroupWeight[4];
            dr["種実類(g)"] = foodGroupWeight[5];
            dr["緑黄色野菜類(g)"] = foodGroupWeight[6];
            // As above, index 30 is read out of sequence, between indexes 6 and 7.
            dr["その他の野菜類(g)"] = foodGroupWeight[30];
            dr["果実類(g)"] = foodGroupWeight[7];
            dr["きのこ類(g)"] = foodGroupWeight[8];
            dr["藻類(g)"] = foodGroupWeight[9];
            dr["魚介類(g)"] = foodGroupWeight[10];
            dr["肉類(g)"] = foodGroupWeight[11];
            dr["卵類(g)"] = foodGroupWeight[12];
            dr["乳類(g)"] = foodGroupWeight[13];
            dr["油脂類(g)"] = foodGroupWeight[14];
            dr["菓子類(g)"] = foodGroupWeight[15];
            dr["し好飲料類(g)"] = foodGroupWeight[16];
            dr["調味料及び香辛料類(g)"] = foodGroupWeight[17];
            dr["調理加工食品類(g)"] = foodGroupWeight[18];
            dr["特殊栄養食品(g)"] = foodGroupWeight[19];
            // Index 0 again fills the total, so 食品合計(g) equals 一品食品合計(g).
            dr["食品合計(g)"] = foodGroupWeight[0];
        }
    }
}
