// Stand-in for FarPoint.Win.Spread.Column: one column of a sheet; a width of 0 hides it.
namespace FarPoint.Win.Spread
{
    public class Column
    {
        private readonly SheetView sheet;
        private readonly int index;

        internal Column(SheetView sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        public float Width
        {
            get { return sheet.GetColumnWidth(index); }
            set { sheet.SetColumnWidth(index, (int)value); }
        }
    }
}
