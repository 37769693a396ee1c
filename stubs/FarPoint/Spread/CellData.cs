// Part of the FarPoint Spread stand-in: what one cell of a SheetView holds, its value and its style.
using System.Drawing;

namespace FarPoint.Win.Spread
{
    internal class CellData
    {
        public object Value;
        /// <summary>The cell's formula (A1 references, no leading '='), or null; Value then holds its last result.</summary>
        public string Formula;
        public IBorder Border;
        public CellHorizontalAlignment HorizontalAlignment;
        public CellVerticalAlignment VerticalAlignment;
        public FarPoint.Win.Spread.CellType.ICellType CellType;
        public Color BackColor = Color.Empty;

        public CellData Clone()
        {
            return (CellData)MemberwiseClone();
        }

        public void CopyStyleFrom(CellData other)
        {
            Border = other?.Border;
            HorizontalAlignment = other?.HorizontalAlignment ?? CellHorizontalAlignment.General;
            BackColor = other?.BackColor ?? Color.Empty;
        }
    }
}
