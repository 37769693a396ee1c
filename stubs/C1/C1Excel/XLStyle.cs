// Stand-in for ComponentOne's C1.C1Excel.XLStyle: a cell format. It keeps the format it was read from (font,
// alignment, fill, number format) and its four borders, which can be changed; saving gives the target book a
// style made from both.
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class XLStyle
    {
        readonly IWorkbook sourceBook;
        readonly ICellStyle source;

        internal XLStyle(IWorkbook sourceBook, ICellStyle source)
        {
            this.sourceBook = sourceBook;
            this.source = source;
            BorderLeft = (XLLineStyleEnum)source.BorderLeft;
            BorderRight = (XLLineStyleEnum)source.BorderRight;
            BorderTop = (XLLineStyleEnum)source.BorderTop;
            BorderBottom = (XLLineStyleEnum)source.BorderBottom;
            Rotation = source.Rotation;
        }

        public XLLineStyleEnum BorderLeft { get; set; }
        public XLLineStyleEnum BorderRight { get; set; }
        public XLLineStyleEnum BorderTop { get; set; }
        public XLLineStyleEnum BorderBottom { get; set; }
        /// <summary>Text angle in degrees (90 to -90); 255: letters stacked top to bottom.</summary>
        public int Rotation { get; set; }

        internal ICellStyle Source => source;

        internal ICellStyle CreateIn(IWorkbook book)
        {
            var style = book.CreateCellStyle();
            if (book.GetType() == sourceBook.GetType())
            {
                style.CloneStyleFrom(source);
            }
            else
            {
                style.Alignment = source.Alignment;
                style.VerticalAlignment = source.VerticalAlignment;
                style.WrapText = source.WrapText;
            }
            style.BorderLeft = (BorderStyle)BorderLeft;
            style.BorderRight = (BorderStyle)BorderRight;
            style.BorderTop = (BorderStyle)BorderTop;
            style.BorderBottom = (BorderStyle)BorderBottom;
            style.Rotation = (short)Rotation;
            return style;
        }
    }
}
