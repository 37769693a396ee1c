// Stand-in for the models of a FarPoint SheetView (SheetView.Models, a SheetView.DocumentModels): here only the style model.
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class SheetView
    {
        public sealed class DocumentModels
        {
            internal DocumentModels(SheetView sheet)
            {
                Style = new DefaultSheetStyleModel(sheet);
            }

            public DefaultSheetStyleModel Style { get; }
        }
    }
}
