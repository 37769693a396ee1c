/*
 * Fills a graph sheet and three food-group sheets of an Excel workbook through Office interop, one
 * row or column per entry of the food-group list. The nutrition-table method builds per-day usage
 * and nutrient amounts in memory by dividing totals by the entry count of listMenuID. It writes
 * them in one block where group i sits in row 8+i, adds a SUM row, and writes weighted-average
 * formulas on a second sheet that divide each nutrient by the per-day usage. The graph method's
 * formulas read column 5 of that same table, so the two depend on a shared row layout. Whenever
 * DelFlg is 0, each method deletes the unused template rows or columns with an upward shift, so
 * totals sit right under the last group.
 */
using System;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using NutritionService.Classes;
using NutritionService.BObject;

namespace NutritionStatistics.StatisticsToolClasses
{
    /// <summary>
    /// 統計ツールのマネージャークラスです
    /// 時間軸与したEXCEL設定に対応　2021/02/17
    /// 食品群別摂取量グラフ　２行目の空白行を削除
    /// 食品群別栄養量集計表　１行２列の空欄によるエラーから修正
    /// </summary>
    public partial class StatisticsToolManager : IDisposable
    {
        #region 食品群別摂取量グラフ

        /// <summary>
        /// Lays out one column per food group from column 3, in rows 42 to 46: number, name,
        /// target, actual amount and ratio. For example, the third group (i = 2) goes in column 5.
        /// Its row-45 formula reads row 10, column 5 of 食品群別栄養量表, where the nutrition-table method
        /// puts that group's per-day usage.
        /// </summary>
        private void Sf_食品群別摂取量グラフ出力(List<FoodKbnMokuhyo> FoodKbnMokuhyoList, DateTime rDay1, DateTime rDay2)
        {
            // The period bounds go into fixed cells of row 3 of the graph template.
            pv_食品群別摂取量グラフ.Cells[3, 16] = rDay1;
            pv_食品群別摂取量グラフ.Cells[3, 20] = rDay2;

            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                pv_食品群別摂取量グラフ.Cells[42, i + 3] = (i + 1);
                pv_食品群別摂取量グラフ.Cells[43, i + 3] = FoodKbnMokuhyoList[i].FoodKbnName;
                pv_食品群別摂取量グラフ.Cells[44, i + 3] = FoodKbnMokuhyoList[i].Mokuhyo;

                // The range runs from one address to the same address, so it is a single cell.
                // Column 5 of the nutrition table holds total usage divided by the day count, and
                // here it is rounded to one decimal place.
                pv_食品群別摂取量グラフ.Range[DBService.setExcel(45, i + 3) + ":" + DBService.setExcel(45, i + 3)].Formula = "=ROUND(食品群別栄養量表!" + DBService.setExcel(8 + i, 5) + ",1)";
                // The IF on the target cell makes Excel show 0 instead of a #DIV/0! error when the
                // target is 0 or empty. Example: a target of 300 and an actual of 240 give 0.8.
                pv_食品群別摂取量グラフ.Range[DBService.setExcel(46, i + 3) + ":" + DBService.setExcel(46, i + 3)].Formula = "=IF(" + DBService.setExcel(44, i + 3) + "," + DBService.setExcel(45, i + 3) + "/" + DBService.setExcel(44, i + 3) + ",0)";
            }

            // The template has room for 100 group columns, columns 3 through 102 (3 + 99). With
            // fewer groups and DelFlg at 0, the cells from the first unused column through column
            // 102 are deleted in rows 42–46 only, and the cells below shift up. Example: 12 groups
            // delete columns 15–102. At 100 or more groups nothing is deleted.
            if (FoodKbnMokuhyoList.Count < 100) //２行目の削除追加
            {
                if(DelFlg ==0) pv_食品群別摂取量グラフ.Range[DBService.setExcel(42, FoodKbnMokuhyoList.Count + 3) + ":" + DBService.setExcel(46, 102)].Delete(XlDeleteShiftDirection.xlShiftUp);
            }
        }
        #endregion

        #region 食品群別栄養量集計表

