/*
 * Reads and saves food category data for a group code by handing each call to a fresh
 * FoodKbnDataDL. Each method takes a DBService connection, makes one data-layer call, disposes the
 * data-layer object, and releases the connection only when GetConnection returned true. No method
 * adds logic of its own, so results, including null or false, come straight from the data layer.
 */
namespace NutritionService.BLogic
{
    using NutritionService.BObject;
    using System.Data;
    using System.Collections.Generic;
    using NutritionService.DLayer;
    using NutritionService.Classes;


    /// <summary>
    /// 食品区分データクラス
    /// </summary>
	public class FoodKbnDataManager
	{
        /// <summary>
        /// 食品区分データ情報を検索
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFoodKbnData">食品区分データ情報</param>
        /// <returns>検索結果</returns>
        public static List<FoodKbnData>GetList(string pGroupCode, FoodKbnData rFoodKbnData)
	    {
		    // The empty list is replaced, so callers receive exactly what FoodKbnDataDL.GetList
		    // returns; rFoodKbnData is handed over unchanged.
		    List<FoodKbnData> rFoodKbnDataList = new List<FoodKbnData>();
		    
		    // コネクション取得
		    bool rFlag = DBService.GetConnection();
		    
		    // 食品区分データ情報を検索
		    using(FoodKbnDataDL lObjFoodKbnDataDL = new FoodKbnDataDL())
		    {
			    rFoodKbnDataList = lObjFoodKbnDataDL.GetList(pGroupCode, rFoodKbnData);
		    }
		    
		    // コネクションの切断
		    if(rFlag == true)
		    {
			    DBService.DisposeConnection();
		    }

		    // 検索結果を返す
		    return rFoodKbnDataList;
	    }

        /// <summary>
        /// 集計報告するグループコードの食品区分データを取得する
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <returns>検索結果一覧
        /// <returns/>
        public static List<FoodKbnReportData> GetReportKbn(string pGroupCode)
        {
            // 戻り値リスト
            List<FoodKbnReportData> rFoodKbnReportDataList = new List<FoodKbnReportData>();

            // コネクション取得
            bool rFlag = DBService.GetConnection();

            // The rows returned are FoodKbnReportData, the type that
            // FoodIngredientTomatoManager.ReportSum and ReportCalc work on.
            using (FoodKbnDataDL lFoodKbnDataDL = new FoodKbnDataDL())
            {
                // リストに栄養情報が入る
                rFoodKbnReportDataList = lFoodKbnDataDL.GetReportKbn(pGroupCode);
            }

            // コネクションの切断
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rFoodKbnReportDataList;
        }


        /// <summary>
        /// 食品区分データを保存
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rFoodKbnDataList">食品区分データ情報リスト</param>
        /// <returns>保存結果</returns>
        public static bool Save(string pGroupCode, List<FoodKbnData> rFoodKbnDataList)
	    {
		    // The initial false is always overwritten by the data layer's result.
		    bool updFlag = false;

		    // コネクション取得
		    bool rFlag = DBService.GetConnection();
		    
		    // 食品区分データを保存
		    using(FoodKbnDataDL lObjFoodKbnDataDL = new FoodKbnDataDL())
		    {
			    updFlag = lObjFoodKbnDataDL.Save(pGroupCode, rFoodKbnDataList);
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
        /// 献立一品で使用する材料の該当する栄養情報リストを取得
        /// </summary>
        /// <param name="pGroupCode">グループコード</param>
        /// <param name="rOneItemMenuMeterialMaster">献立一品で使用する材料情報リスト</param>
        /// <returns>クエリからの結果</returns>
        public static List<double> GetValue(string pGroupCode, List<OneItemMenuMeterialMaster> rOneItemMenuMeterialMaster)
        {
            List<double> rList = new List<double>();

            // コネクション取得
            bool rFlag = DBService.GetConnection();

            using (FoodKbnDataDL lFoodKbnDataDL = new FoodKbnDataDL())
            {
                // Returns the data layer's numbers for the group and the dish's materials, in the
                // order it produces them.
                rList = lFoodKbnDataDL.GetValue(pGroupCode, rOneItemMenuMeterialMaster);
            }

            // コネクションの切断
            if (rFlag == true)
            {
                DBService.DisposeConnection();
            }

            return rList;
        }
	}
}
