/*
 * Helpers for this partial print form that build and format the nutrition report on the FarPoint
 * Spread control. Daily nutrient totals are turned into newline-joined display strings selected by
 * item code. Per-food-group subtotals are zeroed, accumulated and then written along one row of
 * consecutive columns. Most of the other helpers act on cells of Spread1.ActiveSheet: alignment
 * over rectangular ranges, borders, images, spans, style copies and clipboard copies, so callers
 * must make the intended sheet active before calling them. One helper reads a meal's material rows
 * from a DataSet table and scales each quantity by a weight factor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using NutritionService;
using NutritionService.BObject;
using NutritionService.Classes;

using NutritionControls.UserControlClasses;

namespace NutritionPrint.Forms
{
    /// <summary>
    /// 栄養分析帳票印刷
    /// </summary>
    public partial class FrmSpPrint : Form
    {
        /// <summary>
        /// 日ごとの栄養小計のデータセットより、帳票に表記する項目のデータ文字列を設定する
        /// </summary>
        /// <param name="PrNo">表記する要素のナンバー</param>
        /// <param name="kondateEiyouData_Day">日ごとの栄養小計のデータ</param>
        /// <param name="sRate">小数処理設定用</param>
        /// <returns>帳票に表記する値</returns>
        private string SetPrChange(List<int> PrNo, KondateEiyouData kondateEiyouData_Day, double sRate)
        {
            // ret starts empty so the first appended value gets no leading separator. Every later
            // code is preceded by "\n", so PrNo [1, 5] yields the rounded calorie, a newline, then
            // the rounded protein.
            string ret = "";
            // fint supplies the per-nutrient second argument passed to MathService.Round, so each
            // nutrient is rounded by its own setting rather than by one shared value.
            fintIngredientTomato fint = new fintIngredientTomato();
            // Output follows the order of PrNo exactly. A code listed twice prints twice, and an
            // empty list returns "".
            foreach (int cnt in PrNo)
            {
                // The separator is added before the switch, even when the code matches no case.
                // With [1, 99, 5], code 99 appends only "\n", giving an empty line between the
                // calorie and protein values. An unmatched first code adds nothing, because ret is
                // still empty.
                if (ret != "")
                {
                    ret += "\n";
                }
                // Codes 1 to 55 map to fields of the daily data. Each value is multiplied by sRate
                // before rounding, so a calorie total of 600 with sRate 0.5 becomes Round(300,
                // fint.Calorie). The code order is its own: 13 is DietaryFiberGross, 15 is Calcium
                // and 20 is Carbohydrate. It does not match the column order used by
                // PrSetNutrients.
                switch (cnt)
                {
                    case 1:
                        // The rounded result is joined by string concatenation, so its default
                        // string form is what appears in the cell text.
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Calorie * sRate, fint.Calorie);
                        break;
                    case 2:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CalorieKJ * sRate, fint.CaloriekJ);
                        break;
                    case 3:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Moisture * sRate, fint.Moisture);
                        break;
                    case 4:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_AminoAcidProtein * sRate, fint.AminoAcidProtein);
                        break;
                    case 5:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Protein * sRate, fint.Protein);
                        break;
                    case 6:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Triacylglycerol * sRate, fint.Triacylglycerol);
                        break;
                    case 7:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Cholestrol * sRate, fint.Cholestrol);
                        break;
                    case 8:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Fat * sRate, fint.Fat);
                        break;
                    case 9:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_FattyAcidSaturation * sRate, fint.FattyAcidSaturation);
                        break;
                    case 10:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Choavlm * sRate, fint.Choavlm);
                        break;
                    case 11:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Situryoutansui * sRate, fint.Situryoutansui);
                        break;
                    case 12:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sasihikitansui * sRate, fint.Sasihikitansui);
                        break;
                    case 13:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_DietaryFiberGross * sRate, fint.DietaryFiberGross);
                        break;
                    case 14:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Toualc * sRate, fint.Toualc);
                        break;
                    case 15:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Calcium * sRate, fint.Calcium);
                        break;
                    case 16:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Oa * sRate, fint.Oa);
                        break;
                    case 17:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sugariness * sRate, fint.Sugariness);
                        break;
                    case 18:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Ash * sRate, fint.Ash);
                        break;
                    case 19:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Sodium * sRate, fint.Sodium);
                        break;
                    case 20:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarboHydrate * sRate, fint.Carbohydrate);
                        break;
                    case 21:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Potassium * sRate, fint.Potassium);
                        break;
                    case 22:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Magnesium * sRate, fint.Magnesium);
                        break;
                    case 23:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Phosphorus * sRate, fint.Phosphorus);
                        break;
                    case 24:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Iron * sRate, fint.Iron);
                        break;
                    case 25:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Zinc * sRate, fint.Zinc);
                        break;
                    case 26:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Copper * sRate, fint.Copper);
                        break;
                    case 27:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Manganese * sRate, fint.Manganese);
                        break;
                    case 28:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Iodine * sRate, fint.Iodine);
                        break;
                    case 29:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Selenium * sRate, fint.Selenium);
                        break;
                    case 30:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Chromium * sRate, fint.Chromium);
                        break;
                    case 31:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Moriputen * sRate, fint.Moriputen);
                        break;
                    case 32:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Retinol * sRate, fint.Retinol);
                        break;
                    case 33:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarotinAlpha * sRate, fint.CarotinAlpha);
                        break;
                    case 34:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_CarotinBeta * sRate, fint.CarotinBeta);
                        break;
                    case 35:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Criptokisantin * sRate, fint.Criptokisantin);
                        break;
                    case 36:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_BetaCarotinEquivalence * sRate, fint.BetaCarotinEquivalence);
                        break;
                    case 37:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_RetinolEquivalance * sRate, fint.RetinolEquivalance);
                        break;
                    case 38:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminD * sRate, fint.VitaminD);
                        break;
                    case 39:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolAlpha * sRate, fint.TocopherolAlpha);
                        break;
                    case 40:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolBeta * sRate, fint.TocopherolBeta);
                        break;
                    case 41:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolGamma * sRate, fint.TocopherolGamma);
                        break;
                    case 42:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_TocopherolDelta * sRate, fint.TocopherolDelta);
                        break;
                    case 43:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminK * sRate, fint.VitaminK);
                        break;
                    case 44:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB1 * sRate, fint.VitaminB1);
                        break;
                    case 45:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB2 * sRate, fint.VitaminB2);
                        break;
                    case 46:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Niacin * sRate, fint.Niacin);
                        break;
                    case 47:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_NiacinEquivalent * sRate, fint.NiacinEquivalent);
                        break;
                    case 48:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB6 * sRate, fint.VitaminB6);
                        break;
                    case 49:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminB12 * sRate, fint.VitaminB12);
                        break;
                    case 50:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_FolicAcid * sRate, fint.FolicAcid);
                        break;
                    case 51:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_PantothenicAcid * sRate, fint.PantothenicAcid);
                        break;
                    case 52:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Piochin * sRate, fint.Piochin);
                        break;
                    case 53:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_VitaminC * sRate, fint.VitaminC);
                        break;
                    case 54:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_Alc * sRate, fint.Alc);
                        break;
                    case 55:
                        ret += MathService.Round(kondateEiyouData_Day.FoodIngredientChartTomato_SaltSuitableQuantity * sRate, fint.SaltSuitableQuantity);
                        break;
                }
            }
            // Codes are joined into one multi-line string, so a single cell can show several
            // nutrients stacked vertically.
            return ret;
        }

        /// <summary>
        /// セルに画像を挿入する
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="FileName">画像ファイルのフルパス</param>
        private void SetImage(int row, int col, string FileName)
        {
            // Image.FromFile throws if the path does not exist or the file is not a readable image
            // format. The returned image keeps the file open while it is in use, and it is stored
            // in the cell here rather than disposed.
            Image c_img = Image.FromFile(FileName);
            // The cell is switched to an image cell type before the value is assigned, so the
            // Image object is drawn as a picture instead of being shown as text.
            ImageCellType IMG = new ImageCellType();
            Spread1.ActiveSheet.Cells[row, col].CellType = IMG;
            Spread1.ActiveSheet.Cells[row, col].Value = c_img;
        }

        /// <summary>
        /// 栄養素小計データクラスの初期化
        /// </summary>
        /// <param name="InPrDat">栄養素小計データクラス</param>
        /// <returns>栄養素小計データクラス</returns>
        private PrFoodKbnData PrFoodKbnClear(PrFoodKbnData InPrDat)
        {
            // The method zeroes the fields of the argument InPrDat and returns that same argument,
            // not the new PrDat instance. Callers should therefore use the return value.
            PrFoodKbnData PrDat = new PrFoodKbnData();
            // All 55 subtotal fields are reset, including Suiyousei, which has no code in
            // SetPrChange. A field added to PrFoodKbnData must also be added here, in
            // PrAddNutrients and in PrSetNutrients, or it will carry stale values or never print.
            InPrDat.Calorie = 0;
            InPrDat.CaloriekJ = 0;
            InPrDat.Moisture = 0;
            InPrDat.AminoAcidProtein = 0;
            InPrDat.Protein = 0;
            InPrDat.Triacylglycerol = 0;
            InPrDat.Cholestrol = 0;
            InPrDat.Fat = 0;
            InPrDat.FattyAcidSaturation = 0;
            InPrDat.Choavlm = 0;
            InPrDat.Situryoutansui = 0;
            InPrDat.Sasihikitansui = 0;
            InPrDat.Suiyousei = 0;
            InPrDat.Toualc = 0;
            InPrDat.Calcium = 0;
            InPrDat.Oa = 0;
            InPrDat.Sugariness = 0;
            InPrDat.Ash = 0;
            InPrDat.Sodium = 0;
            InPrDat.Carbohydrate = 0;
            InPrDat.Potassium = 0;
            InPrDat.Magnesium = 0;
            InPrDat.Phosphorus = 0;
            InPrDat.Iron = 0;
            InPrDat.Zinc = 0;
            InPrDat.Copper = 0;
            InPrDat.Manganese = 0;
            InPrDat.Iodine = 0;
            InPrDat.Selenium = 0;
            InPrDat.Chromium = 0;
            InPrDat.Moriputen = 0;
            InPrDat.Retinol = 0;
            InPrDat.CarotinAlpha = 0;
            InPrDat.CarotinBeta = 0;
            InPrDat.Criptokisantin = 0;
            InPrDat.BetaCarotinEquivalence = 0;
            InPrDat.RetinolEquivalance = 0;
            InPrDat.VitaminD = 0;
            InPrDat.TocopherolAlpha = 0;
            InPrDat.TocopherolBeta = 0;
            InPrDat.TocopherolGamma = 0;
            InPrDat.TocopherolDelta = 0;
            InPrDat.VitaminK = 0;
            InPrDat.VitaminB1 = 0;
            InPrDat.VitaminB2 = 0;
            InPrDat.Niacin = 0;
            InPrDat.NiacinEquivalent = 0;
            InPrDat.VitaminB6 = 0;
            InPrDat.VitaminB12 = 0;
            InPrDat.FolicAcid = 0;
            InPrDat.PantothenicAcid = 0;
            InPrDat.Piochin = 0;
            InPrDat.VitaminC = 0;
            InPrDat.Alc = 0;
            InPrDat.SaltSuitableQuantity = 0;

            return InPrDat;
        }

        /// <summary>
        /// 栄養素小計データクラスのデータを加算
        /// </summary>
        /// <param name="InPrDat">栄養素小計データクラス(基本)</param>
        /// <param name="PrDat">栄養素小計データクラス(加算)</param>
        /// <returns>栄養素小計データクラス</returns>
        private PrFoodKbnData PrAddNutrients(PrFoodKbnData InPrDat, PrFoodKbnData PrDat)
        {
            // Sums PrDat into InPrDat field by field and returns InPrDat. PrDat itself is only
            // read. Starting from an accumulator zeroed by PrFoodKbnClear and adding each item in
            // turn gives a running subtotal.
            PrFoodKbnData tmpPrDat = new PrFoodKbnData();

            // For example, a Calorie of 250 in the accumulator plus 180 from PrDat leaves 430.
            // Every other field follows the same pattern.
            InPrDat.Calorie = InPrDat.Calorie + PrDat.Calorie;
            InPrDat.CaloriekJ = InPrDat.CaloriekJ + PrDat.CaloriekJ;
            InPrDat.Moisture = InPrDat.Moisture + PrDat.Moisture;
            InPrDat.AminoAcidProtein = InPrDat.AminoAcidProtein + PrDat.AminoAcidProtein;
            InPrDat.Protein = InPrDat.Protein + PrDat.Protein;
            InPrDat.Triacylglycerol = InPrDat.Triacylglycerol + PrDat.Triacylglycerol;
            InPrDat.Cholestrol = InPrDat.Cholestrol + PrDat.Cholestrol;
            InPrDat.Fat = InPrDat.Fat + PrDat.Fat;
            InPrDat.FattyAcidSaturation = InPrDat.FattyAcidSaturation + PrDat.FattyAcidSaturation;
            InPrDat.Choavlm = InPrDat.Choavlm + PrDat.Choavlm;
            InPrDat.Situryoutansui = InPrDat.Situryoutansui + PrDat.Situryoutansui;
            InPrDat.Sasihikitansui = InPrDat.Sasihikitansui + PrDat.Sasihikitansui;
            InPrDat.Suiyousei = InPrDat.Suiyousei + PrDat.Suiyousei;
            InPrDat.Toualc = InPrDat.Toualc + PrDat.Toualc;
            InPrDat.Calcium = InPrDat.Calcium + PrDat.Calcium;
            InPrDat.Oa = InPrDat.Oa + PrDat.Oa;
            InPrDat.Sugariness = InPrDat.Sugariness + PrDat.Sugariness;
            InPrDat.Ash = InPrDat.Ash + PrDat.Ash;
            InPrDat.Sodium = InPrDat.Sodium + PrDat.Sodium;
            InPrDat.Carbohydrate = InPrDat.Carbohydrate + PrDat.Carbohydrate;
            InPrDat.Potassium = InPrDat.Potassium + PrDat.Potassium;
            InPrDat.Magnesium = InPrDat.Magnesium + PrDat.Magnesium;
            InPrDat.Phosphorus = InPrDat.Phosphorus + PrDat.Phosphorus;
            InPrDat.Iron = InPrDat.Iron + PrDat.Iron;
            InPrDat.Zinc = InPrDat.Zinc + PrDat.Zinc;
            InPrDat.Copper = InPrDat.Copper + PrDat.Copper;
            InPrDat.Manganese = InPrDat.Manganese + PrDat.Manganese;
            InPrDat.Iodine = InPrDat.Iodine + PrDat.Iodine;
            InPrDat.Selenium = InPrDat.Selenium + PrDat.Selenium;
            InPrDat.Chromium = InPrDat.Chromium + PrDat.Chromium;
            InPrDat.Moriputen = InPrDat.Moriputen + PrDat.Moriputen;
            InPrDat.Retinol = InPrDat.Retinol + PrDat.Retinol;
            InPrDat.CarotinAlpha = InPrDat.CarotinAlpha + PrDat.CarotinAlpha;
            InPrDat.CarotinBeta = InPrDat.CarotinBeta + PrDat.CarotinBeta;
            InPrDat.Criptokisantin = InPrDat.Criptokisantin + PrDat.Criptokisantin;
            InPrDat.BetaCarotinEquivalence = InPrDat.BetaCarotinEquivalence + PrDat.BetaCarotinEquivalence;
            InPrDat.RetinolEquivalance = InPrDat.RetinolEquivalance + PrDat.RetinolEquivalance;
            InPrDat.VitaminD = InPrDat.VitaminD + PrDat.VitaminD;
            InPrDat.TocopherolAlpha = InPrDat.TocopherolAlpha + PrDat.TocopherolAlpha;
            InPrDat.TocopherolBeta = InPrDat.TocopherolBeta + PrDat.TocopherolBeta;
            InPrDat.TocopherolGamma = InPrDat.TocopherolGamma + PrDat.TocopherolGamma;
            InPrDat.TocopherolDelta = InPrDat.TocopherolDelta + PrDat.TocopherolDelta;
            InPrDat.VitaminK = InPrDat.VitaminK + PrDat.VitaminK;
            InPrDat.VitaminB1 = InPrDat.VitaminB1 + PrDat.VitaminB1;
            InPrDat.VitaminB2 = InPrDat.VitaminB2 + PrDat.VitaminB2;
            InPrDat.Niacin = InPrDat.Niacin + PrDat.Niacin;
            InPrDat.NiacinEquivalent = InPrDat.NiacinEquivalent + PrDat.NiacinEquivalent;
            InPrDat.VitaminB6 = InPrDat.VitaminB6 + PrDat.VitaminB6;
            InPrDat.VitaminB12 = InPrDat.VitaminB12 + PrDat.VitaminB12;
            InPrDat.FolicAcid = InPrDat.FolicAcid + PrDat.FolicAcid;
            InPrDat.PantothenicAcid = InPrDat.PantothenicAcid + PrDat.PantothenicAcid;
            InPrDat.Piochin = InPrDat.Piochin + PrDat.Piochin;
            InPrDat.VitaminC = InPrDat.VitaminC + PrDat.VitaminC;
            InPrDat.Alc = InPrDat.Alc + PrDat.Alc;
            // This list must name the same 55 fields as PrFoodKbnClear. A field missing here would
            // keep its starting value instead of accumulating.
            InPrDat.SaltSuitableQuantity = InPrDat.SaltSuitableQuantity + PrDat.SaltSuitableQuantity;

            return InPrDat;
        }

        /// <summary>
        /// 栄養素小計を表に設定
        /// </summary>
        /// <param name="row">設定開始行</param>
        /// <param name="col">設定開始列</param>
        /// <param name="PrDat">小計データ</param>
        private void PrSetNutrients(int row, int col, PrFoodKbnData PrDat)
        {
            // cnt is post-incremented, so the first value lands in column col and each later value
            // lands one column to the right. With col = 3, Calorie goes to column 3 and
            // SaltSuitableQuantity to column 57, across 55 columns in all. Values are written as
            // raw doubles with no rounding here.
            int cnt = col;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Calorie;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.CaloriekJ;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Moisture;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.AminoAcidProtein;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Protein;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Triacylglycerol;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Cholestrol;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Fat;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.FattyAcidSaturation;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Choavlm;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Situryoutansui;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Sasihikitansui;
            // Suiyousei occupies offset 12, so every nutrient after it sits one column further
            // right than its position among SetPrChange codes would suggest.
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Suiyousei;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Toualc;
            // Carbohydrate is written at offset 14 and Calcium at offset 20, an order that differs
            // from the field order of PrFoodKbnData. The sheet layout depends on this sequence, so
            // moving one line shifts every later column.
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Carbohydrate;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Oa;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Sugariness;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Ash;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Sodium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Potassium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Calcium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Magnesium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Phosphorus;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Iron;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Zinc;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Copper;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Manganese;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Iodine;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Selenium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Chromium;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Moriputen;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Retinol;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.CarotinAlpha;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.CarotinBeta;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Criptokisantin;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.BetaCarotinEquivalence;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.RetinolEquivalance;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminD;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.TocopherolAlpha;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.TocopherolBeta;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.TocopherolGamma;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.TocopherolDelta;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminK;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminB1;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminB2;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Niacin;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.NiacinEquivalent;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminB6;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminB12;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.FolicAcid;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.PantothenicAcid;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Piochin;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.VitaminC;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.Alc;
            Spread1.ActiveSheet.Cells[row, cnt++].Value = PrDat.SaltSuitableQuantity;
        }

        /// <summary>
        /// セルを水平方向での配置
        /// </summary>
        /// <param name="Alinge">配置</param>
        /// <param name="row">設定開始行</param>
        /// <param name="col">設定開始列</param>
        /// <param name="row2">設定終了行</param>
        /// <param name="col2">設定終了列</param>
        private void SetCelAlign(FarPoint.Win.Spread.CellHorizontalAlignment Alinge, int row, int col, int row2, int col2)
        {
            // Both bounds are inclusive and given as end coordinates, unlike SetMagen, which takes
            // counts. Arguments (align, 2, 1, 3, 4) set rows 2 to 3 and columns 1 to 4, which is 8
            // cells. If row2 < row or col2 < col, no cell is touched.
            for (int i = row; i <= row2; i++)
            {
                for (int j = col; j <= col2; j++)
                {
                    // Each cell is set individually, so only the horizontal alignment changes.
                    // Other cell properties and any vertical alignment are left as they were.
                    Spread1.ActiveSheet.Cells[i, j].HorizontalAlignment = Alinge;
                }
            }
        }

        /// <summary>
        /// セルを垂直方向での配置
        /// </summary>
        /// <param name="Alinge">配置</param>
        /// <param name="row">設定開始行</param>
        /// <param name="col">設定開始列</param>
        /// <param name="row2">設定終了行</param>
        /// <param name="col2">設定終了列</param>
        private void SetCelAlignV(FarPoint.Win.Spread.CellVerticalAlignment Alinge, int row, int col, int row2, int col2)
        {
            // Same inclusive rectangular walk as SetCelAlign, but it sets only VerticalAlignment.
            // A reversed range, where an end is below its start, changes nothing.
            for (int i = row; i <= row2; i++)
            {
                for (int j = col; j <= col2; j++)
                {
                    Spread1.ActiveSheet.Cells[i, j].VerticalAlignment = Alinge;
                }
            }
        }

        /// <summary>
        /// 新規シート追加
        /// </summary>
        /// <param name="name">シート名称</param>
        private void AddSheet(string name)
        {
            // The new sheet is appended at the end of Spread1.Sheets. This method does not set the
            // active sheet, so the ActiveSheet-based helpers keep targeting whichever sheet the
            // caller has made active.
            SheetView objSheet = new SheetView();
            objSheet.SheetName = name;
            Spread1.Sheets.Add(objSheet);
        }

        /// <summary>
        /// 指定セルに罫線を引く
        /// </summary>
        /// <param name="row">設定行</param>
        /// <param name="col">設定列</param>
        private void SetLine(int row, int col)
        {
            // A whole new Border object replaces whatever border the cell had, so any earlier
            // per-side styling on that cell is discarded.
            FarPoint.Win.LineBorder LE = new FarPoint.Win.LineBorder(Color.Black);
            Spread1.ActiveSheet.Cells[row, col].Border = LE;
        }

        /// <summary>
        /// 指定セルの罫線を消す
        /// </summary>
        /// <param name="row">設定行</param>
        /// <param name="col">設定列</param>
        private void DeleteLine(int row, int col)
        {
            // The border is not removed. Instead it is replaced with a raised bevel drawn white
            // for both highlight and shadow, which stops dark lines from showing on a white
            // background while the cell still carries a Border.
            FarPoint.Win.BevelBorder LE = new FarPoint.Win.BevelBorder(FarPoint.Win.BevelBorderType.Raised, Color.White, Color.White);
            Spread1.ActiveSheet.Cells[row, col].Border = LE;
        }

        /// <summary>
        /// セルのLine情報をコピー
        /// </summary>
        /// <param name="row">開始行(コピー元)</param>
        /// <param name="col">開始列(コピー元)</param>
        /// <param name="rowCount">行数</param>
        /// <param name="colCount">列数</param>
        /// <param name="toRow">開始行(コピー先)</param>
        /// <param name="toCol">開始列(コピー先)</param>
        private void CelLineCopy(int row, int col, int rowCount, int colCount, int toRow, int toCol)
        {
            DefaultSheetStyleModel ds = new DefaultSheetStyleModel();
            ((DefaultSheetStyleModel)Spread1.ActiveSheet.Models.Style).Copy(row, col, rowCount, colCount, toRow, toCol);
            return;
        }

        /// <summary>
        /// セルをコピー
        /// </summary>
        /// <param name="row">開始行(コピー元)</param>
        /// <param name="col">開始列(コピー元)</param>
        /// <param name="row2">終了行(コピー元)</param>
        /// <param name="col2">終了列(コピー元)</param>
        /// <param name="torow">開始行(コピー先)</param>
        /// <param name="tocol">開始列(コピー先)</param>
        private void CelCopy(int row, int col, int row2, int col2, int torow, int tocol)
        {
            CellRange range = new CellRange(row, col, row2, col2);
            // Copies through the system clipboard with ClipboardCopyOptions.All, so the
            // clipboard's previous contents are replaced as a side effect.
            Spread1.ActiveSheet.ClipboardCopy(range, ClipboardCopyOptions.All);
            // The active cell must be moved before pasting, because ClipboardPaste writes at the
            // active cell. The active cell stays at (torow, tocol) after the call.
            Spread1.ActiveSheet.SetActiveCell(torow, tocol);
            Spread1.ActiveSheet.ClipboardPaste();
        }

        /// <summary>
        /// 朝、昼、夕の材料データを取得する
        /// </summary>
        /// <param name="timeID">テーブル番号</param>
        /// <param name="ds">材料データセット</param>
        /// <param name="wRate">重量倍率</param>
        /// <returns>1品材料メニュークラスリスト</returns>
        private List<OneItemMenuMeterialMaster> ItemMaterialMasterTime(int timeID, DataSet ds, double wRate)
        {
            List<OneItemMenuMeterialMaster> list = new List<OneItemMenuMeterialMaster>();
            DataTable grid = null;

            // timeID is a table index into ds. A value outside the table count throws
            // IndexOutOfRangeException before any rows are read.
            grid = ds.Tables[timeID];

            // The loop starts at row 1, so row 0 of the table is never read.
            for (int rowNo = 1; rowNo < grid.Rows.Count; rowNo++)
            {
                // Rows whose FoodNumber converts to "" are skipped, which includes DBNull values,
                // because Convert.ToString returns an empty string for DBNull. Rows equal to
                // FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR are also skipped, so only real
                // food numbers produce list entries.
                if (Convert.ToString(grid.Rows[rowNo]["FoodNumber"]) != "" && Convert.ToString(grid.Rows[rowNo]["FoodNumber"]) != FoodMenuPlannerDayService.ITEM_MENU_NAME_STAR)
                {
                    OneItemMenuMeterialMaster cla = new OneItemMenuMeterialMaster();
                    cla.FoodNumber = System.Convert.ToString(grid.Rows[rowNo]["FoodNumber"]);
                    double dedflt = 0;
                    // For rows that pass the filter, QuantityConsumed must convert to a number.
                    // DBNull or non-numeric text throws here, which aborts the whole list.
                    dedflt = Convert.ToDouble(grid.Rows[rowNo]["QuantityConsumed"]);
                    // The quantity is scaled by wRate, so 40 with wRate 1.5 becomes 60. A wRate of
                    // 0 keeps every row but zeroes all quantities.
                    cla.QuantityConsumed = dedflt * wRate;
                    list.Add(cla);
                }
            }
            return list;
        }

        /// <summary>
        /// セルを結合する
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="col">列番号</param>
        /// <param name="row2">行数</param>
        /// <param name="col2">列数</param>
        private void SetMagen(int row, int col, int row2, int col2)
        {
            // row2 and col2 are span sizes, not end positions. (5, 2, 1, 3) spans row 5 across
            // columns 2 to 4. A 1×1 request is skipped because a single cell needs no span. A size
            // of 0 or less is still passed through whenever the other size is above 1.
            if (row2 > 1 || col2 > 1)
            {
                Spread1.ActiveSheet.AddSpanCell(row, col, row2, col2);
            }
        }
    }
}
