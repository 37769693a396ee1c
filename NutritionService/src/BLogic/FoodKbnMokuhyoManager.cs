/*
 * Thin business-layer wrappers pass group codes and target lists for food-category goals straight
 * to FoodKbnGroupMokuhyoDL. Each method calls DBService.GetConnection first, then makes one
 * data-layer call inside a using block so the DL object is disposed at its end. It then calls
 * DBService.DisposeConnection only if GetConnection returned true. The only choice made here is in
 * the two-argument GetList, which picks between a filtered query and a group-wide query.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;

namespace NutritionService.BLogic
{
    public class FoodKbnMokuhyoManager
    {
        /// <summary>
        /// Returns whatever list the data layer produces for the group code and category group id.
        /// The null initializer is replaced by that result; if the data-layer call throws, the
        /// exception propagates and the release step below is not reached.
        /// </summary>
        public static List<FoodGroup> GetNameMokuList(string pGroupCode, int FoodKbnGroupId)
        {
            List<FoodGroup> foodMokuList = null;
            bool isOpen = DBService.GetConnection();
            using (FoodKbnGroupMokuhyoDL DLayer = new FoodKbnGroupMokuhyoDL())
            {
                foodMokuList = DLayer.GetNameMokuList(pGroupCode, FoodKbnGroupId);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodMokuList;
        }
        public static List<FoodKbnMokuhyo> GetList(string pGroupCode)
        {
            List<FoodKbnMokuhyo> foodKbnMasterList = null;
            bool isOpen = DBService.GetConnection();
            using (FoodKbnGroupMokuhyoDL DLayer = new FoodKbnGroupMokuhyoDL())
            {
                foodKbnMasterList = DLayer.GetList(pGroupCode);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodKbnMasterList;
        }

        /// <summary>
        /// A kbnGroupCode above zero selects the query filtered by that code; zero or any negative
        /// value falls back to GetGroupList for the whole group. For example, 3 reads the entries
        /// for code 3, while 0 or -1 read the group list.
        /// </summary>
        public static List<FoodKbnMokuhyo> GetList(string pGroupCode, int kbnGroupCode)
        {
            List<FoodKbnMokuhyo> foodKbnMasterList = null;
            bool isOpen = DBService.GetConnection();
            using (FoodKbnGroupMokuhyoDL DLayer = new FoodKbnGroupMokuhyoDL())
            {
                if (kbnGroupCode > 0)
                {
                    foodKbnMasterList = DLayer.GetList(pGroupCode, kbnGroupCode);
                }
                else
                {
                    foodKbnMasterList = DLayer.GetGroupList(pGroupCode);
                 }
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return foodKbnMasterList;
        }

        /// <summary>
        /// Hands the whole list to the data layer in one call and returns its flag; the false
        /// default is overwritten by that result.
        /// </summary>
        public static bool Save(string pGroupCode, List<FoodKbnMokuhyo> rFoodKbnMasterList)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodKbnGroupMokuhyoDL DLayer = new FoodKbnGroupMokuhyoDL())
            {
                flgSet = DLayer.Save(pGroupCode, rFoodKbnMasterList);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

    }
}
