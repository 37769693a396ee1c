// Stand-in for the models of a FarPoint SheetView (SheetView.Models): here only the style model.
namespace FarPoint.Win.Spread.Model
{
    public class SheetModels
    {
        internal SheetModels(SheetView sheet)
        {
            Style = new DefaultSheetStyleModel(sheet);
        }

        public DefaultSheetStyleModel Style { get; }
    }
}
