using System;
using Microsoft.Office.Interop.Excel;
using NutritionService.Classes;

namespace NutritionAllergyInf.UserControlsClass
{
    /// <summary>
    /// 罫線: the border helper both Excel report managers (allergy and weekly menu) call.
    /// </summary>
    public abstract class ExcelBorderLines
    {
        /// <summary>
        /// Sets the border index (XlBordersIndex) of the cells from (row1, col1) to (row2, col2) to the
        /// line style (XlLineStyle) and weight (XlBorderWeight).
        /// </summary>
        protected void SetBorderLines(Worksheet sheet, int row1, int row2, int col1, int col2, int lineStyle, int weight, int index)
        {
            Border border = sheet.Range[DBService.setExcel(row1, col1) + ":" + DBService.setExcel(row2, col2), Type.Missing].Borders[(XlBordersIndex)index];
            border.LineStyle = lineStyle;
            border.Weight = weight;
        }
    }

    public partial class AllergyToolManager : ExcelBorderLines
    {
    }

    public partial class WeekToolManager : ExcelBorderLines
    {
    }
}
