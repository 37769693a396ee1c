/*
 * Static facade over FoodKindDevDataDL. Every method creates a fresh FoodKindDevDataDL, forwards
 * its arguments and returns the result, disposing the instance once the value is in hand. All four
 * methods take pGroupCode and pass it on with each call.
 */
using System;
using System.Collections.Generic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class FoodKindDevDataManager
    {
        public static int GetID(int OrderNo, String pGroupCode)
        {
            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
            {
                return dl.GetID(OrderNo, pGroupCode);
            }
        }

        public static string GetName(int ID, String pGroupCode)
        {
            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
            {
                return dl.GetName(ID, pGroupCode);
            }
        }

        public static List<FoodKindDevData> GetList(String pGroupCode)
        {
            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
            {
                return dl.GetList(pGroupCode);
            }
        }

        /// <summary>
        /// Saves the whole list in one call for the given group code and hands back the list that
        /// FoodKindDevDataDL.Save returns.
        /// </summary>
        public static List<FoodKindDevData> Save(List<FoodKindDevData> rFoodKindDevDataList, String pGroupCode)
        {
            using (FoodKindDevDataDL dl = new FoodKindDevDataDL())
            {
                return dl.Save(rFoodKindDevDataList, pGroupCode);
            }
        }
    }
}
