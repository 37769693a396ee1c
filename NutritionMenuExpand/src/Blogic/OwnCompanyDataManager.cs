/*
 * Reads and saves OwnCompanyData through OwnCompanyDataDL, scoped by DBService.GetGroupId(). Each
 * method fetches that id itself, so callers never pass a group id.
 */
using NutritionService.Classes;

using NutritionOrder.BObject;
using NutritionOrder.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class OwnCompanyDataManager
    {
        public static OwnCompanyData GetItem()
        {
            using (OwnCompanyDataDL dl = new OwnCompanyDataDL())
            {
                return dl.GetItem(DBService.GetGroupId());
            }
        }

        public static int GetTaxCalcKbn()
        {
            using (OwnCompanyDataDL dl = new OwnCompanyDataDL())
            {
                // Reads TaxCalc directly from the GetItem result, so this depends on an item
                // existing for the current group id.
                return dl.GetItem(DBService.GetGroupId()).TaxCalc;
            }
        }

        public static OwnCompanyData SaveData(OwnCompanyData rOwnCompanyData)
        {
            using (OwnCompanyDataDL dl = new OwnCompanyDataDL())
            {
                return dl.SaveData(DBService.GetGroupId(), rOwnCompanyData);
            }
        }
    }
}
