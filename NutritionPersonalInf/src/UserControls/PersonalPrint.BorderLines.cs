using System;
using Microsoft.Office.Interop.Excel;
using NutritionService.Classes;

namespace NutritionPersonalInf.UserControls
{
    public partial class PersonalPrint : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 罫線を引く：シートの r1～r2 行、c1～c2 列の範囲の一辺（bordersIndex）に、線種と太さを設定する。
        /// 線種、太さ、辺は Excel の値（XlLineStyle、XlBorderWeight、XlBordersIndex かその数値）で渡す。
        /// </summary>
        private void SetBorderLines(Worksheet r_Sheet, int r1, int r2, int c1, int c2, object lineStyle, object weight, object bordersIndex)
        {
            Range range = r_Sheet.get_Range(DBService.setExcel(r1, c1) + ":" + DBService.setExcel(r2, c2));
            Border border = range.Borders[(XlBordersIndex)Convert.ToInt32(bordersIndex)];
            border.LineStyle = Convert.ToInt32(lineStyle);
            border.Weight = Convert.ToInt32(weight);
        }
    }
}
