/*
 * Collects per-dish figures into two-dimensional buffers and writes them into the one-item
 * specified-food summary worksheet. It also holds the manager's shared state and handles its
 * disposal. Sf_食品群別使用量集計 stores one dish's name, 19 food-group usage values and 14 nutrient values
 * into column rDSIndex of buffers owned by the caller. Sf_一品毎人数指定食品集計 fills one row of the
 * per-food buffers. Sf_一品毎人数指定食品集計出力 then resizes a three-item-row block on the sheet, writes
 * those buffers and adds formulas before moving rRow to the next block.
 */
using Microsoft.Office.Interop.Excel;
using NutritionService;
using NutritionService.BObject;
using NutritionService.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using _Excel = Microsoft.Office.Interop.Excel;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        private int TagetPr = 1;

        /// <summary>
        /// Each call fills a single column, and the rows have a fixed meaning: usage rows 0-18
        /// follow the order of r食品群別_使用量_OneDay, and nutrient rows 0-13 follow the assignments
        /// below. r食品群別_使用量_OneDay needs at least 19 elements and every buffer needs a column
        /// rDSIndex, or an IndexOutOfRangeException is thrown.
        /// </summary>
        private void Sf_食品群別使用量集計(int rDSIndex, OneItemMenuMaster oneItemMenuMaster, FoodIngredientTomato rFoodIngredientTomato, ref string[,] strBuff使用量_食品群別, ref double[,] dblBuff使用量_食品群別, ref double[,] dblBuff栄養量_食品群別, double[] r食品群別_使用量_OneDay)
        {
            strBuff使用量_食品群別[0, rDSIndex] = oneItemMenuMaster.Name;
            for (int index = 0; index < 19; ++index)
                dblBuff使用量_食品群別[index, rDSIndex] = r食品群別_使用量_OneDay[index];
            dblBuff栄養量_食品群別[0, rDSIndex] = rFoodIngredientTomato.Calorie;
            dblBuff栄養量_食品群別[1, rDSIndex] = rFoodIngredientTomato.Protein;
            dblBuff栄養量_食品群別[2, rDSIndex] = rFoodIngredientTomato.Fat;
            dblBuff栄養量_食品群別[3, rDSIndex] = rFoodIngredientTomato.Carbohydrate;
            dblBuff栄養量_食品群別[4, rDSIndex] = rFoodIngredientTomato.Sodium;
            dblBuff栄養量_食品群別[5, rDSIndex] = rFoodIngredientTomato.Calcium;
            dblBuff栄養量_食品群別[6, rDSIndex] = rFoodIngredientTomato.Iron;
            dblBuff栄養量_食品群別[7, rDSIndex] = rFoodIngredientTomato.RetinolEquivalance;
            dblBuff栄養量_食品群別[8, rDSIndex] = rFoodIngredientTomato.VitaminB1;
            dblBuff栄養量_食品群別[9, rDSIndex] = rFoodIngredientTomato.VitaminB2;
            dblBuff栄養量_食品群別[10, rDSIndex] = rFoodIngredientTomato.VitaminC;
            dblBuff栄養量_食品群別[11, rDSIndex] = rFoodIngredientTomato.Cholestrol;
            dblBuff栄養量_食品群別[12, rDSIndex] = rFoodIngredientTomato.DietaryFiberGross;
            dblBuff栄養量_食品群別[13, rDSIndex] = rFoodIngredientTomato.SaltSuitableQuantity;
        }

        /// <summary>
        /// Fills row rRow of the per-food buffers; rRow is read but not changed here, so the caller
        /// advances it. Column 0 of dblBuff一品毎_集計用 keeps the net weight and column 1 the weight
        /// before scrap loss.
        /// </summary>
        private void Sf_一品毎人数指定食品集計(ref int rRow, FoodIngredient rFoodIngredient, ref string[,] strBuff一品毎, ref string[,] strBuff一品毎_食品名, ref double[,] dblBuff一品毎, ref double[,] dblBuff一品毎_集計用)
        {
            strBuff一品毎_食品名[rRow, 0] = rFoodIngredient.FoodName;
            dblBuff一品毎[rRow, 0] = rFoodIngredient.Weight;
            dblBuff一品毎_集計用[rRow, 0] = rFoodIngredient.Weight;
            // Gross weight is net × 100 / (100 − scrap rate %), so 80 g at 20% gives 80 × 100 / 80
            // = 100 g; a rate of zero or below keeps the net weight.
            if (rFoodIngredient.ScrapageRate > 0.0)
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight * 100.0 / (100.0 - rFoodIngredient.ScrapageRate);
            else
                dblBuff一品毎_集計用[rRow, 1] = rFoodIngredient.Weight;
        }

        /// <summary>
        /// The block at rRow starts with three item rows from rRow+3, and listCount decides how it
        /// is resized. For more than three foods, row rRow+4 is captured first and listCount−3 rows
        /// are inserted from rRow+5, so the template row is not shifted before it is copied;
        /// rRow=10 with listCount=5 inserts rows 15-16. For fewer than three foods, when DelFlg is
        /// 0, 3−listCount rows from rRow+3 are deleted. Exactly three foods leaves the block as it
        /// is.
        /// </summary>
        private void Sf_一品毎人数指定食品集計出力(ref int rRow, int listCount, OneItemMenuMaster oneItemMenuMaster, string[,] strBuff一品毎, string[,] strBuff一品毎_食品名, double[,] dblBuff一品毎, double[,] dblBuff一品毎_集計用)
        {
            if (listCount > 3)
            {
                Range range = ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 4, 1) + ":" + DBService.setExcel(rRow + 4, 10), Type.Missing);
                ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 5, 1) + ":" + DBService.setExcel(rRow + listCount + 1, 10), Type.Missing).Insert(XlInsertShiftDirection.xlShiftDown, Type.Missing);
                range.Copy(Type.Missing);
                ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 5, 1) + ":" + DBService.setExcel(rRow + listCount + 1, 10), Type.Missing).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listCount < 3 && DelFlg == 0)
                ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 3, 1) + ":" + DBService.setExcel(rRow + 5 - listCount, 10), Type.Missing).Delete(XlDeleteShiftDirection.xlShiftUp);
            // After resizing, item rows run from rRow+3 to rRow+listCount+2; names go to column D,
            // net weights to column E and the net/gross pair to columns O:P.
            pv_一品指定食品集計表.Rows[rRow + 2, Type.Missing].RowHeight = 28;
            pv_一品指定食品集計表.Cells[rRow + 3, 2] = oneItemMenuMaster.Name;
            ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 3, 4) + ":" + DBService.setExcel(rRow + listCount + 2, 4), Type.Missing).Value2 = strBuff一品毎_食品名;
            ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 3, 5) + ":" + DBService.setExcel(rRow + listCount + 2, 5), Type.Missing).Value2 = dblBuff一品毎;
            ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 3, 15) + ":" + DBService.setExcel(rRow + listCount + 2, 16), Type.Missing).Value2 = dblBuff一品毎_集計用;
            int topRow = rRow;
            // bottomRow − 2 equals rRow+3, so every formula points at the single column C cell at
            // the top of the block, which the merge below spans.
            int bottomRow = rRow + 5;
            int itemOffset = 0;
            for (int index = 0; index < listCount; ++index)
            {
                // Columns F and G multiply O and P by that cell; rRow=10 gives "=O13*$C$13" in row
                // 13 and "=O14*$C$13" in row 14.
                pv_一品指定食品集計表.Cells[topRow + itemOffset + 3, 6] = "=O" + (topRow + itemOffset + 3) + "*$C$" + (bottomRow - 2);
                pv_一品指定食品集計表.Cells[topRow + itemOffset + 3, 7] = "=P" + (topRow + itemOffset + 3) + "*$C$" + (bottomRow - 2);
                ++itemOffset;
            }
            ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(rRow + 3, 3) + ":" + DBService.setExcel(rRow + listCount + 2, 3), Type.Missing).Merge(false);
            // Activating the sheet and selecting A1 leaves the view at the top of the sheet after
            // writing.
            ExcelSheetActive(pv_一品指定食品集計表);
            ((_Worksheet)pv_一品指定食品集計表).get_Range(DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1), Type.Missing).Select();
            // The next block starts listCount+3 rows further down, so 10 + 5 + 3 gives 18.
            rRow = rRow + listCount + 3;
        }

        private void ExcelSheetActive(Worksheet rSheet)
        {
            rSheet.Activate();
        }

        /// <summary>
        /// Japanese culture with user overrides enabled.
        /// </summary>
        private CultureInfo culture = new CultureInfo("ja-JP", true);
        private List<int> listMenuID = new List<int>();
        /// <summary>
        /// Read once from NMService.isGroupId when the manager is constructed, so later changes
        /// there are not seen by this instance.
        /// </summary>
        private string groupCode = NMService.isGroupId;
        private FoodIngredientAmino m_IngredientAmino_OneDay = new FoodIngredientAmino();
        private FoodIngredientFatty m_IngredientFatty_OneDay = new FoodIngredientFatty();
        private FoodIngredientTomato m_IngredientTomato_OneDay = new FoodIngredientTomato();
        private FoodIngredientCar m_IngredientCar_OneDay = new FoodIngredientCar();
        private FoodIngredientAmino m_IngredientAmino_All = new FoodIngredientAmino();
        private FoodIngredientFatty m_IngredientFatty_All = new FoodIngredientFatty();
        private FoodIngredientTomato m_IngredientTomato_All = new FoodIngredientTomato();
        private FoodIngredientCar m_IngredientCar_All = new FoodIngredientCar();
        private List<PrFoodKbnDataAll> m_食品群使用量 = new List<PrFoodKbnDataAll>();
        private List<PrFoodKbnData> m_食品群 = new List<PrFoodKbnData>();
        private List<PrFoodKbnData> m_献立栄養 = new List<PrFoodKbnData>();
        private PrFoodKbnData m_食品群All = new PrFoodKbnData();
        private List<PrMenuData> m_献立表 = new List<PrMenuData>();
        private List<PrItemMenuData> m_一品表 = new List<PrItemMenuData>();
        private List<FoodIngredient> m_食品一覧 = new List<FoodIngredient>();
        /// <summary>
        /// Both dates hold the construction time until they are set.
        /// </summary>
        private DateTime m_開始年月日 = DateTime.Now;
        private DateTime m_終了年月日 = DateTime.Now;
        /// <summary>
        /// Owned by this manager and released only through Dispose(true).
        /// </summary>
        private System.ComponentModel.Component component = new Component();

        public StatisticsToolManager()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls after the first do nothing. Only the explicit Dispose path releases component,
        /// while the finalizer path just sets the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
                component.Dispose();
            disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~StatisticsToolManager()
        {
            Dispose(false);
        }

    }
}
