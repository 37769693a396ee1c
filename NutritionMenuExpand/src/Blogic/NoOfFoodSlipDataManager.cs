/*
 * Static facade over NoOfFoodSlipDataDL with no group code on any call. Each method creates a
 * NoOfFoodSlipDataDL, forwards its argument and returns the result, and the using block disposes
 * the instance afterward.
 */
using System.Collections.Generic;

using NutritionMenuExpand.BObject;
using NutritionOrder.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class NoOfFoodSlipDataManager
    {
        public static int GetID(int OrderNo)
        {
            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                return dl.GetID(OrderNo);
            }
        }

        public static string GetName(int ID)
        {
            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                return dl.GetName(ID);
            }
        }

        public static List<NoOfFoodSlipData> GetList()
        {
            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                return dl.GetList();
            }
        }

        /// <summary>
        /// Bulk save of the whole list in one NoOfFoodSlipDataDL call; the returned list comes
        /// straight from NoOfFoodSlipDataDL.Save.
        /// </summary>
        public static List<NoOfFoodSlipData> Save(List<NoOfFoodSlipData> rNoOfFoodSlipDataList)
        {
            using (NoOfFoodSlipDataDL dl = new NoOfFoodSlipDataDL())
            {
                return dl.Save(rNoOfFoodSlipDataList);
            }
        }
    }
}
