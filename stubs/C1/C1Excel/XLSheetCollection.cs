// Stand-in for ComponentOne's C1.C1Excel.XLSheetCollection: the sheets of a C1XLBook, by name or position.
using System.Collections;
using System.Collections.Generic;

namespace C1.C1Excel
{
    public class XLSheetCollection : IEnumerable<XLSheet>
    {
        readonly C1XLBook book;
        readonly Dictionary<string, XLSheet> sheets = new Dictionary<string, XLSheet>();

        internal XLSheetCollection(C1XLBook book) { this.book = book; }

        internal void Reset() { sheets.Clear(); }

        public int Count => book.Workbook.NumberOfSheets;

        public XLSheet this[int index] => this[book.Workbook.GetSheetName(index)];

        /// <summary>The sheet of that name, or null.</summary>
        public XLSheet this[string name]
        {
            get
            {
                if (!Contains(name)) return null;
                if (!sheets.TryGetValue(name, out var sheet))
                {
                    sheet = new XLSheet(book, book.Workbook.GetSheet(name));
                    sheets[name] = sheet;
                }
                return sheet;
            }
        }

        public bool Contains(string name) => book.Workbook.GetSheetIndex(name) >= 0;

        public XLSheet Add(string name)
        {
            book.Workbook.CreateSheet(name);
            return this[name];
        }

        public IEnumerator<XLSheet> GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
