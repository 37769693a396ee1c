/*
 * Static facade over NumberFoodDenDataDL with seven operations: an id-filtered list, a full list,
 * a display list, a record count, a delete by three keys, a list save and a parameterless update.
 * Each opens its own NumberFoodDenDataDL in a using block, so a sequence such as Delete then Save
 * runs on separate instances with nothing held between them.
 */
using System;
using System.Collections.Generic;

using NutritionMenuExpand.BObject;
using NutritionMenuExpand.DLayer;

namespace NutritionMenuExpand.Blogic
{
    public class NumberFoodDenDataManager
    {
        public static List<NumberFoodDenData> GetList(int Id)
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.GetList(Id);
            }
        }

        public static List<NumberFoodDenData> GetAllList()
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.GetAllList();
            }
        }

        public static List<NumberFoodDenData> GetDspAllList()
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.GetDspAllList();
            }
        }

        public static Int32 GetRecNum()
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.GetRecNum();
            }
        }

        /// <summary>
        /// Delete is keyed by NumberFoodDenId, FoodKbn and FoodId together and returns the bool
        /// from NumberFoodDenDataDL.Delete.
        /// </summary>
        public static bool Delete(Int32 NumberFoodDenId, Int32 FoodKbn, Int32 FoodId)
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.Delete(NumberFoodDenId, FoodKbn, FoodId);
            }
        }

        public static List<NumberFoodDenData> Save(List<NumberFoodDenData> rNumberFoodDenDataList)
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.Save(rNumberFoodDenDataList);
            }
        }

        /// <summary>
        /// Update takes no input; its returned list comes entirely from NumberFoodDenDataDL.Update.
        /// </summary>
        public static List<NumberFoodDenData> Update()
        {
            using (NumberFoodDenDataDL dl = new NumberFoodDenDataDL())
            {
                return dl.Update();
            }
        }
    }

}
