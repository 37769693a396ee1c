/*
 * Reads, saves and deletes food information through FoodInfoDataDL, and copies order-setting
 * fields into a FoodInfoData. Each of the three database methods gets a connection from DBService
 * and runs one data-layer call inside a using block. It disposes the connection afterwards only if
 * GetConnection returned true. GetData makes no database call.
 */
using System.Collections.Generic;
using NutritionOrder.BObject;
using NutritionOrder.DLayer;
using NutritionService.Classes;

namespace NutritionOrder.BLogic
{
    /// <summary>
    /// 食品情報・JSCT情報データ取得クラス
    /// </summary>
    public class FoodInfoDataManager
    {
        /// <summary>
        /// リスト取得(JSCT食品追加用)
        /// </summary>
        /// <returns></returns>
        public static List<FoodInfoData> GetList00()
        {
            List<FoodInfoData> retValue = new List<FoodInfoData>();

            bool isTrans = DBService.GetConnection();

            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                // No group code is passed here, so the list comes from FoodInfoDataDL.GetList with
                // no filter argument.
                retValue = dl.GetList();
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// JSCT情報を削除（在庫情報削除時）
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public static bool Delete(FoodInfoData rData)
        {
            bool retValue = false;

            bool isTrans = DBService.GetConnection();

            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                // rData goes to the data layer whole, and its own fields identify the row to
                // remove.
                retValue = dl.Delete(rData);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public static FoodInfoData Save00(FoodInfoData rData)
        {
            FoodInfoData retValue = new FoodInfoData();

            bool isTrans = DBService.GetConnection();

            using (FoodInfoDataDL dl = new FoodInfoDataDL())
            {
                // The returned FoodInfoData is dl.Save's result, which replaces the blank object
                // created above.
                retValue = dl.Save(rData);
            }

            if (isTrans)
            {
                DBService.DisposeConnection();
            }

            return retValue;
        }

        /// <summary>
        /// OrderSettingDataクラスからFoodInfoDataクラスへの複製
        /// </summary>
        /// <param name="rData"></param>
        /// <returns></returns>
        public static FoodInfoData GetData(OrderSettingData rData)
        {
            // Assigns eleven fields from rData to a new FoodInfoData, and any other FoodInfoData
            // members keep their defaults. rData must not be null, or the first assignment throws.
            FoodInfoData retValue = new FoodInfoData();
            retValue.食品番号 = rData.食品番号;
                retValue.食品名 = rData.食品名;
                retValue.ふりがな = rData.ふりがな;
                retValue.成分表での名称 = rData.成分表での名称;
                retValue.食品群番号 = rData.食品群番号;
                retValue.食品群名 = rData.食品群名;
                retValue.廃棄率 = rData.廃棄率;
                retValue.在庫食品 = rData.在庫食品;
                retValue.適正在庫量 = rData.適正在庫量;
                retValue.在庫量 = rData.在庫量;
                retValue.削除選択 = rData.削除選択;
            return retValue;

        }
    }
}
