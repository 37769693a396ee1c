// Stand-in for FarPoint.Win.Spread.SheetViewCollection: the sheets of an FpSpread.
using System.Collections.Generic;

namespace FarPoint.Win.Spread
{
    public class SheetViewCollection
    {
        private readonly List<SheetView> sheets = new List<SheetView>();

        public int Count => sheets.Count;

        public SheetView this[int index] => sheets[index];

        public void Add(SheetView sheet)
        {
            sheets.Add(sheet);
        }

        public void Remove(SheetView sheet)
        {
            sheets.Remove(sheet);
        }

        internal void Clear()
        {
            sheets.Clear();
        }
    }
}
