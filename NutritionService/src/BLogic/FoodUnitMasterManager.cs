/*
 * Reads and saves the food unit master through FoodUnitMasterDL, each call made inside a DBService
 * connection that is released only when GetConnection returned true. Saving takes the whole list
 * at once, and the result is the data layer's success flag.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;


namespace NutritionService.BLogic
{
    /// <summary>
    /// 食品単位ﾏｽﾀｸﾗｽ
    /// </summary>
    public class FoodUnitMasterManager
    {
        #region 有効データー取得
        /// <summary>
        /// 有効データー取得
        /// </summary>
        /// <returns>件数</returns>
        public static List<FoodUnitMaster> GetList()
        {
            bool isOpen = DBService.GetConnection();
            List<FoodUnitMaster> closureList = new List<FoodUnitMaster>();
            using (FoodUnitMasterDL DLayer = new FoodUnitMasterDL())
            {
                // The empty list built above is replaced, not appended to, by the data layer's
                // result.
                closureList = DLayer.GetList();
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return closureList;

        }

        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="rFoodUnitMasterList">食品単位ﾏｽﾀ一覧</param>
        public static bool Save(List<FoodUnitMaster> rFoodUnitMasterList)
        {
            bool flgSet = false;
            bool isOpen = DBService.GetConnection();
            using (FoodUnitMasterDL DLayer = new FoodUnitMasterDL())
            {
                // The entire list is handed over in a single call, with no per-item check or
                // filtering here.
                flgSet = DLayer.Save(rFoodUnitMasterList);
            }
            if (isOpen == true)
            {
                DBService.DisposeConnection();
            }
            return flgSet;
        }

        #endregion
    }
}
