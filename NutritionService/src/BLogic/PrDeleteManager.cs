/*
 * Reads and saves lists of PrDelete rows for a group code through PrDeleteDL. Both methods use the
 * same connection bracket, disposing only when GetConnection returned true. GetList returns the
 * data layer's list, which starts from null, and Save returns the data layer's single boolean for
 * the list.
 */
using System.Collections.Generic;
using NutritionService.BObject;
using NutritionService.DLayer;
using NutritionService.Classes;
namespace NutritionService.BLogic
{
    /// <summary>
    /// PrDelete Manager
    /// </summary>
    public class PrDeleteManager
    {
        /// <summary>
        /// 食材分類に存在する親食材の取得
        /// </summary>
        /// <param name="pGroupCode"></param>
        /// <returns></returns>
        public static List<PrDelete> GetList(string pGroupCode)
        {
            List<PrDelete> PrDeleteList = null;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (PrDeleteDL PrDelete = new PrDeleteDL())
            {
                // The list comes straight from the data layer; PrDeleteList stays null only if the
                // data layer returns null.
                PrDeleteList = PrDelete.GetList(pGroupCode);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return PrDeleteList;
        }

        /// <summary>
        /// 食材分類に存在する親食材のデータでData部分の登録処理
        /// </summary>
        /// <param name="PrDeleteList"></param>
        /// <returns></returns>
        public static bool Save(string pGroupCode, List<PrDelete> PrDeleteList)
        {
            bool judg = false;
            bool ret = NutritionService.Classes.DBService.GetConnection();
            using (PrDeleteDL PrDeleteInstance = new PrDeleteDL())
            {
                // The whole list goes to the data layer in one call, and its boolean is returned
                // unchanged.
                judg = PrDeleteInstance.Save(pGroupCode, PrDeleteList);
            }
            if (ret)
            {
                NutritionService.Classes.DBService.DisposeConnection();
            }
            return judg;
        }
    }
}
