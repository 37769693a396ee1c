/*
 * Writes one meal's menu block onto the worksheet held in pv_献立一覧表, starting at the row passed in
 * by reference and leaving that row pointing at the start of the next block. It packs 66 nutrient
 * values from the two ingredient objects into a single-column array. When there are more than 66
 * item lines it widens the template area by inserting and formatting rows. It then writes the
 * header cells, the caller-built item buffers and the nutrient column in bulk through
 * Range.Value2, so callers can stack several menus down the sheet by calling it repeatedly with
 * the same rRow.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NutritionControls;
using System.Data;
using NutritionSearchForm;

using E = Microsoft.Office.Interop.Excel;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        /// <summary> Excel献立表出力</summary>
        private void Sf_献立表出力(ref int rRow, int listCount
                                    , OneMealMenuMaster oneMealMenuMaster
                                    , FoodIngredientTomato rFoodIngredientTomato
                                    , FoodIngredientFatty rFoodIngredientFatty
                                    , string[,] strBuff献立表
                                    , double[,] dblBuff献立表)
        {
            //群
            double[,] pwReactArray = new double[66, 1];
            // Write cursor into pwReactArray; after the 66 assignments below it ends at 66,
            // exactly filling the array's rows.
            int r = 0;

            //値取得
            rFoodIngredientTomato.Sugariness = rFoodIngredientTomato.Carbohydrate - rFoodIngredientTomato.DietaryFiberGross;
            // Slot order fixes which sheet row each nutrient lands in: slot 0 goes to row rRow+5
            // and slot 65 to rRow+70, so reordering these lines moves values under the wrong row
            // labels.
            pwReactArray[r++, 0] = rFoodIngredientTomato.Calorie;
            pwReactArray[r++, 0] = rFoodIngredientTomato.CaloriekJ;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Moisture;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Protein;
            pwReactArray[r++, 0] = rFoodIngredientTomato.AminoAcidProtein;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Fat;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Triacylglycerol;
            pwReactArray[r++, 0] = rFoodIngredientFatty.FattyAcidSaturation;
            pwReactArray[r++, 0] = rFoodIngredientFatty.FattyAcidMonobalency;
            pwReactArray[r++, 0] = rFoodIngredientFatty.FattyAcidPolyvalence;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Cholestrol;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Carbohydrate;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Choavlm;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Sugariness;
            pwReactArray[r++, 0] = rFoodIngredientTomato.HighDietaryFiberWaterSolubility;
            pwReactArray[r++, 0] = rFoodIngredientTomato.LowDietaryFiberWaterSolubility;
            pwReactArray[r++, 0] = rFoodIngredientTomato.DietaryFiberInsolubility;
            pwReactArray[r++, 0] = rFoodIngredientTomato.DietaryFiberGross;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Ash;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Sodium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Potassium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Calcium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Magnesium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Phosphorus;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Iron;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Zinc;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Copper;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Manganese;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Iodine;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Selenium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Chromium;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Moriputen;
            pwReactArray[r++, 0] = rFoodIngredientTomato.CarotinAlpha;
            pwReactArray[r++, 0] = rFoodIngredientTomato.CarotinBeta;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Criptokisantin;
            pwReactArray[r++, 0] = rFoodIngredientTomato.BetaCarotinEquivalence;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Retinol;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Carotin;
            pwReactArray[r++, 0] = rFoodIngredientTomato.RetinolEquivalance;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminD;
            pwReactArray[r++, 0] = rFoodIngredientTomato.TocopherolAlpha;
            pwReactArray[r++, 0] = rFoodIngredientTomato.TocopherolBeta;
            pwReactArray[r++, 0] = rFoodIngredientTomato.TocopherolGamma;
            pwReactArray[r++, 0] = rFoodIngredientTomato.TocopherolDelta;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminE;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminK;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminB1;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminB2;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Niacin;
            pwReactArray[r++, 0] = rFoodIngredientTomato.NiacinEquivalent;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminB6;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminB12;
            pwReactArray[r++, 0] = rFoodIngredientTomato.FolicAcid;
            pwReactArray[r++, 0] = rFoodIngredientTomato.PantothenicAcid;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Piochin;
            pwReactArray[r++, 0] = rFoodIngredientTomato.VitaminC;
            pwReactArray[r++, 0] = rFoodIngredientTomato.SaltSuitableQuantity;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Alc;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Nitra;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Thebrn;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Caffn;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Tan;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Polyphent;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Aceac;
            pwReactArray[r++, 0] = rFoodIngredientTomato.CookingOil;
            pwReactArray[r++, 0] = rFoodIngredientTomato.Oa;

            // Reused for every range below; each assignment replaces the previous Range reference.
            E.Range prRange = null;

            //明細が多い場合、行を挿入して書式をコピー
            if (listCount > 66)
            {
                // Row rRow+68, columns 2 to 5, is taken as the formatting template for the extra
                // item rows.
                prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow + 68, 2), DBService.setExcel(rRow + 68, 5), System.Type.Missing);
                // Whole rows from rRow+70 to rRow+listCount+4 across columns 1 to 256 are shifted
                // down, so everything under this block (including later menu blocks) moves with
                // them.
                pv_献立一覧表.get_Range(DBService.setExcel(rRow + 70, 1), DBService.setExcel(rRow + listCount + 4, 256), System.Type.Missing).Insert(E.XlInsertShiftDirection.xlShiftDown, System.Type.Missing);
                prRange.Copy(System.Type.Missing);
                // Pasting with xlPasteAll copies the template row's values and formats into every
                // item row from rRow+69 to the last item row rRow+listCount+3.
                pv_献立一覧表.get_Range(DBService.setExcel(rRow + 69, 2), DBService.setExcel(rRow + listCount + 3, 5), System.Type.Missing).PasteSpecial(E.XlPasteType.xlPasteAll, E.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }

            //食種・日付・献立名
            pv_献立一覧表.Cells[rRow + 2, 2] = oneMealMenuMaster.FoodKind.FoodKindName;
            // Header sits two rows below rRow in columns 2 to 4: food kind name, date, menu name.
            pv_献立一覧表.Cells[rRow + 2, 3] = oneMealMenuMaster.MenuDate;
            pv_献立一覧表.Cells[rRow + 2, 4] = oneMealMenuMaster.MenuName;

            //献立表に転記
            //名前・食品重量・廃棄率
            prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow + 4, 2), DBService.setExcel(rRow + listCount + 3, 4), System.Type.Missing);
            // Range spans listCount rows (rRow+4 to rRow+listCount+3) and columns 2 to 4, so
            // strBuff献立表 is expected to be shaped listCount by 3.
            prRange.Value2 = strBuff献立表;

            //その他
            prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow + 4, 5), DBService.setExcel(rRow + listCount + 3, 5), System.Type.Missing);
            // Same rows as the text block but only column 5, so dblBuff献立表 is expected as
            // listCount by 1.
            prRange.Value2 = dblBuff献立表;

            //群
            prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow + 5, 7), DBService.setExcel(rRow + 69 + 1, 7), System.Type.Missing);
            // Rows rRow+5 to rRow+70 give exactly 66 cells in column 7, matching the 66-by-1
            // nutrient array.
            prRange.Value2 = pwReactArray;

            ///シートのアクティベート
            ExcelSheetActive(pv_献立一覧表);

            /// A1セルを選択
            prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(1, 1), DBService.setExcel(1, 1), System.Type.Missing);
            // Leaves the cursor at A1 so the activated sheet opens at its top-left corner.
            prRange.Select();

            //行更新
            if (listCount > 66)
            {
                // Advances past the last item row plus spacing: rRow+listCount+6, e.g. rRow 1 with
                // 80 items gives 87.
                rRow = rRow + listCount + 4 + 1 + 1;
            }
            else
            {
                // Fixed block height of 71 rows (39+7+4+19+1+1), e.g. rRow 1 becomes 72, which is
                // the first row after the nutrient column's last row rRow+70.
                rRow = rRow + 39 + 7 + 4 + 19 + 1 + 1;
            }

            //今回登録件数２件以上の場合、献立毎2行開ける
            prRange = (E.Range)pv_献立一覧表.get_Range(DBService.setExcel(rRow, 2), DBService.setExcel(rRow, 8), System.Type.Missing);
            // Columns 2 to 8 of the new start row are passed to Sf_上なし罫線 with xlLineStyleNone
            // before the next block is written there.
            Sf_上なし罫線(prRange, E.XlLineStyle.xlLineStyleNone);
        }
    }
}
