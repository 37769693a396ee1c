/*
 * Reads and writes per-menu allergy food records through KobetuAllergyDataDL, each operation
 * taking a menu category value and one or more menu ids. Connections come from
 * DBService.GetConnection and are released only when that call returned true. GetKobetuAllergyFood
 * queries once per menu id and concatenates the results. DeleteAll and InsertAll instead hand the
 * whole id list to the data layer in a single call.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class KobetuAllergyDataManager
    {
        public static List<KobetuAllergyData> GetKobetuAllergyFood(int MenuKbn, List<int> MenuId)
        {
            bool isOpen = DBService.GetConnection();
            List<KobetuAllergyData> Item = new List<KobetuAllergyData>();
            List<KobetuAllergyData> List = new List<KobetuAllergyData>();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                // One query runs per menu id, and results are appended in the order of MenuId.
                // Duplicate ids fetch and append the same rows twice, an empty list yields an
                // empty result, and a null list throws before any query.
                foreach (int NO in MenuId)
                {
                    Item = DLayer.GetKobetuAllergyFood(MenuKbn, NO);
                    foreach (KobetuAllergyData Kobetu in Item)
                    {
                        List.Add(Kobetu);
                    }
                }
                // Here the release and the return sit inside the using block, so DisposeConnection
                // runs before the data-layer object is disposed, the reverse of the order used by
                // the other methods.
                if (isOpen == true)
                {
                    DBService.DisposeConnection();
                }

                return (List);
            }
        }
        public static List<KobetuAllergyData> GetItemMenuAllergy(int MenuKbn, int MenuId)
        {
            List<KobetuAllergyData> Item = new List<KobetuAllergyData>();
            bool isOpen = DBService.GetConnection();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                // Fetches all allergy records for one menu through GetAllKobetuAllergy, a
                // different data-layer query from the per-id loop above.
                Item = DLayer.GetAllKobetuAllergy(MenuKbn, MenuId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return (Item);
        }
        public static bool DeleteAll(int MenuKbn,int FoodId ,List<int> MenuId)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                // The food id and the whole menu id list are forwarded in one call, so any
                // iteration over the ids happens in the data layer.
                flgSet = DLayer.DeleteAll(MenuKbn,FoodId, MenuId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        public static bool InsertAll(int MenuKbn, int FoodId, List<int> MenuId)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                flgSet = DLayer.InsertAll(MenuKbn,FoodId, MenuId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        public static bool Insert(int MenuKbn, int MenuId, int FoodID)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                // The argument order here is menu category, menu id, food id, which differs from
                // DeleteAll and InsertAll, where the food id comes before the menu list.
                flgSet = DLayer.Insert(MenuKbn,MenuId ,FoodID);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
        public static bool Save(List<KobetuAllergyData> Kobetu)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (KobetuAllergyDataDL DLayer = new KobetuAllergyDataDL())
            {
                // The list of records is saved in a single data-layer call, and its success flag
                // is returned.
                flgSet = DLayer.Save(Kobetu);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }
    }
}
