// Stand-in for ComponentOne's C1.C1Excel.XLShapeCollection: the pictures of a sheet (those in the file, read
// through NPOI, and those added here, written into the file when the book is saved).
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace C1.C1Excel
{
    public class XLShapeCollection : IEnumerable<XLPictureShape>
    {
        readonly XLSheet sheet;
        readonly List<XLPictureShape> shapes = new List<XLPictureShape>();
        readonly List<XLPictureShape> added = new List<XLPictureShape>();

        internal XLShapeCollection(XLSheet sheet)
        {
            this.sheet = sheet;
            IEnumerable<(IPictureData data, IClientAnchor anchor)> pictures = Enumerable.Empty<(IPictureData, IClientAnchor)>();
            if (sheet.Sheet is XSSFSheet xssf && xssf.GetDrawingPatriarch() is XSSFDrawing drawing)
                pictures = drawing.GetShapes().OfType<XSSFPicture>().Select(p => ((IPictureData)p.PictureData, (IClientAnchor)p.ClientAnchor));
            else if (sheet.Sheet is HSSFSheet hssf && hssf.DrawingPatriarch is HSSFPatriarch patriarch)
                pictures = patriarch.Children.OfType<HSSFPicture>().Select(p => ((IPictureData)p.PictureData, (IClientAnchor)p.ClientAnchor));
            foreach (var (data, anchor) in pictures)
            {
                shapes.Add(new XLPictureShape(Image.FromStream(new MemoryStream(data.Data)), anchor.Row1, anchor.Col1));
            }
        }

        public int Count => shapes.Count;

        public void Add(XLPictureShape shape)
        {
            shapes.Add(shape);
            added.Add(shape);
        }

        internal void Flush()
        {
            if (added.Count == 0) return;
            var book = sheet.Book.Workbook;
            var drawing = sheet.Sheet.CreateDrawingPatriarch();
            foreach (var shape in added)
            {
                var stream = new MemoryStream();
                shape.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                int index = book.AddPicture(stream.ToArray(), PictureType.PNG);
                var anchor = book.GetCreationHelper().CreateClientAnchor();
                anchor.Col1 = shape.Column;
                anchor.Row1 = shape.Row;
                anchor.Col2 = shape.Column + 1;
                anchor.Row2 = shape.Row + 1;
                drawing.CreatePicture(anchor, index);
            }
            added.Clear();
        }

        public IEnumerator<XLPictureShape> GetEnumerator() => shapes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
