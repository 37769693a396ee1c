using Microsoft.Office.Interop.Excel;

namespace NutritionStatistics.StatisticsToolClasses
{
    public partial class StatisticsToolManager
    {
        /// <summary>範囲の外枠を実線で囲み、内側の縦線・横線を指定の線種にする</summary>
        private void Sf_外枠罫線(Range range, XlLineStyle insideVertical, XlLineStyle insideHorizontal)
        {
            range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            range.Borders[XlBordersIndex.xlInsideVertical].LineStyle = insideVertical;
            range.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = insideHorizontal;
        }

        /// <summary>範囲の上の線を指定の線種にする（上なし）</summary>
        private void Sf_上なし罫線(Range range, XlLineStyle top)
        {
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = top;
        }
    }
}
