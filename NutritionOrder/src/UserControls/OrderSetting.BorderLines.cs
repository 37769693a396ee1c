using System;
using NutritionService.Classes;
using Excel = Microsoft.Office.Interop.Excel;

namespace NutritionOrder.UserControls
{
    public partial class OrderSetting
    {
        /// <summary>
        /// 罫線: draws one edge (an XlBordersIndex value) of the cells from (r1, c1) to (r2, c2) in the given line style
        /// and weight (XlLineStyle and XlBorderWeight values).
        /// </summary>
        private void SetBorderLines(Excel.Worksheet r_Sheet, int r1, int r2, int c1, int c2, int lineStyle, int weight, int edge)
        {
            Excel.Range range = r_Sheet.Range[DBService.setExcel(r1, c1) + ":" + DBService.setExcel(r2, c2), Type.Missing];
            range.Borders[(Excel.XlBordersIndex)edge].LineStyle = lineStyle;
            range.Borders[(Excel.XlBordersIndex)edge].Weight = weight;
        }
    }
}
