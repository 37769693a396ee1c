// Stand-in for FarPoint.Win.Spread.Columns: the columns of a sheet by index.
namespace FarPoint.Win.Spread
{
    public class Columns
    {
        private readonly SheetView sheet;

        internal Columns(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Column this[int index] => new Column(sheet, index);
    }
}
