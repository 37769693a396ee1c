/*
 * Static pass-through to FoodInfoDataDL for reading, listing, deleting and saving FoodInfoData.
 * Each call opens its own FoodInfoDataDL in a using block and returns that object's result
 * unchanged, so no state is shared between calls.
 */
using System.Collections.Generic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class FoodInfoDataManager
    {
        public static FoodInfoData GetItem(string rFoodNumber)
        {
            // The instance is disposed only after dl.GetItem has produced its value, so the
            // returned object is used after its FoodInfoDataDL is gone.
            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                return dl.GetItem(rFoodNumber);
            }
        }

        public static List<FoodInfoData> GetList()
        {
            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                return dl.GetList();
            }
        }

        public static bool Delete(FoodInfoData rData)
        {
            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                return dl.Delete(rData);
            }
        }

        public static FoodInfoData Save(FoodInfoData rData)
        {
            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                return dl.Save(rData);
            }
        }


    }
}
