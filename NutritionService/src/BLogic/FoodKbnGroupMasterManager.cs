/*
 * Reads and saves food category group masters for a group code, either as a whole list or one
 * record at a time. Each call goes to FoodKbnGroupMasterDL inside a DBService connection, which is
 * released only when GetConnection returned true.
 */
namespace NutritionService.BLogic
{
    using NutritionService.BObject;
    using System.Collections.Generic;
    using NutritionService.DLayer;
    using NutritionService.Classes;

    /// <summary>
    /// 食品区分グループマスタクラス
    /// </summary>
	public class FoodKbnGroupMasterManager
	{
        /// <summary>
        /// 食品区分グループマスタを検索
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>食品区分グループマスタリスト</returns>
        public static List<FoodKbnGroupMaster> GetList(string pGroupCode)
	    {
		    // Starts as null and is replaced by whatever the data layer's GetList returns.
		    List<FoodKbnGroupMaster> rFoodKbnGroupMasterList = null;
		
		    // コネクション取得
		    bool rFlag = DBService.GetConnection();
		    
		    // 食品区分グループマスタを検索
		    using(FoodKbnGroupMasterDL lObjFoodKbnGroupMasterDL = new FoodKbnGroupMasterDL())
		    {
			    rFoodKbnGroupMasterList = lObjFoodKbnGroupMasterDL.GetList(pGroupCode);
		    }
		    
		    // コネクションの切断
		    if(rFlag == true)
		    {
			    DBService.DisposeConnection();
		    }

		    // 検索結果を返す
		    return rFoodKbnGroupMasterList;
	    }

        /// <summary>
        /// 食品区分グループマスタを保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFoodKbnGroupMasterList">食品区分グループマスタリスト</param>
        /// <returns>保存結果</returns>
        public static bool Save(string pGroupCode, List<FoodKbnGroupMaster> rFoodKbnGroupMasterList)
	    {
		    bool updFlag = false;
		    
		    // コネクション取得
		    bool rFlag = DBService.GetConnection();
		    
		    // 食品区分グループマスタを保存
		    using(FoodKbnGroupMasterDL lObjFoodKbnGroupMasterDL = new FoodKbnGroupMasterDL())
		    {
			    // The list overload and the single-record overload below differ only in what they
			    // pass to FoodKbnGroupMasterDL.Save.
			    updFlag = lObjFoodKbnGroupMasterDL.Save(pGroupCode, rFoodKbnGroupMasterList);
		    }
		    
		    // コネクションの切断
		    if(rFlag == true)
		    {
			    DBService.DisposeConnection();
		    }

		    // 保存結果
		    return updFlag;
	    }

        /// <summary>
        /// 食品区分グループマスタを保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFoodKbnGroupMaster">食品区分グループマスタ</param>
        /// <returns>保存結果</returns>
        public static bool Save(string pGroupCode, FoodKbnGroupMaster rFoodKbnGroupMaster)
        {
            bool updFlag = false;

            // コネクション取得
            bool rFlag = DBService.GetConnection();

            // 食品区分グループマスタを保存
            using (FoodKbnGroupMasterDL lObjFoodKbnGroupMasterDL = new FoodKbnGroupMasterDL())
            {
                // Saves one group master record under the group code; the bool comes straight from
                // the data layer.
                updFlag = lObjFoodKbnGroupMasterDL.Save(pGroupCode, rFoodKbnGroupMaster);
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
