/*
 * Static facade over FoodKindInfDataDL: each method opens a new FoodKindInfDataDL in a using block
 * and returns its result as is. Lookups by name, id and order number sit beside a list and a bulk
 * save. Only GetName and GetList take pGroupCode, so GetOrderNo, GetItem, UsedCount and Save get
 * no group code from this layer.
 */
using System;
using System.Collections.Generic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class FoodKindInfDataManager
    {
        public static int GetOrderNo(string Name)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.GetOrderNo(Name);
            }
        }

        public static string GetName(string Name, String pGroupCode)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.GetName(Name, pGroupCode);
            }
        }

        public static FoodKindInfData GetItem(int FoodKindID)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.GetItem(FoodKindID);
            }
        }

        public static int UsedCount(int rOrderNo)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.UsedCount(rOrderNo);
            }
        }

        public static List<FoodKindInfData> GetList(String pGroupCode)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.GetList(pGroupCode);
            }
        }

        /// <summary>
        /// Save forwards the list alone; unlike FoodKindDevDataManager.Save, no group code is
        /// passed.
        /// </summary>
        public static List<FoodKindInfData> Save(List<FoodKindInfData> rFoodKindInfDataList)
        {
            using (FoodKindInfDataDL dl = new FoodKindInfDataDL())
            {
                return dl.Save(rFoodKindInfDataList);
            }
        }
    }

}
