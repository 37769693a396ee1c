// Stand-in for FarPoint.Win.Spread.Rows: the rows of a sheet by index.
namespace FarPoint.Win.Spread
{
    public class Rows
    {
        private readonly SheetView sheet;

        internal Rows(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Row this[int index] => new Row(sheet, index);

        /// <summary>Removes count rows from row on; the rows below move up.</summary>
        public void Remove(int row, int count)
        {
            sheet.RemoveRows(row, count);
        }
    }
}
