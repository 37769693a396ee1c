// Stand-in for FarPoint.Win.Spread.Row: one row of a sheet; a height of 0 hides it.
namespace FarPoint.Win.Spread
{
    public class Row
    {
        private readonly SheetView sheet;
        private readonly int index;

        internal Row(SheetView sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        public float Height
        {
            get { return sheet.GetRowHeight(index); }
            set
            {
                sheet.SetRowHeight(index, (int)value);
                sheet.Changed();
            }
        }
    }
}
