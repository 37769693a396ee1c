/*
 * Prepares the Excel workbook for one of three search modes (one day, one meal, one item) and then
 * loads menu data for that mode. Each Worksheet method deletes the variant sheets that belong to
 * the other modes and points the shared pv_ sheet fields at its own variant, renaming them to the
 * common pc_ names. It then trims or repeats rows and columns to fit listMenuID.Count. Each
 * WorksheetFormat method hides or deletes whole sheets by SettingKbnp: 0 hides, 1 deletes most, 2
 * deletes the statistics graph and some tables. Within this code the shared pv_ aliases are
 * assigned only by the Worksheet methods, so a Format method acts on whatever sheets its matching
 * Worksheet method assigned. Sf_SetMenuData fetches the balance target and category list, clears
 * the shared food-group collections and hands off to the per-mode loader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Excel;

using NutritionService.Enums;
using NutritionService.BLogic;
using NutritionService.BObject;
using NutritionService.Classes;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager : System.IDisposable
    {
        #region 表示設定

        /// <summary>
        /// 一日ワークシート表示設定
        /// </summary>
        private void Sf_DayWorksheet(int SettingKbnp)
        {
            // The meal and item variant sheets are removed from the workbook first, so only the
            // day variants remain to be aliased below.
            pv_一食食品毎栄養成分詳細表.Delete();
            pv_一品食品毎栄養成分詳細表.Delete();

            pv_一食献立一覧表.Delete();
            pv_一食一食指定食品集計表.Delete();
            pv_一食一品指定食品集計表.Delete();

            pv_一品一品指定食品集計表.Delete();

            // The generic field and the day field now refer to the same sheet, and renaming it
            // gives the day sheet the common name shared by every mode.
            pv_食品毎栄養成分詳細表 = pv_一日食品毎栄養成分詳細表;
            pv_食品毎栄養成分詳細表.Name = pc_食品毎栄養成分詳細表;

            pv_献立一覧表 = pv_一日献立一覧表;
            pv_献立一覧表.Name = pc_献立一覧表;

            pv_一食指定食品集計表 = pv_一日一食指定食品集計表;
            pv_一食指定食品集計表.Name = pc_一食指定食品集計表;

            pv_一品指定食品集計表 = pv_一日一品指定食品集計表;
            pv_一品指定食品集計表.Name = pc_一品指定食品集計表;

            // Reused for each range copied or deleted below. DBService.setExcel takes (row,
            // column), and copyRanges and pasteRanges hold the two corner addresses it builds.
            Microsoft.Office.Interop.Excel.Range excelDelRange = null;
            string copyRanges = "";
            string pasteRanges = "";

            //■食品群別使用量集計表列数再設定
            if (listMenuID.Count > 2)
            {
                // With more than two menus, column D is the source. Count - 2 columns are inserted
                // from column 5 and D is pasted into all of them, so D and its copies span columns
                // 4 through Count + 2; Count = 5 inserts and fills columns 5..7. The insert comes
                // before the paste so the existing columns to the right shift out of the way
                // instead of being overwritten.
                excelDelRange = pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 4), DBService.setExcel(65536, 4));
                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftToRight);
                excelDelRange.Copy();
                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listMenuID.Count < 2 && DelFlg == 0)
            {
                // Exactly two menus leave this sheet untouched. With zero or one menu and DelFlg
                // == 0, column D itself is removed and the columns to its right shift left by one.
                excelDelRange = pv_食品群別使用量集計表.get_Range("D1", "D65536");
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
            }

            int endColumn = 0;
            // endColumn only bounds the width of the menu list blocks copied below: 196 columns
            // when TagetPr is positive, otherwise 62.
            if (TagetPr > 0)
            {
                endColumn = 196;
            }
            else
            {
                endColumn = 62;
            }

            //選択された献立の行以外の削除
            //献立一覧表(食品毎栄養成分詳細表)
            if (listMenuID.Count < 184 && DelFlg == 0)
            {
                // Keeps rows 2 through Count * 11 + 1 and deletes from the next row down to row
                // 2024 across 256 columns; Count = 3 deletes rows 35..2024. Skipped at 184 menus
                // or more, or when DelFlg is not 0.
                excelDelRange = pv_食品毎栄養成分詳細表.get_Range(DBService.setExcel(listMenuID.Count * 11 + 2, 1), DBService.setExcel(2024, 256));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            //集計表の献立数設定
            if (SerchKbn == 1)
            {
                //■献立一覧表
                copyRanges = DBService.setExcel(2, 1);
                pasteRanges = DBService.setExcel(71 + 1, endColumn);
                // Rows 2..72, from column 1 to endColumn, form the source block that is duplicated
                // once for each menu after the first.
                excelDelRange = pv_献立一覧表.get_Range(copyRanges, pasteRanges);

                for (int i = 1; i < listMenuID.Count; i++)
                {
                    // Block i follows the previous one directly. Count = 3 writes i = 1 to rows
                    // 73..143 and i = 2 to rows 144..214. With a Count of 0 or 1 the loop never
                    // runs and only the source block remains.
                    copyRanges = DBService.setExcel((i * 71 + 2), 1);
                    pasteRanges = DBService.setExcel(i * 71 + 71 + 1, endColumn);
                    Microsoft.Office.Interop.Excel.Range pasteExcelRange = pv_献立一覧表.get_Range(copyRanges, pasteRanges);
                    // Range.Copy with no destination goes through the clipboard, and xlPasteAll
                    // brings values, formulas and formatting together into the target block.
                    excelDelRange.Copy();

                    pasteExcelRange.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                }
            }
            //生成献立分の栄養成分集計表列を消す
            if (listMenuID.Count < 184 && DelFlg == 0)
            {                        
                // Keeps the first Count + 7 rows of the per-menu nutrient summary and deletes rows
                // Count + 8 through 192; Count = 3 removes rows 11..192.
                excelDelRange = pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(listMenuID.Count + 8, 1), DBService.setExcel(192, 256));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            //指定食品集計表献立数設定
            if (SerchKbn == 1)
            {
                //■一食指定食品集計表
                excelDelRange = pv_一食指定食品集計表.get_Range(DBService.setExcel(listMenuID.Count * 10 + 2, 1), DBService.setExcel(311, 256));
                // The one-meal designated food table keeps rows up to Count * 10 + 1 in the day
                // mode. Count = 4 deletes rows 42..311, and Count = 0 deletes everything from row
                // 2.
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);

                //■一品指定食品集計表 
                excelDelRange = pv_一品指定食品集計表.get_Range(DBService.setExcel(listMenuID.Count * 6 + 2, 1), DBService.setExcel(187, 256));
                // The one-item table uses a 6-row stride ending at row 187, so Count = 4 deletes
                // rows 26..187. Both deletions here depend only on SerchKbn, not on DelFlg.
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
        }

        /// <summary>
        /// 一日ワークシート書式設定
        /// </summary>
        private void Sf_DayWorksheetFormat(int SettingKbnp)
        {
            // The one-day graph sheet is activated before any sheet is hidden or deleted.
            this.ExcelSheetActive(pv_一日栄養成分統計グラフ);
            Microsoft.Office.Interop.Excel.Range excelRange = this.pv_一日栄養成分統計グラフ.Cells;

            //非表示
            if (SettingKbnp == 0)
            {
                // Mode 0 hides every report sheet. The menu list and designated food sheets are
                // touched only when SerchKbn is 1, the same condition under which Sf_DayWorksheet
                // resized them.
                pv_栄養成分統計グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_献立毎栄養成分集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;

                pv_食品毎栄養成分詳細表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                if (SerchKbn == 1)
                {
                    pv_献立一覧表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                    pv_一食指定食品集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                    pv_一品指定食品集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                }
            }

            //削除
            if (SettingKbnp == 1)
            {
                // Mode 1 deletes most sheets but keeps the statistics graph and the food-group
                // nutrient table, both hidden.
                pv_栄養成分統計グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別荷重平均成分表.Delete();
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Delete();
                pv_食品群別摂取量グラフ.Delete();
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();
                if (SerchKbn == 1)
                {
                    pv_献立一覧表.Delete();
                    pv_一食指定食品集計表.Delete();
                    pv_一品指定食品集計表.Delete();
                }
            }

            //グラフ削除
            if (SettingKbnp == 2)
            {
                // Mode 2 deletes the statistics graph and the per-food and per-menu tables but
                // only hides the four food-group sheets. A SettingKbnp other than 0, 1 or 2
                // changes no sheet here.
                pv_栄養成分統計グラフ.Delete();
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();
                if (SerchKbn == 1)
                {
                    pv_献立一覧表.Delete();
                    pv_一食指定食品集計表.Delete();
                    pv_一品指定食品集計表.Delete();
                }
            }
        }

        /// <summary>
        /// 一食ワークシート表示設定
        /// </summary>
        private void Sf_MealWorksheet(int SettingKbnp)
        {
            // Counterpart of Sf_DayWorksheet for the one-meal mode: the day and item variants are
            // deleted, and the one-meal variants take over the shared names.
            pv_一日食品毎栄養成分詳細表.Delete();
            pv_一品食品毎栄養成分詳細表.Delete();

            pv_一日献立一覧表.Delete();
            pv_一日一食指定食品集計表.Delete();
            pv_一日一品指定食品集計表.Delete();

            pv_一品一品指定食品集計表.Delete();

            pv_食品毎栄養成分詳細表 = pv_一食食品毎栄養成分詳細表;
            pv_食品毎栄養成分詳細表.Name = pc_食品毎栄養成分詳細表;

            pv_献立一覧表 = pv_一食献立一覧表;
            pv_献立一覧表.Name = pc_献立一覧表;

            pv_一食指定食品集計表 = pv_一食一食指定食品集計表;
            pv_一食指定食品集計表.Name = pc_一食指定食品集計表;

            pv_一品指定食品集計表 = pv_一食一品指定食品集計表;
            pv_一品指定食品集計表.Name = pc_一品指定食品集計表;

            Microsoft.Office.Interop.Excel.Range excelDelRange = null;

            //食品群別使用量集計表列数再設定
            if (listMenuID.Count > 2)
            {
                // Same column resizing as the day mode; Count = 4 inserts columns 5..6 and fills
                // them from column D.
                excelDelRange = pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 4), DBService.setExcel(65536, 4));
                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftToRight);
                excelDelRange.Copy();
                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listMenuID.Count < 2 && DelFlg == 0)
            {
                excelDelRange = pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 4), DBService.setExcel(65536, 4));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
            }

           

            //選択された献立の行以外の削除
            //献立一覧表(食品毎栄養成分詳細表)
            if (listMenuID.Count < 31)
            {
                // Here the limit is 31 menus and the deletion runs regardless of DelFlg; Count = 2
                // keeps rows 2..23 and deletes rows 24..2024.
                excelDelRange = pv_食品毎栄養成分詳細表.get_Range(DBService.setExcel(listMenuID.Count * 11 + 2, 1), DBService.setExcel(2024, 256));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }

            //集計表の献立数設定
            if (SerchKbn == 1)
            {
                //■献立一覧表
                excelDelRange = pv_献立一覧表.get_Range(DBService.setExcel(2, 1), DBService.setExcel(72, 256));
                // Unlike the day mode, the source block and every copy span all 256 columns
                // regardless of TagetPr.
                for (int i = 1; i < listMenuID.Count; i++)
                {
                    // Block i covers rows i * 71 + 2 to i * 71 + 72. For example, i = 1 gives rows
                    // 73..143.
                    Microsoft.Office.Interop.Excel.Range pasteExcelRange = pv_献立一覧表.get_Range(DBService.setExcel(i * 71 + 2, 1), DBService.setExcel(i * 71 + 71 + 1, 256));
                    excelDelRange.Copy();
                    pasteExcelRange.PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                }
            }
            //生成献立分の栄養成分集計表列を消す
            if (listMenuID.Count < 31 && DelFlg == 0)
            {
                // Same trimming as the day mode but only below 31 menus; Count = 30 keeps rows
                // 1..37 and deletes rows 38..192.
                excelDelRange = pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(listMenuID.Count + 8, 1), DBService.setExcel(192, 256));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            //指定食品集計表献立数設定
            if (SerchKbn == 1)
            {
                //■一食指定食品集計表
                excelDelRange = pv_一食指定食品集計表.get_Range(DBService.setExcel(listMenuID.Count * 6 + 2, 1), DBService.setExcel(311, 256));
                // In this mode the one-meal table uses a 6-row stride instead of 10, so Count = 4
                // deletes rows 26..311.
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);

                //■一品指定食品集計表
                excelDelRange = pv_一品指定食品集計表.get_Range(DBService.setExcel(listMenuID.Count * 6 + 2, 1), DBService.setExcel(186, 256));
                // Count = 4 deletes rows 26..186 of the one-item table, which ends one row earlier
                // than in the day mode.
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
        }

        /// <summary>
        /// 一食ワークシート書式設定
        /// </summary>
        private void Sf_MealWorksheetFormat(int SettingKbnp)
        {
            // Activates the same one-day graph sheet as the day mode does.
            this.ExcelSheetActive(pv_一日栄養成分統計グラフ);
            Microsoft.Office.Interop.Excel.Range excelRange = this.pv_一日栄養成分統計グラフ.Cells;

            //非表示
            if (SettingKbnp == 0)
            {
                pv_栄養成分統計グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_献立毎栄養成分集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;

                pv_食品毎栄養成分詳細表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                // Unlike Sf_DayWorksheetFormat, the menu list and designated food sheets are
                // hidden or deleted in each mode regardless of SerchKbn.
                pv_献立一覧表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_一食指定食品集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_一品指定食品集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
            }

            //削除
            if (SettingKbnp == 1)
            {
                pv_栄養成分統計グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別荷重平均成分表.Delete();
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Delete();
                pv_食品群別摂取量グラフ.Delete();
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();
                pv_献立一覧表.Delete();
                pv_一食指定食品集計表.Delete();
                pv_一品指定食品集計表.Delete();
            }

            //グラフ削除
            if (SettingKbnp == 2)
            {
                pv_栄養成分統計グラフ.Delete();
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();
                pv_献立一覧表.Delete();
                pv_一食指定食品集計表.Delete();
                pv_一品指定食品集計表.Delete();
            }
        }
        /// <summary>
        /// 一品ワークシート表示設定
        /// </summary>
        private void Sf_ItemWorksheet(int SettingKbnp)
        {
            // The item mode also deletes the one-day graph sheet, along with every day and meal
            // variant, so only the one-item variants of the aliased sheets remain.
            pv_一日栄養成分統計グラフ.Delete();
            pv_一日食品毎栄養成分詳細表.Delete();
            pv_一食食品毎栄養成分詳細表.Delete();

            pv_一日献立一覧表.Delete();
            pv_一食献立一覧表.Delete();
            pv_一日一食指定食品集計表.Delete();
            pv_一食一食指定食品集計表.Delete();
            pv_一日一品指定食品集計表.Delete();
            pv_一食一品指定食品集計表.Delete();

            // Only the per-food detail and one-item designated food aliases are reassigned;
            // pv_献立一覧表 and pv_一食指定食品集計表 are not set by this method.
            pv_食品毎栄養成分詳細表 = pv_一品食品毎栄養成分詳細表;
            pv_食品毎栄養成分詳細表.Name = pc_食品毎栄養成分詳細表;

            pv_一品指定食品集計表 = pv_一品一品指定食品集計表;
            pv_一品指定食品集計表.Name = pc_一品指定食品集計表;

            //食品群別使用量集計表列数再設定
            if (listMenuID.Count > 2)
            {
                // Same column resizing as the other modes, with the range declared separately
                // inside each branch.
                Microsoft.Office.Interop.Excel.Range excelDelRange = pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 4), DBService.setExcel(65536, 4));

                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftToRight);
                excelDelRange.Copy();

                pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 5), DBService.setExcel(65536, listMenuID.Count + 2)).PasteSpecial(Microsoft.Office.Interop.Excel.XlPasteType.xlPasteAll, Microsoft.Office.Interop.Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
            }
            else if (listMenuID.Count < 2 && DelFlg == 0)
            {
                Microsoft.Office.Interop.Excel.Range excelDelRange = pv_食品群別使用量集計表.get_Range(DBService.setExcel(1, 4), DBService.setExcel(65536, 4));
                excelDelRange.Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftToLeft);
            }

            //選択された献立の行以外の削除
            //献立一覧表(食品毎栄養成分詳細表)
            if (listMenuID.Count < 31 && DelFlg == 0)
            {
                // Count = 2 deletes rows 24..2024. Skipped at 31 menus or more, or when DelFlg is
                // not 0.
                pv_食品毎栄養成分詳細表.get_Range(DBService.setExcel(listMenuID.Count * 11 + 2, 1), DBService.setExcel(2024, 256)).Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            //献立・食品群別使用量作成分の栄養成分集計表列を消す
            if (listMenuID.Count < 31 && DelFlg == 0)
            {
                // Count = 5 keeps rows 1..12 and deletes rows 13..192 of the per-menu summary.
                pv_献立毎栄養成分集計表.get_Range(DBService.setExcel(listMenuID.Count + 8, 1), DBService.setExcel(192, 256)).Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
            }
            //指定食品集計表献立数設定
            Microsoft.Office.Interop.Excel.Range pasteExcelRange = pv_一品指定食品集計表.get_Range(DBService.setExcel(2, 1), DBService.setExcel(7, 10));

            // Runs with no SerchKbn or DelFlg condition. Count = 3 deletes rows 20..186, keeping
            // rows 1..19.
            pv_一品指定食品集計表.get_Range(DBService.setExcel(listMenuID.Count * 6 + 2, 1), DBService.setExcel(186, 256)).Delete(Microsoft.Office.Interop.Excel.XlDeleteShiftDirection.xlShiftUp);
        }

        /// <summary>
        /// 一品ワークシート書式設定
        /// </summary>
        private void Sf_ItemWorksheetFormat(int SettingKbnp)
        {
            // Mode 2 deletes pv_栄養成分統計グラフ below, so in that mode the food-group intake graph sheet
            // is activated instead.
            if (SettingKbnp != 2)
            {
                this.ExcelSheetActive(pv_栄養成分統計グラフ);
                Microsoft.Office.Interop.Excel.Range excelRange = this.pv_栄養成分統計グラフ.Cells;
            }
            else
            {
                this.ExcelSheetActive(pv_食品群別摂取量グラフ);
                Microsoft.Office.Interop.Excel.Range excelRange = this.pv_食品群別摂取量グラフ.Cells;
            }

            //非表示
            if (SettingKbnp == 0)
            {
                // Mode 0 hides the remaining report sheets but leaves the statistics graph
                // visible.
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_献立毎栄養成分集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;

                pv_食品毎栄養成分詳細表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;

                pv_一品指定食品集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
            }

            //削除
            if (SettingKbnp == 1)
            {
                // Mode 1 deletes every listed sheet, including the food-group nutrient table that
                // the day and meal modes only hide, and leaves the statistics graph in place.
                pv_食品群別荷重平均成分表.Delete();
                pv_食品群別栄養量集計表.Delete();
                pv_食品群別使用量集計表.Delete();
                pv_食品群別摂取量グラフ.Delete();
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();

                pv_一品指定食品集計表.Delete();
            }
            //グラフ削除
            if (SettingKbnp == 2)
            {
                // Mode 2 does not touch pv_一品指定食品集計表, so that sheet stays as it was.
                pv_栄養成分統計グラフ.Delete();
                pv_食品群別荷重平均成分表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別栄養量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別使用量集計表.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品群別摂取量グラフ.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetHidden;
                pv_食品別使用量集計表.Delete();
                pv_献立毎栄養成分集計表.Delete();

                pv_食品毎栄養成分詳細表.Delete();
            }
        }

        #endregion

        #region 生成献立情報取得
        /// <summary>
        /// 生成献立情報取得
        /// </summary>
        /// <param name="rSearchType">検索タイプ(一日, 一食, 一品)</param>
        private int Sf_SetMenuData(SearchType rSearchType, int SettingKbnp)
        {

            //栄養ガイド引用
            BalanceTargetData m_栄養ガイド = new BalanceTargetData();
            // Both lookups run before the search type is checked, so they happen even when the
            // method ends up returning -1.
            m_栄養ガイド = BalanceTargetDataManager.GetItem(this.balanceTargetCode, "");
            //カテゴリー取得            
            List<FoodKbnMokuhyo> m_カテゴリー = new List<FoodKbnMokuhyo>();
            // Categories are selected by GroupCode and foodKbnTagetCode and passed to the per-mode
            // loader together with the guide.
            m_カテゴリー  = FoodKbnMokuhyoManager.GetList(GroupCode,foodKbnTagetCode);

            // Both shared collections are emptied before dispatch, so the loader starts without
            // entries from an earlier call. This also happens on the -1 path.
            m_食品群使用量.Clear();
            m_食品群.Clear();

            // Returns 1 once a Day, Meal or Item loader has run and -1 for any other SearchType
            // value. The loaders return nothing, so their outcome does not change the result.
            switch (rSearchType)
            {
                case SearchType.Day:
                    this.Sf_SetDayMenuData(m_栄養ガイド, m_カテゴリー, SettingKbnp);
                    break;
                case SearchType.Meal:
                    this.Sf_SetMealMenuData(m_栄養ガイド, m_カテゴリー, SettingKbnp);
                    break;
                case SearchType.Item:
                    this.Sf_SetItemMenuData(m_栄養ガイド, m_カテゴリー, SettingKbnp);
                    break;
                default:
                    return -1;
            }
            return 1;
        }
        #endregion
    }
}
