// Stand-in for ComponentOne's C1.C1Excel.XLPictureShape: a picture on a sheet, anchored at a cell.
using System.Drawing;

namespace C1.C1Excel
{
    public class XLPictureShape : XLShape
    {
        /// <summary>A picture; the position and size are in twips (kept, the picture fills its anchor cell).</summary>
        public XLPictureShape(Image image, int x, int y, int width, int height)
        {
            Image = image;
        }

        internal XLPictureShape(Image image, int row, int column)
        {
            Image = image;
            Row = row;
            Column = column;
        }

        public Image Image { get; }
    }
}
