/*
 * Copies one named value from an imported file onto the day menu, meal menu, dish, ingredient and
 * nutrient objects that the caller passes by reference. The caller supplies each cell as text,
 * integer and double, and the key decides both the target property and which of the three forms is
 * read. Keys that match no case are ignored. A full record is built by calling once per column
 * with the same objects, and some keys depend on earlier ones: a zero food-group number falls back
 * to a food number read before it, and a food-group name needs a group number read before it.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace NutritionCSV
{
    public partial class FileOutputService
    {
        #region パブリックメソッド

        #region 栄養成分値をマッピング

        /// <summary>
        /// Handles exactly one key per call and has no return value; its only effects are the
        /// property writes on the passed objects, plus one write on the object returned by the
        /// food-group lookup. Of the three value arguments, each case reads the form it needs and
        /// ignores the others: dates and names use StrValue, codes and flags use IntValue, nutrient
        /// amounts use DblValue, and the registration keys accept either StrValue or IntValue.
        /// foodKindMaster is an input for the day and meal food-kind keys. The dish food-kind key
        /// overwrites it, but only as a local copy.
        /// </summary>
        public void setSeibunToObject(String Key, String StrValue, Int32 IntValue, Double DblValue, ref NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster, ref NutritionService.BObject.FoodIngredient foodIngredient, ref NutritionService.BObject.OneItemMenuMeterialMaster oneItemMenuMeterialMaster, ref NutritionService.BObject.FoodIngredientTomato foodIngredientTomato, ref NutritionService.BObject.FoodIngredientAmino foodIngredientAmino, ref NutritionService.BObject.FoodIngredientFatty foodIngredientFatty, ref NutritionService.BObject.FoodIngredientCar foodIngredientCar, ref NutritionService.BObject.OneMealMenuMaster oneMealMenuMaster, ref NutritionService.BObject.OneMealMenuData oneMealMenuData, ref NutritionService.BObject.OneDayMenuData oneDayMenuData, NutritionService.BObject.FoodKindMaster foodKindMaster)
        {
            // Serves only as the out target for the date checks. The parsed value is not used
            // afterwards because each date case parses StrValue again when it stores the date.
            DateTime MenuDate;

            // A C# string switch compares keys exactly and ordinally, so case, spacing, full-width
            // against half-width characters and unit suffixes must all match a label. There is no
            // default branch, so an unknown or misspelled key changes nothing and raises no error.
            switch (Key)
            {

                #region 一日献立マスタ

                // The day date is stored only when StrValue parses as a date under the current
                // culture. An empty string or non-date text fails the check and leaves
                // oneDayMenuData.MenuDate as it was.
                case "一日年月日":
                    if (DateTime.TryParse(StrValue, out MenuDate))
                    {
                        // Convert.ToDateTime(string) parses with the current culture, just as
                        // TryParse does, so once the check above has passed this call does not
                        // throw.
                        oneDayMenuData.MenuDate = Convert.ToDateTime(StrValue); // 年月日
                    }
                    else
                    {
                        // Nothing runs after the switch, so this return ends the call exactly as a
                        // break would. The only effect of a bad date is that the property is left
                        // untouched.
                        return;
                    }
                    break;
                // StrValue is ignored here. The food kind comes from the foodKindMaster argument,
                // which the caller must resolve beforehand and which must not be null for this key
                // or for "一食食種", because its FoodKindCode is read directly. Both the object and
                // its code are stored, so they stay consistent.
                case "一日食種":
                    oneDayMenuData.FoodKind = foodKindMaster;
                    oneDayMenuData.FoodKindCode = foodKindMaster.FoodKindCode;
                    break;
                case "一日献立名":
                    oneDayMenuData.MenuName = StrValue;
                    break;
                // The Byte casts run in C#'s default unchecked context, so an IntValue outside 0
                // to 255 wraps rather than failing. For example, 300 is stored as 44 and -1 is
                // stored as 255.
                case "一日廃棄率":
                    oneDayMenuData.ScrappageFlag = (Byte)IntValue;
                    break;
                case "一日重量変換率":
                    oneDayMenuData.WeightchangeFlag = (Byte)IntValue;
                    break;

                // The food-group target and balance target use the same byte cast, so the same
                // wrap-around applies to out-of-range codes.
                case "一日食品群目標":
                    oneDayMenuData.FoodKbnGroupID = (Byte)IntValue;
                    break;
                case "一日バランス目標":
                    oneDayMenuData.BalanceTargetCode = (Byte)IntValue;
                    break;
                case "一日コメント":
                    oneDayMenuData.Remarks = StrValue;
                    break;

                #endregion

                #region 一食献立マスタ

                // The meal section writes to two different objects. Date, kind, name, flags, image
                // and comment go to oneMealMenuMaster, while the time zone alone goes to
                // oneMealMenuData. The date follows the same parse-then-store rule as the day
                // date.
                case "一食年月日":
                    if (DateTime.TryParse(StrValue, out MenuDate))
                    {
                        oneMealMenuMaster.MenuDate = Convert.ToDateTime(StrValue); // 年月日
                    }
                    else
                    {
                        return;
                    }
                    break;
                case "一食食種":
                    oneMealMenuMaster.FoodKind = foodKindMaster;
                    oneMealMenuMaster.FoodKindCode = foodKindMaster.FoodKindCode;
                    break;
                case "一食献立名":
                    oneMealMenuMaster.MenuName = StrValue;
                    break;
                // This is the only key in the switch that writes to oneMealMenuData. It stores the
                // full Int32 with no byte cast.
                case "一食時間帯":
                    oneMealMenuData.TimeZoneID = IntValue;
                    break;
                // Either text "1" or integer 1 marks the meal as registered, so the value is
                // accepted whether the caller parsed the cell as a number or not. For example,
                // StrValue "1" with IntValue 0 still registers. Any other value returns without
                // writing, so Registration and Displayflag are never cleared here, and earlier
                // settings on the object stay as they were.
                case "一食登録":
                    if (StrValue == "1" || IntValue == 1)
                    {
                        oneMealMenuMaster.Registration = "●";
                        oneMealMenuMaster.Displayflag = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                // The meal scrappage and weight-change flags wrap on the byte cast just like the
                // day versions.
                case "一食廃棄率":
                    oneMealMenuMaster.ScrappageFlag = (Byte)IntValue;
                    break;
                case "一食重量変換率":
                    oneMealMenuMaster.WeightchangeFlag = (Byte)IntValue;
                    break;
                case "一食食品群目標":
                    oneMealMenuMaster.FoodKbnGroupID = (Byte)IntValue;
                    break;
                case "一食バランス目標":
                    oneMealMenuMaster.BalanceTargetCode = (Byte)IntValue;
                    break;
                // The image path is stored as the raw text, and nothing here checks that the file
                // exists.
                case "一食画像":
                    oneMealMenuMaster.ImageFilePath = StrValue;
                    break;
                case "一食コメント":
                    oneMealMenuMaster.Remarks = StrValue;
                    break;

                #endregion

                #region 一品献立マスタ

                // The dish name is also copied into foodIngredient.FoodName. A later "食品名" call
                // writes that same field, so the value that ends up there depends on which key the
                // caller processes last.
                case "一品献立名":
                    oneItemMenuMaster.Name = StrValue;
                    foodIngredient.FoodName = StrValue;
                    break;
                case "一品ふりがな":
                    oneItemMenuMaster.Furigana = StrValue;
                    break;
                // The dish creation date uses the same parse check as the day and meal dates. An
                // unparsable value leaves ItemCreationDate unchanged.
                case "一品年月日":
                    if (DateTime.TryParse(StrValue, out MenuDate))
                    {
                        oneItemMenuMaster.ItemCreationDate = Convert.ToDateTime(StrValue); // 年月日
                    }
                    else
                    {
                        return;
                    }
                    break;
                // Unlike the day and meal kind keys, the dish kind is resolved here from GroupCode
                // and the cell text. Because foodKindMaster is not a ref parameter, the
                // reassignment is visible only inside this call and the caller's object is
                // unchanged.
                case "一品食種":
                    foodKindMaster = NutritionService.BLogic.FoodKindMasterManager.GetItem(GroupCode, StrValue);

                    if (foodKindMaster != null)
                    {
                        oneItemMenuMaster.FoodKind = foodKindMaster.FoodKindCode;
                        oneItemMenuMaster.FoodKindCode = foodKindMaster.FoodKindCode;
                    }
                    else
                    {
                        // When the lookup returns null, for example for a blank or unknown kind
                        // text, both kind fields fall back to code 1 rather than leaving the
                        // previous value.
                        oneItemMenuMaster.FoodKind = 1;
                        oneItemMenuMaster.FoodKindCode = 1;
                    }
                    break;
                // The dish scrappage and weight-change flags are stored as full Int32 values.
                // Unlike the day and meal keys, they are not cast to Byte, so no wrap-around
                // happens here.
                case "一品廃棄率":
                    oneItemMenuMaster.ScrapFlag = IntValue;
                    break;
                case "一品重量変換率":
                    oneItemMenuMaster.WeightchangeFlag = IntValue;
                    break;
                case "一品食品群目標":
                    oneItemMenuMaster.FoodKbnGroupID = (Byte)IntValue;
                    break;
                case "一品バランス目標":
                    oneItemMenuMaster.BalanceTargetCode = (Byte)IntValue;
                    break;
                // This key uses the same "1" text-or-integer test as "一食登録" but sets only
                // DisplayFlag on the dish. Any other value returns without clearing it.
                case "登録":
                    if (StrValue == "1" || IntValue == 1)
                    {
                        oneItemMenuMaster.DisplayFlag = true;
                    }
                    else
                    {
                        return;
                    }
                    break;
                // The four classification keys fill ItemClassificationID1 to ItemClassificationID4
                // in the order "季節", "調理", "材料", "種類". The integers are stored unchecked.
                case "季節":
                    oneItemMenuMaster.ItemClassificationID1 = IntValue;
                    break;
                case "調理":
                    oneItemMenuMaster.ItemClassificationID2 = IntValue;
                    break;
                case "材料":
                    oneItemMenuMaster.ItemClassificationID3 = IntValue;
                    break;
                case "種類":
                    oneItemMenuMaster.ItemClassificationID4 = IntValue;
                    break;
                // The pretreatment and recipe texts are stored whole as given, with no trimming or
                // length handling in this method.
                case "下処理":
                    oneItemMenuMaster.Pretreatment = StrValue;
                    break;
                case "レシピ":
                    oneItemMenuMaster.Recipe = StrValue;
                    break;
                case "大分類":
                    oneItemMenuMaster.MajorDivisionID = IntValue;
                    break;
                case "小分類":
                    oneItemMenuMaster.MinorDivisionID = IntValue;
                    break;
                case "キーワード":
                    oneItemMenuMaster.Keyword = StrValue;
                    break;
                // These three headcount keys sit together, but each writes to a different object:
                // the dish, the meal master and the day data.
                case "一品人数":
                    oneItemMenuMaster.NoOfPersons = IntValue;
                    break;
                case "一食人数":
                    oneMealMenuMaster.NoOfPersons = IntValue;
                    break;
                case "一日人数":
                    oneDayMenuData.NoOfPersons = IntValue;
                    break;
                case "画像":
                    oneItemMenuMaster.ImageFileName = StrValue;
                    break;
                case "コメント":
                    oneItemMenuMaster.Remarks = StrValue;
                    break;
                // "熱量", "蛋白質" and "糖質" write only the dish master. "一品エネルギー(kcal)" and the other
                // nutrient keys below write only foodIngredientTomato, so the dish calorie and the
                // nutrient-table calorie are filled by different keys.
                case "熱量":
                    oneItemMenuMaster.Calorie = DblValue;
                    break;
                case "一品エネルギー(kcal)":
                    foodIngredientTomato.Calorie = DblValue;
                    break;
                case "一品エネルギー(kJ)":
                    foodIngredientTomato.CaloriekJ = DblValue;
                    break;
                case "一品水分(g)":
                    foodIngredientTomato.Moisture = DblValue;
                    break;
                case "蛋白質":
                    oneItemMenuMaster.Protein = DblValue;
                    break;
                case "糖質":
                    oneItemMenuMaster.Sugar = DblValue;
                    break;
                // This protein key fills both foodIngredientTomato.Protein and
                // foodIngredientAmino.Protein with the same value. Its unprefixed form "たんぱく質(g)"
                // and the "_2" variants fill only the Tomato object.
                case "一品たんぱく質(g)":
                    foodIngredientTomato.Protein = DblValue;
                    foodIngredientAmino.Protein = DblValue;
                    break;
                // Both labels write foodIngredientTomato.AminoAcidProtein. The longer
                // "アミノ酸組成によるたんぱく質(g)" labels write foodIngredientAmino.AminoAcidProtein instead,
                // so the two similar headings land on different objects.
                case "アミノ酸組成たんぱく(g)":
                case "一品アミノ酸組成たんぱく(g)":
                    foodIngredientTomato.AminoAcidProtein = DblValue;
                    break;
                // "脂質" and "一品脂質(g)" behave identically: each writes the fat amount to both the
                // nutrient object and the dish master. The unprefixed "脂質(g)" writes only the
                // nutrient object.
                case "脂質":
                    foodIngredientTomato.Fat = DblValue;
                    oneItemMenuMaster.Fat = DblValue;
                    break;
                case "一品脂質(g)":
                    foodIngredientTomato.Fat = DblValue;
                    oneItemMenuMaster.Fat = DblValue;
                    break;
                // These labels use half-width katakana and a gram unit, and they write
                // foodIngredientTomato.Triacylglycerol. The full-width "トリアシルグリセロール当量(mg)" labels
                // write foodIngredientFatty.Triacylglycerol instead.
                case "ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)":
                case "一品ﾄﾘｱｼﾙｸﾞﾘｾﾛｰﾙ当量(g)":
                    foodIngredientTomato.Triacylglycerol = DblValue;
                    break;
                // Both carbohydrate labels fill only the Tomato object. No dish-master
                // carbohydrate field is set by any key in this switch.
                case "炭水化物":
                    foodIngredientTomato.Carbohydrate = DblValue;
                    break;
                case "一品炭水化物(g)":
                    foodIngredientTomato.Carbohydrate = DblValue;
                    break;
                case "一品灰分(g)":
                    foodIngredientTomato.Ash = DblValue;
                    break;
                // "一品ナトリウム(mg)" and "食塩" each store the same DblValue, unchanged, in both the
                // nutrient sodium field and the dish salt field. The unprefixed "ナトリウム(mg)" sets
                // only the sodium field.
                case "一品ナトリウム(mg)":
                    foodIngredientTomato.Sodium = DblValue;
                    oneItemMenuMaster.Salt = DblValue;
                    break;
                case "食塩":
                    foodIngredientTomato.Sodium = DblValue;
                    oneItemMenuMaster.Salt = DblValue;
                    break;
                // The bracket text and group name go to the dish-ingredient master, alongside the
                // food number, ingredient name and quantity set further down.
                case "括弧":
                    oneItemMenuMeterialMaster.Parenthesis = StrValue;
                    break;
                case "グループ名":
                    oneItemMenuMeterialMaster.GroupName = StrValue;
                    break;
                // From here on, each mineral and vitamin amount is copied as-is from DblValue. The
                // unit in the label is not converted, so the caller must supply values already in
                // that unit.
                case "一品カリウム(mg)":
                    foodIngredientTomato.Potassium = DblValue;
                    break;
                case "一品カルシウム(mg)":
                    foodIngredientTomato.Calcium = DblValue;
                    break;
                case "一品マグネシウム(mg)":
                    foodIngredientTomato.Magnesium = DblValue;
                    break;
                case "一品リン(mg)":
                    foodIngredientTomato.Phosphorus = DblValue;
                    break;
                case "一品鉄(mg)":
                    foodIngredientTomato.Iron = DblValue;
                    break;
                case "一品亜鉛(mg)":
                    foodIngredientTomato.Zinc = DblValue;
                    break;
                case "一品銅(mg)":
                    foodIngredientTomato.Copper = DblValue;
                    break;
                case "一品マンガン(mg)":
                    foodIngredientTomato.Manganese = DblValue;
                    break;
                case "一品ヨウ素(μg)":
                    foodIngredientTomato.Iodine = DblValue;
                    break;
                case "一品セレン(μg)":
                    foodIngredientTomato.Selenium = DblValue;
                    break;
                case "一品クロム(μg)":
                    foodIngredientTomato.Chromium = DblValue;
                    break;
                case "一品モリプテン(μg)":
                    foodIngredientTomato.Moriputen = DblValue;
                    break;
                case "一品レチノール(μg)":
                    foodIngredientTomato.Retinol = DblValue;
                    break;
                case "一品カロテン(μg)":
                    foodIngredientTomato.Carotin = DblValue;
                    break;
                case "一品レチノール当量(μg)":
                    foodIngredientTomato.RetinolEquivalance = DblValue;
                    break;
                case "一品ビタミンD(μg)":
                    foodIngredientTomato.VitaminD = DblValue;
                    break;
                case "一品ビタミンE(mg)":
                    foodIngredientTomato.VitaminE = DblValue;
                    break;
                case "一品ビタミンK(μg)":
                    foodIngredientTomato.VitaminK = DblValue;
                    break;
                case "一品ビタミンB1(mg)":
                    foodIngredientTomato.VitaminB1 = DblValue;
                    break;
                case "一品ビタミンB2(mg)":
                    foodIngredientTomato.VitaminB2 = DblValue;
                    break;
                case "一品ナイアシン(mg)":
                    foodIngredientTomato.Niacin = DblValue;
                    break;
                case "一品ナイアシン当量(mg)":
                    foodIngredientTomato.NiacinEquivalent = DblValue;
                    break;
                case "一品ビタミンB6(mg)":
                    foodIngredientTomato.VitaminB6 = DblValue;
                    break;
                case "一品ビタミンB12(μg)":
                    foodIngredientTomato.VitaminB12 = DblValue;
                    break;
                case "一品葉酸(μg)":
                    foodIngredientTomato.FolicAcid = DblValue;
                    break;
                case "一品パントテン酸(mg)":
                    foodIngredientTomato.PantothenicAcid = DblValue;
                    break;
                case "一品ピオチン(μg)":
                    foodIngredientTomato.Piochin = DblValue;
                    break;
                case "一品ビタミンC(mg)":
                    foodIngredientTomato.VitaminC = DblValue;
                    break;
                // The fat-acid totals are split across objects: saturated goes to
                // foodIngredientTomato, while mono-unsaturated and poly-unsaturated go to
                // foodIngredientFatty.
                case "一品飽和脂肪酸(g)":
                    foodIngredientTomato.FattyAcidSaturation = DblValue;
                    break;
                case "一品一価不飽和脂肪酸(g)":
                    foodIngredientFatty.FattyAcidMonobalency = DblValue;
                    break;
                case "一品多価不飽和脂肪酸(g)":
                    foodIngredientFatty.FattyAcidPolyvalence = DblValue;
                    break;
                case "一品コレステロール(mg)":
                    foodIngredientTomato.Cholestrol = DblValue;
                    break;
                // The fibre values are split the same way: water-soluble fibre goes to
                // foodIngredientCar, while insoluble and total fibre go to foodIngredientTomato.
                case "一品水溶性食物繊維(g)":
                    foodIngredientCar.Suiyousei = DblValue;
                    break;
                case "一品不溶性食物繊維(g)":
                    foodIngredientTomato.DietaryFiberInsolubility = DblValue;
                    break;
                case "一品食物繊維総量(g)":
                    foodIngredientTomato.DietaryFiberGross = DblValue;
                    break;
                // The salt-equivalent amount has its own field, separate from the sodium and
                // dish-salt fields that "一品ナトリウム(mg)" and "食塩" fill.
                case "一品食塩相当量(g)":
                    foodIngredientTomato.SaltSuitableQuantity = DblValue;
                    break;
                case "一品βカロテン当量(μg)":
                    foodIngredientTomato.BetaCarotinEquivalence = DblValue;
                    break;

                #region 2015年版緑黄色野菜

                // These labels have no unit suffix, so the incoming key must match them without
                // one. All of them write to foodIngredientTomato.
                case "一品トコフェロールα":
                    foodIngredientTomato.TocopherolAlpha = DblValue;
                    break;
                case "一品トコフェロールβ":
                    foodIngredientTomato.TocopherolBeta = DblValue;
                    break;
                case "一品トコフェロールγ":
                    foodIngredientTomato.TocopherolGamma = DblValue;
                    break;
                case "一品トコフェロールδ":
                    foodIngredientTomato.TocopherolDelta = DblValue;
                    break;
                case "一品クリプトキサンチン":
                    foodIngredientTomato.Criptokisantin = DblValue;
                    break;
                // Choavlm and Aceac exist on both the Tomato and Car objects. These keys fill the
                // Tomato copies, while "一品単糖当量(mg)" and "一品酢酸_炭水化物(mg)" fill the Car copies.
                case "一品利用可能炭水化物":
                    foodIngredientTomato.Choavlm = DblValue;
                    break;
                case "一品アルコール":
                    foodIngredientTomato.Alc = DblValue;
                    break;
                case "一品硝酸イオン":
                    foodIngredientTomato.Nitra = DblValue;
                    break;
                case "一品テオブロミン":
                    foodIngredientTomato.Thebrn = DblValue;
                    break;
                case "一品カフェイン":
                    foodIngredientTomato.Caffn = DblValue;
                    break;
                case "一品タンニン":
                    foodIngredientTomato.Tan = DblValue;
                    break;
                case "一品ポリフェノール":
                    foodIngredientTomato.Polyphent = DblValue;
                    break;
                case "一品酢酸":
                    foodIngredientTomato.Aceac = DblValue;
                    break;
                case "一品調理油":
                    foodIngredientTomato.CookingOil = DblValue;
                    break;
                case "一品有機酸":
                    foodIngredientTomato.Oa = DblValue;
                    break;

                #endregion

                #region 2015年版アミノ酸

                // The "_2" protein key writes only foodIngredientTomato.Protein. If both protein
                // keys arrive for one record, the one processed later decides that field, while
                // foodIngredientAmino.Protein keeps the value from "一品たんぱく質(g)".
                case "一品たんぱく質(g)_2":
                    foodIngredientTomato.Protein = DblValue;
                    break;
                // Every individual amino-acid key in this block writes to foodIngredientAmino,
                // with the values stored unchanged in milligrams as labelled.
                case "一品イソロイシン(mg)":
                    foodIngredientAmino.Isoleucine = DblValue;
                    break;
                case "一品ロイシン(mg)":
                    foodIngredientAmino.Leucine = DblValue;
                    break;
                case "一品リジン(mg)":
                    foodIngredientAmino.Lysine = DblValue;
                    break;
                case "一品メチオニン(mg)":
                    foodIngredientAmino.Methionine = DblValue;
                    break;
                case "一品シスチン(mg)":
                    foodIngredientAmino.Cysteine = DblValue;
                    break;
                case "一品フェニルアラニン(mg)":
                    foodIngredientAmino.Phenylalanine = DblValue;
                    break;
                case "一品チロシン(mg)":
                    foodIngredientAmino.Thyrosin = DblValue;
                    break;
                case "一品スレオニン(mg)":
                    foodIngredientAmino.Threonine = DblValue;
                    break;
                case "一品トリプトファン(mg)":
                    foodIngredientAmino.Triptophan = DblValue;
                    break;
                case "一品バリン(mg)":
                    foodIngredientAmino.Valine = DblValue;
                    break;
                case "一品ヒスチジン(mg)":
                    foodIngredientAmino.Histidine = DblValue;
                    break;
                case "一品アルギニン(mg)":
                    foodIngredientAmino.Arginine = DblValue;
                    break;
                case "一品アラニン(mg)":
                    foodIngredientAmino.Alanine = DblValue;
                    break;
                case "一品アスパラギン酸(mg)":
                    foodIngredientAmino.AsparticAcid = DblValue;
                    break;
                case "一品グルタミン酸(mg)":
                    foodIngredientAmino.GlutamicAcid = DblValue;
                    break;
                case "一品グリシン(mg)":
                    foodIngredientAmino.Glycine = DblValue;
                    break;
                case "一品プロリン(mg)":
                    foodIngredientAmino.Proline = DblValue;
                    break;
                case "一品セリン(mg)":
                    foodIngredientAmino.Ceric = DblValue;
                    break;
                case "一品芳香族アミノ酸(mg)":
                    foodIngredientAmino.AromaticAminoAcidTotal = DblValue;
                    break;
                case "一品含硫アミノ酸(mg)":
                    foodIngredientAmino.SulfurAminoAcidTotal = DblValue;
                    break;
                // This moisture value goes to foodIngredientAmino.Moisture and is kept apart from
                // foodIngredientTomato.Moisture, which "一品水分(g)" fills.
                case "一品アミノ酸水分(g)":
                    foodIngredientAmino.Moisture = DblValue;
                    break;
                // This protein amount goes to foodIngredientAmino. The shorter "一品アミノ酸組成たんぱく(g)"
                // label fills the Tomato object's field of the same name.
                case "一品アミノ酸組成によるたんぱく質(g)":
                    foodIngredientAmino.AminoAcidProtein = DblValue;
                    break;
                case "一品アミノ酸合計(mg)":
                    foodIngredientAmino.AminoAcidTotal = DblValue;
                    break;
                case "一品アンモニア(mg)":
                    foodIngredientAmino.Ammonia = DblValue;
                    break;
                case "一品ヒドロキシプロリン(g)":
                    foodIngredientAmino.Hydroxyproline = DblValue;
                    break;
                // The ammonia, hydroxyproline and surplus-ammonia fields close the amino block.
                // Their units (mg and g) are taken as given.
                case "一品剰余アンモニア(g)":
                    foodIngredientAmino.SurplusAmmonia = DblValue;
                    break;

                #endregion

                #region 2015年版(脂肪酸)

                // Every individual fatty-acid key in this block writes to foodIngredientFatty.
                case "一品酪酸(mg)":
                    foodIngredientFatty.ButyricAcid = DblValue;
                    break;
                case "一品ヘキサン酸(mg)":
                    foodIngredientFatty.HexanoicAcid = DblValue;
                    break;
                case "一品オクタン酸(mg)":
                    foodIngredientFatty.OctanoicAcid = DblValue;
                    break;
                case "一品デカン酸(mg)":
                    foodIngredientFatty.DecanoicAcid = DblValue;
                    break;
                case "一品デセン酸(mg)":
                    foodIngredientFatty.DecenoicAcid = DblValue;
                    break;
                case "一品ラウリン酸(mg)":
                    foodIngredientFatty.LauricAcid = DblValue;
                    break;
                case "一品ミリスチン酸(mg)":
                    foodIngredientFatty.MyristicAcid = DblValue;
                    break;
                case "一品ミリストレイン酸(mg)":
                    foodIngredientFatty.MyristoleicAcid = DblValue;
                    break;
                case "一品ペンタデカン酸(mg)":
                    foodIngredientFatty.PentaDecanoicAcid = DblValue;
                    break;
                // Labels like "15:0ant(mg)" include the colon and lower-case suffix, and the
                // incoming key must reproduce them exactly to be matched.
                case "一品15:0ant(mg)":
                    foodIngredientFatty.Ant150 = DblValue;
                    break;
                case "一品ペンタデセン酸(mg)":
                    foodIngredientFatty.PentaDecenoicAcid = DblValue;
                    break;
                case "一品パルミチン酸(mg)":
                    foodIngredientFatty.PalmiticAcid = DblValue;
                    break;
                case "一品16:0iso(mg)":
                    foodIngredientFatty.Iso160 = DblValue;
                    break;
                case "一品パルミトレイン酸(mg)":
                    foodIngredientFatty.PalmetoleicAcid = DblValue;
                    break;
                case "一品ヘキサデカトリエン酸(mg)":
                    foodIngredientFatty.Hexadecatrienoicacid = DblValue;
                    break;
                case "一品ヘプタデカン酸(mg)":
                    foodIngredientFatty.HeptadecanoicAcid = DblValue;
                    break;
                case "一品17:0ant(mg)":
                    foodIngredientFatty.Ant170 = DblValue;
                    break;
                case "一品ヘプタデセン酸(mg)":
                    foodIngredientFatty.HeptadecenoicAcid = DblValue;
                    break;
                case "一品ステアリン酸(mg)":
                    foodIngredientFatty.StearicAcid = DblValue;
                    break;
                case "一品オレイン酸(mg)":
                    foodIngredientFatty.OleicAcid = DblValue;
                    break;
                case "一品リノール酸(mg)":
                    foodIngredientFatty.LinoleicAcid = DblValue;
                    break;
                case "一品リノレン酸(mg)":
                    foodIngredientFatty.Linolenicacid = DblValue;
                    break;
                case "一品γ-リノレン酸(mg)":
                    foodIngredientFatty.ylinolenicAcid = DblValue;
                    break;
                case "一品オクタデカテトラエン酸(mg)":
                    foodIngredientFatty.OctadecatetraenoicAcid = DblValue;
                    break;
                case "一品アラキジン酸(mg)":
                    foodIngredientFatty.ArachicAcid = DblValue;
                    break;
                case "一品イコセン酸(mg)":
                    foodIngredientFatty.IcosenoicAcid = DblValue;
                    break;
                case "一品イコサジエン酸(mg)":
                    foodIngredientFatty.IcosadienoicAcid = DblValue;
                    break;
                case "一品イコサトリエン酸(mg)":
                    foodIngredientFatty.IcosatrienoicAcidn6 = DblValue;
                    break;
                case "一品イコサトリエン酸n3(mg)":
                    foodIngredientFatty.IcosatrienoicAcidn3 = DblValue;
                    break;
                case "一品イコサテトラエン酸(mg)":
                    foodIngredientFatty.IcosatetraenoicAcid = DblValue;
                    break;
                case "一品アラキドン酸(mg)":
                    foodIngredientFatty.ArachidonicAcid = DblValue;
                    break;
                case "一品イコサペンタエン酸(mg)":
                    foodIngredientFatty.IcosapentaenoicAcid = DblValue;
                    break;
                case "一品ベヘン酸(mg)":
                    foodIngredientFatty.BehenicAcid = DblValue;
                    break;
                case "一品ドコセン酸(mg)":
                    foodIngredientFatty.DocosenoicAcid = DblValue;
                    break;
                case "一品ドコサジエン酸(mg)":
                    foodIngredientFatty.DocosadienoicAcid = DblValue;
                    break;
                case "一品ドコサペンタエン酸n-3(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn3 = DblValue;
                    break;
                case "一品ドコサペンタエン酸n-6(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn6 = DblValue;
                    break;
                case "一品ドコサヘキサエン酸(mg)":
                    foodIngredientFatty.DocosahexaenoicAcid = DblValue;
                    break;
                case "一品リグノセリン酸(mg)":
                    foodIngredientFatty.LignocericAcid = DblValue;
                    break;
                case "一品テトラコセン酸(mg)":
                    foodIngredientFatty.TetracosenoicAcid = DblValue;
                    break;
                case "一品ｎ-3(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn3 = DblValue;
                    break;
                case "一品ｎ-6(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn6 = DblValue;
                    break;
                case "一品ヘプタン酸(mg)":
                    foodIngredientFatty.HeptanoicAcid = DblValue;
                    break;
                case "一品トリデカン酸(mg)":
                    foodIngredientFatty.TridecanoicAcid = DblValue;
                    break;
                case "一品ヘキサデカジエン酸(mg)":
                    foodIngredientFatty.HexadecadienoicAcid = DblValue;
                    break;
                case "一品ヘキサデカテトラエン酸(mg)":
                    foodIngredientFatty.HexadecatetraenoicAcid = DblValue;
                    break;
                case "一品ヘンイコサペンタエン酸n-3(mg)":
                    foodIngredientFatty.HenicosapentaenoicAcidn3 = DblValue;
                    break;
                case "一品ドコサテトラエン酸(mg)":
                    foodIngredientFatty.DocosatetraenoicAcid = DblValue;
                    break;
                // This triacylglycerol value goes to foodIngredientFatty in milligrams. The
                // half-width gram label above writes the Tomato object instead.
                case "一品トリアシルグリセロール当量(mg)":
                    foodIngredientFatty.Triacylglycerol = DblValue;
                    break;
                case "一品シスバクセン酸(mg)":
                    foodIngredientFatty.Shisubakusen = DblValue;
                    break;
                // This label contains a space before "計". A key with the space removed or changed
                // matches nothing and is silently ignored.
                case "一品18:1 計(mg)":
                    foodIngredientFatty.F18D1Total = DblValue;
                    break;
                case "一品オクタデカトリエン酸(mg)":
                    foodIngredientFatty.Octadecatrienoate = DblValue;
                    break;
                case "一品ヘプタデカジエン酸(mg)":
                    foodIngredientFatty.Heputadekajien = DblValue;
                    break;
                case "一品オクタデカジエン酸(mg)":
                    foodIngredientFatty.Octadecadienoic = DblValue;
                    break;
                case "一品未同定脂肪酸(mg)":
                    foodIngredientFatty.UnidentifiedFatty = DblValue;
                    break;

                #endregion

                #region 2015年版(炭水化物)

                // Every carbohydrate-table key in this block writes to foodIngredientCar. The
                // "_炭水化物" suffix on the water and acetic-acid labels is what separates them from
                // the same-named keys that write the Tomato object.
                case "一品水分_炭水化物(mg)":
                    foodIngredientCar.Water = DblValue;
                    break;
                case "一品単糖当量(mg)":
                    foodIngredientCar.Choavlm = DblValue;
                    break;
                case "一品でん粉(mg)":
                    foodIngredientCar.Starch = DblValue;
                    break;
                case "一品ぶどう糖(mg)":
                    foodIngredientCar.Glus = DblValue;
                    break;
                case "一品果糖(mg)":
                    foodIngredientCar.Frus = DblValue;
                    break;
                case "一品ガラクトース(mg)":
                    foodIngredientCar.Gals = DblValue;
                    break;
                case "一品しょ糖(mg)":
                    foodIngredientCar.Sucs = DblValue;
                    break;
                case "一品麦芽糖(mg)":
                    foodIngredientCar.Mals = DblValue;
                    break;
                case "一品乳糖(mg)":
                    foodIngredientCar.Lacs = DblValue;
                    break;
                case "一品トレハロース(mg)":
                    foodIngredientCar.Tres = DblValue;
                    break;
                case "一品利用可能炭水化物合計(mg)":
                    foodIngredientCar.ChoavlTotal = DblValue;
                    break;
                case "一品ソルビトール(mg)":
                    foodIngredientCar.Sortl = DblValue;
                    break;
                case "一品マンニトール(mg)":
                    foodIngredientCar.Mantl = DblValue;
                    break;
                case "一品ギ酸(mg)":
                    foodIngredientCar.Forac = DblValue;
                    break;
                case "一品酢酸_炭水化物(mg)":
                    foodIngredientCar.Aceac = DblValue;
                    break;
                case "一品グリコール酸(mg)":
                    foodIngredientCar.Glyclac = DblValue;
                    break;
                case "一品乳酸(mg)":
                    foodIngredientCar.Lacac = DblValue;
                    break;
                case "一品グルコン酸(mg)":
                    foodIngredientCar.Glucac = DblValue;
                    break;
                case "一品シュウ酸(mg)":
                    foodIngredientCar.Oxalac = DblValue;
                    break;
                case "一品マロン酸(mg)":
                    foodIngredientCar.Malonicac = DblValue;
                    break;
                case "一品コハク酸(mg)":
                    foodIngredientCar.Sucac = DblValue;
                    break;
                case "一品フマル酸(mg)":
                    foodIngredientCar.Fumac = DblValue;
                    break;
                case "一品リンゴ酸(mg)":
                    foodIngredientCar.Malac = DblValue;
                    break;
                case "一品酒石酸(mg)":
                    foodIngredientCar.Tarac = DblValue;
                    break;
                case "一品α‐ケトグルタル酸(mg)":
                    foodIngredientCar.Gluakac = DblValue;
                    break;
                case "一品クエン酸(mg)":
                    foodIngredientCar.Citac = DblValue;
                    break;
                case "一品サリチル酸(mg)":
                    foodIngredientCar.Salac = DblValue;
                    break;
                case "一品p‐クマル酸(mg)":
                    foodIngredientCar.Pchouac = DblValue;
                    break;
                case "一品コーヒー酸(mg)":
                    foodIngredientCar.Caffac = DblValue;
                    break;
                case "一品フェルラ酸(mg)":
                    foodIngredientCar.Ferac = DblValue;
                    break;
                case "一品クロロゲン酸(mg)":
                    foodIngredientCar.Chlrac = DblValue;
                    break;
                case "一品キナ酸(mg)":
                    foodIngredientCar.Quinac = DblValue;
                    break;
                case "一品オロト酸(mg)":
                    foodIngredientCar.Orotic = DblValue;
                    break;
                case "一品有機酸計(mg)":
                    foodIngredientCar.OaTotal = DblValue;
                    break;
                // These two poly-unsaturated totals use a half-width "n" and write to
                // foodIngredientFatty, even though they sit among the carbohydrate keys.
                case "一品n-3系多価(mg)":
                    foodIngredientFatty.N3polyvalent = DblValue;
                    break;
                case "一品n-6系多価(mg)":
                    foodIngredientFatty.N6polyvalent = DblValue;
                    break;

                #endregion

                #endregion

                #region 一品献立の構成成分

                // Both food-number labels store the text on the ingredient and on the
                // dish-ingredient master, then derive the group from the first two characters. For
                // example, "12005" yields the substring "12", which is converted and looked up as
                // the food group. A number of zero or one character returns after storing it, so
                // FoodGroupID and FoodGroup keep their earlier values.
                case "食品番号":
                case "五訂食品番号":
                    foodIngredient.FoodNumber = StrValue;
                    oneItemMenuMeterialMaster.FoodNumber = StrValue;

                    if (foodIngredient.FoodNumber.Length > 1)
                    {
                        foodIngredient.FoodGroupID = NutritionService.Classes.NMService.ConvertToInt(foodIngredient.FoodNumber.Substring(0, 2));
                        foodIngredient.FoodGroup = NutritionService.BLogic.FoodGroupManager.GetItem(foodIngredient.FoodGroupID);
                    }
                    else
                    {
                        return;
                    }

                    break;
                // The food name is written to both the ingredient and the dish-ingredient master.
                // This overwrites any FoodName that "一品献立名" set on the same ingredient.
                case "食品名":
                    foodIngredient.FoodName = StrValue;
                    oneItemMenuMeterialMaster.IngredientName = StrValue;
                    break;
                case "ふりがな":
                    foodIngredient.Furigana = StrValue;
                    break;
                // The composition-table name is kept in IngradientName, apart from the display
                // name in FoodName.
                case "成分表での名称":
                    foodIngredient.IngradientName = StrValue;
                    break;
                // The group number is written to both the Tomato object and the ingredient, so the
                // "食品群名" key below can check it.
                case "食品群番号":
                    foodIngredientTomato.FoodGroupID = IntValue;
                    foodIngredient.FoodGroupID = IntValue;

                    // A zero group ID means the file left the group blank, so the ID is taken from
                    // the food number instead. This only works when "食品番号" or "五訂食品番号" has already
                    // been read for this ingredient. Otherwise FoodNumber is empty or shorter than
                    // two characters, and the group ID stays 0 here.
                    if (IntValue == 0)
                    {
                        Int32 FoodGroupID;

                        // Int32.TryParse also fails when the first two characters are not digits.
                        // For example, a food number starting "A1" returns here with both group
                        // IDs left at 0. Unlike the food-number key, this path sets only the IDs
                        // and does not look up FoodGroup.
                        if (foodIngredient.FoodNumber.Length > 1 && Int32.TryParse(foodIngredient.FoodNumber.Substring(0, 2), out FoodGroupID))
                        {
                            foodIngredient.FoodGroupID = FoodGroupID;
                            foodIngredientTomato.FoodGroupID = FoodGroupID;
                        }
                        else
                        {
                            return;
                        }
                    }

                    break;
                // This key depends on a positive foodIngredientTomato.FoodGroupID, and only
                // "食品群番号" sets that field in this method, so that key has to be processed first.
                // The name is written onto the object returned by the group lookup, not onto the
                // ingredient. A zero or negative ID returns without writing.
                case "食品群名":
                    if (foodIngredientTomato.FoodGroupID > 0)
                    {
                        NutritionService.BLogic.FoodGroupManager
                            .GetItem(foodIngredientTomato.FoodGroupID).FoodGroupName = StrValue;
                    }
                    else
                    {
                        return;
                    }
                    break;
                // All three quantity labels write the same QuantityConsumed field, so when more
                // than one is present the last one processed wins.
                case "使用量":
                    oneItemMenuMeterialMaster.QuantityConsumed = DblValue;
                    break;
                case "廃棄率「有」使用量":
                    oneItemMenuMeterialMaster.QuantityConsumed = DblValue;
                    break;
                case "廃棄率「無」使用量":
                    oneItemMenuMeterialMaster.QuantityConsumed = DblValue;
                    break;
                // The scrappage rate is stored on the ingredient as a double and is used nowhere
                // else in this method.
                case "廃棄率":
                    foodIngredient.ScrapageRate = DblValue;
                    break;
                // From here on, the unprefixed ingredient labels fill the same Tomato, Amino,
                // Fatty and Car fields as their "一品" counterparts, so which record receives the
                // values depends only on which objects the caller passes in. Unlike the prefixed
                // forms, these labels do not also update the dish master or the Amino protein.
                case "エネルギー(kcal)":
                    foodIngredientTomato.Calorie = DblValue;
                    break;
                case "エネルギー(kJ)":
                    foodIngredientTomato.CaloriekJ = DblValue;
                    break;
                case "水分(g)":
                    foodIngredientTomato.Moisture = DblValue;
                    break;
                case "たんぱく質(g)":
                    foodIngredientTomato.Protein = DblValue;
                    break;
                case "脂質(g)":
                    foodIngredientTomato.Fat = DblValue;
                    break;
                case "炭水化物(g)":
                    foodIngredientTomato.Carbohydrate = DblValue;
                    break;
                case "灰分(g)":
                    foodIngredientTomato.Ash = DblValue;
                    break;
                case "ナトリウム(mg)":
                    foodIngredientTomato.Sodium = DblValue;
                    break;
                case "カリウム(mg)":
                    foodIngredientTomato.Potassium = DblValue;
                    break;
                case "カルシウム(mg)":
                    foodIngredientTomato.Calcium = DblValue;
                    break;
                case "マグネシウム(mg)":
                    foodIngredientTomato.Magnesium = DblValue;
                    break;
                case "リン(mg)":
                    foodIngredientTomato.Phosphorus = DblValue;
                    break;
                case "鉄(mg)":
                    foodIngredientTomato.Iron = DblValue;
                    break;
                case "亜鉛(mg)":
                    foodIngredientTomato.Zinc = DblValue;
                    break;
                case "銅(mg)":
                    foodIngredientTomato.Copper = DblValue;
                    break;
                case "マンガン(mg)":
                    foodIngredientTomato.Manganese = DblValue;
                    break;
                case "ヨウ素(μg)":
                    foodIngredientTomato.Iodine = DblValue;
                    break;
                case "セレン(μg)":
                    foodIngredientTomato.Selenium = DblValue;
                    break;
                case "クロム(μg)":
                    foodIngredientTomato.Chromium = DblValue;
                    break;
                case "モリプテン(μg)":
                    foodIngredientTomato.Moriputen = DblValue;
                    break;
                case "レチノール(μg)":
                    foodIngredientTomato.Retinol = DblValue;
                    break;
                case "カロテン(μg)":
                    foodIngredientTomato.Carotin = DblValue;
                    break;
                case "レチノール当量(μg)":
                    foodIngredientTomato.RetinolEquivalance = DblValue;
                    break;
                case "ビタミンD(μg)":
                    foodIngredientTomato.VitaminD = DblValue;
                    break;
                case "ビタミンE(mg)":
                    foodIngredientTomato.VitaminE = DblValue;
                    break;
                case "ビタミンK(μg)":
                    foodIngredientTomato.VitaminK = DblValue;
                    break;
                case "ビタミンB1(mg)":
                    foodIngredientTomato.VitaminB1 = DblValue;
                    break;
                case "ビタミンB2(mg)":
                    foodIngredientTomato.VitaminB2 = DblValue;
                    break;
                case "ナイアシン(mg)":
                    foodIngredientTomato.Niacin = DblValue;
                    break;
                case "ナイアシン当量(mg)":
                    foodIngredientTomato.NiacinEquivalent = DblValue;
                    break;
                case "ビタミンB6(mg)":
                    foodIngredientTomato.VitaminB6 = DblValue;
                    break;
                case "ビタミンB12(μg)":
                    foodIngredientTomato.VitaminB12 = DblValue;
                    break;
                case "葉酸(μg)":
                    foodIngredientTomato.FolicAcid = DblValue;
                    break;
                case "パントテン酸(mg)":
                    foodIngredientTomato.PantothenicAcid = DblValue;
                    break;
                case "ピオチン(μg)":
                    foodIngredientTomato.Piochin = DblValue;
                    break;
                case "ビタミンC(mg)":
                    foodIngredientTomato.VitaminC = DblValue;
                    break;
                case "飽和脂肪酸(g)":
                    foodIngredientTomato.FattyAcidSaturation = DblValue;
                    break;
                // As in the dish block, the mono-unsaturated and poly-unsaturated totals go to
                // foodIngredientFatty, while saturated fat and cholesterol stay on
                // foodIngredientTomato.
                case "一価不飽和脂肪酸(g)":
                    foodIngredientFatty.FattyAcidMonobalency = DblValue;
                    break;
                case "多価不飽和脂肪酸(g)":
                    foodIngredientFatty.FattyAcidPolyvalence = DblValue;
                    break;
                case "コレステロール(mg)":
                    foodIngredientTomato.Cholestrol = DblValue;
                    break;
                // Water-soluble fibre again goes to foodIngredientCar, while the insoluble and
                // total fibre just below go to foodIngredientTomato.
                case "水溶性食物繊維(g)":
                    foodIngredientCar.Suiyousei = DblValue;
                    break;
                case "不溶性食物繊維(g)":
                    foodIngredientTomato.DietaryFiberInsolubility = DblValue;
                    break;
                case "食物繊維総量(g)":
                    foodIngredientTomato.DietaryFiberGross = DblValue;
                    break;
                // The salt equivalent is stored in its own field, and the sodium value from
                // "ナトリウム(mg)" is left as it was.
                case "食塩相当量(g)":
                    foodIngredientTomato.SaltSuitableQuantity = DblValue;
                    break;
                case "βカロテン当量(μg)":
                    foodIngredientTomato.BetaCarotinEquivalence = DblValue;
                    break;

                #region 2015年版緑黄色野菜

                // These unitless labels write the same Tomato fields as the "一品" set, with no unit
                // suffix expected in the key.
                case "トコフェロールα":
                    foodIngredientTomato.TocopherolAlpha = DblValue;
                    break;
                case "トコフェロールβ":
                    foodIngredientTomato.TocopherolBeta = DblValue;
                    break;
                case "トコフェロールγ":
                    foodIngredientTomato.TocopherolGamma = DblValue;
                    break;
                case "トコフェロールδ":
                    foodIngredientTomato.TocopherolDelta = DblValue;
                    break;
                case "クリプトキサンチン":
                    foodIngredientTomato.Criptokisantin = DblValue;
                    break;
                // This fills the Tomato copy of Choavlm. "単糖当量(mg)" fills the Car copy.
                case "利用可能炭水化物":
                    foodIngredientTomato.Choavlm = DblValue;
                    break;
                case "アルコール":
                    foodIngredientTomato.Alc = DblValue;
                    break;
                case "硝酸イオン":
                    foodIngredientTomato.Nitra = DblValue;
                    break;
                case "テオブロミン":
                    foodIngredientTomato.Thebrn = DblValue;
                    break;
                case "カフェイン":
                    foodIngredientTomato.Caffn = DblValue;
                    break;
                case "タンニン":
                    foodIngredientTomato.Tan = DblValue;
                    break;
                case "ポリフェノール":
                    foodIngredientTomato.Polyphent = DblValue;
                    break;
                // This plain acetic-acid label writes foodIngredientTomato.Aceac. "酢酸_炭水化物(mg)"
                // writes foodIngredientCar.Aceac.
                case "酢酸":
                    foodIngredientTomato.Aceac = DblValue;
                    break;
                case "調理油":
                    foodIngredientTomato.CookingOil = DblValue;
                    break;
                case "有機酸":
                    foodIngredientTomato.Oa = DblValue;
                    break;

                #endregion

                #region 2015年版アミノ酸

                // Like its "一品" twin, this writes only the Tomato protein field, and the later of
                // this key and "たんぱく質(g)" decides the stored value.
                case "たんぱく質(g)_2":
                    foodIngredientTomato.Protein = DblValue;
                    break;
                // These keys fill foodIngredientAmino one acid at a time, with no totals computed.
                // The sums come only from their own keys, "芳香族アミノ酸(mg)", "含硫アミノ酸(mg)" and
                // "アミノ酸合計(mg)".
                case "イソロイシン(mg)":
                    foodIngredientAmino.Isoleucine = DblValue;
                    break;
                case "ロイシン(mg)":
                    foodIngredientAmino.Leucine = DblValue;
                    break;
                case "リジン(mg)":
                    foodIngredientAmino.Lysine = DblValue;
                    break;
                case "メチオニン(mg)":
                    foodIngredientAmino.Methionine = DblValue;
                    break;
                case "シスチン(mg)":
                    foodIngredientAmino.Cysteine = DblValue;
                    break;
                case "フェニルアラニン(mg)":
                    foodIngredientAmino.Phenylalanine = DblValue;
                    break;
                case "チロシン(mg)":
                    foodIngredientAmino.Thyrosin = DblValue;
                    break;
                case "スレオニン(mg)":
                    foodIngredientAmino.Threonine = DblValue;
                    break;
                case "トリプトファン(mg)":
                    foodIngredientAmino.Triptophan = DblValue;
                    break;
                case "バリン(mg)":
                    foodIngredientAmino.Valine = DblValue;
                    break;
                case "ヒスチジン(mg)":
                    foodIngredientAmino.Histidine = DblValue;
                    break;
                case "アルギニン(mg)":
                    foodIngredientAmino.Arginine = DblValue;
                    break;
                case "アラニン(mg)":
                    foodIngredientAmino.Alanine = DblValue;
                    break;
                case "アスパラギン酸(mg)":
                    foodIngredientAmino.AsparticAcid = DblValue;
                    break;
                case "グルタミン酸(mg)":
                    foodIngredientAmino.GlutamicAcid = DblValue;
                    break;
                case "グリシン(mg)":
                    foodIngredientAmino.Glycine = DblValue;
                    break;
                case "プロリン(mg)":
                    foodIngredientAmino.Proline = DblValue;
                    break;
                case "セリン(mg)":
                    foodIngredientAmino.Ceric = DblValue;
                    break;
                case "芳香族アミノ酸(mg)":
                    foodIngredientAmino.AromaticAminoAcidTotal = DblValue;
                    break;
                case "含硫アミノ酸(mg)":
                    foodIngredientAmino.SulfurAminoAcidTotal = DblValue;
                    break;
                // This moisture value is stored separately from the Tomato moisture set by
                // "水分(g)".
                case "アミノ酸水分(g)":
                    foodIngredientAmino.Moisture = DblValue;
                    break;
                case "アミノ酸組成によるたんぱく質(g)":
                    foodIngredientAmino.AminoAcidProtein = DblValue;
                    break;
                case "アミノ酸合計(mg)":
                    foodIngredientAmino.AminoAcidTotal = DblValue;
                    break;
                case "アンモニア(mg)":
                    foodIngredientAmino.Ammonia = DblValue;
                    break;
                case "ヒドロキシプロリン(g)":
                    foodIngredientAmino.Hydroxyproline = DblValue;
                    break;
                case "剰余アンモニア(g)":
                    foodIngredientAmino.SurplusAmmonia = DblValue;
                    break;

                #endregion

                #region 2015年版(脂肪酸)

                // This block fills foodIngredientFatty field by field, and no total is computed.
                // "18:1 計(mg)" and the n-3/n-6 totals are stored only as supplied.
                case "酪酸(mg)":
                    foodIngredientFatty.ButyricAcid = DblValue;
                    break;
                case "ヘキサン酸(mg)":
                    foodIngredientFatty.HexanoicAcid = DblValue;
                    break;
                case "オクタン酸(mg)":
                    foodIngredientFatty.OctanoicAcid = DblValue;
                    break;
                case "デカン酸(mg)":
                    foodIngredientFatty.DecanoicAcid = DblValue;
                    break;
                case "デセン酸(mg)":
                    foodIngredientFatty.DecenoicAcid = DblValue;
                    break;
                case "ラウリン酸(mg)":
                    foodIngredientFatty.LauricAcid = DblValue;
                    break;
                case "ミリスチン酸(mg)":
                    foodIngredientFatty.MyristicAcid = DblValue;
                    break;
                case "ミリストレイン酸(mg)":
                    foodIngredientFatty.MyristoleicAcid = DblValue;
                    break;
                case "ペンタデカン酸(mg)":
                    foodIngredientFatty.PentaDecanoicAcid = DblValue;
                    break;
                // The colon-containing labels must match exactly, including the lower-case "ant"
                // and "iso" suffixes.
                case "15:0ant(mg)":
                    foodIngredientFatty.Ant150 = DblValue;
                    break;
                case "ペンタデセン酸(mg)":
                    foodIngredientFatty.PentaDecenoicAcid = DblValue;
                    break;
                case "パルミチン酸(mg)":
                    foodIngredientFatty.PalmiticAcid = DblValue;
                    break;
                case "16:0iso(mg)":
                    foodIngredientFatty.Iso160 = DblValue;
                    break;
                case "パルミトレイン酸(mg)":
                    foodIngredientFatty.PalmetoleicAcid = DblValue;
                    break;
                case "ヘキサデカトリエン酸(mg)":
                    foodIngredientFatty.Hexadecatrienoicacid = DblValue;
                    break;
                case "ヘプタデカン酸(mg)":
                    foodIngredientFatty.HeptadecanoicAcid = DblValue;
                    break;
                case "17:0ant(mg)":
                    foodIngredientFatty.Ant170 = DblValue;
                    break;
                case "ヘプタデセン酸(mg)":
                    foodIngredientFatty.HeptadecenoicAcid = DblValue;
                    break;
                case "ステアリン酸(mg)":
                    foodIngredientFatty.StearicAcid = DblValue;
                    break;
                case "オレイン酸(mg)":
                    foodIngredientFatty.OleicAcid = DblValue;
                    break;
                case "リノール酸(mg)":
                    foodIngredientFatty.LinoleicAcid = DblValue;
                    break;
                case "リノレン酸(mg)":
                    foodIngredientFatty.Linolenicacid = DblValue;
                    break;
                case "γ-リノレン酸(mg)":
                    foodIngredientFatty.ylinolenicAcid = DblValue;
                    break;
                case "オクタデカテトラエン酸(mg)":
                    foodIngredientFatty.OctadecatetraenoicAcid = DblValue;
                    break;
                case "アラキジン酸(mg)":
                    foodIngredientFatty.ArachicAcid = DblValue;
                    break;
                case "イコセン酸(mg)":
                    foodIngredientFatty.IcosenoicAcid = DblValue;
                    break;
                case "イコサジエン酸(mg)":
                    foodIngredientFatty.IcosadienoicAcid = DblValue;
                    break;
                case "イコサトリエン酸(mg)":
                    foodIngredientFatty.IcosatrienoicAcidn6 = DblValue;
                    break;
                case "イコサトリエン酸n3(mg)":
                    foodIngredientFatty.IcosatrienoicAcidn3 = DblValue;
                    break;
                case "イコサテトラエン酸(mg)":
                    foodIngredientFatty.IcosatetraenoicAcid = DblValue;
                    break;
                case "アラキドン酸(mg)":
                    foodIngredientFatty.ArachidonicAcid = DblValue;
                    break;
                case "イコサペンタエン酸(mg)":
                    foodIngredientFatty.IcosapentaenoicAcid = DblValue;
                    break;
                case "ベヘン酸(mg)":
                    foodIngredientFatty.BehenicAcid = DblValue;
                    break;
                case "ドコセン酸(mg)":
                    foodIngredientFatty.DocosenoicAcid = DblValue;
                    break;
                case "ドコサジエン酸(mg)":
                    foodIngredientFatty.DocosadienoicAcid = DblValue;
                    break;
                case "ドコサペンタエン酸n-3(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn3 = DblValue;
                    break;
                case "ドコサペンタエン酸n-6(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn6 = DblValue;
                    break;
                case "ドコサヘキサエン酸(mg)":
                    foodIngredientFatty.DocosahexaenoicAcid = DblValue;
                    break;
                case "リグノセリン酸(mg)":
                    foodIngredientFatty.LignocericAcid = DblValue;
                    break;
                case "テトラコセン酸(mg)":
                    foodIngredientFatty.TetracosenoicAcid = DblValue;
                    break;
                case "ｎ-3(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn3 = DblValue;
                    break;
                case "ｎ-6(mg)":
                    foodIngredientFatty.DocosapentaenoicAcidn6 = DblValue;
                    break;
                case "ヘプタン酸(mg)":
                    foodIngredientFatty.HeptanoicAcid = DblValue;
                    break;
                case "トリデカン酸(mg)":
                    foodIngredientFatty.TridecanoicAcid = DblValue;
                    break;
                case "ヘキサデカジエン酸(mg)":
                    foodIngredientFatty.HexadecadienoicAcid = DblValue;
                    break;
                case "ヘキサデカテトラエン酸(mg)":
                    foodIngredientFatty.HexadecatetraenoicAcid = DblValue;
                    break;
                case "ヘンイコサペンタエン酸n-3(mg)":
                    foodIngredientFatty.HenicosapentaenoicAcidn3 = DblValue;
                    break;
                case "ドコサテトラエン酸(mg)":
                    foodIngredientFatty.DocosatetraenoicAcid = DblValue;
                    break;
                // This writes foodIngredientFatty.Triacylglycerol in milligrams, separately from
                // the half-width gram label that fills the Tomato object.
                case "トリアシルグリセロール当量(mg)":
                    foodIngredientFatty.Triacylglycerol = DblValue;
                    break;
                case "シスバクセン酸(mg)":
                    foodIngredientFatty.Shisubakusen = DblValue;
                    break;
                // The space inside this label is part of the key, and it must be present for the
                // value to be stored.
                case "18:1 計(mg)":
                    foodIngredientFatty.F18D1Total = DblValue;
                    break;
                case "オクタデカトリエン酸(mg)":
                    foodIngredientFatty.Octadecatrienoate = DblValue;
                    break;
                case "ヘプタデカジエン酸(mg)":
                    foodIngredientFatty.Heputadekajien = DblValue;
                    break;
                case "オクタデカジエン酸(mg)":
                    foodIngredientFatty.Octadecadienoic = DblValue;
                    break;
                case "未同定脂肪酸(mg)":
                    foodIngredientFatty.UnidentifiedFatty = DblValue;
                    break;

                #endregion

                #region 2015年版(炭水化物)

                // The carbohydrate-table keys write only foodIngredientCar. The "_炭水化物" suffixes
                // keep the water and acetic-acid fields apart from the Tomato ones.
                case "水分_炭水化物(mg)":
                    foodIngredientCar.Water = DblValue;
                    break;
                case "単糖当量(mg)":
                    foodIngredientCar.Choavlm = DblValue;
                    break;
                case "でん粉(mg)":
                    foodIngredientCar.Starch = DblValue;
                    break;
                case "ぶどう糖(mg)":
                    foodIngredientCar.Glus = DblValue;
                    break;
                case "果糖(mg)":
                    foodIngredientCar.Frus = DblValue;
                    break;
                case "ガラクトース(mg)":
                    foodIngredientCar.Gals = DblValue;
                    break;
                case "しょ糖(mg)":
                    foodIngredientCar.Sucs = DblValue;
                    break;
                case "麦芽糖(mg)":
                    foodIngredientCar.Mals = DblValue;
                    break;
                case "乳糖(mg)":
                    foodIngredientCar.Lacs = DblValue;
                    break;
                case "トレハロース(mg)":
                    foodIngredientCar.Tres = DblValue;
                    break;
                case "利用可能炭水化物合計(mg)":
                    foodIngredientCar.ChoavlTotal = DblValue;
                    break;
                case "ソルビトール(mg)":
                    foodIngredientCar.Sortl = DblValue;
                    break;
                case "マンニトール(mg)":
                    foodIngredientCar.Mantl = DblValue;
                    break;
                case "ギ酸(mg)":
                    foodIngredientCar.Forac = DblValue;
                    break;
                case "酢酸_炭水化物(mg)":
                    foodIngredientCar.Aceac = DblValue;
                    break;
                case "グリコール酸(mg)":
                    foodIngredientCar.Glyclac = DblValue;
                    break;
                case "乳酸(mg)":
                    foodIngredientCar.Lacac = DblValue;
                    break;
                case "グルコン酸(mg)":
                    foodIngredientCar.Glucac = DblValue;
                    break;
                case "シュウ酸(mg)":
                    foodIngredientCar.Oxalac = DblValue;
                    break;
                case "マロン酸(mg)":
                    foodIngredientCar.Malonicac = DblValue;
                    break;
                case "コハク酸(mg)":
                    foodIngredientCar.Sucac = DblValue;
                    break;
                case "フマル酸(mg)":
                    foodIngredientCar.Fumac = DblValue;
                    break;
                case "リンゴ酸(mg)":
                    foodIngredientCar.Malac = DblValue;
                    break;
                case "酒石酸(mg)":
                    foodIngredientCar.Tarac = DblValue;
                    break;
                case "α‐ケトグルタル酸(mg)":
                    foodIngredientCar.Gluakac = DblValue;
                    break;
                case "クエン酸(mg)":
                    foodIngredientCar.Citac = DblValue;
                    break;
                case "サリチル酸(mg)":
                    foodIngredientCar.Salac = DblValue;
                    break;
                case "p‐クマル酸(mg)":
                    foodIngredientCar.Pchouac = DblValue;
                    break;
                case "コーヒー酸(mg)":
                    foodIngredientCar.Caffac = DblValue;
                    break;
                case "フェルラ酸(mg)":
                    foodIngredientCar.Ferac = DblValue;
                    break;
                case "クロロゲン酸(mg)":
                    foodIngredientCar.Chlrac = DblValue;
                    break;
                case "キナ酸(mg)":
                    foodIngredientCar.Quinac = DblValue;
                    break;
                case "オロト酸(mg)":
                    foodIngredientCar.Orotic = DblValue;
                    break;
                case "有機酸計(mg)":
                    foodIngredientCar.OaTotal = DblValue;
                    break;
                // These half-width "n" totals write the Fatty object's N3polyvalent and
                // N6polyvalent fields, matching the "一品" pair above.
                case "n-3系多価(mg)":
                    foodIngredientFatty.N3polyvalent = DblValue;
                    break;
                case "n-6系多価(mg)":
                    foodIngredientFatty.N6polyvalent = DblValue;
                    break;

                #endregion

                #region 2015年版(カロテン)

                // The alpha and beta carotene amounts have only these unprefixed labels in the
                // switch, so a "一品"-prefixed key for them matches nothing and is ignored.
                case "カロテンα(μg)":
                    foodIngredientTomato.CarotinAlpha = DblValue;
                    break;
                case "カロテンβ(μg)":
                    foodIngredientTomato.CarotinBeta = DblValue;
                    break;
                    #endregion
            }

            #endregion
        }

        #endregion
        #endregion
    }
}
