#region 機　能　名:Excel操作ユーティリティークラス
/****************************************************************
 * 機    能    名  ﾞ  :  Excel操作ユーティリティークラス
 * ファ イ ル名       :  StatisticsToolManager.cs
 * バ  ー  ジ  ョ ン  :　　1.0.0
 *****************************************************************/
#endregion

#region ＵＳＩＮＧ宣言
using Microsoft.Office.Interop.Excel;
using System;
using NutritionService.Classes;
using NutritionService.BObject;
#endregion

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager:IDisposable
    {
        #region メッソドの実装

        #region 食品毎栄養成分詳細表出力(専用メソッド)
        /// <summary>
        /// 食品毎栄養成分詳細表出力
        /// </summary>
        private void Sf_栄養成分詳細表出力(ref int rRow,string[,] strBuff栄養詳細, double[,] dblBuff栄養詳細,int listCount, OneMealMenuMaster oneMealMenuMaster)
        {
            // The sheet block has room for three detail rows (rRow+8 to rRow+10), so it grows or
            // shrinks by the difference. For example, listCount 5 inserts two rows (rRow+10 to
            // rRow+11) and listCount 1 deletes two (rRow+9 to rRow+10).
            if (listCount > 3)
            {
                // Row rRow+9 sits above the insertion point, so it keeps its place and serves as
                // the formatting source for the new rows.
                Range r = pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 9, 1) + ":" + DBService.setExcel(rRow + 9, 256)];
                pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 10, 1) + ":" + DBService.setExcel(rRow + listCount + 6, 256)].Insert(XlInsertShiftDirection.xlShiftDown);

                r.Copy();

                pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 10, 1) + ":" + DBService.setExcel(rRow + listCount + 6, 256)].PasteSpecial(XlPasteType.xlPasteAll,
                       XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                       false,
                       false);
            }
            else if (listCount < 3)
            {
                // Rows are removed only while DelFlg is 0.
                if (DelFlg == 0)
                {
                    pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 9, 1) + ":" + DBService.setExcel(rRow + 11 - listCount, 256)].Delete(XlDeleteShiftDirection.xlShiftUp);
                }
            }
            pv_食品毎栄養成分詳細表.Cells[rRow + 3, 2] = oneMealMenuMaster.MenuDate;
            pv_食品毎栄養成分詳細表.Cells[rRow + 6, 2]  = oneMealMenuMaster.FoodKind.FoodKindName;
            pv_食品毎栄養成分詳細表.Cells[rRow + 6, 3]  = oneMealMenuMaster.MenuName;
            // Both arrays must have listCount rows: text fills columns 2 to 4 and numbers fill
            // columns 5 to 196, from rRow+8 down.
            pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 8, 2) + ":" + DBService.setExcel(rRow + listCount + 7, 4)].Value2 = strBuff栄養詳細;
            pv_食品毎栄養成分詳細表.Range[DBService.setExcel(rRow + 8, 5) + ":" + DBService.setExcel(rRow + listCount + 7, 196)].Value2 = dblBuff栄養詳細;
            ExcelSheetActive(pv_食品毎栄養成分詳細表);
            pv_食品毎栄養成分詳細表.Range[DBService.setExcel(1, 1) + ":" + DBService.setExcel(1, 1)].Select();
            // Moves rRow to the start of the next block: three header rows plus five more, plus
            // listCount rows. With rRow 0 and listCount 5, the next call starts at 13.
            rRow = rRow + listCount + 8;
        }
        #endregion
        #endregion
    }
}
