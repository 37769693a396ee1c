/*
 * Writes one menu item's nutrient detail block into the per-food detail worksheet, starting at the
 * block whose top row is passed in rRow. The block's layout has room for three detail rows, so the
 * method first inserts formatted rows or deletes spare ones to fit listCount. It then fills in the
 * name, text columns and numeric columns, activates the sheet and selects its first cell. Finally
 * it advances rRow past the block so the next call writes below it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using NutritionService.Classes;
using NutritionService.BObject;
using FarPoint.Win.Spread;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : IDisposable
    {
        private void Sf_栄養成分詳細表出力00(ref int rRow,
            string[,] strBuff栄養詳細, double[,] dblBuff栄養詳細,
            int listCount, OneItemMenuMaster oneItemMenuMaster)
        {
            //2015/4/21 19行以上行追加対応 構文作成
            if (listCount > 3)
            {
                // Row rRow+9 is the formatting template for added rows; it lies above the
                // insertion point, so the insert below does not move it.
                Excel.Range copyRange1 =
                    pv_食品毎栄養成分詳細表.get_Range(
                    String.Format("{0}:{1}",
                    NutritionService.Classes.DBService.setExcel(rRow + 9, 1),
                    NutritionService.Classes.DBService.setExcel(rRow + 9, 256)));
                // Inserts listCount-3 whole rows starting at rRow+10; for example, listCount 5
                // inserts rows rRow+10 and rRow+11, giving data rows rRow+8 to rRow+12.
                pv_食品毎栄養成分詳細表.get_Range(
                    String.Format("{0}:{1}",
                    NutritionService.Classes.DBService.setExcel(rRow + 10, 1),
                    NutritionService.Classes.DBService.setExcel(rRow + listCount + 6, 256))).Insert(
                    Excel.XlInsertShiftDirection.xlShiftDown);
                copyRange1.Copy();
                // Pastes the template row over every inserted row so they take on its formatting
                // before values are written.
                pv_食品毎栄養成分詳細表.get_Range(
                    String.Format("{0}:{1}",
                    NutritionService.Classes.DBService.setExcel(rRow + 10, 1),
                    NutritionService.Classes.DBService.setExcel(rRow + listCount + 6, 256))).
                    PasteSpecial(Excel.XlPasteType.xlPasteAll, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listCount < 3 && DelFlg == 0)
            {
                // Deletes 3-listCount rows; listCount 1 removes rows rRow+9 and rRow+10. Exactly
                // three rows needs no change, and a nonzero DelFlg skips the deletion.
                pv_食品毎栄養成分詳細表.get_Range(
                    String.Format("{0}:{1}", NutritionService.Classes.DBService.setExcel(rRow + 9, 1),
                    NutritionService.Classes.DBService.setExcel(rRow + 11 - listCount, 256)))
                    .Delete(Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            // Text fills columns 2 to 3 and numbers fill columns 4 to 195, both over listCount
            // rows, so the arrays span 2 and 192 columns.
            this.pv_食品毎栄養成分詳細表.Cells[rRow + 6, 2] = oneItemMenuMaster.Name;
            //名前
            this.pv_食品毎栄養成分詳細表.get_Range(NutritionService.Classes.DBService.setExcel(rRow + 8, 2),
                NutritionService.Classes.DBService.setExcel(rRow + listCount + 7, 3)).Value2
                = strBuff栄養詳細;
            //重量等　2015/4/21 94行以上行列追加対応
            this.pv_食品毎栄養成分詳細表.get_Range(NutritionService.Classes.DBService.setExcel(rRow + 8, 4),
                NutritionService.Classes.DBService.setExcel(rRow + listCount + 7, 195)).Value2
                = dblBuff栄養詳細;
            //Excelのアクティブウィンドウ化
            ExcelSheetActive(pv_食品毎栄養成分詳細表);
            this.pv_食品毎栄養成分詳細表.get_Range(NutritionService.Classes.DBService.setExcel(1, 1),
                    NutritionService.Classes.DBService.setExcel(1, 1)).Select();
            // Moves to the next block; for example, rRow 10 with listCount 5 becomes 23.
            rRow = (rRow + listCount + 5) + 3;
        }
    }
}
