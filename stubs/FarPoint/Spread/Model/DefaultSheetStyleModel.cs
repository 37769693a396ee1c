// Stand-in for FarPoint.Win.Spread.Model.DefaultSheetStyleModel: the cell styles (border, alignment,
// back colour) of a sheet. One made with new belongs to no sheet and holds no styles.
namespace FarPoint.Win.Spread.Model
{
    public class DefaultSheetStyleModel
    {
        private readonly SheetView sheet;

        public DefaultSheetStyleModel()
        {
        }

        internal DefaultSheetStyleModel(SheetView sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Copies the styles of rowCount x columnCount cells from (fromRow, fromColumn) to (toRow, toColumn).</summary>
        public void Copy(int fromRow, int fromColumn, int toRow, int toColumn, int rowCount, int columnCount)
        {
            if (sheet == null)
            {
                return;
            }
            for (int r = 0; r < rowCount; r++)
            {
                for (int c = 0; c < columnCount; c++)
                {
                    CellData from = sheet.GetData(fromRow + r, fromColumn + c);
                    if (from != null || sheet.GetData(toRow + r, toColumn + c) != null)
                    {
                        sheet.GetOrAddData(toRow + r, toColumn + c).CopyStyleFrom(from);
                    }
                }
            }
            sheet.Changed();
        }
    }
}
