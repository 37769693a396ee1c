/*
 * Reads and saves food category masters for a group code through FoodKbnMasterDL. Each call is
 * wrapped in a DBService connection that is released only when GetConnection returned true.
 */
namespace NutritionService.BLogic
{
    using NutritionService.BObject;
    using System.Collections.Generic;
    using NutritionService.DLayer;
    using NutritionService.Classes;

    /// <summary>
    /// 食品区分マスタクラス
    /// </summary>
	public class FoodKbnMasterManager
	{
        /// <summary>
        /// 食品区分マスタを検索
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>食品区分マスタリスト</returns>
        public static List<FoodKbnMaster> GetList(string pGroupCode)
        {
            List<FoodKbnMaster> rFoodKbnMasterList = null;

            // コネクション取得
            bool rFlag = DBService.GetConnection();

            // 食品区分マスタを検索
            using (FoodKbnMasterDL lObjFoodKbnMasterDL = new FoodKbnMasterDL())
            {
                // The null initial value is replaced by whatever the data layer returns.
                rFoodKbnMasterList = lObjFoodKbnMasterDL.GetList(pGroupCode);
            }

            // コネクションの切断
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            // 検索結果を返す
            return rFoodKbnMasterList;
        }

        /// <summary>
        /// 食品区分マスタを保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFoodKbnMasterList">食品区分マスタリスト</param>
        /// <returns>保存結果</returns>
        public static bool Save(string pGroupCode, List<FoodKbnMaster> rFoodKbnMasterList)
        {
            bool updFlag = false;

            // コネクション取得
            bool rFlag = DBService.GetConnection();

            // 食品区分マスタを保存
            using (FoodKbnMasterDL lObjFoodKbnMasterDL = new FoodKbnMasterDL())
            {
                // The whole list is saved under the group code, and the data layer's bool is
                // returned as is.
                updFlag = lObjFoodKbnMasterDL.Save(pGroupCode, rFoodKbnMasterList);
            }

            // コネクションの切断
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            // 保存結果
            return updFlag;
        }
	}
}
