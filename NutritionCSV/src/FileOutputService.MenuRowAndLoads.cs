/*
 * Turns stored menus into rows of an export DataTable for CSV output. A day export loads the day
 * record, walks each of its meals, and hands each item of each meal to the item loader, so data
 * flows day → meal → item. When the output kind is Seibun, component totals are summed first at
 * day level and then at meal level, and both sets of totals travel down with every item.
 * setDataToDataRow_Kondate copies one item, one of its material lines and that food's component
 * records, plus optional meal and day headers, into a row by column name. The food-kind loader and
 * the table clearer share the csvExportTable field, which the loader creates on first use from
 * ItemDataColumnArray.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NutritionService.BObject;
using NutritionService.BLogic;
using NutritionService.Classes;

namespace NutritionCSV
{
	public partial class FileOutputService
	{
		/// <summary>
		/// Fills one export row for a single material line of an item: day and meal header columns
		/// when those records are given, then item-level columns, then the food's identity and
		/// every component value. Every column name written here must exist in the row's table,
		/// because the DataRow name indexer throws for an unknown column.
		/// </summary>
		private void setDataToDataRow_Kondate(string pGroupCode, enum_OutputFileKind rOutputKind, ref DataRow dr, OneItemMenuMaster oneItemMenuMaster, FoodIngredient foodIngredient
			, OneItemMenuMeterialMaster oneItemMenuMeterialMaster, FoodIngredientTomato foodIngredientTomato, FoodIngredientAmino foodIngredientAmino
			, FoodIngredientFatty foodIngredientFatty, FoodIngredientCar foodIngredientCar, OneMealMenuData oneMealMenuData
			, OneMealMenuMaster oneMealMenuMaster, OneDayMenuData oneDayMenuData)
		{
			// If any of the seven item or food records is missing, the method returns before
			// writing anything, so the caller's row keeps whatever values it already held.
			if ((oneItemMenuMaster == null)
			|| (oneItemMenuMeterialMaster == null)
			|| (foodIngredient == null)
			|| (foodIngredientTomato == null)
			|| (foodIngredientAmino == null)
			|| (foodIngredientFatty == null)
			|| (foodIngredientCar == null))
			{
				return;
			}

			// Day columns are written only when a day record is supplied; otherwise they keep
			// their current values in the row.
			if (oneDayMenuData != null)
			{
				dr["一日年月日"] = oneDayMenuData.MenuDate;
				// The stored food-kind code is converted to int and looked up with the group code,
				// so the column receives the kind's name rather than its number.
				dr["一日食種"] = FoodKindMasterManager.GetItem(pGroupCode, Convert.ToInt32(oneDayMenuData.FoodKindCode)).FoodKindName;
				dr["一日献立名"] = oneDayMenuData.MenuName;
				dr["一日廃棄率"] = oneDayMenuData.ScrappageFlag;
				dr["一日重量変換率"] = oneDayMenuData.WeightchangeFlag;
				dr["一日食品群目標"] = oneDayMenuData.FoodKbnGroupID;
				dr["一日バランス目標"] = oneDayMenuData.BalanceTargetCode;
				dr["一日コメント"] = oneDayMenuData.Remarks;
			}
			// This block is entered on the meal data, but apart from the time zone it reads
			// everything from oneMealMenuMaster, so callers pass the master whenever they pass
			// meal data.
			if (oneMealMenuData != null)
			{
				dr["一食年月日"] = oneMealMenuMaster.MenuDate;
				dr["一食食種"] = FoodKindMasterManager.GetItem(pGroupCode, Convert.ToInt32(oneMealMenuMaster.FoodKindCode)).FoodKindName;
				dr["一食献立名"] = oneMealMenuMaster.MenuName;

				dr["一食時間帯"] = oneMealMenuData.TimeZoneID;
				// The boolean display flag is stored as 1 or 0 so the column holds a number rather
				// than True or False.
				if (oneMealMenuMaster.Displayflag == true)
				{
					dr["一食登録"] = 1;
				}
				else
				{
					dr["一食登録"] = 0;
				}
				dr["一食廃棄率"] = oneMealMenuMaster.ScrappageFlag;
				dr["一食重量変換率"] = oneMealMenuMaster.WeightchangeFlag;
				dr["一食食品群目標"] = oneMealMenuMaster.FoodKbnGroupID;
				dr["一食バランス目標"] = oneMealMenuMaster.BalanceTargetCode;
				dr["一食画像"] = oneMealMenuMaster.ImageFilePath;
				dr["一食コメント"] = oneMealMenuMaster.Remarks;
			}

			dr["一品年月日"] = oneItemMenuMaster.ItemCreationDate;
			// The raw food-kind code is written first and replaced only when it is positive. For
			// example, FoodKind 0 stays as 0, while FoodKind 3 becomes the name looked up for code
			// 3 in this group.
			dr["一品食種"] = oneItemMenuMaster.FoodKind;
			if (oneItemMenuMaster.FoodKind > 0)
			{
				dr["一品食種"] = FoodKindMasterManager.GetItem(pGroupCode, oneItemMenuMaster.FoodKind).FoodKindName;
			}
			dr["一品献立名"] = oneItemMenuMaster.Name;
			dr["一品ふりがな"] = oneItemMenuMaster.Furigana;
			// The item's display flag is mapped to 1 or 0 in the same way as the meal flag above.
			if (oneItemMenuMaster.DisplayFlag == true)
			{
				dr["登録"] = 1;
			}
			else
			{
				dr["登録"] = 0;
			}

			dr["一品廃棄率"] = oneItemMenuMaster.ScrapFlag;
			dr["一品重量変換率"] = oneItemMenuMaster.WeightchangeFlag;
			dr["季節"] = oneItemMenuMaster.ItemClassificationID1;
			dr["調理"] = oneItemMenuMaster.ItemClassificationID2;
			dr["材料"] = oneItemMenuMaster.ItemClassificationID3;
			dr["種類"] = oneItemMenuMaster.ItemClassificationID4;
			dr["下処理"] = oneItemMenuMaster.Pretreatment;
			dr["レシピ"] = oneItemMenuMaster.Recipe;
			dr["大分類"] = oneItemMenuMaster.MajorDivisionID;
			dr["小分類"] = oneItemMenuMaster.MinorDivisionID;
			dr["キーワード"] = oneItemMenuMaster.Keyword;
			dr["一品人数"] = oneItemMenuMaster.NoOfPersons;
			// The meal and day head counts are written only when their records exist; this check
			// uses the meal master itself, not the meal data that gates the earlier meal block.
			if (oneMealMenuMaster != null)
			{
				dr["一食人数"] = oneMealMenuMaster.NoOfPersons;
			}
			if (oneDayMenuData != null)
			{
				dr["一日人数"] = oneDayMenuData.NoOfPersons;
			}
			dr["画像"] = oneItemMenuMaster.ImageFileName;
			dr["一品食品群目標"] = oneItemMenuMaster.FoodKbnGroupID;
			dr["一品バランス目標"] = oneItemMenuMaster.BalanceTargetCode;

			dr["コメント"] = oneItemMenuMaster.Remarks;

			// Item totals come from the item master, except 炭水化物, which is taken from the tomato
			// component record.
			dr["熱量"] = oneItemMenuMaster.Calorie;
			dr["蛋白質"] = oneItemMenuMaster.Protein;
			dr["脂質"] = oneItemMenuMaster.Fat;
			dr["糖質"] = oneItemMenuMaster.Sugar;
			dr["炭水化物"] = foodIngredientTomato.Carbohydrate;
			dr["食塩"] = oneItemMenuMaster.Salt;

			// From here on, the columns describe the single material line. Food identity comes
			// from foodIngredient, the amount and grouping come from the material record, and the
			// nutrient values come from the component records.
			dr["五訂食品番号"] = foodIngredient.FoodNumber;
			dr["食品名"] = foodIngredient.FoodName;
			dr["ふりがな"] = foodIngredient.Furigana;
			dr["成分表での名称"] = foodIngredient.IngradientName;
			dr["緑黄色野菜"] = foodIngredientTomato.GreenAndYellowVegetableFlag;
			dr["使用量"] = oneItemMenuMeterialMaster.QuantityConsumed;
			dr["括弧"] = oneItemMenuMeterialMaster.Parenthesis;
			dr["グループ名"] = oneItemMenuMeterialMaster.GroupName;
			dr["廃棄率"] = foodIngredient.ScrapageRate;
			dr["エネルギー(kcal)"] = foodIngredientTomato.Calorie;
			dr["エネルギー(kJ)"] = foodIngredientTomato.CaloriekJ;
			dr["水分(g)"] = foodIngredientTomato.Moisture;
			dr["一品たんぱく質(g)"] = foodIngredientTomato.Protein;//すでに、dr["蛋白質"] = oneItemMenuMaster.Protein;に同じ項目あり。
			dr["アミノ酸組成たんぱく(g)"] = foodIngredientTomato.AminoAcidProtein;
			dr["脂質(g)"] = foodIngredientTomato.Fat;//すでに、dr["脂質"] = oneItemMenuMaster.Fat;に同じ項目あり。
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
			dr["カロテン(μg)"] = foodIngredientTomato.Carotin;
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
			// Saturated fatty acids come from the tomato record, while the mono- and
			// polyunsaturated totals come from the fatty record. Keep the source record in mind
			// when moving or adding columns.
			dr["飽和脂肪酸(g)"] = foodIngredientTomato.FattyAcidSaturation;
			dr["一価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidMonobalency;
			dr["多価不飽和脂肪酸(g)"] = foodIngredientFatty.FattyAcidPolyvalence;
			dr["コレステロール(mg)"] = foodIngredientTomato.Cholestrol;
			// Soluble fibre is read from the carbohydrate record, while insoluble and total fibre
			// are read from the tomato record.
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
			dr["たんぱく質(g)"] = foodIngredientTomato.Protein;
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
			// Branched-chain amino acids are derived rather than stored. For example, Leucine 800
			// + Isoleucine 450 + Valine 500 writes 1750.
			dr["分枝鎖アミノ酸(mg)"] = foodIngredientAmino.Leucine + foodIngredientAmino.Isoleucine + foodIngredientAmino.Valine;
			// Aromatic amino acids are phenylalanine plus tyrosine; for example, 400 + 300 writes
			// 700. Sulfur amino acids on the next line use the stored total instead of a sum.
			dr["芳香族アミノ酸(mg)"] = foodIngredientAmino.Phenylalanine + foodIngredientAmino.Thyrosin;
			dr["含硫アミノ酸(mg)"] = foodIngredientAmino.SulfurAminoAcidTotal;
			dr["アミノ酸水分(g)"] = foodIngredientAmino.Moisture;
			dr["アミノ酸組成によるたんぱく質(g)"] = foodIngredientAmino.AminoAcidProtein;
			dr["アミノ酸合計(mg)"] = foodIngredientAmino.AminoAcidTotal;
			dr["アンモニア(mg)"] = foodIngredientAmino.Ammonia;
			dr["ヒドロキシプロリン(g)"] = foodIngredientAmino.Hydroxyproline;
			dr["剰余アンモニア(g)"] = foodIngredientAmino.SurplusAmmonia;
					
			// The whole fatty-acid profile below comes from the fatty record.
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
			// The carbohydrate and organic-acid breakdown comes from the carbohydrate record. The
			// _炭水化物 suffixes keep these column names apart from 水分(g) and 酢酸, which are filled
			// from the tomato record.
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
			// The n-3 and n-6 totals come from the fatty record, and the alpha and beta carotene
			// values come from the tomato record.
			dr["n-3系多価(mg)"] = foodIngredientFatty.N3polyvalent;
			dr["n-6系多価(mg)"] = foodIngredientFatty.N6polyvalent;
			dr["カロテンα(μg)"] = foodIngredientTomato.CarotinAlpha;
			dr["カロテンβ(μg)"] = foodIngredientTomato.CarotinBeta;
		}
		/// <summary>
		/// Shows a modal save dialog for choosing a CSV file and returns the chosen path, or an
		/// empty string when no file name was chosen.
		/// </summary>
		private static string GetCSVExportFile()
		{
			string strFileName;

			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

			saveFileDialog.Title = "一日 ファイル出力";
			saveFileDialog.Filter = "カンマ区切り(CSV)ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
			saveFileDialog.FilterIndex = 0;
			// The file name is reset to empty before showing the dialog, so an empty name
			// afterwards is the signal that the user closed it without choosing a file.
			saveFileDialog.FileName = "";
			saveFileDialog.InitialDirectory = "";
			// The dialog's return value is not checked; cancellation is detected only through the
			// empty FileName below.
			saveFileDialog.ShowDialog();

			if (saveFileDialog.FileName == "")
			{
				return "";
			}
			strFileName = saveFileDialog.FileName;

			saveFileDialog.Dispose();

			return strFileName;

		}

		//食種を書き出す
		public void LoadExportFoodKindData(string pGroupCode, int rFoodKindCode, int rFoodKindID)
		{
			// Scans every food-kind master and adds one row for each whose code matches. Duplicate
			// codes produce several rows, and a code with no match adds no row.
			foreach (NutritionService.BObject.FoodKindMaster currentFoodKindMaster in NutritionService.BLogic.FoodKindMasterManager.GetList())
			{
				if ((currentFoodKindMaster != null) && (currentFoodKindMaster.FoodKindCode == rFoodKindCode))
				{
					// The export table is built only once; later calls append rows to the same
					// table and keep its original columns.
					if (csvExportTable == null)
					{
						csvExportTable = new DataTable();
						for (int thisCol = 0; thisCol < this.ItemDataColumnArray.Length; thisCol++)
						{
							// Each column's type name comes from ConvertToTypeName and is resolved
							// with Type.GetType before the column is added.
							csvExportTable.Columns.Add(this.ItemDataColumnArray[thisCol].ColumnName, System.Type.GetType(ConvertToTypeName(this.ItemDataColumnArray[thisCol].ColumnType)));
						}
					}
					DataRow dr = csvExportTable.NewRow();
					// Only the first two configured columns are filled, with the kind's name and
					// its explanation, so ItemDataColumnArray must have at least two entries; any
					// other columns are left unset.
					dr[this.ItemDataColumnArray[0].ColumnName] = currentFoodKindMaster.FoodKindName;
					dr[this.ItemDataColumnArray[1].ColumnName] = currentFoodKindMaster.Explanation;
					csvExportTable.Rows.Add(dr);
				}
			}
		}

		//一日データをエクスポート
		public void LoadExportDayData(int DayMenuID, enum_OutputFileKind rOutputKind, OneMealMenuMaster oneMealMenuMaster,
			OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
		{
			// The day record is reloaded by ID, replacing whatever was passed in the
			// oneDayMenuData parameter.
			oneDayMenuData = OneDayMenuDataManager.GetItem(this.GroupCode, DayMenuID);

			FoodIngredientTomato foodIngredientTomato_Day = new FoodIngredientTomato();
			FoodIngredientAmino foodIngredientAmino_Day = new FoodIngredientAmino();
			FoodIngredientFatty foodIngredientFatty_Day = new FoodIngredientFatty();
			FoodIngredientCar foodIngredientCar_Day = new FoodIngredientCar();
			// This holds 31 food-group weights for the day. It is passed by ref to
			// SumOneItemSeibunData, together with the four component totals, and accumulates
			// across every item.
			double[] foodGroupWeight_Day = new double[31];

			// In the Seibun pre-pass, every item of every meal is summed into the day totals
			// before any meal is loaded, so the complete day totals already exist when they are
			// passed down.
			if (rOutputKind == enum_OutputFileKind.Seibun)
			{
				//食種(食事)の成分を合計する
				//本来なら下のLoadExportMealData内で食種の成分は合算してきたが、
				//食品の数が10万を超えたりするとExcelにコピーする時間が膨大になるために予め食種ごと合算することで
				//無駄な実行を回避するために食種(食品の食事)の成分の合算処理を追記した。

				foreach (OneMealMenuData mealData in OneMealMenuDataManager.GetList(DBService.GetGroupId(), oneDayMenuData))
				{
					//食事の小献立情報
					if (mealData != null)
					{
						// Items are listed through the meal master, which is looked up from the
						// meal's master ID.
						foreach (OneItemMenuData item in OneItemMenuDataManager.GetList(
							this.GroupCode, OneMealMenuMasterManager.GetItem(this.GroupCode, mealData.MealMenuMasterID)))
						{
							if (item != null)
							{
								// All items here are summed with the day's scrappage and
								// weight-change flags, not with each meal's own flags.
								SumOneItemSeibunData(this.GroupCode, oneDayMenuData.ScrappageFlag, oneDayMenuData.WeightchangeFlag, item.OneItemMenuMasterID,
									ref foodIngredientTomato_Day, ref foodIngredientAmino_Day, ref foodIngredientFatty_Day, ref foodIngredientCar_Day, ref foodGroupWeight_Day);
							}
						}
					}
				}
			}

			//食事の献立情報
			foreach (OneMealMenuData mealData in OneMealMenuDataManager.GetList(DBService.GetGroupId(), oneDayMenuData))
			{
				// In the second pass, meals whose master cannot be found are skipped. For other
				// output kinds, the day totals passed on still hold their freshly constructed
				// values.
				OneMealMenuMaster oneMealMenuMasterCsv = OneMealMenuMasterManager.GetItem(DBService.GetGroupId(), mealData.MealMenuMasterID);
				if (oneMealMenuMasterCsv != null)
				{ 
					LoadExportMealData(mealData.MealMenuMasterID, rOutputKind, oneMealMenuMasterCsv,
						mealData, oneDayMenuData, foodIngredientTomato_Day, foodIngredientAmino_Day
						, foodIngredientFatty_Day, foodIngredientCar_Day, foodGroupWeight_Day);
				}
			}
		}

		//食事データをエクスポート(ローカル用)
		public void LoadExportMealData(int MealMenuMasterID, enum_OutputFileKind rOutputKind
			, OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
		{
			// This overload is used when there is no day context: it passes null for all five
			// day-total arguments.
			LoadExportMealData(MealMenuMasterID, rOutputKind, oneMealMenuMaster, oneMealMenuData, oneDayMenuData, null, null, null, null, null);
		}

		//食事データをエクスポート
		public void LoadExportMealData(int MealMenuMasterID, enum_OutputFileKind rOutputKind, OneMealMenuMaster oneMealMenuMaster
			, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData
			, FoodIngredientTomato foodIngredientTomato_Day, FoodIngredientAmino foodIngredientAmino_Day, FoodIngredientFatty foodIngredientFatty_Day, FoodIngredientCar foodIngredientCar_Day
			, double[] foodGroupWeight_Day)
		{

			// The meal master is reloaded by ID, replacing the object passed in.
			oneMealMenuMaster = OneMealMenuMasterManager.GetItem(this.GroupCode, MealMenuMasterID);

			FoodIngredientTomato foodIngredientTomato_Meal = new FoodIngredientTomato();
			FoodIngredientAmino foodIngredientAmino_Meal = new FoodIngredientAmino();
			FoodIngredientFatty foodIngredientFatty_Meal = new FoodIngredientFatty();
			FoodIngredientCar foodIngredientCar_Meal = new FoodIngredientCar();
			double[] foodGroupWeight_Meal = new double[31];

			// The meal totals are created new on each call, so each meal's sum covers only its own
			// items and uses the meal's own scrappage and weight-change flags. The day totals, by
			// contrast, are shared across all meals.
			if (rOutputKind == enum_OutputFileKind.Seibun)
			{
				//献立(献立)の成分
				//本来なら下の小献立内で食種の成分は合算してきたが、
				//小献立の献立数が10万を超えたりするとExcelにコピーする時間が膨大になるために予め献立ごと合算することで
				//無駄な実行を回避するために献立(小献立の献立)の成分の合算処理を追記した。
				foreach (OneItemMenuData item in OneItemMenuDataManager.GetList(
					this.GroupCode, oneMealMenuMaster))
				{
					if (item != null)
					{
						SumOneItemSeibunData(this.GroupCode, oneMealMenuMaster.ScrappageFlag, oneMealMenuMaster.WeightchangeFlag, item.OneItemMenuMasterID,
							ref foodIngredientTomato_Meal, ref foodIngredientAmino_Meal, ref foodIngredientFatty_Meal, ref foodIngredientCar_Meal, ref foodGroupWeight_Meal);
					}
				}
			}
			//食事の小献立(ローカル用
			foreach (OneItemMenuData itemData in OneItemMenuDataManager.GetList(
				this.GroupCode, oneMealMenuMaster))
			{

				if (itemData != null)
				{
					// Each item is loaded with both levels of totals: the day totals, which may be
					// null when called through the local overload, and this meal's totals.
					LoadExportItemData(this.GroupCode, itemData.OneItemMenuMasterID, rOutputKind, oneMealMenuMaster, oneMealMenuData, oneDayMenuData
						, foodIngredientTomato_Day, foodIngredientAmino_Day, foodIngredientFatty_Day, foodIngredientCar_Day, foodGroupWeight_Day
						, foodIngredientTomato_Meal, foodIngredientAmino_Meal, foodIngredientFatty_Meal, foodIngredientCar_Meal, foodGroupWeight_Meal);
				}
			}
		}

		//エクセル出力用のテーブルをクリア
		public void CsvTableClear()
		{
			// Clear removes the rows but keeps the columns, so the next food-kind export reuses
			// the same table. It needs the table to exist, meaning LoadExportFoodKindData has
			// already created it.
			csvExportTable.Clear();
		}

		//小献立(ローカル用)
		public void LoadExportItemData(string pGroupCode, int OneItemMenuId, enum_OutputFileKind rOutputKind
			, OneMealMenuMaster oneMealMenuMaster, OneMealMenuData oneMealMenuData, OneDayMenuData oneDayMenuData)
		{
			// This overload supplies null for all ten total arguments, both day and meal, so the
			// item loader receives no precomputed sums.
			LoadExportItemData(pGroupCode, OneItemMenuId, rOutputKind, oneMealMenuMaster, oneMealMenuData, oneDayMenuData, null, null, null, null, null, null, null, null, null, null);
		}

	}

} //namespace
