/*
 * Builds a one-page nutrient printout for a single menu item on the form's Spread1 sheet, starting
 * from an Excel template. The print method reads which nutrients to show from the group's change
 * list, using up to eight flagged entries. It lists the starred rows of the supplied table as item
 * names and scales each material's quantity by its waste factor and the per-person share. It then
 * has the ingredient manager total the nutrients. SetEiyouChange walks the same change list in the
 * same order, so names, units and values line up slot by slot. ItemMaterialMasterTime separately
 * builds a material list from one table of a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using NutritionService.Classes;
using NutritionService.BLogic;
using NutritionService.BObject;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using NutritionControls.UserControlClasses;
namespace NutritionPrint.Forms
{
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// Loads the template, then writes the header, the item names, the selected nutrients and a
        /// fixed detail block, and finally deletes the template's spare rows. The materials inside
        /// oneItemMenuMaster are changed in place: each QuantityConsumed is multiplied by the waste
        /// factor and the per-person share. The caller therefore sees the scaled amounts
        /// afterwards, and a second call on the same object would scale them again.
        /// </summary>
        public void Pr献立栄養(int oneItemMenuMasterId, ref NutritionService.BObject.OneItemMenuMaster oneItemMenuMaster, ref
DataTable dataTable)
        {
            ExcelName = "献立栄養印刷.xlsx";
            SheetName = "献立栄養";
            // The template path combines the data root, the template90 folder and a "template_"
            // prefix on ExcelName, so changing ExcelName also changes which template file is
            // opened.
            string template = NutritionService.Classes.PathService.DataRoot() + "template90\\template_" + ExcelName;
            string tmpexcel = NutritionService.Classes.PathService.Temp() + "work" + '\\' + ExcelName;
            // Everything below writes into fixed row and column positions of this template's
            // layout, so the cell numbers in this method only hold for this template.
            Spread1.ActiveSheet.OpenExcel(template, 0);
            FrmSpClear();
            int i = 0;
            //FPようにデータをデータ抽出
            DataRow dataRowStep;
            // Counts item names per slot. Only slot 1 is filled by the starred-row scan below.
            int[] intcount = new int[5];
            // Names and units of the flagged nutrients, in change-list order. Slot n here pairs
            // with slot n of the array that SetEiyouChange returns.
            string[] EiYou_NAME = new string[8];
            string[] EiYou_UNIT = new string[8];
            double[] Denominator = new double[8];
            List<PrChange> prList = new List<PrChange>();
            List<int> chkList = new List<int>();
            // The order and PrKbn flags of this list decide which nutrients print and in which
            // order. SetEiyouChange walks this same list, which keeps the values aligned with
            // these names.
            prList = NutritionService.BLogic.PrChangeManager.GetList(NMService.isGroupId, "EiyouChange");
            //　印字栄養素の名称と単位をセーブ
            int a = 0;
            // Empty strings mark unused slots, so they print blank and the later != "" checks skip
            // their values. For example, with five flagged entries, slots 5 to 7 stay "" and get
            // no value.
            for (int n = 0; n < 8; n++)
            {
                EiYou_NAME[n] = "";
                EiYou_UNIT[n] = "";
            }
            // Only flagged entries take a slot, in list order. The arrays have eight slots, so at
            // most eight entries may be flagged.
            foreach (PrChange prC in prList)
            {
                if (prC.PrKbn == true)
                {
                    EiYou_NAME[a] = prC.EName;
                    EiYou_UNIT[a] = prC.UnitName;
                    a++;
                }
            }

            int[] totalRow = new int[5];
            int[] maxRow = new int[5] { 0, 9, 13, 12, 8 };
            int ii = 0, j, k;
            // Holds up to 200 item names per slot. Only slot 1 is used in this report.
            string[,] FoodGroupName1 = new string[5, 200];
            // Indexed as [slot, 1..8]. Column 0 is left unused, so column n holds the nth printed
            // nutrient.
            string[,] EiyouData = new string[5, 9];
            FoodIngredientAmino ingredientAmino = new FoodIngredientAmino();
            FoodIngredientFatty ingredientFatty = new FoodIngredientFatty();
            FoodIngredientTomato ingredientTomato = new FoodIngredientTomato();
            FoodIngredientCar ingredientCar = new FoodIngredientCar();
            // Per-person share. With NoOfPersons 4, person is 0.25, so a 200 g material counts as
            // 50 g. A count of one or less keeps the factor at 1, which also avoids dividing by
            // zero.
            double person = 1;
            if (oneItemMenuMaster.NoOfPersons > 1)
            {
                person = 1.0 / oneItemMenuMaster.NoOfPersons;
            }
            // These strings receive the output of GetVariousRate further down. Only eight of them
            // are printed.
            string NextQuantitys = String.Empty;
            string neEqQuantity = String.Empty;
            string neEqRates = String.Empty;
            string monoRates = String.Empty;
            string unsaturatedRate = String.Empty;
            string water_logicRates = String.Empty;
            string oilFatRates = String.Empty;
            string necessary_amountRates = String.Empty;
            string nondigestiveCarbohydrate = String.Empty;
            string saturationQuantitys = String.Empty;
            string monoRate = String.Empty;
            string linoleicAcidEqGross = String.Empty;
            string linolenicAcidEqGross = String.Empty;
            string monoStructureRates = String.Empty;

            i = 0;
            for (; i < dataTable.Rows.Count; i++)
            {
                dataRowStep = dataTable.Rows[i];
                // A row whose column 3 trims to "★" carries an item name in column 4, and all
                // other rows are skipped. Column 4 is cast directly to string, so a DBNull there
                // throws InvalidCastException.
                if (dataRowStep[3].ToString().Trim() == "★")
                {
                    FoodGroupName1[1, intcount[1]] = (string)dataRowStep[4];
                    intcount[1]++;
                }
                continue;
            }
            totalRow[1] = 12;
            totalRow[2] = 26;
            totalRow[3] = 39;
            totalRow[4] = 48;

            maxRow[1] = 9;
            maxRow[2] = 13;
            maxRow[3] = 12;
            maxRow[4] = 8;

            ii = 0;
            int time = 1;
            for (; time <= 4; time++)
            {
                if (intcount[time] > maxRow[time])
                {
                    // 時間ごとの食材数(intcount)から、時間ごとの空行数を算出し
                    // 出力の重複防止のためスキップ行を計算
                    for (j = intcount[time] - maxRow[time]; j > 0; j--)
                    {
                        totalRow[time] = totalRow[time];//時間ごとの行位置は表での決められた位置

                        ii = ii + 1;
                    }
                }
            }
            // The menu name goes to row 0, column 1, and the creation date goes to row 0, column
            // 41.
            Spread1.ActiveSheet.Cells[0, 1].Value = oneItemMenuMaster.Name.ToString();
            // In a custom format string, "/" is replaced by the current culture's date separator,
            // so the printed separator follows the machine's culture.
            Spread1.ActiveSheet.Cells[0, 41].Value = "献立日:" + oneItemMenuMaster.ItemCreationDate.ToString("yyyy/MM/dd");


            time = 1;              //ベクトル文字列出力
            // The loop runs only for slot 1.
            for (; time <= 1; time++)
            {
                // Blanks the template's row 2 header cells before the names are listed.
                Spread1.ActiveSheet.Cells[2, 1].Value = "";//時刻の出力
                Spread1.ActiveSheet.Cells[2, 2].Value = "";//食材の出力
                i = 3;
                // Names fill column 1 one per row from row 3 down. The Rows.Remove(12, 36) at the
                // end deletes rows 12 to 47, so only the first nine names (rows 3 to 11) stay on
                // the sheet. A tenth name, written at row 12, is removed.
                for (int r = 0; r < intcount[time]; r++)
                {
                    Spread1.ActiveSheet.Cells[i, 1].Value = FoodGroupName1[time, r];
                    i++;
                }
            }
            k = 1;
            // Scales every material before the nutrient totals are taken, so the totals reflect
            // edible, per-person amounts.
            foreach (OneItemMenuMeterialMaster item in oneItemMenuMaster.ObjOneItemMenuMeterialMaster)
            {
                double rate = 0;
                double scrappage = 0;
                double wightc = 0;
                // The rate and scrappage values come back through the ref arguments. The next line
                // derives the factor from them and from the menu's scrap and weight-change flags.
                wightc = FoodIngredientManager.GetScrappageRate(ref rate, ref scrappage, item.FoodNumber);
                wightc = CalcService.RetuCalc(oneItemMenuMaster.ScrapFlag, oneItemMenuMaster.WeightchangeFlag, rate, scrappage);
                // Both factors are plain multiplications, so their order does not matter. For
                // example, 100 g with a factor of 1.25 and 4 persons becomes 100 × 1.25 × 0.25 =
                // 31.25 g.
                item.QuantityConsumed = item.QuantityConsumed * wightc;
                item.QuantityConsumed = item.QuantityConsumed * person;
            }

            // Fills the four ref ingredient objects from the scaled materials. SetEiyouChange and
            // the vitamin and ratio cells below read ingredientTomato and ingredientFatty from
            // here, so this call must come after the scaling loop.
            NutritionService.BLogic.FoodIngredientManager.GetItems(oneItemMenuMaster.ObjOneItemMenuMeterialMaster, 1, ref ingredientTomato, ref ingredientFatty, ref ingredientAmino, ref ingredientCar);

            //変更された栄養素データを栄養素の配列にセット
            Denominator = SetEiyouChange(prList, ingredientTomato, ingredientFatty);

            // A value is stored only where its slot has a name, always in row k = 1. With three
            // flagged entries, EiyouData[1,1..3] get values and [1,4..8] stay null, which prints
            // as empty cells.
            if (EiYou_NAME[0] != "")
            {
                EiyouData[k, 1] = Denominator[0].ToString(); ;
            }
            if (EiYou_NAME[1] != "")
            {
                EiyouData[k, 2] = Denominator[1].ToString(); ;
            }
            if (EiYou_NAME[2] != "")
            {
                EiyouData[k, 3] = Denominator[2].ToString(); ;
            }
            if (EiYou_NAME[3] != "")
            {
                EiyouData[k, 4] = Denominator[3].ToString(); ;
            }
            if (EiYou_NAME[4] != "")
            {
                EiyouData[k, 5] = Denominator[4].ToString(); ;
            }
            if (EiYou_NAME[5] != "")
            {
                EiyouData[k, 6] = Denominator[5].ToString(); ;
            }
            if (EiYou_NAME[6] != "")
            {
                EiyouData[k, 7] = Denominator[6].ToString(); ;
            }
            if (EiYou_NAME[7] != "")
            {
                EiyouData[k, 8] = Denominator[7].ToString(); ;
            }

            time = 1;              //ベクトル文字列出力
            for (; time <= 1; time++)
            {
                i = 4;
                // Writes rows 3 to 10: n = 1 lands on row 3 and n = 8 on row 10. Values go to
                // column 44, names to column 32 and units to column 48. Names use n - 1 because
                // they are 0-based, while EiyouData columns start at 1.
                for (int n = 1; n <= 8; n++)
                {
                    Spread1.ActiveSheet.Cells[i - 1, 44].Value = EiyouData[time, n];//各品目での栄養素
                    Spread1.ActiveSheet.Cells[i - 1, 32].Value = EiYou_NAME[n - 1];//品目名称
                    Spread1.ActiveSheet.Cells[i - 1, 48].Value = EiYou_UNIT[n - 1];//単位
                    i++;
                }
            }

            // The detail block covers rows 48 to 55, one row per nutrient slot, with the name in
            // column 1 and the unit in column 16.
            i = 48;
            for (int n = 0; n < 8; n++)
            {
                Spread1.ActiveSheet.Cells[i + n, 1].Value = EiYou_NAME[n];//品目名称
                Spread1.ActiveSheet.Cells[i + n, 16].Value = EiYou_UNIT[n];//単位
            }
            //--------------------
            //総合計の栄養素を明細部分に出力
            //--------------------

            Denominator = SetEiyouChange(prList, ingredientTomato, ingredientFatty);

            if (EiYou_NAME[0] != "")
            {
                Spread1.ActiveSheet.Cells[i, 12].Value = Denominator[0].ToString();
            }
            if (EiYou_NAME[1] != "")
            {
                Spread1.ActiveSheet.Cells[i + 1, 12].Value = Denominator[1].ToString();;
            }
            if (EiYou_NAME[2] != "")
            {
                Spread1.ActiveSheet.Cells[i + 2, 12].Value = Denominator[2].ToString();;
            }
            if (EiYou_NAME[3] != "")
            {
                Spread1.ActiveSheet.Cells[i + 3, 12].Value = Denominator[3].ToString();;
            }
            if (EiYou_NAME[4] != "")
            {
                Spread1.ActiveSheet.Cells[i + 4, 12].Value = Denominator[4].ToString();;
            }
            if (EiYou_NAME[5] != "")
            {
                Spread1.ActiveSheet.Cells[i + 5, 12].Value = Denominator[5].ToString();;
            }
            if (EiYou_NAME[6] != "")
            {
                Spread1.ActiveSheet.Cells[i + 6, 12].Value = Denominator[6].ToString();;
            }
            if (EiYou_NAME[7] != "")
            {
                Spread1.ActiveSheet.Cells[i + 7, 12].Value = Denominator[7].ToString();;
            }
            // Six vitamin totals fill column 29, rows 48 to 53, rounded to fixed decimals (0, 2,
            // 2, 1, 0, 1) whatever nutrients are flagged.
            Spread1.ActiveSheet.Cells[i, 29].Value = MathService.Round(ingredientTomato.RetinolEquivalance, 0).ToString();
            Spread1.ActiveSheet.Cells[i + 1, 29].Value = MathService.Round(ingredientTomato.VitaminB1, 2).ToString();
            Spread1.ActiveSheet.Cells[i + 2, 29].Value = MathService.Round(ingredientTomato.VitaminB2, 2).ToString();
            Spread1.ActiveSheet.Cells[i + 3, 29].Value = MathService.Round(ingredientTomato.Niacin, 1).ToString();
            Spread1.ActiveSheet.Cells[i + 4, 29].Value = MathService.Round(ingredientTomato.VitaminC, 0).ToString();
            Spread1.ActiveSheet.Cells[i + 5, 29].Value = MathService.Round(ingredientTomato.VitaminD, 1).ToString();
            // Fills the ref strings from the two totals. The ref argument order differs from the
            // order printed below, so match the strings by name when changing either list.
            NutritionService.BLogic.FoodIngredientTomatoManager.GetVariousRate(ingredientTomato, ingredientFatty, ref NextQuantitys, ref saturationQuantitys, ref unsaturatedRate, ref monoRate, ref water_logicRates, ref oilFatRates, ref necessary_amountRates, ref nondigestiveCarbohydrate, ref monoRates, ref neEqQuantity, ref neEqRates, ref linoleicAcidEqGross, ref linolenicAcidEqGross, ref monoStructureRates);

            // Only eight of the returned strings are printed, one per row of the detail block in
            // column 47.
            Spread1.ActiveSheet.Cells[i, 47].Value = NextQuantitys;
            Spread1.ActiveSheet.Cells[i + 1, 47].Value = saturationQuantitys;
            Spread1.ActiveSheet.Cells[i + 2, 47].Value = monoRate;
            Spread1.ActiveSheet.Cells[i + 3, 47].Value = water_logicRates;
            Spread1.ActiveSheet.Cells[i + 4, 47].Value = oilFatRates;
            Spread1.ActiveSheet.Cells[i + 5, 47].Value = nondigestiveCarbohydrate;
            Spread1.ActiveSheet.Cells[i + 6, 47].Value = monoRates;
            Spread1.ActiveSheet.Cells[i + 7, 47].Value = neEqQuantity;

            // Trimming to 58 rows first drops anything the template held past row 57. Removing 36
            // rows from row 12 then deletes rows 12 to 47, so the detail block moves from rows
            // 48–55 up to rows 12–19 and the sheet ends with 22 rows.
            Spread1.ActiveSheet.RowCount = 58;
            Spread1.ActiveSheet.Rows.Remove(12, 36);
        }
        /// <summary>
        /// Returns eight rounded values, each in the slot of its flagged entry, so they line up
        /// with EiYou_NAME. Unflagged entries use no slot. Slots after the last flagged entry stay
        /// 0.
        /// </summary>
        private double[] SetEiyouChange(List<PrChange> pList, FoodIngredientTomato IngredientTomato, FoodIngredientFatty IngredientFatty)
        {
            double[] Denominator = new double[8];
            // The second argument of each Round call is the decimal count, as in the direct calls
            // in the print method. Here it is read from the same-named property of this default
            // instance.
            fintIngredientTomato defIngredientTomato = new fintIngredientTomato();
            int j = 0;
            foreach (PrChange prC in pList)
            {
                if (prC.PrKbn == true)
                {
                    // The slot index advances for every flagged entry. A flagged entry with an
                    // unmatched PrNo keeps its value slot at 0, so later values stay beside their names.
                    switch (prC.PrNo)
                    {
                        case (int)PrType.Calorie:
                            Denominator[j++] = MathService.Round(IngredientTomato.Calorie, defIngredientTomato.Calorie);
                            break;
                        case (int)PrType.CaloriekJ:
                            Denominator[j++] = MathService.Round(IngredientTomato.CaloriekJ, defIngredientTomato.CaloriekJ);
                            break;
                        case (int)PrType.Moisture:
                            Denominator[j++] = MathService.Round(IngredientTomato.Moisture, defIngredientTomato.Moisture);
                            break;
                        case (int)PrType.AminoAcidProtein:
                            Denominator[j++] = MathService.Round(IngredientTomato.AminoAcidProtein, defIngredientTomato.AminoAcidProtein);
                            break;
                        case (int)PrType.Protein:
                            Denominator[j++] = MathService.Round(IngredientTomato.Protein, defIngredientTomato.Protein);
                            break;
                        case (int)PrType.Triacylglycerol:
                            Denominator[j++] = MathService.Round(IngredientTomato.Triacylglycerol, defIngredientTomato.Triacylglycerol);
                            break;
                        case (int)PrType.Cholestrol:
                            Denominator[j++] = MathService.Round(IngredientTomato.Cholestrol, defIngredientTomato.Cholestrol);
                            break;
                        case (int)PrType.Fat:
                            Denominator[j++] = MathService.Round(IngredientTomato.Fat, defIngredientTomato.Fat);
                            break;
                        // This is the only case that reads the fatty-acid totals. Its decimal
                        // count still comes from the default instance above.
                        case (int)PrType.FattyAcidSaturation:
                            Denominator[j++] = MathService.Round(IngredientFatty.FattyAcidSaturation, defIngredientTomato.FattyAcidSaturation);
                            break;
                        case (int)PrType.Choavlm:
                            Denominator[j++] = MathService.Round(IngredientTomato.Choavlm, defIngredientTomato.Choavlm);
                            break;
                        case (int)PrType.Situryoutansui:
                            Denominator[j++] = MathService.Round(IngredientTomato.Situryoutansui, defIngredientTomato.Situryoutansui);
                            break;
                        case (int)PrType.Sasihikitansui:
                            Denominator[j++] = MathService.Round(IngredientTomato.Sasihikitansui, defIngredientTomato.Sasihikitansui);
                            break;
                        case (int)PrType.DietaryFiberGross:
                            Denominator[j++] = MathService.Round(IngredientTomato.DietaryFiberGross, defIngredientTomato.DietaryFiberGross);
                            break;
                        case (int)PrType.Toualc:
                            Denominator[j++] = MathService.Round(IngredientTomato.Toualc, defIngredientTomato.Toualc);
                            break;
                        case (int)PrType.Calcium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Calcium, defIngredientTomato.Calcium);
                            break;
                        case (int)PrType.Oa:
                            Denominator[j++] = MathService.Round(IngredientTomato.Oa, defIngredientTomato.Oa);
                            break;
                        case (int)PrType.Sugariness:
                            Denominator[j++] = MathService.Round(IngredientTomato.Sugariness, defIngredientTomato.Sugariness);
                            break;
                        case (int)PrType.Ash:
                            Denominator[j++] = MathService.Round(IngredientTomato.Ash, defIngredientTomato.Ash);
                            break;
                        case (int)PrType.Sodium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Sodium, defIngredientTomato.Sodium);
                            break;
                        case (int)PrType.Carbohydrate:
                            Denominator[j++] = MathService.Round(IngredientTomato.Carbohydrate, defIngredientTomato.Carbohydrate);
                            break;
                        case (int)PrType.Potassium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Potassium, defIngredientTomato.Potassium);
                            break;
                        case (int)PrType.Magnesium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Magnesium, defIngredientTomato.Magnesium);
                            break;
                        case (int)PrType.Phosphorus:
                            Denominator[j++] = MathService.Round(IngredientTomato.Phosphorus, defIngredientTomato.Phosphorus);
                            break;
                        case (int)PrType.Iron:
                            Denominator[j++] = MathService.Round(IngredientTomato.Iron, defIngredientTomato.Iron);
                            break;
                        case (int)PrType.Zinc:
                            Denominator[j++] = MathService.Round(IngredientTomato.Zinc, defIngredientTomato.Zinc);
                            break;
                        case (int)PrType.Copper:
                            Denominator[j++] = MathService.Round(IngredientTomato.Copper, defIngredientTomato.Copper);
                            break;
                        case (int)PrType.Manganese:
                            Denominator[j++] = MathService.Round(IngredientTomato.Manganese, defIngredientTomato.Manganese);
                            break;
                        case (int)PrType.Iodine:
                            Denominator[j++] = MathService.Round(IngredientTomato.Iodine, defIngredientTomato.Iodine);
                            break;
                        case (int)PrType.Selenium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Selenium, defIngredientTomato.Selenium);
                            break;
                        case (int)PrType.Chromium:
                            Denominator[j++] = MathService.Round(IngredientTomato.Chromium, defIngredientTomato.Chromium);
                            break;
                        case (int)PrType.Moriputen:
                            Denominator[j++] = MathService.Round(IngredientTomato.Moriputen, defIngredientTomato.Moriputen);
                            break;
                        case (int)PrType.Retinol:
                            Denominator[j++] = MathService.Round(IngredientTomato.Retinol, defIngredientTomato.Retinol);
                            break;
                        case (int)PrType.CarotinAlpha:
                            Denominator[j++] = MathService.Round(IngredientTomato.CarotinAlpha, defIngredientTomato.CarotinAlpha);
                            break;
                        case (int)PrType.CarotinBeta:
                            Denominator[j++] = MathService.Round(IngredientTomato.CarotinBeta, defIngredientTomato.CarotinBeta);
                            break;
                        case (int)PrType.Criptokisantin:
                            Denominator[j++] = MathService.Round(IngredientTomato.Criptokisantin, defIngredientTomato.Criptokisantin);
                            break;
                        case (int)PrType.BetaCarotinEquivalence:
                            Denominator[j++] = MathService.Round(IngredientTomato.BetaCarotinEquivalence, defIngredientTomato.BetaCarotinEquivalence);
                            break;
                        case (int)PrType.RetinolEquivalance:
                            Denominator[j++] = MathService.Round(IngredientTomato.RetinolEquivalance, defIngredientTomato.RetinolEquivalance);
                            break;
                        case (int)PrType.VitaminD:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminD, defIngredientTomato.VitaminD);
                            break;
                        case (int)PrType.TocopherolAlpha:
                            Denominator[j++] = MathService.Round(IngredientTomato.TocopherolAlpha, defIngredientTomato.TocopherolAlpha);
                            break;
                        case (int)PrType.TocopherolBeta:
                            Denominator[j++] = MathService.Round(IngredientTomato.TocopherolBeta, defIngredientTomato.TocopherolBeta);
                            break;
                        case (int)PrType.TocopherolGamma:
                            Denominator[j++] = MathService.Round(IngredientTomato.TocopherolGamma, defIngredientTomato.TocopherolGamma);
                            break;
                        case (int)PrType.TocopherolDelta:
                            Denominator[j++] = MathService.Round(IngredientTomato.TocopherolDelta, defIngredientTomato.TocopherolDelta);
                            break;
                        case (int)PrType.VitaminK:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminK, defIngredientTomato.VitaminK);
                            break;
                        case (int)PrType.VitaminB1:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminB1, defIngredientTomato.VitaminB1);
                            break;
                        case (int)PrType.VitaminB2:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminB2, defIngredientTomato.VitaminB2);
                            break;
                        case (int)PrType.Niacin:
                            Denominator[j++] = MathService.Round(IngredientTomato.Niacin, defIngredientTomato.Niacin);
                            break;
                        case (int)PrType.NiacinEquivalent:
                            Denominator[j++] = MathService.Round(IngredientTomato.NiacinEquivalent, defIngredientTomato.NiacinEquivalent);
                            break;
                        case (int)PrType.VitaminB6:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminB6, defIngredientTomato.VitaminB6);
                            break;
                        case (int)PrType.VitaminB12:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminB12, defIngredientTomato.VitaminB12);
                            break;
                        case (int)PrType.FolicAcid:
                            Denominator[j++] = MathService.Round(IngredientTomato.FolicAcid, defIngredientTomato.FolicAcid);
                            break;
                        case (int)PrType.PantothenicAcid:
                            Denominator[j++] = MathService.Round(IngredientTomato.PantothenicAcid, defIngredientTomato.PantothenicAcid);
                            break;
                        case (int)PrType.Piochin:
                            Denominator[j++] = MathService.Round(IngredientTomato.Piochin, defIngredientTomato.Piochin);
                            break;
                        case (int)PrType.VitaminC:
                            Denominator[j++] = MathService.Round(IngredientTomato.VitaminC, defIngredientTomato.VitaminC);
                            break;
                        case (int)PrType.Alc:
                            Denominator[j++] = MathService.Round(IngredientTomato.Alc, defIngredientTomato.Alc);
                            break;
                        case (int)PrType.SaltSuitableQuantity:
                            Denominator[j++] = MathService.Round(IngredientTomato.SaltSuitableQuantity, defIngredientTomato.SaltSuitableQuantity);
                            break;
                        default:
                            j++;
                            break;
                    }
                }
            }
            // The caller hides zero-valued spare slots by checking whether the matching name is
            // empty.
            return Denominator;
        }
        /// <summary>
        /// Builds a material list from the table at index timeID of the DataSet, copying only the
        /// food number and the stored amount, without scaling.
        /// </summary>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds)
        {
            List<OneItemMenuMeterialMaster> ItemMeterialMaster = new List<OneItemMenuMeterialMaster>();
            DataTable dt = null;
            dt = ds.Tables[timeID];
            // The loop starts at row 1, so row 0 of the table is never read.
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                // Convert.ToString turns DBNull into "", so rows with a null food number are
                // skipped like empty ones. Rows holding ITEM_MENU_NAME_STAR are skipped as well.
                if (Convert.ToString(dt.Rows[i]["FoodNumber"]) != "" && Convert.ToString(dt.Rows[i]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    OneItemMenuMeterialMaster item = new OneItemMenuMeterialMaster();
                    item.FoodNumber = Convert.ToString(dt.Rows[i]["FoodNumber"]);
                    double Quant = 0;
                    Quant = Convert.ToDouble(dt.Rows[i]["QuantityConsumed"]);
                    item.QuantityConsumed = Quant;
                    ItemMeterialMaster.Add(item);
                }
            }
            // The list is empty when no row passes the filter.
            return ItemMeterialMaster;
        }
    }
}