        /// <summary>
        /// Builds per-group, per-day amounts in a buffer, writes them to the nutrition table with
        /// one Value2 assignment, and fills the weighted-average sheet with formulas that point
        /// back at that table. Every array is indexed by group position, so each needs at least
        /// FoodKbnMokuhyoList.Count elements or an IndexOutOfRangeException follows. Sugariness is
        /// written back into the caller's rFoodIngredientTomato elements.
        /// </summary>
        private void Sf_食品群別栄養量表出力(List<FoodKbnMokuhyo> FoodKbnMokuhyoList, double[] r使用量_All, FoodIngredientTomato[] rFoodIngredientTomato, FoodIngredientFatty[] rFoodIngredientFatty, FoodIngredientAmino[] rFoodIngredientAmino, FoodIngredientCar[] rFoodIngredientCar, DateTime rDay1, DateTime rDay2)
        {
            // Buffer index k lands in sheet column k+4. Index 0 (total usage) goes to column 4,
            // index 1 (per-day usage) to column 5, and indexes 2–192 (per-day nutrients) to
            // columns 6–196. A new double array starts at zero, so indexes 59–192 stay 0 unless
            // TagetPr is positive, and indexes 193 and 194 are never assigned.
            double[,] dblbuff栄養量 = new double[FoodKbnMokuhyoList.Count, 195];

            // Every per-day value is divided by this count. The division is on doubles, so a count
            // of zero gives Infinity or NaN in the cells instead of an exception.
            int days = listMenuID.Count;

            // Number of formula columns for the composition sheet, starting at column 4 (through
            // column 194); the SUM row covers two more columns, through column 196.
            int yoko = 191;

            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                // Group i goes in row i+8, with its number in column 2 and its name in column 3.
                // This is the same row mapping the graph formulas and the weighted-average
                // formulas rely on.
                pv_食品群別栄養量集計表.Cells[i + 8, 2] = (i + 1);
                pv_食品群別栄養量集計表.Cells[i + 8, 3] = FoodKbnMokuhyoList[i].FoodKbnName;
            }
            // The template rows from just below the last group through row 100, columns 1–256, are
            // removed before the SUM row is written, so the total lands directly under the data.
            // Example: 20 groups delete rows 28–100, and the SUM row goes in row 28.
            if (DelFlg == 0) pv_食品群別栄養量集計表.Range[DBService.setExcel(FoodKbnMokuhyoList.Count + 8, 1) + ":" + DBService.setExcel(100, 256)].Delete(XlDeleteShiftDirection.xlShiftUp);  //超出部分を削除

