// Stand-in for C1FlexGrid's OwnerDrawCellEventArgs: a cell about to be painted (DrawMode OwnerDraw). DrawCell paints
// it the normal way; Handled tells the grid the handler has painted it.
using System;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly Action drawCell;

        internal OwnerDrawCellEventArgs(Graphics graphics, int row, int col, Rectangle bounds, CellStyle style, Action drawCell)
        {
            Graphics = graphics;
            Row = row;
            Col = col;
            Bounds = bounds;
            Style = style;
            this.drawCell = drawCell;
        }

        public Graphics Graphics { get; }
        public int Row { get; }
        public int Col { get; }
        public Rectangle Bounds { get; }
        public CellStyle Style { get; set; }
        public bool Handled { get; set; }

        /// <summary>Paints the cell as the grid would (background, border, text, image).</summary>
        public void DrawCell() => drawCell();
    }
}
