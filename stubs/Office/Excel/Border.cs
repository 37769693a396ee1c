// Stand-in for Microsoft.Office.Interop.Excel.Border: one edge (or the inside lines) of a Range. Setting its line
// style or weight draws that line on the cells of the NPOI sheet (through NPOI's PropertyTemplate); the border
// keeps what was set through it (a thin continuous line until then), as setting the two one after the other needs.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex index;
        private XlLineStyle lineStyle = XlLineStyle.xlContinuous;
        private XlBorderWeight weight = XlBorderWeight.xlThin;

        internal Border(Range range, XlBordersIndex index)
        {
            this.range = range;
            this.index = index;
        }

        public object LineStyle
        {
            get => lineStyle;
            set
            {
                lineStyle = (XlLineStyle)Convert.ToInt32(value);
                Draw();
            }
        }

        public object Weight
        {
            get => weight;
            set
            {
                weight = (XlBorderWeight)Convert.ToInt32(value);
                Draw();
            }
        }

        private void Draw()
        {
            BorderExtent extent;
            switch (index)
            {
                case XlBordersIndex.xlEdgeLeft: extent = BorderExtent.LEFT; break;
                case XlBordersIndex.xlEdgeTop: extent = BorderExtent.TOP; break;
                case XlBordersIndex.xlEdgeBottom: extent = BorderExtent.BOTTOM; break;
                case XlBordersIndex.xlEdgeRight: extent = BorderExtent.RIGHT; break;
                case XlBordersIndex.xlInsideVertical: extent = BorderExtent.INSIDE_VERTICAL; break;
                case XlBordersIndex.xlInsideHorizontal: extent = BorderExtent.INSIDE_HORIZONTAL; break;
                default: throw Npoi.NoExcel("diagonal borders");
            }
            PropertyTemplate template = new PropertyTemplate();
            template.DrawBorders(range.Area, Style(), extent);
            template.applyBorders(range.Sheet.Sheet);
        }

        private BorderStyle Style()
        {
            switch (lineStyle)
            {
                case XlLineStyle.xlLineStyleNone: return BorderStyle.None;
                case XlLineStyle.xlDouble: return BorderStyle.Double;
                case XlLineStyle.xlDot: return BorderStyle.Dotted;
                case XlLineStyle.xlDash: return weight == XlBorderWeight.xlMedium || weight == XlBorderWeight.xlThick ? BorderStyle.MediumDashed : BorderStyle.Dashed;
            }
            switch (weight)
            {
                case XlBorderWeight.xlHairline: return BorderStyle.Hair;
                case XlBorderWeight.xlMedium: return BorderStyle.Medium;
                case XlBorderWeight.xlThick: return BorderStyle.Thick;
                default: return BorderStyle.Thin;
            }
        }
    }
}