            // yoko + 2 gives 193 columns, 4 through 196, the same width as the bulk write at the
            // end. The totals therefore cover total usage, per-day usage and every nutrient
            // column. Strings beginning with '=' are entered by Excel as formulas.
            for (int j = 0; j < yoko + 2; j++)     //計算式出力
            {
                pv_食品群別栄養量集計表.Cells[FoodKbnMokuhyoList.Count + 8, j + 4] = "=SUM(" + DBService.setExcel(8, j + 4) + ":" + DBService.setExcel(FoodKbnMokuhyoList.Count + 7, j + 4) + ")";
            }


            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)     // 栄養量
            {
                // Index 0 keeps the raw total and is the only value here not divided by the day
                // count. Index 1 is the per-day usage that the graph and weighted-average formulas
                // divide by.
                dblbuff栄養量[i, 0] = r使用量_All[i];
                dblbuff栄養量[i, 1] = r使用量_All[i] / days;
                // Derived before index 15 uses it: carbohydrate minus total dietary fiber. For
                // example, 60 − 5 gives 55. The value is stored back into the caller's array
                // element, overwriting what it held.
                rFoodIngredientTomato[i].Sugariness = rFoodIngredientTomato[i].Carbohydrate - rFoodIngredientTomato[i].DietaryFiberGross;


                dblbuff栄養量[i, 2] = rFoodIngredientTomato[i].Calorie / days;
                dblbuff栄養量[i, 3] = rFoodIngredientTomato[i].CaloriekJ / days;
                dblbuff栄養量[i, 4] = rFoodIngredientTomato[i].Moisture / days;
                dblbuff栄養量[i, 5] = rFoodIngredientTomato[i].Protein / days;
                dblbuff栄養量[i, 6] = rFoodIngredientTomato[i].AminoAcidProtein / days;
                dblbuff栄養量[i, 7] = rFoodIngredientTomato[i].Fat / days;
                dblbuff栄養量[i, 8] = rFoodIngredientTomato[i].Triacylglycerol / days;
                dblbuff栄養量[i, 9] = rFoodIngredientFatty[i].FattyAcidSaturation / days;
                dblbuff栄養量[i, 10] = rFoodIngredientFatty[i].FattyAcidMonobalency / days;
                dblbuff栄養量[i, 11] = rFoodIngredientFatty[i].FattyAcidPolyvalence / days;
                dblbuff栄養量[i, 12] = rFoodIngredientTomato[i].Cholestrol / days;
                dblbuff栄養量[i, 13] = rFoodIngredientTomato[i].Carbohydrate / days;
                dblbuff栄養量[i, 14] = rFoodIngredientTomato[i].Choavlm / days;
                dblbuff栄養量[i, 15] = rFoodIngredientTomato[i].Sugariness / days;
                dblbuff栄養量[i, 16] = rFoodIngredientTomato[i].HighDietaryFiberWaterSolubility / days;
                dblbuff栄養量[i, 17] = rFoodIngredientTomato[i].LowDietaryFiberWaterSolubility / days;
                dblbuff栄養量[i, 18] = rFoodIngredientTomato[i].DietaryFiberInsolubility / days;
                dblbuff栄養量[i, 19] = rFoodIngredientTomato[i].DietaryFiberGross / days;
                dblbuff栄養量[i, 20] = rFoodIngredientTomato[i].Ash / days;
                dblbuff栄養量[i, 21] = rFoodIngredientTomato[i].Sodium / days;
                dblbuff栄養量[i, 22] = rFoodIngredientTomato[i].Potassium / days;
                dblbuff栄養量[i, 23] = rFoodIngredientTomato[i].Calcium / days;
                dblbuff栄養量[i, 24] = rFoodIngredientTomato[i].Magnesium / days;
                dblbuff栄養量[i, 25] = rFoodIngredientTomato[i].Phosphorus / days;
                dblbuff栄養量[i, 26] = rFoodIngredientTomato[i].Iron / days;
                dblbuff栄養量[i, 27] = rFoodIngredientTomato[i].Zinc / days;
                dblbuff栄養量[i, 28] = rFoodIngredientTomato[i].Copper / days;
                dblbuff栄養量[i, 29] = rFoodIngredientTomato[i].Manganese / days;
                dblbuff栄養量[i, 30] = rFoodIngredientTomato[i].Iodine / days;
                dblbuff栄養量[i, 31] = rFoodIngredientTomato[i].Selenium / days;
                dblbuff栄養量[i, 32] = rFoodIngredientTomato[i].Chromium / days;
                dblbuff栄養量[i, 33] = rFoodIngredientTomato[i].Moriputen / days;
                dblbuff栄養量[i, 34] = rFoodIngredientTomato[i].CarotinAlpha / days;
                dblbuff栄養量[i, 35] = rFoodIngredientTomato[i].CarotinBeta / days;
                dblbuff栄養量[i, 36] = rFoodIngredientTomato[i].Criptokisantin / days;
                dblbuff栄養量[i, 37] = rFoodIngredientTomato[i].BetaCarotinEquivalence / days;
                dblbuff栄養量[i, 38] = rFoodIngredientTomato[i].Retinol / days;
                dblbuff栄養量[i, 39] = rFoodIngredientTomato[i].Carotin / days;
                dblbuff栄養量[i, 40] = rFoodIngredientTomato[i].RetinolEquivalance / days;
                dblbuff栄養量[i, 41] = rFoodIngredientTomato[i].VitaminD / days;
                dblbuff栄養量[i, 42] = rFoodIngredientTomato[i].TocopherolAlpha / days;
                dblbuff栄養量[i, 43] = rFoodIngredientTomato[i].TocopherolBeta / days;
                dblbuff栄養量[i, 44] = rFoodIngredientTomato[i].TocopherolGamma / days;
                dblbuff栄養量[i, 45] = rFoodIngredientTomato[i].TocopherolDelta / days;
                dblbuff栄養量[i, 46] = rFoodIngredientTomato[i].VitaminE / days;
                dblbuff栄養量[i, 47] = rFoodIngredientTomato[i].VitaminK / days;
                dblbuff栄養量[i, 48] = rFoodIngredientTomato[i].VitaminB1 / days;
                dblbuff栄養量[i, 49] = rFoodIngredientTomato[i].VitaminB2 / days;
                dblbuff栄養量[i, 50] = rFoodIngredientTomato[i].Niacin / days;
                dblbuff栄養量[i, 51] = rFoodIngredientTomato[i].NiacinEquivalent / days;
                dblbuff栄養量[i, 52] = rFoodIngredientTomato[i].VitaminB6 / days;
                dblbuff栄養量[i, 53] = rFoodIngredientTomato[i].VitaminB12 / days;
                dblbuff栄養量[i, 54] = rFoodIngredientTomato[i].FolicAcid / days;
                dblbuff栄養量[i, 55] = rFoodIngredientTomato[i].PantothenicAcid / days;
                dblbuff栄養量[i, 56] = rFoodIngredientTomato[i].Piochin / days;
                dblbuff栄養量[i, 57] = rFoodIngredientTomato[i].VitaminC / days;
                dblbuff栄養量[i, 58] = rFoodIngredientTomato[i].SaltSuitableQuantity / days;

                // Indexes 59–192 are filled only when TagetPr is greater than zero. Otherwise the
                // bulk write puts zeros into sheet columns 63–196 for every group.
                if (TagetPr > 0)  //日本食品標準成分表 
                {


                    dblbuff栄養量[i, 59] = rFoodIngredientTomato[i].Alc / days;
                    dblbuff栄養量[i, 60] = rFoodIngredientTomato[i].Nitra / days;
                    dblbuff栄養量[i, 61] = rFoodIngredientTomato[i].Thebrn / days;
                    dblbuff栄養量[i, 62] = rFoodIngredientTomato[i].Caffn / days;
                    dblbuff栄養量[i, 63] = rFoodIngredientTomato[i].Tan / days;
                    dblbuff栄養量[i, 64] = rFoodIngredientTomato[i].Polyphent / days;
                    dblbuff栄養量[i, 65] = rFoodIngredientTomato[i].Aceac / days;
                    dblbuff栄養量[i, 66] = rFoodIngredientTomato[i].CookingOil / days;
                    dblbuff栄養量[i, 67] = rFoodIngredientTomato[i].Oa / days;

                    dblbuff栄養量[i, 68] = rFoodIngredientAmino[i].Moisture / days;
                    dblbuff栄養量[i, 69] = rFoodIngredientAmino[i].Protein / days;
                    dblbuff栄養量[i, 70] = rFoodIngredientAmino[i].AminoAcidProtein / days;

                    dblbuff栄養量[i, 71] = rFoodIngredientAmino[i].Isoleucine / days;
                    dblbuff栄養量[i, 72] = rFoodIngredientAmino[i].Leucine / days;
                    dblbuff栄養量[i, 73] = rFoodIngredientAmino[i].Lysine / days;
                    dblbuff栄養量[i, 74] = rFoodIngredientAmino[i].Methionine / days;
                    dblbuff栄養量[i, 75] = rFoodIngredientAmino[i].Cysteine / days;
                    dblbuff栄養量[i, 76] = rFoodIngredientAmino[i].Phenylalanine / days;
                    dblbuff栄養量[i, 77] = rFoodIngredientAmino[i].Thyrosin / days;
                    dblbuff栄養量[i, 78] = rFoodIngredientAmino[i].Threonine / days;
                    dblbuff栄養量[i, 79] = rFoodIngredientAmino[i].Triptophan / days;
                    dblbuff栄養量[i, 80] = rFoodIngredientAmino[i].Valine / days;
                    dblbuff栄養量[i, 81] = rFoodIngredientAmino[i].Histidine / days;
                    dblbuff栄養量[i, 82] = rFoodIngredientAmino[i].Arginine / days;
                    dblbuff栄養量[i, 83] = rFoodIngredientAmino[i].Alanine / days;
                    dblbuff栄養量[i, 84] = rFoodIngredientAmino[i].AsparticAcid / days;
                    dblbuff栄養量[i, 85] = rFoodIngredientAmino[i].GlutamicAcid / days;
                    dblbuff栄養量[i, 86] = rFoodIngredientAmino[i].Glycine / days;
                    dblbuff栄養量[i, 87] = rFoodIngredientAmino[i].Proline / days;
                    dblbuff栄養量[i, 88] = rFoodIngredientAmino[i].Ceric / days;
                    dblbuff栄養量[i, 89] = rFoodIngredientAmino[i].Hydroxyproline / days;

                    // Grouped amino-acid sums are taken from the raw values and then divided by
                    // the day count like the rest. Example: valine 2 + leucine 3 + isoleucine 1.5
                    // = 6.5, and over 5 days that gives 1.3.
                    double ryo1 = rFoodIngredientAmino[i].Valine + rFoodIngredientAmino[i].Leucine + rFoodIngredientAmino[i].Isoleucine;
                    double ryo2 = rFoodIngredientAmino[i].Phenylalanine + rFoodIngredientAmino[i].Thyrosin;
                    double ryo3 = rFoodIngredientAmino[i].Methionine + rFoodIngredientAmino[i].Cysteine;

                    dblbuff栄養量[i, 90] = ryo1 / days;
                    dblbuff栄養量[i, 91] = ryo2 / days;
                    dblbuff栄養量[i, 92] = ryo3 / days;
                    dblbuff栄養量[i, 93] = rFoodIngredientAmino[i].AminoAcidTotal / days;
                    dblbuff栄養量[i, 94] = rFoodIngredientAmino[i].Ammonia / days;
                    dblbuff栄養量[i, 95] = rFoodIngredientAmino[i].SurplusAmmonia / days;

                    dblbuff栄養量[i, 96] = rFoodIngredientAmino[i].Moisture / days;

                    dblbuff栄養量[i, 97] = rFoodIngredientTomato[i].Fat / days;
                    dblbuff栄養量[i, 98] = rFoodIngredientTomato[i].Triacylglycerol / days;
                    dblbuff栄養量[i, 99] = rFoodIngredientFatty[i].FattyTotal / days;
                    dblbuff栄養量[i, 100] = rFoodIngredientFatty[i].FattyAcidSaturation / days;
                    dblbuff栄養量[i, 101] = rFoodIngredientFatty[i].FattyAcidMonobalency / days;
                    dblbuff栄養量[i, 102] = rFoodIngredientFatty[i].FattyAcidPolyvalence / days;
                    dblbuff栄養量[i, 103] = rFoodIngredientFatty[i].N3polyvalent / days;
                    dblbuff栄養量[i, 104] = rFoodIngredientFatty[i].N6polyvalent / days;

                    dblbuff栄養量[i, 105] = rFoodIngredientFatty[i].ButyricAcid / days;
                    dblbuff栄養量[i, 106] = rFoodIngredientFatty[i].HexanoicAcid / days;
                    dblbuff栄養量[i, 107] = rFoodIngredientFatty[i].HeptanoicAcid / days;
                    dblbuff栄養量[i, 108] = rFoodIngredientFatty[i].OctanoicAcid / days;
                    dblbuff栄養量[i, 109] = rFoodIngredientFatty[i].DecanoicAcid / days;
                    dblbuff栄養量[i, 110] = rFoodIngredientFatty[i].LauricAcid / days;
                    dblbuff栄養量[i, 111] = rFoodIngredientFatty[i].TridecanoicAcid / days;
                    dblbuff栄養量[i, 112] = rFoodIngredientFatty[i].MyristicAcid / days;
                    dblbuff栄養量[i, 113] = rFoodIngredientFatty[i].PentaDecanoicAcid / days;
                    dblbuff栄養量[i, 114] = rFoodIngredientFatty[i].Ant150 / days;
                    dblbuff栄養量[i, 115] = rFoodIngredientFatty[i].PalmiticAcid / days;
                    dblbuff栄養量[i, 116] = rFoodIngredientFatty[i].Iso160 / days;
                    dblbuff栄養量[i, 117] = rFoodIngredientFatty[i].HeptadecanoicAcid / days;
                    dblbuff栄養量[i, 118] = rFoodIngredientFatty[i].Ant170 / days;
                    dblbuff栄養量[i, 119] = rFoodIngredientFatty[i].StearicAcid / days;
                    dblbuff栄養量[i, 120] = rFoodIngredientFatty[i].ArachicAcid / days;
                    dblbuff栄養量[i, 121] = rFoodIngredientFatty[i].BehenicAcid / days;
                    dblbuff栄養量[i, 122] = rFoodIngredientFatty[i].LignocericAcid / days;
                    dblbuff栄養量[i, 123] = rFoodIngredientFatty[i].DecenoicAcid / days;
                    dblbuff栄養量[i, 124] = rFoodIngredientFatty[i].MyristoleicAcid / days;
                    dblbuff栄養量[i, 125] = rFoodIngredientFatty[i].PentaDecenoicAcid / days;
                    dblbuff栄養量[i, 126] = rFoodIngredientFatty[i].PalmetoleicAcid / days;
                    dblbuff栄養量[i, 127] = rFoodIngredientFatty[i].HeptadecenoicAcid / days;
                    dblbuff栄養量[i, 128] = rFoodIngredientFatty[i].F18D1Total / days;
                    dblbuff栄養量[i, 129] = rFoodIngredientFatty[i].OleicAcid / days;
                    dblbuff栄養量[i, 130] = rFoodIngredientFatty[i].Shisubakusen / days;
                    dblbuff栄養量[i, 131] = rFoodIngredientFatty[i].IcosenoicAcid / days;
                    dblbuff栄養量[i, 132] = rFoodIngredientFatty[i].DocosenoicAcid / days;
                    dblbuff栄養量[i, 133] = rFoodIngredientFatty[i].TetracosenoicAcid / days;
                    dblbuff栄養量[i, 134] = rFoodIngredientFatty[i].HexadecadienoicAcid / days;
                    dblbuff栄養量[i, 135] = rFoodIngredientFatty[i].Hexadecatrienoicacid / days;
                    dblbuff栄養量[i, 136] = rFoodIngredientFatty[i].HexadecatetraenoicAcid / days;
                    dblbuff栄養量[i, 137] = rFoodIngredientFatty[i].Heputadekajien / days;
                    dblbuff栄養量[i, 138] = rFoodIngredientFatty[i].Octadecadienoic / days;
                    dblbuff栄養量[i, 139] = rFoodIngredientFatty[i].LinoleicAcid / days;
                    dblbuff栄養量[i, 140] = rFoodIngredientFatty[i].Octadecatrienoate / days;
                    dblbuff栄養量[i, 141] = rFoodIngredientFatty[i].Linolenicacid / days;
                    dblbuff栄養量[i, 142] = rFoodIngredientFatty[i].LignocericAcid / days;
                    dblbuff栄養量[i, 143] = rFoodIngredientFatty[i].ylinolenicAcid / days;
                    dblbuff栄養量[i, 144] = rFoodIngredientFatty[i].OctadecatetraenoicAcid / days;
                    dblbuff栄養量[i, 145] = rFoodIngredientFatty[i].IcosadienoicAcid / days;
                    dblbuff栄養量[i, 146] = rFoodIngredientFatty[i].IcosatrienoicAcidn6 / days;
                    dblbuff栄養量[i, 147] = rFoodIngredientFatty[i].IcosatrienoicAcidn3 / days;
                    dblbuff栄養量[i, 148] = rFoodIngredientFatty[i].IcosatetraenoicAcid / days;
                    dblbuff栄養量[i, 149] = rFoodIngredientFatty[i].ArachidonicAcid / days;
                    dblbuff栄養量[i, 150] = rFoodIngredientFatty[i].IcosapentaenoicAcid / days;
                    dblbuff栄養量[i, 151] = rFoodIngredientFatty[i].HenicosapentaenoicAcidn3 / days;
                    dblbuff栄養量[i, 152] = rFoodIngredientFatty[i].DocosadienoicAcid / days;
                    dblbuff栄養量[i, 153] = rFoodIngredientFatty[i].DocosatetraenoicAcid / days;
                    dblbuff栄養量[i, 154] = rFoodIngredientFatty[i].DocosapentaenoicAcidn3 / days;
                    dblbuff栄養量[i, 155] = rFoodIngredientFatty[i].DocosapentaenoicAcidn6 / days;
                    dblbuff栄養量[i, 156] = rFoodIngredientFatty[i].DocosahexaenoicAcid / days;
                    dblbuff栄養量[i, 157] = rFoodIngredientFatty[i].UnidentifiedFatty / days;

                    // Nan3 and Nan6 are summed here from the individual fatty acids listed. They
                    // are computed apart from the N3polyvalent and N6polyvalent values stored at
                    // indexes 103 and 104.
                    double Nan3 = rFoodIngredientFatty[i].Linolenicacid +
                                  rFoodIngredientFatty[i].OctadecatetraenoicAcid +
                                  rFoodIngredientFatty[i].IcosatetraenoicAcid +
                                  rFoodIngredientFatty[i].IcosapentaenoicAcid +
                                  rFoodIngredientFatty[i].DocosapentaenoicAcidn3 +
                                  rFoodIngredientFatty[i].DocosahexaenoicAcid;

                    double Nan6 = rFoodIngredientFatty[i].LinoleicAcid +
                                  rFoodIngredientFatty[i].ylinolenicAcid +
                                  rFoodIngredientFatty[i].IcosadienoicAcid +
                                  rFoodIngredientFatty[i].IcosatrienoicAcidn6 +
                                  rFoodIngredientFatty[i].ArachidonicAcid +
                                  rFoodIngredientFatty[i].DocosapentaenoicAcidn6;

                    dblbuff栄養量[i, 158] = Nan3 / days;
                    dblbuff栄養量[i, 159] = Nan6 / days;

                    dblbuff栄養量[i, 160] = rFoodIngredientCar[i].Choavlm / days;
                    dblbuff栄養量[i, 161] = rFoodIngredientCar[i].Starch / days;
                    dblbuff栄養量[i, 162] = rFoodIngredientCar[i].Glus / days;
                    dblbuff栄養量[i, 163] = rFoodIngredientCar[i].Frus / days;
                    dblbuff栄養量[i, 164] = rFoodIngredientCar[i].Gals / days;
                    dblbuff栄養量[i, 165] = rFoodIngredientCar[i].Sucs / days;
                    dblbuff栄養量[i, 166] = rFoodIngredientCar[i].Mals / days;
                    dblbuff栄養量[i, 167] = rFoodIngredientCar[i].Lacs / days;
                    dblbuff栄養量[i, 168] = rFoodIngredientCar[i].Tres / days;
                    dblbuff栄養量[i, 169] = rFoodIngredientCar[i].ChoavlTotal / days;
                    dblbuff栄養量[i, 170] = rFoodIngredientCar[i].Sortl / days;
                    dblbuff栄養量[i, 171] = rFoodIngredientCar[i].Mantl / days;
                    dblbuff栄養量[i, 172] = rFoodIngredientCar[i].Forac / days;
                    dblbuff栄養量[i, 173] = rFoodIngredientCar[i].Aceac / days;
                    dblbuff栄養量[i, 174] = rFoodIngredientCar[i].Glyclac / days;
                    dblbuff栄養量[i, 175] = rFoodIngredientCar[i].Lacac / days;
                    dblbuff栄養量[i, 176] = rFoodIngredientCar[i].Glucac / days;
                    dblbuff栄養量[i, 177] = rFoodIngredientCar[i].Oxalac / days;
                    dblbuff栄養量[i, 178] = rFoodIngredientCar[i].Malonicac / days;
                    dblbuff栄養量[i, 179] = rFoodIngredientCar[i].Sucac / days;
                    dblbuff栄養量[i, 180] = rFoodIngredientCar[i].Fumac / days;
                    dblbuff栄養量[i, 181] = rFoodIngredientCar[i].Malac / days;
                    dblbuff栄養量[i, 182] = rFoodIngredientCar[i].Tarac / days;
                    dblbuff栄養量[i, 183] = rFoodIngredientCar[i].Gluakac / days;
                    dblbuff栄養量[i, 184] = rFoodIngredientCar[i].Citac / days;
                    dblbuff栄養量[i, 185] = rFoodIngredientCar[i].Salac / days;
                    dblbuff栄養量[i, 186] = rFoodIngredientCar[i].Pchouac / days;
                    dblbuff栄養量[i, 187] = rFoodIngredientCar[i].Caffac / days;
                    dblbuff栄養量[i, 188] = rFoodIngredientCar[i].Ferac / days;
                    dblbuff栄養量[i, 189] = rFoodIngredientCar[i].Chlrac / days;
                    dblbuff栄養量[i, 190] = rFoodIngredientCar[i].Quinac / days;
                    dblbuff栄養量[i, 191] = rFoodIngredientCar[i].Orotic / days;
                    dblbuff栄養量[i, 192] = rFoodIngredientCar[i].OaTotal / days;
                }
            }


            #region 荷重平均成分表出力

            // On this sheet the deletion covers row Count+7 through row 99. It runs before any
            // group row is written, so rows 8 to Count+7 are filled afterwards on the shortened
            // template.
            if (DelFlg == 0)    //超出部分を削除
            {
                pv_食品群別荷重平均成分表.Range[DBService.setExcel(FoodKbnMokuhyoList.Count + 7, 1) + ":" + DBService.setExcel(99, 256)].Delete(XlDeleteShiftDirection.xlShiftUp);  //超出部分を削除
            }
            // The period dates go in row 2, columns 4 and 8, the same cells used on the nutrition
            // table below.
            pv_食品群別荷重平均成分表.Cells[2, 4] = rDay1;
            pv_食品群別荷重平均成分表.Cells[2, 8] = rDay2;

            for (int i = 0; i < FoodKbnMokuhyoList.Count; i++)
            {
                pv_食品群別荷重平均成分表.Cells[i + 8, 2] = (i + 1);
                pv_食品群別荷重平均成分表.Cells[i + 8, 3] = FoodKbnMokuhyoList[i].FoodKbnName;

                // The loop writes yoko (191) formula columns, 4 through 194, with one interop call
                // per cell. That is Count × 191 calls in all.
                for (int j = 0; j < yoko; j++)     //計算式出力
                {
                    // The formula divides nutrient column j+6 of the nutrition table by column 5
                    // (per-day usage) and multiplies by 100, giving the amount per 100 of usage.
                    // Example: a usage of 250 and a protein of 10 give 4. The IF gives 0 when
                    // usage is 0 or empty. For j = 0–190, column j+6 spans columns 6–196, which is
                    // buffer indexes 2–192.
                    pv_食品群別荷重平均成分表.Cells[i + 8, j + 4] = "=IF(食品群別栄養量表!" + DBService.setExcel(8 + i, 5) + ",(食品群別栄養量表!" + DBService.setExcel(8 + i, j + 6) + "/食品群別栄養量表!" + DBService.setExcel(8 + i, 5) + ")*100,0)";
                }
            }
            #endregion

            // The nutrition table gets the same period cells, row 2 columns 4 and 8, as the
            // weighted-average sheet.
            pv_食品群別栄養量集計表.Cells[2, 4] = rDay1;
            pv_食品群別栄養量集計表.Cells[2, 8] = rDay2;

            // One assignment writes the whole 2-D buffer, filling the range from its top-left
            // cell. Rows 8 to Count+7 match the buffer's rows, and columns 4–196 take indexes
            // 0–192. Columns 2 and 3, already holding number and name, are left alone, and the SUM
            // row below stays in place.
            pv_食品群別栄養量集計表.Range[DBService.setExcel(8, 4) + ":" + DBService.setExcel(FoodKbnMokuhyoList.Count + 7, 196)].Value2 = dblbuff栄養量;

        }
        #endregion 

        #region 食品群別使用量集計表
        /// <summary>
        /// Writes day headers, a usage matrix and a 14-row nutrient matrix in bulk, adds row and
        /// column totals, then activates the sheet. The target ranges imply these shapes:
        /// strBuff使用量_食品群別 is 1 × days, dblBuff使用量_食品群別 is Count × days, and dblBuff栄養量_食品群別 is 14
        /// × days. Day d goes in column d+4.
        /// </summary>
        private void Sf_食品群別使用量集計表出力(List<FoodKbnMokuhyo> FoodKbnMokuhyoList, string[,] strBuff使用量_食品群別, double[,] dblBuff使用量_食品群別, double[,] dblBuff栄養量_食品群別)
        {
            // With no food groups nothing is written, nothing is deleted, and the sheet is not
            // activated.
            if (FoodKbnMokuhyoList.Count == 0)
            {
                return;
            }

            // The day headers fill row 3 from column 4 through column days+3, one column per entry
            // of listMenuID.
            pv_食品群別使用量集計表.Range[DBService.setExcel(3, 4) + ":" + DBService.setExcel(3, listMenuID.Count + 3)].Value2 = strBuff使用量_食品群別; //表題
            pv_食品群別使用量集計表.Range[DBService.setExcel(5, 4) + ":" + DBService.setExcel(4 + FoodKbnMokuhyoList.Count, listMenuID.Count + 3)].Value2 = dblBuff使用量_食品群別;
            // The nutrient block starts at fixed template rows 102–115, below the deletion area,
            // so the deletion further down moves it up next to the usage data.
            pv_食品群別使用量集計表.Range[DBService.setExcel(102, 4) + ":" + DBService.setExcel(115, listMenuID.Count + 3)].Value2 = dblBuff栄養量_食品群別;

            for (int j = 0; j < FoodKbnMokuhyoList.Count; j++)
            {
                pv_食品群別使用量集計表.Cells[j + 5, 2] = (j + 1);
                pv_食品群別使用量集計表.Cells[j + 5, 3] = FoodKbnMokuhyoList[j].FoodKbnName;

                // The row total goes in the column after the last day. With 7 days, the day
                // columns are 4–10 and the total is in column 11.
                pv_食品群別使用量集計表.Cells[(j + 5), (listMenuID.Count + 4)] = "=SUM(" + DBService.setExcel(j + 5, 4) + ":" + DBService.setExcel(j + 5, listMenuID.Count + 3) + ")";
            }
            // Deletes rows Count+5 through 99 and shifts the rest up, which pulls the nutrient
            // block up. Example: 10 groups delete rows 15–99 (85 rows), and the block moves from
            // 102–115 to 17–30. The label and column totals are written after the deletion, so
            // they land in the shifted row Count+5.
            if (DelFlg == 0) pv_食品群別使用量集計表.Range[DBService.setExcel(FoodKbnMokuhyoList.Count + 5, 1) + ":" + DBService.setExcel(99, 256)].Delete(XlDeleteShiftDirection.xlShiftUp);  //超出部分を削除
            pv_食品群別使用量集計表.Cells[(FoodKbnMokuhyoList.Count + 5), 3] = "総計(g)";

            for (int j = 0; j < listMenuID.Count; j++)
            {
                // Each day column is summed over the group rows 5 to Count+4. This loop covers the
                // day columns only, not the row-total column.
                pv_食品群別使用量集計表.Range[DBService.setExcel((FoodKbnMokuhyoList.Count + 5), j + 4) + ":" + DBService.setExcel((FoodKbnMokuhyoList.Count + 5), j + 4)].Formula = "=SUM(" + DBService.setExcel(5, j + 4) + ":" + DBService.setExcel(FoodKbnMokuhyoList.Count + 4, j + 4) + ")";
            }

            // The sheet must be active before Range.Select, because Excel raises an error when
            // selecting on an inactive sheet.
            ExcelSheetActive(pv_食品群別使用量集計表); //シートを移動した：2022/09/10
            // Selecting the cell at row 1, column 1 leaves the cursor at the top-left of the
            // activated sheet.
            pv_食品群別使用量集計表.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Select();
        }


        #endregion 

    }


}
